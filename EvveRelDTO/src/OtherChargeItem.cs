/*
 * Names a charge item by company and OtherCostItemCode, with a description.
 */
namespace EvveRelDTO
{
    public class OtherChargeItem
    {
        public string CompanyCode { get; set; }
        public string OtherCostItemCode { get; set; }
        public string Description { get; set; }
    }
}
