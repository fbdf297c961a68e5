/*
 * Turns the hourly entries in App.PrevisioneGiornoViewModel.Previsione1h into three chart series
 * keyed by hour: temperature, wind speed and cumulative rain. LoadData refills the three existing
 * collections, then stores a "sender" preference and sends "DayGoToGraph" through MessagingCenter.
 * The back command also stores a "sender" value before sending "GraphGoToDay", so a subscriber can
 * read which view model sent the message.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Ng.Util;
using WelvaLio.Model;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace WelvaLio.ViewModel
{
    public class PrevisioneGraphViewModel : NgNotifyPropertyChanged
    {
        ObservableCollection<ChartDataPoint> temperatures;
        ObservableCollection<ChartDataPoint> winds;
        ObservableCollection<ChartDataPoint> rains;

        public PrevisioneGraphViewModel()
        {
            temperatures = new ObservableCollection<ChartDataPoint>();
            winds = new ObservableCollection<ChartDataPoint>();
            rains = new ObservableCollection<ChartDataPoint>();
            BackCommand = new Command(GraphGoToDayPressed);
        }

        public Command BackCommand { get; private set; }
        public ObservableCollection<ChartDataPoint> Temperatures
        {
            get
            {
                return temperatures;
            }
            set
            {
                // A null assignment is ignored, so the old collection stays and no change
                // notification is raised.
                if (value != null)
                {
                    temperatures = value;
                    NotifyPropertyChanged("Temperatures");
                }
            }
        }
        public ObservableCollection<ChartDataPoint> Winds
        {
            get
            {
                return winds;
            }
            set
            {
                if (value != null)
                {
                    winds = value;
                    NotifyPropertyChanged("Winds");
                }  
            }
        }
        public ObservableCollection<ChartDataPoint> Rains
        {
            get
            {
                return rains;
            }
            set
            {
                if (value != null)
                {
                    rains = value;
                    NotifyPropertyChanged("Rains");
                }  
            }
        }

        void GraphGoToDayPressed()
        {
            // The preference is written before the message is sent, so a subscriber reading
            // "sender" while handling "GraphGoToDay" gets this value.
            App.SharedPreference.Create("sender", "GraphViewModel");
            MessagingCenter.Send(this, "GraphGoToDay");
    
        }

        public async  Task LoadData()
        {
            // The same collection instances are cleared and refilled, so bound charts see the
            // Clear and Add changes without the property setters running.
            temperatures.Clear();
            winds.Clear();
            rains.Clear();

            foreach (var elemento in App.PrevisioneGiornoViewModel.Previsione1h)
            {
                 // The unit suffix is stripped before parsing, so "21°C" becomes "21" and then 21.
                 // A decimal value such as "21.5" makes Convert.ToInt32 throw, which leaves the
                 // series only partly refilled.
                 temperatures.Add(new ChartDataPoint(elemento.Ora, Convert.ToInt32(elemento.Temperatura.Replace("°C",""))));
                 winds.Add(new ChartDataPoint(elemento.Ora, Convert.ToInt32(elemento.IntensitaVento.Replace("km/h",""))));
                 // Nothing is stripped here, so PrecipitazioniCumulate must already convert to a
                 // number.
                 rains.Add(new ChartDataPoint(elemento.Ora, Convert.ToDouble(elemento.PrecipitazioniCumulate)));
            }
            // This runs only after all three series are filled, so subscribers to "DayGoToGraph"
            // receive complete data.
            App.SharedPreference.Create("sender", "PrevisioneGraphViewModel");
            MessagingCenter.Send(this, "DayGoToGraph");

        }

    }
}
