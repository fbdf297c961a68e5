// Stand-in for Telerik.XamarinForms.DataControls: RadListView with single selection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls
{
    public class RadListView : View
    {
        private readonly TemplatedItems templatedItems;

        public RadListView()
        {
            templatedItems = new TemplatedItems(this);
            SelectedItems.CollectionChanged += (sender, e) => SelectionChanged?.Invoke(this, e);
        }

        public IEnumerable ItemsSource { get => Get<IEnumerable>(); set => Set(value); }
        public DataTemplate ItemTemplate { get => Get<DataTemplate>(); set => Set(value); }
        public ListViewLayoutBase LayoutDefinition { get; set; } = new ListViewLinearLayout();
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        // The changes of SelectedItems.
        public event EventHandler<NotifyCollectionChangedEventArgs> SelectionChanged;

        public IReadOnlyList<Cell> Cells
        {
            get { return templatedItems.Get(ItemsSource, ItemTemplate); }
        }

        // The platform saw item index tapped: the selection moves to it (the old item is removed, then it is added).
        public void Select(int index)
        {
            var item = Cells[index].BindingContext;
            foreach (var old in new List<object>(SelectedItems))
                SelectedItems.Remove(old);
            SelectedItems.Add(item);
        }
    }
}

namespace Telerik.XamarinForms.DataControls.ListView
{
    public class ListViewLayoutBase
    {
        public double VerticalItemSpacing { get; set; }
    }

    public class ListViewLinearLayout : ListViewLayoutBase
    {
    }

    [ContentProperty("View")]
    public class ListViewTemplateCell : Cell
    {
        public View View { get => Get<View>(); set => SetChild(value); }
    }
}
