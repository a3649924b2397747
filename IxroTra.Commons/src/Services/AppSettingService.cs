/*
 * Exposes the app's saved settings as typed properties over an injected preferences store, each
 * read with a default and written under a fixed string key. Plain values go straight to the store.
 * Composite values such as the token, home page, sync delay, data center, list filter and sorts
 * are stored as JSON and kept in static caches after the first read. The store and the caches are
 * static, so every instance shares one view, and a getter that already has a cached value does not
 * read the store again. For most composite setters, a null either removes the key or stores a
 * fresh default.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Commons.Models.DataCenter;
using IxroTra.Models;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Collections.ObjectModel;

namespace IxroTra.Commons.Services
{
    public class AppSettingService : IAppSettingService
    {
        private static string DemoDbName = "DemoIxroTra.db";
        /// <summary>
        /// Backing store for every property below; each getter and setter calls straight through
        /// it.
        /// </summary>
        private static IPreferencesService AppSettings;
        /// <summary>
        /// These strings are the names values are saved under; renaming one makes values already
        /// saved under the old name unreachable.
        /// </summary>
        private const string ShouldRestoreSessionKey = "should_restore_session_key";
        private const string AppInDemoModeKey = "app_in_demo_mode";
        /// <summary>
        /// Values returned while a key has never been set: demo mode off, background downloads
        /// limited to Wi-Fi, environment "dev".
        /// </summary>
        private const bool IsAppInDemoModeDefault = false;
        private const string BackgroundDownloadWifiOnlyKey = "background_download_wifi_only";
        private const bool BackgroundDownloadWifiOnlyDefault = true;
        private const string AppEnvironmentKey = "app_env_key";
        private static readonly string AppEnvironmentDefault = "dev";
        private const string CurentDataCenterKey = "datacenter_key";
        public const string IdentityModelKey = "identity_model";
        public const string CustomHomePageKey = "custom_homepage_Key";
        /// <summary>
        /// Guid.Empty is the "no user" value, which DatabaseName and the user-id setter both test
        /// for.
        /// </summary>
        private static readonly System.Guid CurrentUserGlobalUserIdDefault = System.Guid.Empty;
        private static readonly System.Guid PreviousUserGlobalUserIdDefault = System.Guid.Empty;
        public const string CurrentUserGlobalUserIdKey = "current_user_guid";
        public const string PreviousUserGlobalUserIdKey = "previous_user_guid";
        private const string CurrentUserNameIdKey = "current_user_name";
        private static readonly string CurrentUserNameDefault = string.Empty;
        private const string LoggedInTechnicianCodeKey = "current_tech_code";
        private const string CurrentEnterpriseIdKey = "current_enterpise_id";
        private const string CurrentEnterpriseRegionKey = "current_enterpise_region";
        private const string NeverForceLocationKey = "never_force_location";
        private const string IsUpgradeRequiredKey = "is_upgrade_required";
        private const string CurrentCompanyCodeKey = "current_company_code";
        private const string CurrentCompanyNameKey = "current_company_name";
        private const string CurrentAuthoritiesKey = "current_authorities";
        private const string SyncDelayKey = "sync_delay_key";
        private const string PreviousStateUrlKey = "previous_state_url_key";
        private const string WorkOrderFilterKey = "workorder_filter";
        private const string WorkOrderSortKey = "workorder_sort";
        private const string HistorySortKey = "history_sort";
        private const string CanShowPricingKey = "can_show_pricing";
        private const string DefaultLaborBillingCodeKey = "default_BillingCode";
        private const string DefaultWarehouseCodeKey = "default_WarehouseCode";
        private const string InitialSyncEntitiesKey = "initial_sync_entities";
        private const string IsInitialSyncInProgressKey = "is_initial_sync_inProgress";
        private const string SyncProgressPercentageKey = "sync_progress_percentage";
        public const string DebugModeKey = "DebugMode";
        private const string MaterialMarkupCodeKey = "material_markup_code";
        static readonly string LoggedInTechnicianCodeDefault = string.Empty;
        static readonly string LaborBillingCodeDefault = string.Empty;
        private const string ValidatedWOTypeCodeKey = "validated_wotype_code";
        private const string HasValidatedWOTypeCodeChangedKey = "has_validated_wotype_code_changed";
        static readonly string WorkOrderIdKey = "workorder_id";
        static readonly string SelectedMenuKey = "selected_menu";
        private const string WorkOrderCodeKey = "workorder_code";

        /// <summary>
        /// Caches filled on first read and replaced by each setter; once non-null they are returned
        /// without reading the store again.
        /// </summary>
        private static AuthenticationToken _identityModelCache;
        private static CustomHomePage _customHomePage;
        private static SyncDelay _currentSyncDelay;
        private static Models.DataCenter.DataCenter _currentDataCenterCache;
        /// <summary>
        /// Integer defaults: a 30-day log window and 20 recent records per object.
        /// </summary>
        private const int DailyLogRollingWindowDaysDefault = 30;
        private const int RecentRecordLimitDefault = 20;
        private static AssignmentListFilter _currentAssignmentFilter;
        private static SortInformation _currentAssignmentSort;
        private static SortInformation _currentHistorySort;
        private static ObservableCollection<SyncStatus> _initialSyncEntities;
		
        static readonly System.Guid WorkOrderIdDefault = System.Guid.Empty;

        public string DefaultLaborBillingCode 
        {
            get => AppSettings.Get(DefaultLaborBillingCodeKey, LaborBillingCodeDefault);
            set => AppSettings.Set(DefaultLaborBillingCodeKey, value);
        }

        public string DemoDatabaseName
        {
            get
            {
                return DemoDbName;
            }
        }

        /// <summary>
        /// Builds a per-user file name from the stored user id; for example, id
        /// 3f2504e0-4f89-11d3-9a0c-0305e82c3301 gives "3f2504e0-4f89-11d3-9a0c-0305e82c3301.db".
        /// With Guid.Empty, whether no user was ever stored or the id was cleared on logout, it
        /// falls back to the demo file name.
        /// </summary>
        public string DatabaseName
        {
            get
            {
                if (CurrentUserGlobalUserId != System.Guid.Empty)
                {
                    return $"{CurrentUserGlobalUserId.ToString()}.db";
                }
                else
                {
                    return $"{DemoDatabaseName}";
                }
            }
        }

        /// <summary>
        /// Not cached: the JSON is deserialized on every read, a missing or empty value reads as
        /// null, and assigning null deletes the key instead of storing anything.
        /// </summary>
        public Authorities CurrentAuthorities
        {
            get
            {
                var authoritiesJson = AppSettings.Get<string>(CurrentAuthoritiesKey, string.Empty);
                return string.IsNullOrEmpty(authoritiesJson) ? null : JsonConvert.DeserializeObject<Authorities>(authoritiesJson);
            }
            set
            {
                if (value != null)
                {
                    var str = JsonConvert.SerializeObject(value);
                    AppSettings.Set(CurrentAuthoritiesKey, str);
                }
                else
                {
                    AppSettings.Remove(CurrentAuthoritiesKey);
                }
            }
        }

        /// <summary>
        /// Until set, the default is evaluated on each read, so debug mode follows whether a
        /// debugger is attached; once a value is stored, it wins regardless of the debugger.
        /// </summary>
        public bool DebugMode
        {
            get
            {
                return AppSettings.Get(DebugModeKey, Debugger.IsAttached);
            }
            set
            {
                AppSettings.Set(DebugModeKey, value);
            }
        }

        public bool AppInDemoMode
        {
            get
            {
                return AppSettings.Get(AppInDemoModeKey, IsAppInDemoModeDefault);
            }
            set
            {
                AppSettings.Set(AppInDemoModeKey, value);
            }
        }

        public bool BackgroundDownloadWifiOnly
        {
            get
            {
                return AppSettings.Get(BackgroundDownloadWifiOnlyKey, BackgroundDownloadWifiOnlyDefault);
            }
            set
            {
                AppSettings.Set(BackgroundDownloadWifiOnlyKey, value);
            }
        }

        /// <summary>
        /// Off unless something has explicitly asked for the session to be restored.
        /// </summary>
        public bool ShouldRestoreSession
        {
            get => AppSettings.Get(ShouldRestoreSessionKey, false);
            set => AppSettings.Set(ShouldRestoreSessionKey, value);
        }

        /// <summary>
        /// Served from the static cache when present, otherwise deserialized from JSON and cached;
        /// with no token stored the cache stays null, so the store is read again on each call.
        /// Assigning null clears both cache and key, which is how logout drops the token.
        /// </summary>
        public AuthenticationToken AuthenticationToken
        {
            get
            {
                if (_identityModelCache != null) return _identityModelCache;

                var str = AppSettings.Get<string>(IdentityModelKey, string.Empty);
                var token = !string.IsNullOrEmpty(str) ? JsonConvert.DeserializeObject<AuthenticationToken>(str) : null;
                _identityModelCache = token;
                return token;
            }
            set
            {

                if (value != null)
                {
                    _identityModelCache = value;
                    var str = JsonConvert.SerializeObject(value);
                    AppSettings.Set(IdentityModelKey, str);

                }
                else
                {
                    _identityModelCache = null;
                    AppSettings.Remove(IdentityModelKey);
                }
            }
        }

        /// <summary>
        /// Same cache-then-JSON pattern as AuthenticationToken, including null removing both the
        /// cached and the stored page.
        /// </summary>
        public CustomHomePage CustomHomePage
        {
            get
            {
                if (_customHomePage != null)
                {
                    return _customHomePage;
                }

                var customHomePageStr = AppSettings.Get(CustomHomePageKey, string.Empty);
                var customHomePage = !string.IsNullOrEmpty(customHomePageStr) ? JsonConvert.DeserializeObject<CustomHomePage>(customHomePageStr) : null;
                _customHomePage = customHomePage;
                return customHomePage;
            }
            set
            {
                if (value != null)
                {
                    _customHomePage = value;
                    var str = JsonConvert.SerializeObject(value);
                    AppSettings.Set(CustomHomePageKey, str);
                }
                else
                {
                    _customHomePage = null;
                    AppSettings.Remove(CustomHomePageKey);
                }
            }
        }

        public string AppEnvironment
        {
            get
            {
                return AppSettings.Get(AppEnvironmentKey, AppEnvironmentDefault);
            }
            set
            {
                AppSettings.Set(AppEnvironmentKey, value);
            }
        }

        public System.Guid CurrentUserGlobalUserId
        {
            get
            {
                // Stored as text; an absent key reads as Guid.Empty, and text that is not a valid
                // GUID makes the Guid constructor throw FormatException.
                var currentUserGuid = AppSettings.Get<string>(CurrentUserGlobalUserIdKey, null);
                return currentUserGuid == null ? CurrentUserGlobalUserIdDefault : new System.Guid(currentUserGuid);
            }
            set
            {
                // The old id is read from the store before being overwritten and copied to
                // PreviousLoggedInUserGlobalUserId unless it is empty or demo mode is on. Example:
                // current A, assign B gives previous A and current B; assigning Guid.Empty at
                // logout likewise records A. Moving this after the Set would record the new id
                // instead.
                if (!CurrentUserGlobalUserId.Equals(System.Guid.Empty) && !AppInDemoMode)
                {
                    PreviousLoggedInUserGlobalUserId = CurrentUserGlobalUserId;
                }

                // Guid.Empty is written as its text form rather than removed, and the getter
                // parses it back to Guid.Empty.
                AppSettings.Set(CurrentUserGlobalUserIdKey, value.ToString());
            }
        }

        public string CurrentUserName
        {
            get
            {
                return AppSettings.Get(CurrentUserNameIdKey, CurrentUserNameDefault);
            }
            set
            {
                AppSettings.Set(CurrentUserNameIdKey, value);
            }
        }

        public string CurrentCompanyCode
        {
            get
            {
                return AppSettings.Get(CurrentCompanyCodeKey, string.Empty);
            }
            set
            {
                AppSettings.Set(CurrentCompanyCodeKey, value);
            }
        }

        public string CurrentCompanyName
        {
            get
            {
                return AppSettings.Get(CurrentCompanyNameKey, string.Empty);
            }
            set
            {
                AppSettings.Set(CurrentCompanyNameKey, value);
            }
        }

        public System.Guid PreviousLoggedInUserGlobalUserId
        {
            get
            {
                var prevUserGuid = AppSettings.Get<string>(PreviousUserGlobalUserIdKey, null);
                // Same parsing rules as CurrentUserGlobalUserId: absent reads as Guid.Empty,
                // malformed text throws.
                return prevUserGuid == null ? PreviousUserGlobalUserIdDefault : new System.Guid(prevUserGuid);
            }
            set
            {
                AppSettings.Set(PreviousUserGlobalUserIdKey, value.ToString());
            }
        }

        /// <summary>
        /// When nothing is stored, the getter creates a default SyncDelay and keeps it; assigning
        /// null also stores a fresh default instead of removing the key.
        /// </summary>
        public SyncDelay SyncDelay
        {
            get
            {
                if (_currentSyncDelay != null) return _currentSyncDelay;

                var delayStr = AppSettings.Get(SyncDelayKey, string.Empty);
                if (!string.IsNullOrEmpty(delayStr))
                {
                    _currentSyncDelay = JsonConvert.DeserializeObject<SyncDelay>(delayStr);
                }
                else
                {
                    // Assigned through the property, not the field, so the default is persisted as
                    // well as cached and later reads hit the cache.
                    SyncDelay = new SyncDelay();
                }

                return _currentSyncDelay;
            }
            set
            {
                _currentSyncDelay = value ?? new SyncDelay();
                var currentJson = JsonConvert.SerializeObject(_currentSyncDelay);
                AppSettings.Set(SyncDelayKey, currentJson);
            }
        }


        public Models.DataCenter.DataCenter CurrentDataCenter
        {
            get
            {
                // With no stored value the getter falls back to DataCenter.Demo; that fallback is
                // cached but not written, so the key stays absent until a data center is assigned.
                if (_currentDataCenterCache != null) return _currentDataCenterCache;

                var serialized = AppSettings.Get(CurentDataCenterKey, String.Empty);
                Models.DataCenter.DataCenter result = !string.IsNullOrEmpty(serialized)
                    ? JsonConvert.DeserializeObject<Models.DataCenter.DataCenter>(serialized)
                    : Models.DataCenter.DataCenter.Demo;
                _currentDataCenterCache = result;
                return result;
            }
            set
            {
                if (value != null)
                {
                    _currentDataCenterCache = value;
                    var str = JsonConvert.SerializeObject(value);
                    AppSettings.Set(CurentDataCenterKey, str);
                    // Also tags later crash-analytics events with the data center name; the
                    // null-conditional skips this when no crash-analytics instance exists.
                    Trimble.Firebase.CrashAnalytics.Instance?.SetDefaultEventParameters(Helpers.TelemetryPropertyLogBuilder.BuildEventParameter("DataCenter", value.Name));
                }
                else
                {
                    _currentDataCenterCache = null;
                    AppSettings.Remove(CurentDataCenterKey);
                    // Clearing the data center clears that event tag as well as the stored key.
                    Trimble.Firebase.CrashAnalytics.Instance?.SetDefaultEventParameters(Helpers.TelemetryPropertyLogBuilder.BuildEventParameter("DataCenter", null));
                }
            }
        }

        public string PreviousStateUrl
        {
            get
            {
                return AppSettings.Get(PreviousStateUrlKey, string.Empty);
            }
            set
            {
                AppSettings.Set(PreviousStateUrlKey, value);
            }
        }

        public bool ShouldRestoreState
        {
            get
            {
                // This key and the two inline keys below are literals rather than named constants,
                // so the getter and setter must use the same string.
                return AppSettings.Get("should_restore_state_key", false);
            }
            set
            {
                AppSettings.Set("should_restore_state_key", value);
            }
        }

        public int DailyLogRollingWindowDays
        {
            get
            {
                return AppSettings.Get("daily_log_rolling_window_days_key", DailyLogRollingWindowDaysDefault);
            }
            set
            {
                AppSettings.Set("daily_log_rolling_window_days_key", value);
            }
        }
        /// <summary>
        /// How many unique records will be added to a user's recently viewed records list (per object)
        /// </summary>
        public int RecentRecordLimit
        {
            get
            {
                return AppSettings.Get("recent_record_limit", RecentRecordLimitDefault);
            }
            set
            {
                AppSettings.Set("recent_record_limit", value);
            }
        }

        public string LoggedInTechnicianCode
        {
            get
            {
                return AppSettings.Get(LoggedInTechnicianCodeKey, LoggedInTechnicianCodeDefault);
            }
            set
            {
                AppSettings.Set(LoggedInTechnicianCodeKey, value);
            }
        }

        /// <summary>
        /// Same lazy-default pattern as SyncDelay: an empty store yields a new filter that is
        /// cached and persisted, and assigning null, as logout does, resets to a fresh filter
        /// rather than deleting the key.
        /// </summary>
        public AssignmentListFilter AssignmentListFilter
        {
            get
            {
                if (_currentAssignmentFilter != null) return _currentAssignmentFilter;

                var filterStr = AppSettings.Get(WorkOrderFilterKey, string.Empty);
                if (!string.IsNullOrEmpty(filterStr))
                {
                    _currentAssignmentFilter = JsonConvert.DeserializeObject<AssignmentListFilter>(filterStr);
                }
                else
                {
                    AssignmentListFilter = new AssignmentListFilter();
                }

                return _currentAssignmentFilter;
            }
            set
            {
                _currentAssignmentFilter = value ?? new AssignmentListFilter();
                var currentJson = JsonConvert.SerializeObject(_currentAssignmentFilter);
                AppSettings.Set(WorkOrderFilterKey, currentJson);
            }
        }

        public SortInformation AssignmentListSortOption
        {
            get
            {
                if (_currentAssignmentSort != null) return _currentAssignmentSort;

                var assignSortStr = AppSettings.Get(WorkOrderSortKey, string.Empty);
                if (!string.IsNullOrEmpty(assignSortStr))
                {
                    _currentAssignmentSort = JsonConvert.DeserializeObject<SortInformation>(assignSortStr);
                }
                else
                {
                    // The default sort is by start date, ascending; it is written out both here
                    // and in the setter, so both copies must change together.
                    AssignmentListSortOption = new SortInformation { CurrentSort = SortOption.StartDateTime, IsDescendingSort = false };
                }

                return _currentAssignmentSort;
            }
            set
            {
                _currentAssignmentSort = value ??
                                         new SortInformation
                                         {
                                             CurrentSort = SortOption.StartDateTime,
                                             IsDescendingSort = false
                                         };
                var currentJson = JsonConvert.SerializeObject(_currentAssignmentSort);
                AppSettings.Set(WorkOrderSortKey, currentJson);
            }
        }

        public SortInformation HistorySortOption
        {
            get
            {
                if (_currentHistorySort != null) return _currentHistorySort;

                var histSortStr = AppSettings.Get(HistorySortKey, string.Empty);
                if (!string.IsNullOrEmpty(histSortStr))
                {
                    _currentHistorySort = JsonConvert.DeserializeObject<SortInformation>(histSortStr);
                }
                else
                {
                    // History defaults to work order number, descending, defined in both getter
                    // and setter like the assignment sort.
                    HistorySortOption = new SortInformation { CurrentSort = SortOption.WorkOrderNumber, IsDescendingSort = true };
                }

                return _currentHistorySort;
            }
            set
            {
                _currentHistorySort = value ??
                                      new SortInformation { CurrentSort = SortOption.WorkOrderNumber, IsDescendingSort = true };
                var currentJson = JsonConvert.SerializeObject(_currentHistorySort);
                AppSettings.Set(HistorySortKey, currentJson);
            }
        }

        public int CurrentEnterpiseId
        {
            get
            {
                // Zero means no enterprise is selected; logout writes 0 back.
                return AppSettings.Get(CurrentEnterpriseIdKey, 0);
            }
            set
            {
                AppSettings.Set(CurrentEnterpriseIdKey, value);
            }
        }

        public string CurrentEnterpriseRegion
        {
            get
            {
                return AppSettings.Get(CurrentEnterpriseRegionKey, string.Empty);
            }
            set
            {
                AppSettings.Set(CurrentEnterpriseRegionKey, value);
            }
        }

        public bool NeverForceLocation
        {
            get
            {
                return AppSettings.Get(NeverForceLocationKey, false);
            }
            set
            {
                AppSettings.Set(NeverForceLocationKey, value);
            }
        }

        public bool IsUpgradeRequired
        {
            get
            {
                return AppSettings.Get(IsUpgradeRequiredKey, false);
            }
            set
            {
                AppSettings.Set(IsUpgradeRequiredKey, value);
            }
        }

        public string DefaultWarehouseCode
        {
            get
            {
                return AppSettings.Get(DefaultWarehouseCodeKey, string.Empty);
            }
            set
            {
                AppSettings.Set(DefaultWarehouseCodeKey, value);
            }
        }

        public bool IsInitialSyncInProgress
        {
            get
            {
                return AppSettings.Get(IsInitialSyncInProgressKey, false);
            }
            set
            {
                AppSettings.Set(IsInitialSyncInProgressKey, value);
            }
        }

        public decimal SyncProgressPercentage
        {
            get
            {
                // Stored as a string; an absent, empty or unparsable value reads as 0. ToString
                // and TryParse both use the current culture, so 42.5 round-trips as long as the
                // culture is unchanged between write and read.
                var value = AppSettings.Get(SyncProgressPercentageKey, string.Empty);
                decimal.TryParse(value, out var result);
                return result;
            }
            set
            {
                string decimalValue = value.ToString();
                AppSettings.Set(SyncProgressPercentageKey, decimalValue);
            }
        }

        public ObservableCollection<SyncStatus> InitialSyncEntities
        {
            get
            {
                // The cached collection itself is returned, so adding, removing or editing items
                // is not saved until the property is assigned again.
                if (_initialSyncEntities != null) return _initialSyncEntities;

                var initialSyncEntities = AppSettings.Get(InitialSyncEntitiesKey, string.Empty);
                if (!string.IsNullOrEmpty(initialSyncEntities))
                {
                    _initialSyncEntities = JsonConvert.DeserializeObject<ObservableCollection<SyncStatus>>(initialSyncEntities);
                }
                else
                {
                    // An empty store produces an empty collection that the setter caches and
                    // persists.
                    InitialSyncEntities = new ObservableCollection<SyncStatus>();
                }
                return _initialSyncEntities;
            }
            set
            {
                // Any serialization or storage exception is swallowed after the cache has already
                // been replaced, so memory and store can then differ. A null value is saved as
                // JSON null, so the next read returns null instead of creating an empty
                // collection.
                try
                {
                    _initialSyncEntities = value;
                    var currentJson = JsonConvert.SerializeObject(_initialSyncEntities);
                    AppSettings.Set(InitialSyncEntitiesKey, currentJson);
                }
                catch (Exception) { }
            }
        }

        public bool CanShowPricing
        {
            get
            {
                // Pricing is shown by default, and logout restores true.
                return AppSettings.Get(CanShowPricingKey, true);
            }
            set
            {
                AppSettings.Set(CanShowPricingKey, value);
            }
        }
        public string MaterialMarkupCode
        {
            get
            {
                return AppSettings.Get(MaterialMarkupCodeKey, string.Empty);
            }
            set
            {
                AppSettings.Set(MaterialMarkupCodeKey, value);
            }
        }

        public AppSettingService(IPreferencesService preferencesService)
        {
            // The field is static, so this replaces the store used by every existing instance, not
            // only this one.
            AppSettings = preferencesService;
        }

        public string ValidatedWOTypeCode
        {
            get
            {
                return AppSettings.Get(ValidatedWOTypeCodeKey, string.Empty);
            }
            set
            {
                AppSettings.Set(ValidatedWOTypeCodeKey, value);
            }
        }
        public bool HasValidatedWOTypeCodeChanged
        {
            get
            {
                return AppSettings.Get(HasValidatedWOTypeCodeChangedKey, false);
            }
            set
            {
                AppSettings.Set(HasValidatedWOTypeCodeChangedKey, value);
            }
        }

        public string WorkOrderCode
        {
            get
            {
                return AppSettings.Get(WorkOrderCodeKey, string.Empty);
            }
            set
            {
                AppSettings.Set(WorkOrderCodeKey, value);
            }
        }

        public System.Guid WorkOrderId
        {
            get
            {
                var workOrderIdString = AppSettings.Get<string>(WorkOrderIdKey, null);
                // Same parsing rules as the user ids: absent reads as Guid.Empty, malformed text
                // throws.
                return workOrderIdString == null ? WorkOrderIdDefault : new System.Guid(workOrderIdString);
            }
            set
            {
                AppSettings.Set(WorkOrderIdKey, value.ToString());
            }
        }

        public string SelectedMenu
        {
            get => AppSettings.Get(SelectedMenuKey, string.Empty);
            set => AppSettings.Set(SelectedMenuKey, value);
        }
    }
}
