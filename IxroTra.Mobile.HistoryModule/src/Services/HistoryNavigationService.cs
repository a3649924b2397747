/*
 * Drives navigation for the history module. Each push method first records the target view and its
 * parameters on the inherited navigation stack, so later code can peek at it. It then asks the
 * base class's Prism navigation service to move to that view. Both methods share that stack with
 * the base class.
 */
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Constants;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.HistoryModule.Services.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Services;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Threading.Tasks;

namespace IxroTra.Mobile.HistoryModule.Services
{
    public class HistoryNavigationService : TeamNavigationService, IHistoryNavigationService
    {
        public HistoryNavigationService(IEventAggregator eventAggregator, IRuntimePlatformService runtimePlatformService) : base(eventAggregator, runtimePlatformService)
        {
        }

        public async Task PushHistoryDetailPage(INavigationParameters navigationParameters = null)
        {
            // Add to our custom navigation stack so that we can peek at it later
            _navigationStack.Push(new NavigationStackItem(HistoryViews.HistoryDetailPage, navigationParameters, false));

            // The stack entry is pushed before this await, so it stays recorded even if navigation
            // throws.
            await PrismNavigationService.NavigateAsync(HistoryViews.HistoryDetailPage, navigationParameters, false, true);
        }

        public async Task PushModuleDetailPage(string viewName, EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null)
        {
            // The work order identifier's parameters go in first and any additional ones are
            // appended after them. The same combined set is both stored on the stack and passed to
            // navigation.
            var parameters = new NavigationParameters().AddEntityItemIdentifierParameters(workOrderIdentifier);

            // allow for any additional parameter tacking
            if (additionalParameters != null)
            {
                foreach (var param in additionalParameters)
                {
                    parameters.Add(param.Key, param.Value);
                }
            }

            // add to our backstack
            _navigationStack.Push(new NavigationStackItem(viewName, parameters, false));

            // navigate
            await PrismNavigationService.NavigateAsync(viewName, parameters);
        }
    }
}
