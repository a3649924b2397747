/*
 * Gives the purchase-order module a navigation service behind its own interface, with every
 * behaviour inherited from TeamNavigationService.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using Prism.Events;

namespace IxroTra.Mobile.PurchaseOrderModule.Services
{
    public class PurchaseOrderNavigationService : TeamNavigationService, IPurchaseOrderNavigationService
    {
        public PurchaseOrderNavigationService(IEventAggregator eventAggregator, IRuntimePlatformService runtimePlatformService) : base(eventAggregator, runtimePlatformService)
        {
        }
    }
}
