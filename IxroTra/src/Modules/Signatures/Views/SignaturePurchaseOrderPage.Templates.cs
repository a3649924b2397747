/*
 * Supplies the skeleton and purchase order cells that the page's lists use as item templates.
 */
using IxroTra.CustomControls;
using IxroTra.Modules.PurchaseOrders.Views.CustomControl;

namespace IxroTra.Modules.Signatures.Views;

// Templates of the lists InitializeComponent builds.
public partial class SignaturePurchaseOrderPage
{
    private object LoadSkeletonItemTemplate() => new SkeletonItemCell();

    private object LoadPurchaseOrderItemTemplate() => new PurchaseOrderLandingItemCell();
}
