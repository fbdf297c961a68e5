/*
 * Empty subclass of Xamarin.Forms MasterDetailPage that adds no members.
 */
using Xamarin.Forms;

namespace WelvaLio.Renderer
{
    public class CNavMasterDetailPage : MasterDetailPage
    {
    }
}
