// Stand-in for Syncfusion.Maui.Core.Internals' SfToolbar / SfOverlayToolbar: a row (or column) of item views —
// leading items, the items, trailing items — in a scrollable strip; tapping, touching or holding an item raises the
// vendor's events with that item.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Maui.Controls.Shapes;

namespace Syncfusion.Maui.Core.Internals
{
    public enum ToolbarOrientation { Horizontal, Vertical }

    public partial class SfToolbarItem : BindableObject
    {
        public string Name { get; set; }
        public View View { get; set; }
        public Size Size { get; set; }
        /// <summary>
        /// ToolTipText is stored but never read, so no tooltip appears on hover, unlike the real
        /// toolbar, which shows it.
        /// </summary>
        public string ToolTipText { get; set; }
        public bool IsEnabled { get; set; } = true;
    }

    public class ToolbarTappedEventArgs : EventArgs
    {
        public ToolbarTappedEventArgs(SfToolbarItem oldItem, SfToolbarItem newItem) { OldToolbarItem = oldItem; NewToolbarItem = newItem; }
        public SfToolbarItem OldToolbarItem { get; }
        public SfToolbarItem NewToolbarItem { get; }
    }

    public class ToolbarTouchEventArgs : EventArgs
    {
        public ToolbarTouchEventArgs(SfToolbarItem item, PointerActions action, Point point) { ToolbarItem = item; PointerAction = action; Point = point; }
        public SfToolbarItem ToolbarItem { get; }
        public PointerActions PointerAction { get; }
        public Point Point { get; }
    }

    public class ToolbarLongPressEventArgs : EventArgs
    {
        public ToolbarLongPressEventArgs(SfToolbarItem item) { ToolbarItem = item; }
        public SfToolbarItem ToolbarItem { get; }
    }

    public class ScrollChangedEventArgs : EventArgs
    {
        public ScrollChangedEventArgs(double scrollX, double scrollY) { ScrollX = scrollX; ScrollY = scrollY; }
        public double ScrollX { get; }
        public double ScrollY { get; }
    }

    /// <summary>The strip that holds a toolbar's item views.</summary>
    public class ToolbarLayout : StackLayout
    {
        /// <summary>Size the items need, laid out side by side (or stacked when vertical).</summary>
        public Size GetContentSize()
        {
            double main = 0, cross = 0;
            foreach (var child in Children.OfType<View>().Where(v => v.IsVisible))
            {
                Size size = ((IView)child).Measure(double.PositiveInfinity, double.PositiveInfinity);
                if (Orientation == StackOrientation.Horizontal)
                {
                    main += size.Width + Spacing;
                    cross = Math.Max(cross, size.Height);
                }
                else
                {
                    main += size.Height + Spacing;
                    cross = Math.Max(cross, size.Width);
                }
            }
            return Orientation == StackOrientation.Horizontal ? new Size(main, cross) : new Size(cross, main);
        }
    }

    public partial class SfToolbar : SfView
    {
        private ObservableCollection<SfToolbarItem> items = new();
        private ObservableCollection<SfToolbarItem> leadingItems = new();
        private ObservableCollection<SfToolbarItem> trailingItems = new();
        private ToolbarOrientation orientation = ToolbarOrientation.Horizontal;
        private SfToolbarItem selectedItem;
        private readonly ScrollView scrollView;

        public SfToolbar()
        {
            ToolbarLayout = new ToolbarLayout { Orientation = StackOrientation.Horizontal };
            scrollView = new ScrollView { Orientation = ScrollOrientation.Horizontal, Content = ToolbarLayout };
            scrollView.Scrolled += (s, e) => ScrollChanged?.Invoke(this, new ScrollChangedEventArgs(e.ScrollX, e.ScrollY));
            Children.Add(scrollView);
            Subscribe(items);
            Subscribe(leadingItems);
            Subscribe(trailingItems);
        }

        public event EventHandler<ToolbarTappedEventArgs> Tapped;
        public event EventHandler<ToolbarTouchEventArgs> Touch;
        public event EventHandler<ToolbarLongPressEventArgs> LongPressed;
        public event EventHandler<ScrollChangedEventArgs> ScrollChanged;

        public ToolbarLayout ToolbarLayout { get; }

        public ObservableCollection<SfToolbarItem> Items { get => items; set => items = Replace(items, value); }
        public ObservableCollection<SfToolbarItem> LeadingItems { get => leadingItems; set => leadingItems = Replace(leadingItems, value); }
        public ObservableCollection<SfToolbarItem> TrailingItems { get => trailingItems; set => trailingItems = Replace(trailingItems, value); }

        public ToolbarOrientation Orientation
        {
            get => orientation;
            set
            {
                orientation = value;
                ToolbarLayout.Orientation = value == ToolbarOrientation.Horizontal ? StackOrientation.Horizontal : StackOrientation.Vertical;
                scrollView.Orientation = value == ToolbarOrientation.Horizontal ? ScrollOrientation.Horizontal : ScrollOrientation.Vertical;
            }
        }

        public double ItemSpacing { get => ToolbarLayout.Spacing; set => ToolbarLayout.Spacing = value; }

        /// <summary>All items in display order: leading, middle, trailing.</summary>
        internal IEnumerable<SfToolbarItem> AllItems => (leadingItems ?? new()).Concat(items ?? new()).Concat(trailingItems ?? new());

        /// <summary>Raises <see cref="Tapped"/> for an item, as a tap on its view does.</summary>
        internal void RaiseTapped(SfToolbarItem item)
        {
            var old = selectedItem;
            selectedItem = item;
            Tapped?.Invoke(this, new ToolbarTappedEventArgs(old, item));
        }

        /// <summary>Releases the items: handlers, item views and collections.</summary>
        public void Dispose()
        {
            Tapped = null;
            Touch = null;
            LongPressed = null;
            ScrollChanged = null;
            foreach (var view in hooked)
                view.GestureRecognizers.Clear();
            hooked.Clear();
            ToolbarLayout.Children.Clear();
        }

        internal void RaiseTouch(SfToolbarItem item, PointerActions action, Point point) => Touch?.Invoke(this, new ToolbarTouchEventArgs(item, action, point));

        internal void RaiseLongPressed(SfToolbarItem item) => LongPressed?.Invoke(this, new ToolbarLongPressEventArgs(item));

        private ObservableCollection<SfToolbarItem> Replace(ObservableCollection<SfToolbarItem> old, ObservableCollection<SfToolbarItem> value)
        {
            if (old != null)
                old.CollectionChanged -= OnItemsChanged;
            Subscribe(value);
            Rebuild(value, old);
            return value;
        }

        private void Subscribe(ObservableCollection<SfToolbarItem> collection)
        {
            if (collection != null)
                collection.CollectionChanged += OnItemsChanged;
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild(null, null);

        private void Rebuild(ObservableCollection<SfToolbarItem> incoming, ObservableCollection<SfToolbarItem> outgoing)
        {
            ToolbarLayout.Children.Clear();
            IEnumerable<SfToolbarItem> all = AllItems;
            if (outgoing != null)
                all = all.Where(i => !outgoing.Contains(i)).Concat(incoming ?? new());
            foreach (var item in all.Distinct())
            {
                if (item?.View == null)
                    continue;
                if (item.View.Parent is Layout parent)
                    parent.Children.Remove(item.View);
                Hook(item);
                ToolbarLayout.Children.Add(item.View);
            }
        }

        private void Hook(SfToolbarItem item)
        {
            if (!hooked.Add(item.View))
                return;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => { if (item.IsEnabled && item.View.IsEnabled) RaiseTapped(item); };
            item.View.GestureRecognizers.Add(tap);
            var pointer = new PointerGestureRecognizer();
            pointer.PointerPressed += (s, e) => RaiseTouch(item, PointerActions.Pressed, e.GetPosition(item.View) ?? Point.Zero);
            pointer.PointerReleased += (s, e) => RaiseTouch(item, PointerActions.Released, e.GetPosition(item.View) ?? Point.Zero);
            pointer.PointerEntered += (s, e) => RaiseTouch(item, PointerActions.Entered, e.GetPosition(item.View) ?? Point.Zero);
            pointer.PointerExited += (s, e) => RaiseTouch(item, PointerActions.Exited, e.GetPosition(item.View) ?? Point.Zero);
            item.View.GestureRecognizers.Add(pointer);
            // Here only a secondary-button click raises LongPressed, and a touch press-and-hold
            // raises nothing, whereas the real toolbar raises it for a long press.
            var hold = new TapGestureRecognizer { Buttons = ButtonsMask.Secondary };
            hold.Tapped += (s, e) => RaiseLongPressed(item);
            item.View.GestureRecognizers.Add(hold);
        }

        private readonly HashSet<View> hooked = new();
    }

    /// <summary>A toolbar drawn over other content, with an optional back icon before its items.</summary>
    public partial class SfOverlayToolbar : SfToolbar
    {
        private View backIcon;

        public View BackIcon
        {
            get => backIcon;
            set
            {
                if (backIcon != null)
                    ToolbarLayout.Children.Remove(backIcon);
                backIcon = value;
                if (backIcon != null)
                    ToolbarLayout.Children.Insert(0, backIcon);
            }
        }
    }
}

namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>A thin line between toolbar items.</summary>
    public class SeparatorView : BoxView
    {
        public SeparatorView(bool isVertical)
        {
            IsVertical = isVertical;
            Color = Color.FromArgb("#FFCAC4D0");
            if (isVertical)
                WidthRequest = 1;
            else
                HeightRequest = 1;
        }

        public bool IsVertical { get; }
    }
}
