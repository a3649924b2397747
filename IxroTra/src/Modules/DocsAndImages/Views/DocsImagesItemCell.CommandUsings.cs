using Prism.Commands;
using IxroTra.Commons;
using IxroTra.Models;
using IxroTra.Modules.DocsAndImages.ViewModels;

namespace IxroTra.Modules.DocsAndImages.Views;

public partial class DocsImagesItemCell : ContentView
{

}
