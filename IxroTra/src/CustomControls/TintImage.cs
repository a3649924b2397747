/*
 * An Image that fits its content with AspectFit by default and tints it through an
 * IconTintColorBehavior driven by TintColor. Changing TintColor replaces all behaviors with a new
 * tint behavior. Changing Source re-applies the tint shortly afterwards on the main thread, so a
 * newly set image is tinted as well.
 */
using CommunityToolkit.Maui.Behaviors;
using IxroTra.Helpers;
using System.Threading.Tasks;

namespace IxroTra.CustomControls;
public class TintImage : Image
{
    public TintImage()
    {
        Aspect = Aspect.AspectFit;
    }

    public static readonly BindableProperty? TintColorProperty =
       BindableProperty.Create(
           propertyName: "TintColor",
           returnType: typeof(Color),
           declaringType: typeof(TintImage),
           defaultValue: Colors.Black,
           propertyChanged: OnTintColorSet, defaultBindingMode: BindingMode.OneWay);

    public Color TintColor
    {
        get => (Color)GetValue(TintColorProperty!);
        set => SetValue(TintColorProperty, value);
    }

    static void OnTintColorSet(BindableObject bindableObject, object oldValue, object newValue)
        => (bindableObject as TintImage).SetTintColor((Color)newValue);

    void SetTintColor(Color value)
    {
        // As with the button, every attached behavior is dropped before the tint behavior is
        // added.
        Behaviors.Clear();
        Behaviors.Add(new IconTintColorBehavior { TintColor = TintColor });
    }

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // After a Source change, the behavior is rebuilt on the main thread after a 5 ms delay, so
        // the current tint is applied again to the new source.
        if (propertyName == nameof(Source))
        {
            MainThreadHelper.BeginInvokeOnMainThread(async () =>
            {
                await Task.Delay(5);
                SetTintColor(TintColor);
            });
        }
    }
}
