// Stand-in for Xamarin.Forms (Xamarin.Forms.Core): lists, cells, menu and toolbar items, data templates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class DataTemplate
    {
        private readonly Func<object> loadTemplate;

        /// <summary>
        /// A null loadTemplate is stored here and only fails when CreateContent runs, unlike
        /// Xamarin.Forms, which throws ArgumentNullException in the constructor.
        /// </summary>
        public DataTemplate(Func<object> loadTemplate)
        {
            this.loadTemplate = loadTemplate;
        }

        public object CreateContent()
        {
            return loadTemplate();
        }
    }

    // The cells a list shows: one per item, made from the list's template (a TextCell without one),
    // with the item as BindingContext; a cell is kept while its item stays in the list.
    public sealed class TemplatedItems
    {
        private readonly Element owner;
        private List<Cell> cells = new List<Cell>();

        public TemplatedItems(Element owner)
        {
            this.owner = owner;
        }

        public IReadOnlyList<Cell> Get(IEnumerable items, DataTemplate template)
        {
            var next = new List<Cell>();
            if (items != null)
            {
                foreach (var item in items)
                {
                    var cell = cells.Find(c => ReferenceEquals(c.BindingContext, item) && !next.Contains(c));
                    if (cell == null)
                    {
                        cell = template == null ? new TextCell { Text = Convert.ToString(item) } : (Cell)template.CreateContent();
                        cell.Parent = owner;
                        cell.BindingContext = item;
                    }
                    next.Add(cell);
                }
            }
            cells = next;
            return cells;
        }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }

    public class ListView : View
    {
        private readonly TemplatedItems templatedItems;

        public ListView()
        {
            templatedItems = new TemplatedItems(this);
        }

        public IEnumerable ItemsSource { get => Get<IEnumerable>(); set => Set(value); }
        public DataTemplate ItemTemplate { get => Get<DataTemplate>(); set => Set(value); }

        public object SelectedItem { get => Get<object>(); set => Set(value); }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;

        // The cells for the items now in ItemsSource.
        public IReadOnlyList<Cell> Cells
        {
            get { return templatedItems.Get(ItemsSource, ItemTemplate); }
        }

        // The platform saw item index tapped: it becomes the selected item, then ItemTapped is raised.
        public void TapItem(int index)
        {
            var item = Cells[index].BindingContext;
            SelectedItem = item;
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(item));
        }
    }

    public abstract class Cell : Element
    {
        protected Cell()
        {
            ContextActions = new ElementCollection<MenuItem>(this);
        }

        public IList<MenuItem> ContextActions { get; }
    }

    [ContentProperty("View")]
    public class ViewCell : Cell
    {
        public View View { get => Get<View>(); set => SetChild(value); }
    }

    public class TextCell : Cell
    {
        public string Text { get => Get<string>(); set => Set(value); }
    }

    public class ImageCell : TextCell
    {
        public ImageSource ImageSource { get => Get<ImageSource>(); set => Set(value); }
    }

    public class MenuItem : Element
    {
        public string Text { get => Get<string>(); set => Set(value); }
        public FileImageSource Icon { get => Get<FileImageSource>(); set => Set(value); }
        public bool IsDestructive { get => Get<bool>(); set => Set(value); }
        public ICommand Command { get => Get<ICommand>(); set => Set(value); }

        public event EventHandler Clicked;

        public bool IsEnabled
        {
            get { return Command == null || Command.CanExecute(null); }
        }

        // The platform saw the item chosen.
        public void Activate()
        {
            if (!IsEnabled)
                return;
            Clicked?.Invoke(this, EventArgs.Empty);
            Command?.Execute(null);
        }
    }

    public class ToolbarItem : MenuItem
    {
    }
}
