/*
 * Code-behind for the payments landing page that hands hardware back presses to the view model's
 * BackCommand and re-evaluates the make-payment switch on each email edit.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Payments.ViewModels;
using System;

namespace IxroTra.Modules.Payments.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PaymentsLandingPage : BasePage
{
    public PaymentsLandingPage()
    {
        InitializeComponent();
    }
    public PaymentsLandingViewModel ViewModel => BindingContext as PaymentsLandingViewModel;

    public override bool OnBackButtonPressedCallback()
    {
        ViewModel?.BackCommand.Execute(null);
        // Returning true marks the back press as handled, even without a view model, so navigation
        // is left to BackCommand.
        return true;
    }

    private void Email_Entry_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (ViewModel != null)
        {
            // Requires pricing shown, a total above zero and non-blank email text; a total of 0
            // keeps it disabled whatever is typed.
            ViewModel.IsMakePaymentEnabled = ViewModel.CanShowPricing && ViewModel.TotalPrice > 0 && !(String.IsNullOrWhiteSpace(e.NewTextValue));
        }
    }
}
