/*
 * Extends the team navigation contract with pushes to work-order pages. Each member returns a Task
 * and accepts Prism INavigationParameters, so page data travels in Prism's parameter dictionary.
 */
using System.Threading.Tasks;
using Prism.Navigation;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Services.Interfaces;

namespace IxroTra.Mobile.WorkOrderModule.Services.Interfaces
{
    public interface IWorkOrderNavigationService : ITeamNavigationService
    {
        /// <summary>
        /// Every flag defaults to false, so a plain call leaves full-modal, deep-link, current-page
        /// removal and next/previous display off.
        /// </summary>
        Task PushWorkOrderDetails(EntityItemIdentifier assignmentIdentifier, INavigationParameters additionalParameters = null, bool isFullModal = false, bool isDeepLink = false, bool removeCurrentPage = false, bool ShowNextPrevious = false);
        /// <summary>
        /// Unlike the other push methods, this one requires its parameters.
        /// </summary>
        Task PushAssignmentFilters(INavigationParameters navigationParameters);
        /// <summary>
        /// The target page is chosen at run time by viewName, and the work order identifier is
        /// passed alongside it.
        /// </summary>
        Task PushWorkOrderModuleDetailPage(string viewName, EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);
        Task PushWorkOrderAssignmentsPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null);
        Task PushWorkOrderTypeListPage(INavigationParameters navigationParameters = null);
        Task PushSelectNewWOStatusPage(INavigationParameters navigationParameters = null);
        Task PushAddWorkOrderSummaryPage(INavigationParameters navigationParameters = null);
        Task PushSyncStatusDetailPage(INavigationParameters navigationParameters = null);
    }
}
