/*
 * Gives the About page a BackCommand that closes the current modal page through
 * App.Navigation.PopModalAsync.
 */
using Telrerix.XamarinForm.Portable.Model;
using WelvaLio.Model;
using Xamarin.Forms;

namespace WelvaLio.ViewModel
{
    public class AboutViewModel
    {
        public Command BackCommand { get; private set; }
        public AboutViewModel()
        {
            BackCommand = new Command(ExecuteBackCommand);
        }
        public void ExecuteBackCommand()
        {
            App.Navigation.PopModalAsync();
        }
    }
}
