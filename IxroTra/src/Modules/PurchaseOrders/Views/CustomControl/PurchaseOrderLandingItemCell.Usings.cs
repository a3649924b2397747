using Prism.Commands;
using IxroTra.Models;
using IxroTra.Modules.PurchaseOrders.ViewModels;

namespace IxroTra.Modules.PurchaseOrders.Views.CustomControl
{
    public partial class PurchaseOrderLandingItemCell : ContentView
    {

    }
}
