/*
 * Checks the preference store's rules. Create on an existing key overwrites it. A missing key
 * reads as null and HasKey false. Delete returns the removed value, or null once it is gone. A
 * second SharedPreference on the same file sees only the surviving key.
 */
using WelvaLio;
using WelvaLio.Service;
using Xunit;

namespace WelvaLio.Tests
{
    public class SharedPreferenceTests
    {
        [Fact]
        public void ValuesAreOverwrittenDeletedAndKeptAcrossStarts()
        {
            Preferences.Fresh();
            var preferences = App.SharedPreference;

            preferences.Create("city_selected", "Roma");
            preferences.Create("city_selected", "Milano");
            preferences.Create("Milano", "Milano");

            Assert.Null(preferences.Read("sender"));
            Assert.False(preferences.HasKey("sender"));
            Assert.Equal("Milano", preferences.Delete("Milano"));
            Assert.Null(preferences.Delete("Milano"));

            var next = new SharedPreference();
            Assert.Equal("Milano", next.Read("city_selected"));
            Assert.Equal(new[] { "city_selected" }, next.Keys());
            Assert.Equal(1, next.Count());
        }
    }
}
