using IxroTra.Modules.OtherCharges.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.OtherCharges.Views;

/// <summary>
/// One other charge of a work order: its item, phase and cost type (job work orders), editable
/// and deletable while unbilled.
/// </summary>
public partial class ViewAndEditOtherChargePage : BasePage
{
    public ViewAndEditOtherChargePage()
    {
        InitializeComponent();
    }

    public override bool OnBackButtonPressedCallback()
    {
        // Back goes through the view model, which asks about unsaved changes.
        (BindingContext as ViewAndEditOtherChargeViewModel)?.CloseImageClickedCommand.Execute(null);
        return true;
    }
}
