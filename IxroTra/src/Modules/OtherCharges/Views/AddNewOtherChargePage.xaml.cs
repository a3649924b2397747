/*
 * Sets up the add-charge page: once the XAML controls exist, the charge list gets its code-built
 * row template, leaving the page notifies its view model, and each resize refreshes the list's
 * scroll state.
 */
using CommunityToolkit.Mvvm.Messaging;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.OtherCharges.Views;

public partial class AddNewOtherChargePage : BasePage
{
    public AddNewOtherChargePage()
    {
        InitializeComponent();
        // Rows show the charge's code, description and tick, and a tap selects it.
        NewChargesList.ItemTemplate = CreateNewChargeItemTemplate();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // A binding context of any other type, or null, skips the notification.
        if (BindingContext is not ViewModels.AddNewOtherChargeViewModel vm) return;
        vm.OnDisappearing();
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        NewChargesList.RefreshScrollDependentProperties();
    }
}
