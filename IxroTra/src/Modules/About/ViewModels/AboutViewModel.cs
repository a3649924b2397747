/*
 * Backs the About screen: it shows the app version, the data center name and a backend version
 * string, and offers commands to open the licenses page, the privacy notice, the syncing list and
 * a debug page, and to share the log file. On a new navigation outside demo mode, Initialize
 * starts a background pull of the backend version and subscribes to the version sync event, whose
 * handler reloads the shown string. The inherited CanNavigate flag guards the navigation and
 * export commands: it is cleared before each push and set back to true in OnNavigatedTo. Destroy
 * ends the subscription and Dispose drops the service references.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.ViewModelServices;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace IxroTra.Modules.About.ViewModels
{
    public partial class AboutViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        #region Properties

        private readonly IConnectionService _connectionService;
        private readonly IVersionService _versionService;
        private ILauncher _launcher;
        private CancellationTokenSource _cts;
        /// <summary>
        /// Holds the current subscription to the version sync event, so it can be replaced on a new
        /// navigation and released in Destroy.
        /// </summary>
        private SubscriptionToken _versionSyncToken;

        /// <summary>
        /// The toolkit's source generator turns this field into the bindable BackendVersion
        /// property that SetBackendVersion assigns.
        /// </summary>
        [ObservableProperty]
        public string backendVersion;

        [ObservableProperty]
        public string dataCenter;

        public IBackendVersionService BackendVersionService { get; set; }
        public IPermissionService PermissionService { get; set; }
        public IShareFilesService ShareFilesService { get; set; }

        /// <summary>
        /// Counts taps on the version number since the page was last left; OnNavigatedFrom resets
        /// it to zero.
        /// </summary>
        private int _versionNumberTapCount;
        private readonly int _debugPanelTapsNeeded = 4;
        public DelegateCommand VersionNumberTapCommand { get; set; }

        public string BackendEnvironment { get; set; }
        public string AppVersion => _versionService.GetCurrentAppVersion();

        private DelegateCommand _openThirdPartyLicensesCommand;
        /// <summary>
        /// Built on first access and cached, so bindings always get the same command instance.
        /// </summary>
        public ICommand OpenThirdPartyLicensesCommand => _openThirdPartyLicensesCommand ??= new DelegateCommand((async () => await OpenThirdPartyLicenses()));

        private DelegateCommand _openPrivacyPolicyCommand;
        public ICommand OpenPrivacyPolicyCommand => _openPrivacyPolicyCommand ??= new DelegateCommand((async () => await OpenPrivacyPolicy()));

        private Command _exportLogsCommand;
        public ICommand ExportLogsCommand => _exportLogsCommand ??= new Command(async () => await ExportLogs());

        private Command _gotoSyncingEntitiesCommand;
        public ICommand GoToSyncingEntitiesCommand => _gotoSyncingEntitiesCommand ??= new Command(async () => await GoToSyncingEntities());
        public bool IsEmptyRfi { get; set; } = true;
        #endregion

        public AboutViewModel
        (
            IBackendVersionService backendVersionService,
            IPermissionService permissionService,
            IShareFilesService shareFilesService,
            IConnectionService connectionService,
            IVersionService versionService,
            ILauncher launcher,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IAppSettingService appSettingService,
            IAlertPopupService alertPopupService,
            ISyncManager syncManager
        )
            : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            // Marks About as the selected hamburger menu entry as soon as the view model is built.
            navigationMenuViewModel.SelectedMenu = IxroTraLocalization.HamburgerMenu_About;

            _connectionService = connectionService;
            _versionService = versionService;
            BackendVersionService = backendVersionService;
            PermissionService = permissionService;
            ShareFilesService = shareFilesService;
            VersionNumberTapCommand = new DelegateCommand(async () => await RegisterVersionNumberTap());
            _launcher = launcher;
        }

        private async Task RegisterVersionNumberTap()
        {
            _versionNumberTapCount++;
            // Equality rather than >= means only the fourth tap pushes the debug page: taps 1 to 3
            // and 5 onward do nothing until the count is reset on leaving.
            if (_versionNumberTapCount == _debugPanelTapsNeeded)
            {
                await TeamNavigationService.PushDebugPage();
            }
        }

        private async Task OpenThirdPartyLicenses()
        {
            if (CanNavigate)
            {
                // Cleared before the push to block double taps; it stays false here and
                // OnNavigatedTo sets it back to true when this page shows again.
                CanNavigate = false;
                await TeamNavigationService.PushThirdPartyLicensesPage();

            }
        }

        private async Task OpenPrivacyPolicy()
        {
            // Opens a fixed web address with the platform launcher; no CanNavigate guard is used
            // because no page is pushed.
            await _launcher.OpenAsync(new System.Uri("https://www.company.example/legal/privacy-notice"));
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // After each return to About, the debug page needs four fresh taps.
            _versionNumberTapCount = 0;
        }
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            // When the page is returned to rather than newly navigated to, the values loaded
            // earlier are kept and the pull and resubscription are skipped.
            if (!IsNewNavigation(parameters))
            {
                return;
            }

            if (!AppSettingService.AppInDemoMode)
            {
                // get the version from backend
                var entityItemIdentifier = new EntityItemIdentifier() { ItemType = EntityItemType.BackendVersion };
                // Queues a background pull of the backend version; the subscription below reloads
                // the shown text when a BackendVersion sync succeeds.
                SyncManager.StartBackgroundPull<BackendVersion>(false, entityItemIdentifier);

                // Each new navigation replaces the subscription to the version sync event. The
                // handler ignores every sync key except BackendVersion.
                _versionSyncToken?.Dispose();
                _versionSyncToken = EventAggregator.GetEvent<VersionSyncSuccessfulEvent>().Subscribe(async (syncKey) => await OnVersionSyncSuccess(syncKey));
            }

            // get the data center info
            DataCenter = _connectionService.CurrentDataCenter.Name;
            // Shows what the service returns right away; outside demo mode the event handler
            // refreshes it after the pull.
            await SetBackendVersion();
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Re-enables the guarded commands each time the page appears, including after
            // returning from a pushed page.
            CanNavigate = true;
        }

        /// <summary>
        /// Runs for every VersionSyncSuccessfulEvent while the subscription token is alive.
        /// </summary>
        private async Task OnVersionSyncSuccess(SyncKey syncKey)
        {
            if (syncKey == SyncKey.BackendVersion)
            {
                await SetBackendVersion();
            }
        }

        private async Task SetBackendVersion()
        {
            if (AppSettingService.AppInDemoMode)
            {
                // In demo mode the backend version field shows the data center name instead of a
                // fetched version.
                BackendVersion = _connectionService.CurrentDataCenter.Name;
            }
            else
            {
                var backendVersion = await BackendVersionService.GetBackendVersion();
                // The first format argument is the fetched Version, or an empty string when the
                // service returns null; for example, a result whose Version is "1.4" fills that
                // placeholder with "1.4". The second argument is a fixed string literal.
                BackendVersion = string.Format(
                    IxroTraLocalization.BackendVersionFormat,
                    backendVersion?.Version ?? string.Empty,
                    "2.6.0");
            }
        }
        public override void Destroy()
        {
            base.Destroy();
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = null;
            // Disposing the token unsubscribes the handler, so a destroyed page no longer reacts
            // to version syncs.
            _versionSyncToken?.Dispose();
            _versionSyncToken = null;
        }

        private async Task ExportLogs()
        {
            if (CanNavigate)
            {
                CanNavigate = false;
                // Sharing the log file needs storage permission; if it is refused, an explanatory
                // dialog is shown instead.
                bool grantedStoragePermissions = await PermissionService.GetStoragePermission();
                if (grantedStoragePermissions)
                {
                    await ShareFilesService.ShowShareUi(IxroTraLocalization.ShareTeamLogs, Logger.LogFilePath);

                }
                else
                {
                    PermissionService.DisplayNeedPermissionDialog(IxroTraLocalization.Alert_Dialog_Permission_Storage, IxroTraLocalization.Alert_Dialog_Permission_Storage_Message);
                }
                // Reset here, unlike in the navigation commands, because the user stays on this
                // page after the share UI or the dialog.
                CanNavigate = true;
            }
        }
        private async Task GoToSyncingEntities()
        {
            if (CanNavigate)
            {
                CanNavigate = false;
                // The push is run on the main thread through the helper; OnNavigatedTo restores
                // CanNavigate on return.
                await MainThreadHelper.InvokeOnMainThreadAsync(async () => { await TeamNavigationService.PushCurrentlySyncingList(); });
            }
        }
        public override void Dispose()
        {
            base.Dispose();
            // The service references are dropped after the base cleanup, so any later access to
            // these properties sees null.
            BackendVersionService = null;
            PermissionService = null;
            ShareFilesService = null;
            _launcher = null;
        }


    }
}
