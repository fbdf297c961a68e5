/*
 * Downloads the next-hour forecast for the city in "city_selected", parses the XML, and exposes it
 * as Previsione for binding.
 */
using Ng.Util;
using Telrerix.XamarinForm.Portable.Interface;
using Telrerix.XamarinForm.Portable.Service;
using WelvaLio.Model;
using WelvaLio.Service;
using System;
using System.Threading.Tasks;

namespace WelvaLio.ViewModel
{
    public class PrevisioneSettimanaTodayViewModel : NgNotifyPropertyChanged
    {
        public PrevisioneSettimanaTodayViewModel()
        {
        }

        public Task LoadData() {
            // The helper's task is returned so callers can await the download.
            return LoadDataHelper();
        }

        async private Task LoadDataHelper()
        {
            // The city name is appended to the query string exactly as stored.
            Previsione = await new TGetter<PrevisioneSettimanaTodayModel>(new NgHttpResultGetter(), new PrevisioneSettimanaTodayXmlParser()).Get("http://www.forecast-service.example/XML/getPrevisioneNextHour.php?citta=" + App.SharedPreference.Read("city_selected"));
            GC.Collect();
        }

        private PrevisioneSettimanaTodayModel previsione;
        public PrevisioneSettimanaTodayModel Previsione
        {
            get { return previsione; }
            // A null parse result leaves the previous forecast in place.
            set { if (value != null) { previsione = value; NotifyPropertyChanged("Previsione"); } }
        }
    }
}
