/*
 * Builds the material list's item template, where each new cell binds its details command and
 * pricing flag to the page's view model instead of to its own list item.
 */
namespace IxroTra.Mobile.SignatureModule.Views
{
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;
	public partial class SignatureMaterialListPage : ContentPage
	{
		private DataTemplate CreateMaterialItemTemplate()
		{
			return new DataTemplate(() =>
			{
				SignatureMaterialListItemCell cell = new SignatureMaterialListItemCell();
				// Setting the source to the page makes "BindingContext." resolve against the
				// page's context, since each cell's own context is its item.
				cell.SetBinding(SignatureMaterialListItemCell.OpenDetailsCommandProperty, new Binding("BindingContext.OpenDetailsCommand", source: signatureMaterialListPage));
				cell.SetBinding(SignatureMaterialListItemCell.CanShowPricingProperty, new Binding("BindingContext.CanShowPricing", source: signatureMaterialListPage));
				return cell;
			});
		}
	}
}
