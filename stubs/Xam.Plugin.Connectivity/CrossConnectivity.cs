// Stand-in for Xam.Plugin.Connectivity: the data connection is on unless the setting WELVALIO_CONNECTED is "0" or "false".
using System;

namespace Connectivity.Plugin.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}

namespace Connectivity.Plugin
{
    using Connectivity.Plugin.Abstractions;

    public static class CrossConnectivity
    {
        private static readonly IConnectivity current = new EnvironmentConnectivity();

        public static IConnectivity Current
        {
            get { return current; }
        }

        private sealed class EnvironmentConnectivity : IConnectivity
        {
            /// <summary>
            /// Read afresh on every call, and there is no ConnectivityChanged event, unlike the
            /// plugin.
            /// </summary>
            public bool IsConnected
            {
                get
                {
                    string value = (Environment.GetEnvironmentVariable("WELVALIO_CONNECTED") ?? string.Empty).Trim();
                    return !(value == "0" || value.Equals("false", StringComparison.OrdinalIgnoreCase));
                }
            }
        }
    }
}
