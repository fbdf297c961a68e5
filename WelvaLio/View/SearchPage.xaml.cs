/*
 * Search page bound to App.SearchViewModel. Typing filters the locations. Tapping a location, when
 * the device is connected, pushes a busy page, awaits LoadData for that city, then clears the
 * search bar and the selection. The menu and the preferences button store "sender" as "SearchPage"
 * in shared preferences before asking PrevisionePreferenzaViewModel to load. A
 * SearchGoToPreference message replaces this page with the preferences page.
 */
using System;
using Xamarin.Forms;
using WelvaLio.ViewModel;
using Xamarin.Forms.Xaml;
using WelvaLio.Model;
using WelvaLio.Renderer;
using Connectivity.Plugin;
using MenuItemModel = Telrerix.XamarinForm.Portable.Model.MenuItemModel;

namespace WelvaLio.View
{
    public partial class SearchPage : ContentPage
    {
        public SearchPage()
        {
            InitializeComponent();
            BindingContext = App.SearchViewModel;
        }
        void OnMenuClick(object sender, EventArgs e)
        {
        }

        void TextChanged(object sender, TextChangedEventArgs e)
        {
            // Null or empty text returns without filtering, so clearing the box keeps the last
            // filter.
            if (e.NewTextValue != null)
            {
                if (e.NewTextValue.CompareTo("") == 0)
                {
                    return;
                }
                App.SearchViewModel.Filter(e.NewTextValue);


            }
        }
        async void MenuItemTapped(Object sender, EventArgs e)
        {
            if (((ListView)sender).SelectedItem != null)
            {
                // The sender value is stored before the branch, so it is recorded even when About
                // is chosen.
                App.SharedPreference.Create("sender","SearchPage");
                if (((MenuItemModel)((ListView)sender).SelectedItem).Text.CompareTo("About") == 0)
                {
                    await App.Navigation.PushAsync(new AboutPage());
                }
                else
                {
                    // Any entry other than About triggers a preferences load.
                    App.PrevisionePreferenzaViewModel.LoadData();
                }
                ((ListView)sender).SelectedItem = null;
            }
        }
        void PrevisioniPreferenzeClicked(object sender, EventArgs e)
        {
            App.SharedPreference.Create("sender", "SearchPage");
            App.PrevisionePreferenzaViewModel.LoadData();
        }

        async void ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if (((ListView)sender).SelectedItem != null)
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    await App.Navigation.PushAsync(new BusyIndicatorPage());
                    await App.SearchViewModel.LoadData(((LocationModel)e.Item).City);
                    // Clearing the text raises TextChanged with an empty value, which the handler
                    // skips.
                    FindByName<SearchBar>("SearchBar").Text = string.Empty;
                    ((ListView)sender).SelectedItem = null;
                }
                else
                {
                    await DisplayAlert("Attenzione!", "Attivare la connessione  dati.", "ok");
                }
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            MessagingCenter.Subscribe<PrevisionePreferenzaViewModel>(this, "SearchGoToPreference",
            (sender) =>
            {
                // Errors of these two types from the pop call are ignored, so the preferences page
                // is still pushed.
                try
                {
                    App.Navigation.PopAsync();
                }
                catch (InvalidOperationException)
                {

                }
                catch (ArgumentException)
                {

                }
                App.Navigation.PushAsync(new PrevisionePreferenzaPage());
                GC.Collect();
            }
                );
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clearing SelectedItems on leaving means no selection carries over to the next visit.
            App.SearchViewModel.SelectedItems.Clear();
            MessagingCenter.Unsubscribe<PrevisionePreferenzaViewModel>(this, "SearchGoToPreference");
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true stops the default back handling; the page pops itself instead.
            base.OnBackButtonPressed();
            App.Navigation.PopAsync();
            return true;
        }
    }
}
