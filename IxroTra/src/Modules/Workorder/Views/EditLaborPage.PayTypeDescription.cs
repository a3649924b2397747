/*
 * Adds a private Label field to the partial EditLaborPage page class.
 */
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Workorder.Views;

public partial class EditLaborPage : BasePage
{
	private Label PayTypeDescription;
}
