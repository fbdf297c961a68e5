/*
 * Holds one day's forecast as hourly items, plus a second list that keeps every third item, and
 * lets the view switch between them. LoadData fetches the items for the selected city and shift,
 * builds both lists, sets the day title, picks a background image from stored preferences and may
 * send a "WeekGoToDay" message. The commands go back to the week view, open the graph, toggle
 * 1h/3h mode or reload. The "sender" preference key carries state between these steps: its
 * presence makes LoadData send "WeekGoToDay", so refresh removes it first and restores it
 * afterwards.
 */
using WelvaLio.Model;
using WelvaLio.Service;
using WelvaLio.View;
using Ng.Util;
using Telrerix.XamarinForm.Portable.Service;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace WelvaLio.ViewModel
{
    public class PrevisioneGiornoViewModel : NgNotifyPropertyChanged
    {
        /// <summary>
        /// Shift value from the last LoadData call, kept so that a refresh asks for the same data.
        /// </summary>
        private string position;
        private bool isBusy;
        private ObservableCollection<PrevisioneGiornoModel> previsione;
        private ObservableCollection<PrevisioneGiornoModel> previsione1h;
        private ObservableCollection<PrevisioneGiornoModel> previsione3h;
        /// <summary>
        /// True shows the 3-hour list and false shows the hourly list; the setter keeps Previsione
        /// and the label in step with it.
        /// </summary>
        private bool previsioniMode;
        private string previsioniModeLabel;
        private string day;
        private string location;
        private PrevisioneGiornoModel itemSelected;
        private string background;

        public Command BackCommand
        {
            get; private set;
        }

        public Command GraphCommand
        {
            get; private set;
        }

        public Command H3H1Command
        {
            get; private set;
        }

        Command refreshCommand;
        public Command RefreshCommand
        {
            // Created on first access; it can run only while IsBusy is false, and ChangeCanExecute
            // must be called after IsBusy changes for bound controls to notice.
            get { return refreshCommand ?? (refreshCommand = new Command(ExecuteRefreshCommand, () => { return !IsBusy; })); }
        }

        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                // Assigning the same value raises no notification.
                if (isBusy == value)
                    return;

                isBusy = value;
                NotifyPropertyChanged("IsBusy");
            }
        }

        public bool PrevisioniMode
        {
            get { return previsioniMode; }
            set
            {
                previsioniMode = value;
                NotifyPropertyChanged("PrevisioniMode");

                // Previsione ignores null, so in the constructor, before any data is loaded,
                // Previsione stays null while the label still becomes "3h".
                if (previsioniMode)
                {
                    Previsione = previsione3h;
                    PrevisioniModeLabel = "3h";
                }
                else
                {
                    Previsione = previsione1h;
                    PrevisioniModeLabel = "1h";
                }
            }
        }

        public string PrevisioniModeLabel
        {
            get { return previsioniModeLabel; }
            set
            {
                if (value != null)
                {
                    previsioniModeLabel = value;
                    NotifyPropertyChanged("PrevisioniModeLabel");
                }
            }
        }

        public string Day
        {
            get { return day; }
            set
            {
                if (value != null)
                {
                    day = value;
                    NotifyPropertyChanged("Day");
                }
            }
        }

        public PrevisioneGiornoModel ItemSelected
        {
            get { return itemSelected; }
            set
            {
                if (value != null)
                {
                    itemSelected = value;
                    NotifyPropertyChanged("ItemSelected");
                }
            }
        }

        /// <summary>
        /// Current list shown by the view, always one of the 1h or 3h collections once data has
        /// loaded.
        /// </summary>
        public ObservableCollection<PrevisioneGiornoModel> Previsione
        {
            get { return previsione; }
            set
            {
                if (value != null)
                {
                    previsione = value;
                    NotifyPropertyChanged("Previsione");
                }
            }
        }

        public ObservableCollection<PrevisioneGiornoModel> Previsione1h
        {
            get { return previsione1h; }
            set
            {
                if (value != null)
                {
                    previsione1h = value;
                    NotifyPropertyChanged("Previsione1h");
                }
            }
        }

        public ObservableCollection<PrevisioneGiornoModel> Previsione3h
        {
            get { return previsione3h; }
            set
            {
                if (value != null)
                {
                    previsione3h = value;
                    NotifyPropertyChanged("Previsione3h");
                }
            }
        }

        public string Location {
            get 
            {
                return location;
            }
            set{
                if (value != null)
                {
                    location = value;
                    NotifyPropertyChanged("Location");
                }
            }
        }

        public string Background
        {
            get { return background; }
            set
            {
                // Notifies only when the value actually changes, unlike most setters here, which
                // notify on any non-null value.
                if (value != background)
                {
                    background = value;
                    NotifyPropertyChanged("Background");
                }
            }
        }

        public PrevisioneGiornoViewModel()
        {
            // Runs the PrevisioniMode setter so the label starts as "3h".
            PrevisioniMode = true;
           
            BackCommand = new Command(DayGoToWeekPressed);
            GraphCommand = new Command(DayGoToGraphPressed);
            H3H1Command = new Command(H3H1Pressed);
        }

        private void DayGoToWeekPressed() {
            // Writing "sender" before navigating tells later LoadData calls to send "WeekGoToDay".
            App.SharedPreference.Create("sender", "PrevisioneGiornoViewModel");
            MessagingCenter.Send<PrevisioneGiornoViewModel>(this, "DayGoToWeek");
        }

        private async void DayGoToGraphPressed() {
            App.SharedPreference.Create("sender", "PrevisioneGiornoViewModel");
            // A busy page is pushed only on Android or iOS; other platforms go straight to loading
            // the graph data.
            if (Device.OS == TargetPlatform.Android)
                await App.Navigation.PushAsync(new BusyIndicatorPage());

            if (Device.OS == TargetPlatform.iOS)
                await App.Navigation.PushAsync(new BusyIndicatorPage());
            await App.PrevisioneGraphViewModel.LoadData();            
        }

        private void H3H1Pressed() {
            // Flips the mode; the setter swaps the visible list and label.
            if (PrevisioniMode)
            {
                PrevisioniMode = false;
            }
            else
            {
                PrevisioniMode = true;
            }
        }

        public async  Task LoadData(string position) {
            try
            {
                // Stored first so that ExecuteRefreshCommand can repeat the request even if the
                // fetch below is cancelled.
                this.position = position;
                // The city comes from the "city_selected" preference and the shift from the
                // argument; the response is parsed into hourly items.
                previsione1h = await new TGetter<ObservableCollection<PrevisioneGiornoModel>>(new NgHttpResultGetter(), new PrevisioneGiornoXmlParser()).Get("http://www.forecast-service.example/XML/getPrevisioneGiornoXamarin.php?citta=" +
                    App.SharedPreference.Read("city_selected") +
                    "&shift=" + position);

                // Keeps indices 0, 3, 6 and so on: 24 hourly items give 8 items, indices 0 through
                // 21.
                previsione3h = new ObservableCollection<PrevisioneGiornoModel>();
                for (int i = 0; i < previsione1h.Count; i++)
                {
                    if (i % 3 == 0)
                    {
                        previsione3h.Add(previsione1h[i]);
                    }
                }

                // The field is set directly, and then PrevisioniMode = true runs the setters that
                // notify the view.
                previsione = previsione3h;
                PrevisioniMode = true;
                // Title-cased day name and number from the first item's Epoch, or an empty string
                // when no items came back.
                Day = previsione.Count > 0 ? NgString.toTitleCase(NgDate.TimeStampToDayNameNumber(previsione[0].Epoch)) : string.Empty;

            }
            catch (System.Threading.Tasks.TaskCanceledException)
            {
            }

            Location = App.SharedPreference.Read("city_selected");
            App.SharedPreference.Read("day_selected_forecast");

            // "Gn" set to "0" chooses the day images, and any other value chooses the night
            // images.
            if (App.SharedPreference.HasKey("Gn"))
            {
                if (App.SharedPreference.Read("Gn").CompareTo("0") == 0)
                {
                    // Each later match overwrites an earlier one, so when several codes appear in
                    // the stored value, the last matching check wins; if none match, the
                    // background stays as it was.
                    if (App.SharedPreference.Read("day_selected_forecast").Contains("cl"))
                    {
                        background = "sereno.jpg";
                    }
                    if (App.SharedPreference.Read("day_selected_forecast").Contains("bk"))
                    {
                        background = "nuvoloso.jpg";
                    }
                    if (App.SharedPreference.Read("day_selected_forecast").Contains("sc"))
                    {
                        background = "nuvoloso.jpg";
                    }
                    if (App.SharedPreference.Read("day_selected_forecast").Contains("fw"))
                    {
                        background = "temporale.jpg";
                    }
                    if (App.SharedPreference.Read("day_selected_forecast").Contains("ov"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (App.SharedPreference.Read("day_selected_forecast").Contains("n"))
                    {
                        background = "nebbia.jpg";
                    }
                }
                else
                {
                    if (App.SharedPreference.Read("day_selected_forecast").Contains("cl"))
                    {
                        background = "sereno_notte.jpg";
                    }
                    if (App.SharedPreference.Read("day_selected_forecast").Contains("bk"))
                    {
                        background = "nuvoloso_notte.jpg";
                    }
                    if (App.SharedPreference.Read("day_selected_forecast").Contains("sc"))
                    {
                        background = "nuvoloso_notte.jpg";
                    }
                    if (App.SharedPreference.Read("day_selected_forecast").Contains("fw"))
                    {
                        background = "temporale_notte.jpg";
                    }
                    if (App.SharedPreference.Read("day_selected_forecast").Contains("ov"))
                    {
                        background = "pioggia_notte.jpg";
                    }
                    if (App.SharedPreference.Read("day_selected_forecast").Contains("n"))
                    {
                        background = "nebbia_notte.jpg";
                    }
                }
                // The field was written directly above, bypassing the setter, so this one
                // notification tells the view about the new image.
                NotifyPropertyChanged("Background");
            }

            // Skipped during a refresh, because ExecuteRefreshCommand deletes "sender" before
            // reloading.
            if (App.SharedPreference.HasKey("sender"))
            {
                MessagingCenter.Send<PrevisioneGiornoViewModel>(this, "WeekGoToDay");
            }
        }

        async void ExecuteRefreshCommand()
        {
            // Guards against reentry even though CanExecute already blocks the command while busy.
            if (IsBusy)
                return;

            IsBusy = true;
            RefreshCommand.ChangeCanExecute();

            // Removing "sender" stops the reload from sending "WeekGoToDay"; the key is recreated
            // afterwards.
            App.SharedPreference.Delete("sender");
            // Reloads through the app-wide instance, using the shift stored by this instance's
            // last LoadData.
            await App.PrevisioneGiornoViewModel.LoadData(position);
            App.SharedPreference.Create("sender", "PrevisioneGiornoViewModel");

            IsBusy = false;
            RefreshCommand.ChangeCanExecute();
        }
    }
}
