/*
 * Adds one page navigation to the inherited team navigation service. The method first pushes an
 * entry for "ViewSiteEquipmentPage" with the given parameters onto the inherited stack, then asks
 * Prism to navigate there without a modal and with animation. Because the push comes first, the
 * entry is already on the stack if the navigation fails.
 */
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using System;
using System.Threading.Tasks;
using Unity;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Services
{
    public class SiteEquipmentNavigationService : TeamNavigationService, ISiteEquipmentNavigationService
    {
        public SiteEquipmentNavigationService(IEventAggregator eventAggregator, IRuntimePlatformService runtimePlatformService)
            : base(eventAggregator, runtimePlatformService)
        {
        }

        public async Task PushViewSiteEquipmentPage(INavigationParameters navigationParameters = null)
        {
            // The parameters may be null, and the same object is both stored in the stack entry
            // and passed to Prism.
            _navigationStack.Push(new NavigationStackItem("ViewSiteEquipmentPage", navigationParameters, false));
            await PrismNavigationService.NavigateAsync("ViewSiteEquipmentPage", navigationParameters, useModalNavigation: false, animated: true);
        }
    }
}
