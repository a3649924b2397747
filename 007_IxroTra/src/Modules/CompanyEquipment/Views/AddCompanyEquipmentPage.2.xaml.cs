using IxroTra.Commons.Enums;
using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.ViewModels;

namespace IxroTra.Modules.CompanyEquipment.Views;
public partial class AddCompanyEquipmentPage : BasePage
{
}
