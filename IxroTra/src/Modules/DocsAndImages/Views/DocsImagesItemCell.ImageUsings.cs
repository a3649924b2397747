using Microsoft.Maui.Controls;
using Prism.Events;
using FFImageLoading.Transformations;

namespace IxroTra.Modules.DocsAndImages.Views
{
    public partial class DocsImagesItemCell : ContentView
    {
    }
}
