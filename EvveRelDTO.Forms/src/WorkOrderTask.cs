/*
 * A TaskItem applied to a work order with site equipment, quantity, prices, contract number and
 * billed and completed flags.
 */
using System;

namespace EvveRelDTO
{
    public class WorkOrderTask : BaseDto
    {
        public string CompanyCode { get; set; }
        public Guid WorkOrderId { get; set; }
        public TaskItem TaskItem { get; set; }
        public string SiteEquipmentCode { get; set; }
        public string SiteEquipmentDescription { get; set; }
        /// <summary>
        /// TotalPrice is stored, not computed here from Quantity and SellPrice.
        /// </summary>
        public decimal TotalPrice { get; set; }
        public decimal SellPrice { get; set; }
        public decimal Quantity { get; set; }
        public string ContractNumber { get; set; }
        public bool IsBilled { get; set; }
        public bool IsTaskCompleted { get; set; }
        public bool IsPriceUpdate { get; set; }
        public bool IsTaskCompletedUpdate { get; set; }
    }
}
