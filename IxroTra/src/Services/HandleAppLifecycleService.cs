/*
 * Coordinates the app's session around sync. It reacts to lifecycle calls (launch, start, sleep,
 * resume) and to events published through the Prism event aggregator, and decides when to pull
 * data, when to prompt and when to end the session. After authentication it resets a per-entity
 * progress list in settings. Success and failure events then mark each entry Completed, Skipped or
 * Failed, and the completed-plus-skipped share becomes the stored sync percentage. Enterprise,
 * gateway, authentication and upgrade failures funnel into OnLogout, which cancels sync, waits for
 * running passes to end, deletes the database and document cache, clears settings and returns to
 * the intro screen. A lazily created token source lets logout and upgrade prompts stop the profile
 * pull started after an enterprise sync.
 */
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Networking;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Commons.Services;
using IxroTra.Models;
using IxroTra.Entityframework.Database;
using IxroTra.Interfaces;
using IxroTra.Strings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Firebase;

namespace IxroTra.Services
{
    /// <summary>
    /// Its mutable state is two popup flags, the running-sync counter, the token source, the
    /// semaphore and a working copy of the progress list; anything that has to outlive a handler
    /// call is written to the app settings service. Every event subscription is made in the
    /// constructor, so all handlers are live from construction on.
    /// </summary>
    public class HandleAppLifecycleService : BaseService, IHandleAppLifecycleService, IDisposable
    {
        private readonly IAppSettingService _appSettingsService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IDemoModeService _demoModeService;
        private readonly IEventAggregator _eventAggregator;
        private readonly ILogger _logger;
        private readonly ISyncManager _syncManager;
        private readonly ITeamNavigationService _teamNavigationService;
        private readonly IStateRestoreService _stateRestoreService;
        private readonly IEnterpriseService _enterpriseService;
        private readonly IDatabaseService _dbService;
        private readonly IPageDialogService _pageDialogService;
        private readonly IAlertPopupService _alertPopupService;
        private readonly IStmFileSystemService _fileSystem;
        private readonly IRuntimePlatformService _runtimePlatformService;
        private readonly IConnectionService _connectionService;
        private readonly IDocumentRepository _documentRepository;

        /// <summary>
        /// Created lazily on first use, so the profile pull always gets a live token source,
        /// including after logout or an upgrade prompt has cancelled and dropped the last one.
        /// </summary>
        private CancellationTokenSource Cts => _cts ?? (_cts = new CancellationTokenSource());
        /// <summary>
        /// Cancelling code reads this field directly rather than the Cts property, so a cancel
        /// never creates a new source only to cancel it.
        /// </summary>
        private CancellationTokenSource _cts;

        /// <summary>
        /// Set once the upgrade prompt has been displayed and cleared again after the store link is
        /// opened; while it is set, further upgrade events still cancel sync but show no second
        /// prompt.
        /// </summary>
        private bool isUpgradeNowShown = false;
        /// <summary>
        /// Guards the server-busy popup: the RetryFailedEvent subscription filter drops events
        /// while this is true, and only the popup's own button actions set it back to false.
        /// </summary>
        private bool isRetryFailedPopupShown = false;
        /// <summary>
        /// Working copy of the progress list. Each handler reloads it from settings before changing
        /// it and writes it back afterwards, so the copy in settings is the one that counts.
        /// </summary>
        private ObservableCollection<SyncStatus> _initialSyncEntities;
        /// <summary>
        /// Created with a count of 1, so it works as an async lock that lets authentication-failure
        /// handling run one call at a time.
        /// </summary>
        private readonly SemaphoreSlim _syncFailedSemaphore;
        /// <summary>
        /// Pulls and push passes running now (their busy and done events), which logout waits for.
        /// </summary>
        private int _syncsRunning;

        /// <summary>
        /// Wires every subscription at construction time. Handlers that show popups or navigate run
        /// on the UI thread. The two sync-state subscriptions run on the publisher thread, so the
        /// counter changes before the publish call returns.
        /// </summary>
        public HandleAppLifecycleService(INavigationService navigationService,
            IAppSettingService appSettingsService,
            IAuthenticationService authenticationService,
            IDemoModeService demoModeService,
            IEventAggregator eventAggregator,
            IDatabaseService dbService,
            ILogger logger,
            ISyncManager syncManager,
            ITeamNavigationService teamNavigationService,
            IStateRestoreService stateRestoreService,
            IEnterpriseService enterpriseService,
            IPageDialogService pageDialogService,
            IRuntimePlatformService runtimePlatformService,
            IConnectionService connectionService,
            IAlertPopupService alertPopupService,
            IStmFileSystemService fileSystem,
            IDocumentRepository documentRepository)
            : base(syncManager, appSettingsService, logger)
        {
            _syncFailedSemaphore = new SemaphoreSlim(1);
            _appSettingsService = appSettingsService;
            _authenticationService = authenticationService;
            _demoModeService = demoModeService;
            _eventAggregator = eventAggregator;
            _dbService = dbService;
            _logger = logger;
            _syncManager = syncManager;
            _teamNavigationService = teamNavigationService;
            // The team navigation service receives the Prism navigation service here, before any
            // handler below can ask it to navigate.
            _teamNavigationService.PrismNavigationService = navigationService;
            _stateRestoreService = stateRestoreService;
            _enterpriseService = enterpriseService;
            _pageDialogService = pageDialogService;
            _runtimePlatformService = runtimePlatformService;
            _connectionService = connectionService;
            _alertPopupService = alertPopupService;
            _fileSystem = fileSystem;
            _documentRepository = documentRepository;

            // Static MAUI connectivity event; the handler starts a work-order pull each time the
            // device reports internet access.
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;

            // With ThreadOption.UIThread, Prism marshals the handler onto the UI thread. The async
            // lambdas await their work inside, but the publisher does not wait for them to finish.
            _eventAggregator.GetEvent<LoginRequiredEvent>().Subscribe(async () => await OnLoginRequired(), ThreadOption.UIThread);
            _eventAggregator.GetEvent<AuthenticationSucceededEvent>().Subscribe(async () => await OnAuthenticationSucceeded(), ThreadOption.UIThread);
            _eventAggregator.GetEvent<EnterpriseSyncSuccessfulEvent>().Subscribe(async (synckey) => await OnEnterpriseSynced(synckey), ThreadOption.UIThread);
            _eventAggregator.GetEvent<GatewayTimedOutFailedfulEvent>().Subscribe(async (synckey) => await OnGatewayTimedOut(synckey), ThreadOption.UIThread);
            _eventAggregator.GetEvent<SyncFailedEvent<SyncIdentifier<EntityItemIdentifier>>>().Subscribe(async (syncIdentifer) => await OnSyncFailed(syncIdentifer), ThreadOption.UIThread);
            _eventAggregator.GetEvent<UpgradeRequiredEvent>().Subscribe(async (alertMessage) => await OnUpgradeRequired(alertMessage), ThreadOption.UIThread);
            _eventAggregator.GetEvent<EnterpriseSyncFailedEvent>().Subscribe(async (synckey) => await OnEnterpriseFailed(synckey), ThreadOption.UIThread);
            // No thread option is given, so this runs on the publishing thread; it only flags the
            // document record as no longer downloaded.
            _eventAggregator.GetEvent<FileDeletedForSpaceEvent>().Subscribe(async (deletedFileId) => await OnFileDeletedForSpace(deletedFileId));
            // The filter argument drops RetryFailedEvent while a server-busy popup is already
            // open, so repeated failures do not stack popups. The true argument keeps the
            // subscriber strongly referenced.
            _eventAggregator.GetEvent<RetryFailedEvent>().Subscribe(async (syncInfo) => await RetryFailedPopup(syncInfo), ThreadOption.UIThread, true, (syncInfo) => !isRetryFailedPopupShown);
            // Busy and done notifications from background pulls and background posts both feed the
            // same counter that OnLogout polls.
            _eventAggregator.GetEvent<BackgroundSyncChangedEvent>().Subscribe(CountSync, ThreadOption.PublisherThread, true);
            _eventAggregator.GetEvent<BackgroundPostStateChangedEvent>().Subscribe(CountSync, ThreadOption.PublisherThread, true);
            SubscribeInitialSyncEntities();
        }

        /// <summary>
        /// Adds one when a pass reports busy and subtracts one when it reports done, using
        /// Interlocked because publishers may call from different threads. Example: two pulls start
        /// (2), one ends (1), a post starts (2), then both end (0), and only then may OnLogout
        /// proceed. The count returns to zero only if every busy report is matched by a done
        /// report.
        /// </summary>
        private void CountSync(SyncStateChanged change) => Interlocked.Add(ref _syncsRunning, change.IsBusy ? 1 : -1);

        /// <summary>
        /// Maps each per-entity success event to a progress list name. Entity-level events carry a
        /// SyncKey and group events carry a payload whose SyncKey is used; in both cases the key's
        /// ToString() is looked up in the list, and a name that is not in the list changes nothing.
        /// Warehouse items and the profile are routed through their own checks.
        /// </summary>
        private void SubscribeInitialSyncEntities()
        {
            _eventAggregator.GetEvent<BatchSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<SiteSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<CustomerSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<StatusSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<TechnicianSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<WorkOrderTypeSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<BillingCodeSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<PayTypeSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<WarehouseSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            // Warehouse item events carry a warehouse code rather than a key, so only the item
            // sync of the user's default warehouse counts toward progress.
            _eventAggregator.GetEvent<WarehouseItemSyncSuccessfulEvent>().Subscribe((warehouseId) =>
            {
                DefaultWareHouseItemSyncCompleted(warehouseId);
            });
            _eventAggregator.GetEvent<VendorSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<CompanyEquipmentItemSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<TaskItemSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<CustomItemTemplateSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<OtherChargesItemSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<SiteEquipmentTypeSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<SiteEquipmentMakeSyncSuccessfulEvent>().Subscribe((syncKey) =>
            {
                CalculateInitialSyncCompletionPercentage(syncKey.ToString());
            });
            _eventAggregator.GetEvent<LaborSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<NoteSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<DocumentSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<MaterialSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<PurchaseOrderSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<OtherChargesSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<SiteEquipmentSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<TaskSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<CustomItemSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<HistorySyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<SiteContactsSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<FormsSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<ServiceContractSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            _eventAggregator.GetEvent<PaymentSyncSuccessfulEvent>().Subscribe((syncPayLoad) =>
            {
                CalculateInitialSyncCompletionPercentage(syncPayLoad.SyncKey.ToString());
            });
            // The profile handler may mark the default-warehouse entry as skipped, because with no
            // default warehouse that entry could never be completed by the handler above.
            _eventAggregator.GetEvent<ProfileSyncSuccessfulEvent>().Subscribe(OnProfileSyncCompleted);
        }

        /// <summary>
        /// Turns a warehouse item success into progress only when the code equals the default
        /// warehouse code in settings. Items for any other warehouse leave the list unchanged.
        /// </summary>
        private void DefaultWareHouseItemSyncCompleted(string wareHoueCode)
        {
            if (wareHoueCode == _appSettingsService.DefaultWarehouseCode)
            {
                CalculateInitialSyncCompletionPercentage(SyncKey.DefaultWarehouseItemSync.ToString());
            }
        }

        /// <summary>
        /// After a profile sync that leaves no default warehouse code while progress is below 100,
        /// the DefaultWarehouseItemSync entry is marked Skipped with an explanatory message and the
        /// percentage is recomputed, since Skipped counts as done. A missing list or a missing
        /// entry ends the method without changes.
        /// </summary>
        private void OnProfileSyncCompleted(SyncKey syncKey)
        {
            if (syncKey == SyncKey.Profile &&
                _appSettingsService.SyncProgressPercentage != 100 &&
                string.IsNullOrEmpty(_appSettingsService.DefaultWarehouseCode))
            {
                _initialSyncEntities = _appSettingsService.InitialSyncEntities;
                if (_initialSyncEntities == null)
                {
                    return;
                }
                SyncStatus currentSyncStatus = _initialSyncEntities.FirstOrDefault(s => s.EntityName == SyncKey.DefaultWarehouseItemSync.ToString());
                if (currentSyncStatus == null)
                {
                    return;
                }
                // The entry is a reference taken from the list, so its fields are edited in place.
                // Writing it back at the same index raises a Replace notification on the
                // ObservableCollection, and the whole list is then stored in settings.
                int index = _initialSyncEntities.IndexOf(currentSyncStatus);

                currentSyncStatus.Status = SyncResult.Skipped;
                currentSyncStatus.IsEntityFailed = false;
                currentSyncStatus.EntityFailureMessage = "Technician doesn't have default warehouse configured";
                _initialSyncEntities[index] = currentSyncStatus;
                _appSettingsService.InitialSyncEntities = _initialSyncEntities;
                UpdateSyncPercentage();
            }
        }

        /// <summary>
        /// Marks the entry named by syncKey as Completed and recomputes the percentage. Entries
        /// that are already Completed are left alone, so repeated success events for one entity do
        /// not republish the percentage, while a Failed or Skipped entry is turned into Completed.
        /// Names not in the list, such as every name after logout has stored an empty list, do
        /// nothing.
        /// </summary>
        private void CalculateInitialSyncCompletionPercentage(string syncKey)
        {
            _logger.Log("Sync Percent key " + syncKey);
            // Reloaded on every call, because OnSyncFailed, the profile handler and logout edit or
            // replace the stored list between calls.
            _initialSyncEntities = _appSettingsService.InitialSyncEntities;
            if (_initialSyncEntities != null && _initialSyncEntities.Any(s => s.EntityName == syncKey))
            {
                if (_initialSyncEntities.FirstOrDefault(s => s.EntityName == syncKey).Status != SyncResult.Completed)
                {
                    // Set as soon as any entry changes to Completed; OnLogout sets it back to
                    // false.
                    _appSettingsService.IsInitialSyncInProgress = true;
                    SyncStatus currentSyncStatus = _initialSyncEntities.FirstOrDefault(s => s.EntityName == syncKey);
                    int index = _initialSyncEntities.IndexOf(currentSyncStatus);

                    currentSyncStatus.Status = SyncResult.Completed;
                    currentSyncStatus.IsEntityFailed = false;
                    currentSyncStatus.EntityFailureMessage = string.Empty;
                    _initialSyncEntities[index] = currentSyncStatus;
                    _appSettingsService.InitialSyncEntities = _initialSyncEntities;
                    UpdateSyncPercentage();
                }
            }
        }

        /// <summary>
        /// Percentage = 100 / total entries × entries that are Completed or Skipped, rounded to a
        /// whole number. With the 31 entries from InitializeSyncEntities, 10 done gives 3.2258… ×
        /// 10 ≈ 32.26, which is stored as 32, and all 31 done gives 100. The value and the list are
        /// stored, then InitialSyncPercentageChanged is published with no payload. An empty list
        /// divides by zero; that exception, like any other here, is only logged, and the stored
        /// values stay as they were.
        /// </summary>
        private void UpdateSyncPercentage()
        {
            try
            {
                var syncedItems = _initialSyncEntities.Where(s => s.Status == SyncResult.Completed || s.Status == SyncResult.Skipped).Count();
                // Converting the count to decimal first makes the division decimal, so the
                // per-entry share is not truncated the way integer division would truncate it.
                decimal syncPercent = 100 / Convert.ToDecimal(_initialSyncEntities.Count) * syncedItems;
                _appSettingsService.SyncProgressPercentage = Math.Round(syncPercent, 0);
                _appSettingsService.InitialSyncEntities = _initialSyncEntities;
                _eventAggregator.GetEvent<InitialSyncPercentageChanged>().Publish();
            }
            catch (Exception ex)
            {
                _logger.Log($"UpdateSyncPercentage : {ex.Message} inner exception {ex.InnerException}");
            }
        }

        /// <summary>
        /// Only the Internet level triggers a pull; changes to any other NetworkAccess level are
        /// ignored.
        /// </summary>
        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            if (e.NetworkAccess == NetworkAccess.Internet)
            {
                _syncManager.StartBackgroundPull<WorkOrder>(false, new EntityItemIdentifier { ItemType = EntityItemType.WorkOrder }, true);
            }
        }

        /// <summary>
        /// Called when a cached file was removed to free space, so the document's record no longer
        /// claims it is downloaded.
        /// </summary>
        private async Task OnFileDeletedForSpace(Guid deletedFileId)
        {
            await _documentRepository.UpdateIsDownloaded(deletedFileId, false);
        }

        /// <summary>
        /// Every call first cancels queued sync requests, the base class's tasks and the
        /// profile-pull token, even when the prompt is already showing, so sync stays stopped while
        /// an upgrade is pending. The prompt appears only when the device is online. When offline,
        /// nothing is shown and the flag stays false, so a later trigger such as OnResume can show
        /// it.
        /// </summary>
        private async Task OnUpgradeRequired(AlertMessage alertMessage)
        {
            _syncManager.CancelAllRequests();
            CancelAllTasks();
            _cts?.Cancel();
            _cts = null;
            if (isUpgradeNowShown)
            {
                return;
            }

            if (_connectionService.IsOnline())
            {
                // The list holds a single button, and its action opens the store page for the
                // current platform.
                List<AlertButton> buttonList = new List<AlertButton>() { new AlertButton { ButtonName = IxroTraLocalization.UpdateNow, ButtonAction = async (a) => await NavigateToStores(), ButtonType = AlertButtonType.DEFAULT } };
                await _alertPopupService.DisplayAlertPoup(alertMessage.Title, alertMessage.Message, buttonList);
                // Set only after the display call returns, so it blocks repeats from later upgrade
                // events, not from events that arrive while this call is still awaiting.
                isUpgradeNowShown = true;
            }
        }

        /// <summary>
        /// Picks the store page by DeviceInfo.Platform; on platforms other than iOS, Android and
        /// WinUI nothing is opened. The flag is cleared afterwards in every case, so the next
        /// upgrade event can prompt again.
        /// </summary>
        private async Task NavigateToStores()
        {
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await Launcher.OpenAsync("https://apps.apple.com/us/app/idYOUR_APP_ID");
            }
            else if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                await Launcher.OpenAsync("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME");
            }
            else if (DeviceInfo.Platform == DevicePlatform.WinUI)
            {
                await Launcher.OpenAsync("https://www.microsoft.com/store/apps/YOUR_STORE_ID");
            }
            isUpgradeNowShown = false;
        }

        /// <summary>
        /// Handles a failed sync for one entity. AuthenticationFailed first logs the user out and
        /// shows a not-authorized alert. Because of the semaphore and the user-id check, when
        /// several such failures arrive together only the first still sees a signed-in user and
        /// logs out. Every key except IsAlreadyPresent then updates the matching progress entry,
        /// unless that entry is already Completed. Any exception is logged and not rethrown.
        /// </summary>
        private async Task OnSyncFailed(SyncIdentifier<EntityItemIdentifier> syncIdentifer)
        {
            try
            {
                if (syncIdentifer.Key == FailedSyncKey.AuthenticationFailed)
                {
                    // WaitAsync rather than Wait, because the handler runs on the UI thread and
                    // the holder awaits a logout and an alert before it releases.
                    await _syncFailedSemaphore.WaitAsync();
                    try
                    {
                        if (_appSettingsService.CurrentUserGlobalUserId != Guid.Empty)
                        {
                            await OnLogout();
                            List<AlertButton> buttonList = new List<AlertButton>() { new AlertButton { ButtonName = IxroTraLocalization.Ok_AllCaps, ButtonType = AlertButtonType.DEFAULT } };
                            await _alertPopupService.DisplayAlertPoup(IxroTraLocalization.NotAuthorizedTitle, IxroTraLocalization.NotAuthorizedText, buttonList);
                        }
                    }
                    finally
                    {
                        _syncFailedSemaphore.Release();
                    }
                }
                // After an authentication logout, settings hold an empty list, so the lookup below
                // finds nothing and the method ends without changes.
                _initialSyncEntities = _appSettingsService.InitialSyncEntities;
                if (_initialSyncEntities != null && syncIdentifer.Key != FailedSyncKey.IsAlreadyPresent)
                {
                    var syncKey = GetEntitySyncKey(syncIdentifer.Result);
                    // Item failures for a warehouse other than the default one are ignored, which
                    // matches DefaultWareHouseItemSyncCompleted.
                    if (syncKey == SyncKey.DefaultWarehouseItemSync.ToString() && syncIdentifer.Result.ParentId != _appSettingsService.DefaultWarehouseCode)
                    {
                        return;
                    }
                    // A Completed entry is never downgraded by a later failure for the same
                    // entity.
                    if (_initialSyncEntities.Any(s => s.EntityName == syncKey) && _initialSyncEntities.FirstOrDefault(s => s.EntityName == syncKey).Status != SyncResult.Completed)
                    {
                        SyncStatus currentSyncStatus = _initialSyncEntities.FirstOrDefault(s => s.EntityName == syncKey);
                        int index = _initialSyncEntities.IndexOf(currentSyncStatus);

                        // NotFound means the entity is not available to this technician, so the
                        // entry counts as Skipped and raises the percentage. Every other failure
                        // key marks it Failed, stores the key name as its message and publishes
                        // InitialSyncFailedForAnEntity without changing the percentage.
                        if (syncIdentifer.Key != FailedSyncKey.NotFound)
                        {
                            currentSyncStatus.Status = SyncResult.Failed;
                            currentSyncStatus.IsEntityFailed = true;
                            currentSyncStatus.EntityFailureMessage = syncIdentifer.Key.ToString();
                            _initialSyncEntities[index] = currentSyncStatus;
                            _appSettingsService.InitialSyncEntities = _initialSyncEntities;
                            _eventAggregator.GetEvent<InitialSyncFailedForAnEntity>().Publish();
                        }
                        else
                        {
                            currentSyncStatus.Status = SyncResult.Skipped;
                            currentSyncStatus.IsEntityFailed = false;
                            currentSyncStatus.EntityFailureMessage = "Technician doesn't have access";
                            _initialSyncEntities[index] = currentSyncStatus;
                            _appSettingsService.InitialSyncEntities = _initialSyncEntities;
                            UpdateSyncPercentage();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Log($"OnSyncFailed : {ex.Message} inner exception {ex.InnerException}");
            }
        }

        /// <summary>
        /// Opens the server-busy alert and sets the flag that makes the subscription filter drop
        /// further RetryFailedEvents. Cancel only clears the flag. Logout runs OnLogout first and
        /// clears the flag after the logout finishes.
        /// </summary>
        private async Task RetryFailedPopup(RetrySyncInformation retrySyncInformation)
        {
            isRetryFailedPopupShown = true;
            List<AlertButton> buttonList =
                new List<AlertButton>() { new AlertButton { ButtonName = IxroTraLocalization.Cancel, ButtonType = AlertButtonType.DEFAULT, ButtonAction = (action) => { isRetryFailedPopupShown = false; } },
                new AlertButton { ButtonName = IxroTraLocalization.Logout, ButtonType = AlertButtonType.CANCEL, ButtonAction = async (action) => { await OnLogout(); isRetryFailedPopupShown = false; } } };
            await _alertPopupService.DisplayAlertPoup(IxroTraLocalization.ServerBusyAlertTitle, IxroTraLocalization.ServerBusyAlertMessage, buttonList);
        }

        /// <summary>
        /// Only a timed-out profile request ends the session; gateway timeouts for any other key
        /// are ignored here.
        /// </summary>
        private async Task OnGatewayTimedOut(SyncKey syncKey)
        {
            if (syncKey == SyncKey.Profile)
            {
                await OnLogout();
                List<AlertButton> buttonList =
                        new List<AlertButton>() { new AlertButton { ButtonName = IxroTraLocalization.Ok_AllCaps, ButtonType = AlertButtonType.DEFAULT } };
                await _alertPopupService.DisplayAlertPoup(IxroTraLocalization.RequestTimedOutTitle, IxroTraLocalization.RequestTimedOutText, buttonList);
            }
        }

        /// <summary>
        /// Handles an enterprise sync result by choosing a default enterprise. If none could be set
        /// (id 0) and a user is signed in, the session ends with a tenant-not-found alert.
        /// Otherwise the field navigation stack is started when nothing is on it yet, and the
        /// profile pull starts in the background.
        /// </summary>
        private async Task OnEnterpriseSynced(SyncKey syncKey)
        {
            if (syncKey == SyncKey.Enterprise)
            {
                await _enterpriseService.SetDefaultEnterprise();
                if (_appSettingsService.CurrentEnterpiseId == 0)
                {
                    if (_appSettingsService.CurrentUserGlobalUserId != Guid.Empty)
                    {
                        await OnLogout();
                        List<AlertButton> buttonList =
                                        new List<AlertButton>() { new AlertButton { ButtonName = IxroTraLocalization.Ok_AllCaps, ButtonType = AlertButtonType.DEFAULT } };
                        await _alertPopupService.DisplayAlertPoup(IxroTraLocalization.NotAuthorizedTitle, IxroTraLocalization.TenantIDNotFoundText, buttonList);
                    }
                }
                else
                {
                    if (_teamNavigationService.IsNavigationStackEmpty())
                    {
                        await _teamNavigationService.StartFieldNavigationStack();
                    }
                    // This runs off the UI thread and is not awaited. The profile pull completes
                    // before the initial background pull starts, because later handlers read
                    // settings the profile sets, such as the default warehouse. Logout or an
                    // upgrade prompt cancels the token, and the initial pull is then not started.
                    var token = Cts.Token;
                    // The returned task is discarded, so this handler returns as soon as the work
                    // is queued, and exceptions raised inside the task are not observed here.
                    _ = Task.Run(async () =>
                    {
                        var profileProcessor = _syncManager.GetSyncProcessorByModel<Profile>();
                        await profileProcessor.Pull(false, new EntityItemIdentifier { ItemType = EntityItemType.Profile }, token);
                        if (!token.IsCancellationRequested)
                        {
                            await _syncManager.StartInitialBackgroundPull();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Routes enterprise sync failures. UpgradeRequired logs out only when no enterprise has
        /// been set yet, then always goes through the upgrade prompt path. NoInternet ends the
        /// session with a no-wifi alert only in that same no-enterprise case, and otherwise leaves
        /// the session as it is. Any other key proceeds as if the enterprise sync had succeeded,
        /// using whatever enterprise SetDefaultEnterprise can pick.
        /// </summary>
        private async Task OnEnterpriseFailed(FailedSyncKey syncKey)
        {
            if (syncKey == FailedSyncKey.UpgradeRequired)
            {
                if (_appSettingsService.CurrentEnterpiseId == 0 && _appSettingsService.CurrentUserGlobalUserId != Guid.Empty)
                {
                    await OnLogout();
                }
                AlertMessage alertMessage = new AlertMessage(IxroTraLocalization.IxroTraUpdateErrorTitle,
                    IxroTraLocalization.IxroTraUpdateErrorText);
                await OnUpgradeRequired(alertMessage);
            }
            else if (syncKey == FailedSyncKey.NoInternet)
            {
                if (_appSettingsService.CurrentEnterpiseId == 0 && _appSettingsService.CurrentUserGlobalUserId != Guid.Empty)
                {
                    await OnLogout();
                    List<AlertButton> buttonList =
                                    new List<AlertButton>() { new AlertButton { ButtonName = IxroTraLocalization.Ok_AllCaps, ButtonType = AlertButtonType.DEFAULT } };
                    await _alertPopupService.DisplayAlertPoup(IxroTraLocalization.NoWifiTitle, IxroTraLocalization.NoWifiText, buttonList);
                }
            }
            else
            {
                // The returned task is not awaited, so this method returns once the enterprise
                // handler reaches its first incomplete await.
                OnEnterpriseSynced(SyncKey.Enterprise);
            }
        }

        /// <summary>
        /// Prepares a fresh session after login. The database is ensured before the progress list
        /// is reset to its fresh entries. The enterprise pull is then queued on the thread pool
        /// without waiting, and the user id is passed to telemetry.
        /// </summary>
        private async Task OnAuthenticationSucceeded()
        {
            // Compares the signed-in id with the id stored for the previous login, so a repeat
            // login by the same user keeps the custom home page.
            if (!_appSettingsService.CurrentUserGlobalUserId.Equals(_appSettingsService.PreviousLoggedInUserGlobalUserId))
            {
                _appSettingsService.CustomHomePage = null;
            }
            _dbService.EnsureDatabaseCreated();
            InitializeSyncEntities();
            _logger.Log($"User ID: {_appSettingsService.CurrentUserGlobalUserId}");
            CrashAnalytics.Instance?.LogEvent("HandleAppLifecycleService.OnAuthenticationSucceeded", null);
            _ = Task.Run(async () => await _syncManager.PullEnterpriseDetails());
            UserTelemetryService.Current.SetUserKeyId(_appSettingsService.CurrentUserGlobalUserId.ToString());
        }

        /// <summary>
        /// Builds the progress list with 31 entries, all in the InitialSync state, and stores it in
        /// settings. Each name must equal the key string that the success handlers and
        /// GetEntitySyncKey produce, or that entity can never be marked. Each entry is worth 100/31
        /// ≈ 3.23 percent.
        /// </summary>
        private void InitializeSyncEntities()
        {
            _initialSyncEntities = new ObservableCollection<SyncStatus>();

            _initialSyncEntities.Add(new SyncStatus { EntityName = WorkOrderSyncKey.WorkOrderHeaderSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.JobSiteSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.CustomerSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.WorkOrderTechnicianSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.WorkOrderStatusSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.WorkOrderTypeSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.BillingCodeSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.PayTypeSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.WarehouseSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.DefaultWarehouseItemSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.VendorSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.CompanyEquipmentItemSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.TaskItemTemplateSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.CustomItemTemplateSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.OtherChargesItemTemplateSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.DefaultSiteEquipmentTypeSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SyncKey.DefaultSiteEquipmentMakeSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = WorkOrderSyncKey.LaborWorkOrderGroupSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = WorkOrderSyncKey.NoteWorkOrderGroupSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = WorkOrderSyncKey.DocumentWorkOrderGroupSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = WorkOrderSyncKey.MaterialWorkOrderGroupSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = WorkOrderSyncKey.PurchaseOrderWorkOrderGroupSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = WorkOrderSyncKey.OtherChargeWorkOrderGroupSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SiteSyncKey.SiteEquipmentSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = WorkOrderSyncKey.TaskWorkOrderGroupSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = WorkOrderSyncKey.CustomItemWorkOrderGroupSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SiteSyncKey.HistoryBySiteIdGroupSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SiteSyncKey.SiteContactBySiteIdGroupSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SiteSyncKey.FormPacketBySiteIdGroupSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = SiteSyncKey.SiteServiceContractGroupSync.ToString(), Status = SyncResult.InitialSync });
            _initialSyncEntities.Add(new SyncStatus { EntityName = WorkOrderSyncKey.PaymentWorkOrderGroupSync.ToString(), Status = SyncResult.InitialSync });

            _appSettingsService.InitialSyncEntities = _initialSyncEntities;
        }

        /// <summary>
        /// Maps the item type of a failed sync to its progress list name. Types without a case
        /// return string.Empty, which matches none of the enum-derived names, so their failures
        /// leave the list unchanged.
        /// </summary>
        private string GetEntitySyncKey(EntityItemIdentifier entityItemIdentifier)
        {
            var syncKey = string.Empty;
            switch (entityItemIdentifier.ItemType)
            {
                case EntityItemType.WorkOrder:
                    syncKey = WorkOrderSyncKey.WorkOrderHeaderSync.ToString();
                    break;
                case EntityItemType.Status:
                    syncKey = SyncKey.WorkOrderStatusSync.ToString();
                    break;
                case EntityItemType.JobSite:
                    syncKey = SyncKey.JobSiteSync.ToString();
                    break;
                case EntityItemType.Customer:
                    syncKey = SyncKey.CustomerSync.ToString();
                    break;
                case EntityItemType.Technician:
                    syncKey = SyncKey.WorkOrderTechnicianSync.ToString();
                    break;
                case EntityItemType.WorkOrderType:
                    syncKey = SyncKey.WorkOrderTypeSync.ToString();
                    break;
                case EntityItemType.BillingCode:
                    syncKey = SyncKey.BillingCodeSync.ToString();
                    break;
                case EntityItemType.PayType:
                    syncKey = SyncKey.PayTypeSync.ToString();
                    break;
                case EntityItemType.Warehouse:
                    syncKey = SyncKey.WarehouseSync.ToString();
                    break;
                case EntityItemType.Vendor:
                    syncKey = SyncKey.VendorSync.ToString();
                    break;
                case EntityItemType.CompanyItem:
                    syncKey = SyncKey.CompanyEquipmentItemSync.ToString();
                    break;
                case EntityItemType.TaskItem:
                    syncKey = SyncKey.TaskItemTemplateSync.ToString();
                    break;
                case EntityItemType.CustomItem:
                    syncKey = SyncKey.CustomItemTemplateSync.ToString();
                    break;
                case EntityItemType.OtherCharge:
                    syncKey = SyncKey.OtherChargesItemTemplateSync.ToString();
                    break;
                case EntityItemType.SiteEquipmentType:
                    syncKey = SyncKey.DefaultSiteEquipmentTypeSync.ToString();
                    break;
                case EntityItemType.SiteEquipmentMake:
                    syncKey = SyncKey.DefaultSiteEquipmentMakeSync.ToString();
                    break;
                case EntityItemType.LaborWorkOrderGroup:
                    syncKey = WorkOrderSyncKey.LaborWorkOrderGroupSync.ToString();
                    break;
                case EntityItemType.NoteWorkOrderGroup:
                    syncKey = WorkOrderSyncKey.NoteWorkOrderGroupSync.ToString();
                    break;
                case EntityItemType.DocumentWorkOrderGroup:
                    syncKey = WorkOrderSyncKey.DocumentWorkOrderGroupSync.ToString();
                    break;
                case EntityItemType.MaterialWorkOrderGroup:
                    syncKey = WorkOrderSyncKey.MaterialWorkOrderGroupSync.ToString();
                    break;
                case EntityItemType.PurchaseOrderWorkOrderGroup:
                    syncKey = WorkOrderSyncKey.PurchaseOrderWorkOrderGroupSync.ToString();
                    break;
                case EntityItemType.OtherChargesWorkOrderGroup:
                    syncKey = WorkOrderSyncKey.OtherChargeWorkOrderGroupSync.ToString();
                    break;
                case EntityItemType.SiteEquipment:
                    syncKey = SiteSyncKey.SiteEquipmentSync.ToString();
                    break;
                case EntityItemType.TaskItemWorkOrderGroup:
                    syncKey = WorkOrderSyncKey.TaskWorkOrderGroupSync.ToString();
                    break;
                case EntityItemType.CustomItemWorkOrderGroup:
                    syncKey = WorkOrderSyncKey.CustomItemWorkOrderGroupSync.ToString();
                    break;
                case EntityItemType.ArchivedSiteHistory:
                    syncKey = SiteSyncKey.HistoryBySiteIdGroupSync.ToString();
                    break;
                case EntityItemType.SiteContacts:
                    syncKey = SiteSyncKey.SiteContactBySiteIdGroupSync.ToString();
                    break;
                case EntityItemType.Forms:
                    syncKey = SiteSyncKey.FormPacketBySiteIdGroupSync.ToString();
                    break;
                case EntityItemType.SiteServiceContractGroup:
                    syncKey = SiteSyncKey.SiteServiceContractGroupSync.ToString();
                    break;
                case EntityItemType.PaymentWorkOrderGroup:
                    syncKey = WorkOrderSyncKey.PaymentWorkOrderGroupSync.ToString();
                    break;
                case EntityItemType.DefaultWareHouseItem:
                    syncKey = SyncKey.DefaultWarehouseItemSync.ToString();
                    break;
                default:
                    break;
            }
            return syncKey;
        }

        /// <summary>
        /// Ends the session when some other component reports that login is required, after logging
        /// and recording the event.
        /// </summary>
        private async Task OnLoginRequired()
        {
            _logger.Log("Login required event forcing login");
            CrashAnalytics.Instance?.LogEvent("HandleAppLifecycleService.OnLoginRequired", null);
            await OnLogout();
        }

        /// <summary>
        /// Order matters here. Sync is cancelled first, and the database is deleted once the
        /// cancelled pulls and pushes have ended, so nothing writes while it is being deleted (a
        /// cancelled pull still publishes what it fetched, and the open pages read the database on
        /// it until navigation replaces them); navigation comes last, after settings are cleared.
        /// </summary>
        public async Task OnLogout()
        {
            _syncManager.CancelAllRequests();
            CancelAllTasks();
            _cts?.Cancel();
            _cts = null;
            // Polls every 50 ms until every busy report has a matching done report. There is no
            // time limit, so logout stays here for as long as any pass is still counted as
            // running.
            while (Volatile.Read(ref _syncsRunning) > 0)
            {
                await Task.Delay(50);
            }
            // Database and document deletion run on the thread pool so the UI thread stays
            // responsive; the settings below are cleared only after both have finished.
            await Task.Run(async () =>
            {
                await _dbService.EnsureDatabaseDeleted();
                DeleteDocuments();
            });
            _authenticationService.LogoutUser();

            // Stops the next launch from restoring the saved navigation state of the user who just
            // left.
            _stateRestoreService.ShouldRestoreState = false;
            _eventAggregator.GetEvent<HamburgerMenuOpened>().Publish();

            _appSettingsService.NeverForceLocation = false;
            // An empty list rather than null: handlers that reload it find no entries and change
            // nothing until InitializeSyncEntities fills it after the next login.
            _appSettingsService.InitialSyncEntities = new ObservableCollection<SyncStatus>();
            _appSettingsService.IsInitialSyncInProgress = false;
            _appSettingsService.SyncProgressPercentage = 0;
            _appSettingsService.AuthenticationToken = null;
            // Guid.Empty is the signed-out marker that OnSyncFailed, OnEnterpriseSynced,
            // OnEnterpriseFailed and OnResume test before acting.
            _appSettingsService.CurrentUserGlobalUserId = Guid.Empty;
            _appSettingsService.CurrentUserName = null;

            if (_appSettingsService.AppInDemoMode)
            {
                _demoModeService.ExitDemoMode();
            }

            CrashAnalytics.Instance?.LogEvent("HandleAppLifecycleService.OnLogout", null);

            // Navigation is marshalled to the main thread because OnLogout is public and is also
            // reached from the background profile path and from popup button actions.
            await IxroTra.Helpers.MainThreadHelper.InvokeOnMainThreadAsync(async () =>
              {
                  await _teamNavigationService.ResetToIntroScreen();
              });
        }

        /// <summary>
        /// Removes the DocumentCache folder under the app data directory with all its contents. A
        /// missing folder is skipped and any error is only logged, so logout continues even if the
        /// cache cannot be deleted.
        /// </summary>
        private void DeleteDocuments()
        {
            try
            {
                string folderPath = Path.Combine(_fileSystem.AppDataDirectory, "DocumentCache");

                if (_fileSystem.FolderExists(folderPath))
                {
                    Directory.Delete(folderPath, true);
                    _logger.Log("On Logout, Deleted the documents successfully");
                }
            }
            catch (Exception ex)
            {
                _logger.Log("Error in deleting the documents on Logout \n Message: " + ex.Message);
            }
        }

        /// <summary>
        /// Chooses the start path from the stored token. Without a token, the database is created
        /// in the background if it does not exist yet, and the intro screen is shown without
        /// waiting for it. With a token, the database is ensured, saved state is loaded, the field
        /// navigation stack is built and enterprise details are pulled, in that order.
        /// </summary>
        public async Task OnAppLaunch()
        {
            if (_appSettingsService.AuthenticationToken == null)
            {
                if (!_dbService.EnsureDatabaseExists())
                {
                    _ = Task.Run(() => _dbService.EnsureDatabaseCreated()).ConfigureAwait(false);
                }

                _logger.Log("[OnAppLaunch] Navigating to intro screen");
                await _teamNavigationService.ResetToIntroScreen();
            }
            else
            {
                var appMode = _appSettingsService.AppInDemoMode;   // force the app mode to configured first so that attachment path is available when jobsite page is loaded

                _dbService.EnsureDatabaseCreated();

                _stateRestoreService.Initialize();

                await _teamNavigationService.StartFieldNavigationStack();

                // Awaited here, unlike the login path, where the enterprise pull runs on the
                // thread pool.
                await _syncManager.PullEnterpriseDetails();
            }
        }

        /// <summary>
        /// Records the start event together with whether saved state is going to be restored.
        /// </summary>
        public void OnStart()
        {
            var properties = new Dictionary<string, object>() {
                { "ResumedState", _stateRestoreService.ShouldRestoreState.ToString() }
            };
            CrashAnalytics.Instance?.LogEvent("HandleAppLifecycleService.OnStart", properties);
        }

        /// <summary>
        /// Saves the navigation stack and flags it for restore before storing the saved data. Only
        /// an IOException from the store is caught and logged; any other exception reaches the
        /// caller.
        /// </summary>
        public async Task OnSleep()
        {
            CrashAnalytics.Instance?.LogEvent("HandleAppLifecycleService.OnSleep", null);
            _teamNavigationService.SaveCurrentNavigationStack();
            // The next launch restores what was just saved (StateRestoreService.Initialize reads
            // and clears the flag).
            _appSettingsService.ShouldRestoreState = true;

            try
            {
                await _stateRestoreService.StoreSavedData();
            }
            catch (IOException ioException)
            {
                _logger.Log("An Exception was thrown trying to store saved data OnSleep: " + ioException.Message);
            }
        }

        /// <summary>
        /// Re-shows the upgrade prompt on resume only when settings say an upgrade is required, the
        /// app is not in demo mode, a user is signed in and the device has internet access. The
        /// prompt task is not awaited, so OnResume returns immediately.
        /// </summary>
        public void OnResume()
        {
            CrashAnalytics.Instance?.LogEvent("HandleAppLifecycleService.OnResume", null);
            if (_appSettingsService.IsUpgradeRequired &&
                !_appSettingsService.AppInDemoMode &&
                _appSettingsService.CurrentUserGlobalUserId != Guid.Empty &&
                Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                AlertMessage alertMessage = new AlertMessage(IxroTraLocalization.IxroTraUpdateErrorTitle,
                    IxroTraLocalization.IxroTraUpdateErrorText);
                OnUpgradeRequired(alertMessage);
            }
        }

        /// <summary>
        /// Releases the semaphore that serialises authentication-failure handling in OnSyncFailed.
        /// </summary>
        public void Dispose()
        {
            _syncFailedSemaphore.Dispose();
        }
    }
}
