/*
 * Collects a summary note for a new work order of a given site and type, then either creates the
 * order at once or sends the user to a page for choosing its status. Initialize reads the site
 * code and work order type from the navigation parameters and loads the Site. OnNavigatedTo arms
 * CanNavigate. The right button runs OnCreateWorkOrderTapped, which uses the Site, SiteCode and
 * WorkOrderTypeCode set by Initialize and the SummaryNote bound from the view.
 */
using System.Threading;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Interfaces.LoadingService;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Services.Modules.Workorder;
using Microsoft.Maui.Devices;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public class AddWorkOrderSummaryViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        #region Properties

        /// <summary>
        /// Supplies the cancellation token for the site lookup in Initialize; Dispose releases it.
        /// </summary>
        private readonly CancellationTokenSource _cts = new();
        public string SummaryNote { get; set; } = string.Empty;
        public string SiteCode { get; set; }
        public string WorkOrderTypeCode { get; set; }
        public Site Site { get; set; }

        public IWorkOrderService WorkOrderService { get; set; }
        public ICompanySiteService CompanySiteService { get; set; }
        public IStatusService StatusService { get; set; }
        public ICustomerService CustomerService { get; set; }
        public ITechnicianService TechnicianService { get; set; }

        public ILoadingPageService LoadingPageService { get; set; }

        public IKeyBoardHelper KeyBoardHelper { get; set; }
        #endregion

        #region AddWorkOrderSummaryViewModel
        public AddWorkOrderSummaryViewModel(
            IWorkOrderService workOrderService,
            ICompanySiteService companySiteService,
            IStatusService statusService,
            ICustomerService customerService,
            ITechnicianService technicianService,
            ILoadingPageService loadingPageService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IAppSettingService appSettingService,
            IAlertPopupService alertPopupService,
            ISyncManager syncManager,
            IKeyBoardHelper keyBoardHelper)
            : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {

            WorkOrderService = workOrderService;
            CompanySiteService = companySiteService;
            StatusService = statusService;
            CustomerService = customerService;
            TechnicianService = technicianService;
            LoadingPageService = loadingPageService;
            KeyBoardHelper = keyBoardHelper;
        }
        #endregion

        #region OnViewLoaded
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            // Parameters are read only on a new navigation, so coming back to this page keeps the
            // site, type and Site loaded on the first visit.
            if (parameters != null && IsNewNavigation(parameters))
            {
                SiteCode = parameters.GetParameter<string>("SiteCode");
                WorkOrderTypeCode = parameters.GetParameter<string>("WorkOrderType");
                // Initialize is async void, so Site is filled after the method has already
                // returned to its caller, and after ConfigureAwait(false) the assignment may run
                // off the UI thread; OnCreateWorkOrderTapped passes whatever Site holds at tap
                // time.
                Site = await CompanySiteService.GetCompanySite(SiteCode, _cts.Token).ConfigureAwait(false);
            }
        }
        #endregion
        #region OnNavigatedTo
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Re-arms the create action each time the page is shown; OnCreateWorkOrderTapped turns
            // it off and never turns it back on, so further taps are ignored until the page is
            // navigated to again.
            CanNavigate = true;
        }
        #endregion
        #region RightButton
        /// <summary>
        /// right button for adding a new WO
        /// </summary>
        /// <returns></returns>
        public override async Task RightButton()
        {
            await OnCreateWorkOrderTapped();
        }
        #endregion

        #region onCreateWorkOrder Button Tapped
        /// <summary>
        /// creating a new WO
        /// </summary>
        /// <returns></returns>
        private async Task OnCreateWorkOrderTapped()
        {
            if (CanNavigate)
            {
                // Cleared before any await, so a repeat tap during the status lookup or the
                // creation fails the check above.
                CanNavigate = false;
                Status defaultstatus = null;
                // With no default status configured, defaultstatus stays null and the user is sent
                // to choose a status.
                if (!string.IsNullOrEmpty(UserPermission.DefaultNewWOStatus))
                {
                    // Convert.ToChar throws unless DefaultNewWOStatus is exactly one character
                    // long; that character is the status code looked up.
                    defaultstatus = await StatusService.GetStatusAsync(Convert.ToChar(UserPermission.DefaultNewWOStatus));
                }

                // The order is created here only when a default status was found and its IsLookup
                // is true; otherwise the status page receives the site code, type and summary
                // note.
                if (defaultstatus == null || !defaultstatus.IsLookup)
                {
                    NavigationParameters navParameters = new()
                     {
                         { "SiteCode", SiteCode },
                         { "WorkOrderType", WorkOrderTypeCode },
                         { "WorkOrderSummary", SummaryNote }
                     };

                    await TeamNavigationService.PushSelectNewWOStatusPage(navParameters);

                }
                else
                {
                    // Shown through the main thread helper, as are the later hides, because code
                    // after ConfigureAwait(false) can resume on a background thread.
                    MainThreadHelper.BeginInvokeOnMainThread(LoadingPageService.ShowLoadingPage);

                    WorkOrder wo = await WorkOrderService
                        .CreateWorkOrder(Site, WorkOrderTypeCode, SummaryNote, defaultstatus, UserPermission.CanViewNotes, UserPermission.CanViewCustomItems)
                        .ConfigureAwait(false);

                    if (wo != null)
                    {
                        // SingleOrDefault yields null when Assignments is null or holds no
                        // assignment for the logged-in technician, and throws if more than one
                        // matches.
                        Assignment assignment = wo.Assignments?.SingleOrDefault(a => a.TechnicianCode == AppSettingService.LoggedInTechnicianCode);
                        EntityItemIdentifier entity = new EntityItemIdentifier(assignment);

                        NavigationParameters navigationParameters = new NavigationParameters();
                        navigationParameters.Add("IsLoadingOpenAssignments", true);

                        // On Android the loading page is hidden before the push to the details
                        // page; on other platforms it stays up until the hide that follows the
                        // push.
                        if (DeviceInfo.Platform == DevicePlatform.Android)
                        {
                            MainThreadHelper.BeginInvokeOnMainThread(LoadingPageService.HideLoadingPage);
                        }

                        await TeamNavigationService.PushWorkOrderDetails(entity, navigationParameters);
                    }
                    // Reached whether or not creation returned an order, so the loading page is
                    // also hidden on a null result.
                    MainThreadHelper.BeginInvokeOnMainThread(LoadingPageService.HideLoadingPage);
                }
            }
        }
        #endregion

        #region Dispose
        public override void Dispose()
        {
            base.Dispose();
            // Released after the base dispose; the service references below are then cleared so
            // the view model holds none of them.
            _cts.Dispose();

            Site = null;
            WorkOrderService = null;
            CompanySiteService = null;
            StatusService = null;
            CustomerService = null;
            TechnicianService = null;
            LoadingPageService = null;
            KeyBoardHelper = null;
        }
        #endregion
    }
}
