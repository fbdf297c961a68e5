// Stand-in for Syncfusion.SfChart.XForms: the chart, axes, series and behaviours that the graph pages use.
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public class SfChart : View
    {
        public SfChart()
        {
            Series = new ElementCollection<ChartSeries>(this);
        }

        public ChartAxis PrimaryAxis { get => Get<ChartAxis>(); set => SetChild(value); }
        public ChartAxis SecondaryAxis { get => Get<ChartAxis>(); set => SetChild(value); }
        public IList<ChartSeries> Series { get; }
        public IList<ChartBehavior> ChartBehaviors { get; } = new List<ChartBehavior>();
    }

    public abstract class ChartAxis : Element
    {
        public ChartAxisTitle Title { get; set; } = new ChartAxisTitle();
    }

    public class ChartAxisTitle
    {
        public string Text { get; set; }
    }

    public class CategoryAxis : ChartAxis
    {
    }

    public class NumericalAxis : ChartAxis
    {
        public double? Interval { get; set; }
    }

    public abstract class ChartSeries : Element
    {
        public IEnumerable ItemsSource { get => Get<IEnumerable>(); set => Set(value); }
        public Color Color { get; set; } = Color.Default;
        public double Opacity { get; set; } = 1;
        public Color StrokeColor { get; set; } = Color.Default;
        public double StrokeWidth { get; set; } = 1;
        public ChartDataMarker DataMarker { get => Get<ChartDataMarker>(); set => SetChild(value); }
    }

    public class AreaSeries : ChartSeries
    {
    }

    public class ColumnSeries : ChartSeries
    {
    }

    public class ChartDataMarker : Element
    {
        public bool ShowLabel { get; set; }
        public ChartDataMarkerLabelStyle LabelStyle { get; set; } = new ChartDataMarkerLabelStyle();
    }

    public class ChartDataMarkerLabelStyle
    {
        public Color BackgroundColor { get; set; } = Color.Default;
        public Color TextColor { get; set; } = Color.Default;
    }

    public class ChartDataPoint
    {
        public ChartDataPoint(object xValue, double yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }

        public object XValue { get; set; }
        public double YValue { get; set; }
    }

    public abstract class ChartBehavior
    {
    }

    public class ChartTrackballBehavior : ChartBehavior
    {
        public bool ShowLabel { get; set; }
        public bool ShowLine { get; set; }
    }

    public enum ZoomMode
    {
        X,
        Y,
        XY
    }

    public class ChartZoomPanBehavior : ChartBehavior
    {
        public double SelectionRectStrokeWidth { get; set; }
        public bool EnablePanning { get; set; }
        public bool EnableZooming { get; set; }
        public ZoomMode ZoomMode { get; set; }
    }
}
