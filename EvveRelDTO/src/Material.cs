/*
 * Describes one material line on a work order: the item, quantity and unit, phase and cost type,
 * warehouse, unit price and cost, billing, tax, stock and editability flags, and vendor details.
 * Extension is stored as its own value; nothing in this class derives it from Quantity and
 * UnitPrice.
 */
using System;

namespace EvveRelDTO
{
    public class Material : BaseDto

    {

        public Guid WorkOrderId { get; set; }

        public string CompanyCode { get; set; }

        public bool TaskComplete { get; set; }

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

        /// <summary>
        /// A bool here, whereas Labor.BillCustomer is a string, so the two must be mapped
        /// differently.
        /// </summary>
        public bool BillCustomer { get; set; }

        public string GlDepartment { get; set; }

        public bool NonStock { get; set; }

        public string ScContract { get; set; }

        public bool Taxable { get; set; }

        public string UnitOfMeasureDescription { get; set; }

        public bool Billed { get; set; }

        public bool Editable { get; set; }
        /// <summary>
        /// The Warehouse object sits beside WarehouseCode; no code here keeps the two codes
        /// matching.
        /// </summary>
        public Warehouse Warehouse { get; set; }
        public decimal PricePerFactor { get; set; }

        public string  VendorPartNumber { get; set; }
        public string PrimaryVendor { get; set; }

     
    }
}
