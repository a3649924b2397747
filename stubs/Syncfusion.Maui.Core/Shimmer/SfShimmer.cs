// Stand-in for Syncfusion.Maui.Core's SfShimmer (namespace Syncfusion.Maui.Shimmer; the package is not
// served): while IsActive it shows its CustomView (or, without one, a placeholder drawn for its Type)
// in the Fill colour; otherwise it shows its Content. Built on a ContentView whose control template
// holds both.
namespace Syncfusion.Maui.Shimmer;

/// <summary>The built-in placeholder layouts (the app's XAML also names SearchListView).</summary>
public enum ShimmerType
{
    CirclePersona,
    SquarePersona,
    Profile,
    Article,
    Video,
    Feed,
    Shopping,
    SearchListView,
}

[ContentProperty(nameof(Content))]
public partial class SfShimmer : ContentView
{
    public static readonly BindableProperty IsActiveProperty =
        BindableProperty.Create(nameof(IsActive), typeof(bool), typeof(SfShimmer), true, propertyChanged: (b, _, _) => ((SfShimmer)b).UpdateState());

    public static readonly BindableProperty CustomViewProperty =
        BindableProperty.Create(nameof(CustomView), typeof(View), typeof(SfShimmer), propertyChanged: (b, _, _) => ((SfShimmer)b).UpdateState());

    public static readonly BindableProperty FillProperty =
        BindableProperty.Create(nameof(Fill), typeof(Brush), typeof(SfShimmer), new SolidColorBrush(Color.FromArgb("#F3F2F1")), propertyChanged: (b, _, _) => ((SfShimmer)b).UpdateFill());

    public static readonly BindableProperty TypeProperty =
        BindableProperty.Create(nameof(Type), typeof(ShimmerType), typeof(SfShimmer), ShimmerType.CirclePersona, propertyChanged: (b, _, _) => ((SfShimmer)b).UpdateState());

    private readonly ContentPresenter _contentPresenter = new();
    private readonly ContentView _placeholderHost = new();

    public SfShimmer()
    {
        ControlTemplate = new ControlTemplate(() =>
        {
            var grid = new Grid();
            grid.Children.Add(_contentPresenter);
            grid.Children.Add(_placeholderHost);
            return grid;
        });
        UpdateState();
    }

    public bool IsActive { get => (bool)GetValue(IsActiveProperty); set => SetValue(IsActiveProperty, value); }
    public View CustomView { get => (View)GetValue(CustomViewProperty); set => SetValue(CustomViewProperty, value); }
    public Brush Fill { get => (Brush)GetValue(FillProperty); set => SetValue(FillProperty, value); }
    public ShimmerType Type { get => (ShimmerType)GetValue(TypeProperty); set => SetValue(TypeProperty, value); }

    /// <summary>
    /// This stub shows a still placeholder with no moving wave, unlike Syncfusion's SfShimmer,
    /// which animates a wave across the placeholder while it is active.
    /// </summary>
    private void UpdateState()
    {
        _contentPresenter.IsVisible = !IsActive;
        _placeholderHost.IsVisible = IsActive;
        var placeholder = IsActive ? CustomView ?? BuildPlaceholder(Type) : null;
        if (!ReferenceEquals(_placeholderHost.Content, placeholder))
            _placeholderHost.Content = placeholder;
        UpdateFill();
    }

    /// <summary>Paints the placeholder's shimmer views and boxes in Fill.</summary>
    private void UpdateFill()
    {
        if (_placeholderHost.Content is not View placeholder)
            return;
        foreach (var element in new[] { placeholder }.Concat(placeholder.GetVisualTreeDescendants().OfType<View>()))
        {
            if (element is ShimmerView shimmerView)
                shimmerView.ApplyFill(Fill);
            else if (element is BoxView box && box.StyleId == PlaceholderStyleId)
                box.Background = Fill;
        }
    }

    private const string PlaceholderStyleId = "SfShimmerPlaceholder";

    /// <summary>A simple drawing of the type's layout: a round or square picture where it has one, and lines of text.</summary>
    private static View BuildPlaceholder(ShimmerType type)
    {
        var lines = new VerticalStackLayout { Spacing = 8, VerticalOptions = LayoutOptions.Center };
        var lineCount = type is ShimmerType.Article or ShimmerType.Feed ? 4 : type == ShimmerType.SearchListView ? 2 : 3;
        for (var i = 0; i < lineCount; i++)
            lines.Children.Add(Box(i == lineCount - 1 ? 0.6 : 1, 12, 4));
        var layout = new Grid { ColumnSpacing = 12, Padding = 12 };
        layout.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto));
        layout.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        if (type is ShimmerType.CirclePersona or ShimmerType.SquarePersona or ShimmerType.Profile or ShimmerType.Shopping or ShimmerType.Video)
        {
            var picture = Box(0, 48, type == ShimmerType.CirclePersona || type == ShimmerType.Profile ? 24 : 4);
            picture.WidthRequest = 48;
            layout.Add(picture, 0, 0);
        }
        layout.Add(lines, 1, 0);
        return layout;

        static BoxView Box(double widthFactor, double height, double cornerRadius) => new()
        {
            StyleId = PlaceholderStyleId,
            HeightRequest = height,
            CornerRadius = cornerRadius,
            HorizontalOptions = widthFactor is 0 or 1 ? LayoutOptions.Fill : LayoutOptions.Start,
            WidthRequest = widthFactor is 0 or 1 ? -1 : 200 * widthFactor,
        };
    }
}
