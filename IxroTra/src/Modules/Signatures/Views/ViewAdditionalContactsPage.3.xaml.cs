using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Signatures.Views;

public partial class ViewAdditionalContactsPage : BasePage
{
}
