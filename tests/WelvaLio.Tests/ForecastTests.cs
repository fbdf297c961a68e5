/*
 * xUnit tests of the forecast screens, run on the simulated phone. Most tests start from the Roma
 * preferences and tap through the week, day, hour and graph pages, then check the current page,
 * the navigation stack and the App view models. AssertWeekOf is the shared check that a town's
 * week is shown and stored. NgDayOf builds the Italian day label expected on screen. Some tests
 * set environment variables for the position, the location permission or the data connection
 * before they tap.
 */
using System;
using System.Linq;
using Syncfusion.SfChart.XForms;
using WelvaLio;
using WelvaLio.Platform;
using WelvaLio.View;
using Xamarin.Forms;
using Xunit;

namespace WelvaLio.Tests
{
    public class ForecastTests
    {
        /// <summary>
        /// Roma is both the current town and a favourite, and MainPage names the busy-indicator
        /// page.
        /// </summary>
        const string Roma = "{\"city_selected\":\"Roma\",\"Roma\":\"Roma\",\"MainPage\":\"BusyIndicatorPage\"}";

        /// <summary>
        /// The week page is shown for town. The town is city_selected, is stored as a favourite
        /// under its own name, and is the location of today's view model. The week holds six
        /// forecasts, and the label of the day six days ahead is on screen.
        /// </summary>
        static void AssertWeekOf(Phone phone, string town)
        {
            Assert.IsType<PrevisioneSettimanaPage>(phone.CurrentPage);
            Assert.Equal(town, App.SharedPreference.Read("city_selected"));
            Assert.Equal(town, App.SharedPreference.Read(town));
            Assert.Equal(town, App.PrevisioneSettimanaTodayViewModel.Previsione.Location);
            Assert.Equal(6, App.PrevisioneSettimanaViewModel.Previsioni.Count);
            Assert.Contains(NgDayOf(6), phone.Screen());
        }

        /// <summary>
        /// Gives the capitalized Italian weekday and the day of the month for today plus days; the
        /// array is indexed by DayOfWeek, where Sunday is 0. For example, if today plus 6 falls on
        /// a Wednesday the 17th, it gives "Mercoledì 17".
        /// </summary>
        static string NgDayOf(int days)
        {
            var day = DateTime.Today.AddDays(days);
            return new[] { "Domenica", "Lunedì", "Martedì", "Mercoledì", "Giovedì", "Venerdì", "Sabato" }[(int)day.DayOfWeek] + " " + day.Day;
        }

        [Fact]
        public void StartWithAStoredTownGoesToItsWeek()
        {
            var phone = Phones.Start(Roma);

            // A start from the busy-indicator page must end on the week, record the week as
            // MainPage and leave it alone on the navigation stack.
            AssertWeekOf(phone, "Roma");
            Assert.Equal("PrevisioneSettimanaPage", App.SharedPreference.Read("MainPage"));
            Assert.Equal(new[] { "PrevisioneSettimanaPage" }, App.Navigation.NavigationStack.Select(p => p.GetType().Name));
        }

        [Fact]
        public void StartWithoutDataConnectionShowsTheFavourites()
        {
            // The third argument starts the phone without a data connection: the app stays on the
            // favourites, and GPS raises the data-connection alert, not the geolocation one.
            var phone = Phones.Start(Roma, TargetPlatform.Android, false);

            Assert.IsType<PrevisionePreferenzaPage>(phone.CurrentPage);
            phone.Run("tap GPS");
            Assert.Equal("Attivare la connessione  dati.", phone.Alerts.Single().Message);
        }

        [Fact]
        public void TappingAFavouriteOpensItsWeek()
        {
            var phone = Phones.Start("{\"Roma\":\"Roma\",\"Milano\":\"Milano\",\"MainPage\":\"PrevisionePreferenzaPage\"}");
            // A favourite is tapped by its name; its week opens and it becomes the current town.
            phone.Run("tap Milano");

            AssertWeekOf(phone, "Milano");
        }

        [Fact]
        public void ChoosingASearchResultStoresItAndOpensItsWeek()
        {
            var phone = Phones.Start();
            phone.Run("tap Cerca");
            // Only Roma matches "rom", so "tap Roma" picks the single result.
            phone.Run("type SearchBar rom");
            phone.Run("tap Roma");

            AssertWeekOf(phone, "Roma");
        }

        [Fact]
        public void GpsOpensTheNearestTownsWeek()
        {
            var phone = Phones.Start();
            // Set after start and before the tap, as latitude,longitude; this position must
            // resolve to Milano as the nearest town. The variable is process-wide and stays set
            // after the test.
            Environment.SetEnvironmentVariable("WELVALIO_POSITION", "45.47,9.18");
            phone.Run("tap GPS");

            AssertWeekOf(phone, "Milano");
        }

        /// <summary>
        /// Row one has no position at all; row two has a position but the permission set to denied.
        /// Both must end in the geolocation alert on the favourites page.
        /// </summary>
        [Theory]
        [InlineData(null, null)]
        [InlineData("45.47,9.18", "denied")]
        public void GpsWithoutPositionOrPermissionRaisesTheAlert(string position, string permission)
        {
            var phone = Phones.Start();
            // Setting null deletes the variable, so each row clears any value that another test
            // left behind.
            Environment.SetEnvironmentVariable("WELVALIO_POSITION", position);
            Environment.SetEnvironmentVariable("WELVALIO_LOCATION_PERMISSION", permission);
            phone.Run("tap GPS");

            Assert.IsType<PrevisionePreferenzaPage>(phone.CurrentPage);
            Assert.Equal("Attivare la geolocalizzazione.", phone.Alerts.Single().Message);
            // Tapping ok closes the alert, and no alert is left open.
            phone.Run("tap ok");
            Assert.Empty(phone.Alerts);
        }

        /// <summary>
        /// Each platform has its own day page type, and both must behave alike.
        /// </summary>
        [Theory]
        [InlineData(TargetPlatform.Android, typeof(PrevisioneGiornoPageAndroid))]
        [InlineData(TargetPlatform.iOS, typeof(PrevisioneGiornoPageiOS))]
        public void DayShowsItsHoursAndAnHourItsDetail(TargetPlatform platform, Type dayPage)
        {
            var phone = Phones.Start(Roma, platform);
            // TomorrowGridDay2 is two days ahead: the day view model's Day must equal NgDayOf(2).
            phone.Run("tap TomorrowGridDay2");

            Assert.IsType(dayPage, phone.CurrentPage);
            Assert.Equal(NgDayOf(2), App.PrevisioneGiornoViewModel.Day);
            var hours = phone.Items("WeekList", "Ora");
            // The day first lists eight three-hour slots, from 00:00 to 21:00.
            Assert.Equal(new[] { "00:00", "03:00", "06:00", "09:00", "12:00", "15:00", "18:00", "21:00" }, hours);

            phone.Run("toggle switcher");
            // The switcher shows all 24 hours instead.
            Assert.Equal(24, phone.Items("WeekList", "Ora").Length);

            // Rows count from 1 in the hourly list, so row 3 is 02:00. The hour page's date is the
            // lower-cased day label, then " ore : ", then that hour.
            phone.Run("tap WeekList 3");
            Assert.IsType<PrevisioneOraPage>(phone.CurrentPage);
            Assert.Equal("Roma", phone.Text("Location"));
            Assert.Equal(NgDayOf(2).ToLower() + " ore : 02:00", phone.Text("Date"));
            Assert.Equal("02:00", App.PrevisioneOraViewModel.Previsione.Ora);
            Assert.EndsWith("°C", App.PrevisioneOraViewModel.Previsione.Temperatura);

            // Back from the hour page returns to the same platform's day page.
            phone.Run("back");
            Assert.IsType(dayPage, phone.CurrentPage);
        }

        [Theory]
        [InlineData(TargetPlatform.Android)]
        [InlineData(TargetPlatform.iOS)]
        public void SettimanaGoesBackFromTheDayToTheWeek(TargetPlatform platform)
        {
            var phone = Phones.Start(Roma, platform);
            phone.Run("tap TomorrowGridDay2");
            // Settimana on the day page must return to the week, with the week as the only page on
            // the navigation stack.
            phone.Run("tap Settimana");

            Assert.IsType<PrevisioneSettimanaPage>(phone.CurrentPage);
            Assert.Single(App.Navigation.NavigationStack);

            // A second round goes to an hour page and back before Settimana, which must still
            // return to the week.
            phone.Run("tap TomorrowGridDay2");
            phone.Run("tap WeekList 3");
            phone.Run("back");
            phone.Run("tap Settimana");
            Assert.IsType<PrevisioneSettimanaPage>(phone.CurrentPage);
        }

        [Fact]
        public void SearchOpenedAgainFromTheWeekStillGoesToTheFavourites()
        {
            var phone = Phones.Start(Roma);
            // The search is opened from the week's menu twice, with a back in between; Preferiti
            // must still reach the favourites.
            phone.Run("tap Menu");
            phone.Run("tap Ricerca");
            phone.Run("back");
            phone.Run("tap Menu");
            phone.Run("tap Ricerca");
            phone.Run("tap Preferiti");

            Assert.IsType<PrevisionePreferenzaPage>(phone.CurrentPage);
        }

        [Fact]
        public void RefreshReloadsTheDayAndTheWeekStillOpensDays()
        {
            var phone = Phones.Start(Roma);
            // With no platform given, the Android day page is expected. Aggiorna must replace the
            // hourly list with a new list of 24 entries.
            phone.Run("tap TodayGrid");
            var before = App.PrevisioneGiornoViewModel.Previsione1h;

            phone.Run("tap Aggiorna");
            Assert.IsType<PrevisioneGiornoPageAndroid>(phone.CurrentPage);
            Assert.NotSame(before, App.PrevisioneGiornoViewModel.Previsione1h);
            Assert.Equal(24, App.PrevisioneGiornoViewModel.Previsione1h.Count);
            // After switching to the hourly view, a refresh must show the eight three-hour slots
            // again.
            phone.Run("toggle switcher");
            phone.Run("tap Aggiorna");
            Assert.Equal(8, phone.Items("WeekList", "Ora").Length);

            // Back on the week, another day cell must still open: TomorrowGridDay1 gives
            // tomorrow's label.
            phone.Run("back");
            phone.Run("tap TomorrowGridDay1");
            Assert.IsType<PrevisioneGiornoPageAndroid>(phone.CurrentPage);
            Assert.Equal(NgDayOf(1), App.PrevisioneGiornoViewModel.Day);
        }

        [Fact]
        public void GraphsChartTheDaysHours()
        {
            var phone = Phones.Start(Roma);
            phone.Run("tap TodayGrid");
            phone.Run("tap Grafici");

            // The graph page's first three children hold the Temperature, Wind and Rain charts,
            // each with one series. Every series' X values are the day's hours, and the
            // temperature Y values are the hourly temperatures with °C stripped and parsed.
            var graphs = Assert.IsType<PrevisioneGraphPage>(phone.CurrentPage);
            var hours = App.PrevisioneGiornoViewModel.Previsione1h;
            var series = new[] { "Temperature", "Wind", "Rain" }.Select((chart, i) => graphs.Children[i].FindByName<SfChart>(chart).Series.Single());
            Assert.All(series, s => Assert.Equal(hours.Select(h => h.Ora), s.ItemsSource.Cast<ChartDataPoint>().Select(p => p.XValue)));
            Assert.Equal(hours.Select(h => double.Parse(h.Temperatura.Replace("°C", ""))), series.First().ItemsSource.Cast<ChartDataPoint>().Select(p => p.YValue));

            // Back from the graphs returns to the Android day page.
            phone.Run("back");
            Assert.IsType<PrevisioneGiornoPageAndroid>(phone.CurrentPage);
        }

        [Fact]
        public void WithoutDataConnectionATapRaisesTheAlert()
        {
            var phone = Phones.Start(Roma);
            // The connection is turned off only after the start, so the week has loaded. The tap
            // on TodayGrid is then refused with the data-connection alert, and the week stays
            // open.
            Environment.SetEnvironmentVariable("WELVALIO_CONNECTED", "0");
            phone.Run("tap TodayGrid");

            Assert.IsType<PrevisioneSettimanaPage>(phone.CurrentPage);
            Assert.Equal("Attivare la connessione  dati.", phone.Alerts.Single().Message);
        }
    }
}
