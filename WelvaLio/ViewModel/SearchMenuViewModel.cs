/*
 * Supplies a bindable list of menu entries: LoadData builds a fresh two-entry collection and
 * assigns it through Items, whose setter raises the change notification.
 */
using Ng.Util;
using Telrerix.XamarinForm.Portable.Model;
using System.Collections.ObjectModel;

namespace WelvaLio.ViewModel
{
    public class SearchMenuViewModel : NgNotifyPropertyChanged
    {
        ObservableCollection<MenuItemModel> items;

        public ObservableCollection<MenuItemModel> Items
        {
            get { return items; }
            set
            {
                // Null is ignored, so the previous list stays bound and no notification is raised.
                if (value != null)
                {
                    items = value;
                    this.NotifyPropertyChanged("Items");
                }
            }
        }


        public async void LoadData()
        {
            // Entries are added after the assignment, so the UI learns of them through the
            // collection's own change events.
            Items = new ObservableCollection<MenuItemModel>();
            Items.Add(new MenuItemModel("Preferiti", "icon_star_empty.png"));
            Items.Add(new MenuItemModel("About", "info.png"));          
        }
    }
}
