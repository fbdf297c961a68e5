/*
 * Empty subclass of Xamarin.Forms ListView that adds no members.
 */
using Xamarin.Forms;

namespace WelvaLio.Renderer
{
    public class NgListView : ListView
    {
    }
}
