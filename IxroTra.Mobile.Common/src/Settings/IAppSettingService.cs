/*
 * Declares reading and writing of application settings: company, warehouse and billing defaults,
 * authorities, token, user and enterprise identity, data center, sync options, list filter and
 * sort choices, and initial sync progress. Most members are read-write. The two database names and
 * the previous user's global id are get-only, so only implementations decide those values.
 */
using IxroTra.Mobile.Common.Models;
using IxroTra.Models;
using System;

namespace IxroTra.Mobile.Common.Settings
{
    public interface IAppSettingService
    {
        string CurrentCompanyCode{ get; set; }
        string CurrentCompanyName{ get; set; }
        string DefaultWarehouseCode{ get; set; }
        string DefaultLaborBillingCode{ get; set; }
        Authorities CurrentAuthorities{ get; set; }

        string DemoDatabaseName{ get; }

        string DatabaseName{ get; }

        bool DebugMode { get; set; }

        bool AppInDemoMode { get; set; }

        bool BackgroundDownloadWifiOnly { get; set; }

        bool ShouldRestoreSession { get; set; }

        AuthenticationToken AuthenticationToken { get; set; }

        CustomHomePage CustomHomePage { get; set; }

        string AppEnvironment { get; set; }

        /// <summary>
        /// This is get-only, while CurrentUserGlobalUserId next to it is settable, so callers can
        /// read both ids but can change only the current one.
        /// </summary>
        Guid PreviousLoggedInUserGlobalUserId { get; }

        Guid CurrentUserGlobalUserId { get; set; }

        string CurrentUserName { get; set; }

        DataCenter CurrentDataCenter { get; set; }

        SyncDelay SyncDelay { get; set; }

        string PreviousStateUrl { get; set; }

        bool ShouldRestoreState { get; set; }

        int DailyLogRollingWindowDays { get; set; }

        int RecentRecordLimit { get; set; }

        string LoggedInTechnicianCode { get; set; }

        bool NeverForceLocation { get; set; }

        AssignmentListFilter AssignmentListFilter { get; set; }

        SortInformation AssignmentListSortOption { get; set; }

        int CurrentEnterpiseId { get; set; }

        string CurrentEnterpriseRegion { get; set; }

        bool IsUpgradeRequired { get; set; }

        SortInformation HistorySortOption { get; set; }

        bool IsInitialSyncInProgress { get; set; }

        decimal SyncProgressPercentage { get; set; }

        /// <summary>
        /// Being an ObservableCollection, it raises change notifications as items are added or
        /// removed. Assigning a new collection through the setter replaces the instance rather than
        /// raising events on the old one.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<SyncStatus> InitialSyncEntities { get; set; }
    }
}
