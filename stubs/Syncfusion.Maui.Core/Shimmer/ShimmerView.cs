// Stand-in for Syncfusion.Maui.Core's ShimmerView (namespace Syncfusion.Maui.Shimmer; the package is not
// served): one placeholder shape inside an SfShimmer's CustomView, drawn in the shimmer's Fill unless it
// has its own background colour.
namespace Syncfusion.Maui.Shimmer;

public enum ShimmerShapeType
{
    Rectangle,
    RoundedRectangle,
    Circle,
}

public partial class ShimmerView : ContentView
{
    public static readonly BindableProperty ShapeTypeProperty =
        BindableProperty.Create(nameof(ShapeType), typeof(ShimmerShapeType), typeof(ShimmerView), ShimmerShapeType.RoundedRectangle, propertyChanged: (b, _, _) => ((ShimmerView)b).UpdateShape());

    private readonly BoxView _shape = new();

    public ShimmerView()
    {
        Content = _shape;
        UpdateShape();
        SizeChanged += (_, _) => UpdateShape();
    }

    public ShimmerShapeType ShapeType { get => (ShimmerShapeType)GetValue(ShapeTypeProperty); set => SetValue(ShapeTypeProperty, value); }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        // Takes the fill of the shimmer it sits in.
        Element parent = Parent;
        while (parent != null && parent is not SfShimmer)
            parent = parent.Parent;
        if (parent is SfShimmer shimmer)
            ApplyFill(shimmer.Fill);
    }

    internal void ApplyFill(Brush fill)
    {
        _shape.Background = BackgroundColor ?? (Brush)fill;
    }

    private void UpdateShape()
    {
        _shape.CornerRadius = ShapeType switch
        {
            ShimmerShapeType.Circle => Math.Max(Math.Min(Width, Height), 0) / 2,
            ShimmerShapeType.RoundedRectangle => 4,
            _ => 0,
        };
    }
}
