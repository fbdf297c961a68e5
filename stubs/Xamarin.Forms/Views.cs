// Stand-in for Xamarin.Forms (Xamarin.Forms.Core): views, layouts and gestures.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class VisualElement : Element
    {
        public bool IsVisible { get => Get(true); set => Set(value); }
        public bool IsEnabled { get => Get(true); set => Set(value); }
        public double Opacity { get => Get(1.0); set => Set(value); }
        public Color BackgroundColor { get => Get(Color.Default); set => Set(value); }
    }

    public class View : VisualElement
    {
        public View()
        {
            GestureRecognizers = new ElementCollection<GestureRecognizer>(this);
        }

        public IList<GestureRecognizer> GestureRecognizers { get; }
    }

    public static class ViewExtensions
    {
        // No animation here: the opacity is reached at once.
        public static Task<bool> FadeTo(this VisualElement view, double opacity, uint length = 250)
        {
            view.Opacity = opacity;
            // Xamarin.Forms uses this result to report that the animation was canceled and gives
            // false when it runs to the end; this stub always gives true.
            return Task.FromResult(true);
        }
    }

    public abstract class ImageSource
    {
        public static ImageSource FromFile(string file)
        {
            return new FileImageSource { File = file };
        }
    }

    public sealed class FileImageSource : ImageSource
    {
        public string File { get; set; }

        /// <summary>
        /// Gives the bare file name, unlike Xamarin.Forms, whose FileImageSource.ToString adds a
        /// "File: " prefix.
        /// </summary>
        public override string ToString()
        {
            return File;
        }
    }

    public class Label : View
    {
        public string Text { get => Get<string>(); set => Set(value); }
    }

    public class Button : View
    {
        public string Text { get => Get<string>(); set => Set(value); }
        public ICommand Command { get => Get<ICommand>(); set => Set(value); }

        public event EventHandler Clicked;

        // Enabled, and its command (if any) can execute.
        public bool CanClick
        {
            get { return IsEnabled && (Command == null || Command.CanExecute(null)); }
        }

        public void SendClicked()
        {
            if (!CanClick)
                return;
            Clicked?.Invoke(this, EventArgs.Empty);
            Command?.Execute(null);
        }
    }

    public class Image : View
    {
        public ImageSource Source { get => Get<ImageSource>(); set => Set(value); }
    }

    public class ActivityIndicator : View
    {
        public bool IsRunning { get => Get<bool>(); set => Set(value); }
    }

    public class ToggledEventArgs : EventArgs
    {
        public ToggledEventArgs(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }

    public class Switch : View
    {
        public bool IsToggled
        {
            get { return Get<bool>(); }
            set
            {
                bool old = IsToggled;
                Set(value);
                if (old != value)
                    Toggled?.Invoke(this, new ToggledEventArgs(value));
            }
        }

        public event EventHandler<ToggledEventArgs> Toggled;
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string oldTextValue, string newTextValue)
        {
            OldTextValue = oldTextValue;
            NewTextValue = newTextValue;
        }

        public string OldTextValue { get; }
        public string NewTextValue { get; }
    }

    public class SearchBar : View
    {
        public string Placeholder { get => Get<string>(); set => Set(value); }

        public string Text
        {
            get { return Get<string>(); }
            set
            {
                var old = Text;
                Set(value);
                if (old != value)
                    TextChanged?.Invoke(this, new TextChangedEventArgs(old, value));
            }
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;
    }

    [ContentProperty("Children")]
    public abstract class Layout<T> : View where T : View
    {
        protected Layout()
        {
            Children = new ElementCollection<T>(this);
        }

        public IList<T> Children { get; }
    }

    public enum StackOrientation
    {
        Vertical,
        Horizontal
    }

    public class StackLayout : Layout<View>
    {
        public StackOrientation Orientation { get => Get<StackOrientation>(); set => Set(value); }
    }

    public class Grid : Layout<View>
    {
        public static readonly BindableProperty RowProperty = BindableProperty.CreateAttached("Row", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty ColumnProperty = BindableProperty.CreateAttached("Column", typeof(int), typeof(Grid), 0);

        public static void SetRow(BindableObject view, int value)
        {
            view.SetValue(RowProperty, value);
        }

        public static void SetColumn(BindableObject view, int value)
        {
            view.SetValue(ColumnProperty, value);
        }
    }

    [ContentProperty("Content")]
    public class ScrollView : View
    {
        public View Content { get => Get<View>(); set => SetChild(value); }
    }

    public abstract class GestureRecognizer : Element
    {
    }

    public class TapGestureRecognizer : GestureRecognizer
    {
        public int NumberOfTapsRequired { get; set; } = 1;
        public Action<View, object> TappedCallback { get; set; }
        public object TappedCallbackParameter { get; set; }
        public ICommand Command { get => Get<ICommand>(); set => Set(value); }

        public event EventHandler Tapped;

        // The platform saw the view tapped NumberOfTapsRequired times.
        public void SendTapped(View view)
        {
            // Tapped is raised first here, with EventArgs.Empty; Xamarin.Forms runs the command
            // and the callback first, then raises Tapped with TappedEventArgs.
            Tapped?.Invoke(view, EventArgs.Empty);
            if (Command != null && Command.CanExecute(null))
                Command.Execute(null);
            TappedCallback?.Invoke(view, TappedCallbackParameter);
        }
    }
}
