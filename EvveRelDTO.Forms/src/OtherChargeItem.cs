/*
 * Code and description of an item that OtherCharge references, under a company code.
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
