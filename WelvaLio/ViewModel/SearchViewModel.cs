/*
 * Keeps an in-memory index of place names and filters it as the user types, then saves the chosen
 * city. The constructor reads the embedded localita.txt resource into buckets keyed by lowercase
 * first character. Filter must run after construction, because it reads that index, and it
 * publishes results through SelectedItems. LoadData writes the choice to App.SharedPreference and
 * then awaits App.PrevisioneSettimanaViewModel.LoadData.
 */
using Newtonsoft.Json;
using Ng.Util;
using WelvaLio.Model;
using WelvaLio.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace WelvaLio.ViewModel
{
   public class SearchViewModel: NgNotifyPropertyChanged
    {
        List<String> items;

        public Command BackCommand { get; private set; }
        

        public List<String> Items
        {
            get { return items; }
            set
            {
              
                items = value;
                this.NotifyPropertyChanged("Items");

            }
        }

        /// <summary>
        /// Current result of Filter: either an empty list or cities sharing the typed prefix.
        /// </summary>
        ObservableCollection<LocationModel> selectedItems;
        public ObservableCollection<LocationModel> SelectedItems
        {
            get { return selectedItems; }
            set
            {
                selectedItems = value;
                this.NotifyPropertyChanged("SelectedItems");

            }
        }
      

        String selectedItem;
        public String SelectedItem
        {
            get { return selectedItem; }
            set
            {
              
                    selectedItem = value;
                    this.NotifyPropertyChanged("SelectedItem");

            }
        }

        public void ExecuteBackCommand()
        {
            App.Navigation.PopAsync();
        }

        /// <summary>
        /// Text must be non-null. Length 0 clears the results, and length 1 selects the bucket for
        /// that letter. Length 2 or more first recurses with the first letter, then keeps cities
        /// that start with the whole text, ignoring case. Example: "Ro" takes bucket "r" and keeps
        /// "Roma" but drops "Rieti".
        /// </summary>
        public void Filter(string Text)
        {
            if(Text.Length==0)
            {
                SelectedItems = new ObservableCollection<LocationModel>();
                
            }
            if (Text.Length == 1)
            {
                SelectedItems = new ObservableCollection<LocationModel>();
                for (int i = 0; i < listSearch.Count; i++)
                {

                    // If no bucket matches, SelectedItems stays the empty collection set just
                    // above.
                    if (Text[0].ToString().ToLower().CompareTo(listSearch[i].Key) == 0)
                    {
                        // Builds a copy of the bucket, so later narrowing replaces the copy and
                        // leaves the index intact.
                        SelectedItems = new ObservableCollection<LocationModel>(listSearch[i].Values);
                        
                        break;
                    }
                }
            }
            if (Text.Length >= 2)
            {
                Filter(Text.Substring(0, 1));
                if (SelectedItems.Count > 0)
                {
                    var filteredList = new ObservableCollection<LocationModel>();
                    for (int i = 0; i < SelectedItems.Count; i++)
                    {
                        if (SelectedItems[i].City.ToLower().StartsWith(Text.ToLower()))
                        {
                            filteredList.Add(SelectedItems[i]);

                        }
                    }
                    // Assigning null first raises an extra change notification before the filtered
                    // list is published.
                    SelectedItems = null;
                    SelectedItems = filteredList;

                    
                }
                else
                {
                    // Reached when the first-letter pass left nothing. The lookup repeats, and on
                    // a match it uses the bucket collection itself rather than a copy.
                    bool match = false;
                    int j = 0;
                    for (j = 0; j < listSearch.Count; j++)
                    {

                        if (Text[0].ToString().ToLower().CompareTo(listSearch[j].Key) == 0)
                        {
                            match = true;
                            break;
                        }
                    }
                    if (match)
                    {
                        SelectedItems = listSearch[j].Values;
                    }
                    ObservableCollection<LocationModel> filteredList = new ObservableCollection<LocationModel>();
                    for (j = 0; j < SelectedItems.Count; j++)
                    {
                        if (SelectedItems[j].City.ToLower().StartsWith(Text.ToLower()))
                        {
                            filteredList.Add(SelectedItems[j]);

                        }
                    }
                    SelectedItems = filteredList;
                }
            }
        }

        /// <summary>
        /// Each entry's Key is one lowercase character, and its Values hold the resource lines
        /// starting with it, in file order.
        /// </summary>
        List<SearchLocationModel> listSearch;
        /// <summary>
        /// Saves the title-cased text as the selected city and as its own key. It marks this class
        /// as sender and only then awaits the other view model's load, so that load sees the new
        /// preferences.
        /// </summary>
        public async Task LoadData(string Text)
        {
            try
            {
                // When Create throws ArgumentException, the key is deleted and created again, so
                // the value is overwritten.
                App.SharedPreference.Create("city_selected", Text.toTitleCase());

            }
            catch (ArgumentException)
            {
                App.SharedPreference.Delete("city_selected");
                App.SharedPreference.Create("city_selected", Text.toTitleCase());
            }
                
            // An ArgumentException here is swallowed, so saving the same city twice keeps the
            // first entry.
            try
            {
                App.SharedPreference.Create(Text.toTitleCase(), Text.toTitleCase());

            }
            catch (ArgumentException)
            {
            }

            App.SharedPreference.Create("sender", "SearchViewModel");
            await App.PrevisioneSettimanaViewModel.LoadData();
        }

        /// <summary>
        /// Reads the resource as ISO-8859-1 one line at a time; every line must be non-empty
        /// because line[0] is read.
        /// </summary>
        public SearchViewModel()
        {
            this.BackCommand = new Command(ExecuteBackCommand);
            var assembly = typeof(SearchViewModel).GetTypeInfo().Assembly;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(assembly.GetManifestResourceStream("WelvaLio.localita.txt"), Encoding.GetEncoding("iso-8859-1")))
            {
                // Set through the field, so no notification fires during construction.
                this.selectedItems = new ObservableCollection<LocationModel>();
                listSearch = new List<SearchLocationModel>();
                string line;

                while ((line = sr.ReadLine()) != null)
                {
                    bool match = false;
                    int i = 0;
                    for (i = 0; i < listSearch.Count; i++)
                    {
                   
                        // Linear search over the existing buckets, so loading costs lines ×
                        // buckets comparisons.
                        if (line[0].ToString().ToLower().CompareTo(listSearch[i].Key) == 0)
                        {
                            match = true;
                            break;
                        }
                    }
                    if (match)
                    {
                        // Example: lines "Roma", "Bari", "Rieti" produce bucket "r" holding Roma
                        // and Rieti, and bucket "b" holding Bari.
                        listSearch[i].Values.Add(new LocationModel() { City = line });
                    }
                    else
                        listSearch.Add(new SearchLocationModel(line[0].ToString().ToLower(), new ObservableCollection<LocationModel>() { new LocationModel() { City = line } }));
       
                }
                sr.Dispose();
            }
        }
    }
}
