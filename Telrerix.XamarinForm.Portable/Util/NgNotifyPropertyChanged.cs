/*
 * Base for view models: subclasses call NotifyPropertyChanged with a property name, and nothing
 * happens when no handler is attached.
 */
using System.ComponentModel;

namespace Ng.Util
{
    public class NgNotifyPropertyChanged : INotifyPropertyChanged
    {
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Methods
        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
