using IxroTra.Commons.Constants;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Signatures.ViewModels;

namespace IxroTra.Modules.Signatures.Views;
public partial class SignatureCompanyEquipmentListPage : BasePage
{
}
