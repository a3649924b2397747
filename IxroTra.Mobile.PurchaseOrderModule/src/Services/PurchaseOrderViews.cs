/*
 * Navigation key for the purchase-order landing page, equal to its own name.
 */
namespace IxroTra.Mobile.PurchaseOrderModule.Services
{
    public struct PurchaseOrderViews
    {
        public const string PurchaseOrderLandingPage = nameof(PurchaseOrderLandingPage);
    }
}
