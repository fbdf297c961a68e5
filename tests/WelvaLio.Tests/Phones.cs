/*
 * Phones.Start prepares each test's app. The first call starts one Server and routes HttpClient's
 * default proxy to its Port. Every call then clears the three WELVALIO_ settings so none carries
 * over from the last test, sets the offline flag when asked, and points the app at a new
 * preferences file, optionally filled with given text, before the Phone is built. Items and Text
 * read back what the current page shows.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using ForecastServer;
using WelvaLio.Platform;
using Xamarin.Forms;

namespace WelvaLio.Tests
{
    // Starts the app as a phone does, on a preferences file of its own, against the forecast server stand-in.
    public static class Phones
    {
        /// <summary>
        /// Created on the first Start, shared by all later tests, and never stopped.
        /// </summary>
        static Server server;

        public static Phone Start(string preferences = null, TargetPlatform platform = TargetPlatform.Android, bool connected = true)
        {
            if (server == null)
            {
                server = new Server(0);
                HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
            }
            foreach (var setting in new[] { "WELVALIO_CONNECTED", "WELVALIO_POSITION", "WELVALIO_LOCATION_PERMISSION" })
                Environment.SetEnvironmentVariable(setting, null);
            if (!connected)
                Environment.SetEnvironmentVariable("WELVALIO_CONNECTED", "false");
            var path = Preferences.Fresh();
            if (preferences != null)
                File.WriteAllText(path, preferences);
            return new Phone(platform);
        }

        public static string[] Items(this Phone phone, string list, string property)
        {
            // ItemsSource is reached through dynamic, so the named view only needs that property.
            // Each item's named property is read by reflection and cast to string.
            var items = (IEnumerable)((dynamic)phone.CurrentPage.FindByName<object>(list)).ItemsSource;
            return items.Cast<object>().Select(i => (string)i.GetType().GetProperty(property).GetValue(i)).ToArray();
        }

        public static string Text(this Phone phone, string name)
        {
            return phone.CurrentPage.FindByName<Label>(name).Text;
        }
    }
}
