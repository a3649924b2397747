using Prism.Navigation;
using Syncfusion.Maui.ListView;
using Microsoft.Maui.Controls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.Models;
using IxroTra.Modules.CompanyEquipment.Views.CustomControl;
using IxroTra.Strings;


namespace IxroTra.Modules.CompanyEquipment.Views;

public partial class CompanyEquipmentDetailPage : BasePage
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CompanyEquipmentDetailPage" /> class.
    /// </summary>
    public CompanyEquipmentDetailPage(CompanyEquipmentDetailViewModel viewModel) : base()
    {
        InitializeComponent();
    }
    
    /// <summary>
    /// Back Button pressed override function 
    /// </summary>
    /// <returns></returns>
    public override bool OnBackButtonPressedCallback()
    {
		// Without this view model as binding context, nothing runs.
		if (BindingContext is CompanyEquipmentDetailViewModel viewModel)
		{
            // Hardware back runs the same command as the close image, so both ways of leaving the
            // page behave alike.
            viewModel.CloseImageClickedCommand.Execute(null);
        }

        // True is returned in both cases.
        return true;
    }
}
