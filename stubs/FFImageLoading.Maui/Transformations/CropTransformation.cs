// Stand-in for FFImageLoading.Transformations' CropTransformation and ITransformation (the package is not
// served): the app's XAML uses the crop with its defaults, which crop the image to the view's shape
// around the image's centre.
namespace FFImageLoading.Transformations;

public partial interface ITransformation
{
    string Key { get; }
}

public partial class CropTransformation : ITransformation
{
    public string Key => "CropTransformation";
}
