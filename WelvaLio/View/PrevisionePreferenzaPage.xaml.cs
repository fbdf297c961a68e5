/*
 * Shows the user's saved forecast preferences in a list, beside a side drawer menu. The rows come
 * from a page-local ObservableCollection that is copied once from
 * App.PrevisionePreferenzaViewModel.Items. When the device is connected, tapping a row pushes a
 * busy page and passes the row's city to the view model's Selected method. Deleting a row goes
 * through both the view model and the local collection. Message handlers for view-model alerts and
 * for navigation to search are added in OnAppearing and removed again in OnDisappearing and the
 * back handler.
 */
using System;
using System.Collections.Generic;
using WelvaLio.Model;
using WelvaLio.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Primitives;
using System.Collections.ObjectModel;
using WelvaLio.Renderer;
using Connectivity.Plugin;
using MenuItemModel = Telrerix.XamarinForm.Portable.Model.MenuItemModel;

namespace WelvaLio.View
{
    public partial class PrevisionePreferenzaPage : ContentPage
    {
        public ObservableCollection<PreferenceModel> Items;
        public PrevisionePreferenzaPage()
        {
            // Items is a separate collection filled once here, so later changes to the view
            // model's list do not show in this page, and OnDelete must update both.
            Items = new ObservableCollection<PreferenceModel>();
            foreach (var item in App.PrevisionePreferenzaViewModel.Items)
            {
                Items.Add(item);
            }
            // InitializeComponent must run before list, drawer and drawerList are used, because it
            // creates those named elements.
            InitializeComponent();
            BindingContext = App.PrevisionePreferenzaViewModel;

            list.ItemsSource = Items;

            drawer.DrawerTransitionType = SideDrawerTransitionType.Fade;
            // The drawer is half the screen width; for example, a width of 360 gives a 180 drawer.
            drawer.DrawerLength = App.ScreenWidth / 2;
            // The menu view model loads its entries first, and then its Items become the drawer
            // list's source.
            App.PreferenzaMenuViewModel.LoadData();
            drawerList.ItemsSource = App.PreferenzaMenuViewModel.Items;
        }
        void OnMenuClick(object sender, EventArgs e)
        {
            drawer.IsOpen = !drawer.IsOpen;
        }

        async void ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                // The busy page is pushed before the city is handed to the view model.
                await App.Navigation.PushAsync(new BusyIndicatorPage());
                App.PrevisionePreferenzaViewModel.Selected(((PreferenceModel)e.Item).City);
            }
            else
            {
                await DisplayAlert("Attenzione!", "Attivare la connessione  dati", "ok");
            }
        }
        async void MenuItemTapped(Object sender, EventArgs e)
        {
            if (((NgListView)sender).SelectedItem != null)
            {
                // Only entries whose Text is exactly "Ricerca" or "About" navigate; any other
                // entry just has its selection cleared.
                if (((MenuItemModel)((NgListView)sender).SelectedItem).Text.CompareTo("Ricerca") == 0)
                {
                    await App.Navigation.PushAsync(new SearchPage());
                }
                if (((MenuItemModel)((ListView)sender).SelectedItem).Text.CompareTo("About") == 0)
                {
                    await App.Navigation.PushAsync(new AboutPage());
                }
                ((ListView)sender).SelectedItem = null;
            }
        }
        public void OnDelete(object sender, EventArgs e)
        {
            // A context-menu item's BindingContext is the row's PreferenceModel, so its City is
            // deleted through the view model, and the same object is removed from Items to drop
            // the row from the list.
            App.PrevisionePreferenzaViewModel.DeletePreference(((PreferenceModel)((MenuItem)sender).BindingContext).City);
            PreferenceModel item = (PreferenceModel)((MenuItem)sender).BindingContext;
            Items.Remove(item);

        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // These unsubscribe calls match the three subscriptions made in OnAppearing, so the
            // handlers do not stack up each time the page reappears.
            MessagingCenter.Unsubscribe<PrevisionePreferenzaViewModel>(this, "nogps");
            MessagingCenter.Unsubscribe<PrevisionePreferenzaViewModel>(this, "nodata");
            MessagingCenter.Unsubscribe<PrevisionePreferenzaViewModel>(this, "PreferenceGoToSearch");
            // The drawer is closed so it is not left open when the page is shown again.
            drawer.IsOpen = false;
            GC.Collect();
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true replaces the default back handling: the page pops itself on Android
            // and iOS, and only PreferenceGoToSearch is unsubscribed here.
            base.OnBackButtonPressed();
            MessagingCenter.Unsubscribe<PrevisionePreferenzaViewModel>(this, "PreferenceGoToSearch");
            if (Device.OS == TargetPlatform.Android)
            {
                App.Navigation.PopAsync();
            }
            if (Device.OS == TargetPlatform.iOS)
            {
                App.Navigation.PopAsync();
            }
            GC.Collect();
            return true;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The subscriptions are made anew on every appearance and are paired with the
            // unsubscribes when the page goes away.
            MessagingCenter.Subscribe<PrevisionePreferenzaViewModel>(this, "nogps",
            (sender) =>
            {
                DisplayAlert("Attenzione!", "Attivare la geolocalizzazione.", "ok");
            }
                );
            MessagingCenter.Subscribe<PrevisionePreferenzaViewModel>(this, "nodata",
            (sender) =>
            {
                DisplayAlert("Attenzione!", "Attivare la connessione  dati.", "ok");
            }
            );
            MessagingCenter.Subscribe<PrevisionePreferenzaViewModel>(this, "PreferenceGoToSearch",
            (sender) =>
            {
                App.Navigation.PushAsync(new SearchPage());
                GC.Collect();
            }
            );
        }
    }
}
