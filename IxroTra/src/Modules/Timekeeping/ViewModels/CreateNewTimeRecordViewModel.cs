/*
 * Lists the logged-in technician's work orders so that one can be picked to start a new labor time
 * record. Initialize on first load, and OnNavigatedTo on back navigation, both read an optional
 * PayPeriodDate, start a background work order pull and refresh the list. A successful work order
 * sync event refreshes the list again. GetCurrentItems supplies the items sorted by
 * WorkOrderComparer, and CreateItemViewModel turns each into a row. Tapping a row or using
 * AddLaborCommand builds a Labor with a default billing code or phase and navigates to the add
 * labor page, while CanNavigate blocks repeat taps until Initialize or OnNavigatedTo sets it back.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace IxroTra.Modules.Timekeeping.ViewModels
{
    public partial class CreateNewTimeRecordViewModel : ItemListViewModelBase<WorkOrder, CreateNewTimeRecordListItemCellViewModel, ITeamNavigationService>
    {
        public IWorkOrderService WorkOrderService { get; set; }
        public IBillingCodeService BillingCodeService { get; set; }
        public IPhaseCostTypeService PhaseService { get; set; }
        public ISystemDateTimeService SystemDateTimeService { get; set; }
        public IKeyBoardHelper KeyBoardHelper { get; }
        /// <summary>
        /// Pay period date given to each new Labor; it stays default(DateTime) when no
        /// PayPeriodDate parameter has arrived.
        /// </summary>
        public DateTime SelectedPayPeriodDate { get; set; }

        [ObservableProperty]
        public bool isEmptySearchResults;

        public CreateNewTimeRecordViewModel(IWorkOrderService workOrderService,
                        IBillingCodeService billingCodeService,
                        IPhaseCostTypeService phaseCostTypeService,
                        INavigationService navigationService,
                        ITeamNavigationService teamNavigationService,
                        IEventAggregator eventAggregator,
                        ISystemDateTimeService systemDateTimeService,
                        INavigationMenuViewModel navigationMenuViewModel,
                        ILogger logger,
                        IAppSettingService appSettingService,
                        IAlertPopupService alertPopupService,
                        ISyncManager syncManager,
                        IKeyBoardHelper keyBoardHelper)
                        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            WorkOrderService = workOrderService;
            BillingCodeService = billingCodeService;
            PhaseService = phaseCostTypeService;
            SystemDateTimeService = systemDateTimeService;
            KeyBoardHelper = keyBoardHelper;
        }
        private RelayCommand<CreateNewTimeRecordListItemCellViewModel> _addLaborCommand;
        /// <summary>
        /// The command is created on first access and reused. Its async lambda is not awaited by
        /// the command's Execute.
        /// </summary>
        public RelayCommand<CreateNewTimeRecordListItemCellViewModel> AddLaborCommand => _addLaborCommand ??= new RelayCommand<CreateNewTimeRecordListItemCellViewModel>(async (CreateNewTimeRecordListItemCellViewModel viewModel) =>
        {
            await OnAddLaborTapped(viewModel);
        });
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Only back navigation reloads here, and first load goes through Initialize. Null
            // parameters skip the reload.
            if (parameters != null && IsBackNavigation(parameters))
            {
                try
                {
                    // The work runs on a thread pool thread under NavigationToken. A cancellation
                    // that surfaces as TaskCanceledException is logged instead of thrown, which
                    // matters because this method is async void.
                    await Task.Run(async () =>
                    {
                        // Re-enables row taps, which OnAddLaborTapped turned off before leaving
                        // the page.
                        CanNavigate = true;

                        if (parameters != null)
                        {
                            if (parameters.Any(p => p.Key == "PayPeriodDate"))
                            {
                                if (parameters.TryGetValue<DateTime>("PayPeriodDate", out DateTime payPeriodDate))
                                {
                                    SelectedPayPeriodDate = payPeriodDate;
                                }
                            }
                        }

                        // The pull is not awaited here; the WorkOrderSyncSuccessfulEvent
                        // subscription refreshes the list again once a sync succeeds.
                        SyncManager.StartBackgroundPull<WorkOrder>(false, new EntityItemIdentifier()
                        {
                            ItemType = EntityItemType.WorkOrder
                        }, true);

                        await UpdateListAsync("Refresh", SyncingContentType, Cts.Token).ConfigureAwait(false);
                    }, NavigationToken.Token);
                }
                catch (TaskCanceledException ex)
                {
                    Logger.Log($"Task cancelled on {nameof(CreateNewTimeRecordViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
                }
            }
        }
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            try
            {
                await Task.Run(async () =>
                {
                    // Same steps as the back navigation path, but they run on every first load,
                    // whether or not parameters were given.
                    CanNavigate = true;

                    if (parameters != null)
                    {
                        if (parameters.Any(p => p.Key == "PayPeriodDate"))
                        {
                            if (parameters.TryGetValue<DateTime>("PayPeriodDate", out DateTime payPeriodDate))
                            {
                                SelectedPayPeriodDate = payPeriodDate;
                            }
                        }
                    }

                    SyncManager.StartBackgroundPull<WorkOrder>(false, new EntityItemIdentifier()
                    {
                        ItemType = EntityItemType.WorkOrder
                    }, true);

                    await UpdateListAsync("Refresh", SyncingContentType, Cts.Token).ConfigureAwait(false);
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(CreateNewTimeRecordViewModel)} - {nameof(Initialize)} - {ex.Message}");
            }
        }
        protected override Type SyncingContentType => typeof(WorkOrder);
        private string TimeFormat
        {
            get
            {
                // Falls back to the 24-hour format when no date time service is set or when it
                // reports a 24-hour clock.
                bool isTwelveHourFormat = SystemDateTimeService?.CheckIsTwelveTimeFormat() ?? false;
                if (isTwelveHourFormat)
                {
                    return WorkOrderLocalization.TwelveHour_TimeFormat;
                }
                else
                {
                    return WorkOrderLocalization.TwentyFourHour_TimeFormat;
                }
            }
        }

        protected override CreateNewTimeRecordListItemCellViewModel CreateItemViewModel(WorkOrder item)
        {
            // TimeFormat is read for each item, so every row uses the device clock setting in
            // force when that row is built.
            return new CreateNewTimeRecordListItemCellViewModel(item, TimeFormat);
        }
    
        protected override async Task<List<WorkOrder>> GetCurrentItems(CancellationToken ct)
        {
            var allWorkOrders = await WorkOrderService.GetAllWorkOrdersForTechnician(AppSettingService.LoggedInTechnicianCode, ct);

            // Sorts by each work order's chosen assignment date, with work orders that have no
            // assignments placed last.
            return allWorkOrders.OrderBy(w => w, new WorkOrderComparer()).ToList();

        }
        protected override bool IsEntityEqualToEntityViewModel(CreateNewTimeRecordListItemCellViewModel vmItem, WorkOrder entity)
        {
            // Rows match entities by Id alone, so an updated work order with the same Id maps to
            // the existing row. A null on either side never matches.
            return vmItem?.WorkOrder != null && entity != null && vmItem.WorkOrder.Id == entity.Id;
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            subscriber.Subscribe<WorkOrderSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
            {
                // Any successful work order sync reloads the whole list using the current Cts
                // token.
                await UpdateListAsync("Refresh", typeof(WorkOrder), Cts.Token);
            });
        }
        private async Task OnAddLaborTapped(CreateNewTimeRecordListItemCellViewModel item)
        {
            // Guards against double taps. CanNavigate stays false after navigating until
            // Initialize or OnNavigatedTo sets it true again.
            if (CanNavigate)
            {
                CanNavigate = false;
                var defaultBillingCode = AppSettingService.DefaultLaborBillingCode;
                var currentWorkOrder = item.WorkOrder;
                string billingCodeDescription = string.Empty;
                Phase defaultPhase = null;
                // Non-job work orders get the default billing code's description, which stays
                // empty when no default code is set. Job work orders skip that lookup and take the
                // first phase for the job under the default labor cost type, or null if there is
                // none.
                if (!currentWorkOrder.JobWorkOrder)
                {
                    if (!string.IsNullOrEmpty(defaultBillingCode))
                    {
                        billingCodeDescription = await BillingCodeService.GetBillingCodeDescriptionAsync(defaultBillingCode, AppSettingService.CurrentCompanyCode);
                    }
                }
                else
                {
                    var phases = await PhaseService.GetPhasesForJob(currentWorkOrder?.JobCode, AppSettingService.CurrentAuthorities.DefaultLaborCostType);
                    defaultPhase = phases?.FirstOrDefault();
                }

                // The Labor gets the company, technician, selected pay period date and default
                // billing code, plus whichever of billing description or phase the branch above
                // filled.
                Labor newLabor = Labor.CreateLabor(AppSettingService.CurrentCompanyCode,
                                                   AppSettingService.LoggedInTechnicianCode,
                                                   SelectedPayPeriodDate,
                                                   "R",
                                                   defaultBillingCode,
                                                   billingCodeDescription,
                                                   currentWorkOrder,
                                                   defaultPhase);
                EntityItemIdentifier entityItemIdentifier = new EntityItemIdentifier(newLabor);

                // The add labor page receives the new Labor and a flag marking it as started from
                // timekeeping.
                INavigationParameters parameters = new NavigationParameters()
                {
                    { "NewLabor", newLabor },
                    { "IsLaborFromTimeKeeping", true }
                };

                await TeamNavigationService.RemoveCurrentPageAndPushAddLaborPage(entityItemIdentifier, parameters);
            }
        }

        /// <summary>
        /// Tapping a work order adds a time record to it, as AddLaborCommand does.
        /// </summary>
        protected override async Task<WorkOrder> NavigateToDetailAsync(CreateNewTimeRecordListItemCellViewModel itemDetail)
        {
            await OnAddLaborTapped(itemDetail);
            // Returns the tapped work order after the navigation call has finished.
            return itemDetail.WorkOrder;
        }
    }
}
