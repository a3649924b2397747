/*
 * Holds property names of WorkOrderTask and WorkOrderType as constants built with nameof, so each
 * one matches its member's name and follows a rename. Code handling change notifications can
 * compare the changed property name against these instead of string literals.
 */
namespace IxroTra.Models
{
    /// <summary>
    /// Property names WorkOrderTask reports in its change notifications.
    /// </summary>
    public static class WorkOrderTaskAudit
    {
        /// <summary>
        /// Each value is the member name itself, for example PROPERTY_SELL_PRICE is "SellPrice";
        /// removing a member makes its constant fail to compile rather than go stale.
        /// </summary>
        public const string PROPERTY_ID = nameof(WorkOrderTask.Id);
        public const string PROPERTY_WORKORDER_ID = nameof(WorkOrderTask.WorkOrderId);
        public const string PROPERTY_COMPANY_CODE = nameof(WorkOrderTask.CompanyCode);
        public const string PROPERTY_TASK_ITEM_ID = nameof(WorkOrderTask.TaskItemId);
        public const string PROPERTY_TASK_ITEM = nameof(WorkOrderTask.TaskItem);
        public const string PROPERTY_SITE_EQUIPMENT_CODE = nameof(WorkOrderTask.SiteEquipmentCode);
        public const string PROPERTY_SITE_EQUIPMENT_DESCRIPTION = nameof(WorkOrderTask.SiteEquipmentDescription);
        public const string PROPERTY_SELL_PRICE = nameof(WorkOrderTask.SellPrice);
        public const string PROPERTY_TOTAL_PRICE = nameof(WorkOrderTask.TotalPrice);
        public const string PROPERTY_QUANTITY = nameof(WorkOrderTask.Quantity);
        public const string PROPERTY_CONTRACT_NUMBER = nameof(WorkOrderTask.ContractNumber);
        public const string PROPERTY_IS_BILLED = nameof(WorkOrderTask.IsBilled);
        public const string PROPERTY_IS_TASK_COMPLETED = nameof(WorkOrderTask.IsTaskCompleted);
        public const string PROPERTY_IS_PRICE_UPDATE = nameof(WorkOrderTask.IsPriceUpdate);
        public const string PROPERTY_IS_TASK_COMPLETED_UPDATE = nameof(WorkOrderTask.IsTaskCompletedUpdate);
        public const string PROPERTY_SITE_EQUIPMENT = nameof(WorkOrderTask.SiteEquipment);
        public const string PROPERTY_WORKORDER = nameof(WorkOrderTask.WorkOrder);
        public const string PROPERTY_IS_SYNCED = nameof(WorkOrderTask.IsSynced);
    }

    /// <summary>
    /// Property names WorkOrderType reports in its change notifications.
    /// </summary>
    public static class WorkOrderTypeAudit
    {
        /// <summary>
        /// Only three WorkOrderType members are named here; a notification for any other property
        /// matches none of these constants.
        /// </summary>
        public const string PROPERTY_TYPE_CODE = nameof(WorkOrderType.TypeCode);
        public const string PROPERTY_DESCRIPTION = nameof(WorkOrderType.Description);
        public const string PROPERTY_PRICE_VISIBILITY = nameof(WorkOrderType.PriceVisibility);
    }
}
