/*
 * Adds task module navigation to the team navigation service. The site equipment selection page is
 * recorded on the inherited navigation stack and then opened through Prism navigation.
 */
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.TaskModule;
using IxroTra.Mobile.TaskModule.Services.Interfaces;
using System;
using System.Threading.Tasks;

namespace IxroTra.Mobile.TaskModule.Services
{
    public struct TaskViews
    {
        /// <summary>
        /// The page key equals the constant's own name and serves both as the stack entry and as
        /// the Prism navigation target.
        /// </summary>
        public const string SiteEquipmentSelectionPage = nameof(SiteEquipmentSelectionPage);
    }
    public class TaskNavigationService : TeamNavigationService, ITaskNavigationService
    {
        public TaskNavigationService(IEventAggregator eventAggregator, IRuntimePlatformService runtimePlatformService) : 
            base(eventAggregator, runtimePlatformService)
        {
        }

        public async Task PushSiteEquipmentSelectionPage(INavigationParameters navigationParameters = null)
        {
            // The stack entry is pushed before navigating, so the stack already holds the page
            // while Prism navigates to it.
            _navigationStack.Push(new NavigationStackItem(TaskViews.SiteEquipmentSelectionPage, navigationParameters));
            await PrismNavigationService.NavigateAsync(TaskViews.SiteEquipmentSelectionPage, navigationParameters, false);
        }
    }
}
