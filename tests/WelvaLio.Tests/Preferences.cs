/*
 * Fresh points WELVALIO_PREFERENCES at a new file under a temporary welvalio-tests folder, then
 * swaps in a new App.SharedPreference. Because these settings are process-wide, the assembly
 * attribute runs tests one at a time.
 */
using System;
using System.IO;
using WelvaLio;
using WelvaLio.Service;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelvaLio.Tests
{
    // Points the app's preference store at a new file of its own.
    public static class Preferences
    {
        public static string Fresh()
        {
            var path = Path.Combine(Path.GetTempPath(), "welvalio-tests", Guid.NewGuid() + ".json");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Environment.SetEnvironmentVariable("WELVALIO_PREFERENCES", path);
            App.SharedPreference = new SharedPreference();
            return path;
        }
    }
}
