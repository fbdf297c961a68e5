/*
 * xUnit tests that drive the app through a simulated phone. Every test starts it with
 * Phones.Start, in some cases from a JSON string of stored preferences and a target platform. The
 * tests then issue text commands through phone.Run, such as "tap X", "type X text", "back" and
 * "action list N Elimina". They check the current page, the listed items, alerts, opened URIs and
 * the keys left in App.SharedPreference. They cover the first start, town search, the favourites
 * list and its deletion, the search toolbar, the About page, and the renames applied to stored
 * towns at start.
 */
using System.Linq;
using WelvaLio;
using WelvaLio.View;
using Xamarin.Forms;
using Xunit;

namespace WelvaLio.Tests
{
    public class AppTests
    {
        [Fact]
        public void FirstStartShowsTheFavouritesPage()
        {
            var phone = Phones.Start();

            Assert.IsType<PrevisionePreferenzaPage>(phone.CurrentPage);
            // Landing on the favourites page also records it under the MainPage preference key.
            Assert.Equal("PrevisionePreferenzaPage", App.SharedPreference.Read("MainPage"));
            // Nothing is stored on a first start, so the favourites list has no rows.
            Assert.Empty(phone.Items("list", "City"));
        }

        [Fact]
        public void SearchListsTheTownsThatStartWithTheText()
        {
            var phone = Phones.Start();
            phone.Run("tap Cerca");

            // Each "type" replaces the search text; for "ro" the five towns must come back in
            // alphabetical order.
            phone.Run("type SearchBar ro");
            Assert.Equal(new[] { "Rocca de' Giorgi", "Rodengo Saiano", "Roma", "Roncegno Terme", "Rovigo" }, phone.Items("results", "City"));

            phone.Run("type SearchBar rom");
            Assert.Equal(new[] { "Roma" }, phone.Items("results", "City"));
            // Setting Text directly, without phone.Run, must refresh the results too: "ro" again
            // gives the five towns of the first search.
            phone.CurrentPage.FindByName<SearchBar>("SearchBar").Text = "ro";
            Assert.Equal(5, phone.Items("results", "City").Length);

            // One letter gives 17 towns, and the count must stay 17 after leaving the search page
            // and opening it again.
            phone.Run("type SearchBar r");
            Assert.Equal(17, phone.Items("results", "City").Length);
            phone.Run("back");
            phone.Run("tap Cerca");
            phone.Run("type SearchBar r");
            Assert.Equal(17, phone.Items("results", "City").Length);
        }

        [Fact]
        public void FavouritesAreTheKnownStoredTownsWithAStarOnTheCurrentOne()
        {
            // Atlantide is stored like a favourite but is not a known town, so it must not be
            // listed; Roma is also city_selected.
            var phone = Phones.Start("{\"city_selected\":\"Roma\",\"Roma\":\"Roma\",\"Milano\":\"Milano\",\"Atlantide\":\"Atlantide\"}");
            phone.Run("tap Menu");
            phone.Run("tap Preferiti");

            Assert.IsType<PrevisionePreferenzaPage>(phone.CurrentPage);
            // The favourites are sorted: Milano, then Roma. The Favourite column is empty for
            // Milano and shows the full star for Roma, the current town.
            Assert.Equal(new[] { "Milano", "Roma" }, phone.Items("list", "City"));
            Assert.Equal(new[] { "", "icon_star_full.png" }, phone.Items("list", "Favourite"));

            // Rows count from 1: row 2 is Roma. Deleting the current town removes both its own key
            // and city_selected, leaving only Milano.
            phone.Run("action list 2 Elimina");
            Assert.Equal(new[] { "Milano" }, phone.Items("list", "City"));
            Assert.False(App.SharedPreference.HasKey("Roma"));
            Assert.False(App.SharedPreference.HasKey("city_selected"));
        }

        [Fact]
        public void StartWithFavouritesButNoCurrentTownListsThem()
        {
            // No city_selected, but MainPage names the favourites page: the start lands there and
            // lists both stored towns in order.
            var phone = Phones.Start("{\"Roma\":\"Roma\",\"Milano\":\"Milano\",\"MainPage\":\"PrevisionePreferenzaPage\"}");

            Assert.Equal(new[] { "Milano", "Roma" }, phone.Items("list", "City"));
        }

        [Fact]
        public void FavouritesShownAgainStillAlertWithoutGps()
        {
            var phone = Phones.Start();
            phone.Run("tap Cerca");
            phone.Run("back");
            // After a trip to the search page and back, the GPS tap must still end in exactly one
            // geolocation alert.
            phone.Run("tap GPS");

            Assert.Equal("Attivare la geolocalizzazione.", phone.Alerts.Single().Message);
        }

        [Theory]
        [InlineData("Chiudi")]
        [InlineData("Le mie località")]
        public void SearchToolbarGoesBackToTheFavourites(string item)
        {
            // Both toolbar items of the search page, Chiudi and Le mie località, must lead back to
            // the favourites page.
            var phone = Phones.Start();
            phone.Run("tap Cerca");
            phone.Run("tap " + item);

            Assert.IsType<PrevisionePreferenzaPage>(phone.CurrentPage);
        }

        [Theory]
        [InlineData(TargetPlatform.Android, "Android")]
        [InlineData(TargetPlatform.iOS, "iOS")]
        public void AboutShowsThePlatformAndWritesAnEmail(TargetPlatform platform, string version)
        {
            // null preferences give a first start. Only the platform changes between rows, and the
            // About page shows its name as AppVersion.
            var phone = Phones.Start(null, platform);
            phone.Run("tap Menu");
            phone.Run("tap About");

            Assert.IsType<AboutPage>(phone.CurrentPage);
            Assert.Equal(version, phone.Text("AppVersion"));
            // The email tap must open exactly one URI, the mailto address, and nothing else.
            phone.Run("tap email");
            Assert.Equal("mailto:info@company.example", phone.OpenedUris.Single().ToString());

            // Back from About returns to the favourites page where the first start landed.
            phone.Run("back");
            Assert.IsType<PrevisionePreferenzaPage>(phone.CurrentPage);
        }

        /// <summary>
        /// Each row gives the stored preferences, the city_selected expected after start (null when
        /// it is dropped) and the one favourite key left. In row one the current town "mainpage" is
        /// dropped and Bastia becomes Bastia Umbra. In row two Agliano becomes Agliano Terme in
        /// both places. Row three turns the doubled space of "Cefalà  Diana" into one.
        /// </summary>
        [Theory]
        [InlineData("{\"city_selected\":\"mainpage\",\"Bastia\":\"Bastia\"}", null, "Bastia Umbra")]
        [InlineData("{\"city_selected\":\"Agliano\",\"Agliano\":\"Agliano\"}", "Agliano Terme", "Agliano Terme")]
        [InlineData("{\"city_selected\":\"Cefalà  Diana\",\"Cefalà  Diana\":\"Cefalà  Diana\"}", "Cefalà Diana", "Cefalà Diana")]
        public void PatchesRenameStoredTownsAtStart(string preferences, string current, string favourite)
        {
            Phones.Start(preferences);

            Assert.Equal(current, App.SharedPreference.Read("city_selected"));
            // Apart from the bookkeeping keys city_selected, MainPage and sender, the only key
            // left must be the renamed favourite.
            Assert.Equal(new[] { favourite }, App.SharedPreference.Keys().Where(k => k != "city_selected" && k != "MainPage" && k != "sender"));
        }
    }
}
