/*
 * Extends the team navigation service with a route to the warehouse items page, recording the push
 * on the shared navigation stack and then navigating through Prism.
 */
using System.Threading.Tasks;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.MaterialModule.Services.Interfaces;

namespace IxroTra.Mobile.MaterialModule.Services
{
    public class MaterialNavigationService : TeamNavigationService, IMaterialNavigationService
    {
        public MaterialNavigationService(IEventAggregator eventAggregator,
            IRuntimePlatformService runtimePlatformService) : base(eventAggregator, runtimePlatformService)
        {
        }

        public async Task PushWarehouseItemsPage(INavigationParameters navigationParameters = null)
        {
            // The stack entry uses the same page name and parameters that are then passed to
            // Prism, so the tracked stack and the actual navigation stay in step.
            _navigationStack.Push(new NavigationStackItem(nameof(MaterialViews.WarehouseItemsPage), navigationParameters, false));
            await PrismNavigationService.NavigateAsync(nameof(MaterialViews.WarehouseItemsPage), navigationParameters, false);
        }
    }
}
