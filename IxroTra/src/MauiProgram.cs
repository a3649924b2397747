/*
 * Builds the MAUI application on Prism with a DryIoc container and starts it. CreateMauiApp hands
 * Prism two callbacks: RegisterTypes, which binds repositories, sync processors, services,
 * platform wrappers, pages and selection-list settings; and OnInitialized, which runs after
 * registration and resolves from the finished container. RegisterTypes also writes two statics
 * that outlive any one container: RegisteredServices.ServiceCollections and the push order in
 * SyncManager.ProcessorsThatPush. OnInitialized must set the team navigation service's Prism
 * navigator and initialize the logger before it builds HandleAppLifecycleService. It then
 * registers that object in the container and awaits its launch.
 */
using IxroTra.Commons.Constants;
using IxroTra.Commons;
using System.Linq;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Services;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Services.Logger;
using Viewpoint.Mobile.MAUI.Storage;
using IxroTra.Services;
using IxroTra.Modules.CompanyEquipment;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Mopups.Interfaces;
using Mopups.Services;
using DryIoc;
using Prism.Container.DryIoc;
using Prism.DryIoc;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using IxroTra.Effects;
using IxroTra.Entityframework;
using IxroTra.Entityframework.Database;
using IxroTra.Entityframework.Repositories;
using IxroTra.Entityframework.Services;
using IxroTra.Interfaces;
using IxroTra.Interfaces.LoadingService;
using IxroTra.Intro.ViewModels;
using IxroTra.Intro.Views;
using IxroTra.CommonViews.ViewModels;
using IxroTra.CommonViews.Views;
using IxroTra.Mobile.WorkOrderModule.Services;
using IxroTra.Modules.About.ViewModels;
using IxroTra.Modules.About.Views;
using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.Modules.CompanyEquipment.Views;
using IxroTra.Modules.CustomItems.ViewModels;
using IxroTra.Modules.CustomItems.Views;
using IxroTra.Modules.DocsAndImages.ViewModels;
using IxroTra.Modules.DocsAndImages.Views;
using IxroTra.Modules.Forms.ViewModels;
using IxroTra.Modules.Forms.Views;
using IxroTra.Modules.History.ViewModels;
using IxroTra.Modules.History.Views;
using IxroTra.Modules.Login.ViewModels;
using IxroTra.Modules.Login.Views;
using IxroTra.Modules.Materials.ViewModels;
using IxroTra.Modules.Materials.Views;
using IxroTra.Modules.Materials.Views.CustomControl;
using IxroTra.Modules.Notes.ViewModels;
using IxroTra.Modules.Notes.Views;
using IxroTra.Modules.Notes.Views.CustomControl;
using IxroTra.Modules.OtherCharges.ViewModels;
using IxroTra.Modules.OtherCharges.Views;
using IxroTra.Modules.Payments.ViewModels;
using IxroTra.Modules.Payments.Views;
using IxroTra.Modules.PurchaseOrders.ViewModels;
using IxroTra.Modules.PurchaseOrders.Views;
using IxroTra.Modules.PurchaseOrders.Views.CustomControl;
using IxroTra.Modules.SiteEquipments.ViewModels;
using IxroTra.Modules.SiteEquipments.Views;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.Modules.Signatures.Views;
using IxroTra.Modules.Tasks.ViewModels;
using IxroTra.Modules.Tasks.Views;
using IxroTra.Modules.Timekeeping.ViewModels;
using IxroTra.Modules.Timekeeping.Views;
using IxroTra.Modules.Workorder.ViewModels;
using IxroTra.Modules.Workorder.Views;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.MVVM.Views.Base;
using IxroTra.SelectionLists;
using IxroTra.SelectionLists.ViewModels;
using IxroTra.SelectionLists.Views;
using IxroTra.Services.Modules.Workorder;
using IxroTra.Services.PlatformServices;
using IxroTra.Strings;
using IxroTra.Commons.Helpers;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Devices;
using IMediaService = IxroTra.Interfaces.IMediaService;
using FilePicker = Microsoft.Maui.Storage.FilePicker;
using MediaPicker = Microsoft.Maui.Media.MediaPicker;
using System;
using System.Linq.Expressions;
using ILogger = IxroTra.Commons.Interface.Logger.ILogger;
using IxroTra.Commons.ServicesResolver;
using Trimble.Firebase;
using IxroTra.Modules.Workorder.Views.CustomControl;
using Microsoft.Maui.ApplicationModel;
using FFImageLoading.Maui;
using Syncfusion.Licensing;


namespace IxroTra;

public static class MauiProgram
{
    /// <summary>
    /// The app as the platform head starts it: the App with its Prism container (RegisterTypes
    /// when the app is built, OnInitialized once its first window exists, which launches the
    /// lifecycle service and from there the first page), and the fonts the styles name. Returns a
    /// new MauiApp on every call; each has its own container.
    /// </summary>
    public static MauiApp CreateMauiApp()
    {
        // The builder carries MAUI's default services; the Prism and font calls below only
        // configure it, and nothing is resolved until Build.
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UsePrism(prism => prism
                .RegisterTypes(RegisterTypes)
                .OnInitialized(OnInitialized))
            .ConfigureFonts(fonts =>
            {
                // The aliases the styles use (Resources/Styles/Styles.xaml); the files ship with the
                // Android head.
                fonts.AddFont("OpenSans-Light.ttf", "OpenSansLight");
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-SemiBold.ttf", "OpenSansSemiBold");
                fonts.AddFont("OpenSans-Bold.ttf", "OpenSansBold");
            });

        // Building the app is what runs the RegisterTypes callback against the new container;
        // OnInitialized runs later, so nothing it resolves can be missing as long as RegisterTypes
        // registered it.
        return builder.Build();
    }

    /// <summary>
    /// Registers every service, page and selection-list setting, then records the finished set of
    /// registrations in RegisteredServices and sets the push order in the static
    /// SyncManager.ProcessorsThatPush. The snapshot is taken after the last registration, so
    /// anything registered later is missing from it. The push order is set once per process: a
    /// later call (another CreateMauiApp) finds it set and leaves it as it is.
    /// </summary>
    private static void RegisterTypes(IContainerRegistry containerRegistry)
    {

        #region Repositories

        // Scoped, unlike the transient repositories below: every resolve inside one scope that
        // asks for IDatabaseContext gets the same context. DBService is a singleton, so all
        // consumers in this container share one instance, including the one handed to the
        // lifecycle service in OnInitialized.
        containerRegistry.RegisterScoped<IDatabaseContext, DatabaseContext>();
        containerRegistry.RegisterSingleton<IDatabaseService, DBService>();
        // Register with no lifetime is transient in Prism, so each resolve of a repository
        // constructs a new object; any state a repository holds lasts only as long as the consumer
        // that received it.
        containerRegistry.Register<IEnterpriseRepository, EnterpriseRepository>();
        containerRegistry.Register<IWorkOrderRepository, WorkOrderRepository>();
        containerRegistry.Register<IAssignmentRepository, AssignmentRepository>();
        containerRegistry.Register<IWorkOrderTypeRepository, WorkOrderTypeRepository>();
        containerRegistry.Register<ILaborRepository, LaborRepository>();
        containerRegistry.Register<INoteRepository, NoteRepository>();
        containerRegistry.Register<IPreTimeCardRepository, PreTimeCardRepository>();
        containerRegistry.Register<IStatusRepository, StatusRepository>();
        containerRegistry.Register<IPayPeriodRepository, PayPeriodRepository>();
        containerRegistry.Register<IBillingCodeRepository, BillingCodeRepository>();
        containerRegistry.Register<IPhaseRepository, PhaseRepository>();
        containerRegistry.Register<IPayTypeRepository, PayTypeRepository>();
        containerRegistry.Register<IProfileRepository, ProfileRepository>();
        containerRegistry.Register<IDocumentRepository, DocumentRepository>();
        containerRegistry.Register<IBackendVersionRepository, BackendVersionRepository>();
        containerRegistry.Register<ISignatureBillingRepository, SignatureBillingRepository>();
        containerRegistry.Register<ISignatureRepository, SignatureRepository>();
        containerRegistry.Register<IMaterialRepository, MaterialRepository>();
        containerRegistry.Register<IWarehouseRepository, WarehouseRepository>();
        containerRegistry.Register<IPurchaseOrderRepository, PurchaseOrderRepository>();
        containerRegistry.Register<IVendorRepository, VendorRepository>();
        containerRegistry.Register<ICustomerRepository, CustomerRepository>();
        containerRegistry.Register<ITechnicianRepository, TechnicianRepository>();
        containerRegistry.Register<IOtherChargesRepository, OtherChargesRepository>();
        containerRegistry.Register<IOtherChargeItemRepository, OtherChargeItemRepository>();
        containerRegistry.Register<ISiteEquipmentRepository, SiteEquipmentRepository>();
        containerRegistry.Register<ICompanyEquipmentItemRepository, CompanyEquipmentItemRepository>();
        containerRegistry.Register<ITaskRepository, TaskRepository>();
        containerRegistry.Register<ITaskItemRepository, TaskItemRepository>();
        containerRegistry.Register<ICustomItemRepository, CustomItemRepository>();
        containerRegistry.Register<ICustomItemTemplateRepository, CustomItemTemplateRepository>();
        containerRegistry.Register<ISiteContactsRepository, SiteContactsRepository>();
        containerRegistry.Register<IFormsRepository, FormsRepository>();
        containerRegistry.Register<IMaterialMarkupRepository, MaterialMarkupRepository>();
        containerRegistry.Register<ISiteEquipmentTypeRepository, SiteEquipmentTypeRepository>();
        containerRegistry.Register<ISiteEquipmentMakeRepository, SiteEquipmentMakeRepository>();
        containerRegistry.Register<ISiteServiceContractRepository, SiteServiceContractRepository>();
        containerRegistry.Register<IPaymentRepository, PaymentRepository>();
        containerRegistry.Register<ISyncInfoRepository, SyncInfoRepository>();
        containerRegistry.Register<ICompanySiteRespository, CompanySiteRespository>();

        #endregion

        #region SyncProcessors

        // Every sync processor is transient. Each of the 13 interface types named in the push
        // order at the end of RegisterTypes is registered in this block; the others registered
        // here, such as the enterprise, status and customer processors, are not in that list.
        containerRegistry.Register<IEnterpriseSyncProcessor, EnterpriseSyncProcessor>();
        containerRegistry.Register<IStatusSyncProcessor, StatusSyncProcessor>();
        containerRegistry.Register<IBillingCodeSyncProcessor, BillingCodeSyncProcessor>();
        containerRegistry.Register<ICustomerSyncProcessor, CustomerSyncProcessor>();
        containerRegistry.Register<IProfileSyncProcessor, ProfileSyncProcessor>();
        containerRegistry.Register<IPayTypeSyncProcessor, PayTypeSyncProcessor>();
        containerRegistry.Register<ITechnicianSyncProcessor, TechnicianSyncProcessor>();
        containerRegistry.Register<IPhaseCostTypeSyncProcessor, PhaseCostTypeSyncProcessor>();
        containerRegistry.Register<IPayPeriodSyncProcessor, PayPeriodSyncProcessor>();
        containerRegistry.Register<ICustomItemTemplateSyncProcessor, CustomItemTemplateSyncProcessor>();
        containerRegistry.Register<IMaterialMarkupSyncProcessor, MaterialMarkupSyncProcessor>();
        containerRegistry.Register<IBackendVersionSyncProcessor, BackendVersionSyncProcessor>();
        containerRegistry.Register<ICompanyEquipmentItemSyncProcessor, CompanyEquipmentItemSyncProcessor>();
        containerRegistry.Register<IWorkOrderSyncProcessor, WorkOrderSyncProcessor>();
        containerRegistry.Register<IOtherChargeItemSyncProcessor, OtherChargeItemSyncProcessor>();
        containerRegistry.Register<ILaborSyncProcessor, LaborSyncProcessor>();
        containerRegistry.Register<IPurchaseOrderSyncProcessor, PurchaseOrderSyncProcessor>();
        containerRegistry.Register<IOtherChargesSyncProcessor, OtherChargesSyncProcessor>();
        containerRegistry.Register<ITaskSyncProcessor, TaskSyncProcessor>();
        containerRegistry.Register<IMaterialSyncProcessor, MaterialSyncProcessor>();
        containerRegistry.Register<INoteSyncProcessor, NoteSyncProcessor>();
        containerRegistry.Register<IDocumentSyncProcessor, DocumentSyncProcessor>();
        containerRegistry.Register<IFormsSyncProcessor, FormsSyncProcessor>();
        containerRegistry.Register<ICustomItemSyncProcessor, CustomItemSyncProcessor>();
        containerRegistry.Register<ISiteEquipmentSyncProcessor, SiteEquipmentSyncProcessor>();
        containerRegistry.Register<ICompanySiteSyncProcessor, CompanySiteSyncProcessor>();
        containerRegistry.Register<ISignatureBillingSyncProcessor, SignatureBillingSyncProcessor>();
        containerRegistry.Register<ISignatureSyncProcessor, SignatureSyncProcessor>();
        containerRegistry.Register<ISiteContactsSyncProcessor, SiteContactsSyncProcessor>();
        containerRegistry.Register<ITaskItemSyncProcessor, TaskItemSyncProcessor>();
        containerRegistry.Register<IVendorSyncProcessor,VendorSyncProcessor>();
        containerRegistry.Register<IWarehouseSyncProcessor, WarehouseSyncProcessor>();
        containerRegistry.Register<IWorkOrderTypeSyncProcessor, WorkOrderTypeSyncProcessor>();

        containerRegistry.Register<ISiteEquipmentTypeSyncProcessor, SiteEquipmentTypeSyncProcessor>();
        containerRegistry.Register<ISiteEquipmentMakeSyncProcessor, SiteEquipmentMakeSyncProcessor>();
        containerRegistry.Register<ISiteServiceContractSyncProcessor, SiteServiceContractSyncProcessor>();
        containerRegistry.Register<IPaymentSyncProcessor, PaymentSyncProcessor>();
        containerRegistry.Register<IStripeConnectAccountStatusSyncProcessor, StripeConnectAccountStatusSyncProcessor>();

        #endregion

        #region Services

        containerRegistry.Register<IAssignmentService, AssignmentService>();
        // The implementation is written with its namespace, so the class bound here is the
        // ProfileService in Commons.Services.ViewModelServices; the same qualification picks the
        // site-contacts and backend-version classes further down.
        containerRegistry.Register<IProfileService, Commons.Services.ViewModelServices.ProfileService>();
        containerRegistry.Register<IWorkOrderService, WorkOrderService>();
        containerRegistry.Register<IPhaseCostTypeService, PhaseCostTypeService>();
        containerRegistry.Register<ILaborService, LaborService>();
        containerRegistry.Register<ICompanySiteService, CompanySiteService>();
        containerRegistry.Register<IPayTypeService, PayTypeService>();
        containerRegistry.Register<IVendorService, VendorService>();
        containerRegistry.Register<ISiteEquipmentService, SiteEquipmentService>();
        containerRegistry.Register<IOtherChargesService, OtherChargesService>();
        containerRegistry.Register<IMaterialService, MaterialService>();
        containerRegistry.Register<INotesService, NotesService>();
        containerRegistry.Register<IWarehouseService, WarehouseService>();
        containerRegistry.Register<IFormsService, FormsService>();
        containerRegistry.Register<IPurchaseOrderService, PurchaseOrderService>();
        // Both interface and class are qualified, so the binding stays tied to the
        // ViewModelServices types even if another ISiteContactsService or SiteContactsService is
        // in scope.
        containerRegistry.Register<Commons.Interface.ViewModelServices.ISiteContactsService, Commons.Services.ViewModelServices.SiteContactsService>();
        containerRegistry.Register<IPaymentService, PaymentService>();
        containerRegistry.Register<ISignatureService, SignatureService>();
        containerRegistry.Register<ICustomItemService, CustomItemService>();
        containerRegistry.Register<ICompanyEquipmentItemService, CompanyEquipmentItemService>();
        containerRegistry.Register<IPayPeriodService, PayPeriodService>();
        containerRegistry.Register<ITaskService, TaskService>();

        containerRegistry.Register<IAuthenticationService, AuthenticationService>();
        containerRegistry.Register<IAppSettingService, AppSettingService>();
        containerRegistry.Register<IPreferencesService, PreferencesService>();
        // One of the few singletons among the services: every consumer in this container,
        // including HandleAppLifecycleService, shares a single ConnectionService and therefore
        // whatever state it keeps.
        containerRegistry.RegisterSingleton<IConnectionService, ConnectionService>();
        containerRegistry.Register<ILocalNotificationService, LocalNotificationService>();
        containerRegistry.Register<ILocalNotificationPlatformService, LocalNotificationPlatformService>();
        containerRegistry.Register<ILocationService, LocationService>();
        containerRegistry.Register<IOidcService, OidcService>();
        containerRegistry.Register<IPermissionService, PermissionService>();
        containerRegistry.Register<ITeamNavigationService, TeamNavigationService>();
        containerRegistry.Register<ISyncInfoService, SyncInfoService>();
        containerRegistry.Register<IFileChoiceService, FileChoiceService>();
        containerRegistry.Register<IEnterpriseService, EnterpriseService>();
        // The interface binding is transient; RestApiService is also registered under its own
        // class further down, so asking for IRestApiService and asking for RestApiService each
        // construct a separate object.
        containerRegistry.Register<IRestApiService, RestApiService>();
        containerRegistry.Register<IGeoService, GeoService>();
        containerRegistry.Register<IStatusService, StatusService>();
        containerRegistry.Register<ICustomerService, CustomerService>();
        containerRegistry.Register<IBillingCodeService, BillingCodeService>();
        containerRegistry.Register<ITechnicianService, TechnicianService>();
        containerRegistry.Register<Commons.Interface.ViewModelServices.IBackendVersionService, Commons.Services.ViewModelServices.BackendVersionService>();
        containerRegistry.Register<ICustomItemTemplateService, CustomItemTemplateService>();
        containerRegistry.Register<ISiteEquipmentTypeService, SiteEquipmentTypeService>();
        containerRegistry.Register<ISiteEquipmentMakeModelService, SiteEquipmentMakeModelService>();
        containerRegistry.Register<ISiteServiceContractService, SiteServiceContractService>();
        containerRegistry.Register<INetworkConnectivityService, NetworkConnectivityService>();
        containerRegistry.Register<IDemoModeService, DemoModeService>();
        containerRegistry.Register<IStmFileSystemService, StmFileSystemService>();
        containerRegistry.Register<IDocsImagesCacheService, DocsImagesCacheService>();
        containerRegistry.Register<IFileCacheService, FileCacheService>();
        containerRegistry.Register<IDocumentService, DocumentService>();
        
        #region Platform Services
        containerRegistry.Register<IShareFilesService, ShareFilesService>();
        #endregion

        #region Telemetry
        // Registered only under its concrete type, so a consumer has to ask for
        // UserTelemetryService itself; there is no interface to resolve it by.
        containerRegistry.Register<UserTelemetryService>();
        #endregion

        #region ServiceResolvers
        // A singleton, so every resolve of IDependencyResolver in this container returns the same
        // object.
        containerRegistry.RegisterSingleton<IDependencyResolver, DependencyResolver>();
        #endregion

        // These two API classes are registered by their concrete types, transient, which lets a
        // consumer that holds the container resolve either one by class without going through
        // IRestApiService.
        containerRegistry.Register<DemoApiService>();
        containerRegistry.Register<RestApiService>();

        // The factory runs once, on first resolve, and the resulting resolver is kept for the life
        // of the container; it receives the container provider so it can resolve types itself when
        // asked.
        containerRegistry.RegisterSingleton<RestApiServiceResolver>(serviceProvider =>
        {
            return new RestApiServiceResolver(serviceProvider);
        });

        #endregion

        #region PlatformOrientedServices

        // Each of these bindings calls a static Create method instead of constructing a class
        // directly; being transient, the method runs again on every resolve and decides which
        // object comes back.
        containerRegistry.Register<IVersionService>(CommonVersionService.CreateVersionService);
        containerRegistry.Register<ITempFolderService>(BaseTempFolderService.CreateTempFolderService);
        containerRegistry.Register<IMediaService, MediaService>();
        containerRegistry.Register<ISystemDateTimeService>(BaseSystemDateTimeService.CreateSystemDateTimeService);
        containerRegistry.Register<IRuntimePlatformService, RuntimePlatformService>();
        containerRegistry.Register<ILoadingPageService>(BaseLoadingPageService.CreateLoadingPageService);
        containerRegistry.Register<IImagePreviewService>(BaseImagePreviewService.CreateImagePreviewService);
        containerRegistry.Register<IHttpClientBuilder>(BaseHttpClientBuilder.CreateHttpClientBuilder);
        containerRegistry.Register<IAlertPopupService>(BaseAlertPopupService.CreateAlertPopupService);
        containerRegistry.Register<IKeyBoardHelper>(BaseKeyBoardHelper.CreateKeyBoardHelper);
        containerRegistry.Register<IImagePickerService>(BaseImagePickerService.CreateImagePickerService);

        #endregion


        #region Maui.Storage

        // Two IFileSystem interfaces share a short name, so both are fully qualified: the
        // Viewpoint one maps to its own class, and the MAUI one is bound to the existing
        // FileSystem.Current object.
        containerRegistry.Register<Viewpoint.Mobile.MAUI.Storage.IFileSystem, Viewpoint.Mobile.MAUI.Storage.FileSystem>();
        // RegisterInstance hands out the object passed in, so every resolve of the MAUI file
        // system, connectivity or device info returns that same platform object rather than a new
        // one.
        containerRegistry.RegisterInstance<Microsoft.Maui.Storage.IFileSystem>(Microsoft.Maui.Storage.FileSystem.Current);
        containerRegistry.RegisterInstance<IConnectivity>(Connectivity.Current);
        containerRegistry.RegisterInstance<IDeviceInfo>(DeviceInfo.Current);

        #endregion

        // A singleton, so whatever StateRestoreService records is kept for the life of the
        // container and seen by every consumer, including HandleAppLifecycleService.
        containerRegistry.RegisterSingleton<IStateRestoreService, StateRestoreService>();
        containerRegistry.Register<ICookieCutter, CookieCutter>();
        // ILogger here is the using alias for IxroTra.Commons.Interface.Logger.ILogger, not the
        // Microsoft.Extensions.Logging type; the singleton is the instance OnInitialized
        // initializes, so every later consumer gets the initialized logger.
        containerRegistry.RegisterSingleton<ILogger, Logger>();
        // SyncManager is a single instance per container, but its ProcessorsThatPush list is
        // static and filled at the end of RegisterTypes, so that list is shared by every
        // SyncManager the process creates.
        containerRegistry.RegisterSingleton<ISyncManager, SyncManager>();
        // These factory lambdas run once, at first resolve, and return MAUI's Default pickers and
        // launcher; consumers then always receive that same object.
        containerRegistry.RegisterSingleton<IFilePicker>(() => { return FilePicker.Default; });
        containerRegistry.RegisterSingleton<IMediaPicker>(() => { return MediaPicker.Default; });
        containerRegistry.RegisterSingleton<ILauncher>(() => { return Launcher.Default; });

        // Mopups' shared instance is registered as is, so popup navigation through the container
        // uses the same service as any direct use of MopupService.Instance.
        containerRegistry.RegisterInstance<IPopupNavigation>(MopupService.Instance);

        // ExceptionMessageService is transient like most bindings here, so each resolve constructs
        // a new instance.
        containerRegistry.Register<IExceptionMessageService, ExceptionMessageService>();

        #region NavigationRegistration

        //Root Navigation
        containerRegistry.RegisterForNavigation<RootNavigation>();
        // Registered without a view model type, so this registration binds no view model to the
        // page.
        containerRegistry.RegisterForNavigation<STMNavigationPage>();
        // The flyout's view model is also bound to INavigationMenuViewModel further down; both are
        // transient, so an instance resolved through the interface is a different object from the
        // one Prism creates for the flyout.
        containerRegistry.RegisterForNavigation<NavigationMenuFlyout, NavigationMenuViewModel>();

        // Each page is registered under its class name, which is the key Prism navigation uses
        // when no name is given, and is paired with the view model type Prism creates for it.
        containerRegistry.RegisterForNavigation<AboutPage, AboutViewModel>();
        containerRegistry.RegisterForNavigation<LoginPage, LoginViewModel>();
        containerRegistry.RegisterForNavigation<IntroPage, IntroViewModel>();
        containerRegistry.RegisterForNavigation<CurrentlySyncingListPage, CurrentlySyncingListViewModel>();
        containerRegistry.RegisterForNavigation<DebugPage, DebugViewModel>();

        containerRegistry.RegisterForNavigation<AssignmentLandingPage, AssignmentLandingViewModel>();
        containerRegistry.RegisterForNavigation<CreateNewWOLandingPage, CreateNewWOLandingViewModel>();
        containerRegistry.RegisterForNavigation<WorkOrderTypePage, WorkOrderTypeViewModel>();

        // AddWorkOrderSummaryPage and EnvironmentSelectionPage follow the same pairing as the
        // pages above: each name becomes a navigation key bound to its view model.
        containerRegistry.RegisterForNavigation<AddWorkOrderSummaryPage, AddWorkOrderSummaryViewModel>();
        containerRegistry.RegisterForNavigation<EnvironmentSelectionPage, EnvironmentSelectionViewModel>();


        // The sync detail page can be reached by navigation even though it sits apart from the
        // work order pages in this list.
        containerRegistry.RegisterForNavigation<SyncDownloadStatusDetailPage, SyncDownloadStatusDetailViewModel>();

        containerRegistry.RegisterForNavigation<AssignmentFiltersPage, AssignmentFiltersViewModel>();
        containerRegistry.RegisterForNavigation<WorkOrderDetailPage, WorkOrderDetailViewModel>();
        containerRegistry.RegisterForNavigation<WorkOrderAssignmentsPage, WorkOrderAssignmentsViewModel>();
        containerRegistry.RegisterForNavigation<ViewSiteContactsPage, ViewSiteContactsViewModel>();
        containerRegistry.RegisterForNavigation<SelectNewWOStatusPage, SelectNewWOStatusViewModel>();

        //Materials , PO

        containerRegistry.RegisterForNavigation<MaterialListPage, MaterialListViewModel>();
        containerRegistry.RegisterForNavigation<AddOrEditMaterialItemPage, AddOrEditMaterialItemViewModel>();
        containerRegistry.RegisterForNavigation<WarehouseListPage, WarehouseListViewModel>();
        containerRegistry.RegisterForNavigation<WarehouseItemsPage, WarehouseItemsViewModel>();

        //Other Charges
        containerRegistry.RegisterForNavigation<OtherChargesLandingPage, OtherChargesLandingViewModel>();
        containerRegistry.RegisterForNavigation<AddNewOtherChargePage, AddNewOtherChargeViewModel>();
        containerRegistry.RegisterForNavigation<ViewAndEditOtherChargePage, ViewAndEditOtherChargeViewModel>();
        //Company Equipment
        containerRegistry.RegisterForNavigation<CompanyEquipmentLandingPage, CompanyEquipmentLandingViewModel>();
        containerRegistry.RegisterForNavigation<AddCompanyEquipmentPage, AddCompanyEquipmentViewModel>();
        containerRegistry.RegisterForNavigation<EditCompanyEquipmentPage, EditCompanyEquipmentViewModel>();
        containerRegistry.RegisterForNavigation<CompanyEquipmentDetailPage, CompanyEquipmentDetailViewModel>();

        // Site Equipment
        containerRegistry.RegisterForNavigation<SiteEquipmentListPage, SiteEquipmentListViewModel>();
        containerRegistry.RegisterForNavigation<ViewSiteEquipmentPage, ViewSiteEquipmentViewModel>();
        containerRegistry.RegisterForNavigation<ThirdPartyLicensesPage, ThirdPartyLicensesViewModel>();

        // Forms
        containerRegistry.Register<IFormSaveService, FormSaveService>();

        //Labor

        containerRegistry.RegisterForNavigation<LaborLandingPage, LaborLandingViewModel>();
        containerRegistry.RegisterForNavigation<EditLaborPage, EditLaborViewModel>();
        containerRegistry.RegisterForNavigation<SingleTechLaborPage, SingleTechLaborViewModel>();

        //PO
        containerRegistry.RegisterForNavigation<PurchaseOrderLandingPage, PurchaseOrderLandingViewModel>();
        containerRegistry.RegisterForNavigation<AddPurchaseOrderPage, AddPurchaseOrderViewModel>();
        containerRegistry.RegisterForNavigation<EditPurchaseOrderDetailsPage, EditPurchaseOrderDetailsViewModel>();
        containerRegistry.RegisterForNavigation<ViewPurchaseOrderItemDetailsPage, ViewPurchaseOrderItemDetailsViewModel>();

        //History
        containerRegistry.RegisterForNavigation<HistoryLandingPage, HistoryLandingViewModel>();
        containerRegistry.RegisterForNavigation<HistoryDetailPage, HistoryDetailViewModel>();

        //Tasks
        containerRegistry.RegisterForNavigation<TaskListPage, TaskListViewModel>();
        containerRegistry.RegisterForNavigation<AddOrEditTaskPage, AddOrEditTaskViewModel>();
        containerRegistry.RegisterForNavigation<SiteEquipmentSelectionPage, SiteEquipmentSelectionViewModel>();

        //Notes
        containerRegistry.RegisterForNavigation<NotesListPage, NotesListViewModel>();
        containerRegistry.RegisterForNavigation<NoteCategoryDetailPage, NoteCategoryDetailViewModel>();

        //Timekeeping
        containerRegistry.RegisterForNavigation<PayrollLandingPage, PayrollListViewModel>();
        containerRegistry.RegisterForNavigation<PayrollDetailListPage, PayrollDetailListViewModel>();
        containerRegistry.RegisterForNavigation<CreateNewTimeRecordPage, CreateNewTimeRecordViewModel>();

        //Signatures
        containerRegistry.RegisterForNavigation<SignatureLandingPage, SignatureLandingViewModel>();
        containerRegistry.RegisterForNavigation<SignatureLaborListPage, SignatureLaborListViewModel>();
        containerRegistry.RegisterForNavigation<SignatureMaterialListPage, SignatureMaterialListViewModel>();
        containerRegistry.RegisterForNavigation<SignatureOtherChargesListPage, SignatureOtherChargesListViewModel>();
        containerRegistry.RegisterForNavigation<SignatureTaskListPage, SignatureTaskListViewModel>();
        containerRegistry.RegisterForNavigation<SignaturePurchaseOrderPage, SignaturePurchaseOrderViewModel>();
        containerRegistry.RegisterForNavigation<SignatureCompanyEquipmentListPage, SignatureCompanyEquipmentListViewModel>();
        containerRegistry.RegisterForNavigation<ViewAdditionalContactsPage, ViewAdditionalContactsViewModel>();

        //Commons
        containerRegistry.Register<INavigationMenuViewModel, NavigationMenuViewModel>();

        //Docs and Images

        containerRegistry.RegisterForNavigation<PdfViewPage, PdfViewPageViewModel>();
        containerRegistry.RegisterForNavigation<DocsImagesListPage, DocsImagesListViewModel>();
        containerRegistry.RegisterForNavigation<AddFilesListPage, AddFilesListViewModel>();
        containerRegistry.RegisterForNavigation<ImagePreviewPage, ImagePreviewViewModel>();
        containerRegistry.RegisterForNavigation<UnSupportedDocPreviewPage, UnSupportedDocPreviewViewModel>();

        //Forms
        containerRegistry.RegisterForNavigation<FormsLandingPage, FormsLandingViewModel>();
        containerRegistry.RegisterForNavigation<EditFormsPage, EditFormsViewModel>();

        //Payments

        containerRegistry.RegisterForNavigation<PaymentsLandingPage, PaymentsLandingViewModel>();
        containerRegistry.RegisterForNavigation<PaymentStatusPage, PaymentStatusViewModel>();

        //Custom Items
        containerRegistry.RegisterForNavigation<CustomItemLandingPage, CustomItemLandingViewModel>();

        //Selection Lists
        containerRegistry.RegisterForNavigation<SelectionListPage, SelectionListViewModel>();

        // The selection-list settings are registered by concrete type and transient, so each
        // resolve builds a fresh settings object.
        containerRegistry.Register<SelectionListSettingsStatusCode>();
        containerRegistry.Register<SelectionListSettingsCustomer>();

        containerRegistry.Register<SelectionListSettingsCostType>();
        containerRegistry.Register<SelectionListSettingsPhaseCode>();
        containerRegistry.Register<SelectionListSettingsVendor>();
        containerRegistry.Register<SelectionListSettingsTechnician>();
        containerRegistry.Register<SelectionListSettingsPayType>();
        containerRegistry.Register<SelectionListSettingsBillingCode>();
        containerRegistry.Register<SelectionListSettingsLaborWorkDate>();
        containerRegistry.Register<SelectionListSettingsServiceContract>();
        containerRegistry.Register<SelectionListSettingsSiteEquipmentMake>();
        containerRegistry.Register<SelectionListSettingsSiteEquipmentModel>();
        containerRegistry.Register<SelectionListSettingsSiteEquipmentType>();
        containerRegistry.Register<SelectionListSettingsTaskItem>();
        containerRegistry.Register<SelectionListSettingsCustomItemOptions>();

        // Unlike RestApiServiceResolver, this resolver is transient: the factory runs on every
        // resolve and builds a new SelectionListResolver around the container provider.
        containerRegistry.Register<SelectionListResolver>(serviceProvider =>
        {
            return new SelectionListResolver(serviceProvider);
        });

        #endregion

        // Save list of available service registrations
        RegisteredServices.ServiceCollections = containerRegistry.GetContainer().GetServiceRegistrations();

        #region Process Queueing

        // Set the order of which Processors process the Sync Queue -- reads from top down
        if (SyncManager.ProcessorsThatPush.Count == 0)
        {
            // Exactly 13 types are added, in this order: work orders, then site equipment, then
            // the six work-order-related processors, then documents, forms, custom items,
            // signatures and payments. Processors registered earlier but not listed here are
            // absent from the push order.
            SyncManager.ProcessorsThatPush.AddRange(new Type[]
            {
                // Process Work Orders First
                typeof(IWorkOrderSyncProcessor),
                typeof(ISiteEquipmentSyncProcessor),

                // Associated with Work Orders
                typeof(ILaborSyncProcessor),
                typeof(IPurchaseOrderSyncProcessor),
                typeof(IOtherChargesSyncProcessor),
                typeof(ITaskSyncProcessor),
                typeof(IMaterialSyncProcessor),
                typeof(INoteSyncProcessor),

                // Rest
                typeof(IDocumentSyncProcessor),
                typeof(IFormsSyncProcessor),
                typeof(ICustomItemSyncProcessor),
                typeof(ISignatureSyncProcessor),
                typeof(IPaymentSyncProcessor)
            });
        }

        #endregion
    }

    /// <summary>
    /// Builds the startup objects from the finished container and starts the app. Being async void,
    /// it returns to its caller at the first await that does not complete at once, so the caller
    /// does not wait for OnAppLaunch to finish.
    /// </summary>
    private static async void OnInitialized(IContainerProvider provider)
    {
        // The raw container is taken instead of only resolving through the provider because the
        // lifecycle service is registered into it further down.
        var container = provider.GetContainer();
        var teamNavigationService = container.Resolve<ITeamNavigationService>();
        var navigationService = container.Resolve<INavigationService>();

        // Must be set before the lifecycle service starts, since that service receives both this
        // team service and the Prism navigation service and launch leads to the first page.
        teamNavigationService.PrismNavigationService = navigationService;
        var localAppSettingService = container.Resolve<IAppSettingService>();

        // Used only for the device-type parameter sent to crash analytics below.
        var deviceInfo = container.Resolve<IDeviceInfo>();

        // Analytics and crash reporting - default event parameters
        var userId = localAppSettingService.CurrentUserGlobalUserId.Equals(Guid.Empty) ? null : localAppSettingService.CurrentUserGlobalUserId.ToString();
        // Instance is null-checked, so when crash analytics has no instance both calls are skipped
        // instead of throwing. The device type is the idiom's enum name, such as Phone or Tablet.
        CrashAnalytics.Instance?.SetDefaultEventParameters(TelemetryPropertyLogBuilder.BuildEventParameter("DataCenter", localAppSettingService.CurrentDataCenter.Name));
        CrashAnalytics.Instance?.SetDefaultEventParameters(TelemetryPropertyLogBuilder.BuildEventParameter("DeviceType", deviceInfo.Idiom.ToString()));

        #region Serilog

        // The logger is a singleton, so initializing it here prepares the same instance that every
        // other consumer receives later.
        var serilog = container.Resolve<ILogger>();
        var versionService = container.Resolve<IVersionService>();

        // Initialize comes first because the Log calls that follow depend on it.
        serilog.Initialize();
        serilog.Log("App Initialized");
        // versionService is null-checked: if it were null the concatenation would log "App
        // Version: " with nothing after it rather than throwing.
        serilog.Log("App Version: " + versionService?.GetCurrentAppVersion());
        serilog.Log("OS Version: " + versionService?.GetCurrentOSVersion());
        // Logs the raw GUID value, unlike userId above, which replaces Guid.Empty with null.
        serilog.Log($"User Id: {localAppSettingService.CurrentUserGlobalUserId}");

        #endregion

        // Built with new rather than resolved, so its arguments come straight from the container.
        // Singletons such as the database service, sync manager, state-restore service, connection
        // service and logger are shared with the rest of the app; the app-setting service is
        // resolved again here, and being transient, that is a different object from
        // localAppSettingService.
        var handleAppLifecycleService = new HandleAppLifecycleService(
            navigationService,
            container.Resolve<IAppSettingService>(),
            container.Resolve<IAuthenticationService>(),
            container.Resolve<IDemoModeService>(),
            container.Resolve<IEventAggregator>(),
            container.Resolve<IDatabaseService>(),
            serilog,
            container.Resolve<ISyncManager>(),
            teamNavigationService, 
            container.Resolve<IStateRestoreService>(),
            container.Resolve<IEnterpriseService>(),
            container.Resolve<IPageDialogService>(),
            container.Resolve<IRuntimePlatformService>(),
            container.Resolve<IConnectionService>(),
            container.Resolve<IAlertPopupService>(),
            container.Resolve<IStmFileSystemService>(),
            container.Resolve<IDocumentRepository>());

        // Registered after the container is built so that later resolves of
        // IHandleAppLifecycleService return this exact object; it happens before OnAppLaunch so
        // code running during launch can already resolve it.
        container.RegisterInstance<IHandleAppLifecycleService>(handleAppLifecycleService);

        // Launch runs last, once navigation, logging and the lifecycle registration are all in
        // place.
        await handleAppLifecycleService.OnAppLaunch();
    }
}
