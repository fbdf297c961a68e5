/*
 * Gets the device's position from the geolocator plugin and turns it into a LocationModel by
 * fetching and parsing XML from a remote service. LoadData does the whole path in one call, stores
 * the result in Location (which raises a change notification) and returns it, or returns null when
 * geolocation is off, times out or fails.
 */
using Xamarin.Forms;
using Ng.Util;
using System;
using Plugin.Geolocator;
using Plugin.Permissions;
using Plugin.Geolocator.Abstractions;
using System.Threading.Tasks;
using Telrerix.XamarinForm;
using Telrerix.XamarinForm.Portable.Service;
using WelvaLio.Model;
using WelvaLio.Service;

namespace WelvaLio.ViewModel
{
    public class LocationViewModel : NgNotifyPropertyChanged
    {
        private LocationModel location;
        public LocationModel Location { 
            get {
                return location;
            }
            set
            {
                location = value;
                NotifyPropertyChanged("Location");
            }
        }

        public LocationViewModel()
        {
             // Starts with an empty model so bindings see a non-null Location before LoadData
             // completes.
             location = new LocationModel();
        }

        public async Task<LocationModel> LoadData() {
            Position position = null;
            var locator = CrossGeolocator.Current;
            // When geolocation is disabled, no request is made and the method falls through to
            // return null.
            if (locator.IsGeolocationEnabled) {
                try
                {
                    position = await locator.GetPositionAsync(timeoutMilliseconds: 60000);
                }
                catch(System.Threading.Tasks.TaskCanceledException) {
                    return null;
                }
                catch(Plugin.Geolocator.Abstractions.GeolocationException){
                    return null;
                }
                if (position != null)
                {
                    // Both coordinates get seven decimals, and any comma becomes a dot, so in a
                    // decimal-comma culture "45,1234567" is sent as "45.1234567".
                    Location = await new TGetter<LocationModel>(new NgHttpResultGetter(), new LocationXmlParser()).Get("http://www.forecast-service.example/XML/getCitta.php?lat=" + 
                                position.Latitude.ToString("N7").Replace(",", ".") + "&lng=" + 
                                position.Longitude.ToString("N7").Replace(",", "."));

                    locator = null;

                    return Location;
                }
            }

            return null;
        }
    }
}
