using IxroTra.Modules.DocsAndImages.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.DocsAndImages.Views
{
    public partial class DocsImagesListPage : BasePage
    {
        
    }
}
