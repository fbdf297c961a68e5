/*
 * Empty subclass of Xamarin.Forms Label that adds no members.
 */
using Xamarin.Forms;

namespace WelvaLio.Renderer
{
    public class NgLabel : Label
    {
    }
}
