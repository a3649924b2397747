using CommunityToolkit.Maui.Storage;
using IxroTra.Commons.Enums.KeyValueItem;
using IxroTra.Models.ModuleWorkOrder.WorkOrder;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.MVVM.Directors;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Workorder.Views;

public partial class EditLaborPage : BasePage
{
	private Label PayTypeDescription;
}
