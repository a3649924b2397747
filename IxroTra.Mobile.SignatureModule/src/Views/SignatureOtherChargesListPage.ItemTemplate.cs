/*
 * Builds the list page and supplies a row template whose cells take two commands and a pricing
 * flag from the binding context of signatureOtherChargesListPage rather than from their row item.
 */
using IxroTra.Mobile.SignatureModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.SignatureModule.Views {
	public partial class SignatureOtherChargesListPage : ContentPage {
		public SignatureOtherChargesListPage() {
			InitializeComponent();
		}

		private DataTemplate CreateOtherChargeItemTemplate() {
			return new DataTemplate(() => {
				var cell = new SignatureOtherChargesListItemCell();
				// An explicit source resolves the path against that element, so each cell reaches
				// shared values although its own BindingContext is its row item.
				cell.SetBinding(SignatureOtherChargesListItemCell.OpenDetailsCommandProperty,
					new Binding("BindingContext.OpenDetailsCommand", source: signatureOtherChargesListPage));
				cell.SetBinding(SignatureOtherChargesListItemCell.CanShowPricingProperty,
					new Binding("BindingContext.CanShowPricing", source: signatureOtherChargesListPage));
				cell.SetBinding(SignatureOtherChargesListItemCell.DeleteCommandProperty,
					new Binding("BindingContext.DeleteCommand", source: signatureOtherChargesListPage));
				return cell;
			});
		}
	}
}
