using Prism.Commands;
using IxroTra.Mobile.PurchaseOrderModule.ViewModels;
using IxroTra.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.PurchaseOrderModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PurchaseOrderLandingItemCell : ViewCell
    {
        public PurchaseOrderLandingItemCell()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The registered name is what XAML binds to. The default is null, so the cell holds no
        /// command until the hosting page binds one.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(
            "OpenDetailsCommand", typeof(DelegateCommand<PurchaseOrderLandingItemCellViewModel>), typeof(PurchaseOrderLandingItemCell), null, BindingMode.TwoWay);

        /// <summary>
        /// Takes a single PurchaseOrderItem, not the cell view model, so the page opens just that
        /// item.
        /// </summary>
        public static readonly BindableProperty OpenItemDetailsCommandProperty = BindableProperty.Create(
            "OpenItemDetailsCommand", typeof(DelegateCommand<PurchaseOrderItem>), typeof(PurchaseOrderLandingItemCell), null, BindingMode.TwoWay);
    }
}
