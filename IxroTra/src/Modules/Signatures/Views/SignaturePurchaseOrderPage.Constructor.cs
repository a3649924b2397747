using CommunityToolkit.Maui.Behaviors;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Signatures.ViewModels;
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
    public SignaturePurchaseOrderPage(SignaturePurchaseOrderViewModel viewModel)
        : this()
    {
        BindingContext = viewModel;
    }
}
