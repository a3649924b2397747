/*
 * Lists work order types and lets the user pick one to start a new work order. On navigation it
 * reads SiteCode, or clears old selections when returning to the page. It then starts a background
 * pull and loads the list from WorkOrderService. The list reloads whenever a
 * WorkOrderTypeSyncSuccessfulEvent arrives with the WorkOrderType key. Selection is single and
 * toggling, and choosing a type pushes the add-work-order summary page with SiteCode and the type
 * code. CanNavigate is set true on each OnNavigatingTo and false once a navigation starts, so
 * repeated taps cannot push twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.ViewModels;
using IxroTra.Mobile.WorkOrderModule.Services.Interfaces;
using IxroTra.Models;
using Unity;
using Syncfusion.DataSource.Extensions;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Events;
using Prism.Commands;
using Prism.Events;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Services.Navigation;
using Prism.Navigation;

namespace IxroTra.Mobile.WorkOrderModule.ViewModels
{
    public class WorkOrderTypeViewModel : ItemListBaseViewModel<WorkOrderType, WorkOrderTypeItemViewModel, IWorkOrderNavigationService>
    {
        DelegateCommand _refreshingCommand;
        DelegateCommand<WorkOrderTypeItemViewModel> _workOrderTypeSelectedCommand;
        private IWorkOrderService _workOrderService;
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
        
        private string _siteCode;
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
        public WorkOrderTypeViewModel(INavigationService navigationService,
                                    IWorkOrderNavigationService teamNavigationService,
                                    IEventAggregator eventAggregator,
                                    INavigationMenuViewModel navigationMenuViewModel,
                                    ILogger logger)
                                    : base(navigationService,
                                            teamNavigationService,
                                            eventAggregator,
                                            navigationMenuViewModel,
                                            logger,
                                            false)
        {

        }
        public DelegateCommand RefreshingCommand
        {
            // Created on first access and reused, so bindings always receive the same command
            // instance.
            get => _refreshingCommand ??=
              new DelegateCommand(DoRefreshList);
        }

        public DelegateCommand<WorkOrderTypeItemViewModel> WorkOrderTypeSelectedCommand
        {
            get => _workOrderTypeSelectedCommand ??=
              new DelegateCommand<WorkOrderTypeItemViewModel>((workOrderTypeItemViewModel) => SelectWorkOrderType(workOrderTypeItemViewModel));
        }
        /// <summary>
        /// async void: only TaskCanceledException is caught here, so any other exception from the
        /// body is not handled in this method.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            // Navigation is re-enabled each time the page is entered, undoing the false set in
            // SelectWorkOrderType before the previous push.
            CanNavigate = true;
            try
            {
                // The body runs off the calling thread under NavigationToken, and a cancellation
                // that surfaces as TaskCanceledException is logged below.
                await Task.Run(async () =>
                {
                    if (IsNewNavigation(parameters))
                    {
                        // Null check: on a new navigation with no parameters, SiteCode keeps its
                        // current value.
                        if (parameters is object)
                        {
                            SiteCode = parameters.GetParameter<string>("SiteCode");
                        }
                    }
                    else
                    {
                        // Returning to the page, the previous choice is cleared so it is not shown
                        // as still selected.
                        if (ItemList.Count > 0)
                        {
                            ItemList.ForEach(x => x.IsSelected = false);
                        }
                    }
                    // The pull is not awaited, so the list loads from local data immediately.
                    // Fresh data arrives later through TryUpdateFromSyncSuccess.
                    var _ = Task.Run(() =>
                    {
                        EntityItemIdentifier identifier = new EntityItemIdentifier{ItemType = EntityItemType.WorkOrderType};
                        SyncManager.StartBackgroundPull<WorkOrderType>(userRequested: false, identifier: identifier);
                    });
                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token, false).ConfigureAwait(false);
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException e)
            {
                Logger.Log($"Task cancelled on WorkOrderTypeViewModel - OnNavigatingTo - {e.Message}");
            }
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            // Each sync success event is passed to TryUpdateFromSyncSuccess, which reloads the
            // list only for the WorkOrderType key.
            subscriber.Subscribe<WorkOrderTypeSyncSuccessfulEvent, Common.Events.SyncKey>(async (syncKey) => await TryUpdateFromSyncSuccess(syncKey));
        }

        async Task TryUpdateFromSyncSuccess(Common.Events.SyncKey syncKey)
        {
            // The key is checked so that a success event carrying another key does not trigger a
            // reload.
            if (syncKey == Common.Events.SyncKey.WorkOrderType)
            {
                await UpdateListAsync("WorkOrderTypes Sync Completed", SyncingContentType, Cts.Token, false);
            }            
        }

        protected override Type SyncingContentType => typeof(WorkOrderType);

        /// <summary>
        /// Source of the items UpdateListAsync compares against ItemList, using
        /// IsEntityEqualToEntityViewModel and CreateItemViewModel.
        /// </summary>
        protected override async Task<List<WorkOrderType>> GetCurrentItems(CancellationToken ct)
        {
            return await WorkOrderService.GetWorkOrderTypes(ct).ConfigureAwait(false);
        }

        private void DoRefreshList()
        {
            // IsRefreshing is cleared as soon as StartBackgroundPull returns, without waiting for
            // the pull's result. Any list change comes through the sync success subscription.
            IsRefreshing = true;
            EntityItemIdentifier identifier = new EntityItemIdentifier{ItemType = EntityItemType.WorkOrderType};
            SyncManager.StartBackgroundPull<WorkOrderType>(userRequested: true, identifier: identifier);                        
            IsRefreshing = false;
        }

        protected override bool IsEntityEqualToEntityViewModel(WorkOrderTypeItemViewModel vmItem, WorkOrderType entity)
        {
            // Items match by TypeCode alone; a null entity yields a null code and matches only an
            // item whose TypeCode is null.
            return vmItem.TypeCode == entity?.TypeCode;
        }

        protected override WorkOrderTypeItemViewModel CreateItemViewModel(WorkOrderType item)
        {

            // Carries selection across rebuilds: if the item with TypeCode "X" was selected, the
            // new view model for "X" is created selected.
            var isSelected = ItemList.Any(i => i.TypeCode == item.TypeCode && i.IsSelected);
            return new WorkOrderTypeItemViewModel(item, isSelected);
        }

        async Task SelectWorkOrderType(WorkOrderTypeItemViewModel workOrderTypeItemViewModel)
        {
            // Tapping the selected item clears every selection. Tapping another item leaves only
            // that one selected.
            var itemSelected = workOrderTypeItemViewModel.IsSelected;
            ItemList.ForEach(x => x.IsSelected = false);
            workOrderTypeItemViewModel.IsSelected = !itemSelected;

            // Navigation happens only when the tap selected the item; a deselecting tap just
            // clears the list.
            if (CanNavigate && workOrderTypeItemViewModel.IsSelected)
            {
                // Cleared before the await so a second tap during the push cannot navigate again;
                // OnNavigatingTo sets it back to true.
                CanNavigate = false;
                var navigationParameters = new NavigationParameters
               {
                   { "SiteCode", SiteCode },
                   { "WorkOrderType", workOrderTypeItemViewModel.TypeCode},
               };
                await TeamNavigationService.PushAddWorkOrderSummaryPage(navigationParameters);
            }
        }
    }
}
