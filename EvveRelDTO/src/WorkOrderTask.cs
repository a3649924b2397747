/*
 * Links a TaskItem to a work order and, optionally, to a site equipment unit, with quantity, sell
 * and total price, contract number, and billed and completed flags. IsPriceUpdate and
 * IsTaskCompletedUpdate are separate booleans beside the values they name, and TotalPrice is
 * stored, not computed from Quantity and SellPrice.
 */
namespace EvveRelDTO
{
    public class WorkOrderTask : BaseDto
    {
        public string CompanyCode { get; set; }
        public Guid WorkOrderId { get; set; }
        public TaskItem TaskItem { get; set; }
        public string SiteEquipmentCode { get; set; }
        public string SiteEquipmentDescription { get; set; }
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
