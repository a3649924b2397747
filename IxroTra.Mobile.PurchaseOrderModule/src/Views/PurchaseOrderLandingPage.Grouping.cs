/*
 * Groups the purchase order landing list by each record's Key once a PurchaseOrderLandingVM
 * becomes the page's binding context. The constructor builds the XAML view, then subscribes to
 * binding-context changes, and the handler adds a grouping descriptor to the list view's data
 * source.
 */
using IxroTra.Mobile.Common.Views;
using IxroTra.Mobile.PurchaseOrderModule.ViewModels;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using Syncfusion.DataSource;
using Syncfusion.DataSource.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.PurchaseOrderModule.Views
{
    public partial class PurchaseOrderLandingPage : ContentPage
    {
        public PurchaseOrderLandingPage()
        {
            InitializeComponent();
            // Subscribing after InitializeComponent means POListView already exists when the
            // handler runs.
            BindingContextChanged += PurchaseOrderLandingPage_BindingContextChanged;
        }

        private void PurchaseOrderLandingPage_BindingContextChanged(object sender, System.EventArgs e)
        {
            // Any other binding context, or null, leaves grouping untouched; each change to a
            // PurchaseOrderLandingVM adds one more descriptor.
            if (BindingContext is PurchaseOrderLandingVM viewModel)
            {
                POListView.DataSource.GroupDescriptors.Add(new GroupDescriptor()
                {
                    PropertyName = nameof(PurchaseOrderLandingItemContainerModel.Key),
                    KeySelector = (object obj1) =>
                    {
                        // The selector expects every list record to be a
                        // PurchaseOrderLandingItemContainerModel.
                        var item = (obj1 as PurchaseOrderLandingItemContainerModel);
                        return item.Key;
                    }
                });
            }
        }
    }
}
