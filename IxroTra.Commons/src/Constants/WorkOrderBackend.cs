/*
 * Path segments for work-order resources on the back end: the records themselves, their child
 * collections such as labor, materials, notes and tasks, and history variants of several of them.
 */
namespace IxroTra.Commons.Constants
{
    public static class WorkOrderBackend
    {
        public const string WorkOrders = "workOrders";
        public const string OtherWorkOrders = "other";
        public const string Labors = "labors";
        public const string Phases = "phases";
        /// <summary>
        /// Several values differ from their names: Status is workOrderStatus, Customer is
        /// customers, BillingCode is laborBilling and PhaseCostType is jobPhaseCostType.
        /// </summary>
        public const string Status = "workOrderStatus";
        public const string Customer = "customers";
        public const string Notes = "notes";
        public const string Documents = "documents";
        public const string BillingCode = "laborBilling";
        public const string PhaseCostType = "jobPhaseCostType";
        /// <summary>
        /// SignatureBilling is the bare segment billing, and Signature is signature.
        /// </summary>
        public const string SignatureBilling = "billing";
        public const string Signature = "signature";
        public const string Materials = "materials";
        public const string Sites = "sites";
        public const string PurchaseOrders = "purchaseOrders";
        public const string OtherCharges = "otherCharges";
        public const string SiteEquipment = "siteEquipment";
        public const string History = "history";
        /// <summary>
        /// History segments put history in front of the child name, as in historyLabor and
        /// historyPurchaseOrders; the child part is singular for labor and material but plural
        /// elsewhere.
        /// </summary>
        public const string HistoryLabor = "historyLabor";
        public const string HistoryMaterial = "historyMaterial";
        public const string HistoryPurchaseOrders = "historyPurchaseOrders";
        public const string HistoryOtherCharges = "historyOtherCharges";
        public const string HistoryDocuments = "historyDocuments";
        public const string HistoryNotes = "historyNotes";
        public const string Tasks = "tasks";
        public const string HistoryTasks = "historyTasks";
        public const string CustomItems = "customItems";
        public const string CustomItemOptions = "customItemOptions";
        public const string HistoryCustomItems = "historyCustomItems";
        public const string SiteContacts = "siteContacts";
        public const string Forms = "forms";
        public const string Payments = "payments";
    }
}
