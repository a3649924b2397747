using CommunityToolkit.Mvvm.Messaging;
using IxroTra.Components.Enums;
using IxroTra.MVVM.Messaging.Share;
using IxroTra.MVVM.Views.Base;
using IxroTra.UI.Navigation;

namespace IxroTra.Modules.OtherCharges.Views;

public partial class AddNewOtherChargePage : BasePage
{
    protected override void SetupMessages()
    {
        WeakReferenceMessenger.Default.Register<CloseAddNewOtherChargePageMessage>(this, async (_, message) =>
        {
            if (message.Action == NavigationAction.Close)
                await Shell.Current.Navigation.PopModalAsync(message.IsAnimated);
        });
    }

    protected override void OnIsVisibleChanged(object? sender, bool e)
    {
        base.OnIsVisibleChanged(sender, e);
        if (e)
        {
            IxroTraAppDisplayInfoService.SetDisplayMode(DisplayMode.WorkOrderDetailsView, PageName);
        }
    }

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
