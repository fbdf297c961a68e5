/*
 * Holds one hourly forecast model. LoadData builds a request from the stored "city_selected" and
 * "epoch_selected" preferences and fetches it through TGetter with an HTTP getter and an XML
 * parser. It assigns the result to Previsione and then sends "DayGoToHour". The back command sends
 * "HourGoToDay".
 */
using System;
using System.Windows.Input;
using Ng.Util;
using WelvaLio.Model;
using WelvaLio.Service;
using Xamarin.Forms;
using Telrerix.XamarinForm.Portable.Service;
using System.Threading.Tasks;

namespace WelvaLio.ViewModel
{
    public class PrevisioneOraViewModel : NgNotifyPropertyChanged
    {
        PrevisioneOraModel previsione;

        public PrevisioneOraViewModel()
        {
            previsione = new PrevisioneOraModel();
            BackCommand = new Command(HourGoToDayPressed);
        }

        public PrevisioneOraModel Previsione
        {
            get { return previsione; }
            // Unlike the graph setters, this accepts null and raises a notification on every
            // assignment.
            set { previsione = value; NotifyPropertyChanged("Previsione"); }
        }

        public ICommand BackCommand { get; private set; }

        void HourGoToDayPressed()
        {
            MessagingCenter.Send(this, "HourGoToDay");
        }

        public async Task LoadData()
        {
            // Both preferences are read at call time, so they must be stored before LoadData runs.
            // The await makes "DayGoToHour" go out only after Previsione is assigned.
            Previsione = await new TGetter<PrevisioneOraModel>(new NgHttpResultGetter(), new PrevisioneOraXmlParser()).Get("http://www.galrarix.com/XML/getPrevisioneOraUniversalWindows.php?citta=" + App.SharedPreference.Read("city_selected") + "&epoch=" + App.SharedPreference.Read("epoch_selected"));
            MessagingCenter.Send(this, "DayGoToHour");
        }
    }
}
