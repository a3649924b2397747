/*
 * Adds two bindable Color properties, a start and an end, to a StackLayout. Both default to
 * Transparent and are only stored, read and written through the bindable-property system.
 */
namespace IxroTra.CustomControls;

public class GradientStackLayout : StackLayout
{
    /// <summary>
    /// Registered under the wrapper property's name so bindings, styles and XAML can address it as
    /// BackgroundColorStart.
    /// </summary>
    public static readonly BindableProperty BackgroundColorStartProperty =
        BindableProperty.Create(nameof(BackgroundColorStart),
            typeof(Color), typeof(GradientStackLayout), defaultValue: Microsoft.Maui.Graphics.Colors.Transparent, defaultValueCreator: null);

    public Color BackgroundColorStart
    {
        // The cast holds because the property was created with type Color.
        get => (Color)GetValue(BackgroundColorStartProperty);
        set => SetValue(BackgroundColorStartProperty, value);
    }

    /// <summary>
    /// Mirrors the start property: same owner type and Transparent default.
    /// </summary>
    public static readonly BindableProperty BackgroundColorEndProperty =
        BindableProperty.Create(nameof(BackgroundColorEnd),
            typeof(Color), typeof(GradientStackLayout), defaultValue: Microsoft.Maui.Graphics.Colors.Transparent, defaultValueCreator: null);
    public Color BackgroundColorEnd
    {
        get => (Color)GetValue(BackgroundColorEndProperty);
        set => SetValue(BackgroundColorEndProperty, value);
    }

    public GradientStackLayout()
    {
        
    }
}
