using IxroTra.Resources.Localization;
using IxroTra.Modules.Customer.ViewModels;
using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Services;
using IxroTra.Services.Device;
using IxroTra.Services.Utility;
using IxroTra.Views;

using IxroTra.Services.Sync.WorkOrderSync;
using Microsoft.Maui.Controls;

namespace IxroTra.Modules.CompanyEquipment.Views;

public partial class AddCompanyEquipmentPage : BasePage
{
}
