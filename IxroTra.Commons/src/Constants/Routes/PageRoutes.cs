/*
 * Route names used to register pages and navigate to them, one per page. In most entries the value
 * is the constant's name without the Route suffix, but a few differ, so search by value when
 * tracing a navigation call.
 */
namespace IxroTra.Commons.Constants.Routes
{
    public static class PageRoutes
    {
        /// <summary>
        /// Each value must be unique across this class, because two constants with the same text
        /// would name the same route.
        /// </summary>
        public const string IntroPageRoute = "IntroPage";
        public const string EnvironmentSelectionPageRoute = "EnvironmentSelectionPage";
        public const string LoginPageRoute = "LoginPage";
        public const string AssignmentLandingPageRoute = "AssignmentLandingPage";
        public const string SyncDownloadStatusDetailPageRoute = "SyncDownloadStatusDetailPage";
        public const string WorkOrderDetailPageRoute = "WorkOrderDetailPage";
        /// <summary>
        /// Value lacks the Page suffix: the route is SelectionList, not SelectionListPage.
        /// </summary>
        public const string SelectionListPageRoute = "SelectionList";
        /// <summary>
        /// Landing, add and view-and-edit routes come in sets per section, for example
        /// OtherChargesLandingPage, AddNewOtherChargePage and ViewAndEditOtherChargePage.
        /// </summary>
        public const string OtherChargesLandingPageRoute = "OtherChargesLandingPage";
        public const string LaborLandingPageRoute = "LaborLandingPage";
        public const string SingleTechLaborPageRoute = "SingleTechLaborPage";
        public const string EditLaborPageRoute = "EditLaborPage";
        public const string SiteEquipmentListPageRoute = "SiteEquipmentListPage";
        public const string SignatureLandingPageRoute = "SignatureLandingPage";
        public const string DocsImagesListPageRoute = "DocsImagesListPage";
        public const string ViewAndEditOtherChargePageRoute = "ViewAndEditOtherChargePage";
        public const string AddNewOtherChargePageRoute = "AddNewOtherChargePage";
        public const string MaterialListPageRoute = "MaterialListPage";
        public const string AddOrEditMaterialItemPageRoute = "AddOrEditMaterialItemPage";
        public const string WarehouseListPageRoute = "WarehouseListPage";
        public const string FormsLandingPageRoute = "FormsLandingPage";
        public const string WarehouseItemsPageRoute = "WarehouseItemsPage";
        public const string EditFormsPageRoute = "EditFormsPage";
        /// <summary>
        /// Purchase-order routes cover the landing page, item details view, details edit and add,
        /// each value being the constant name minus Route.
        /// </summary>
        public const string PurchaseOrderLandingPageRoute = "PurchaseOrderLandingPage";
        public const string ViewPurchaseOrderItemDetailsPageRoute = "ViewPurchaseOrderItemDetailsPage";
        public const string EditPurchaseOrderDetailsPageRoute = "EditPurchaseOrderDetailsPage";
        public const string AddPurchaseOrderPageRoute = "AddPurchaseOrderPage";
        public const string AssignmentFiltersPageRoute = "AssignmentFiltersPage";
        public const string NotesListPageRoute = "NotesListPage";
        public const string NoteCategoryDetailPageRoute = "NoteCategoryDetailPage";
        public const string ViewSiteEquipmentPageRoute = "ViewSiteEquipmentPage";
        public const string WorkOrderAssignmentsPageRoute = "WorkOrderAssignmentsPage";
        /// <summary>
        /// Creating a work order spans four routes: landing, type selection, status selection and
        /// summary, and only the type-selection value drops Page.
        /// </summary>
        public const string CreateNewWOLandingPageRoute = "CreateNewWOLandingPage";
        /// <summary>
        /// Also without the Page suffix: the route is WorkOrderTypeSelection.
        /// </summary>
        public const string WorkOrderTypeSelectionPageRoute = "WorkOrderTypeSelection";
        public const string SelectNewWOStatusPageRoute = "SelectNewWOStatusPage";
        public const string AddWorkOrderSummaryPageRoute = "AddWorkOrderSummaryPage";
        public const string TaskListPageRoute = "TaskListPage";
        public const string AddOrEditTaskPageRoute = "AddOrEditTaskPage";
        /// <summary>
        /// Named PayrollList, but the value is PayrollLandingPage, following the landing-page
        /// naming of other sections rather than the constant's own name.
        /// </summary>
        public const string PayrollListPageRoute = "PayrollLandingPage";
        public const string PayrollDetailListPageRoute = "PayrollDetailListPage";
        public const string AboutPageRoute = "AboutPage";
        public const string ThirdPartyLicensesPageRoute = "ThirdPartyLicensesPage";
        public const string CurrentlySyncingListPageRoute = "CurrentlySyncingListPage";
        public const string HistoryLandingPageRoute = "HistoryLandingPage";
        public const string HistoryDetailPageRoute = "HistoryDetailPage";
        public const string SiteEquipmentSelectionPageRoute = "SiteEquipmentSelectionPage";
        /// <summary>
        /// Routes from AddFilesListPage to UnSupportedDocPreviewPage cover adding files and
        /// previewing PDFs, images and other documents, one route per viewer.
        /// </summary>
        public const string AddFilesListPageRoute = "AddFilesListPage";
		public const string PdfViewPageRoute = "PdfViewPage";
		public const string ImagePreviewPageRoute = "ImagePreviewPage";
		public const string UnSupportedDocPreviewPageRoute = "UnSupportedDocPreviewPage";
		public const string CompanyEquipmentLandingPageRoute = "CompanyEquipmentLandingPage";
		public const string CompanyEquipmentDetailPageRoute = "CompanyEquipmentDetailPage";
		public const string CreateNewTimeRecordPageRoute = "CreateNewTimeRecordPage";
        public const string AddCompanyEquipmentPageRoute = "AddCompanyEquipmentPage";
        public const string EditCompanyEquipmentPageRoute = "EditCompanyEquipmentPage";
        public const string CustomItemLandingPageRoute = "CustomItemLandingPage";
        /// <summary>
        /// One route per signature sub-list: labor, materials, other charges, company equipment,
        /// purchase orders and tasks. SignaturePurchaseOrderPage breaks the ...ListPage pattern of
        /// the others.
        /// </summary>
        public const string SignatureLaborListPageRoute = "SignatureLaborListPage";
        public const string SignatureMaterialListPageRoute = "SignatureMaterialListPage";
        public const string SignatureOtherChargesListPageRoute = "SignatureOtherChargesListPage";
        public const string SignatureCompanyEquipmentListPageRoute = "SignatureCompanyEquipmentListPage";
        public const string SignaturePurchaseOrderPageRoute = "SignaturePurchaseOrderPage";
        public const string SignatureTaskListPageRoute = "SignatureTaskListPage";
		/// <summary>
		/// Payment routes and the two contact-view routes follow the plain pattern of the constant
		/// name minus Route.
		/// </summary>
		public const string PaymentLandingPageRoute = "PaymentLandingPage";
		public const string PaymentStatusPageRoute = "PaymentStatusPage";
		public const string ViewAdditionalContactsPageRoute = "ViewAdditionalContactsPage";
		public const string ViewSiteContactsPageRoute = "ViewSiteContactsPage";
	}
}
