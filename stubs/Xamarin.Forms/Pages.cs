// Stand-in for Xamarin.Forms (Xamarin.Forms.Core): the application, pages and navigation.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }
        Task PushAsync(Page page);
        Task<Page> PopAsync();
        Task PopToRootAsync();
        void InsertPageBefore(Page page, Page before);
        Task PushModalAsync(Page page);
        Task<Page> PopModalAsync();
    }

    public class Application : Element
    {
        private readonly List<Page> modalStack = new List<Page>();

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; internal set; }

        // Replacing it: the old page disappears, the new one appears.
        public Page MainPage
        {
            get { return Get<Page>(); }
            // A null page is accepted here, which blanks the main page and sends Disappearing to
            // the old one; Xamarin.Forms throws ArgumentNullException instead.
            set
            {
                var old = MainPage;
                if (old == value)
                    return;
                SetChild(value);
                if (modalStack.Count == 0)
                {
                    old?.SendDisappearing();
                    value?.SendAppearing();
                }
            }
        }

        public IReadOnlyList<Page> ModalStack
        {
            get { return modalStack; }
        }

        // The top modal page, else the main page.
        public Page TopPage
        {
            get { return modalStack.Count > 0 ? modalStack[modalStack.Count - 1] : MainPage; }
        }

        internal Task PushModal(Page page)
        {
            var below = TopPage;
            modalStack.Add(page);
            AddChild(page);
            below?.SendDisappearing();
            page.SendAppearing();
            return Task.CompletedTask;
        }

        internal Task<Page> PopModal()
        {
            if (modalStack.Count == 0)
                return Task.FromException<Page>(new InvalidOperationException("PopModalAsync failed because modal stack is currently empty."));
            var page = TopPage;
            modalStack.Remove(page);
            page.SendDisappearing();
            RemoveChild(page);
            TopPage?.SendAppearing();
            return Task.FromResult(page);
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnSleep()
        {
        }

        protected virtual void OnResume()
        {
        }

        public void SendStart()
        {
            OnStart();
        }

        public void SendSleep()
        {
            OnSleep();
        }
    }

    // An alert shown by DisplayAlert, open until the platform sets its result.
    public sealed class AlertArguments
    {
        internal AlertArguments(string title, string message, string accept, string cancel)
        {
            Title = title;
            Message = message;
            Accept = accept;
            Cancel = cancel;
        }

        public string Title { get; }
        public string Message { get; }
        public string Accept { get; }
        public string Cancel { get; }
        public TaskCompletionSource<bool> Result { get; } = new TaskCompletionSource<bool>();

        public void SetResult(bool accepted)
        {
            Forms.CloseAlert(this);
            Result.TrySetResult(accepted);
        }
    }

    public class Page : VisualElement
    {
        public static readonly BindableProperty IconProperty = BindableProperty.Create("Icon", typeof(FileImageSource), typeof(Page));

        public Page()
        {
            ToolbarItems = new ElementCollection<ToolbarItem>(this);
            Navigation = new NavigationProxy(this);
        }

        public string Title { get => Get<string>(); set => Set(value); }
        public string BackgroundImage { get => Get<string>(); set => Set(value); }

        public FileImageSource Icon
        {
            get { return (FileImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public IList<ToolbarItem> ToolbarItems { get; }
        public INavigation Navigation { get; }

        // Between Appearing and Disappearing.
        public bool IsShown { get; private set; }

        // The page shown inside this one (a navigation page's current page).
        internal virtual Page ShownChild
        {
            get { return null; }
        }

        protected virtual void OnAppearing()
        {
        }

        protected virtual void OnDisappearing()
        {
        }

        protected virtual bool OnBackButtonPressed()
        {
            return false;
        }

        // True when the page handled the back button.
        public bool SendBackButtonPressed()
        {
            return OnBackButtonPressed();
        }

        public void SendAppearing()
        {
            if (IsShown)
                return;
            IsShown = true;
            OnAppearing();
            ShownChild?.SendAppearing();
        }

        public void SendDisappearing()
        {
            if (!IsShown)
                return;
            IsShown = false;
            ShownChild?.SendDisappearing();
            OnDisappearing();
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            return DisplayAlert(title, message, null, cancel);
        }

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            var alert = new AlertArguments(title, message, accept, cancel);
            Forms.OpenAlert(alert);
            return alert.Result.Task;
        }
    }

    [ContentProperty("Content")]
    public class ContentPage : Page
    {
        public View Content { get => Get<View>(); set => SetChild(value); }
    }

    [ContentProperty("Children")]
    public class CarouselPage : Page
    {
        public CarouselPage()
        {
            Children = new ElementCollection<ContentPage>(this);
        }

        public IList<ContentPage> Children { get; }

        public ContentPage CurrentPage
        {
            get { return Get<ContentPage>(Children.Count > 0 ? Children[0] : null); }
            set { Set(value); }
        }

        internal override Page ShownChild
        {
            get { return CurrentPage; }
        }
    }

    public class MasterDetailPage : Page
    {
        public Page Detail { get => Get<Page>(); set => SetChild(value); }

        internal override Page ShownChild
        {
            get { return Detail; }
        }
    }

    public class NavigationPage : Page
    {
        private readonly List<Page> stack = new List<Page>();

        public NavigationPage()
        {
        }

        public NavigationPage(Page root)
        {
            stack.Add(root);
            AddChild(root);
        }

        public Color BarBackgroundColor { get => Get(Color.Default); set => Set(value); }

        public Page CurrentPage
        {
            get { return stack.Count == 0 ? null : stack[stack.Count - 1]; }
        }

        public IReadOnlyList<Page> Stack
        {
            get { return stack; }
        }

        internal override Page ShownChild
        {
            get { return CurrentPage; }
        }

        public Task PushAsync(Page page)
        {
            if (page == null)
                return Task.FromException(new ArgumentNullException(nameof(page)));
            if (stack.Contains(page))
                return Task.FromException(new InvalidOperationException("The page is already in the navigation stack."));
            var old = CurrentPage;
            stack.Add(page);
            AddChild(page);
            if (IsShown)
            {
                old?.SendDisappearing();
                page.SendAppearing();
            }
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync()
        {
            if (stack.Count <= 1)
                return Task.FromResult<Page>(null);
            var page = CurrentPage;
            stack.RemoveAt(stack.Count - 1);
            page.SendDisappearing();
            RemoveChild(page);
            if (IsShown)
                CurrentPage.SendAppearing();
            return Task.FromResult(page);
        }

        public Task PopToRootAsync()
        {
            while (stack.Count > 1)
            {
                var page = CurrentPage;
                stack.RemoveAt(stack.Count - 1);
                page.SendDisappearing();
                RemoveChild(page);
            }
            if (IsShown)
                CurrentPage?.SendAppearing();
            return Task.CompletedTask;
        }

        public void InsertPageBefore(Page page, Page before)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            int index = stack.IndexOf(before);
            if (index < 0)
                throw new ArgumentException("before must be a page in the navigation stack.", nameof(before));
            if (stack.Contains(page))
                throw new ArgumentException("Cannot insert a page which is already in the navigation stack.", nameof(page));
            stack.Insert(index, page);
            AddChild(page);
        }

        // The current page first, then a pop if there is a page to go back to.
        protected override bool OnBackButtonPressed()
        {
            if (CurrentPage != null && CurrentPage.SendBackButtonPressed())
                return true;
            if (stack.Count <= 1)
                return false;
            PopAsync();
            return true;
        }
    }

    // A page's Navigation: acts on the NavigationPage the page sits in; modal pages go on the application's stack.
    internal sealed class NavigationProxy : INavigation
    {
        private const string NotInNavigationPage = "The page is not in a NavigationPage: push it in one.";
        private readonly Page owner;

        public NavigationProxy(Page owner)
        {
            this.owner = owner;
        }

        private NavigationPage NavigationPage
        {
            get
            {
                for (Element element = owner; element != null; element = element.Parent)
                {
                    var navigationPage = element as NavigationPage;
                    if (navigationPage != null)
                        return navigationPage;
                }
                return null;
            }
        }

        private static Task<T> Fault<T>(string message)
        {
            return Task.FromException<T>(new InvalidOperationException(message));
        }

        public IReadOnlyList<Page> NavigationStack => NavigationPage?.Stack ?? new Page[0];
        public Task PushAsync(Page page) => NavigationPage?.PushAsync(page) ?? Fault<Page>(NotInNavigationPage);
        public Task<Page> PopAsync() => NavigationPage?.PopAsync() ?? Fault<Page>(NotInNavigationPage);
        public Task PopToRootAsync() => NavigationPage?.PopToRootAsync() ?? Fault<Page>(NotInNavigationPage);
        public Task PushModalAsync(Page page) => Application.Current?.PushModal(page) ?? Fault<Page>("There is no application.");
        public Task<Page> PopModalAsync() => Application.Current?.PopModal() ?? Fault<Page>("There is no application.");

        public void InsertPageBefore(Page page, Page before)
        {
            (NavigationPage ?? throw new InvalidOperationException(NotInNavigationPage)).InsertPageBefore(page, before);
        }
    }
}
