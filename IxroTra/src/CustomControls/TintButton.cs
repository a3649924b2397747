/*
 * A Button with a TintColor bindable property, default Colors.Black. Each change replaces all of
 * the button's behaviors with a single IconTintColorBehavior carrying the current color.
 */
using CommunityToolkit.Maui.Behaviors;

namespace IxroTra.CustomControls;
public class TintButton : Button
{
    public TintButton()
    {
    }

    public static readonly BindableProperty? TintColorProperty =
       BindableProperty.Create(
           propertyName: "TintColor",
           returnType: typeof(Color),
           declaringType: typeof(TintButton),
           defaultValue: Colors.Black,
           propertyChanged: OnTintColorSet, defaultBindingMode: BindingMode.OneWay);

    public Color TintColor
    {
        get => (Color)GetValue(TintColorProperty!);
        set => SetValue(TintColorProperty, value);
    }

    static void OnTintColorSet(BindableObject bindableObject, object oldValue, object newValue)
        => (bindableObject as TintButton).SetTintColor((Color)newValue);

    void SetTintColor(Color value)
    {
        // Clearing removes every behavior on the button, including any attached elsewhere, so only
        // the tint behavior remains.
        Behaviors.Clear();
        // This reads the TintColor property rather than the value argument; when called from the
        // changed callback, the property already holds the new color.
        Behaviors.Add(new IconTintColorBehavior { TintColor = TintColor });
    }
}
