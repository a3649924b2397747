/*
 * A reusable MAUI view that exposes two command properties, so a hosting page can supply the
 * actions for opening a purchase order's details and for opening one of its items' details.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Prism.Commands;
using IxroTra.Modules.PurchaseOrders.ViewModels;

namespace IxroTra.Modules.PurchaseOrders.Views.CustomControl
{
    public partial class PurchaseOrderLandingItemCell : ContentView
    {
        /// <summary>
        /// No default value is given, so the command reads null until a binding or caller sets it.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty
                = BindableProperty.Create(nameof(OpenDetailsCommand), typeof(DelegateCommand<PurchaseOrderLandingItemCellViewModel>), typeof(PurchaseOrderLandingItemCell));

        public static readonly BindableProperty OpenItemDetailsCommandProperty
                = BindableProperty.Create(nameof(OpenItemDetailsCommand), typeof(DelegateCommand<IxroTra.Models.PurchaseOrderItem>), typeof(PurchaseOrderLandingItemCell));

        public PurchaseOrderLandingItemCell()
        {
            InitializeComponent();
        }

        public DelegateCommand<PurchaseOrderLandingItemCellViewModel> OpenDetailsCommand
        {
            // The value lives in the bindable property store rather than a field, which lets XAML
            // bindings set and update it.
            get { return (DelegateCommand<PurchaseOrderLandingItemCellViewModel>)GetValue(OpenDetailsCommandProperty); }
            set { SetValue(OpenDetailsCommandProperty, value); }
        }

        /// <summary>
        /// The parameter here is a single purchase order item, not the cell view model.
        /// </summary>
        public DelegateCommand<IxroTra.Models.PurchaseOrderItem> OpenItemDetailsCommand
        {
            get { return (DelegateCommand<IxroTra.Models.PurchaseOrderItem>)GetValue(OpenItemDetailsCommandProperty); }
            set { SetValue(OpenItemDetailsCommandProperty, value); }
        }


    }
}
