/*
 * Shows a non-interactive, separator-free list of SkeletonCount placeholder rows, and rebuilds its
 * items source whenever the count changes.
 */
using IxroTra.Helpers;

namespace IxroTra.CustomControls;

public class SkeletonListView : ListView
{
    /// <summary>
    /// Default 2 never raises propertyChanged, so the constructors fill the rows for the default
    /// value.
    /// </summary>
    public static readonly BindableProperty SkeletonCountProperty =
        BindableProperty.Create(
            nameof(SkeletonCount),
            typeof(int),
            typeof(SkeletonListView),
            2,
            propertyChanged: OnSkeletonCountChanged);

    public SkeletonListView()
    {
        InitializeComponent();
    }

    public SkeletonListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy)
    {
        InitializeComponent();
    }

    /// <summary>
    /// Both constructors call this. InputTransparent keeps taps from reaching the placeholder rows.
    /// </summary>
    private void InitializeComponent()
    {
        SeparatorVisibility = SeparatorVisibility.None;
        HasUnevenRows = true;
        InputTransparent = true;
        BackgroundColor = ColorsHelper.BritetecWhite;
        SetConstantItemsSource(SkeletonCount);
    }

    public int SkeletonCount
    {
        get => (int)GetValue(SkeletonCountProperty);
        set => SetValue(SkeletonCountProperty, value);
    }

    private static void OnSkeletonCountChanged(BindableObject bindable, object oldValue, object newValue)
    {
        ((SkeletonListView)bindable).SetConstantItemsSource((int)newValue);
    }

    private void SetConstantItemsSource(int elementCount)
    {
        // The values are all zero, so only the count matters: a SkeletonCount of 3 gives [0, 0,
        // 0]. A negative count makes Enumerable.Repeat throw ArgumentOutOfRangeException.
        var newItemsSource = Enumerable.Repeat(0, elementCount).ToList();
        ItemsSource = newItemsSource;
    }
}
