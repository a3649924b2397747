using IxroTra.Commons.Enums;
using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.CompanyEquipment.Views;
public partial class AddCompanyEquipmentPage : BasePage
{
}
