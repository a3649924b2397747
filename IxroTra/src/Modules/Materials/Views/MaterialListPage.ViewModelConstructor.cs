/*
 * Builds the material list page, taking its view model through the constructor and binding to it.
 */
using IxroTra.Modules.Materials.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Materials.Views;

public partial class MaterialListPage : BasePage
{
	public MaterialListPage(MaterialListViewModel viewModel)
	{
		InitializeComponent();
		
		BindingContext = viewModel;
	}
}
