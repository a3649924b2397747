/*
 * One material line on a work order: item, quantity and unit of measure, unit price and cost,
 * extension, phase and cost type, warehouse and vendor details, plus billing and tax flags.
 */
using System;

namespace EvveRelDTO
{
    public class Material : BaseDto
    {
        public Guid WorkOrderId { get; set; }
        public string CompanyCode { get; set; }
        public bool TaskComplete { get; set; }
        /// <summary>
        /// Extension is a stored value; this class does not recompute it when Quantity or UnitPrice
        /// change.
        /// </summary>
        public decimal Extension { get; set; }
        public string ItemCategory { get; set; }
        public string WorkTask { get; set; }
        public string ItemCode { get; set; }
        public string ItemDescription { get; set; }
        public decimal Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public string PhaseCode { get; set; }
        public string PhaseDescription { get; set; }
        public string CostTypeCode { get; set; }
        public string CostTypeDescription { get; set; }
        public string WarehouseCode { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal UnitCost { get; set; }
        public bool BillCustomer { get; set; }
        public string GlDepartment { get; set; }
        public bool NonStock { get; set; }
        public string ScContract { get; set; }
        public bool Taxable { get; set; }
        public string UnitOfMeasureDescription { get; set; }
        public bool Billed { get; set; }
        public bool Editable { get; set; }
        /// <summary>
        /// The Warehouse object sits beside WarehouseCode, and the two are set independently.
        /// </summary>
        public Warehouse Warehouse { get; set; }
        public decimal PricePerFactor { get; set; }
        public string VendorPartNumber { get; set; }
        public string PrimaryVendor { get; set; }
    }
}
