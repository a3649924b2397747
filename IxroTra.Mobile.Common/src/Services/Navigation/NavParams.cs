/*
 * Collects string constants split by blank lines into three groups. The first is a restore flag.
 * The second holds enterprise, business unit, project and item ids with a path fragment. The third
 * is a long run covering text editing, sorting, work orders, pay periods, warehouses, purchase
 * orders and site selections. Most values copy their member name, yet two do not, so code must go
 * through the constant instead of retyping the member name as a literal.
 */
namespace IxroTra.Mobile.Common.Services.Navigation
{
    /// <summary>
    /// Members are const, so callers get the values inlined at compile time. Renaming a member
    /// changes only source, while changing a value alters the string every rebuilt caller uses.
    /// </summary>
    public struct NavParams
    {
        /// <summary>
        /// Matches the name of the ShouldRestoreState setting in IAppSettingService, but this
        /// member is only a string constant, not that setting's value.
        /// </summary>
        public const string ShouldRestoreState = "ShouldRestoreState";

        public const string EnterpriseId = "EnterpriseId";
        public const string BusinessUnitId = "BusinessUnitId";
        public const string ProjectId = "ProjectId";
        public const string ItemId = "ItemId";
        /// <summary>
        /// Unlike its neighbours, this value is not spelled after its name. The three characters
        /// form the relative-path step up to a parent level, so it is a path fragment rather than
        /// an identifier.
        /// </summary>
        public const string DotDotSlash = "../";

        public const string OriginalText = "OriginalText";
        public const string NewText = "NewText";
        public const string EditTextTitle = "EditTextTitle";
        public const string EditTextCompleteText = "EditTextCompleteText";
        public const string EditTextAllowCancel = "EditTextAllowCancel";
        public const string EntityTypeId = "EntityTypeId";
        public const string TopVisibleIndex = "TopVisibleIndex";
        public const string ScrollPositionY = "ScrollPositionY";
        public const string FilterChanged = "FilterChanged";
        public const string IsFullModal = "IsFullModal";
        public const string SortBy = "SortBy";
        public const string IsDescendingSort = "IsDescendingSort";
        public const string GlobalUserId = "GlobalUserId";
        public const string ItemEntityType = "ItemEntityType";
        public const string IsAnnotationToolbarOn = "IsAnnotationToolbarOn";
        public const string IsDeepLink = "IsDeepLink";
        public const string AssignmentId = "AssignmentId";
        public const string WorkflowAction = "WorkflowAction";
        /// <summary>
        /// The value does not match the member name. The string is "OrderedWorkOrderIds", so a
        /// literal or text search for "OrderedAssignmentIds" will not find or equal this key.
        /// </summary>
        public const string OrderedAssignmentIds = "OrderedWorkOrderIds";
        public const string WorkOrderCode = "WorkOrderCode";
        /// <summary>
        /// The value keeps the lowercase o of the member name. Ordinal string comparison treats
        /// "Workorder" and the "WorkOrder" prefix of nearby keys as different text.
        /// </summary>
        public const string WorkorderStatusFlag = "WorkorderStatusFlag";
        public const string WorkOrderNoteCategory = "WorkOrderNoteCategory";
        public const string TechnicianCode = "TechnicianCode";
        public const string TechnicianName = "TechnicianName";
        public const string LaborDeleted = "LaborDeleted";
        public const string MaterialDeleted = "MaterialDeleted";
        public const string NewLabor = "NewLabor";
        public const string ParentItemId = "ParentItemId";
        public const string CurrentAssignmentTime = "CurrentAssignmentTime";
        public const string IsLoadingOpenAssignments = "IsLoadingOpenAssignments";
        public const string IsAuthenticated = "IsAuthenticated";
        public const string PayPeriodDate = "PayPeriodDate";
        public const string SelectedPayPeriod = "SelectedPayPeriod";
        public const string OtherPayPeriod = "OtherPayPeriod";
        public const string WorkOrderId = "WorkOrderId";
        public const string CompanyCode = "CompanyCode";
        public const string SelectedWorkDate = "SelectedWorkDate";
        public const string IsLaborFromTimeKeeping = "IsLaborFromTimeKeeping";
        public const string SelectedWarehouseCode = "SelectedWarehouseCode";
        public const string SelectedWarehouseName = "SelectedWarehouseName";
        public const string NewNonStockItem = "NewNonStockItem";
        public const string IsJobWorkOrder = "IsJobWorkOrder";
        public const string PurchaseOrderItemCode = "PurchaseOrderItemCode";
        public const string PurchaseOrderId = "PurchaseOrderId";
        public const string SiteCode = "SiteCode";
        public const string WorkOrderType = "WorkOrderType";
        public const string WorkOrderSummary = "WorkOrderSummary";
        public const string HistoryNavigation = "HistoryNavigation";
        public const string CanEditPO = "CanEditPO";
        public const string AddedCompanyEquipmentDescriptionList = "AddedCompanyEquipmentDescriptionList";
        public const string AddedPurchaseOrder = "AddedPurchaseOrder";
        public const string SiteEquipmentCode = "SiteEquipmentCode";
        public const string SelectedPayType = "SelectedPayType";
        public const string SelectedSiteEquipment = "SelectedSiteEquipment";
        public const string SelectedSiteEquipmentDescription = "SelectedSiteEquipmentDescription";
        public const string UserDefinedNumber = "UserDefinedNumber";
        public const string SelectedSiteContact = "SelectedSiteContact";
        public const string SelectedSiteContactEmail = "SelectedSiteContactEmail";
        public const string IsNavigatingFromAssignmentsList = "IsNavigatingFromAssignmentsList";
    }
}
