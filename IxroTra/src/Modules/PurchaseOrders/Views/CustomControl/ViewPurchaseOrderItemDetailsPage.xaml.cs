/*
 * Sends the page's back-button callback to the bound view model's back command, and reports it as
 * handled.
 */
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.PurchaseOrders.ViewModels;

namespace IxroTra.Modules.PurchaseOrders.Views.CustomControl;

public partial class ViewPurchaseOrderItemDetailsPage : BasePage
{
	public ViewPurchaseOrderItemDetailsPage()
	{
		InitializeComponent();
	}

    public override bool OnBackButtonPressedCallback()
    {
        // The cast yields null for any other binding context, so no command runs then.
        var viewModel = BindingContext as ViewPurchaseOrderItemDetailsViewModel;
        viewModel?.BackCommand.Execute(null);
        return true;
    }
}
