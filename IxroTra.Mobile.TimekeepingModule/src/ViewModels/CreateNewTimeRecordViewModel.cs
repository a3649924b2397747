/*
 * Lists the logged-in technician's work orders so one can be picked to start a new labor time
 * record. On navigation it reads an optional pay period date, starts a background pull of work
 * orders and fills the list through the base class's UpdateListAsync. A successful work-order sync
 * event refills the list again. Tapping add labor builds a Labor from app settings, the chosen
 * work order and either a billing code description or the job's first phase, then hands it to the
 * timekeeping navigation service. CanNavigate is set true on arrival and false on the first tap,
 * so later taps do nothing until it is set true again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Events;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.TimekeepingModule.Services.Interfaces;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using Unity.Attributes;

namespace IxroTra.Mobile.TimekeepingModule.ViewModels
{
    /// <summary>
    /// The base class holds WorkOrder entities and shows each one as a
    /// CreateNewTimeRecordListItemCellViewModel cell, built by CreateItemViewModel and matched by
    /// IsEntityEqualToEntityViewModel.
    /// </summary>
    public class CreateNewTimeRecordViewModel : ItemListBaseViewModel<WorkOrder, CreateNewTimeRecordListItemCellViewModel, ITimekeepingNavigationService>
    {
        private bool _isEmptySearchResults;
        private IWorkOrderService _workOrderService;
        private IBillingCodeService _billingCodeService;
        private IPhaseService _phaseService;
        private DateTime? _selectedPayPeriodDate;
        private DelegateCommand<CreateNewTimeRecordListItemCellViewModel> _addLaborCommand;

        /// <summary>
        /// Unity fills these services by property injection after the constructor runs; each setter
        /// skips change notification when the same instance is assigned again.
        /// </summary>
        [Dependency]
        public IWorkOrderService WorkOrderService
        {
            get => _workOrderService;
            set
            {
                if(Equals(_workOrderService, value)){ return; }

                _workOrderService = value;
                RaisePropertyChanged();
            }
        }

        [Dependency]
        public IBillingCodeService BillingCodeService
        {
            get => _billingCodeService;
            set
            {
                if (Equals(_billingCodeService, value)) { return; }

                _billingCodeService = value;
                RaisePropertyChanged();
            }
        }

        [Dependency]
        public IPhaseService PhaseService
        {
            get => _phaseService;
            set
            {
                if (Equals(_phaseService, value)) { return; }

                _phaseService = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Do not delete this constructor, it is required for Dependency Injection
        /// </summary>
        public CreateNewTimeRecordViewModel(INavigationService navigationService, ITimekeepingNavigationService teamNavigationService, IEventAggregator eventAggregator, INavigationMenuViewModel navigationMenuViewModel, ILogger logger) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger)
        {

        }

        public bool IsEmptySearchResults
        {
            get => _isEmptySearchResults;
            set
            {
                if (_isEmptySearchResults == value) { return; }

                _isEmptySearchResults = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Stays null unless a PayPeriodDate parameter arrives, and is passed as-is into
        /// Labor.CreateLabor.
        /// </summary>
        public DateTime? SelectedPayPeriodDate
        {
            get => _selectedPayPeriodDate;
            set
            {
                if (_selectedPayPeriodDate == value) { return; }

                _selectedPayPeriodDate = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The command is created on first read and cached in the field, so every later read
        /// returns the same instance.
        /// </summary>
        public DelegateCommand<CreateNewTimeRecordListItemCellViewModel> AddLaborCommand => _addLaborCommand ?? (_addLaborCommand = new DelegateCommand<CreateNewTimeRecordListItemCellViewModel>(async viewModel => {
                                                                                                                                 await (OnAddLaborTapped(viewModel));
                                                                                                                             }));

        /// <summary>
        /// Passed as the content type for the initial list update in OnNavigatingTo.
        /// </summary>
        protected override Type SyncingContentType
        {
            get { return typeof(WorkOrder); }
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            // The refresh uses Cts.Token, not NavigationToken, so it is cancelled separately from
            // the navigation work.
            subscriber.Subscribe<WorkOrderSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayload =>
                {
                    await UpdateListAsync("Work Orders sync finished", typeof(WorkOrder), Cts.Token);
                }
            );
        }

        /// <summary>
        /// Runs on the thread pool under NavigationToken; only a TaskCanceledException is caught
        /// and logged here, and any other exception leaves this async void method.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);

            try
            {
                await Task.Run(async () =>
               {
                   CanNavigate = true;

                   // If parameters is null the ?. yields null, which is not equal to true, so the
                   // date is left unchanged; the cast assumes a NavigationParameters instance.
                   if (parameters?.Any(p => p.Key == "PayPeriodDate") == true &&
                       ((NavigationParameters)parameters).TryGetValue("PayPeriodDate", out DateTime dateValue))
                   {
                       SelectedPayPeriodDate = dateValue;
                   }

                   // Check for new or updated WorkOrders
                   SyncManager.StartBackgroundPull<WorkOrder>(false, new EntityItemIdentifier() { ItemType = EntityItemType.WorkOrders });


                   // The await inside Task.Run does not need to resume on the captured context.
                   await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token).ConfigureAwait(false);
               }, NavigationToken.Token);
            }
            catch (TaskCanceledException ex)
            {
                Logger.Log($"Task cancelled on CreateNewTimeRecordViewModel - OnNavigatingTo - {ex.Message}");
            }

        }

        protected override CreateNewTimeRecordListItemCellViewModel CreateItemViewModel(WorkOrder item)
        {
            return new CreateNewTimeRecordListItemCellViewModel(item, TimeFormat);
        }

        protected override async Task<List<WorkOrder>> GetCurrentItems(CancellationToken ct)
        {
            // The result is sorted with WorkOrderComparer before being handed to the base list
            // logic.
            return (await WorkOrderService.GetAllWorkOrdersForTechnician(AppSettingService.LoggedInTechnicianCode, ct)).OrderBy(w => w, new WorkOrderComparer()).ToList();
        }

        protected override bool IsEntityEqualToEntityViewModel(CreateNewTimeRecordListItemCellViewModel vmItem, WorkOrder entity)
        {
            // Matches only on Id; a null cell, null cell work order or null entity always counts
            // as not equal.
            return vmItem?.WorkOrder != null && entity != null && vmItem.WorkOrder.Id == entity.Id;
        }

        protected override Task<WorkOrder> NavigateToDetailAsync(CreateNewTimeRecordListItemCellViewModel itemDetail)
        {
            throw new NotImplementedException();
        }

        private async Task OnAddLaborTapped(CreateNewTimeRecordListItemCellViewModel item)
        {
            // The flag is cleared before the first await, so a second tap arriving while the
            // lookups run is ignored.
            if (CanNavigate)
            {
                CanNavigate = false;

                string laborBillingCode = AppSettingService.DefaultLaborBillingCode;
                string billingCodeDescription = string.Empty;
                WorkOrder workOrder = item.WorkOrder;
                Phase phase = null;
                
                // get BillingCode/Phase stuff
                if(workOrder.JobWorkOrder == false)
                {
                    // try to get the default billing code description for non-job work order time records.
                    if(!string.IsNullOrEmpty(laborBillingCode))
                    {
                        billingCodeDescription = await BillingCodeService.GetBillingCodeDescriptionAsync(laborBillingCode, AppSettingService.CurrentCompanyCode);
                    }
                }
                else
                {
                    // when this is a job work order, retrieve the phases for the corresponding job and set the Labor's initial phase code to the 
                    // first phase in the phase list.
                    var phases = await PhaseService.GetPhasesForJob(workOrder?.JobCode, AppSettingService.CurrentAuthorities.DefaultLaborCostType);
                    // With no phases, or a null list, phase stays null and the labor gets no
                    // initial phase.
                    phase = phases?.FirstOrDefault();
                }

                // The labor uses the default labor billing code in both branches; only the
                // description or the phase differs between job and non-job work orders.
                Labor labor = Labor.CreateLabor(AppSettingService.CurrentCompanyCode, 
                    AppSettingService.LoggedInTechnicianCode, SelectedPayPeriodDate, "R", 
                    laborBillingCode, billingCodeDescription,
                    workOrder, phase);

                var entity = new EntityItemIdentifier(labor);
                // The new labor is passed under NewLabor, with IsLaborFromTimeKeeping set to true.
                var navParams = new NavigationParameters { { "NewLabor", labor },{ "IsLaborFromTimeKeeping", true } };
                await TeamNavigationService.RemoveCurrentPageAndPushAddLaborPage(entity, navParams);

            }
        }
    }
}
