/*
 * Shows the hourly forecast, bound to the shared PrevisioneOraViewModel, with a header built from
 * the epoch and city kept in shared preferences. A "HourGoToDay" message from the view model runs
 * the same back handling, which pops one page. The subscription is made in the constructor and
 * removed in OnDisappearing.
 */
using System;
using WelvaLio.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelvaLio.View
{
    public partial class PrevisioneOraPage : ContentPage
    {
        public PrevisioneOraPage()
        {
            InitializeComponent();
            BindingContext = App.PrevisioneOraViewModel;
            // The header is the day name and number, then " ore : ", then the hour, all taken from
            // the same stored epoch.
            Date.Text = Ng.Util.NgDate.TimeStampToDayNameNumber(App.SharedPreference.Read("epoch_selected"))+" ore : "+Ng.Util.NgDate.TimeStampToHour(App.SharedPreference.Read("epoch_selected"));
            Location.Text = App.SharedPreference.Read("city_selected");

            MessagingCenter.Subscribe<PrevisioneOraViewModel>(this, "HourGoToDay", (sender) =>
            {

                OnBackButtonPressed();

            });
        }


        /// <summary>
        /// Pops one page and ignores InvalidOperationException and ArgumentException. Returning
        /// true stops the default back navigation.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {

            base.OnBackButtonPressed();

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

            GC.Collect();
            return true;

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<PrevisioneOraViewModel>(this, "HourGoToDay");

        }


    }


}
