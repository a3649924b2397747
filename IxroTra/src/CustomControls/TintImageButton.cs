/*
 * An ImageButton with a TintColor bindable property, default Colors.Black; each change replaces
 * all of the control's behaviors with one IconTintColorBehavior carrying the current color. A
 * Source change does not re-apply the tint here.
 */
using CommunityToolkit.Maui.Behaviors;

namespace IxroTra.CustomControls;
public class TintImageButton : ImageButton
{
    public TintImageButton()
    {
    }

    public static readonly BindableProperty? TintColorProperty =
       BindableProperty.Create(
           propertyName: "TintColor",
           returnType: typeof(Color),
           declaringType: typeof(TintImageButton),
           defaultValue: Colors.Black,
           propertyChanged: OnTintColorSet, defaultBindingMode: BindingMode.OneWay);

    public Color TintColor
    {
        get => (Color)GetValue(TintColorProperty!);
        set => SetValue(TintColorProperty, value);
    }

    static void OnTintColorSet(BindableObject bindableObject, object oldValue, object newValue)
        => (bindableObject as TintImageButton).SetTintColor((Color)newValue);

    void SetTintColor(Color value)
    {
        // Behaviors added elsewhere are removed whenever the color changes, leaving the tint
        // behavior as the only one.
        Behaviors.Clear();
        Behaviors.Add(new IconTintColorBehavior { TintColor = TintColor });
    }
}
