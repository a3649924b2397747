using System;

namespace EvveRelDTO
{
    /// <summary>
    /// One line of a PurchaseOrder; it travels nested in the order's Items.
    /// </summary>
    public class PurchaseOrderItem
    {
        public string LineNumber { get; set; }
        public string ItemCode { get; set; }
        public string ItemDescription { get; set; }
        public string UnitOfMeasure { get; set; }
        public DateTime? LastReceiptDate { get; set; }
        public decimal QuantityOrdered { get; set; }
        public decimal QuantityReceived { get; set; }
    }
}
