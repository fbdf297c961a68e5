// Stand-in for Telerik.XamarinForms.Primitives: the side drawer (its drawer content shows only while it is open).
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public enum SideDrawerTransitionType
    {
        Fade,
        SlideAlong
    }

    [ContentProperty("MainContent")]
    public class RadSideDrawer : View
    {
        public View MainContent { get => Get<View>(); set => SetChild(value); }
        public View DrawerContent { get => Get<View>(); set => SetChild(value); }
        public bool IsOpen { get => Get<bool>(); set => Set(value); }
        public double DrawerLength { get; set; }
        public SideDrawerTransitionType DrawerTransitionType { get; set; }
    }
}
