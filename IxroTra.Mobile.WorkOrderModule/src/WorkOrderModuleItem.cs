/*
 * Presents work orders as a hosted module item that opens a work order's detail page through the
 * work order navigation service. It first hands the caller's Prism navigation service to that
 * service. It then passes the item identifier and any extra parameters on for the push.
 */
namespace IxroTra.Mobile.WorkOrderModule
{
    using IxroTra.Mobile.Common.ClientSdk;
    using IxroTra.Mobile.Common.Enums;
    using IxroTra.Mobile.Common.Services.Interfaces;
    using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
    using Prism.Navigation;
    using System;
    using System.Threading.Tasks;
    public class WorkOrderModuleItem : IHostedModuleItem
    {
        public ModuleName ModuleName => ModuleName.WorkOrders;

        public ModuleGrouping ModuleGroup => ModuleGrouping.WorkOrders;

        private readonly IWorkOrderNavigationService _workOrderNavigationService;

        public WorkOrderModuleItem(IWorkOrderNavigationService workOrderNavigationService)
        {
            _workOrderNavigationService = workOrderNavigationService;
        }

        public async Task NavigateToDetailView(EntityItemIdentifier itemIdentifier, INavigationService prismService, INavigationParameters additionalParameters = null)
        {
            // This must be set before the push so that the navigation runs on the caller's Prism
            // stack and not on one left from earlier.
            _workOrderNavigationService.PrismNavigationService = prismService;

            await _workOrderNavigationService.PushWorkOrderDetails(itemIdentifier, additionalParameters);
        }
    }
}
