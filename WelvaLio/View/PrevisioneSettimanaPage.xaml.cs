/*
 * Shows a week forecast page whose data comes from view models shared through App. The top grid is
 * bound to today's forecast, and six grids below it are bound to later days. Tapping a grid checks
 * for a connection, pushes a busy page, and saves the chosen day's sky code and phenomenon to
 * shared preferences. It then asks App.PrevisioneGiornoViewModel to load that day by a string
 * offset from "0" to "6". A side drawer lists menu items, and message subscriptions exist only
 * while the page is on screen.
 */
using Connectivity.Plugin;
using Telrerix.XamarinForm.Portable.Model;
using WelvaLio.Renderer;
using WelvaLio.ViewModel;
using Xamarin.Forms;

namespace WelvaLio.View
{
    public partial class PrevisioneSettimanaPage : ContentPage
    {
        public Grid TodayLayout;

        public PrevisioneSettimanaPage()
        {
            InitializeComponent();

            //Mapping propety from Model to ViewObject.
            BindingContext = App.PrevisioneSettimanaViewModel;
            // Fills the menu view model's Items, which are bound to drawerList at the end of the
            // constructor.
            App.SettimanaMenuViewModel.LoadData();

            // The today grid uses its own view model rather than the page's BindingContext.
            // OnAppearing sets it again.
            TodayGrid.BindingContext = App.PrevisioneSettimanaTodayViewModel;

            TapGestureRecognizer todayGridTapGestureRecognizer = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };
            // This is the only async handler. The two awaited fades run for about 400 ms in total
            // as tap feedback, and only then does navigation and loading start.
            todayGridTapGestureRecognizer.TappedCallback = async (sender, args) =>
            {
				// When offline, the handler shows an alert and does not store or load anything.
				if (CrossConnectivity.Current.IsConnected)
				{
					await TodayGrid.FadeTo(0.8, 200);
					await TodayGrid.FadeTo(1, 200);
					// The busy page is queued on the main thread, and the preferences and LoadData
					// run right after. The busy page is therefore on screen while the day's data
					// loads.
					Device.BeginInvokeOnMainThread(() => App.Navigation.PushAsync(new BusyIndicatorPage()));
					
					// For today, the sky state code is stored as it is. The later days store their
					// icon file name without ".png" under this same key.
					App.SharedPreference.Create(
                        "day_selected_forecast",
                        App.PrevisioneSettimanaTodayViewModel.Previsione.CodStatoCielo);
                    // Today's phenomenon value has ".png" removed, so a name such as x.png is
                    // stored as x. The later days store their label unchanged.
                    App.SharedPreference.Create(
                        "fp",
                        App.PrevisioneSettimanaTodayViewModel.Previsione.FenomenoParticolareToday.Replace(".png", string.Empty));
                    // Offset "0" means today. Each later grid N reads Previsioni[N-1] and passes
                    // the string N.
                    App.PrevisioneGiornoViewModel.LoadData("0");
				}
				else DisplayAlert("Attenzione!", "Attivare la connessione  dati.", "ok");
            };
            TodayGrid.GestureRecognizers.Add(todayGridTapGestureRecognizer);

            TapGestureRecognizer TomorrowGridDay1TapGestureRecognizer = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };
            // Previsioni[0] feeds the first day after today. On a tap, the list must hold at least
            // one entry or the index fails, and each later grid needs one more entry.
            TomorrowGridDay1TapGestureRecognizer.TappedCallback = (sender, args) =>
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    Device.BeginInvokeOnMainThread(() => App.Navigation.PushAsync(new BusyIndicatorPage()));
                    App.SharedPreference.Create("day_selected_forecast", App.PrevisioneSettimanaViewModel.Previsioni[0].IconaNormale.Replace(".png", string.Empty));
                    App.SharedPreference.Create("fp", App.PrevisioneSettimanaViewModel.Previsioni[0].FenomenoParticolarelabel);
                    App.PrevisioneGiornoViewModel.LoadData("1");
                }
				else DisplayAlert("Attenzione!", "Attivare la connessione  dati.", "ok");
            };
            TomorrowGridDay1.GestureRecognizers.Add(TomorrowGridDay1TapGestureRecognizer);

            TapGestureRecognizer TomorrowGridDay2TapGestureRecognizer = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };
            TomorrowGridDay2TapGestureRecognizer.TappedCallback = (sender, args) =>
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    Device.BeginInvokeOnMainThread(() => App.Navigation.PushAsync(new BusyIndicatorPage()));
                    App.SharedPreference.Create("day_selected_forecast", App.PrevisioneSettimanaViewModel.Previsioni[1].IconaNormale.Replace(".png", string.Empty));
                    App.SharedPreference.Create("fp", App.PrevisioneSettimanaViewModel.Previsioni[1].FenomenoParticolarelabel);
                    App.PrevisioneGiornoViewModel.LoadData("2");
                }
				else DisplayAlert("Attenzione!", "Attivare la connessione  dati.", "ok");
            };
            TomorrowGridDay2.GestureRecognizers.Add(TomorrowGridDay2TapGestureRecognizer);

            TapGestureRecognizer TomorrowGridDay3TapGestureRecognizer = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };
            TomorrowGridDay3TapGestureRecognizer.TappedCallback = (sender, args) =>
            {
				if (CrossConnectivity.Current.IsConnected)
				{
					Device.BeginInvokeOnMainThread(() => App.Navigation.PushAsync(new BusyIndicatorPage()));
					App.SharedPreference.Create("day_selected_forecast", App.PrevisioneSettimanaViewModel.Previsioni[2].IconaNormale.Replace(".png", string.Empty));
					App.SharedPreference.Create("fp", App.PrevisioneSettimanaViewModel.Previsioni[2].FenomenoParticolarelabel);
					App.PrevisioneGiornoViewModel.LoadData("3");
				}
				else DisplayAlert("Attenzione!", "Attivare la connessione  dati.", "ok");
            };
            TomorrowGridDay3.GestureRecognizers.Add(TomorrowGridDay3TapGestureRecognizer);

            TapGestureRecognizer TomorrowGridDay4TapGestureRecognizer = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };
            TomorrowGridDay4TapGestureRecognizer.TappedCallback = (sender, args) =>
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    Device.BeginInvokeOnMainThread(() => App.Navigation.PushAsync(new BusyIndicatorPage()));
                    App.SharedPreference.Create("day_selected_forecast", App.PrevisioneSettimanaViewModel.Previsioni[3].IconaNormale.Replace(".png", string.Empty));
                    App.SharedPreference.Create("fp", App.PrevisioneSettimanaViewModel.Previsioni[3].FenomenoParticolarelabel);
                    App.PrevisioneGiornoViewModel.LoadData("4");
                }
				else DisplayAlert("Attenzione!", "Attivare la connessione  dati.", "ok");
            };
            TomorrowGridDay4.GestureRecognizers.Add(TomorrowGridDay4TapGestureRecognizer);

            TapGestureRecognizer TomorrowGridDay5TapGestureRecognizer = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };
            TomorrowGridDay5TapGestureRecognizer.TappedCallback = (sender, args) =>
            {
                if(CrossConnectivity.Current.IsConnected)
                {
                    Device.BeginInvokeOnMainThread(() => App.Navigation.PushAsync(new BusyIndicatorPage()));
                    App.SharedPreference.Create("day_selected_forecast", App.PrevisioneSettimanaViewModel.Previsioni[4].IconaNormale.Replace(".png", string.Empty));
                    App.SharedPreference.Create("fp", App.PrevisioneSettimanaViewModel.Previsioni[4].FenomenoParticolarelabel);
                    App.PrevisioneGiornoViewModel.LoadData("5");
                }
				else DisplayAlert("Attenzione!", "Attivare la connessione  dati.", "ok");
            };
            TomorrowGridDay5.GestureRecognizers.Add(TomorrowGridDay5TapGestureRecognizer);

            TapGestureRecognizer TomorrowGridDay6TapGestureRecognizer = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };
            TomorrowGridDay6TapGestureRecognizer.TappedCallback = (sender, args) =>
            {
                if(CrossConnectivity.Current.IsConnected)
                {
                    Device.BeginInvokeOnMainThread(() => App.Navigation.PushAsync(new BusyIndicatorPage()));
                    // Only the sixth day also stores the key "sender" with this page's name before
                    // the forecast values.
                    App.SharedPreference.Create("sender", "PrevisioneSettimanaPage");
                    App.SharedPreference.Create("day_selected_forecast", App.PrevisioneSettimanaViewModel.Previsioni[5].IconaNormale.Replace(".png", string.Empty));
                    App.SharedPreference.Create("fp", App.PrevisioneSettimanaViewModel.Previsioni[5].FenomenoParticolarelabel);
                    App.PrevisioneGiornoViewModel.LoadData("6");
                }
				else DisplayAlert("Attenzione!", "Attivare la connessione  dati.", "ok");
            };
            TomorrowGridDay6.GestureRecognizers.Add(TomorrowGridDay6TapGestureRecognizer);

            // The drawer slides in alongside the content and is half the screen width wide.
            drawer.DrawerTransitionType = Telerik.XamarinForms.Primitives.SideDrawerTransitionType.SlideAlong;
            drawer.DrawerLength = App.ScreenWidth / 2 ;

            drawerList.ItemsSource = App.SettimanaMenuViewModel.Items;
        }

        /// <summary>
        /// Opens the drawer when it is closed and closes it when it is open.
        /// </summary>
        void OnMenuClick(object sender, System.EventArgs e)
        {
            drawer.IsOpen = !drawer.IsOpen;
        }

        /// <summary>
        /// Dispatches on the exact Text of the selected MenuItemModel. "Preferiti" and "Ricerca"
        /// call the week view model, and "About" pushes AboutPage. Any other text does nothing
        /// except clear the selection.
        /// </summary>
        async void MenuItemTapped(object sender, System.EventArgs e)
        {
            // Does nothing when no item is selected.
            if (((NgListView)sender).SelectedItem != null)
            {
                if (((MenuItemModel)((NgListView)sender).SelectedItem).Text.CompareTo("Preferiti") == 0)
                {
                    App.PrevisioneSettimanaViewModel.PreferencePressed();
                }

                if (((MenuItemModel)((NgListView)sender).SelectedItem).Text.CompareTo("Ricerca") == 0)
                {
                    App.PrevisioneSettimanaViewModel.ExecuteSearchCommand();
                }

				if (((MenuItemModel)((NgListView)sender).SelectedItem).Text.CompareTo("About") == 0)
				{
					// This is the only branch that is awaited. The selection below is cleared
					// after the About page has been pushed.
					await App.Navigation.PushAsync(new AboutPage());
				}
				((NgListView)sender).SelectedItem = null;
            }
        }


        /// <summary>
        /// The page subscribes to messages here and unsubscribes in OnDisappearing. Navigation from
        /// these messages therefore happens only while this page is showing, and appearing again
        /// does not add duplicate handlers.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Rebinding reads App.PrevisioneSettimanaTodayViewModel again, so the grid shows
            // whatever instance App holds at that moment.
            TodayGrid.BindingContext = App.PrevisioneSettimanaTodayViewModel;
            // The preferences view model sends this message to open the preference page.
            MessagingCenter.Subscribe<PrevisionePreferenzaViewModel>(this, "WeekGoToPreference", (sender) =>
            {
                App.Navigation.PushAsync(new PrevisionePreferenzaPage());
            });
            MessagingCenter.Subscribe<PrevisioneSettimanaViewModel>(this, "WeekGoToSearch", (sender) =>
            {
                // Android reuses the single App.SearchPage instance, while iOS creates a new
                // SearchPage on each message. On any other platform the message does nothing.
                if (Device.OS == TargetPlatform.Android)
                {
                    App.Navigation.PushAsync(App.SearchPage);
                }

                if (Device.OS == TargetPlatform.iOS)
                {
                    App.Navigation.PushAsync(new SearchPage());
                }
            });

            // Forces a garbage collection every time the page appears.
            System.GC.Collect();
        }

       
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Closes the drawer so it is shut when the user comes back to this page.
            drawer.IsOpen = false;
            // These calls match the two subscriptions in OnAppearing by sender type and message
            // name.
            MessagingCenter.Unsubscribe<PrevisioneSettimanaViewModel>(this, "WeekGoToSearch");
            MessagingCenter.Unsubscribe<PrevisionePreferenzaViewModel>(this, "WeekGoToPreference");

            // Forces another collection when the page goes off screen.
            System.GC.Collect();
        }
	}
}
