/*
 * Builds the fixed list of menu entries for a preferences menu as an observable collection that a
 * bound view can display.
 */
using System.Collections.ObjectModel;
using Ng.Util;
using Xamarin.Forms;
using Telrerix.XamarinForm.Portable.Model;

namespace WelvaLio.ViewModel
{
    public class PreferenzaMenuViewModel : NgNotifyPropertyChanged
    {
        private ObservableCollection<MenuItemModel> items;
        public ObservableCollection<MenuItemModel> Items
        {
            get { return items; }
            set
            {
                // Null is ignored, so Items keeps its last collection.
                if (value != null)
                {
                    items = value;
                    NotifyPropertyChanged("Items");
                }
            }
        }

        public async void LoadData()
        {
            // LoadData replaces the collection each time, so calling it again gives two entries
            // rather than four.
            Items = new ObservableCollection<MenuItemModel>();

            Items.Add(new MenuItemModel("Ricerca", "icon_search.png"));
            Items.Add(new MenuItemModel("About", "info.png"));
        }
    }
}
