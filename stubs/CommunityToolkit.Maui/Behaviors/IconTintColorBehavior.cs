// Stand-in for CommunityToolkit.Maui's IconTintColorBehavior (the package is not served): tints the
// icon of an Image, ImageButton or Button. Recolouring bitmap pixels is platform work; what the shared
// layer can recolour is a font glyph icon, whose colour is set to TintColor here.
namespace CommunityToolkit.Maui.Behaviors;

public partial class IconTintColorBehavior : Behavior<View>
{
    public static readonly BindableProperty TintColorProperty =
        BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(IconTintColorBehavior), propertyChanged: (b, _, _) => ((IconTintColorBehavior)b).ApplyTint());

    private View _element;

    public Color TintColor { get => (Color)GetValue(TintColorProperty); set => SetValue(TintColorProperty, value); }

    protected override void OnAttachedTo(View bindable)
    {
        base.OnAttachedTo(bindable);
        _element = bindable;
        bindable.PropertyChanged += OnElementPropertyChanged;
        ApplyTint();
    }

    protected override void OnDetachingFrom(View bindable)
    {
        bindable.PropertyChanged -= OnElementPropertyChanged;
        _element = null;
        base.OnDetachingFrom(bindable);
    }

    private void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(Image.Source) or nameof(Button.ImageSource))
            ApplyTint();
    }

    private void ApplyTint()
    {
        var source = _element switch
        {
            Image image => image.Source,
            ImageButton imageButton => imageButton.Source,
            Button button => button.ImageSource,
            _ => null,
        };
        if (source is FontImageSource glyph && TintColor != null && glyph.Color != TintColor)
            glyph.Color = TintColor;
    }
}
