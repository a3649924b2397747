namespace Syncfusion.Maui.PdfToImageConverter
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
    }
}
