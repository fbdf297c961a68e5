/*
 * Shows the list of daily forecasts bound to the shared App.PrevisioneGiornoViewModel and opens
 * the hourly forecast for a chosen day. Picking a day, by tap or by an item added to the watched
 * collection, stores its Epoch under "epoch_selected" in App.SharedPreference, pushes a
 * BusyIndicatorPage and awaits App.PrevisioneOraViewModel.LoadData(). Without a data connection it
 * shows an alert instead. While the page is visible it listens for the "DayGoToWeek" message to
 * pop itself, and leaving the page or pressing back drops the subscriptions.
 */
using System;
using System.Collections.Specialized;
using System.Threading.Tasks;
using Connectivity.Plugin;
using WelvaLio.Model;
using WelvaLio.Renderer;
using WelvaLio.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace WelvaLio.View
{
    public partial class PrevisioneGiornoPageiOS : ContentPage
    {
        /// <summary>
        /// Last tapped day, set in ItemTapped; only its Epoch is read afterwards.
        /// </summary>
        PrevisioneGiornoModel pgm;
        public PrevisioneGiornoPageiOS()
        {
            InitializeComponent();
            // The view model is an App-wide instance, so its state outlives this page, and every
            // new page resets PrevisioniMode to true.
            BindingContext = App.PrevisioneGiornoViewModel;
            App.PrevisioneGiornoViewModel.PrevisioniMode = true;
        }
        /// <summary>
        /// Flips PrevisioniMode without reading the switch's own value, so the mode follows the
        /// count of toggles, starting from the true set in the constructor.
        /// </summary>
        private void switcher_Toggled(object sender, EventArgs e)
        {
            if (App.PrevisioneGiornoViewModel.PrevisioniMode)
            {
                App.PrevisioneGiornoViewModel.PrevisioniMode = false;
            }
            else
            {
                App.PrevisioneGiornoViewModel.PrevisioniMode = true;
            }
        }
        async void SelectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Reset reloads hourly data without writing "epoch_selected", so whatever epoch is
            // already stored stays in place.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    // The busy page is pushed before the load is awaited, so it is on the stack
                    // while hourly data loads.
                    await Navigation.PushAsync(new BusyIndicatorPage());
                    await App.PrevisioneOraViewModel.LoadData();
                }
                else
                {
                    await DisplayAlert("Attenzione!", "Attivare la connessione  dati.", "ok");
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    // Only the first added item is used: if two items arrive in one Add event,
                    // only NewItems[0] supplies the epoch.
                    App.SharedPreference.Create("epoch_selected",((PrevisioneGiornoModel)e.NewItems[0]).Epoch);
                    await Navigation.PushAsync(new BusyIndicatorPage());
                    await App.PrevisioneOraViewModel.LoadData();
                }
                else
                {
                    await DisplayAlert("Attenzione!", "Attivare la connessione  dati.", "ok");
                }
            }
        }

		async void ItemTapped(object sender, ItemTappedEventArgs e)
		{
			// A tap while the list has no selection is ignored, and the selection is cleared
			// below.
			if (((NgListView)sender).SelectedItem != null)
			{
				if (e.Item != null)
				{
					// Kept in a field before SelectedItem is cleared, so the tapped item stays
					// available for the awaits that follow.
					pgm = (PrevisioneGiornoModel)e.Item;
					((NgListView)sender).SelectedItem = null;
					if (CrossConnectivity.Current.IsConnected)
					{
						App.SharedPreference.Create("epoch_selected", pgm.Epoch);
						await Navigation.PushAsync(new BusyIndicatorPage());
						await App.PrevisioneOraViewModel.LoadData();
					}
					else
					{
						await DisplayAlert("Attenzione!", "Attivare la connessione  dati.", "ok");
					}
					((ListView)sender).SelectedItem = null;
				}
			}
		}

        /// <summary>
        /// Back drops both message subscriptions, pops by hand and returns true, so the platform's
        /// default back handling does not run.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            MessagingCenter.Unsubscribe<PrevisioneOraViewModel>(this, "DayGoToHour");
            MessagingCenter.Unsubscribe<PrevisioneGiornoViewModel>(this, "DayGoToWeek");
            if (Device.OS == TargetPlatform.iOS)
            {
                // On iOS the number of pops follows stack depth: with 2 pages one PopAsync runs,
                // with 3 two run; none of them is awaited.
                if (App.Navigation.NavigationStack.Count==2)
                {
                    App.Navigation.PopAsync();
                }

                if (App.Navigation.NavigationStack.Count == 3)
                {
                    App.Navigation.PopAsync();
                    App.Navigation.PopAsync();
                }
            }
            if (Device.OS == TargetPlatform.Android)
            {
                App.Navigation.PopToRootAsync();
            }
            GC.Collect();
            return true;
        }

        /// <summary>
        /// A subscription is added on each appearance and removed in OnDisappearing, so at most one
        /// handler is active per visible page.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            MessagingCenter.Subscribe<PrevisioneGiornoViewModel>(this, "DayGoToWeek",
                async (sender) =>
                {
                    try
                    {
                        // PopAsync is not awaited; only InvalidOperationException and
                        // ArgumentException thrown while starting it are swallowed.
                        App.Navigation.PopAsync();
                    }
                    catch (InvalidOperationException)
                    { }
                    catch (ArgumentException)
                    {}

                    if (Device.OS == TargetPlatform.iOS)
                    {
                        // On iOS the handler waits one second before GC.Collect runs.
                        await Task.Delay(1000);
                    }
                    GC.Collect();
                });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clears the "fp" preference each time the page is left.
            App.SharedPreference.Delete("fp");
            MessagingCenter.Unsubscribe<PrevisioneOraViewModel>(this, "DayGoToHour");
            MessagingCenter.Unsubscribe<PrevisioneGiornoViewModel>(this, "DayGoToWeek");
        }
    }
}
