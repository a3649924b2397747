/*
 * Persists app state as key-value pairs through the cross-platform settings plugin; each property
 * reads its key with a default and writes back on set. Complex values such as the token, data
 * center, sync delay, filters, sort options and sync entities are stored as JSON and kept in
 * static fields. After the first read, every instance shares one in-memory copy, and writes go to
 * both the copy and the store. Null is handled per property: some setters remove the key, while
 * others store a default object instead. Some setters also report to telemetry or keep a
 * previous-user record.
 */
using System;
using System.Diagnostics;
using Newtonsoft.Json;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Models;
using IxroTra.Models;
using IxroTra.Strings;
using System.Collections.ObjectModel;
using Viewpoint.Mobile.Telemetry;

namespace IxroTra.Mobile.Common.Settings
{
    public class AppSettingService : IAppSettingService
    {
	    /// <summary>
	    /// The key strings are the names under which values are stored; changing one leaves values
	    /// saved under the old name unread.
	    /// </summary>
	    const string ShouldRestoreSessionKey = "should_restore_session_key";
        /// <summary>
        /// One settings store for the whole process.
        /// </summary>
        private static ISettings AppSettings => CrossSettings.Current;
        /// <summary>
        /// File name used in demo mode and whenever no user id is stored.
        /// </summary>
        private static string DemoDbName = "DemoIxroTra.db";
        /// <summary>
        /// Environment reported when none has been stored.
        /// </summary>
        private static readonly string AppEnvironmentDefault = "dev";
        private static readonly Guid CurrentUserGlobalUserIdDefault = Guid.Empty;
        private static readonly Guid PreviousUserGlobalUserIdDefault = Guid.Empty;
        private static readonly string CurrentUserNameDefault = string.Empty;
        private static readonly string LoggedInTechnicianCodeDefault = string.Empty;
		private static readonly string LaborBillingCodeDefault = string.Empty;

		const string AppInDemoModeKey = "app_in_demo_mode";
        const bool IsAppInDemoModeDefault = false;

        const string BackgroundDownloadWifiOnlyKey = "background_download_wifi_only";
        /// <summary>
        /// Background downloads are limited to Wi-Fi until the user changes this.
        /// </summary>
        const bool BackgroundDownloadWifiOnlyDefault = true;

        const string AppEnvironmentKey = "app_env_key";
        const string CurentDataCenterKey = "datacenter_key";

        public const string IdentityModelKey = "identity_model";
        public const string CustomHomePageKey = "custom_homepage_Key";
        public const string CurrentUserGlobalUserIdKey = "current_user_guid";
        public const string PreviousUserGlobalUserIdKey = "previous_user_guid";
        const string CurrentUserNameIdKey = "current_user_name";
        const string LoggedInTechnicianCodeKey = "current_tech_code";
		const string CurrentEnterpriseIdKey = "current_enterpise_id";
        const string CurrentEnterpriseRegionKey = "current_enterpise_region";
        const string NeverForceLocationKey = "never_force_location";
        const string IsUpgradeRequiredKey = "is_upgrade_required";
	    const string CurrentCompanyCodeKey = "current_company_code";
	    const string CurrentCompanyNameKey = "current_company_name";
	    const string CurrentAuthoritiesKey = "current_authorities";
	    const string SyncDelayKey = "sync_delay_key";
	    const string PreviousStateUrlKey = "previous_state_url_key";
	    const string WorkOrderFilterKey = "workorder_filter";
	    const string WorkOrderSortKey = "workorder_sort";
	    const string HistorySortKey = "history_sort";
		const string DefaultLaborBillingCodeKey = "default_BillingCode";
		const string DefaultWarehouseCodeKey = "default_WarehouseCode";
		const string InitialSyncEntitiesKey = "initial_sync_entities";
		const string IsInitialSyncInProgressKey = "is_initial_sync_inProgress";
	    const string SyncProgressPercentageKey = "sync_progress_percentage";

		public string DefaultLaborBillingCode {
            get => AppSettings.GetValueOrDefault(DefaultLaborBillingCodeKey, LaborBillingCodeDefault);
            set => AppSettings.AddOrUpdateValue(DefaultLaborBillingCodeKey, value);
        }

        /// <summary>
        /// Not cached: each read deserializes a new Authorities, so changes to the returned object
        /// persist only when it is assigned back. Assigning null removes the key, after which reads
        /// return null.
        /// </summary>
        public Authorities CurrentAuthorities
        {
            get
            {
                var authorities = AppSettings.GetValueOrDefault(CurrentAuthoritiesKey, string.Empty);
                if(!string.IsNullOrEmpty(authorities))
                    return JsonConvert.DeserializeObject<Authorities>(authorities);
                return null;
            }
            set
            {
                if (value != null)
                {
                    var authorities = JsonConvert.SerializeObject(value);
                    AppSettings.AddOrUpdateValue(CurrentAuthoritiesKey, authorities);
                }
                else
                    AppSettings.Remove(CurrentAuthoritiesKey);
            }
        }

        public string DemoDatabaseName => DemoDbName;

        /// <summary>
        /// Demo mode always uses the demo file. Otherwise the stored user guid in its default
        /// string form plus ".db" names a per-user database, with a fallback to the demo file when
        /// the id is Guid.Empty.
        /// </summary>
        public string DatabaseName {
            get {
                if (AppInDemoMode)
                    return DemoDatabaseName;
                if (CurrentUserGlobalUserId != Guid.Empty)
                    return CurrentUserGlobalUserId + ".db";
                return DemoDatabaseName;
            }
        }

        /// <summary>
        /// Process-wide caches for the JSON-backed properties. Once filled, they are returned
        /// without reading the store, so a value written to the same key by other code is not seen.
        /// </summary>
        private static AuthenticationToken _identityModelCache;
        private static CustomHomePage _customHomePage;
        private static SyncDelay _currentSyncDelay;
        private static DataCenter _currentDataCenterCache;

        public bool DebugMode {
            // When unset, defaults to whether a debugger is attached at the moment of reading.
            get => AppSettings.GetValueOrDefault<bool>("DebugMode", Debugger.IsAttached);
            set => AppSettings.AddOrUpdateValue("DebugMode", value);
        }

        public bool AppInDemoMode {
            get => AppSettings.GetValueOrDefault<bool>(AppInDemoModeKey, IsAppInDemoModeDefault);
            set => AppSettings.AddOrUpdateValue(AppInDemoModeKey, value);
        }

        public bool BackgroundDownloadWifiOnly
        {
            get => AppSettings.GetValueOrDefault<bool>(BackgroundDownloadWifiOnlyKey, BackgroundDownloadWifiOnlyDefault);
            set => AppSettings.AddOrUpdateValue(BackgroundDownloadWifiOnlyKey, value);
        }

        public bool ShouldRestoreSession {
            get => AppSettings.GetValueOrDefault<bool>(ShouldRestoreSessionKey, false);
            set => AppSettings.AddOrUpdateValue(ShouldRestoreSessionKey, value);
        }

        /// <summary>
        /// A missing or empty stored value leaves the cache null, so each read retries the store
        /// until a token is saved.
        /// </summary>
        public AuthenticationToken AuthenticationToken {
            get {
                if (_identityModelCache != null) {
                    return _identityModelCache;
                }
                var identityModelString = AppSettings.GetValueOrDefault(IdentityModelKey, string.Empty);
                var identityModel = !string.IsNullOrEmpty(identityModelString) ? JsonConvert.DeserializeObject<AuthenticationToken>(identityModelString) : null;
                _identityModelCache = identityModel;
                return identityModel;
            }

            // Null clears both the cache and the stored key; this is how logout and a failed
            // refresh drop the session.
            set {
                if (value != null) {
                    _identityModelCache = value;
                    var identityModelString = JsonConvert.SerializeObject(value);
                    AppSettings.AddOrUpdateValue(IdentityModelKey, identityModelString);
                }
                else {
                    _identityModelCache = null;
                    AppSettings.Remove(IdentityModelKey);
                }
            }
        }

        public CustomHomePage CustomHomePage {
            get {
                if (_customHomePage != null) {
                    return _customHomePage;
                }
                var customHomePageString = AppSettings.GetValueOrDefault(CustomHomePageKey, string.Empty);
                var customHomePage = !string.IsNullOrEmpty(customHomePageString) ? JsonConvert.DeserializeObject<CustomHomePage>(customHomePageString) : null;
                _customHomePage = customHomePage;
                return customHomePage;
            }

            set {
                if (value != null) {
                    _customHomePage = value;
                    var customHomePageStirng = JsonConvert.SerializeObject(value);
                    AppSettings.AddOrUpdateValue(CustomHomePageKey, customHomePageStirng);
                }
                else {
                    _customHomePage = null;
                    AppSettings.Remove(CustomHomePageKey);
                }
            }
        }

        public string AppEnvironment {
            get => AppSettings.GetValueOrDefault(AppEnvironmentKey, AppEnvironmentDefault);
            set => AppSettings.AddOrUpdateValue(AppEnvironmentKey, value);
        }

        public Guid CurrentUserGlobalUserId {
            // Reads Guid.Empty when no user is stored.
            get => AppSettings.GetValueOrDefault(CurrentUserGlobalUserIdKey, CurrentUserGlobalUserIdDefault);
            set {
                // Before overwriting, a non-empty current id is copied to the previous-user
                // setting unless demo mode is on. Example: current A set to Empty at logout leaves
                // the previous user as A, and a later set to B after login keeps A as previous.
                if (!CurrentUserGlobalUserId.Equals(Guid.Empty) && !AppInDemoMode)
                    PreviousLoggedInUserGlobalUserId = CurrentUserGlobalUserId;
                AppSettings.AddOrUpdateValue(CurrentUserGlobalUserIdKey, value);
                // The telemetry identifier is cleared for Guid.Empty and otherwise set to the id's
                // string.
                Telemetry.SetIdentifier(value.Equals(Guid.Empty)
                    ? (string) null
                    : value.ToString());
            }
        }

        public string CurrentUserName {
            get => AppSettings.GetValueOrDefault(CurrentUserNameIdKey, CurrentUserNameDefault);
            set => AppSettings.AddOrUpdateValue(CurrentUserNameIdKey, value);
        }

        public string CurrentCompanyCode {
            get => AppSettings.GetValueOrDefault(CurrentCompanyCodeKey, string.Empty);
            set => AppSettings.AddOrUpdateValue(CurrentCompanyCodeKey, value);
        }

        public string CurrentCompanyName {
            get => AppSettings.GetValueOrDefault(CurrentCompanyNameKey, string.Empty);
            set => AppSettings.AddOrUpdateValue(CurrentCompanyNameKey, value);
        }

        public Guid PreviousLoggedInUserGlobalUserId {
            get => AppSettings.GetValueOrDefault(PreviousUserGlobalUserIdKey, PreviousUserGlobalUserIdDefault);
            set => AppSettings.AddOrUpdateValue(PreviousUserGlobalUserIdKey, value);
        }

        public SyncDelay SyncDelay {
            get {
                if (_currentSyncDelay != null)
                    return _currentSyncDelay;

                var activeSyncDelayString = AppSettings.GetValueOrDefault(SyncDelayKey, string.Empty);
                if (!string.IsNullOrEmpty(activeSyncDelayString))
                    _currentSyncDelay = JsonConvert.DeserializeObject<SyncDelay>(activeSyncDelayString);
                else
                    SyncDelay = new SyncDelay();

                return _currentSyncDelay;
            }
            set {
                // Null is replaced by a default object, so this key is never removed.
                _currentSyncDelay = value ?? new SyncDelay();
                var activeSyncDelayString = JsonConvert.SerializeObject(_currentSyncDelay);
                AppSettings.AddOrUpdateValue(SyncDelayKey, activeSyncDelayString);
            }
        }

        public DataCenter CurrentDataCenter {
            get {
                if (_currentDataCenterCache != null) {
                    return _currentDataCenterCache;
                }
                var dataCenterString = AppSettings.GetValueOrDefault(CurentDataCenterKey, string.Empty);
                // A missing value yields DataCenter.Demo, which is cached but not written, so it
                // persists only once assigned.
                var dataCenter = !string.IsNullOrEmpty(dataCenterString) ? JsonConvert.DeserializeObject<DataCenter>(dataCenterString) : DataCenter.Demo;
                _currentDataCenterCache = dataCenter;
                return dataCenter;
            }
            set {
                if (value != null) {
                    _currentDataCenterCache = value;
                    var dataCenterString = JsonConvert.SerializeObject(value);
                    AppSettings.AddOrUpdateValue(CurentDataCenterKey, dataCenterString);
                    // The telemetry property follows the data center name and is set to null when
                    // the value is removed.
                    Telemetry.AddAdditionalProperty("DataCenter", value.Name);
                }
                else {
                    _currentDataCenterCache = null;
                    AppSettings.Remove(CurentDataCenterKey);
                    Telemetry.AddAdditionalProperty("DataCenter", null);
                }
            }
        }

        public string PreviousStateUrl {
            get => AppSettings.GetValueOrDefault(PreviousStateUrlKey, string.Empty);
            set => AppSettings.AddOrUpdateValue(PreviousStateUrlKey, value);
        }

        public bool ShouldRestoreState {
            // These literal keys are stored names as well.
            get => AppSettings.GetValueOrDefault("should_restore_state_key", false);
            set => AppSettings.AddOrUpdateValue("should_restore_state_key", value);
        }

        const int DailyLogRollingWindowDaysDefault = 30;
        public int DailyLogRollingWindowDays {
            get => AppSettings.GetValueOrDefault("daily_log_rolling_window_days_key", DailyLogRollingWindowDaysDefault);
            // Defaults to 30 days when unset.
            set => AppSettings.AddOrUpdateValue("daily_log_rolling_window_days_key", value);
        }

        const int RecentRecordLimitDefault = 20;
        public int RecentRecordLimit {
            // Defaults to 20 records when unset.
            get => AppSettings.GetValueOrDefault("recent_record_limit", RecentRecordLimitDefault);
            set => AppSettings.AddOrUpdateValue("recent_record_limit", value);
        }

        public string LoggedInTechnicianCode {
            get => AppSettings.GetValueOrDefault(LoggedInTechnicianCodeKey, LoggedInTechnicianCodeDefault);
            set => AppSettings.AddOrUpdateValue(LoggedInTechnicianCodeKey, value);
        }

        private static AssignmentListFilter _currentAssignmentFilter;
        private static SortInformation _currentAssignmentSort;

        public AssignmentListFilter AssignmentListFilter {
            get {
                if (_currentAssignmentFilter != null)
                    return _currentAssignmentFilter;

                var jsonString = AppSettings.GetValueOrDefault(WorkOrderFilterKey, string.Empty);
                if (!string.IsNullOrEmpty(jsonString))
                    _currentAssignmentFilter = JsonConvert.DeserializeObject<AssignmentListFilter>(jsonString);
                else
                    AssignmentListFilter = new AssignmentListFilter();

                return _currentAssignmentFilter;
            }
            set {
                // Null stores a fresh default filter rather than removing the key, so logout
                // resets the filter instead of deleting it.
                _currentAssignmentFilter = value ?? new AssignmentListFilter();
                var jsonString = JsonConvert.SerializeObject(_currentAssignmentFilter);
                AppSettings.AddOrUpdateValue(WorkOrderFilterKey, jsonString);
            }
        }

        public SortInformation AssignmentListSortOption {
            get {
                if (_currentAssignmentSort != null)
                    return _currentAssignmentSort;

                var jsonString = AppSettings.GetValueOrDefault(WorkOrderSortKey, string.Empty);
                if (!string.IsNullOrEmpty(jsonString))
                    _currentAssignmentSort = JsonConvert.DeserializeObject<SortInformation>(jsonString);
                else
                    AssignmentListSortOption = new SortInformation { CurrentSort = SortOption.StartDateTime, IsDescendingSort = false };

                return _currentAssignmentSort;
            }
            set {
                // Null falls back to the same start-time ascending default used by the getter.
                _currentAssignmentSort = value ?? new SortInformation { CurrentSort = SortOption.StartDateTime, IsDescendingSort = false };
                var jsonString = JsonConvert.SerializeObject(_currentAssignmentSort);
                AppSettings.AddOrUpdateValue(WorkOrderSortKey, jsonString);
            }
        }

        private static SortInformation _currentHistorySort;

        public SortInformation HistorySortOption {
            get {
                if (_currentHistorySort != null)
                    return _currentHistorySort;

                var jsonString = AppSettings.GetValueOrDefault(HistorySortKey, string.Empty);
                if (!string.IsNullOrEmpty(jsonString))
                    _currentHistorySort = JsonConvert.DeserializeObject<SortInformation>(jsonString);
                else
                    HistorySortOption = new SortInformation { CurrentSort = SortOption.WorkOrderNumber, IsDescendingSort = true };

                return _currentHistorySort;
            }
            set {
                // Null falls back to the same work-order-number descending default used by the
                // getter.
                _currentHistorySort = value ?? new SortInformation { CurrentSort = SortOption.WorkOrderNumber, IsDescendingSort = true };
                var jsonString = JsonConvert.SerializeObject(_currentHistorySort);
                AppSettings.AddOrUpdateValue(HistorySortKey, jsonString);
            }
        }

        public int CurrentEnterpiseId {
            // Defaults to 0, the value logout writes back.
            get => AppSettings.GetValueOrDefault(CurrentEnterpriseIdKey, 0);
            set => AppSettings.AddOrUpdateValue(CurrentEnterpriseIdKey, value);
        }

        public string CurrentEnterpriseRegion {
            get => AppSettings.GetValueOrDefault(CurrentEnterpriseRegionKey, string.Empty);
            set => AppSettings.AddOrUpdateValue(CurrentEnterpriseRegionKey, value);
        }

        public bool NeverForceLocation {
            get => AppSettings.GetValueOrDefault(NeverForceLocationKey, false);
            set => AppSettings.AddOrUpdateValue(NeverForceLocationKey, value);
        }

        public bool IsUpgradeRequired {
            get => AppSettings.GetValueOrDefault(IsUpgradeRequiredKey, false);
            set => AppSettings.AddOrUpdateValue(IsUpgradeRequiredKey, value);
        }

        public string DefaultWarehouseCode {
            get => AppSettings.GetValueOrDefault(DefaultWarehouseCodeKey, string.Empty);
            set => AppSettings.AddOrUpdateValue(DefaultWarehouseCodeKey, value);
        }

        public bool IsInitialSyncInProgress {
            get => AppSettings.GetValueOrDefault(IsInitialSyncInProgressKey, false);
            set => AppSettings.AddOrUpdateValue(IsInitialSyncInProgressKey, value);
        }

        public decimal SyncProgressPercentage
        {
            get => AppSettings.GetValueOrDefault(SyncProgressPercentageKey, decimal.Zero);
            set => AppSettings.AddOrUpdateValue(SyncProgressPercentageKey, value);
        }

        private static ObservableCollection<SyncStatus> _initialSyncEntities;

        /// <summary>
        /// The cached collection is handed out directly, so adding or removing items changes the
        /// cache but not the store until the property is assigned again.
        /// </summary>
        public ObservableCollection<SyncStatus> InitialSyncEntities {
            get {
                if (_initialSyncEntities != null)
                    return _initialSyncEntities;

                var jsonString = AppSettings.GetValueOrDefault(InitialSyncEntitiesKey, string.Empty);
                if (!string.IsNullOrEmpty(jsonString))
                    _initialSyncEntities = JsonConvert.DeserializeObject<ObservableCollection<SyncStatus>>(jsonString);
                else
                    InitialSyncEntities = new ObservableCollection<SyncStatus>();


                return _initialSyncEntities;
            }
            set {
                // Unlike the filter and sort setters, null is kept: it serializes to the JSON text
                // null, which later reads back as null.
                _initialSyncEntities = value;
                var jsonString = JsonConvert.SerializeObject(_initialSyncEntities);
                AppSettings.AddOrUpdateValue(InitialSyncEntitiesKey, jsonString);
            }
        }
    }
}
