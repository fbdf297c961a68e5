/*
 * Keeps the user's favourite places and the currently selected city as keys in
 * App.SharedPreference and shows them as Items. LoadData reads all keys, sorts them, keeps only
 * those equal to a line of the embedded location list, and then reacts to the "sender" key with a
 * navigation message. Selected stores a city as both "city_selected" and its own key, then reloads
 * the weekly forecast. The GPS command resolves the current city through LocationViewModel and
 * passes it to Selected. Failures are reported only through MessagingCenter messages.
 */
using Ng.Util;
using WelvaLio.Model;
using WelvaLio.View;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Text;
using Connectivity.Plugin.Abstractions;
using Connectivity.Plugin;
using Xamarin.Forms;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;

namespace WelvaLio.ViewModel
{
    public class PrevisionePreferenzaViewModel : NgNotifyPropertyChanged
    {
        public PrevisionePreferenzaViewModel()
        {
            // The view binds these commands, so they must exist before binding happens.
            GpsCommand = new Command(ExecuteGpsCommand);
            SearchCommand = new Command(ExecuteSearchCommand);
            Items = new ObservableCollection<PreferenceModel>();
        }

        async private void ExecuteSearchCommand()
        {
            // Only a message is sent; whatever subscribes to "PreferenceGoToSearch" does the
            // navigation.
            MessagingCenter.Send<PrevisionePreferenzaViewModel>(this, "PreferenceGoToSearch");
            GC.Collect();
        }

        async private void ExecuteGpsCommand()
        {
            // With no connection, "nodata" is sent and neither the permission check nor the
            // location lookup runs.
            if (CrossConnectivity.Current.IsConnected)
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);

                if (status != PermissionStatus.Granted)
                {
                    if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Location))
                    {
                        // "nogps" is sent to explain the need, but the permission request below
                        // still runs.
                        MessagingCenter.Send<PrevisionePreferenzaViewModel>(this, "nogps");
                    }

                    var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Location);
                    // The status is replaced with the user's answer, so the check below sees the
                    // result of the request.
                    status = results[Permission.Location];
                }

                if (status == PermissionStatus.Granted)
                {
                    var model = await new LocationViewModel().LoadData();

                    if (model != null)
                    {
                        // The busy page is pushed before Selected, which awaits the weekly
                        // forecast load.
                        await App.Navigation.PushAsync(new BusyIndicatorPage());
                        Selected(model.City);
                    }
                    else
                    {
                        GC.Collect();
                        MessagingCenter.Send<PrevisionePreferenzaViewModel>(this, "nogps");
                    }
                }
                else
                {
                    GC.Collect();
                    MessagingCenter.Send<PrevisionePreferenzaViewModel>(this, "nogps");
                    // Su iOS l'utente puo' tornare alla pagina di selezione della preferenza 
                    // anche se ha disabilitato da iOS Setting il GPS
                    if ((Device.OS == TargetPlatform.iOS) && (App.Navigation.NavigationStack.Count > 1))
                        await App.Navigation.PopAsync();
                }
            }
            else
            {
                MessagingCenter.Send<PrevisionePreferenzaViewModel>(this, "nodata");
            }
        }

        public void DeletePreference(string preference)
        {
            // If the deleted key is also the selected city, "city_selected" is cleared too, and
            // LoadData then rebuilds Items without it.
            App.SharedPreference.Delete(preference);
            if (preference.CompareTo(App.SharedPreference.Read("city_selected")) == 0)
                App.SharedPreference.Delete("city_selected");
            LoadData();
        }

        async public void LoadData()
        {
            // Keys that are not place names, such as "city_selected" and "sender", drop out in the
            // filter below unless a resource line equals them.
            var pref = App.SharedPreference.Keys();
            List<string> to_delete = new List<string>();

            pref.Sort();

            // Scartiamo dalla shared preference tutto cio' che non esiste nella lista
            // delle localita' contenuta nel file localita.txt
            List<string> location_list = new List<string>();
            var assembly = typeof(PrevisionePreferenzaViewModel).GetTypeInfo().Assembly;
            // The resource is read as ISO-8859-1, one place name per line, so accented names match
            // the stored keys.
            using (StreamReader stream = new StreamReader(assembly.GetManifestResourceStream("WelvaLio.localita.txt"), Encoding.GetEncoding("iso-8859-1")))
            {
                String line;
                while ((line = stream.ReadLine()) != null)
                {
                    location_list.Add(line);
                }
            }

            // Cerco quello da eliminanre
            for (int i = 0; i < pref.Count; i++)
            {
                // j is kept after the loop so that it can signal a miss: with 3 locations and no
                // match, j ends at 3, which equals Count.
                int j = 0;
                for (j = 0; j < location_list.Count; j++)
                {
                    if (pref[i].CompareTo(location_list[j]) == 0)
                        break;
                }

                // oh e' da eliminare allora
                if (j == location_list.Count)
                {
                    to_delete.Add(pref[i]);
                }
            }

            // Cancello l'intuizzo
            for (int i = 0; i < to_delete.Count; i++)
                pref.Remove(to_delete[i]);            

            // The same collection is cleared and refilled rather than replaced, so the bound view
            // keeps its reference.
            Items.Clear();
            foreach (var p in pref)
            {
                // Only the key equal to "city_selected" gets the full star icon.
                if (p.CompareTo(App.SharedPreference.Read("city_selected")) == 0)
                    Items.Add(new PreferenceModel("icon_buildings.png", p, "icon_star_full.png"));
                else
                   Items.Add(new PreferenceModel("icon_buildings.png", p, ""));
            }

            if (App.SharedPreference.HasKey("sender"))
            {
                // Each branch rewrites "sender" to a value that none of the later checks match, so
                // at most one navigation message is sent per call.
                if ((App.SharedPreference.Read("sender").CompareTo("SearchPage") == 0))
                {
                    App.SharedPreference.Create("sender", "PrevisionePreferenzaViewModel");
                    MessagingCenter.Send<PrevisionePreferenzaViewModel>(this, "SearchGoToPreference");
                }
                if ((App.SharedPreference.Read("sender").CompareTo("SearchViewModel") == 0))
                {
                    App.SharedPreference.Create("sender", "PrevisionePrefenrenzaViewModel");
                    MessagingCenter.Send<PrevisionePreferenzaViewModel>(this, "SearchGoToPreference");
                }

                if ((App.SharedPreference.Read("sender").CompareTo("PrevisioneSettimanaViewModel") == 0))
                {
                    App.SharedPreference.Create("sender", "PrevisionePreferenzaViewModel");
                    MessagingCenter.Send<PrevisionePreferenzaViewModel>(this, "WeekGoToPreference");
                }

                if ((App.SharedPreference.Read("sender").CompareTo("SettimanaMenuViewModel") == 0))
                {
                    App.SharedPreference.Create("sender", "PrevisionePreferenzaViewModel");
                    MessagingCenter.Send<PrevisionePreferenzaViewModel>(this, "WeekGoToPreference");
                }
            }
        }

        async public void Selected(string Text)
        {
            if (Text != null)
            {
                try
                {
                    // Create throws ArgumentException when the key already exists, so the existing
                    // key is deleted and written again to overwrite it.
                    App.SharedPreference.Create("city_selected", NgString.toTitleCase(Text));
                }
                catch(ArgumentException)
                {
                    App.SharedPreference.Delete("city_selected");
                    App.SharedPreference.Create("city_selected", NgString.toTitleCase(Text));
                }


                try
                {
                    // The city is saved as a favourite with key and value equal; if it is already
                    // saved, the exception is swallowed and nothing changes.
                    App.SharedPreference.Create(NgString.toTitleCase(Text), NgString.toTitleCase(Text));
                }
                catch (ArgumentException) {}
                // "sender" tells the weekly page's LoadData flow that it was reached from here.
                App.SharedPreference.Create("sender", "PrevisionePreferenzaViewModel");
                await App.PrevisioneSettimanaViewModel.LoadData();
            }
        }

        private ObservableCollection<PreferenceModel> items;
        public ObservableCollection<PreferenceModel> Items
        {
            get { return items; }
            // A null value is ignored, so Items keeps its last collection.
            set { if (value != null) { items = value; NotifyPropertyChanged("Items"); } }
        }

        public Command GpsCommand { private set; get; }
        public Command SearchCommand { private set; get; }
    }
}
