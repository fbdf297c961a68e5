/*
 * Carousel page bound to the shared App.PrevisioneGraphViewModel, which handles its own navigation
 * back. Back pops one page from App.Navigation. While the page is visible, a "GraphGoToDay"
 * message from the view model pops two pages. The subscription added in OnAppearing is removed in
 * OnDisappearing.
 */
using System;
using WelvaLio.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace WelvaLio.View
{
    public partial class PrevisioneGraphPage : CarouselPage
    {
        public PrevisioneGraphPage()
        {
            InitializeComponent();
            BindingContext = App.PrevisioneGraphViewModel;

        }

        protected override bool OnBackButtonPressed()
        {
            // The base result is ignored; returning true marks back as handled, so only the pop
            // here takes effect.
            base.OnBackButtonPressed();
            try
            {
                App.Navigation.PopAsync();
            }
            catch (InvalidOperationException)
            { }
            catch (ArgumentException)
            { }
            GC.Collect();
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Two pops remove this page and the one below it, going back two levels; errors of the
            // two caught types are swallowed.
            MessagingCenter.Subscribe<PrevisioneGraphViewModel>(this, "GraphGoToDay",
                    (sender) =>
                    {
                       
                        try { 
                        
                            App.Navigation.PopAsync();
                            App.Navigation.PopAsync();
                        }
                        catch (InvalidOperationException)
                        { }
                        catch (ArgumentException)
                        { }
                    });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<PrevisioneGraphViewModel>(this, "GraphGoToDay");
        }
    }
}
