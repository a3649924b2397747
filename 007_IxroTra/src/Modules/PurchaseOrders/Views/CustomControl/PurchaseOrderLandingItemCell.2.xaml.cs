using Prism.Commands;
using IxroTra.Models;
using IxroTra.Modules.PurchaseOrders.ViewModels;

namespace IxroTra.Modules.PurchaseOrders.Views.CustomControl
{
    public partial class PurchaseOrderLandingItemCell : ContentView
    {
        public DelegateCommand<PurchaseOrderLandingItemCellViewModel> OpenDetailsCommand { get; set; }

        public DelegateCommand<PurchaseOrderItem> OpenItemDetailsCommand { get; set; }
        /// <summary>
        /// Defaults to null, and two-way mode lets a value assigned on the cell flow back to the
        /// bound source.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty =
           BindableProperty.Create(nameof(OpenDetailsCommand), typeof(DelegateCommand<PurchaseOrderLandingItemCellViewModel>), typeof(PurchaseOrderLandingItemCell), null, BindingMode.TwoWay);
        /// <summary>
        /// Same null default and two-way mode; the command parameter type is PurchaseOrderItem
        /// rather than the cell view model.
        /// </summary>
        public static readonly BindableProperty OpenItemDetailsCommandProperty =
          BindableProperty.Create(nameof(OpenItemDetailsCommand), typeof(DelegateCommand<PurchaseOrderItem>), typeof(PurchaseOrderLandingItemCell), null, BindingMode.TwoWay);
    }
}
