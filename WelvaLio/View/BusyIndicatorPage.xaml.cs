/*
 * Shows a full-screen loading indicator and serves as a placeholder in the navigation stack. On
 * construction it subscribes to messages from the forecast view models. When one arrives, it
 * either swaps the application's main page for the week page, or inserts the target page beneath
 * itself and pops itself. Every route that replaces MainPage also reassigns App.Navigation and
 * writes the new page name under "MainPage", so later routing sees the current root.
 * OnDisappearing removes all six subscriptions, so a page that has disappeared no longer responds.
 */
using System;
using Xamarin.Forms;
using WelvaLio.ViewModel;

namespace WelvaLio.View
{
    public partial class BusyIndicatorPage : ContentPage
    {
        public BusyIndicatorPage()
        {
            InitializeComponent();
			bi.AnimationType = Syncfusion.SfBusyIndicator.XForms.AnimationTypes.ZoomingTarget;
			bi.BackgroundColor = Color.Black;
        	bi.IsBusy = true;
			bi.IsVisible = true;
			bi.ViewBoxHeight = bi.ViewBoxWidth = 120;
			bi.TextColor = Color.FromHex("#4f8a32");
			bi.Opacity = 1;
			bi.Title = "Caricamento...";

			// On Android the stored MainPage decides the route. If the root is still the
			// preference page, it is replaced by a NavigationPage around the cached week page.
			// Otherwise the stack is popped back to its existing root.
			MessagingCenter.Subscribe<PrevisioneSettimanaViewModel>(this, "PreferenceGoToWeek", (sender) =>
				{
					try
					{
						if (Device.OS == TargetPlatform.Android)
						{
							if (App.SharedPreference.Read("MainPage").CompareTo("PrevisionePreferenzaPage") == 0)
							{
								if (App.PrevisioneSettimanaPage == null)
								{
									App.PrevisioneSettimanaPage = new PrevisioneSettimanaPage();
								}

								var navigationPage = new NavigationPage(App.PrevisioneSettimanaPage)
								{
									BarBackgroundColor = Color.FromHex("#444444")
								};
								Application.Current.MainPage = navigationPage;
								App.Navigation = Application.Current.MainPage.Navigation;
								App.SharedPreference.Create("MainPage", "PrevisioneSettimanaPage");
								GC.Collect();
							}
							else
							{
								App.Navigation.PopToRootAsync();
							}
						}

						if (Device.OS == TargetPlatform.iOS)
						{
							// The three pops are not awaited. On iOS the root is then replaced by
							// a new week page rather than the cached App.PrevisioneSettimanaPage.
							App.Navigation.PopAsync();
							App.Navigation.PopAsync();
							App.Navigation.PopAsync();

							var navigationPage = new NavigationPage(new PrevisioneSettimanaPage())
							{
								BarBackgroundColor = Color.FromHex("#444444")
							};
							Application.Current.MainPage = navigationPage;
							App.Navigation = Application.Current.MainPage.Navigation;
							App.SharedPreference.Create("MainPage", "PrevisioneSettimanaPage");
							GC.Collect();
						}
						GC.Collect();
					}
					catch (InvalidOperationException)
					{
					}
					catch (ArgumentException)
					{
					}
				});

			// Has no platform or MainPage check and no try block. It always makes the cached week
			// page the root, creating it on first use.
			MessagingCenter.Subscribe<PrevisioneSettimanaViewModel>(this, "AppGoToWeek", (sender) =>
				{
					if (App.PrevisioneSettimanaPage == null)
					{
						App.PrevisioneSettimanaPage = new PrevisioneSettimanaPage();
					}

					var navigationPage = new NavigationPage(App.PrevisioneSettimanaPage)
					{
						BarBackgroundColor = Color.FromHex("#444444")
					};
					Application.Current.MainPage = navigationPage;
					App.Navigation = Application.Current.MainPage.Navigation;
					App.SharedPreference.Create("MainPage", "PrevisioneSettimanaPage");
					GC.Collect();
				});

			MessagingCenter.Subscribe<PrevisioneGiornoViewModel>(this, "WeekGoToDay", (sender) =>
				{
					try
					{
						if (Device.OS == TargetPlatform.Android)
						{
							// Inserting directly under this page means the PopAsync below removes
							// the busy page and leaves the day page on top. If insertion throws,
							// the exception is swallowed and the pop still runs.
							App.Navigation.InsertPageBefore(new PrevisioneGiornoPageAndroid(), this);
						}

						if (Device.OS == TargetPlatform.iOS)
						{
							App.Navigation.InsertPageBefore(new PrevisioneGiornoPageiOS(), this);
						}
					}
					catch (InvalidOperationException)
					{
					}
					catch (ArgumentException)
					{
					}
					App.Navigation.PopAsync();
					GC.Collect();
				});

			MessagingCenter.Subscribe<PrevisioneOraViewModel>(this, "DayGoToHour", (sender) =>
				{
					try
					{
						// Uses the same insert-then-pop pattern for the hour page, with no
						// per-platform page type.
						App.Navigation.InsertPageBefore(new PrevisioneOraPage(), this);
					}
					catch (InvalidOperationException)
					{
					}
					catch (ArgumentException)
					{
					}
					App.Navigation.PopAsync();
					GC.Collect();
				});

			// Matches PreferenceGoToWeek on Android. On iOS it replaces the root without popping
			// first.
			MessagingCenter.Subscribe<PrevisioneSettimanaViewModel>(this, "SearchGoToWeek", (sender) =>
				{
					try {
						if (Device.OS == TargetPlatform.Android)
						{
							if (App.SharedPreference.Read("MainPage").CompareTo("PrevisionePreferenzaPage") == 0)
							{
								if (App.PrevisioneSettimanaPage == null)
								{
									App.PrevisioneSettimanaPage = new PrevisioneSettimanaPage();
								}

								var navigationPage = new NavigationPage(App.PrevisioneSettimanaPage)
								{
									BarBackgroundColor = Color.FromHex("#444444")
								};
								Application.Current.MainPage = navigationPage;
								App.Navigation = Application.Current.MainPage.Navigation;
								App.SharedPreference.Create("MainPage", "PrevisioneSettimanaPage");
                            } else {
                                App.Navigation.PopToRootAsync();
                            }
						}

						if (Device.OS == TargetPlatform.iOS)
						{
							var navigationPage = new NavigationPage(new PrevisioneSettimanaPage())
							{
								BarBackgroundColor = Color.FromHex("#444444")
							};
							Application.Current.MainPage = navigationPage;
							App.Navigation = Application.Current.MainPage.Navigation;
							App.SharedPreference.Create("MainPage", "PrevisioneSettimanaPage");
							GC.Collect();
						}
					}
					catch (InvalidOperationException)
					{
					}
					catch (ArgumentException)
					{
					}
					GC.Collect();
				});

			MessagingCenter.Subscribe<PrevisioneGraphViewModel>(this, "DayGoToGraph", (sender) => {
				try
				{
					// Stops the animation before the page swap.
					bi.IsBusy = false;

					if (App.PrevisioneGraphPage == null) {
						App.PrevisioneGraphPage = new PrevisioneGraphPage();
					}

					// The inserted page is a new instance. App.PrevisioneGraphPage is only filled
					// the first time.
					App.Navigation.InsertPageBefore(new PrevisioneGraphPage(), this);
				}
				catch (InvalidOperationException)
				{
				}
				catch (ArgumentException)
				{
				}
				App.Navigation.PopAsync();
			});
        }

		/// <summary>
		/// Each Unsubscribe uses the same sender type and message name as its Subscribe call, which
		/// MessagingCenter requires to remove the handler.
		/// </summary>
		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			bi.IsBusy = false;
			bi.IsEnabled = false;
			MessagingCenter.Unsubscribe<PrevisioneSettimanaViewModel>(this, "SearchGoToWeek");
			MessagingCenter.Unsubscribe<PrevisioneGiornoViewModel>(this, "WeekGoToDay");
			MessagingCenter.Unsubscribe<PrevisioneOraViewModel>(this, "DayGoToHour");
			MessagingCenter.Unsubscribe<PrevisioneGraphViewModel>(this, "DayGoToGraph");
			MessagingCenter.Unsubscribe<PrevisioneSettimanaViewModel>(this, "PreferenceGoToWeek");
			MessagingCenter.Unsubscribe<PrevisioneSettimanaViewModel>(this, "AppGoToWeek");
		}
    }
}
