// Stand-in for FFImageLoading.Maui's CachedImage (the package is not served): a MAUI Image (MAUI loads
// and caches image sources itself) that applies the transformations named in XAML; a crop
// transformation fills the view with the image, cropped around its centre.
using FFImageLoading.Transformations;

namespace FFImageLoading.Maui;

public partial class CachedImage : Image
{
    public static readonly BindableProperty DownsampleToViewSizeProperty =
        BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

    public CachedImage()
    {
        Transformations = new List<ITransformation>();
    }

    /// <summary>Whether the image is decoded at the view's size rather than its own (MAUI's image loading sizes it for the view).</summary>
    public bool DownsampleToViewSize { get => (bool)GetValue(DownsampleToViewSizeProperty); set => SetValue(DownsampleToViewSizeProperty, value); }

    private List<ITransformation> _transformations;

    /// <summary>The transformations applied to the image, in order.</summary>
    public List<ITransformation> Transformations
    {
        get => _transformations;
        set
        {
            _transformations = value ?? new List<ITransformation>();
            ApplyTransformations();
        }
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        ApplyTransformations();
    }

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == SourceProperty.PropertyName)
            ApplyTransformations();
    }

    /// <summary>Applies the transformations the view can show: a crop fills the view around the crop's centre.</summary>
    public void ApplyTransformations()
    {
        if (_transformations == null)
            return;
        if (_transformations.OfType<CropTransformation>().Any())
            Aspect = Aspect.AspectFill;
    }
}
