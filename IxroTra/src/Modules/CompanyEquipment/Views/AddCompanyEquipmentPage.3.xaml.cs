using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.CompanyEquipment.Views;

public partial class AddCompanyEquipmentPage : BasePage
{
}
