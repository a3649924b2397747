using CommunityToolkit.Maui.Views;
using IxroTra.Commons.Helpers;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Signatures.ViewModels;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignaturePurchaseOrderPage : BasePage
{
}
