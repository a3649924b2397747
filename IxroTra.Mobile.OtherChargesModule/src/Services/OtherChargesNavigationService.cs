/*
 * Navigates to the page for viewing and editing an other charge. Each push is recorded on the
 * inherited navigation stack before it is handed to Prism. The page name is a constant shared by
 * both steps.
 */
using System.Threading.Tasks;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.OtherChargesModule.Services.Interfaces;

namespace IxroTra.Mobile.OtherChargesModule.Services
{
    public class OtherChargesNavigationService : TeamNavigationService, IOtherChargesNavigationService
    {
        public OtherChargesNavigationService(IEventAggregator eventAggregator,
            IxroTra.Mobile.Common.Services.Interfaces.IRuntimePlatformService runtimePlatformService) : base(eventAggregator, runtimePlatformService)
        {
        }

        public async Task PushViewAndEditOtherChargePage(INavigationParameters navigationParameters = null)
        {
            // The stack entry is pushed first, so it stays recorded even if the Prism navigation
            // that follows throws.
            _navigationStack.Push(new NavigationStackItem(OtherChargeViews.ViewAndEditOtherChargePage, navigationParameters, false));
            await PrismNavigationService.NavigateAsync(OtherChargeViews.ViewAndEditOtherChargePage, navigationParameters, false);
        }
    }

    public  struct OtherChargeViews
    {       
        public const string ViewAndEditOtherChargePage = "ViewAndEditOtherChargePage";       
    }
}
