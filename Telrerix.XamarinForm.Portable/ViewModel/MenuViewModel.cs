/*
 * Exposes an observable list of menu items for binding, starting from an empty collection.
 * LoadData is a virtual no-op that subclasses can override to fill Items.
 */
using Telrerix.XamarinForm.Portable.Model;
using Ng.Util;
using System.Collections.ObjectModel;

namespace Telrerix.XamarinForm.Portable.ViewModel
{
    public class MenuViewModel : NgNotifyPropertyChanged
    {
        #region Propertiess
        private ObservableCollection<MenuItemModel> items;
        public ObservableCollection<MenuItemModel> Items
        {
            get { return items; }
            set
            {
                // Null assignments are ignored, so Items stays non-null after construction.
                // Reassigning the same instance still raises a notification, because there is no
                // equality check.
                if (value != null)
                {
                    items = value;
                    NotifyPropertyChanged("Items");
                }
            }
        }
        #endregion
       

        #region Constructor
        public MenuViewModel()
        {
            Items = new ObservableCollection<MenuItemModel>();
        }

        public virtual void LoadData()
        {
        }
        #endregion
    }
}
