

/*
 * Keys under which pages place and read navigation parameters for assignments, work orders, labor,
 * materials, purchase orders, equipment, site contacts, payments and images. Nearly all are const
 * strings taken from nameof, so each key's text is its identifier, and renaming a member changes
 * the key for every caller that uses this constant. One key's text differs from its name, and two
 * members are writable static fields rather than constants.
 */
namespace IxroTra.Commons.Constants
{
    public class NavigationParamsKeys
    {
        public const string IsLoadingOpenAssignments = nameof(IsLoadingOpenAssignments);
        public const string IsNavigatingFromAssignmentsList = nameof(IsNavigatingFromAssignmentsList);
        public const string WOSearchPredicate = nameof(WOSearchPredicate);
        public const string ParentItemId = nameof(ParentItemId);
        public const string ItemId = nameof(ItemId);
        public const string ShouldRestoreState = nameof(ShouldRestoreState);
        /// <summary>
        /// WorkOrderCode and WorkOrderId have the same text as the same-named keys in
        /// SelectionListNavParams, so either constant addresses the same entry in a shared
        /// parameter set.
        /// </summary>
        public const string WorkOrderCode = nameof(WorkOrderCode);
        public const string WorkorderStatusFlag = nameof(WorkorderStatusFlag);
        public const string IsJobWorkOrder = nameof(IsJobWorkOrder);
        public const string SiteCode = nameof(SiteCode);
        public const string HistoryNavigation = nameof(HistoryNavigation);
        public const string SiteEquipmentCode = nameof(SiteEquipmentCode);
        public const string TechnicianCode = nameof(TechnicianCode);
        public const string TechnicianName = nameof(TechnicianName);
        public const string NewLabor = nameof(NewLabor);
        public const string IsLaborFromTimeKeeping = nameof(IsLaborFromTimeKeeping);
        public const string CompanyCode = nameof(CompanyCode);
        public const string WorkOrderId = nameof(WorkOrderId);
        public const string WorkOrderType = nameof(WorkOrderType);
        public const string NavigationParameters = nameof(NavigationParameters);
        /// <summary>
        /// nameof ignores the space before its parenthesis, so this key is still ShowToastBar.
        /// </summary>
        public const string ShowToastBar = nameof (ShowToastBar); 
        public const string NewNonStockItem = nameof(NewNonStockItem);
        public const string SelectedWarehouseCode = nameof(SelectedWarehouseCode);
        public const string SelectedWarehouseName = nameof(SelectedWarehouseName);
        /// <summary>
        /// The only key whose text differs from its name: FormTemplate holds FormsTemplate, so code
        /// that builds the key from the member name would not match.
        /// </summary>
        public const string FormTemplate = "FormsTemplate";
        public const string IsEditable = nameof(IsEditable);
        public const string IsNavigatingFromThumbnail = nameof(IsNavigatingFromThumbnail);
        public const string IsBackNavigation = nameof(IsBackNavigation);
        public const string CanEditPO = nameof(CanEditPO);
        public const string PurchaseOrderId = nameof(PurchaseOrderId);
        public const string PurchaseOrderItemCode = nameof(PurchaseOrderItemCode);
        /// <summary>
        /// A writable static field, not a const: it can be reassigned at runtime, is read when used
        /// rather than copied into callers, and cannot appear in a switch case label.
        /// </summary>
        public static string AddedPurchaseOrder = nameof(AddedPurchaseOrder);
        public const string WorkOrderSummary = nameof(WorkOrderSummary);
        public const string CurrentAssignmentTime = nameof(CurrentAssignmentTime);
        public const string PayPeriodDate = nameof(PayPeriodDate);
        public const string SelectedPayPeriod = nameof(SelectedPayPeriod);
        public const string OtherPayPeriod = nameof(OtherPayPeriod);
        public const string SelectedSiteEquipment = nameof(SelectedSiteEquipment);
        public const string SelectedSiteEquipmentDescription = nameof(SelectedSiteEquipmentDescription);
        public const string AddedCompanyEquipmentDescriptionList = nameof(AddedCompanyEquipmentDescriptionList);
        public const string CompanyEquipmentCode = nameof(CompanyEquipmentCode);
        public const string SelectedSiteContacts = nameof(SelectedSiteContacts);
        public const string CanShowRemoveDefaultContact = nameof(CanShowRemoveDefaultContact);
        public const string SelectedPayType = nameof(SelectedPayType);
        public const string CanShowPricing = nameof(CanShowPricing);
        public const string SelectedSiteContact = nameof(SelectedSiteContact);
        public const string SelectedSiteContactEmail = nameof(SelectedSiteContactEmail);
        public const string ShowCustomContacts = nameof(ShowCustomContacts);
        public const string PaymentDetail = nameof(PaymentDetail);
        public const string IsAuthenticated = nameof(IsAuthenticated);
        public const string TopVisibleIndex = nameof(TopVisibleIndex);
        public const string IsImageSizeHigherThan10MB = nameof(IsImageSizeHigherThan10MB);
        public const string ItemEntityType = nameof(ItemEntityType);
        /// <summary>
        /// Also a writable static field, with the same differences from a const as
        /// AddedPurchaseOrder.
        /// </summary>
        public static string LaborDeleted = nameof(LaborDeleted);
    }
}
