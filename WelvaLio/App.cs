/*
 * Builds every view model once at startup. It exposes them, the shared-preference store, three
 * cached pages and the current navigation stack as static properties that other pages read and
 * replace. The constructor then picks the first page. If the device is connected and a
 * "city_selected" key is stored, it shows a busy page and starts loading the weekly forecast. In
 * every other case (offline, an empty store, or no city saved) it shows the preference page. The
 * chosen page name is stored under "MainPage", which the busy page later reads to decide how to
 * navigate.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Connectivity.Plugin;
using WelvaLio.Interface;
using WelvaLio.ViewModel;
using WelvaLio.View;
using WelvaLio.Patch;

namespace WelvaLio
{
	public class App : Application
	{
		public static double ScreenHeight;
		public static double ScreenWidth;

		public static PrevisioneSettimanaViewModel PrevisioneSettimanaViewModel {
			get;
			set;
		}

		public static PrevisioneSettimanaTodayViewModel PrevisioneSettimanaTodayViewModel {
			get;
			set;
		}

		public static PrevisioneGiornoViewModel PrevisioneGiornoViewModel {
			get;
			set;
		}

		public static PrevisioneOraViewModel PrevisioneOraViewModel {
			get;
			set;
		}

		public static SearchViewModel SearchViewModel {
			get;
			set;
		}

		public static PrevisionePreferenzaViewModel PrevisionePreferenzaViewModel {
			get;
			set;
		}

		public static LocationViewModel LocationViewModel {
			get;
			set;
		}

		public static PrevisioneGraphViewModel PrevisioneGraphViewModel {
			get;
			set;
		}

		public static SettimanaMenuViewModel SettimanaMenuViewModel {
			get;
			set;
		}

		public static PreferenzaMenuViewModel PreferenzaMenuViewModel {
			get;
			set;
		}

		public static SearchMenuViewModel SearchMenuViewModel {
			get;
			set;
		}

		public static AboutViewModel AboutViewModel {
			get;
			set;
		}

		public static ISharedPreference SharedPreference {
			get;
			set;
		}

		public static PrevisioneSettimanaPage PrevisioneSettimanaPage {
			get;
			set;
		}

		public static SearchPage SearchPage {
			get;
			set;
		}

		public static PrevisioneGraphPage PrevisioneGraphPage {
			get;
			set;
		}

		public App()
		{
			// Resolved before anything else because the startup branch below reads and writes it.
			SharedPreference = DependencyService.Get<ISharedPreference>();
			PrevisioneSettimanaViewModel = new PrevisioneSettimanaViewModel();
			PrevisioneSettimanaTodayViewModel = new PrevisioneSettimanaTodayViewModel();
			PrevisioneGiornoViewModel = new PrevisioneGiornoViewModel();
			PrevisioneOraViewModel = new PrevisioneOraViewModel();
			SearchViewModel = new SearchViewModel();
			PrevisionePreferenzaViewModel = new PrevisionePreferenzaViewModel();
			LocationViewModel = new LocationViewModel();
			PrevisioneGraphViewModel = new PrevisioneGraphViewModel();
			SettimanaMenuViewModel = new SettimanaMenuViewModel();
			PreferenzaMenuViewModel = new PreferenzaMenuViewModel();
			SearchMenuViewModel = new SearchMenuViewModel();
			AboutViewModel = new AboutViewModel();

			SearchMenuViewModel.LoadData();
			// The search page is built eagerly, only after its menu view model has loaded data.
			SearchPage = new SearchPage();

			// Both patch classes run before the start page is chosen, so any stored values they
			// touch are in place for the checks below.
			Patch2_0_1.Fix();
			Patch2_0_2.Fix();

			if (CrossConnectivity.Current.IsConnected) {

				// An empty store means no preference has been saved, so the user starts on the
				// preference page.
				if (SharedPreference.Count() == 0) {
					var navigationPage = new NavigationPage(new PrevisionePreferenzaPage()) {
						BarBackgroundColor = Color.FromHex("#444444")
					};
					MainPage = navigationPage;
					SharedPreference.Create("MainPage", "PrevisionePreferenzaPage");
				} else if (SharedPreference.HasKey("city_selected")) {
					SharedPreference.Create("sender", "App");
					var navigationPage = new NavigationPage(new BusyIndicatorPage());
					navigationPage.SetValue(Page.IconProperty, "menu.png");

					MainPage = navigationPage;
					SharedPreference.Create("MainPage", "BusyIndicatorPage");
					// Not awaited, so the constructor returns with the busy page showing while the
					// forecast loads. That page listens for PrevisioneSettimanaViewModel messages
					// to replace itself.
					Navigate();
				} else {
					// Unlike the empty-store branch, this one loads preference data before showing
					// the page.
					PrevisionePreferenzaViewModel.LoadData();
					var navigationPage = new NavigationPage(new PrevisionePreferenzaPage()) {
						BarBackgroundColor = Color.FromHex("#444444")
					};
					MainPage = navigationPage;
					SharedPreference.Create("MainPage", "PrevisionePreferenzaPage");
				}
			} else {
				// When offline, the preference page is shown regardless of what is stored.
				var navigationPage = new NavigationPage(new PrevisionePreferenzaPage()) {
					BarBackgroundColor = Color.FromHex("#444444")
				};
				MainPage = navigationPage;
				SharedPreference.Create("MainPage", "PrevisionePreferenzaPage");
			}

			// Any code that later replaces MainPage must reassign this too, as BusyIndicatorPage
			// does.
			Navigation = MainPage.Navigation;
		}

		public static INavigation Navigation { get; set; }

		/// <summary>
		/// Async void, so callers cannot await the load or observe its exceptions.
		/// </summary>
		public async void Navigate()
		{
			await PrevisioneSettimanaViewModel.LoadData();
		}

		protected override void OnStart()
		{
		}

		protected override void OnSleep()
		{
		}

		protected override void OnResume()
		{
		}
	}
}
