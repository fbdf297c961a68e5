/*
 * Sets up the rain forecast chart in code on a page bound to App.PrevisioneGraphViewModel. It
 * gives the Y axis an "mm/h" title and a step of 5, colours the columns, and adds a trackball and
 * a zoom/pan behavior to the chart named "Rain".
 */
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace WelvaLio.View
{
    public partial class PrevisionePrecipitazioniGraphPage : ContentPage
    {
        public PrevisionePrecipitazioniGraphPage()
        {
            InitializeComponent();
            BindingContext = App.PrevisioneGraphViewModel;
            SfChart sfRainChart = this.FindByName<SfChart>("Rain");
            YAxis.Title.Text = "mm/h";
            // A step of 5 puts Y labels at 0, 5, 10 mm/h and so on.
            YAxis.Interval = 5;
            columns.Color = Color.FromHex("#c76e6e");
            columns.StrokeColor = Color.FromHex("#9d3939");
            // The trackball shows a line and a value label at the touched point.
            var chartTrackballBehavior = new ChartTrackballBehavior {ShowLabel = true, ShowLine = true};
            sfRainChart.ChartBehaviors.Add(chartTrackballBehavior);
            // XY mode zooms both axes, and panning moves across the zoomed view.
            var chartZoomPanBehavior = new ChartZoomPanBehavior
            {
                SelectionRectStrokeWidth = 10,
                EnablePanning = true,
                EnableZooming = true,
                ZoomMode = ZoomMode.XY

            };
            sfRainChart.ChartBehaviors.Add(chartZoomPanBehavior);
        }
    }
}
