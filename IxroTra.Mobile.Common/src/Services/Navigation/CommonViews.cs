namespace IxroTra.Mobile.Common.Services.Navigation
{
    /// <summary>
    /// A struct that contains our common views.
    /// </summary>
    public struct CommonViews
    {
        /// <summary>
        /// The name of the root navigation view.
        /// </summary>
        public const string RootNavigation = nameof(RootNavigation);

        /// <summary>
        /// The About page.
        /// </summary>
        public const string AboutPage = nameof(AboutPage);

        /// <summary>
        /// The project selection page.
        /// </summary>
        public const string ProjectSelectionPage = nameof(ProjectSelectionPage);

        /// <summary>
        /// The third party licenses page.
        /// </summary>
        public const string ThirdPartyLicenses = nameof(ThirdPartyLicenses);

        /// <summary>
        /// The intro screen page.
        /// </summary>
        public const string IntroScreen = nameof(IntroScreen);

        /// <summary>
        /// The login page.
        /// </summary>
        public const string Login = "LoginPage";

        /// <summary>
        /// The environment selection page.
        /// </summary>
        public const string EnvironmentSelection = nameof(EnvironmentSelection);

        /// <summary>
        /// The landing page.
        /// </summary>
        public const string Landing = "LandingPage";

        /// <summary>
        /// The project home page.
        /// </summary>
        public const string ProjectHome = nameof(ProjectHome);

        /// <summary>
        /// The logs selection page.
        /// </summary>
        public const string LogsSubMenu = nameof(LogsSubMenu);

        /// <summary>
        /// The files selection page.
        /// </summary>
        public const string FilesSubMenu = nameof(FilesSubMenu);

        /// <summary>
        /// The projects page.
        /// </summary>
        public const string Projects = nameof(Projects);

        /// <summary>
        /// The work item page.
        /// </summary>
        public const string WorkItems = nameof(WorkItems);

        /// <summary>
        /// The work item split view page.
        /// </summary>
        public const string WorkItemsSplitView = nameof(WorkItemsSplitView);

        /// <summary>
        /// The debug page.
        /// </summary>
        public const string Debug = nameof(Debug) + "Page";

        /// <summary>
        /// The region selection view.
        /// </summary>
        public const string RegionSelection = nameof(RegionSelection);

        /// <summary>
        /// The Project info screen.
        /// </summary>
        public const string ProjectInfo = nameof(ProjectInfo);

        /// <summary>
        /// The list selection screen.
        /// </summary>
        public const string SelectionList = nameof(SelectionList);

        /// <summary>
        /// The AttachmentPreview screen.
        /// </summary>
        public const string AttachmentPreview = nameof(AttachmentPreview);

        /// <summary>
        /// The PdfView page.
        /// </summary>
        public const string PdfViewPage = nameof(PdfViewPage);

        /// <summary>
        /// The ImagePreview page.
        /// </summary>
        public const string ImagePreviewPage = nameof(ImagePreviewPage);

        /// <summary>
        /// The UnSupportedDocPreviewPage page.
        /// </summary>
        public const string UnSupportedDocPreviewPage = nameof(UnSupportedDocPreviewPage);

        /// <summary>
        /// The Project Contact List screen.
        /// </summary>
        public const string ProjectContactList = nameof(ProjectContactList);

        /// <summary>
        /// The Project Contact Detail screen.
        /// </summary>
        public const string ProjectContactDetail = nameof(ProjectContactDetail);

        /// <summary>
        /// The Add Drawing List screen.
        /// </summary>
        public const string AddDrawingList = nameof(AddDrawingList);

        /// <summary>
        /// The bulletin list screen.
        /// </summary>
        public const string ProjectBulletin = nameof(ProjectBulletin);

        /// <summary>
        /// The list of participants in a given note screen.
        /// </summary>
        public const string ParticipantList = nameof(ParticipantList);

        /// <summary>
        /// The list of documents currently being synced screen.
        /// </summary>
        public const string CurrentlySyncingList = nameof(CurrentlySyncingList);

        /// <summary>
        /// The List of Assignment.
        /// </summary>
        public const string AssignmentListPage = nameof(AssignmentListPage);

        /// <summary>
        /// The List of Payroll.
        /// </summary>
        public const string PayrollListPage = nameof(PayrollListPage);

        /// <summary>
        /// Edit Labor.
        /// </summary>
        public const string EditLabor = nameof(EditLabor) + "Page";

        /// <summary>
        /// Single Tech Labor.
        /// </summary>
        public const string SingleTechLabor = nameof(SingleTechLabor) + "Page";

        /// <summary>
        /// Labor Landing Page.
        /// </summary>
        public const string LaborLandingPage = nameof(LaborLandingPage);

        /// <summary>
        /// Gets Materials List Page.
        /// </summary>
        public const string MaterialListPage = nameof(MaterialListPage);

        /// <summary>
        /// Gets Add Or Edit Material Item Page.
        /// </summary>
        public const string AddOrEditMaterialItemPage = nameof(AddOrEditMaterialItemPage);

        /// <summary>
        /// Gets Create New Work Order Landing Page
        /// </summary>
        public const string CreateNewWOLandingPage = nameof(CreateNewWOLandingPage);

        /// <summary>
        /// Gets Purchase Order Landing Page.
        /// </summary>
        public const string PurchaseOrderLandingPage = nameof(PurchaseOrderLandingPage);

        /// <summary>
        /// Gets Add Purchase Order Page.
        /// </summary>
        public const string AddPurchaseOrderPage = nameof(AddPurchaseOrderPage);

        /// <summary>
        ///  Gets Edit Purchase Order Details Page.
        /// </summary>
        public const string EditPurchaseOrderDetailsPage = nameof(EditPurchaseOrderDetailsPage);

        /// <summary>
        /// Gets View Purchase Order Item Details Page.
        /// </summary>
        public const string ViewPurchaseOrderItemDetailsPage = nameof(ViewPurchaseOrderItemDetailsPage);
         
        /// <summary>
        /// Gets Signature Purchase Order Page.
        /// </summary>
        public const string SignaturePurchaseOrderPage = nameof(SignaturePurchaseOrderPage);

        /// <summary>
        /// Gets Other Charges Landing Page.
        /// </summary>
        public const string OtherChargesLandingPage = nameof(OtherChargesLandingPage);

        /// <summary>
        /// Gets View and Edit Other Charge Page.
        /// </summary>
        public const string ViewAndEditOtherChargePage = nameof(ViewAndEditOtherChargePage);

        /// <summary>
        /// Gets Warehouse List Page.
        /// </summary>
        public const string WarehouseListPage = nameof(WarehouseListPage);

        /// <summary>
        /// Gets Add New Other Charge Page.
        /// </summary>
        public const string AddNewOtherChargePage = nameof(AddNewOtherChargePage);

        /// <summary>
        /// Gets Site Equipment Landing Page.
        /// </summary>
        public const string SiteEquipmentLandingPage = nameof(SiteEquipmentLandingPage);
        
        /// <summary>
        /// Gets View Site Equipment Page.
        /// </summary>
        public const string ViewSiteEquipmentPage = nameof(ViewSiteEquipmentPage);

        /// <summary>
        /// Gets History Landing page.
        /// </summary>
        public const string HistoryLandingPage = nameof(HistoryLandingPage);

        /// <summary>
        /// Gets the Company Equipment Landing Page.
        /// </summary>
        public const string CompanyEquipmentLandingPage = nameof(CompanyEquipmentLandingPage);

        /// <summary>
        /// Gets the Add Company Equipment Page.
        /// </summary>
        public const string AddCompanyEquipmentPage = nameof(AddCompanyEquipmentPage);

        /// <summary>
        /// Gets Edit Company Equipment Page.
        /// </summary>
        public const string EditCompanyEquipmentPage = nameof(EditCompanyEquipmentPage);

        /// <summary>
        /// Gets the Signature Company Equipment Page.
        /// </summary>
        public const string SignatureCompanyEquipmentListPage = nameof(SignatureCompanyEquipmentListPage);

        /// <summary>
        /// The Custom Item Landing Page.
        /// </summary>
        public const string CustomItemLandingPage = nameof(CustomItemLandingPage);

        /// <summary>
        /// Gets the Add or Edit Task page.
        /// </summary>
        public const string AddOrEditTaskPage = nameof(AddOrEditTaskPage);

        /// <summary>
        /// Gets the Task List Page.
        /// </summary>
        public const string TaskListPage = nameof(TaskListPage);

        /// <summary>
        /// Gets the report problem page.
        /// </summary>
        public const string ReportProblemPage = nameof(ReportProblemPage);

        /// <summary>
        /// Gets the view site contacts page.
        /// </summary>
        public const string ViewSiteContactsPage = nameof(ViewSiteContactsPage);
    }
}
