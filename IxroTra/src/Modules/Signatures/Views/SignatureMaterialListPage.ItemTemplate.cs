/*
 * Builds the list's item template, where every cell takes its details command and pricing flag
 * from the page's binding context, not from its own item.
 */
using global::Microsoft.Maui.Controls;
using global::IxroTra.Modules.Signatures.Views.CustomControl;

namespace IxroTra.Modules.Signatures.Views {
    public partial class SignatureMaterialListPage : global::IxroTra.MVVM.Views.Base.BasePage {

        private DataTemplate CreateMaterialItemTemplate() {
            return new DataTemplate(() => {
                var cell = new SignatureMaterialListItemCell();
                // Using the page as source lets the binding follow later BindingContext changes on
                // the page.
                cell.SetBinding(SignatureMaterialListItemCell.OpenDetailsCommandProperty,
                    new Binding("BindingContext.OpenDetailsCommand", source: this));
                cell.SetBinding(SignatureMaterialListItemCell.CanShowPricingProperty,
                    new Binding("BindingContext.CanShowPricing", source: this));
                return cell;
            });
        }
    }
}
