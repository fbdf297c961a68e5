/*
 * Shows the about screen bound to App.AboutViewModel. It appends the platform name to the version
 * label, opens a mail link from the email button, and pops itself from the shared navigation stack
 * on back.
 */
using System;
using Xamarin.Forms;

namespace WelvaLio.View
{
    public partial class AboutPage : ContentPage
    {
		//Command
		public Command BackCommand;

        public AboutPage()
        {
            InitializeComponent();
			BindingContext = App.AboutViewModel;
			if (Device.OS == TargetPlatform.iOS)
			{
				AppVersion.Text += "iOS";
			}

			if (Device.OS == TargetPlatform.Android)
			{
				AppVersion.Text += "Android";
			}
			email.Clicked += (sender, e) =>
			{
				Device.OpenUri(new Uri("mailto:info@company.example"));
			};

        }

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
			// True marks the back press as handled after the manual pop.
			return true;
		}
    }
}
