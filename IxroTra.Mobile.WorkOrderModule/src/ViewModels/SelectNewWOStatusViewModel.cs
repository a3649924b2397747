/*
 * Lets the user pick a status for a new work order, then creates that work order and opens its
 * details. OnNavigatingTo reads the site code, work order type and summary from the navigation
 * parameters and resolves the Site. It then starts a background pull of statuses and fills the
 * list through the inherited UpdateListAsync, which uses the GetCurrentItems, CreateItemViewModel
 * and IsEntityEqualToEntityViewModel overrides. A successful status sync reloads the list. The
 * CanNavigate flag keeps a selection from running twice at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Models;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Strings;
using Unity.Attributes;
using Xamarin.Forms;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public class SelectNewWOStatusViewModel : ItemListBaseViewModel<Status, SelectableListItemViewModel, IWorkOrderNavigationService>
    {
        #region Dependencies

        /// <summary>
        /// Unity fills these [Dependency] properties by property injection after construction. Each
        /// setter skips the change notification when it is given the same instance.
        /// </summary>
        [Dependency]
        public IWorkOrderService WorkOrderService
        {
            get => _workOrderService;
            set
            {                
                if (Equals(_workOrderService, value)) 
                    return;
                _workOrderService = value;
                RaisePropertyChanged(nameof(WorkOrderService));
            }
        }
        private IWorkOrderService _workOrderService;

        [Dependency]
        public IStatusService StatusService
        {
            get => _statusService;
            set
            {                
                if (Equals(_statusService, value)) 
                    return;
                _statusService = value;
                RaisePropertyChanged(nameof(StatusService));
            }
        }
        private IStatusService _statusService;

        [Dependency]
        public ICompanySiteService CompanySiteService
        {
            get => _companySiteService;
            set
            {                
                if (Equals(_companySiteService, value)) 
                    return;
                _companySiteService = value;
                RaisePropertyChanged(nameof(CompanySiteService));
            }
        }
        private ICompanySiteService _companySiteService;
        
        [Dependency]
        public ILoadingPageService LoadingPageService
        {
            get => _loadingPageService;
            set
            {                
                if (Equals(_loadingPageService, value)) 
                    return;
                _loadingPageService = value;
                RaisePropertyChanged(nameof(LoadingPageService));
            }
        }
        private ILoadingPageService _loadingPageService;

        #endregion Dependencies

        /// <summary>
        /// Passed to UpdateListAsync on the initial fetch and after a status sync, so both reloads
        /// name Status as the content type.
        /// </summary>
        protected override Type SyncingContentType => typeof(Status);

        #region Public Properties

        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                    return;
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }                

        private string _siteCode;

        /// <summary>
        /// Set from the "SiteCode" navigation parameter and then used to look up the Site that goes
        /// to CreateWorkOrder.
        /// </summary>
        public string SiteCode
        {
            get => _siteCode;
            set
            {
                if (string.Equals(_siteCode, value, StringComparison.Ordinal))
                    return;
                _siteCode = value;
                RaisePropertyChanged(nameof(SiteCode));
            }
        }
        
        private Site _site;

        public Site Site
        {
            get => _site;
            // Private so that only the lookup in OnNavigatingTo can replace the site.
            private set
            {
                if(Equals(_site, value))
                    return;
                _site = value;
                // SiteName is computed from Site and has no setter of its own, so its change must
                // be raised here for bindings to refresh.
                RaisePropertyChanged(nameof(SiteName));
                RaisePropertyChanged(nameof(Site));
            }
        }

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                if (_isRefreshing == value)
                    return;
                _isRefreshing = value;
                RaisePropertyChanged(nameof(IsRefreshing));
            }
        }

        private bool _canCreateWoButton;
        public bool CanCreateWOButton
        {
            get => _canCreateWoButton;
            set
            {
                if (_canCreateWoButton == value)
                    return;
                _canCreateWoButton = value;
                RaisePropertyChanged(nameof(CanCreateWOButton));
            }
        }

        /// <summary>
        /// Empty while Site is still null, for example before the company site lookup has finished
        /// or when it found nothing.
        /// </summary>
        public string SiteName => Site?.SiteName ?? string.Empty;

        private string _workOrderType;
        /// <summary>
        /// Taken from the "WorkOrderType" parameter and passed unchanged to CreateWorkOrder, as
        /// SummaryNote is.
        /// </summary>
        public string WorkOrderType
        {
            get => _workOrderType;
            set
            {
                if (string.Equals(_workOrderType, value, StringComparison.Ordinal))
                    return;
                _workOrderType = value;
                RaisePropertyChanged(nameof(WorkOrderType));
            }
        }

        private string _summaryNote;
        /// <summary>
        /// Read from the "WorkOrderSummary" parameter, not from a parameter named after this
        /// property.
        /// </summary>
        public string SummaryNote
        {
            get => _summaryNote;
            set
            {
                if (string.Equals(_summaryNote, value, StringComparison.Ordinal))
                    return;
                _summaryNote = value;
                RaisePropertyChanged(nameof(SummaryNote));
            }
        }
        
        #endregion Public Properties
        
        private DelegateCommand _refreshingCommand;

        /// <summary>
        /// Built lazily on first access and then reused, so the binding always sees the same
        /// command instance.
        /// </summary>
        public DelegateCommand RefreshingCommand =>
            _refreshingCommand ?? (_refreshingCommand = new DelegateCommand(() => DoRefreshList()));

        private DelegateCommand<SelectableListItemViewModel> _workOrderStatusSelectedCommand;

        public DelegateCommand<SelectableListItemViewModel> WorkOrderStatusSelectedCommand =>
            _workOrderStatusSelectedCommand ?? (_workOrderStatusSelectedCommand =
                new DelegateCommand<SelectableListItemViewModel>((itemViewModel) => SelectWorkOrderStatus(itemViewModel)));


        public SelectNewWOStatusViewModel(INavigationService navigationService, 
            IWorkOrderNavigationService teamNavigationService, 
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger) : base(navigationService, teamNavigationService, eventAggregator, 
            navigationMenuViewModel, logger, false)
        {
        }

        /// <summary>
        /// Adds the status sync listener on top of the base subscriptions.
        /// </summary>
        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            
            subscriber.Subscribe<StatusSyncSuccessfulEvent, SyncKey>(async (syncKey) => await TryUpdateFromSyncSuccess(syncKey));
        }

        private async Task TryUpdateFromSyncSuccess(SyncKey syncKey)
        {
            // Sync success events for other keys are ignored, so the list reloads only after a
            // status sync.
            if (syncKey == SyncKey.Status)
            {
                await UpdateListAsync("Status Sync Completed", SyncingContentType, Cts.Token);
            }
        }

        /// <summary>
        /// CanNavigate is reset on every arrival, which re-enables selection when the user comes
        /// back to this page. The loading work runs on a pool thread and is cancelled through
        /// NavigationToken.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            CanNavigate = true;

            try
            {
                await Task.Run(async () =>
                {
                    // Parameters are read only on a new navigation, so returning to the page keeps
                    // the site, type and summary captured earlier.
                    if (IsNewNavigation(parameters))
                    {
                        if (parameters != null)
                        {
                            SiteCode = parameters.GetParameter<string>("SiteCode");
                            WorkOrderType = parameters.GetParameter<string>("WorkOrderType");
                            SummaryNote = parameters.GetParameter<string>("WorkOrderSummary");

                            // The continuation runs off the UI thread, so Site and its change
                            // notifications are raised from a background thread.
                            var repoSite = await CompanySiteService.GetCompanySite(SiteCode, Cts.Token)
                                .ConfigureAwait(false);
                            Site = repoSite;
                        }
                    }

                    // Not awaited, so the server pull runs alongside the list fill and does not
                    // delay the list. It passes forceUpdate false, while the manual refresh passes
                    // true.
                    Task.Run(() =>
                    {
                        var identifier = new EntityItemIdentifier()
                        {
                            ItemType = EntityItemType.Status
                        };
                        SyncManager.StartBackgroundPull<Status>(forceUpdate: false, data: identifier);
                    });

                    // Shows the statuses the repository already holds. When the background pull
                    // succeeds, the status sync event triggers a second UpdateListAsync.
                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException ex)
            {
                // Only cancellation is caught here, which covers NavigationToken being cancelled
                // while navigating away.
                Logger.Log("Task cancelled on SelectNewWOStatusViewModel - OnNavigatingTo - " + ex.Message);
            }
        }

        /// <summary>
        /// IsRefreshing goes back to false right away because StartBackgroundPull is not awaited.
        /// The list itself updates later, when the status sync event arrives.
        /// </summary>
        private void DoRefreshList()
        {
            IsRefreshing = true;

            var identifier = new EntityItemIdentifier()
            {
                ItemType = EntityItemType.Status
            };
            SyncManager.StartBackgroundPull<Status>(forceUpdate: true, data: identifier);
            IsRefreshing = false;
        }
        
        protected override SelectableListItemViewModel CreateItemViewModel(Status item)
        {

            // The row header is the status description, while rows are matched by StatusCode in
            // IsEntityEqualToEntityViewModel.
            string header = item.StatusCodeDescription;
            return new SelectableListItemViewModel(item, header);
        }

        /// <summary>
        /// Loads the statuses for the current company code. When the service gives none, a new
        /// empty list is returned, so the caller gets a list rather than null.
        /// </summary>
        protected override async Task<List<Status>> GetCurrentItems(CancellationToken ct)
        {
            var statusList =
                await StatusService.GetAllStatusForCompanyCode(AppSettingService.CurrentCompanyCode, ct).ConfigureAwait(false);

            if (!statusList.IsNullOrEmpty())
            {
                return statusList.ToList();
            }

            return new List<Status>();
        }


        /// <summary>
        /// Matches rows to entities by StatusCode alone. A row whose Item is not a Status never
        /// matches.
        /// </summary>
        protected override bool IsEntityEqualToEntityViewModel(SelectableListItemViewModel vmItem, Status entity)
        {
            if (vmItem.Item is Status status)
            {
                return status.StatusCode == entity.StatusCode;
            }
            return false;
        }

        /// <summary>
        /// The CanNavigate check keeps a double tap from creating two work orders while the first
        /// call is still running.
        /// </summary>
        private async Task SelectWorkOrderStatus(SelectableListItemViewModel itemViewModel)
        {
            if (!CanNavigate)
                return;
            CanNavigate = false;
            
            var item = itemViewModel.Item;
            if (item is Status status)
            {
                // The loading page is UI, so it is shown on the main thread, because this method
                // may continue on a pool thread after ConfigureAwait(false).
                Device.BeginInvokeOnMainThread(() =>
                {
                    LoadingPageService.ShowLoadingPage();
                });
                try
                {
                // The user's note and custom item view permissions are passed along with the site,
                // type, summary and chosen status.
                var workOrderCreated = await WorkOrderService.CreateWorkOrder(Site, WorkOrderType, SummaryNote, 
                            status, UserPermission.CanViewNotes, 
                            UserPermission.CanViewCustomItems)
                        .ConfigureAwait(false);

                if (workOrderCreated != null)
                {
                    // The logged-in technician's assignment is picked out. SingleOrDefault gives
                    // null when Assignments is null or has no match, and it throws when more than
                    // one assignment matches that technician.
                    var assignment = workOrderCreated.Assignments
                        ?.SingleOrDefault(a => a.TechnicianCode == AppSettingService.LoggedInTechnicianCode);                    
                    var assignmentIdentifier = new EntityItemIdentifier(assignment);
                    var additionalParameters = new NavigationParameters();
                    additionalParameters.Add("IsLoadingOpenAssignments", true);
                    // On Android the loading page is hidden before the push. On every platform the
                    // finally block hides it again.
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            LoadingPageService.HideLoadingPage();
                        });
                    }

                    await TeamNavigationService.PushWorkOrderDetails(assignmentIdentifier, additionalParameters, false, false, false, false);
                }
                }
                finally
                {
                // Also reached when CreateWorkOrder returns null or throws, so the loading page
                // never stays up after a failed create.
                Device.BeginInvokeOnMainThread(() =>
                {
                    LoadingPageService.HideLoadingPage();
                });
                // Re-enables selection after a success or a failure of the create.
                CanNavigate = true;
                }
            }
            
            // Also reached when the tapped item is not a Status, in which case nothing is created
            // and the flag set above is cleared.
            CanNavigate = true;
        }
    }
}
