/*
 * Presents labor as a hosted module item in the work orders group, with a constant module name and
 * group. The constructor receives a work order navigation service, but the detail navigation
 * method never reads it, so the Prism stack stays unchanged.
 */
namespace IxroTra.Mobile.WorkOrderModule
{
    using IxroTra.Mobile.Common.ClientSdk;
    using IxroTra.Mobile.Common.Enums;
    using IxroTra.Mobile.Common.Services.Interfaces;
    using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
    using Prism.Navigation;
    using System.Threading.Tasks;

    public class LaborModuleItem : IHostedModuleItem
    {
        public ModuleName ModuleName => ModuleName.Labor;

        public ModuleGrouping ModuleGroup => ModuleGrouping.WorkOrders;

        private readonly IWorkOrderNavigationService _workOrderNavigationService;

        public LaborModuleItem(IWorkOrderNavigationService workOrderNavigationService)
        {
            _workOrderNavigationService = workOrderNavigationService;
        }

        public Task NavigateToDetailView(EntityItemIdentifier itemIdentifier, INavigationService prismService, INavigationParameters additionalParameters = null)
        {
            // None of the three arguments is read, and the completed task returns control to the
            // caller at once.
            return Task.CompletedTask;
        }
    }
}
