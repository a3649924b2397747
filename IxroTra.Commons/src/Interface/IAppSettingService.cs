using IxroTra.Commons.Models;
using IxroTra.Commons.Models.DataCenter;
using IxroTra.Models;
using System.Collections.ObjectModel;

namespace IxroTra.Commons.Interface;

/// <summary>
/// Interface representing application settings and configurations.
/// </summary>
public interface IAppSettingService
{    /// <summary>
     /// Gets or sets the code of the current company.
     /// </summary>
    string? CurrentCompanyCode { get; set; }

    /// <summary>
    /// Gets or sets the name of the current company.
    /// </summary>
    string? CurrentCompanyName { get; set; }

    /// <summary>
    /// Gets or sets the code of the default warehouse.
    /// </summary>
    string? DefaultWarehouseCode { get; set; }

    /// <summary>
    /// Gets or sets the default labor rate billing code .
    /// </summary>
    string? DefaultLaborBillingCode { get; set; }

    /// <summary>
    /// Gets or sets the authorities and permissions associated with the application.
    /// </summary>
    Authorities? CurrentAuthorities { get; set; }

    /// <summary>
    /// Gets the name of the demo database used when the application is in demo mode.
    /// </summary>
    string DemoDatabaseName { get; }

    /// <summary>
    /// Gets the name of the current database.
    /// </summary>
    string DatabaseName { get; }

    /// <summary>
    /// Gets or sets a value indicating whether debug mode is enabled.
    /// </summary>
    bool DebugMode { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the application is in demo mode.
    /// </summary>
    bool AppInDemoMode { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether background downloads are enabled only on WiFi.
    /// </summary>
    bool BackgroundDownloadWifiOnly { get; set; }


    /// <summary>
    /// Gets or sets a value indicating whether the app should restore the previous session.
    /// </summary>
    bool ShouldRestoreSession { get; set; }
    /// <summary>
    /// Not nullable, unlike most members here, so callers can read it without a null check.
    /// </summary>
    AuthenticationToken AuthenticationToken { get; set; }

    /// <summary>
    /// Gets or sets settings related to the app's home page.
    /// </summary>
    CustomHomePage? CustomHomePage { get; set; }

    /// <summary>
    /// Gets or sets the current app environment.
    /// </summary>
    string AppEnvironment { get; set; }

    /// <summary>
    /// Read-only, so it is set only inside the implementation and lets callers compare the previous
    /// user with CurrentUserGlobalUserId.
    /// </summary>
    Guid PreviousLoggedInUserGlobalUserId { get; }

    /// <summary>
    /// Gets or sets the global user ID of the current user.
    /// </summary>
    Guid CurrentUserGlobalUserId { get; set; }

    /// <summary>
    /// Gets or sets the name of the current user.
    /// </summary>
    string? CurrentUserName { get; set; }

    /// <summary>
    /// Gets or sets the current data center.
    /// </summary>
    DataCenter CurrentDataCenter { get; set; }

    /// <summary>
    /// Gets or sets the synchronization delay setting.
    /// </summary>
    SyncDelay SyncDelay { get; set; }

    /// <summary>
    /// Gets or sets the URL of the previous state for navigation purposes.
    /// </summary>
    string PreviousStateUrl { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the app should restore the previous state.
    /// </summary>
    bool ShouldRestoreState { get; set; }

    /// <summary>
    /// Gets or sets the rolling window size for daily logs in days.
    /// </summary>
    public int DailyLogRollingWindowDays { get; set; }

    /// <summary>
    /// Gets or sets the limit for the number of recently updated records.
    /// </summary>
    public int RecentRecordLimit { get; set; }

    /// <summary>
    /// Gets or sets the code of the currently logged-in technician.
    /// </summary>
    public string? LoggedInTechnicianCode { get; set; }

    /// <summary>
    /// Gets or sets the value indicating whether the user is shown the option to always use their current location.
    /// </summary>
    public bool NeverForceLocation { get; set; }

    /// <summary>
    /// Gets or sets the assignment list filter settings.
    /// </summary>
    public AssignmentListFilter AssignmentListFilter { get; set; }

    /// <summary>
    /// Gets or sets the sort option for assignments list.
    /// </summary>
    SortInformation AssignmentListSortOption { get; set; }

    /// <summary>
    /// Gets or sets the current enterprise ID.
    /// </summary>
    public int CurrentEnterpiseId { get; set; }
    /// <summary>
    /// Nullable, while CurrentEnterpiseId is a non-nullable int that cannot signal "unset" the same
    /// way.
    /// </summary>
    public string? CurrentEnterpriseRegion { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the app requires an upgrade.
    /// </summary>
    public bool IsUpgradeRequired { get; set; }

    /// <summary>
    /// Gets or sets the sort option for historical records.
    /// </summary>
    SortInformation HistorySortOption { get; set; }


    /// <summary>
    /// Gets or sets a value indicating whether initial sync is already in-progress
    /// </summary>
    public bool IsInitialSyncInProgress { get; set; }

    /// <summary>
    /// Gets or sets the synchronization progress percentage during initial sync
    /// </summary>
    decimal SyncProgressPercentage { get; set; }
    /// <summary>
    /// An observable collection, so changes made during initial sync reach any bound UI without a
    /// reassignment.
    /// </summary>
    ObservableCollection<SyncStatus> InitialSyncEntities { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to show pricing on Work order detail screen
    /// </summary>
    bool CanShowPricing { get; set; }

    /// <summary>
    /// Gets or sets material markup code
    /// </summary>
    string? MaterialMarkupCode { get; set; }


    /// <summary>
    /// Both members are non-nullable and are meant to be read together, the flag reporting a change
    /// to the code.
    /// </summary>
    string ValidatedWOTypeCode { get; set; }
    bool HasValidatedWOTypeCodeChanged { get; set; }


    /// <summary>
    /// Gets or sets the Work Order Code of the current work order.
    /// </summary>
    public string? WorkOrderCode { get; set; }

    /// <summary>
    /// Gets or sets the unique identifier of the current work order.
    /// </summary>
    public Guid WorkOrderId { get; set; }

    /// <summary>
    /// Nullable, so a null value means no menu is selected.
    /// </summary>
    string? SelectedMenu { get; set; }

}
