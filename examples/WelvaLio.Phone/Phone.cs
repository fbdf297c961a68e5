// The phone's part for WelvaLio on the Xamarin.Forms stand-in: starts the app, runs its main thread, lets a
// person (or a test) tap, type, toggle and press back, and shows the screen once the app is idle.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using ModernHttpClient;
using Syncfusion.SfChart.XForms;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using SfBusyIndicator = Syncfusion.SfBusyIndicator.XForms.SfBusyIndicator;

namespace WelvaLio.Platform
{
    using View = Xamarin.Forms.View;

    /// <summary>
    /// Marks a mistake in a command rather than in the app, such as an unknown name, a disabled
    /// control or an open alert. Run prints its message after "error: ", and prints every other
    /// exception as thrown by the app.
    /// </summary>
    public class PhoneException : Exception
    {
        public PhoneException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Holds one running App and turns commands into taps, typing, toggles and back presses on its
    /// current page. Of the public actions, only Type waits for the app (after each character); Run
    /// and the constructor wait until idle afterwards.
    /// </summary>
    public class Phone
    {
        /// <summary>
        /// Index in Forms.Errors of the first error Run has not printed yet; Run moves it past each
        /// one it prints, so this Phone never prints an error twice.
        /// </summary>
        private int errorsShown;

        // A new app process: the app's static properties start empty.
        public Phone(TargetPlatform platform = TargetPlatform.Android)
        {
            Forms.Init(platform);
            // Every public static property of App is set back to null, and a value-type property
            // gets its default. A second Phone in the same process therefore starts without the
            // first one's state, which is why the screen size is set again just after.
            foreach (var property in typeof(App).GetProperties(BindingFlags.Public | BindingFlags.Static))
                property.SetValue(null, null);
            App.ScreenWidth = 360;
            App.ScreenHeight = 640;
            Application = new App();
            // The app is started and allowed to settle before the constructor returns, so the
            // first Screen already shows the started app.
            Application.SendStart();
            WaitUntilIdle();
        }

        public Application Application { get; }

        // Back was pressed on the first page (Android): the app went away.
        public bool Closed { get; private set; }

        // Whether the last wait for the app ended with the app idle.
        public bool Idle { get; private set; }

        public IReadOnlyList<AlertArguments> Alerts => Forms.Alerts;
        public IReadOnlyList<Uri> OpenedUris => Forms.OpenedUris;
        public IReadOnlyList<Exception> Errors => Forms.Errors;

        // The page on screen: the top modal page, else the main page (inside navigation pages).
        public Page CurrentPage
        {
            get
            {
                // TopPage is unwrapped until a plain page remains: a MasterDetailPage whose Detail
                // is a NavigationPage showing page P gives P.
                var page = Application.TopPage;
                while (page is NavigationPage || page is MasterDetailPage)
                    page = (page as NavigationPage)?.CurrentPage ?? ((MasterDetailPage)page).Detail;
                return page;
            }
        }

        // Runs one command line, waits until the app is idle, and returns the errors (if any) and the screen.
        public string Run(string command)
        {
            var output = new StringBuilder();
            try
            {
                // Empty entries are dropped, so "tap  Save " is the same as "tap Save", and a
                // blank line gives no words, which only waits and shows the screen.
                Execute(command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (PhoneException e)
            {
                output.AppendLine("error: " + e.Message);
            }
            catch (Exception e)
            {
                output.AppendLine("error: the app threw " + e.GetType().Name + ": " + e.Message);
            }
            // The wait happens whether or not the command failed, so the screen is always taken
            // after the app has settled as far as the wait allows.
            WaitUntilIdle();
            if (!Idle)
                output.AppendLine("warning: the app is still busy");
            // Reports each entry added to Forms.Errors since the previous Run; errors come before
            // the screen in the output.
            for (var errors = Forms.Errors; errorsShown < errors.Count; errorsShown++)
                output.AppendLine("error: the app threw " + errors[errorsShown].GetType().Name + ": " + errors[errorsShown].Message);
            return output + Screen();
        }

        private void Execute(string[] words)
        {
            if (words.Length == 0)
                return;
            // An empty command is still accepted when the app is closed, so the closed screen can
            // be shown.
            if (Closed)
                throw new PhoneException("the app is closed");
            // join(from, count) rejoins up to count words from index from with single spaces.
            // Passing words.Length means "to the end", so "type search New   York" types "New
            // York". Type and action take a one-word NAME or LIST; the rest is the text.
            Func<int, int, string> join = (from, count) => string.Join(" ", words.Skip(from).Take(count));
            var command = words[0].ToLowerInvariant();
            int n = 0;
            // A number is looked for only when there are three or more words. In "action LIST N
            // TEXT" it is the third word, otherwise the last: "tap Towns 2" gives n = 2, while
            // "tap 2" taps something named or reading 2.
            bool numbered = words.Length > 2 && int.TryParse(words[command == "action" ? 2 : words.Length - 1], out n);
            if (command == "tap" && words.Length > 1)
            {
                // The trailing number is an item index only when the words before it are the
                // x:Name of a list on screen; otherwise "tap Page 2" taps a control named or
                // reading "Page 2".
                if (numbered && FindList(join(1, words.Length - 2), false) != null)
                    TapItem(join(1, words.Length - 2), n);
                else
                    Tap(join(1, words.Length));
            }
            else if (command == "type" && words.Length > 2)
                Type(words[1], join(2, words.Length));
            else if (command == "toggle" && words.Length > 1)
                Toggle(join(1, words.Length));
            else if (command == "action" && words.Length > 3 && numbered)
                Action(words[1], n, join(3, words.Length));
            else if (command == "back" && words.Length == 1)
                Back();
            else
                throw new PhoneException("commands: tap NAME, tap LIST N, type NAME TEXT, toggle NAME, action LIST N TEXT, back, quit");
        }

        // A button, toolbar item, tapped view, switch or list item, by x:Name or visible text; or an open alert's button.
        public void Tap(string name)
        {
            // While an alert is open, a tap may only name its Accept or Cancel text. Accept sets
            // the result true and Cancel false; a null Accept never matches.
            var alert = Alerts.LastOrDefault();
            if (alert != null)
            {
                if (!Is(name, alert.Accept) && !Is(name, alert.Cancel))
                    throw AlertOpen();
                alert.SetResult(Is(name, alert.Accept));
                return;
            }
            // Toolbar items are matched by text or x:Name before anything on the page, so a
            // disabled item raises an error instead of letting a view with the same name be
            // tapped.
            var toolbarItem = CurrentPage.ToolbarItems.FirstOrDefault(t => Is(name, t.Text) || Is(name, t.StyleId));
            if (toolbarItem != null && !toolbarItem.IsEnabled)
                throw new PhoneException(name + " is disabled");
            if (toolbarItem != null)
            {
                toolbarItem.Activate();
                return;
            }
            // Search bars are left out here, so a name that fits only a search bar is reported as
            // not on the screen; Type is the way to reach them.
            var target = Find(name, t => !(t.Element is SearchBar));
            var view = target.Element as View;
            // Rows carry no name, so a row target comes from matching a row's text: "tap Lecce"
            // taps the row that shows Lecce.
            if (target.Item >= 0)
                TapItem(target);
            else if (target.Element is Button)
            {
                if (!((Button)target.Element).CanClick)
                    throw new PhoneException(name + " is disabled");
                ((Button)target.Element).SendClicked();
            }
            else if (target.Element is Switch)
                Toggle(target);
            else if (view != null && view.IsEnabled && Taps(view).Any())
            {
                // Fires every single-tap recognizer of the view, iterating over a copied list so
                // that a handler changing the recognizers does not disturb the loop.
                foreach (var recognizer in Taps(view).ToList())
                    recognizer.SendTapped(view);
            }
            else
                throw new PhoneException(name + " can't be tapped" + (IsList(target.Element) ? " (tap " + name + " N taps item N)" : ""));
        }

        // Item n (from 1) of a list: a tap on a ListView's item, a selection on a RadListView.
        public void TapItem(string list, int n)
        {
            // n counts from 1 and is checked against the cell count. With three items, "tap Towns
            // 4" reports "Towns has 3 items", and n = 2 becomes Item 1.
            var element = FindList(list, true);
            if (n < 1 || n > Cells(element).Count)
                throw new PhoneException(list + " has " + Cells(element).Count + " items");
            TapItem(new Target { Element = element, Item = n - 1 });
        }

        private static void TapItem(Target target)
        {
            var list = target.Element as ListView;
            if (list != null)
                list.TapItem(target.Item);
            else
                ((RadListView)target.Element).Select(target.Item);
        }

        // Clears the search bar, then types the text a character at a time.
        public void Type(string name, string text)
        {
            var bar = (SearchBar)Find(name, t => t.Element is SearchBar).Element;
            // The loop starts at 0 only when the bar already has text, so "" clears it first.
            // Typing "Rome" into an empty bar sets "R", "Ro", "Rom" and "Rome", waiting after each
            // so that handlers for every change settle.
            for (int i = string.IsNullOrEmpty(bar.Text) ? 1 : 0; i <= text.Length; i++)
            {
                bar.Text = text.Substring(0, i);
                WaitUntilIdle();
            }
        }

        public void Toggle(string name)
        {
            Toggle(Find(name, t => t.Element is Switch));
        }

        private static void Toggle(Target target)
        {
            var toggle = (Switch)target.Element;
            if (!toggle.IsEnabled)
                throw new PhoneException((target.Name ?? "the switch") + " is disabled");
            toggle.IsToggled = !toggle.IsToggled;
        }

        // The context action (long press menu) of item n of a list.
        public void Action(string list, int n, string text)
        {
            var cells = Cells(FindList(list, true));
            if (n < 1 || n > cells.Count)
                throw new PhoneException(list + " has " + cells.Count + " items");
            // The first context action whose text matches, trimmed and case-insensitively, is
            // activated.
            var item = cells[n - 1].ContextActions.FirstOrDefault(m => Is(text, m.Text));
            if (item == null)
                throw new PhoneException("item " + n + " of " + list + " has no action " + text);
            item.Activate();
        }

        // Android: the back button (the page is asked, then the navigation page pops; on the first page the app closes).
        // iOS: the navigation bar's back button, which pops without asking the page. An open alert is dismissed.
        public void Back()
        {
            var alert = Alerts.LastOrDefault();
            // top is the outermost page rather than CurrentPage, so on Android the back press goes
            // to the page wrapping the one shown, such as its NavigationPage.
            var top = Application.TopPage;
            var navigationPage = CurrentPage.Parent as NavigationPage;
            // An open alert takes the back press and gets false, as with its Cancel button;
            // nothing else happens.
            if (alert != null)
                alert.SetResult(false);
            else if (Device.OS == TargetPlatform.iOS)
            {
                // iOS looks only at the shown page's navigation stack, which must hold at least
                // two pages; modal pages are not closed here. The pop is not awaited, and the wait
                // in Run lets it finish.
                if (navigationPage == null || navigationPage.Stack.Count < 2)
                    throw new PhoneException("there is no back button here");
                navigationPage.PopAsync();
            }
            else if (!top.SendBackButtonPressed())
            {
                // Reached only when the page did not handle back. An open modal page is popped;
                // otherwise the app is closed and sent to sleep, and later commands fail with "the
                // app is closed".
                if (Application.ModalStack.Count > 0)
                    top.Navigation.PopModalAsync();
                else
                {
                    Closed = true;
                    Application.SendSleep();
                }
            }
        }

        private void WaitUntilIdle()
        {
            // The lambda reports whether NativeMessageHandler still has requests pending. Idle
            // keeps what RunUntilIdle returns, which Run turns into the busy warning.
            Idle = Forms.RunUntilIdle(() => NativeMessageHandler.PendingRequests > 0, 30, 120000);
        }

        public string Screen()
        {
            // A closed app shows only this line, without the alert and opened-link lines.
            if (Closed)
                return "(the app is closed)\n";
            // The screen is built top to bottom: title, navigation stack and modal stack by page
            // type, background, toolbar, the walked page, then every entry of Alerts and
            // OpenedUris.
            var page = CurrentPage;
            var screen = new StringBuilder("== " + Title(page) + "\n");
            var navigationPage = page.Parent as NavigationPage;
            if (navigationPage != null)
                screen.AppendLine("stack: " + string.Join(" > ", navigationPage.Stack.Select(p => p.GetType().Name)));
            if (Application.ModalStack.Count > 0)
                screen.AppendLine("modal: " + string.Join(" > ", Application.ModalStack.Select(p => p.GetType().Name)));
            if (!string.IsNullOrEmpty(page.BackgroundImage))
                screen.AppendLine("background: " + page.BackgroundImage);
            if (page.ToolbarItems.Count > 0)
                screen.AppendLine("toolbar: " + string.Join(" ", page.ToolbarItems.Select(t => "[" + t.Text + "]" + (t.IsEnabled ? "" : " (disabled)"))));
            foreach (var line in Walk().Lines)
                screen.AppendLine(line);
            foreach (var alert in Alerts)
                screen.AppendLine("alert: " + alert.Title + ": " + alert.Message + (alert.Accept == null ? "" : " [" + alert.Accept + "]") + " [" + alert.Cancel + "]");
            foreach (var uri in OpenedUris)
                screen.AppendLine("opened: " + uri);
            return screen.ToString();
        }

        private static string Title(Page page)
        {
            // A TownPage titled Lecce reads TownPage "Lecce"; an untitled page gives only the type
            // name.
            return page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : " \"" + page.Title + "\"");
        }

        private static bool Is(string name, string text)
        {
            // A null text never matches, which is how targets without an x:Name are skipped in the
            // name pass of Find; name itself must not be null.
            return text != null && string.Equals(name.Trim(), text.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsList(Element element)
        {
            return element is ListView || element is RadListView;
        }

        private PhoneException AlertOpen()
        {
            // Last throws on an empty list, so this is called only with an alert open. The message
            // reads like "an alert is open: tap Yes or No, or press back".
            var alert = Alerts.Last();
            return new PhoneException("an alert is open: tap " + (alert.Accept == null ? "" : alert.Accept + " or ") + alert.Cancel + ", or press back");
        }

        private static IEnumerable<TapGestureRecognizer> Taps(View view)
        {
            // Recognizers that need two or more taps are ignored, both when tapping and when
            // deciding that a view is a target.
            return view.GestureRecognizers.OfType<TapGestureRecognizer>().Where(r => r.NumberOfTapsRequired <= 1);
        }

        private static IReadOnlyList<Cell> Cells(Element list)
        {
            // Callers pass only elements that IsList accepts; any other element fails the cast.
            return (list as ListView)?.Cells ?? ((RadListView)list).Cells;
        }

        private Walker Walk()
        {
            // A fresh Walker each time keeps Lines and Targets true to the current screen. The
            // walk starts below the page, because Screen prints the page's title itself.
            var walker = new Walker();
            foreach (var child in CurrentPage.LogicalChildren)
                walker.Visit(child, "");
            return walker;
        }

        // What is on screen and can be used, by x:Name first, then by visible text.
        private Target Find(string name, Func<Target, bool> kind)
        {
            // An open alert blocks every lookup, so only taps on its buttons or back get through.
            if (Alerts.Count > 0)
                throw AlertOpen();
            var targets = Walk().Targets.Where(kind).ToList();
            // An x:Name match anywhere on screen beats any text match. Among equal matches the
            // first in walk order wins, and the walk adds a view's descendants before the view
            // itself.
            var target = targets.FirstOrDefault(t => Is(name, t.Name)) ?? targets.FirstOrDefault(t => t.Texts.Any(text => Is(name, text)));
            if (target == null)
                throw new PhoneException("there is no " + name + " on the screen");
            return target;
        }

        private Element FindList(string name, bool required)
        {
            // With required false, this only checks whether a whole-list target carries the name,
            // and returns null otherwise. Lists are found by x:Name alone, because their
            // whole-list targets hold no texts.
            if (!required && Walk().Targets.All(t => t.Item >= 0 || !IsList(t.Element) || !Is(name, t.Name)))
                return null;
            return Find(name, t => t.Item < 0 && IsList(t.Element)).Element;
        }

        /// <summary>
        /// Name is the x:Name or null, and Texts is what the element and its descendants show. Item
        /// is -1 for the element itself; for a list row it is the 0-based row, and Element is the
        /// list.
        /// </summary>
        private sealed class Target
        {
            public string Name;
            public List<string> Texts = new List<string>();
            public Element Element;
            public int Item = -1;
        }

        // One pass over the visible elements: the screen's lines and what can be used.
        private sealed class Walker
        {
            public readonly List<string> Lines = new List<string>();
            public readonly List<Target> Targets = new List<Target>();

            // Returns the texts shown by the element and its children.
            public List<string> Visit(Element element, string indent)
            {
                var texts = new List<string>();
                var name = element.StyleId;
                // Hidden elements, menu items and gesture recognizers add no line, text or target,
                // and nothing below them is visited.
                if ((element as VisualElement)?.IsVisible == false || element is MenuItem || element is GestureRecognizer)
                    return texts;
                // A list returns no texts, so a container around a list cannot be found by the
                // text of its rows.
                if (IsList(element))
                {
                    VisitList(element, name, indent);
                    return texts;
                }
                var text = Describe(element);
                if (text != null)
                {
                    if (name != null || text.Length > 0)
                        Lines.Add(indent + (name == null ? "" : name + ": ") + text);
                    texts.Add(text);
                    // A button gives both "[Save]" and its plain "Save", so it can be tapped by
                    // the text a person reads; the null this adds for other leaves is removed
                    // below.
                    texts.Add((element as Button)?.Text);
                }
                else
                {
                    var page = element as Page;
                    var drawer = element as RadSideDrawer;
                    if (page != null)
                        Lines.Add(indent + "-- " + Title(page));
                    else if (drawer != null)
                        Lines.Add(indent + (name ?? "drawer") + (drawer.IsOpen ? " (open):" : " (closed):"));
                    else if (name != null)
                        Lines.Add(indent + name + ":");
                    // Only pages, drawers and named containers indent their children; an unnamed
                    // layout adds neither a line nor indentation.
                    var inner = page != null || drawer != null || name != null ? indent + "  " : indent;
                    // A closed drawer shows only its main content, so what is in the drawer can be
                    // neither seen nor tapped until it opens.
                    var children = drawer == null ? element.LogicalChildren
                        : drawer.IsOpen ? new Element[] { drawer.MainContent, drawer.DrawerContent } : new Element[] { drawer.MainContent };
                    foreach (var child in children.Where(c => c != null))
                        texts.AddRange(Visit(child, inner));
                }
                texts.RemoveAll(string.IsNullOrEmpty);
                var view = element as View;
                // A target keeps the texts of all its descendants, so a tappable layout can be
                // found by any label inside it.
                if (element is Button || element is Switch || element is SearchBar || (view != null && Taps(view).Any()))
                    Targets.Add(new Target { Name = name, Texts = texts.ToList(), Element = element });
                return texts;
            }

            private void VisitList(Element list, string name, string indent)
            {
                Lines.Add(indent + (name ?? "list") + ":");
                Targets.Add(new Target { Name = name, Element = list });
                var cells = Cells(list);
                if (cells.Count == 0)
                    Lines.Add(indent + "  (empty)");
                for (int i = 0; i < cells.Count; i++)
                {
                    var item = cells[i].BindingContext;
                    var textCell = cells[i] as TextCell;
                    // Text cells give their image source (for an ImageCell) and their text. Other
                    // cells are walked by a throwaway Walker whose lines and targets are dropped,
                    // so controls inside a custom cell are not targets.
                    var texts = textCell != null ? new List<string> { (textCell as ImageCell)?.ImageSource?.ToString(), textCell.Text }
                        : cells[i].LogicalChildren.SelectMany(c => new Walker().Visit(c, "")).ToList();
                    texts.RemoveAll(string.IsNullOrEmpty);
                    // A ListView row is selected when SelectedItem equals the cell's
                    // BindingContext by Equals; a RadListView row when SelectedItems contains it.
                    bool selected = list is ListView ? Equals(((ListView)list).SelectedItem, item) : ((RadListView)list).SelectedItems.Contains(item);
                    // Rows are numbered from 1 to match "tap LIST N", as in "  2. Lecce | Puglia
                    // (selected)".
                    Lines.Add(indent + "  " + (i + 1) + ". " + string.Join(" | ", texts) + (selected ? "  (selected)" : ""));
                    Targets.Add(new Target { Texts = texts, Element = list, Item = i });
                }
            }

            // A leaf's text ("" when it shows nothing); null for a container.
            private static string Describe(Element element)
            {
                switch (element)
                {
                    case Label label:
                        return label.Text ?? "";
                    case Button button:
                        return "[" + button.Text + "]" + (button.CanClick ? "" : " (disabled)");
                    case Image image:
                        return image.Source?.ToString() ?? "";
                    case Switch toggle:
                        return toggle.IsToggled ? "on" : "off";
                    case SearchBar bar:
                        // An empty search bar shows its placeholder in parentheses.
                        return string.IsNullOrEmpty(bar.Text) ? "(" + bar.Placeholder + ")" : bar.Text;
                    case ActivityIndicator indicator:
                        // An idle indicator gives "", so it adds a line only when it has an
                        // x:Name.
                        return indicator.IsRunning ? "(busy)" : "";
                    case SfBusyIndicator busy:
                        return busy.IsBusy ? "(busy) " + busy.Title : "";
                    case ChartAxis axis:
                        return axis.Title.Text ?? "";
                    case ChartSeries series:
                        // Each point prints as X=Y, with Y in invariant culture so that 21.5 stays
                        // 21.5. A series with no ItemsSource lists no points.
                        var points = (series.ItemsSource ?? new object[0]).OfType<ChartDataPoint>()
                            .Select(p => p.XValue + "=" + p.YValue.ToString(CultureInfo.InvariantCulture));
                        // The type name goes first only for a series without an x:Name, since
                        // Visit already puts "name: " before a named one.
                        return (element.StyleId == null ? element.GetType().Name + " " : "") + string.Join(", ", points);
                    default:
                        return null;
                }
            }
        }
    }
}
