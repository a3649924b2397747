/*
 * Lists work order types for a site and lets the user pick one to start creating a work order. On
 * a new navigation it reads SiteCode from the parameters and snapshots a settings flag into
 * UserRequested. It then starts a background pull of work order types without waiting and loads
 * the list through the base class's UpdateListAsync. This class supplies the items, their view
 * models and the match rule for that list. A back navigation clears selections and reloads, and a
 * WorkOrderTypes sync-success event also reloads. Selecting a type toggles it as the only
 * selection and, after an optional confirmation alert, pushes the work order summary page once,
 * guarded by CanNavigate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using Syncfusion.Maui.DataSource.Extensions;
using IxroTra.Commons.Extensions;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class WorkOrderTypeViewModel : ItemListViewModelBase<WorkOrderType, WorkOrderTypeItemViewModel, ITeamNavigationService>
    {
        /// <summary>
        /// Source of the work order types loaded by GetCurrentItems; set to null in Dispose.
        /// </summary>
        public IWorkOrderService WorkOrderService { get; set; }
        /// <summary>
        /// Set only on a new navigation and forwarded unchanged to the work order creation page.
        /// </summary>
        public string SiteCode { get; set; }
        [ObservableProperty] public bool isRefreshing;
        /// <summary>
        /// Copy of AppSettingService.HasValidatedWOTypeCodeChanged taken in Initialize. Passed to
        /// every background pull of work order types, and decides whether a completed sync resets
        /// that setting.
        /// </summary>
        public bool UserRequested { get; set; }

        private RelayCommand<WorkOrderTypeItemViewModel> _workOrderTypeSelectedCommand;

        public WorkOrderTypeViewModel(IWorkOrderService workOrderService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IAppSettingService appSettingService,
            IAlertPopupService alertPopupService,
            ISyncManager syncManager) :
            base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            WorkOrderService = workOrderService;
        }

        public string NavigationBarTitle { get; set; } = WorkOrderLocalization.WorkOrderType;
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public RelayCommand<WorkOrderTypeItemViewModel> WorkOrderTypeSelectedCommand =>
            _workOrderTypeSelectedCommand ?? (_workOrderTypeSelectedCommand = new RelayCommand<WorkOrderTypeItemViewModel>(async (workOrderTypeItemViewModel) => await SelectWorkOrderType(workOrderTypeItemViewModel)));

        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Re-enables navigation, which NavigateToWorkOrderCreation disables after pushing a
            // page.
            CanNavigate = true;
            try
            {
                // Runs off the calling thread; a TaskCanceledException from NavigationToken
                // cancellation is logged below.
                await Task.Run(async () =>
                {
                    // Other navigations keep the SiteCode read earlier.
                    if (IsNewNavigation(parameters) && parameters != null)
                    {
                        SiteCode = parameters.GetParameter<string>("SiteCode");
                    }

                    UserRequested = AppSettingService.HasValidatedWOTypeCodeChanged;

                    // The pull is started without waiting, so UpdateListAsync below shows the
                    // types already stored. A later WorkOrderTypeSyncSuccessfulEvent reloads the
                    // list.
                    _ = Task.Run(() => SyncManager.StartBackgroundPull<WorkOrderType>(UserRequested, new EntityItemIdentifier { ItemType = EntityItemType.MstrMaintTable }));

                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException e)
            {
                Logger.Log($"Task cancelled on {nameof(WorkOrderTypeViewModel)} - {nameof(Initialize)} - {e.Message}");
            }
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            CanNavigate = true;
            // Only back navigation reloads here; forward arrival is handled by Initialize.
            if (parameters != null && IsBackNavigation(parameters))
            {
                try
                {
                    await Task.Run(async () =>
                    {
                        // Clears selections left from before leaving, so returning shows no chosen
                        // type.
                        if (ItemList.Count > 0)
                        {
                            ItemList.ForEach(x => x.IsSelected = false);
                        }
                        // Reuses the UserRequested value captured in Initialize; it is not re-read
                        // here.
                        _ = Task.Run(() => SyncManager.StartBackgroundPull<WorkOrderType>(UserRequested, new EntityItemIdentifier { ItemType = EntityItemType.MstrMaintTable }));

                        await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
                    }, NavigationToken.Token);
                }
                catch (TaskCanceledException e)
                {
                    Logger.Log($"Task cancelled on {nameof(WorkOrderTypeViewModel)} - {nameof(OnNavigatedTo)} - {e.Message}");
                }
            }
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            subscriber.Subscribe<WorkOrderTypeSyncSuccessfulEvent, SyncKey>(async (SyncKey syncKey) => await TryUpdateFromSyncSuccess(syncKey));
        }

        private async Task TryUpdateFromSyncSuccess(SyncKey syncKey)
        {
            // Sync events for other keys are ignored.
            if (syncKey == SyncKey.WorkOrderTypes)
            {
                // Resets the setting after the pull it triggered completes, so the next Initialize
                // reads false. UserRequested itself stays true for this instance.
                if (UserRequested)
                {
                    AppSettingService.HasValidatedWOTypeCodeChanged = false;
                }
                await UpdateListAsync("WorkOrderTypes Sync Completed", SyncingContentType, Cts.Token);
            }
        }
        [RelayCommand]
        void Refreshing()
        {
            // Both pulls are forced (true) and started without awaiting, so IsRefreshing returns
            // to false right after they start. The list reloads through TryUpdateFromSyncSuccess.
            IsRefreshing = true;
            SyncManager.StartBackgroundPull<Profile>(true, new EntityItemIdentifier { ItemType = EntityItemType.Profile });
            SyncManager.StartBackgroundPull<WorkOrderType>(true, new EntityItemIdentifier { ItemType = EntityItemType.MstrMaintTable });
            IsRefreshing = false;
        }

        private async Task SelectWorkOrderType(WorkOrderTypeItemViewModel workOrderTypeItemViewModel)
        {
            // Toggle with a single selection. Tapping an unselected item selects only it. Tapping
            // the selected item deselects everything, and NavigateToWorkOrderCreation then does
            // nothing because IsSelected is false.
            var previuosSelection = workOrderTypeItemViewModel.IsSelected;
            ItemList.ForEach(x => x.IsSelected = false);
            workOrderTypeItemViewModel.IsSelected = !previuosSelection;

            // When ValidatedWOTypeCode is "2" and the type is not approved, navigation waits for
            // the alert. Both buttons send their action to AlertAction.
            if (AppSettingService.ValidatedWOTypeCode == "2" && !workOrderTypeItemViewModel.IsApproved)
            {
                var buttons = new List<AlertButton>
                {
                    new AlertButton{ButtonName = IxroTraLocalization.Confirm, ButtonAction = async(action) => await AlertAction(action, workOrderTypeItemViewModel), ButtonType = AlertButtonType.Confirm},
                    new AlertButton{ButtonName = IxroTraLocalization.Cancel, ButtonAction = async(action) => await AlertAction(action, workOrderTypeItemViewModel), ButtonType = AlertButtonType.Cancel},
                };
                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Not_Approved, IxroTraLocalization.Alert_Dialog_Proceed_Anyway_Message, buttons);
            }
            else
            {
                await NavigateToWorkOrderCreation(workOrderTypeItemViewModel);
            }
        }

        private async Task NavigateToWorkOrderCreation(WorkOrderTypeItemViewModel workOrderTypeItemViewModel)
        {
            // After the first push CanNavigate stays false until Initialize or OnNavigatedTo sets
            // it again, so repeated taps push only one page.
            if (CanNavigate)
            {
                if (workOrderTypeItemViewModel.IsSelected)
                {
                    // Cleared before the await so a second selection during the push is blocked.
                    CanNavigate = false;
                    NavigationParameters parameters = new NavigationParameters();
                    parameters.Add("SiteCode", SiteCode);
                    parameters.Add("WorkOrderType", workOrderTypeItemViewModel.TypeCode);
                    await TeamNavigationService.PushAddWorkOrderSummaryPage(parameters);
                }
            }
        }

        private async Task AlertAction(string action, WorkOrderTypeItemViewModel workOrderTypeItemViewModel)
        {
            // The action is compared with the localized Confirm text; any other value is treated
            // as cancel.
            if (action == IxroTraLocalization.Confirm)
            {
                await NavigateToWorkOrderCreation(workOrderTypeItemViewModel);
            }
            else
            {
                // Repeats the toggle from SelectWorkOrderType, so a type selected by the tap that
                // raised the alert becomes deselected again.
                var previuosSelection = workOrderTypeItemViewModel.IsSelected;
                ItemList.ForEach(x => x.IsSelected = false);
                workOrderTypeItemViewModel.IsSelected = !previuosSelection;
            }
        }

        /// <summary>
        /// Passed to UpdateListAsync by every load in this class.
        /// </summary>
        protected override Type SyncingContentType => typeof(WorkOrderType);

        protected override WorkOrderTypeItemViewModel CreateItemViewModel(WorkOrderType item)
        {
            // Keeps a selection across list rebuilds by matching TypeCode against the current item
            // view models. For example, with type "A" selected, a reload gives the new "A" item
            // IsSelected true.
            var isSelected = this.ItemList.Any(i => i.TypeCode == item.TypeCode && i.IsSelected == true);
            return new WorkOrderTypeItemViewModel(item, isSelected);
        }

        protected override async Task<List<WorkOrderType>> GetCurrentItems(CancellationToken ct)
        {
            return await WorkOrderService.GetWorkOrderTypes(ct).ConfigureAwait(false);
        }

        protected override bool IsEntityEqualToEntityViewModel(WorkOrderTypeItemViewModel vmItem, WorkOrderType entity)
        {
            // Items match by TypeCode; a null entity compares vmItem.TypeCode with null.
            return vmItem.TypeCode == entity?.TypeCode;
        }

        protected override Task<WorkOrderType> NavigateToDetailAsync(WorkOrderTypeItemViewModel itemDetail)
        {
            // Selection goes through WorkOrderTypeSelectedCommand instead of detail navigation.
            throw new NotSupportedException();
        }
        public override void Dispose()
        {
            base.Dispose();
            // Drops the service reference after base cleanup.
            this.WorkOrderService = null;
        }
    }
}
