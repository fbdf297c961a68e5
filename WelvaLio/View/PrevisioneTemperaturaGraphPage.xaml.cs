/*
 * Sets up the temperature area chart, bound to the shared PrevisioneGraphViewModel. The y axis
 * gets a title and a 5-degree interval, the area series gets its fill, stroke and label colours,
 * and a trackball and an XY zoom-and-pan behaviour are added to the chart. All of this runs in the
 * constructor after InitializeComponent, because the named XAML elements are only created there.
 */
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelvaLio.View
{
    public partial class PrevisioneTemperaturaGraphPage : ContentPage
    {
        public PrevisioneTemperaturaGraphPage()
        {
            InitializeComponent();

            BindingContext = App.PrevisioneGraphViewModel;
            // FindByName looks up the XAML names "Temperature" and "area", and the calls below
            // assume both names exist.
            var chart = this.FindByName<SfChart>("Temperature");


            this.YAxis.Title.Text = "Temperatura °C";
            this.YAxis.Interval = 5;


            var temperatureGraph = this.FindByName<AreaSeries>("area");
            temperatureGraph.Color = Xamarin.Forms.Color.FromHex("#dee9b7");
            // The fill is drawn at 30% opacity under a darker stroke 5 wide, so the line stands
            // out against the area.
            temperatureGraph.Opacity = 0.3;
            temperatureGraph.StrokeColor = Xamarin.Forms.Color.FromHex("#b3c76e");
            temperatureGraph.StrokeWidth = 5;
            temperatureGraph.DataMarker.LabelStyle.BackgroundColor = Xamarin.Forms.Color.FromHex("#C6D695");
            temperatureGraph.DataMarker.LabelStyle.TextColor = Xamarin.Forms.Color.White;

         

            //Trackball enabling
            ChartTrackballBehavior tr = new ChartTrackballBehavior()
            {
                ShowLabel = true,
                ShowLine = true,
            };
            chart.ChartBehaviors.Add(tr);

          
            // Zooming and panning work on both axes, and the selection rectangle is drawn with a
            // stroke width of 10.
            ChartZoomPanBehavior zoomPanBehavior = new ChartZoomPanBehavior()
            {
                SelectionRectStrokeWidth = 10,
                EnablePanning = true,
                EnableZooming = true,
                ZoomMode = ZoomMode.XY,
            };

            chart.ChartBehaviors.Add(zoomPanBehavior);
        }
    }
}
