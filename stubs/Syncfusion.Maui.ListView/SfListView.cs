// Stand-in for Syncfusion.Maui.ListView's SfListView (the package is not served): a thin adapter over a
// MAUI CollectionView, its only child (SfListView is an SfView, as the vendor's is). Its DataSource filters, sorts and groups ItemsSource; the CollectionView shows
// the DataSource's DisplayItems (group headers with GroupHeaderTemplate, records with ItemTemplate),
// HeaderTemplate/FooterTemplate/EmptyView; taps, long presses, drags, selection, scrolling and
// load-more are raised as SfListView's own events and commands.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Input;
using Syncfusion.Maui.DataSource.Extensions;

namespace Syncfusion.Maui.ListView;

public partial class SfListView : Syncfusion.Maui.Core.SfView
{
    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SfListView), propertyChanged: (b, _, n) => ((SfListView)b).OnItemsSourceChanged());

    public static readonly BindableProperty ItemTemplateProperty =
        BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView), propertyChanged: (b, _, _) => ((SfListView)b).RefreshView());

    public static readonly BindableProperty GroupHeaderTemplateProperty =
        BindableProperty.Create(nameof(GroupHeaderTemplate), typeof(DataTemplate), typeof(SfListView), propertyChanged: (b, _, _) => ((SfListView)b).RefreshView());

    public static readonly BindableProperty HeaderTemplateProperty =
        BindableProperty.Create(nameof(HeaderTemplate), typeof(DataTemplate), typeof(SfListView), propertyChanged: (b, _, _) => ((SfListView)b).UpdateHeaderAndFooter());

    public static readonly BindableProperty FooterTemplateProperty =
        BindableProperty.Create(nameof(FooterTemplate), typeof(DataTemplate), typeof(SfListView), propertyChanged: (b, _, _) => ((SfListView)b).UpdateHeaderAndFooter());

    public static readonly BindableProperty EmptyViewProperty =
        BindableProperty.Create(nameof(EmptyView), typeof(object), typeof(SfListView), propertyChanged: (b, _, n) => ((SfListView)b)._view.EmptyView = n);

    public static readonly BindableProperty DataSourceProperty =
        BindableProperty.Create(nameof(DataSource), typeof(Syncfusion.Maui.DataSource.DataSource), typeof(SfListView),
            defaultValueCreator: _ => new Syncfusion.Maui.DataSource.DataSource(),
            propertyChanged: (b, o, n) => ((SfListView)b).OnDataSourceChanged((Syncfusion.Maui.DataSource.DataSource)o, (Syncfusion.Maui.DataSource.DataSource)n));

    public static readonly BindableProperty AutoFitModeProperty =
        BindableProperty.Create(nameof(AutoFitMode), typeof(AutoFitMode), typeof(SfListView), AutoFitMode.None, propertyChanged: (b, _, _) => ((SfListView)b).RefreshView());

    public static readonly BindableProperty ItemSizeProperty =
        BindableProperty.Create(nameof(ItemSize), typeof(double), typeof(SfListView), 48d, propertyChanged: (b, _, _) => ((SfListView)b).RefreshView());

    public static readonly BindableProperty ItemSpacingProperty =
        BindableProperty.Create(nameof(ItemSpacing), typeof(Thickness), typeof(SfListView), default(Thickness), propertyChanged: (b, _, _) =>
        {
            var list = (SfListView)b;
            list.UpdateLayout();
            list.RefreshView();
        });

    public static readonly BindableProperty OrientationProperty =
        BindableProperty.Create(nameof(Orientation), typeof(ItemsLayoutOrientation), typeof(SfListView), ItemsLayoutOrientation.Vertical, propertyChanged: (b, _, _) => ((SfListView)b).UpdateLayout());

    public static readonly BindableProperty SelectionModeProperty =
        BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SfListView), SelectionMode.Single, propertyChanged: (b, _, _) => ((SfListView)b).OnSelectionModeChanged());

    public static readonly BindableProperty SelectedItemProperty =
        BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfListView), defaultBindingMode: BindingMode.TwoWay, propertyChanged: (b, o, n) => ((SfListView)b).OnSelectedItemChanged(o, n));

    public static readonly BindableProperty SelectedItemsProperty =
        BindableProperty.Create(nameof(SelectedItems), typeof(ObservableCollection<object>), typeof(SfListView), defaultBindingMode: BindingMode.TwoWay,
            defaultValueCreator: b => ((SfListView)b).CreateSelectedItems(), propertyChanged: (b, o, n) => ((SfListView)b).OnSelectedItemsChanged((ObservableCollection<object>)o, (ObservableCollection<object>)n));

    public static readonly BindableProperty SelectionBackgroundProperty =
        BindableProperty.Create(nameof(SelectionBackground), typeof(Brush), typeof(SfListView), new SolidColorBrush(Color.FromRgba(0, 0, 0, 0.12)), propertyChanged: (b, _, _) => ((SfListView)b).UpdateSelectionVisuals());

    public static readonly BindableProperty SelectionBackgroundColorProperty =
        BindableProperty.Create(nameof(SelectionBackgroundColor), typeof(Color), typeof(SfListView), propertyChanged: (b, _, n) => ((SfListView)b).SelectionBackground = n is Color c ? new SolidColorBrush(c) : null);

    public static readonly BindableProperty TapCommandProperty =
        BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(SfListView));

    public static readonly BindableProperty SelectionChangedCommandProperty =
        BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(SfListView));

    public static readonly BindableProperty LoadMoreCommandProperty =
        BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(SfListView));

    public static readonly BindableProperty LoadMoreCommandParameterProperty =
        BindableProperty.Create(nameof(LoadMoreCommandParameter), typeof(object), typeof(SfListView));

    /// <summary>
    /// With LoadMoreOption.Manual this stub shows nothing at the end of the list and never runs
    /// LoadMoreCommand by itself. Syncfusion's SfListView instead places a Load More button there
    /// for the user to tap.
    /// </summary>
    public static readonly BindableProperty LoadMoreOptionProperty =
        BindableProperty.Create(nameof(LoadMoreOption), typeof(LoadMoreOption), typeof(SfListView), LoadMoreOption.None);

    public static readonly BindableProperty IsLazyLoadingProperty =
        BindableProperty.Create(nameof(IsLazyLoading), typeof(bool), typeof(SfListView), false);

    public static readonly BindableProperty IsBusyProperty =
        BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(SfListView), false);

    public static readonly BindableProperty IsScrollBarVisibleProperty =
        BindableProperty.Create(nameof(IsScrollBarVisible), typeof(bool), typeof(SfListView), true, propertyChanged: (b, _, n) =>
            ((SfListView)b)._view.VerticalScrollBarVisibility = ((SfListView)b)._view.HorizontalScrollBarVisibility = (bool)n ? ScrollBarVisibility.Default : ScrollBarVisibility.Never);

    public static readonly BindableProperty IsScrollingEnabledProperty =
        BindableProperty.Create(nameof(IsScrollingEnabled), typeof(bool), typeof(SfListView), true, propertyChanged: (b, _, n) => ((SfListView)b)._view.InputTransparent = !(bool)n && ((SfListView)b).InputTransparent);

    public static readonly BindableProperty AllowGroupExpandCollapseProperty =
        BindableProperty.Create(nameof(AllowGroupExpandCollapse), typeof(bool), typeof(SfListView), false);

    /// <summary>
    /// IsStickyGroupHeader is read nowhere in this stub, so group headers scroll away with their
    /// records. When it is true, Syncfusion's SfListView keeps the current group's header pinned at
    /// the top while its records scroll.
    /// </summary>
    public static readonly BindableProperty IsStickyGroupHeaderProperty =
        BindableProperty.Create(nameof(IsStickyGroupHeader), typeof(bool), typeof(SfListView), false);

    public static readonly BindableProperty SelectionGestureProperty =
        BindableProperty.Create(nameof(SelectionGesture), typeof(TouchGesture), typeof(SfListView), TouchGesture.Tap);

    public static readonly BindableProperty DragStartModeProperty =
        BindableProperty.Create(nameof(DragStartMode), typeof(DragStartMode), typeof(SfListView), DragStartMode.None, propertyChanged: (b, _, _) => ((SfListView)b).RefreshView());

    private readonly CollectionView _view;
    private readonly RowTemplateSelector _selector;
    private readonly List<WeakReference<View>> _realized = new();
    private Syncfusion.Maui.DataSource.DataSource _attached;
    private ListViewScrollState _scrollState = ListViewScrollState.Idle;
    private int _scrollGeneration;
    private object _dragItem;
    private bool _updatingSelection;

    public SfListView()
    {
        _selector = new RowTemplateSelector(this);
        _view = new CollectionView
        {
            ItemTemplate = _selector,
            SelectionMode = Microsoft.Maui.Controls.SelectionMode.None,
            RemainingItemsThreshold = 0,
        };
        _view.Scrolled += OnScrolled;
        _view.RemainingItemsThresholdReached += OnRemainingItemsThresholdReached;
        Children.Add(_view);
        UpdateLayout();
        OnDataSourceChanged(null, DataSource);
        base.Loaded += (_, _) => Loaded?.Invoke(this, new ListViewLoadedEventArgs());
    }

    public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
    public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
    public DataTemplate GroupHeaderTemplate { get => (DataTemplate)GetValue(GroupHeaderTemplateProperty); set => SetValue(GroupHeaderTemplateProperty, value); }
    public DataTemplate HeaderTemplate { get => (DataTemplate)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }
    public DataTemplate FooterTemplate { get => (DataTemplate)GetValue(FooterTemplateProperty); set => SetValue(FooterTemplateProperty, value); }
    public object EmptyView { get => GetValue(EmptyViewProperty); set => SetValue(EmptyViewProperty, value); }
    public Syncfusion.Maui.DataSource.DataSource DataSource { get => (Syncfusion.Maui.DataSource.DataSource)GetValue(DataSourceProperty); set => SetValue(DataSourceProperty, value); }
    public AutoFitMode AutoFitMode { get => (AutoFitMode)GetValue(AutoFitModeProperty); set => SetValue(AutoFitModeProperty, value); }
    public double ItemSize { get => (double)GetValue(ItemSizeProperty); set => SetValue(ItemSizeProperty, value); }
    public Thickness ItemSpacing { get => (Thickness)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
    public ItemsLayoutOrientation Orientation { get => (ItemsLayoutOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
    public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
    public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
    public ObservableCollection<object> SelectedItems { get => (ObservableCollection<object>)GetValue(SelectedItemsProperty); set => SetValue(SelectedItemsProperty, value); }
    public Brush SelectionBackground { get => (Brush)GetValue(SelectionBackgroundProperty); set => SetValue(SelectionBackgroundProperty, value); }
    public Color SelectionBackgroundColor { get => (Color)GetValue(SelectionBackgroundColorProperty); set => SetValue(SelectionBackgroundColorProperty, value); }
    public ICommand TapCommand { get => (ICommand)GetValue(TapCommandProperty); set => SetValue(TapCommandProperty, value); }
    public ICommand SelectionChangedCommand { get => (ICommand)GetValue(SelectionChangedCommandProperty); set => SetValue(SelectionChangedCommandProperty, value); }
    public ICommand LoadMoreCommand { get => (ICommand)GetValue(LoadMoreCommandProperty); set => SetValue(LoadMoreCommandProperty, value); }
    public object LoadMoreCommandParameter { get => GetValue(LoadMoreCommandParameterProperty); set => SetValue(LoadMoreCommandParameterProperty, value); }
    public LoadMoreOption LoadMoreOption { get => (LoadMoreOption)GetValue(LoadMoreOptionProperty); set => SetValue(LoadMoreOptionProperty, value); }
    public bool IsLazyLoading { get => (bool)GetValue(IsLazyLoadingProperty); set => SetValue(IsLazyLoadingProperty, value); }
    public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
    public bool IsScrollBarVisible { get => (bool)GetValue(IsScrollBarVisibleProperty); set => SetValue(IsScrollBarVisibleProperty, value); }
    public bool IsScrollingEnabled { get => (bool)GetValue(IsScrollingEnabledProperty); set => SetValue(IsScrollingEnabledProperty, value); }
    public bool AllowGroupExpandCollapse { get => (bool)GetValue(AllowGroupExpandCollapseProperty); set => SetValue(AllowGroupExpandCollapseProperty, value); }
    public bool IsStickyGroupHeader { get => (bool)GetValue(IsStickyGroupHeaderProperty); set => SetValue(IsStickyGroupHeaderProperty, value); }
    public DragStartMode DragStartMode { get => (DragStartMode)GetValue(DragStartModeProperty); set => SetValue(DragStartModeProperty, value); }

    /// <summary>The gesture that selects a row.</summary>
    public TouchGesture SelectionGesture { get => (TouchGesture)GetValue(SelectionGestureProperty); set => SetValue(SelectionGestureProperty, value); }

    /// <summary>Length in milliseconds of the expand/collapse animation of groups.</summary>
    public int GroupCollapseExpandAnimationLength { get; set; } = 150;

    public event EventHandler<ItemTappedEventArgs> ItemTapped;
    public event EventHandler<ItemLongPressEventArgs> ItemLongPress;
    public event EventHandler<ItemDraggingEventArgs> ItemDragging;
    public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;
    public event EventHandler<ItemSelectionChangingEventArgs> SelectionChanging;
    public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;

    /// <summary>Raised once the list is in the visual tree (hides VisualElement.Loaded, as the vendor's does).</summary>
    public new event EventHandler<ListViewLoadedEventArgs> Loaded;

    /// <summary>The rows the list shows, in order (group headers and records).</summary>
    internal IList<object> Rows => DataSource?.DisplayItems ?? (IList<object>)Array.Empty<object>();

    public void ExpandGroup(GroupResult group)
    {
        if (group != null)
            group.IsExpand = true;
    }

    public void CollapseAll() => SetAllGroups(DataSource?.Groups, false);

    /// <summary>Shows the rows again from the DataSource (new templates, sizes or data).</summary>
    public void RefreshView()
    {
        if (_view == null)
            return;
        _selector?.Clear();
        _view.ItemTemplate = null;
        _view.ItemTemplate = _selector;
        ShowRows();
    }

    /// <summary>Rebuilds the rows from startIndex to endIndex (in DisplayItems) from their data.</summary>
    public void RefreshItem(int startIndex = -1, int endIndex = -1, bool canReload = false)
    {
        if (canReload || startIndex < 0)
        {
            ShowRows();
            return;
        }
        var rows = Rows;
        foreach (var reference in _realized.ToList())
        {
            if (reference.TryGetTarget(out var view) && view.BindingContext != null)
            {
                var index = rows.IndexOf(view.BindingContext);
                if (index >= startIndex && index <= (endIndex < 0 ? startIndex : endIndex))
                {
                    var context = view.BindingContext;
                    view.BindingContext = null;
                    view.BindingContext = context;
                }
            }
        }
    }

    /// <summary>Measures and lays out the rows again (after the list's size changed).</summary>
    public void RefreshScrollDependentProperties()
    {
        ((IView)_view).InvalidateMeasure();
        InvalidateMeasure();
    }

    /// <summary>Measures the list inside its Padding; a bounded side takes the space it is given.</summary>
    protected override Size MeasureContent(double widthConstraint, double heightConstraint)
    {
        var padding = Padding;
        var size = ((IView)_view).Measure(
            Math.Max(0, widthConstraint - padding.HorizontalThickness),
            Math.Max(0, heightConstraint - padding.VerticalThickness));
        var width = double.IsInfinity(widthConstraint) ? size.Width + padding.HorizontalThickness : WidthRequest >= 0 ? WidthRequest : widthConstraint;
        var height = double.IsInfinity(heightConstraint) ? size.Height + padding.VerticalThickness : HeightRequest >= 0 ? HeightRequest : heightConstraint;
        return new Size(width, height);
    }

    /// <summary>Places the list inside its Padding.</summary>
    protected override Size ArrangeContent(Rect bounds)
    {
        var padding = Padding;
        ((IView)_view).Arrange(new Rect(
            bounds.X + padding.Left,
            bounds.Y + padding.Top,
            Math.Max(0, bounds.Width - padding.HorizontalThickness),
            Math.Max(0, bounds.Height - padding.VerticalThickness)));
        return bounds.Size;
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        UpdateHeaderAndFooter();
    }

    private void SetAllGroups(IEnumerable<GroupResult> groups, bool expand)
    {
        if (groups == null)
            return;
        foreach (var group in groups.ToList())
        {
            SetAllGroups(group.SubGroups, expand);
            group.IsExpand = expand;
        }
    }

    private void OnItemsSourceChanged()
    {
        if (DataSource != null)
            DataSource.Source = ItemsSource as IEnumerable;
    }

    private void OnDataSourceChanged(Syncfusion.Maui.DataSource.DataSource oldSource, Syncfusion.Maui.DataSource.DataSource newSource)
    {
        if (_view == null)
            return;
        if (_attached != null)
            _attached.ViewChanged -= OnViewChanged;
        _attached = newSource;
        if (oldSource != null && oldSource != newSource && oldSource.Source == ItemsSource)
            oldSource.Source = null;
        if (newSource != null)
        {
            newSource.ViewChanged += OnViewChanged;
            SetInheritedBindingContext(newSource, BindingContext);
            if (newSource.Source != ItemsSource)
                newSource.Source = ItemsSource as IEnumerable;
        }
        ShowRows();
    }

    private void OnViewChanged(object sender, EventArgs e)
    {
        var dispatcher = UiDispatcher;
        if (dispatcher != null && dispatcher.IsDispatchRequired)
            dispatcher.Dispatch(ShowRows);
        else
            ShowRows();
    }

    /// <summary>The UI thread's dispatcher, or null where there is none (no app running).</summary>
    private static IDispatcher UiDispatcher =>
        Microsoft.Maui.Dispatching.Dispatcher.GetForCurrentThread() ?? Application.Current?.Dispatcher;

    private void ShowRows()
    {
        _realized.RemoveAll(r => !r.TryGetTarget(out _));
        _view.ItemsSource = Rows.ToList();
    }

    private void UpdateLayout()
    {
        var spacing = Orientation == ItemsLayoutOrientation.Vertical
            ? ItemSpacing.Top + ItemSpacing.Bottom
            : ItemSpacing.Left + ItemSpacing.Right;
        // A grid of columns set on the list stays a grid; otherwise the rows form one line.
        _view.ItemsLayout = _view.ItemsLayout is GridItemsLayout grid
            ? new GridItemsLayout(grid.Span, Orientation) { VerticalItemSpacing = spacing, HorizontalItemSpacing = spacing }
            : new LinearItemsLayout(Orientation) { ItemSpacing = spacing };
    }

    private void UpdateHeaderAndFooter()
    {
        _view.HeaderTemplate = HeaderTemplate;
        _view.Header = HeaderTemplate != null ? BindingContext : null;
        _view.FooterTemplate = FooterTemplate;
        _view.Footer = FooterTemplate != null ? BindingContext : null;
    }

    // Rows: creating, tapping, pressing and dragging.

    /// <summary>Called for each row view the CollectionView creates: adds the gestures SfListView raises its events from.</summary>
    internal View PrepareRow(View view, bool isGroupHeader)
    {
        if (!isGroupHeader)
        {
            var margin = Orientation == ItemsLayoutOrientation.Vertical
                ? new Thickness(ItemSpacing.Left, 0, ItemSpacing.Right, 0)
                : new Thickness(0, ItemSpacing.Top, 0, ItemSpacing.Bottom);
            view.Margin = new Thickness(view.Margin.Left + margin.Left, view.Margin.Top + margin.Top, view.Margin.Right + margin.Right, view.Margin.Bottom + margin.Bottom);
            if (AutoFitMode == AutoFitMode.None && ItemSize > 0)
            {
                if (Orientation == ItemsLayoutOrientation.Vertical)
                    view.HeightRequest = ItemSize;
                else
                    view.WidthRequest = ItemSize;
            }
        }

        // Long press is timed between pointer press and release here, so ItemLongPress comes only
        // when a hold of 500 ms or more is let go. Syncfusion raises it once the hold is
        // recognised, while the finger is still down.
        DateTime pressedAt = default;
        var longPressRaised = false;
        var pointer = new PointerGestureRecognizer();
        pointer.PointerPressed += (_, _) => { pressedAt = DateTime.UtcNow; longPressRaised = false; };
        pointer.PointerReleased += (_, e) =>
        {
            if (pressedAt != default && DateTime.UtcNow - pressedAt >= TimeSpan.FromMilliseconds(500))
            {
                longPressRaised = true;
                OnRowLongPressed(view, e.GetPosition(view) ?? Point.Zero);
            }
            pressedAt = default;
        };
        view.GestureRecognizers.Add(pointer);

        var tap = new TapGestureRecognizer();
        tap.Tapped += (_, e) =>
        {
            if (longPressRaised)
            {
                longPressRaised = false;
                return;
            }
            OnRowTapped(view, e.GetPosition(view) ?? Point.Zero);
        };
        view.GestureRecognizers.Add(tap);

        var doubleTap = new TapGestureRecognizer { NumberOfTapsRequired = 2 };
        doubleTap.Tapped += (_, e) => OnRowDoubleTapped(view, e.GetPosition(view) ?? Point.Zero);
        view.GestureRecognizers.Add(doubleTap);

        // The drag recognizer covers the whole row for both OnHold and OnDragIndicator, and only
        // DragAction.Start and DragAction.Drop are raised. Syncfusion starts an OnDragIndicator
        // drag only from a drag indicator view in the item template, and also raises
        // DragAction.Dragging as the item moves.
        if (!isGroupHeader && DragStartMode != DragStartMode.None)
        {
            var drag = new DragGestureRecognizer();
            drag.DragStarting += (_, e) => OnDragStarting(view, e);
            view.GestureRecognizers.Add(drag);
            var drop = new DropGestureRecognizer();
            drop.Drop += (_, e) => OnDrop(view, e);
            view.GestureRecognizers.Add(drop);
        }

        _realized.Add(new WeakReference<View>(view));
        view.BindingContextChanged += (_, _) => UpdateSelectionVisual(view);
        return view;
    }

    private void OnRowTapped(View view, Point position)
    {
        var item = view.BindingContext;
        var itemType = item is GroupResult ? ItemType.GroupHeader : ItemType.Record;
        var args = new ItemTappedEventArgs(itemType, item, position);
        ItemTapped?.Invoke(this, args);
        if (args.Handled)
            return;

        if (item is GroupResult group)
        {
            if (AllowGroupExpandCollapse)
                group.IsExpand = !group.IsExpand;
            return;
        }

        if (TapCommand?.CanExecute(item) == true)
            TapCommand.Execute(item);
        if (SelectionGesture == TouchGesture.Tap)
            SelectByGesture(item);
    }

    private void OnRowDoubleTapped(View view, Point position)
    {
        var item = view.BindingContext;
        if (item is not GroupResult && SelectionGesture == TouchGesture.DoubleTap)
            SelectByGesture(item);
    }

    private void OnRowLongPressed(View view, Point position)
    {
        var item = view.BindingContext;
        var args = new ItemLongPressEventArgs(item is GroupResult ? ItemType.GroupHeader : ItemType.Record, item, position);
        ItemLongPress?.Invoke(this, args);
        if (!args.Handled && item is not GroupResult && SelectionGesture == TouchGesture.LongPress)
            SelectByGesture(item);
    }

    private void OnDragStarting(View view, DragStartingEventArgs e)
    {
        _dragItem = view.BindingContext;
        var index = Rows.IndexOf(_dragItem);
        var args = new ItemDraggingEventArgs(DragAction.Start, _dragItem, index, index);
        ItemDragging?.Invoke(this, args);
        if (args.Cancel)
        {
            e.Cancel = true;
            _dragItem = null;
        }
    }

    private void OnDrop(View target, DropEventArgs e)
    {
        var item = _dragItem;
        _dragItem = null;
        if (item == null)
            return;
        var rows = Rows;
        var oldIndex = rows.IndexOf(item);
        var newIndex = rows.IndexOf(target.BindingContext);
        var args = new ItemDraggingEventArgs(DragAction.Drop, item, oldIndex, newIndex);
        ItemDragging?.Invoke(this, args);
        e.Handled = true;
        if (args.Cancel || args.Handled || oldIndex < 0 || newIndex < 0 || oldIndex == newIndex)
            return;
        // Moves the record in the source itself, when it is a list, so the new order stays.
        if (ItemsSource is IList list && !list.IsReadOnly && !list.IsFixedSize)
        {
            var sourceNew = list.IndexOf(target.BindingContext);
            if (sourceNew < 0)
                return;
            list.Remove(item);
            list.Insert(sourceNew, item);
            if (ItemsSource is not INotifyCollectionChanged)
                DataSource?.Refresh();
        }
    }

    // Scrolling and loading more.

    private void OnScrolled(object sender, ItemsViewScrolledEventArgs e)
    {
        var speed = Math.Abs(Orientation == ItemsLayoutOrientation.Vertical ? e.VerticalDelta : e.HorizontalDelta);
        SetScrollState(speed > 40 ? ListViewScrollState.Fling
            : _scrollState == ListViewScrollState.Idle ? ListViewScrollState.Dragging
            : ListViewScrollState.Scrolling);
        var generation = ++_scrollGeneration;
        // The list is idle again once no scroll has been reported for a short while.
        var dispatcher = UiDispatcher;
        if (dispatcher != null)
        {
            dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(200), () =>
            {
                if (generation == _scrollGeneration)
                    SetScrollState(ListViewScrollState.Idle);
            });
        }
    }

    private void SetScrollState(ListViewScrollState state)
    {
        if (_scrollState == state)
            return;
        _scrollState = state;
        ScrollStateChanged?.Invoke(this, new ScrollStateChangedEventArgs(state));
    }

    private void OnRemainingItemsThresholdReached(object sender, EventArgs e)
    {
        // Reaching the end loads more on its own with Auto and AutoOnScroll, never while a load is running.
        if (IsLazyLoading || LoadMoreOption is LoadMoreOption.None or LoadMoreOption.Manual)
            return;
        var parameter = LoadMoreCommandParameter;
        if (LoadMoreCommand?.CanExecute(parameter) == true)
            LoadMoreCommand.Execute(parameter);
    }

    // Selection.

    private ObservableCollection<object> CreateSelectedItems()
    {
        var items = new ObservableCollection<object>();
        items.CollectionChanged += OnSelectedItemsCollectionChanged;
        return items;
    }

    private void OnSelectedItemsChanged(ObservableCollection<object> oldItems, ObservableCollection<object> newItems)
    {
        if (oldItems != null)
            oldItems.CollectionChanged -= OnSelectedItemsCollectionChanged;
        if (newItems != null)
            newItems.CollectionChanged += OnSelectedItemsCollectionChanged;
        UpdateSelectionVisuals();
    }

    private void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => UpdateSelectionVisuals();

    private void OnSelectionModeChanged()
    {
        if (SelectionMode == SelectionMode.None)
            ChangeSelection(Array.Empty<object>());
        else if (SelectionMode != SelectionMode.Multiple && SelectedItems.Count > 1)
            ChangeSelection(new[] { SelectedItems.Last() });
    }

    private void OnSelectedItemChanged(object oldItem, object newItem)
    {
        if (_updatingSelection)
            return;
        // Set from outside (a binding or the code): the selection follows it.
        _updatingSelection = true;
        try
        {
            if (SelectionMode != SelectionMode.Multiple)
                SelectedItems.Clear();
            if (newItem != null && !SelectedItems.Contains(newItem))
                SelectedItems.Add(newItem);
        }
        finally
        {
            _updatingSelection = false;
        }
    }

    private void SelectByGesture(object item)
    {
        switch (SelectionMode)
        {
            case SelectionMode.None:
                return;
            case SelectionMode.Single:
                if (!Equals(SelectedItem, item) || SelectedItems.Count != 1)
                    ChangeSelection(new[] { item });
                break;
            case SelectionMode.SingleDeselect:
                ChangeSelection(SelectedItems.Contains(item) ? Array.Empty<object>() : new[] { item });
                break;
            case SelectionMode.Multiple:
                var next = SelectedItems.ToList();
                if (!next.Remove(item))
                    next.Add(item);
                ChangeSelection(next);
                break;
        }
    }

    private void ChangeSelection(IList<object> selection)
    {
        var added = selection.Where(i => !SelectedItems.Contains(i)).ToList();
        var removed = SelectedItems.Where(i => !selection.Contains(i)).ToList();
        if (added.Count == 0 && removed.Count == 0)
            return;
        var changing = new ItemSelectionChangingEventArgs(added, removed);
        SelectionChanging?.Invoke(this, changing);
        if (changing.Cancel)
            return;

        _updatingSelection = true;
        try
        {
            foreach (var item in removed)
                SelectedItems.Remove(item);
            foreach (var item in added)
                SelectedItems.Add(item);
            SelectedItem = added.LastOrDefault() ?? SelectedItems.LastOrDefault();
        }
        finally
        {
            _updatingSelection = false;
        }

        var changed = new ItemSelectionChangedEventArgs(added, removed);
        SelectionChanged?.Invoke(this, changed);
        if (SelectionChangedCommand?.CanExecute(SelectedItem) == true)
            SelectionChangedCommand.Execute(SelectedItem);
    }

    private void UpdateSelectionVisuals()
    {
        foreach (var reference in _realized.ToList())
        {
            if (reference.TryGetTarget(out var view))
                UpdateSelectionVisual(view);
        }
    }

    private static readonly BindableProperty UnselectedBackgroundProperty =
        BindableProperty.CreateAttached("UnselectedBackground", typeof(Brush), typeof(SfListView), null);

    private void UpdateSelectionVisual(View view)
    {
        if (view.BindingContext is GroupResult)
            return;
        var selected = view.BindingContext != null && SelectedItems.Contains(view.BindingContext);
        var marked = view.IsSet(UnselectedBackgroundProperty);
        if (selected && SelectionBackground != null)
        {
            // Remembers the row's own background (null when it had none set) to put back on deselection.
            if (!marked)
                view.SetValue(UnselectedBackgroundProperty, view.IsSet(VisualElement.BackgroundProperty) ? view.Background : null);
            view.Background = SelectionBackground;
        }
        else if (marked)
        {
            if (view.GetValue(UnselectedBackgroundProperty) is Brush own)
                view.Background = own;
            else
                view.ClearValue(VisualElement.BackgroundProperty);
            view.ClearValue(UnselectedBackgroundProperty);
        }
    }

    /// <summary>Chooses the template of each row: GroupHeaderTemplate for group headers, ItemTemplate (or its selector's choice) for records.</summary>
    private sealed class RowTemplateSelector : DataTemplateSelector
    {
        private readonly SfListView _owner;
        private readonly Dictionary<DataTemplate, DataTemplate> _wrapped = new();
        private DataTemplate _defaultGroupHeader;
        private DataTemplate _defaultItem;

        public RowTemplateSelector(SfListView owner) => _owner = owner;

        public void Clear() => _wrapped.Clear();

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var isGroupHeader = item is GroupResult;
            var template = isGroupHeader ? _owner.GroupHeaderTemplate : _owner.ItemTemplate;
            while (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, _owner);
            template ??= isGroupHeader
                ? _defaultGroupHeader ??= new DataTemplate(() => { var label = new Label(); label.SetBinding(Label.TextProperty, new Binding(nameof(GroupResult.Key))); return label; })
                : _defaultItem ??= new DataTemplate(() => { var label = new Label(); label.SetBinding(Label.TextProperty, new Binding(".")); return label; });

            if (!_wrapped.TryGetValue(template, out var wrapped))
            {
                var inner = template;
                wrapped = new DataTemplate(() =>
                {
                    var content = inner.CreateContent();
                    var view = content as View ?? (content as ViewCell)?.View ?? new ContentView();
                    return _owner.PrepareRow(view, isGroupHeader);
                });
                _wrapped[template] = wrapped;
            }
            return wrapped;
        }
    }
}
