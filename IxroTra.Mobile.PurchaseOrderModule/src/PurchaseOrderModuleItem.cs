/*
 * Identifies the purchase order module to the host through IHostedModuleItem, with a fixed module
 * name and the Material grouping, and keeps the purchase order navigation service it receives in
 * its constructor.
 */
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.PurchaseOrderModule.Services.Interfaces;
using Telemetry = Viewpoint.Mobile.Telemetry;
using Prism.Navigation;

namespace IxroTra.Mobile.PurchaseOrderModule
{
    public class PurchaseOrderModuleItem : IHostedModuleItem
    {
        /// <summary>
        /// Assigned once in the constructor and read-only after that.
        /// </summary>
        private readonly IPurchaseOrderNavigationService _purchaseOrderNavigationService;
        
        public PurchaseOrderModuleItem(
            IPurchaseOrderNavigationService purchaseOrderNavigationService)
        {
            _purchaseOrderNavigationService = purchaseOrderNavigationService;
        }

        /// <summary>
        /// Both values are constants, so every instance reports the same identity and group.
        /// </summary>
        public ModuleName ModuleName => ModuleName.PurchaseOrder;
        public ModuleGrouping ModuleGroup => ModuleGrouping.Material;
    }
}
