// Stand-in for Telerik's Android library (Com.Telerik.Android.Common): callbacks, sizes and points.
namespace Com.Telerik.Android.Common
{
    public interface IFunction
    {
        Java.Lang.Object Apply(Java.Lang.Object parameter);
    }

    public interface IProcedure
    {
        void Apply(Java.Lang.Object parameter);
    }
}

namespace Com.Telerik.Android.Common.Math
{
    public class RadSize : Java.Lang.Object
    {
        public RadSize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }
        public double Height { get; }
    }

    public class RadPoint : Java.Lang.Object
    {
        public RadPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }
}
