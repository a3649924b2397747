/*
 * A vendor's code and name, an all-cost-center flag and an array of cost center codes.
 */
namespace EvveRelDTO
{
    public class Vendor
    {
        public string CompanyCode { get; set; }
        public string VendorCode { get; set; }
        public string VendorName { get; set; }
        public bool AllCostCenterFlag { get; set; }
        public string[] CostCenters { get; set; }
    }
}
