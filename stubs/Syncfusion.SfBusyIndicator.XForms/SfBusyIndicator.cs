// Stand-in for Syncfusion.SfBusyIndicator.XForms: the busy indicator of BusyIndicatorPage.
using Xamarin.Forms;

namespace Syncfusion.SfBusyIndicator.XForms
{
    public enum AnimationTypes
    {
        ZoomingTarget
    }

    public class SfBusyIndicator : View
    {
        public AnimationTypes AnimationType { get; set; }
        public bool IsBusy { get => Get<bool>(); set => Set(value); }
        public double ViewBoxHeight { get; set; }
        public double ViewBoxWidth { get; set; }
        public Color TextColor { get; set; } = Color.Default;
        public string Title { get => Get<string>(); set => Set(value); }
    }
}
