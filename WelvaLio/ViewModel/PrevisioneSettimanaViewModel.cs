/*
 * Loads the week's forecast for the city stored under city_selected, then reloads the today view
 * model. Last, it reads the sender preference to decide which MessagingCenter message tells the
 * page that started the flow to show the week.
 */
using Ng.Util;
using Telrerix.XamarinForm.Portable.Service;
using WelvaLio.Model;
using WelvaLio.Service;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace WelvaLio.ViewModel
{
    public class PrevisioneSettimanaViewModel : NgNotifyPropertyChanged
    {
        public async Task LoadData()
        {
            Previsioni = await new TGetter<List<PrevisioneSettimanaModel>>(new NgHttpResultGetter(), new PrevisioneSettimanaXmlParser()).Get("http://www.forecast-service.example/XML/getPrevisioneSettimana.php?citta=" + App.SharedPreference.Read("city_selected"));
            await App.PrevisioneSettimanaTodayViewModel.LoadData();

            // Any other sender value, including a missing one, sends no message, so no navigation
            // happens.
            switch (App.SharedPreference.Read("sender"))
            {
                case "App":
                    MessagingCenter.Send<PrevisioneSettimanaViewModel>(this, "AppGoToWeek");
                    break;
                case "PrevisionePreferenzaViewModel":
                    MessagingCenter.Send<PrevisioneSettimanaViewModel>(this, "PreferenceGoToWeek");
                    break;
                case "SearchViewModel":
                    MessagingCenter.Send<PrevisioneSettimanaViewModel>(this, "SearchGoToWeek");
                    break;
            }
        }

        public void PreferencePressed()
        {
            // Sets sender to the same key that LoadData switches on, before the preference view
            // model loads.
            App.SharedPreference.Create("sender", "PrevisioneSettimanaViewModel");
            App.PrevisionePreferenzaViewModel.LoadData();
        }

        public void ExecuteSearchCommand()
        {
            MessagingCenter.Send<PrevisioneSettimanaViewModel>(this, "WeekGoToSearch");
        }

        private List<PrevisioneSettimanaModel> previsioni;
        public List<PrevisioneSettimanaModel> Previsioni
        {
            get { return previsioni; }
            // A null list is ignored: the previous forecast stays and no change is raised.
            set { if (value != null) { previsioni = value; NotifyPropertyChanged("Previsioni"); } }
        }
    }
}
