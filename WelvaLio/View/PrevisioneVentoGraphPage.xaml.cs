/*
 * Sets up the wind chart page with PrevisioneGraphViewModel as its BindingContext. It titles the Y
 * axis, sets the area series' colours and opacity, and adds trackball and zoom/pan behaviours to
 * the chart.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelvaLio.View
{
    public partial class PrevisioneVentoGraphPage : ContentPage
    {
        public PrevisioneVentoGraphPage()
        {
            InitializeComponent();
            this.BindingContext = App.PrevisioneGraphViewModel;
            // FindByName resolves elements by their XAML names, so it only works after
            // InitializeComponent has run.
            var chart = this.FindByName<Syncfusion.SfChart.XForms.SfChart>("Wind");
            YAxis.Title.Text = "Vento km/h";
            // An interval of 5 puts Y axis labels at 0, 5, 10 and so on.
            YAxis.Interval = 5;
            var area = this.FindByName<Syncfusion.SfChart.XForms.AreaSeries>("area");
            area.Color = Color.FromHex("#b7dfe9");
            area.Opacity = 0.6;
            area.StrokeColor = Color.FromHex("#7ab9c9");
            area.StrokeWidth = 5;
            area.DataMarker.LabelStyle.BackgroundColor = Color.FromHex("#98B6FB");
            area.DataMarker.LabelStyle.TextColor = Color.White;

            // The trackball shows a line and a value label for the point under the user's finger.
            Syncfusion.SfChart.XForms.ChartTrackballBehavior trackBall = new Syncfusion.SfChart.XForms.ChartTrackballBehavior
            {
                ShowLabel = true,
                ShowLine = true,
            };
            chart.ChartBehaviors.Add(trackBall);
            // XY zoom mode lets pinch and pan act on both axes.
            Syncfusion.SfChart.XForms.ChartZoomPanBehavior zoom = new Syncfusion.SfChart.XForms.ChartZoomPanBehavior
            {
                SelectionRectStrokeWidth = 10,
                EnablePanning = true,
                EnableZooming = true,
                ZoomMode = Syncfusion.SfChart.XForms.ZoomMode.XY,
            };
        chart.ChartBehaviors.Add(zoom);

        }
    }
}
