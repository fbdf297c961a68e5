// Stand-in for Plugin.Geolocator: the device position is the setting WELVALIO_POSITION ("lat,lng", invariant decimals); unset or empty means geolocation is disabled.
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public class GeolocationException : Exception
    {
        public GeolocationException(string message)
            : base(message)
        {
        }
    }

    public interface IGeolocator
    {
        bool IsGeolocationEnabled { get; }

        Task<Position> GetPositionAsync(int timeoutMilliseconds = Timeout.Infinite);
    }
}

namespace Plugin.Geolocator
{
    using Plugin.Geolocator.Abstractions;

    public static class CrossGeolocator
    {
        private static readonly IGeolocator current = new EnvironmentGeolocator();

        public static IGeolocator Current
        {
            get { return current; }
        }

        private sealed class EnvironmentGeolocator : IGeolocator
        {
            private static string Setting
            {
                get { return (Environment.GetEnvironmentVariable("WELVALIO_POSITION") ?? string.Empty).Trim(); }
            }

            public bool IsGeolocationEnabled
            {
                get { return Setting.Length > 0; }
            }

            /// <summary>
            /// timeoutMilliseconds is ignored and the task completes at once from the setting,
            /// whereas the real geolocator waits for a location fix and gives up once the timeout
            /// passes.
            /// </summary>
            public Task<Position> GetPositionAsync(int timeoutMilliseconds = Timeout.Infinite)
            {
                string setting = Setting;
                if (setting.Length == 0)
                {
                    return Task.FromException<Position>(new GeolocationException("Geolocation is disabled."));
                }

                string[] parts = setting.Split(',');
                double latitude;
                double longitude;
                if (parts.Length != 2
                    || !double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
                    || !double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
                {
                    return Task.FromException<Position>(new GeolocationException("Position unavailable: '" + setting + "'."));
                }

                return Task.FromResult(new Position { Latitude = latitude, Longitude = longitude });
            }
        }
    }
}
