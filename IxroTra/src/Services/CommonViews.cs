/*
 * Holds page and view names as compile-time string constants, so code can refer to a named member
 * instead of repeating the literal. Because they are const, each value is copied into the calling
 * code when it is compiled, so changing one means rebuilding every caller. In several entries the
 * member name differs from the string it holds. When tracing a page by its name, search for the
 * value as well as the member.
 */
namespace IxroTra.Services
{
    /// <summary>
    /// A struct with only const members; consts are read through the type, so no instance is needed
    /// to use any of them.
    /// </summary>
    public struct CommonViews
    {
        public const string NavigationMenuFlyout = "NavigationMenuFlyout";
        public const string STMNavigationPage = "STMNavigationPage";
        public const string AboutPage = "AboutPage";
        public const string ProjectSelectionPage = "ProjectSelectionPage";
        /// <summary>
        /// The value adds a Page suffix that the member name lacks; Login, EnvironmentSelection,
        /// Debug and SelectionList below follow the same pattern.
        /// </summary>
        public const string ThirdPartyLicenses = "ThirdPartyLicensesPage";
        /// <summary>
        /// IntroScreen holds "IntroPage", so the member and value share only their first word.
        /// </summary>
        public const string IntroScreen = "IntroPage";
        public const string Login = "LoginPage";
        public const string EnvironmentSelection = "EnvironmentSelectionPage";
        public const string Landing = "LandingPage";
        public const string ProjectHome = "ProjectHome";
        public const string LogsSubMenu = "LogsSubMenu";
        public const string FilesSubMenu = "FilesSubMenu";
        public const string Projects = "Projects";
        public const string WorkItems = "WorkItems";
        public const string WorkItemsSplitView = "WorkItemsSplitView";
        public const string Debug = "DebugPage";
        public const string RegionSelection = "RegionSelection";
        public const string ProjectInfo = "ProjectInfo";
        public const string SelectionList = "SelectionListPage";
        public const string AttachmentPreview = "AttachmentPreview";
        public const string PdfViewPage = "PdfViewPage";
        public const string ImagePreviewPage = "ImagePreviewPage";
        public const string UnSupportedDocPreviewPage = "UnSupportedDocPreviewPage";
        public const string ProjectContactList = "ProjectContactList";
        public const string ProjectContactDetail = "ProjectContactDetail";
        public const string AddDrawingList = "AddDrawingList";
        public const string ProjectBulletin = "ProjectBulletin";
        public const string ParticipantList = "ParticipantList";
        public const string CurrentlySyncingList = "CurrentlySyncingListPage";
        /// <summary>
        /// AssignmentListPage holds "AssignmentLandingPage", and PayrollListPage holds
        /// "PayrollLandingPage"; a search for ListPage will not find either value.
        /// </summary>
        public const string AssignmentListPage = "AssignmentLandingPage";
        public const string PayrollListPage = "PayrollLandingPage";
        /// <summary>
        /// EditLabor and EditLaborPage further down both hold "EditLaborPage", so either member
        /// yields the same string.
        /// </summary>
        public const string EditLabor = "EditLaborPage";
        public const string SingleTechLabor = "SingleTechLaborPage";
        public const string LaborLandingPage = "LaborLandingPage";
        public const string MaterialListPage = "MaterialListPage";
        public const string AddOrEditMaterialItemPage = "AddOrEditMaterialItemPage";
        public const string CreateNewWOLandingPage = "CreateNewWOLandingPage";
        public const string PurchaseOrderLandingPage = "PurchaseOrderLandingPage";
        public const string AddPurchaseOrderPage = "AddPurchaseOrderPage";
        public const string EditPurchaseOrderDetailsPage = "EditPurchaseOrderDetailsPage";
        public const string ViewPurchaseOrderItemDetailsPage = "ViewPurchaseOrderItemDetailsPage";
        public const string SignaturePurchaseOrderPage = "SignaturePurchaseOrderPage";
        public const string OtherChargesLandingPage = "OtherChargesLandingPage";
        public const string ViewAndEditOtherChargePage = "ViewAndEditOtherChargePage";
        public const string WarehouseListPage = "WarehouseListPage";
        /// <summary>
        /// The member AddNewOtherChargePage matches its value, while the navigation interface's
        /// method is named PushAddOtherChargePage, without "New".
        /// </summary>
        public const string AddNewOtherChargePage = "AddNewOtherChargePage";
        public const string SiteEquipmentLandingPage = "SiteEquipmentLandingPage";
        public const string ViewSiteEquipmentPage = "ViewSiteEquipmentPage";
        public const string HistoryLandingPage = "HistoryLandingPage";
        public const string CompanyEquipmentLandingPage = "CompanyEquipmentLandingPage";
        public const string CompanyEquipmentDetailPage = "CompanyEquipmentDetailPage";
        public const string AddCompanyEquipmentPage = "AddCompanyEquipmentPage";
        public const string EditCompanyEquipmentPage = "EditCompanyEquipmentPage";
        public const string SignatureCompanyEquipmentListPage = "SignatureCompanyEquipmentListPage";
        public const string CustomItemLandingPage = "CustomItemLandingPage";
        public const string AddOrEditTaskPage = "AddOrEditTaskPage";
        public const string TaskListPage = "TaskListPage";
        public const string ViewSiteContactsPage = "ViewSiteContactsPage";
        public const string FormsLandingPage = "FormsLandingPage";
        public const string EditFormsPage = "EditFormsPage";
        public const string PaymentsLandingPage = "PaymentsLandingPage";
        public const string WarehouseItemsPage = "WarehouseItemsPage";
        public const string HistoryDetailPage = "HistoryDetailPage";
        public const string SiteEquipmentSelectionPage = "SiteEquipmentSelectionPage";
        public const string NoteCategoryDetailPage = "NoteCategoryDetailPage";
        /// <summary>
        /// Addfiles keeps a lower-case f in the member name and holds "AddFilesListPage".
        /// </summary>
        public const string Addfiles = "AddFilesListPage";
        public const string PaymentStatusPage = "PaymentStatusPage";
        public const string SignatureLaborListPage = "SignatureLaborListPage";
        public const string SignatureMaterialListPage = "SignatureMaterialListPage";
        public const string SignatureOtherChargesListPage = "SignatureOtherChargesListPage";
        public const string SignatureTaskListPage = "SignatureTaskListPage";
        public const string ViewAdditionalContactsPage = "ViewAdditionalContactsPage";
        public const string MakePaymentPage = "MakePaymentPage";
        /// <summary>
        /// The Push prefix belongs only to the member name; the value is "PayrollDetailListPage".
        /// PushCreateNewTimeRecordPage likewise holds "CreateNewTimeRecordPage".
        /// </summary>
        public const string PushPayrollDetailListPage = "PayrollDetailListPage";
        /// <summary>
        /// Same value as EditLabor above, so a lookup by value cannot tell the two members apart.
        /// </summary>
        public const string EditLaborPage = "EditLaborPage";
        public const string PushCreateNewTimeRecordPage = "CreateNewTimeRecordPage";
        /// <summary>
        /// WorkOrderDetail and AssignmentFilters add a Page suffix in the value that the member
        /// name lacks.
        /// </summary>
        public const string WorkOrderDetail = "WorkOrderDetailPage";
        public const string AssignmentFilters = "AssignmentFiltersPage";
        public const string NotesListPage = "NotesListPage";
        public const string WorkOrderAssignmentsPage = "WorkOrderAssignmentsPage";
        public const string DocsImagesListPage = "DocsImagesListPage";
        public const string SignatureLandingPage = "SignatureLandingPage";
        public const string WorkOrderTypePage = "WorkOrderTypePage";
        public const string SelectNewWOStatusPage = "SelectNewWOStatusPage";
        public const string AddWorkOrderSummaryPage = "AddWorkOrderSummaryPage";
        /// <summary>
        /// Member and value match here, unlike the Sync-named navigation method
        /// PushSyncStatusDetailPage, whose name omits "Download".
        /// </summary>
        public const string SyncDownloadStatusDetailPage = "SyncDownloadStatusDetailPage";
    }
}
