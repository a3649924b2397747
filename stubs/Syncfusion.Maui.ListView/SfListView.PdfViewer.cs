// Stand-in for Syncfusion.Maui.ListView's item container and its helpers, as the PDF viewer uses them: the visual
// container of a list view (its bounds and vertical scroll position) and the item view a style can target.
namespace Syncfusion.Maui.ListView
{
    public partial class SfListView
    {
        private ListViewLayout itemsLayout = new LinearLayout();

        /// <summary>The view that shows the items (the list's content).</summary>
        internal View ItemsContainer => Children.OfType<View>().FirstOrDefault();

        /// <summary>How items are arranged: one column (linear) or a grid of SpanCount columns.</summary>
        public ListViewLayout ItemsLayout
        {
            get => itemsLayout;
            set
            {
                itemsLayout = value ?? new LinearLayout();
                _view.ItemsLayout = itemsLayout is GridLayout grid
                    ? new GridItemsLayout(Math.Max(1, grid.SpanCount), ItemsLayoutOrientation.Vertical)
                    : LinearItemsLayout.Vertical;
            }
        }

        /// <summary>The item the user is on (set by taps and by code).</summary>
        public object CurrentItem { get; set; }
    }

    public abstract class ListViewLayout
    {
    }

    public class LinearLayout : ListViewLayout
    {
    }

    public class GridLayout : ListViewLayout
    {
        public int SpanCount { get; set; } = 1;
    }

    /// <summary>An item's view; styles target it to colour item backgrounds.</summary>
    public partial class ListViewItem : ContentView
    {
    }
}

namespace Syncfusion.Maui.ListView.Helpers
{
    /// <summary>The scroll bar of the rows: Value is the vertical scroll offset.</summary>
    public class ScrollAxisBar
    {
        private readonly Func<double> value;
        internal ScrollAxisBar(Func<double> value) => this.value = value;
        public double Value => value();
    }

    public class ScrollRows
    {
        internal ScrollRows(ScrollAxisBar bar) => ScrollBar = bar;
        public ScrollAxisBar ScrollBar { get; }
    }

    /// <summary>The visual container of a list view: its bounds and its rows' scroll position.</summary>
    public class VisualContainer
    {
        private readonly SfListView listView;

        internal VisualContainer(SfListView listView)
        {
            this.listView = listView;
            ScrollRows = new ScrollRows(new ScrollAxisBar(() => (listView.ItemsContainer as ScrollView)?.ScrollY
                ?? (listView.ItemsContainer?.GetVisualTreeDescendants().OfType<ScrollView>().FirstOrDefault()?.ScrollY ?? 0)));
        }

        public Rect Bounds => listView.ItemsContainer?.Bounds ?? listView.Bounds;

        public ScrollRows ScrollRows { get; }
    }

    public static class SfListViewHelper
    {
        public static VisualContainer GetVisualContainer(SfListView listView) => new VisualContainer(listView);
    }
}
