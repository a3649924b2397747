/*
 * A Xamarin.Forms list cell whose layout comes from compiled XAML, loaded in the constructor. It
 * exposes two bindable command properties that a parent page can set: one opens details for the
 * whole row by taking the cell's view model, the other for a single purchase order item. Both
 * default to null and bind two-way.
 */
using Prism.Commands;
using Prism.Navigation;
using IxroTra.Mobile.PurchaseOrderModule.ViewModels;
using IxroTra.Models;
using IxroTra.Strings;
using Viewpoint.Mobile.Common.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.PurchaseOrderModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PurchaseOrderLandingItemCell : ViewCell
    {
        public static readonly BindableProperty OpenDetailsCommandProperty =
           BindableProperty.Create(nameof(OpenDetailsCommand),
                                   typeof(DelegateCommand<PurchaseOrderLandingItemCellViewModel>),
                                   typeof(PurchaseOrderLandingItemCell),
                                   null, BindingMode.TwoWay);


        /// <summary>
        /// Takes a single PurchaseOrderItem rather than the row view model, so the cell's XAML can
        /// target one item within the row.
        /// </summary>
        public static readonly BindableProperty OpenItemDetailsCommandProperty =
           BindableProperty.Create(nameof(OpenItemDetailsCommand),
                                   typeof(DelegateCommand<PurchaseOrderItem>),
                                   typeof(PurchaseOrderLandingItemCell),
                                   null, BindingMode.TwoWay);

        public DelegateCommand<PurchaseOrderLandingItemCellViewModel> OpenDetailsCommand
        {
            get { return (DelegateCommand<PurchaseOrderLandingItemCellViewModel>)GetValue(OpenDetailsCommandProperty); }
            set
            {
                // Returns early when the same command is assigned again, so no store or change
                // notification happens.
                if (OpenDetailsCommand == value)
                    return;
                SetValue(OpenDetailsCommandProperty, value);
                OnPropertyChanged();
            }
        }

        public DelegateCommand<PurchaseOrderItem> OpenItemDetailsCommand
        {
            get { return (DelegateCommand<PurchaseOrderItem>)GetValue(OpenItemDetailsCommandProperty); }
            set
            {
                if (OpenItemDetailsCommand == value)
                    return;
                SetValue(OpenItemDetailsCommandProperty, value);
                OnPropertyChanged();
            }
        }


        public PurchaseOrderLandingItemCell()
        {
            // Builds the XAML-defined children; anything touching them must come after this call.
            InitializeComponent();
        }
    }
}
