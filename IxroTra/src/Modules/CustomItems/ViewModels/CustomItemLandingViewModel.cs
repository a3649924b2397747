/*
 * Backs a screen that lists one work order's custom items, lets the user edit their values and
 * saves them. Initialize reads the work order code and id from the navigation parameters, loads
 * the work order and starts a background pull. It then fills the list through UpdateListAsync,
 * which calls GetCurrentItems; sync-complete events trigger the same refresh later. Each cell view
 * model raises value-changed events that recompute CanSave, and CanSave gates the right button and
 * the unsaved-changes prompt. Alpha values are picked in a modal selection list, whose result
 * comes back through navigation parameters and is matched to its cell by UserDefinedNumber.
 */
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Events;
using Prism.Navigation;
using Microsoft.Maui.Controls;
using ILogger = IxroTra.Commons.Interface.Logger.ILogger;

namespace IxroTra.Modules.CustomItems.ViewModels
{
    public partial class CustomItemLandingViewModel(IWorkOrderRepository workOrderRepository,
      ICustomItemService customItemService, ISyncInfoService syncInfoService, IConnectionService connectionService,
      IAppSettingService appSettingService, ISyncManager syncManager, INavigationService navigationService, ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator,
       IKeyBoardHelper keyBoardHelper, INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IAlertPopupService alertPopupService) : ItemListViewModelBase<CustomItem, CustomItemListItemCellViewModel, ITeamNavigationService>(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        /// <summary>
        /// Passed to each UpdateListAsync call in this class, so every refresh is tied to custom
        /// item content.
        /// </summary>
        protected override Type SyncingContentType => typeof(CustomItem);
        /// <summary>
        /// Set only in GetCurrentItems when the list is empty: true if a last sync time exists for
        /// this work order's custom items.
        /// </summary>
        public bool IsCustomItemsSynced { get; set; }
        public string WorkOrderCode { get; set; }
        /// <summary>
        /// Filters deletion events and sync payloads, and is the key used to load the items.
        /// </summary>
        public Guid WorkOrderId { get; set; }
        public WorkOrder WorkOrder { get; set; }
        /// <summary>
        /// Consulted in GetCurrentItems to choose between the normal empty text and the
        /// incomplete-download text.
        /// </summary>
        public IConnectionService ConnectionService { get; } = connectionService;
        [ObservableProperty]
        public string emptyCustomItemsText;
        /// <summary>
        /// When true, cells are built read-only for saving (CanSave stays false) and the initial
        /// pull goes through the history path keyed on the job site.
        /// </summary>
        [ObservableProperty]
        public bool historyNavigation;
        [ObservableProperty]
        public string workOrderNumber;
        private bool _canSave;
        /// <summary>
        /// The setter notifies RightButtonCommand so the button re-queries CanExecuteRightButton,
        /// which returns this value; without that call the button would keep its old enabled state.
        /// </summary>
        public bool CanSave
        {
            get => _canSave;
            set
            {
                _canSave = value;
                RightButtonCommand.NotifyCanExecuteChanged();
                OnPropertyChanged();
            }
        }
        public IKeyBoardHelper KeyBoardHelper { get; set; } = keyBoardHelper;
        private RelayCommand _saveCommand;
        /// <summary>
        /// Created lazily on first access and runs the same save path as the right button.
        /// </summary>
        public RelayCommand SaveCommand => _saveCommand ??= new RelayCommand(async () => await UpdateCustomItem());
        private RelayCommand<CustomItemListItemCellViewModel> _editCustomItemCommand;
        /// <summary>
        /// Opens the selection list for the tapped cell so its alpha value can be picked.
        /// </summary>
        public RelayCommand<CustomItemListItemCellViewModel> EditCustomItemCommand => _editCustomItemCommand ??=
            new RelayCommand<CustomItemListItemCellViewModel>(async (customItem) =>
            await NavigateToSelectionList<CustomItem>(SelectionListType.CustomItem, customItem));
        public ICustomItemService CustomItemService { get; set; } = customItemService;
        public IWorkOrderRepository WorkOrderRepository { get; set; } = workOrderRepository;
        public ISyncInfoService SyncInfoService { get; set; } = syncInfoService;

        #region Event overrides
        /// <summary>
        /// Runs when the page is first created. The deletion filter reads WorkOrderId when the
        /// event fires, so it still matches even though WorkOrderId is assigned later inside the
        /// background task.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            CanNavigate = true;
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
                              deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
            // Disables saving until the user changes a value.
            CanSave = false;
            try
            {
                // Loading runs off the UI thread; cancellation through Cts.Token surfaces as
                // OperationCanceledException, which is caught below and logged.
                await System.Threading.Tasks.Task.Run(async () =>
                {
                    // A new navigation loads everything; any other arrival only applies a
                    // selection-list result to an existing cell.
                    if (IsNewNavigation(parameters))
                    {
                        string pageHeading = WorkOrderLocalization.WorkOrder;
                        WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                        if (WorkOrderCode != null)
                            WorkOrderNumber = $"{pageHeading}: {WorkOrderCode}";
                        WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                        var wo = await WorkOrderRepository.Read(WorkOrderId);
                        WorkOrder = wo;
                        HistoryNavigation = parameters.GetParameter<bool>("HistoryNavigation");
                        EntityItemIdentifier entityIdentifier;

                        // History mode pulls custom items under the job site, passing the work
                        // order id as the filter; a missing work order leaves ParentId null.
                        if (HistoryNavigation)
                        {
                            entityIdentifier = new EntityItemIdentifier()
                            {
                                ParentId = WorkOrder?.JobSiteId,
                                ParentItemType = EntityItemType.JobSite,
                                ItemType = EntityItemType.JobSiteCustomItem
                            };
                            SyncManager.StartHistoryBackgroundPull<CustomItem>(false, entityIdentifier, true, new List<string>() { WorkOrderId.ToString() });
                        }
                        else
                        {
                            // Normal mode pulls custom items whose parent is this work order.
                            var itemIdentifier = new EntityItemIdentifier { ParentId = WorkOrderId.ToString(), ParentItemType = EntityItemType.WorkOrder, ItemType = EntityItemType.WorkOrderCustomItem };
                            SyncManager.StartBackgroundPull<CustomItem>(false, itemIdentifier, true, new List<string>() { itemIdentifier.ParentId });
                        }
                        // Fills ItemList from GetCurrentItems; the first argument is only a label
                        // for this refresh.
                        await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token, false);
                    }
                    else
                    {
                        // The selection list returns the UserDefinedNumber it was opened with,
                        // which identifies the cell to update.
                        var userDefinedNumber = parameters.GetParameter<string>(nameof(CustomItem.UserDefinedNumber));
                        var customItem = ItemList.FirstOrDefault(s => s.UserDefinedNumber == userDefinedNumber);
                        ItemList = ItemList;
                        Console.WriteLine($"Item List:{ItemList}");
                        parameters.TryGetValue("ListParameter", out SelectionListParameters listParameters);
                        // A returned option sets both the description and the value; a null
                        // selection clears the value to empty and the description to null.
                        if (listParameters != null)
                        {
                            if (listParameters.SelectedListItemsForBack != null)
                            {
                                if (listParameters.SelectionListType == SelectionListType.CustomItem)
                                {
                                    customItem.AlphaDescription = (listParameters.SelectedListItemsForBack as CustomItemOption)?.FieldDescription;
                                    customItem.AlphaValue = (listParameters.SelectedListItemsForBack as CustomItemOption).FieldValue;
                                }
                            }
                            else
                            {
                                customItem.AlphaDescription = null;
                                customItem.AlphaValue = string.Empty;
                            }
                        }
                    }
                });
            }
            catch (OperationCanceledException ex)
            {
                Logger.Log($"Task cancelled on {nameof(CustomItemLandingViewModel)} - {nameof(Initialize)} - {ex.Message}");
            }
        }

        /// <summary>
        /// Acts only on back navigation, for example when returning from the selection list.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters is not null && IsBackNavigation(parameters))
            {
                CanNavigate = true;
                // Restores the deletion subscription that OnNavigatedFrom removed.
                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
                              deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
                try
                {
                    await System.Threading.Tasks.Task.Run(async () =>
                    {
                        // ListParameter is present only when returning from the selection list
                        // opened by NavigateToSelectionList.
                        if (parameters.ContainsKey("ListParameter"))
                        {
                            var userDefinedNumber = parameters.GetParameter<string>("UserDefinedNumber");
                            var customItem = ItemList.FirstOrDefault(s => s.UserDefinedNumber == userDefinedNumber);
                            parameters.TryGetValue("ListParameter", out SelectionListParameters listParameters);
                            // Cell properties are bound to the view, so the selection result is
                            // applied on the main thread.
                            MainThreadHelper.BeginInvokeOnMainThread(() =>
                            {
                                if (listParameters != null)
                                {
                                    if (listParameters.SelectedListItemsForBack != null)
                                    {
                                        if (listParameters.SelectionListType == SelectionListType.CustomItem)
                                        {
                                            customItem.AlphaDescription = (listParameters.SelectedListItemsForBack as CustomItemOption)?.FieldDescription;
                                            customItem.AlphaValue = (listParameters.SelectedListItemsForBack as CustomItemOption).FieldValue;
                                        }
                                    }
                                    else
                                    {
                                        customItem.AlphaDescription = null;
                                        customItem.AlphaValue = string.Empty;
                                    }
                                }
                            });
                        }

                    });
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Task cancelled on {nameof(CustomItemLandingViewModel)} - {nameof(OnNavigatedTo)} - {ex.Message}");
                }
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Pairs with the subscription made in Initialize or OnNavigatedTo.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        }
        #endregion

        #region Event subscribers
        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            // Both sync-complete events trigger a refresh of the list, one for work order custom
            // items and one for history custom items.
            subscriber.Subscribe<CustomItemSyncSuccessfulEvent, WorkOrderSyncPayload>(
                   async syncPayload => await TryUpdateFromSyncSuccess(syncPayload));
            subscriber.Subscribe<HistorySyncSuccessfulEvent, SiteSyncPayload>(
                    async syncPayload => await TryUpdateFromSuccessfulSync(syncPayload));
        }

        private async Task TryUpdateFromSyncSuccess(WorkOrderSyncPayload syncPayload)
        {
            // Refreshes when this work order's custom items finish syncing; a payload with an
            // empty id also matches.
            if (syncPayload.SyncKey is WorkOrderSyncKey.CustomItemsSyncComplete)
            {
                if (syncPayload.Id == WorkOrderId
                    || syncPayload.Id == Guid.Empty)
                {
                    await UpdateListAsync("CustomItems Sync Completed", SyncingContentType, Cts.Token, false);
                }
            }
        }
        private async Task TryUpdateFromSuccessfulSync(SiteSyncPayload syncPayload)
        {
            // The history variant matches on the work order's job site id; a null or empty payload
            // id matches any site.
            if (syncPayload.SyncKey is SiteSyncKey.CustomItemSyncComplete)
            {
                if (string.IsNullOrEmpty(syncPayload.Id) || syncPayload.Id == WorkOrder?.JobSiteId)
                {
                    await UpdateListAsync("History CustomItems sync finished", SyncingContentType, Cts.Token, false);
                }
            }
        }
        #endregion

        #region List Item
        protected override CustomItemListItemCellViewModel CreateItemViewModel(CustomItem item)
        {
            // Each cell is wired to recompute CanSave when its value changes, to report invalid
            // masks, and to share the keyboard helper.
            var customItemViewModel = new CustomItemListItemCellViewModel(item, HistoryNavigation);
            customItemViewModel.CustomItemValueChanged += CustomItemValueChanged;
            customItemViewModel.InvalidMaskFound += InvalidMaskFound;
            customItemViewModel.KeyBoardHelper = KeyBoardHelper;
            return customItemViewModel;
        }

        private void CustomItemValueChanged(object sender, EventArgs e)
        {
            // In history mode saving stays disabled; otherwise it is enabled while at least one
            // cell reports IsUpdated.
            if (HistoryNavigation)
                CanSave = false;
            else
                CanSave = ItemList.Any(i => i.IsUpdated);
        }

        private void InvalidMaskFound(object sender, EventArgs e)
        {
            // Shows a single OK alert naming the field taken from InvalidMaskFoundArgs; the popup
            // is posted to the main thread because it displays UI.
            var buttons = new List<AlertButton>
                    {
                        new()
                        {
                            ButtonName = IxroTraLocalization.Ok_AllCaps,
                            ButtonType = AlertButtonType.Normal
                        }
                    };

            MainThreadHelper.BeginInvokeOnMainThread(async () =>
            await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.InValidMask_Popup_Title,
            string.Format(IxroTraLocalization.InValidMask_Popup_Message, (e as InvalidMaskFoundArgs).FieldName), buttons));
        }
        #endregion

        protected override async Task<List<CustomItem>> GetCurrentItems(CancellationToken ct)
        {
            // When the work order has no custom items, the empty message is chosen from
            // connectivity, demo mode and whether these items were ever synced.
            var customItems = await CustomItemService.GetCustomItemsAsync(WorkOrderId, ct);
            if (customItems.IsNullOrEmpty())
            {
                var entityItemIdentifier = new EntityItemIdentifier()
                {
                    ItemType = EntityItemType.WorkOrderCustomItem,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };
                var lastSync = await SyncInfoService.GetLastSyncedTimeForEntity(entityItemIdentifier);
                IsCustomItemsSynced = lastSync.HasValue;
                // Only an offline, non-demo session with no recorded sync shows the
                // incomplete-download text; any other case shows the normal empty text.
                EmptyCustomItemsText = ConnectionService.IsOnline() || AppSettingService.AppInDemoMode || IsCustomItemsSynced ? CustomItemLocalization.EmptyCustomItemText : IxroTraLocalization.IncompleteDataDownload;
            }

            return customItems;
        }

        /// <summary>
        /// Cells and entities are matched by UserDefinedNumber; a null entity compares its number
        /// as null.
        /// </summary>
        protected override bool IsEntityEqualToEntityViewModel(CustomItemListItemCellViewModel vmItem, CustomItem entity)
                    => vmItem.UserDefinedNumber == entity?.UserDefinedNumber;

        /// <summary>
        /// Returns the cell's own entity without navigating anywhere.
        /// </summary>
        protected override async Task<CustomItem> NavigateToDetailAsync(CustomItemListItemCellViewModel itemDetail)
        {
            return await Task.FromResult(itemDetail.CustomItem);
        }

        private async Task NavigateToSelectionList<T>(SelectionListType selectionListType, CustomItemListItemCellViewModel currentSelection)
        {
            // Clearing CanNavigate blocks a second tap from opening another modal; Initialize or
            // OnNavigatedTo sets it back when the page is shown again.
            if (CanNavigate)
            {
                CanNavigate = false;
                var args = new NavigationParameters();
                var listParams = new SelectionListParameters
                {
                    SelectionListType = selectionListType,
                    InitialSelectedItems = PopulateInitialSelectedItems<T>(currentSelection),
                    IsMultiSelect = false
                };
                args.Add("ListParameter", listParams);

                if (selectionListType == SelectionListType.CustomItem)
                {
                    // The returning navigation uses this number to find the cell; the list title
                    // falls back to empty when the template has no prompt.
                    args.Add("UserDefinedNumber", currentSelection.CustomItem.UserDefinedNumber);
                    listParams.ListTitle = currentSelection.CustomItem.CustomItemTemplate.Prompt ?? "";
                }
                await TeamNavigationService.PushSelectionListModal(args);
            }
        }

        /// <summary>
        /// Builds a one-element list holding the current alpha value so the selection list can
        /// preselect it; returns null for a null cell or any T other than CustomItem.
        /// </summary>
        private System.Collections.IList PopulateInitialSelectedItems<T>(CustomItemListItemCellViewModel currentSelection)
        {
            if (currentSelection != null && !string.IsNullOrEmpty(currentSelection.ToString()))
            {
                // A null AlphaValue is normalized to empty before it is copied into the option.
                if (currentSelection.AlphaValue == null)
                {
                    currentSelection.AlphaValue = string.Empty;
                }
                if (typeof(T) == typeof(CustomItem))
                {
                    return new List<CustomItemOption>
                    {
                        new() {
                            FieldValue = currentSelection.AlphaValue.ToString(),
                        }
                    };
                }
            }
            return null;
        }

        private async Task UpdateCustomItem()
        {
            KeyBoardHelper.HideKeyboard();
            // Only cells flagged IsUpdated are copied back to their entities and persisted one at
            // a time, in list order.
            foreach (var item in ItemList)
            { 
            if (item != null && item.IsUpdated)
            {
                item.CustomItem.AlphaValue = item.AlphaValue;
                item.CustomItem.DateValue = item.DateValue;
                item.CustomItem.AmountValue = item.AmountValue;
                item.CustomItem.AlphaDescription=item.AlphaDescription;               
                await CustomItemService.UpdateCustomItem(item.CustomItem);
            }
            
            }
           // The push is started on the thread pool and not awaited, so the page pops without
           // waiting for it.
           _ = Task.Run(async () =>
                    {
                        SyncManager.StartBackgroundPush(true);

                    }).ConfigureAwait(false);
            
            await TeamNavigationService.Pop();
        }

        /// <summary>
        /// The pressed button's name is passed in; Save saves and then pops, and any other name
        /// pops without saving.
        /// </summary>
        private async Task AlertAction(string action)
        {
            if (action == IxroTraLocalization.Save)
            {
                await UpdateCustomItem();
            }
            else
            {
                await TeamNavigationService.Pop();
            }
        }

        protected override async Task GoBack()
        {
            // Ignored while a selection list opened by this page is pending.
            if (!CanNavigate) return;
            KeyBoardHelper.HideKeyboard();
            // With unsaved changes the user chooses Save or Discard; both buttons route through
            // AlertAction.
            if (CanSave)
            {
                var buttons = new List<AlertButton>
            {
                new()
                {
                    ButtonName = IxroTraLocalization.Save,
                    ButtonAction = async (string action) => await AlertAction(action),
                    ButtonType = AlertButtonType.Positive
                },
                new()
                {
                    ButtonName = IxroTraLocalization.Discard,
                    ButtonAction = async (string action) => await AlertAction(action),
                    ButtonType = AlertButtonType.Normal
                }

            };

                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes, IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, buttons);
            }
            else
            {
                await TeamNavigationService.Pop();
            }

        }

        #region Close Image & Right button overrides
        /// <summary>
        /// The close image uses the same guarded back path, including the unsaved-changes prompt.
        /// </summary>
        public override async Task CloseImageClicked()
        {
            await GoBack();
        }
        public override async Task RightButton()
        {
            await UpdateCustomItem();
        }
        /// <summary>
        /// Read by RightButtonCommand after each CanSave change.
        /// </summary>
        public override bool CanExecuteRightButton() => CanSave;
        #endregion

        public override void Dispose()
        {
            base.Dispose();
            // References are released after the base view model is disposed.
            WorkOrder = null;
            CustomItemService = null;
            WorkOrderRepository = null;
            SyncInfoService = null;
        }
    }
}
