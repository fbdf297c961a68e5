// Stand-in for Mono.Android: Android.Runtime interop helpers and Android.Graphics colours, paints and dashes.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Android.Runtime
{
    public static class Extensions
    {
        public static T JavaCast<T>(this Java.Lang.Object instance) where T : class
        {
            if (instance == null)
                return null;
            return instance as T ?? throw new InvalidCastException(instance.GetType().FullName + " cannot be cast to " + typeof(T).FullName);
        }
    }

    public static class ResourceIdManager
    {
        static int updated;

        // Once per process: the application's Resource class (if it has UpdateIdValues) re-maps the libraries' ids.
        public static void UpdateIdValues()
        {
            if (Interlocked.Exchange(ref updated, 1) == 1)
                return;
            var designer = Assembly.GetEntryAssembly()?.GetTypes()
                .FirstOrDefault(t => t.Name == "Resource" && t.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static) != null);
            designer?.GetMethod("UpdateIdValues").Invoke(null, null);
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int r, int g, int b, int a)
        {
            argb = (a & 0xFF) << 24 | (r & 0xFF) << 16 | (g & 0xFF) << 8 | (b & 0xFF);
        }

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;

        public int ToArgb() => argb;
        public override string ToString() => $"Color [A={A}, R={R}, G={G}, B={B}]";
    }

    public class Paint : Java.Lang.Object
    {
        public Color Color { get; set; }

        public void SetARGB(int a, int r, int g, int b) => Color = new Color(r, g, b, a);
    }

    public class DashPathEffect : Java.Lang.Object
    {
        public DashPathEffect(float[] intervals, float phase)
        {
            if (intervals.Length < 2 || intervals.Length % 2 != 0)
                throw new ArgumentException("Dash intervals come in on/off pairs.", nameof(intervals));
            Intervals = (float[])intervals.Clone();
            Phase = phase;
        }

        /// <summary>
        /// Intervals and Phase are public only in this stub; Android's DashPathEffect exposes
        /// neither.
        /// </summary>
        public float[] Intervals { get; }
        public float Phase { get; }
    }
}
