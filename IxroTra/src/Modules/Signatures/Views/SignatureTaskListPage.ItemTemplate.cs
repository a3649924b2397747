using Microsoft.Maui.Controls;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.Modules.Signatures.Views.CustomControl;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.Signatures.Views;

public partial class SignatureTaskListPage:BasePage
{
	public SignatureTaskListPage()
	{
		InitializeComponent();
	}

    // The view model clears its handlers in OnNavigatedFrom, which Prism calls as the page
    // leaves the stack.

    private DataTemplate CreateSignatureTaskItemTemplate()
    {
        return new DataTemplate(() =>
        {
            var cell = new SignatureTaskListItemCell();
            // Bound through the page rather than the cell's own context, because each row's
            // context is its task item; the command lives on the page's view model.
            cell.SetBinding(SignatureTaskListItemCell.OpenDetailsCommandProperty, new Binding("BindingContext.OpenDetailsCommand", source: this));
            cell.SetBinding(SignatureTaskListItemCell.CanShowPricingProperty, new Binding("BindingContext.CanShowPricing", source: this));
            return cell;
        });
    }
}
