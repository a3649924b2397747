#nullable enable

using Microsoft.Maui.Controls.Shapes;
using IxroTra.Modules.Payments.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Payments.Views;

/// <summary>
/// Represents the landing page for the Payments module in the mobile application.
/// Shows a summary of the unbilled labor, materials, other charges, company equipment,
/// tasks and purchase orders, together with the subtotal and taxes.
/// </summary>
public partial class PaymentsLandingPage : BasePage
{
    #region Constructor and Dependencies

    /// <summary>
    /// The view model arrives through constructor injection and is handed to the base page before
    /// the XAML is loaded, so bindings created by InitializeComponent resolve against it.
    /// </summary>
    public PaymentsLandingPage(PaymentsLandingViewModel viewModel) : this() => BindingContext = viewModel;
    #endregion
    #region Private Methods

    #endregion
}
