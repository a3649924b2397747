/*
 * Bootstraps the Prism-based Xamarin.Forms application: it registers licenses and localization,
 * sets up telemetry and logging from the stored user settings, wires services resolved from the
 * container, and adds the feature modules to the module catalog. OnInitialized builds a
 * HandleAppLifecycleService from container-resolved services, registers it as IHandleAppLifecycle
 * and awaits its launch logic. The Xamarin lifecycle callbacks OnStart, OnSleep and OnResume then
 * delegate to that same instance, so they depend on OnInitialized having created it first.
 */
using Prism;
using Prism.Events;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Services;
using Prism.Unity;
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.Constants;
using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Settings;
using IxroTra.Mobile.Common.Sync.Interfaces;
using IxroTra.Mobile.Database;
using IxroTra.Mobile.DeveloperModule;
using IxroTra.Mobile.DocsAndImagesModule;
using IxroTra.Mobile.HistoryModule;
using IxroTra.Mobile.MaterialModule;
using IxroTra.Mobile.NotesModule;
using IxroTra.Mobile.OtherChargesModule;
using IxroTra.Mobile.PurchaseOrderModule;
using IxroTra.Mobile.SignatureModule;
using IxroTra.Mobile.TaskModule;
using IxroTra.Mobile.TimekeepingModule;
using IxroTra.Mobile.WorkOrderModule;
using IxroTra.Mobile.CustomItemModule;
using Syncfusion.Licensing;
using Obratra.Mobile.Common.Localization;
using Obratra.Mobile.Common.ReceivedFiles;
using Obratra.Mobile.Storage;
using Obratra.Mobile.Telemetry;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Strings;

namespace IxroTra.Mobile.Application
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : PrismApplication
    {
        public const string PdfTronLicenseKey = "PDFTRON_LICENSE_KEY";
        /// <summary>
        /// The three keys are joined with ";" into a single string when they are registered in
        /// OnInitialized.
        /// </summary>
        public readonly string[] SyncfusionLicenseKeys = { "SYNCFUSION_LICENSE_KEY_1", "SYNCFUSION_LICENSE_KEY_2", "SYNCFUSION_LICENSE_KEY_3"};


        /// <summary>
        /// Created in OnInitialized; OnStart and OnResume tolerate it being null, but OnSleep
        /// dereferences it directly.
        /// </summary>
        private IHandleAppLifecycle _handeAppLifeCycleService;
        private IContainerRegistry _registry;
        private IncomingFile _incomingFile;

        public App() { InitializeComponent(); }
        /// <summary>
        /// Passes the optional platform initializer to Prism so platform projects can add their own
        /// registrations.
        /// </summary>
        public App(IPlatformInitializer initializer = null) : base(initializer) { }

        public IncomingFile IncomingFile
        {
            get => _incomingFile;
            set
            {
                // Assigning the same value again returns early, so bound views are not notified of
                // a change that did not happen.
                if (Equals(_incomingFile, value)) return;
                _incomingFile = value;
                // The caller-member-name default raises the change for "IncomingFile".
                OnPropertyChanged();
            }
        }

        protected override async void OnInitialized()
        {
            // Licenses are registered and the culture callback installed before
            // InitializeComponent loads the XAML.
            SyncfusionLicenseProvider.RegisterLicense(string.Join(";", SyncfusionLicenseKeys));
            PlatformCulture.SetupLocalization(Container, ci =>
            {
                // Runs whenever the platform supplies a culture, keeping the generated string
                // resources in that culture.
                IxroTraLocalization.Culture = ci;
            });
            InitializeComponent();

            // Setup Telemetry
            var appSetting = Container.Resolve<IAppSettingService>();
            // An empty Guid means no signed-in user, so telemetry gets a null identifier; any
            // other id is sent as its string form.
            string identifier = appSetting.CurrentUserGlobalUserId.Equals(System.Guid.Empty) ? null : appSetting.CurrentUserGlobalUserId.ToString();
            Telemetry.SetIdentifier(identifier);
            Telemetry.AddAdditionalProperty("DataCenter", appSetting.CurrentDataCenter.Name);
            Telemetry.AddAdditionalProperty("DeviceType", Device.Idiom.ToString());

            // Setup logging
            var logger = Container.Resolve<ILogger>();
            var versionService = Container.Resolve<IVersionService>();
            logger.Initialize();
            logger.Log("App Initialized");
            // If no version service resolves, the null-conditional makes the concatenation log
            // just "App Version: " instead of throwing.
            logger.Log("App Version: " + versionService?.GetCurrentAppVersion());
            logger.Log("OS Version: " + versionService?.GetCurrentOSVersion());
            logger.Log($"User Id: {appSetting.CurrentUserGlobalUserId}");

            // Initialize Services that need it
            var teamNavigationService = Container.Resolve<ITeamNavigationService>();
            // Gives the team navigation service Prism's navigation service, which it cannot obtain
            // through the container.
            teamNavigationService.PrismNavigationService = NavigationService;

            // Set this globally.
            var runtimePlatformService = Container.Resolve<IRuntimePlatformService>();
            // Stored in a static so layout code elsewhere can read the form factor without
            // resolving the platform service.
            PhoneModel.IsSmallFormFactor = runtimePlatformService.IsSmallFormFactor();

            // The lifecycle handler receives every service it uses here, including the same logger
            // and team navigation instances configured above.
            _handeAppLifeCycleService = new HandleAppLifecycleService(
                NavigationService,
                Container.Resolve<IAppSettingService>(),
                Container.Resolve<IAuthenticationService>(),
                Container.Resolve<IDemoModeService>(),
                Container.Resolve<IEventAggregator>(),
                Container.Resolve<IDatabaseService>(),
                logger,
                Container.Resolve<ISyncManager>(),
                teamNavigationService,
                Container.Resolve<IStateRestoreService>(),
                Container.Resolve<IEnterpriseService>(),
                Container.Resolve<IPageDialogService>(),
                runtimePlatformService,
                Container.Resolve<IConnectionService>(),
                Container.Resolve<IAlertPopupService>(),
                Container.Resolve<IFileSystem>(),
                Container.Resolve<IDocumentRepository>()
            );
            // Registers this exact instance, so later resolves of IHandleAppLifecycle return the
            // object the lifecycle callbacks use.
            _registry.RegisterInstance<IHandleAppLifecycle>(_handeAppLifeCycleService);

            // Launch handling runs only after the handler is registered, so code it triggers can
            // already resolve it.
            await _handeAppLifeCycleService.OnAppLaunch();
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Handle when your app starts
            _handeAppLifeCycleService?.OnStart();
            // User telemetry is transmitted on every start, after the lifecycle handler's own
            // start logic.
            UserTelemetryService.Current.TransmitUserTelemetry();
        }

        protected override async void OnSleep()
        {
            // The handler's sleep work is awaited before the base class is told the app is
            // sleeping.
            await _handeAppLifeCycleService.OnSleep();
            // Handle when your app sleeps
            base.OnSleep();
        }

        protected override void OnResume()
        {
            // The handler resumes before the base class, the reverse of the order used in OnSleep.
            _handeAppLifeCycleService?.OnResume();
            // Handle when your app resumes
            base.OnResume();
        }

        private void RegisterDocumentCaching(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IFileCacheService, FileCacheService>();
        }

        protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
            moduleCatalog.AddModule(new ModuleInfo(typeof(Database.ModuleSetup), "Database"));
            moduleCatalog.AddModule(new ModuleInfo(typeof(DeveloperModule.ModuleSetup), "Developer"));
            moduleCatalog.AddModule(new ModuleInfo(typeof(WorkOrderModule.ModuleSetup), "WorkOrder"));
            moduleCatalog.AddModule(new ModuleInfo(typeof(DocsAndImagesModule.ModuleSetup), "DocsAndImages"));
            moduleCatalog.AddModule(new ModuleInfo(typeof(NotesModule.ModuleSetup), "Notes"));
            moduleCatalog.AddModule(new ModuleInfo(typeof(TimekeepingModule.ModuleSetup), "Timekeeping"));
            moduleCatalog.AddModule(new ModuleInfo(typeof(SignatureModule.ModuleSetup), "Signature"));
            moduleCatalog.AddModule(new ModuleInfo(typeof(MaterialModule.ModuleSetup), "Material"));
            moduleCatalog.AddModule(new ModuleInfo(typeof(PurchaseOrderModule.ModuleSetup), "PurchaseOrder"));
            moduleCatalog.AddModule(new ModuleInfo(typeof(OtherChargesModule.ModuleSetup), "OtherCharges"));
            // Common's ModuleSetup is added under the name "SiteEquipment" rather than a name
            // matching its namespace.
            moduleCatalog.AddModule(new ModuleInfo(typeof(Common.ModuleSetup), "SiteEquipment"));
            moduleCatalog.AddModule(new ModuleInfo(typeof(HistoryModule.ModuleSetup), "History"));
            moduleCatalog.AddModule(new ModuleInfo(typeof(TaskModule.ModuleSetup), "Task"));
            moduleCatalog.AddModule(new ModuleInfo(typeof(CustomItemModule.ModuleSetup), "CustomItem"));
        }
    }
}
