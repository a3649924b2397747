using CommunityToolkit.Mvvm.Messaging;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.OtherCharges.Views;

public partial class AddNewOtherChargePage : BasePage
{

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        if (BindingContext is not ViewModels.AddNewOtherChargeViewModel vm) return;
        vm.OnDisappearing();
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        NewChargesList.RefreshScrollDependentProperties();
    }
}
