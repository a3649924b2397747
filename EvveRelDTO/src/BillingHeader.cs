/*
 * Groups the tax lines and detail lines for the work order named by WorkOrderId.
 */
namespace EvveRelDTO
{
    public class BillingHeader
    {
        public Guid WorkOrderId { get; set; }
        public List<BillingTax> Taxes { get; set; }
        public List<BillingDetail> BillingDetails { get; set; }
    }
}
