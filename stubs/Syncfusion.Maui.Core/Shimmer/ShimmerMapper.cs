// Stand-in for the ShimmerMapper the app's BasePage reads (under "using Syncfusion.Maui.Shimmer", the
// only namespace it names for it; no other definition exists): a resource that tells BasePage to put a
// placeholder label of Size in a shimmer's grid when Item is 1.
namespace Syncfusion.Maui.Shimmer;

public partial class ShimmerMapper : View
{
    public static readonly BindableProperty ItemProperty =
        BindableProperty.Create(nameof(Item), typeof(int), typeof(ShimmerMapper), 0);

    public static readonly BindableProperty SizeProperty =
        BindableProperty.Create(nameof(Size), typeof(Size), typeof(ShimmerMapper), Size.Zero);

    /// <summary>1 asks for a placeholder; any other value asks for none.</summary>
    public int Item { get => (int)GetValue(ItemProperty); set => SetValue(ItemProperty, value); }

    /// <summary>The size of the placeholder.</summary>
    public Size Size { get => (Size)GetValue(SizeProperty); set => SetValue(SizeProperty, value); }
}
