/*
 * Holds a menu entry's text and image name for binding. Each setter raises a change notification
 * through the inherited NotifyPropertyChanged, but only when the value actually changes.
 */
using Ng.Util;

namespace Telrerix.XamarinForm.Portable.Model
{
    public class MenuItemModel : NgNotifyPropertyChanged
    {
        #region Properties
        private string text;
        public string Text
        {
            get { return text; }
            set
            {
                // String inequality compares contents, so assigning equal text raises no
                // notification and redundant UI updates are skipped.
                if (value != text)
                {
                    text = value;
                    NotifyPropertyChanged("Text");
                }
            }
        }

        private string image;
        public string Image
        {
            get { return image; }
            set
            {
                if (value != image)
                {
                    image = value;
                    NotifyPropertyChanged("Image");
                }
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Assigning through the setters means a non-null argument raises a notification, while a
        /// null one leaves the field null without notifying.
        /// </summary>
        public MenuItemModel(string Text, string Image)
        {
            this.Text = Text;
            this.Image = Image;
        }
        #endregion
    }
}
