// Stand-in for Syncfusion.Maui.Core's ShimmerView (namespace Syncfusion.Maui.Shimmer; the package is not
// served): one placeholder bar (a rounded box) inside an SfShimmer's CustomView, drawn in the shimmer's
// Fill unless it has its own background colour.
namespace Syncfusion.Maui.Shimmer;

public partial class ShimmerView : ContentView
{
    private readonly BoxView _shape = new() { CornerRadius = 4 };

    public ShimmerView()
    {
        Content = _shape;
    }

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
}
