/*
 * Code-behind that routes a label tap inside an expander row to that row's notes toggle, and sends
 * back presses to the page view model's back command.
 */
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.MVVM.Views.Base;
using System;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignaturePurchaseOrderPage : BasePage
{
    public SignaturePurchaseOrderPage()
    {
        InitializeComponent();
    }

    private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
    {
        var l = sender as Label;
        if (l is not null)
        {
            // Assumes the label sits exactly five levels below its Expander; a change in XAML
            // nesting makes the cast null, so the tap does nothing.
            var ex = l.Parent.Parent.Parent.Parent.Parent as Expander;
            if (ex is not null)
            {
                var vm = ex.BindingContext as SignaturePurchaseOrderListItemViewModel;
                vm?.ShowOrHideNotesCommand.Execute(null);
            }
        }
    }

    public override bool OnBackButtonPressedCallback()
    {
        if (BindingContext is SignaturePurchaseOrderViewModel viewModel)
            viewModel.BackCommand.Execute(null);
        // Reports the back press as handled even when no matching view model is bound.
        return true;
    }
}
