using Prism.Commands;
using IxroTra.Mobile.Common;
using IxroTra.Mobile.CustomItemModule.ViewModels;
using Syncfusion.SfNumericTextBox.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.CustomItemModule.Views
{
    public partial class CustomItemListItemCell : ViewCell
    {
        /// <summary>
        /// The command takes the row's CustomItemListItemCellViewModel as its parameter.
        /// Registered under the name "EditCommand" so XAML can bind it. It stays null until the
        /// list supplies a command, and binds two-way by default.
        /// </summary>
        public static readonly BindableProperty EditCommandProperty = BindableProperty.Create(
            nameof(EditCommand),
            typeof(DelegateCommand<CustomItemListItemCellViewModel>),
            typeof(CustomItemListItemCell),
            null,
            BindingMode.TwoWay);
    }
}
