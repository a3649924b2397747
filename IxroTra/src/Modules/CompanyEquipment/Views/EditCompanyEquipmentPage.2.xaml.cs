using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.CompanyEquipment.Views;

public partial class EditCompanyEquipmentPage : BasePage
{
}
