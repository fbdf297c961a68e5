// Stand-in for Xamarin.Forms (Xamarin.Forms.Core): colours, as the project uses them.
using System;
using System.Globalization;

namespace Xamarin.Forms
{
    public struct Color
    {
        public Color(double r, double g, double b, double a = 1)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }

        public static readonly Color Default = new Color(-1, -1, -1, -1);
        public static readonly Color Black = new Color(0, 0, 0);
        public static readonly Color White = new Color(1, 1, 1);
        public static readonly Color Transparent = new Color(0, 0, 0, 0);

        // "#rgb", "#argb", "#rrggbb" or "#aarrggbb".
        public static Color FromHex(string hex)
        {
            var digits = hex.TrimStart('#');
            if (digits.Length <= 4)
            {
                var expanded = "";
                foreach (var c in digits)
                    expanded += new string(c, 2);
                digits = expanded;
            }
            if (digits.Length == 6)
                digits = "ff" + digits;
            // Any digit count other than 3, 4, 6 or 8 throws here, whereas Xamarin.Forms' FromHex
            // returns Color.Default for a length it does not accept.
            if (digits.Length != 8)
                throw new FormatException("Not a colour: " + hex);
            Func<int, double> part = i => int.Parse(digits.Substring(i, 2), NumberStyles.HexNumber) / 255.0;
            return new Color(part(2), part(4), part(6), part(0));
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "[Color: A={0}, R={1}, G={2}, B={3}]", A, R, G, B);
        }
    }

    public struct Size
    {
        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }
}
