using CommunityToolkit.Maui.Behaviors;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.Signatures.Views;

/// <summary>
/// Represents the SignaturePurchaseOrderPage.
/// </summary>
public partial class SignaturePurchaseOrderPage : BasePage
{
    /// <summary>
    /// Page constructor.
    /// </summary>
    /// <param name="viewModel">Page ViewModel to be injected.</param>
    public SignaturePurchaseOrderPage(BaseViewModel viewModel)
        : base(viewModel)
    {
    }
}
