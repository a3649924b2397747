/*
 * Opens work-order screens by pairing two steps in each method: it records a NavigationStackItem
 * on the inherited _navigationStack, then asks Prism to navigate to the page of the same name with
 * the same parameters. The entry is always pushed before the awaited navigation starts, so the
 * stack already lists the page while the transition is under way. The detail and assignment
 * screens build their parameters from an entity identifier and then merge in any caller extras.
 * The other screens take parameters straight from the caller.
 */
using System;
using System.Threading.Tasks;
using Prism.Events;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Views;
using Prism.Navigation;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using Xamarin.Forms;
using IxroTra.Mobile.WorkOrderModule.Views.Sticky;

namespace IxroTra.Mobile.WorkOrderModule.Services
{
	/// <summary>
	/// The constructor passes its dependencies to TeamNavigationService, which supplies the
	/// _navigationStack and PrismNavigationService used by every method here.
	/// </summary>
	public class WorkOrderNavigationService : TeamNavigationService, IWorkOrderNavigationService
	{
		public WorkOrderNavigationService
		(
			IEventAggregator eventAggregator,
           IRuntimePlatformService runtimePlatformService
		)
           : base(eventAggregator, runtimePlatformService)
		{ }

        /// <summary>
        /// Passing false as Prism's modal flag asks for a plain, non-modal push onto the current
        /// navigation page.
        /// </summary>
        public async Task PushAssignmentFilters(INavigationParameters navigationParameters)
        {
			_navigationStack.Push(new NavigationStackItem
			(
                    "AssignmentFiltersPage",
                    navigationParameters,
                    false
			));

			await PrismNavigationService.NavigateAsync(
                    "AssignmentFiltersPage",
                    navigationParameters,
                    false
			);
		}

        public async Task PushWorkOrderDetails
		(
                EntityItemIdentifier assignmentIdentifier,
				INavigationParameters additionalParameters = null,
				bool isFullModal = false,
                bool isDeepLink = false,
                bool removeCurrentPage = false,
                bool ShowNextPrevious = false
		)
		{
			// The identifier parameters are added first, and caller extras are appended after
			// them. A caller can therefore add values but can only reach the page together with
			// the identifier.
			var navigationParameters = new NavigationParameters()
                .AddEntityItemIdentifierParameters(assignmentIdentifier);

			if (additionalParameters != null)
			{
				foreach (var param in additionalParameters)
				{
                    navigationParameters.Add(param.Key, param.Value);
				}
			}

			// removeCurrentPage drops the current entry too, as the "../" route drops its page.
			if (removeCurrentPage && _navigationStack.Count > 0)
				_navigationStack.Pop();

			// The new entry is pushed after the optional pop. For example, a stack of [List,
			// Detail A] becomes [List, Detail B]. The "../WorkOrderDetailPage" route does the same
			// to the visible pages by replacing A with B.
			_navigationStack.Push(new NavigationStackItem
			(
                "WorkOrderDetailPage",
                navigationParameters,
				false
			));

			// Of all the methods here, only this one marshals the navigation onto the UI thread,
			// so it can be awaited from a background continuation.
			await Device.InvokeOnMainThreadAsync(async () =>
			{
				// When isFullModal is set, true forces modal presentation. Otherwise null leaves
				// the choice to Prism's default instead of forcing a plain push.
				await PrismNavigationService.NavigateAsync(
                            removeCurrentPage ? "../WorkOrderDetailPage" : "WorkOrderDetailPage",
                            navigationParameters,
                            isFullModal ? true : (bool?)null
				);
			});
		}

		public async Task PushWorkOrderAssignmentsPage
		(
            EntityItemIdentifier workOrderIdentifier,
			INavigationParameters additionalParameters = null
		)
		{
			var navigationParameters = new NavigationParameters()
                .AddEntityItemIdentifierParameters(workOrderIdentifier);

			if (additionalParameters != null)
			{
				foreach (var param in additionalParameters)
				{
					navigationParameters.Add(param.Key, param.Value);
				}
			}

			_navigationStack.Push(new NavigationStackItem
			(
				"WorkOrderAssignmentsPage",
				navigationParameters,
				false
			));

			// No modal flag is given here, so Prism chooses the presentation itself, unlike the
			// filter and list pages that pass false.
			await PrismNavigationService.NavigateAsync(
                    "WorkOrderAssignmentsPage",
                    navigationParameters
			);
		}

        /// <summary>
        /// Any registered view name can be opened. The same string is recorded on the stack and
        /// used as the route, so the two stay in step.
        /// </summary>
        public async Task PushWorkOrderModuleDetailPage
		(
		    string viewName,
            EntityItemIdentifier workOrderIdentifier,
			INavigationParameters additionalParameters = null
		)
		{
			var navigationParameters = new NavigationParameters()
                .AddEntityItemIdentifierParameters(workOrderIdentifier);

			if (additionalParameters != null)
			{
				foreach (var param in additionalParameters)
				{
					navigationParameters.Add(param.Key, param.Value);
				}
			}

			_navigationStack.Push(new NavigationStackItem
			(
                viewName,
				navigationParameters,
				false
			));

			await PrismNavigationService.NavigateAsync(
				viewName,
				navigationParameters
			);
		}

        /// <summary>
        /// When navigationParameters is omitted, the stack entry and the navigation call both
        /// receive null.
        /// </summary>
        public async Task PushWorkOrderTypeListPage(INavigationParameters navigationParameters = null)
        {
			_navigationStack.Push(new NavigationStackItem
			(
                "WorkOrderTypePage",
                navigationParameters,
                false
			));

			await PrismNavigationService.NavigateAsync(
                    "WorkOrderTypePage",
                    navigationParameters,
                    false
			);
		}

        public async Task PushSelectNewWOStatusPage(INavigationParameters navigationParameters = null)
        {
			_navigationStack.Push(new NavigationStackItem
			(
                "SelectNewWOStatusPage",
                navigationParameters,
                false
			));

			await PrismNavigationService.NavigateAsync(
                    "SelectNewWOStatusPage",
                    navigationParameters,
                    false
			);
		}

        public async Task PushAddWorkOrderSummaryPage(INavigationParameters navigationParameters = null)
        {
			_navigationStack.Push(new NavigationStackItem
			(
                "AddWorkOrderSummaryPage",
                navigationParameters,
                false
			));

			await PrismNavigationService.NavigateAsync(
                    "AddWorkOrderSummaryPage",
                    navigationParameters,
                    false
			);
		}

        /// <summary>
        /// The recorded name and the route are both "SyncDownloadStatusDetailPage", so the stack
        /// entry matches the page that Prism opens.
        /// </summary>
        public async Task PushSyncStatusDetailPage(INavigationParameters navigationParameters = null)
        {
			_navigationStack.Push(new NavigationStackItem
			(
                "SyncDownloadStatusDetailPage",
                navigationParameters,
                false
			));

			await PrismNavigationService.NavigateAsync(
                    "SyncDownloadStatusDetailPage",
                    navigationParameters,
                    false
			);
		}
	}
}
