/*
 * Page whose code only loads its XAML-declared layout.
 */
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.DocsAndImages.Views;

public partial class UnSupportedDocPreviewPage : BasePage
{
    public UnSupportedDocPreviewPage()
    {
        // Builds the markup-declared UI; without it the page is empty.
        InitializeComponent();
    }
}
