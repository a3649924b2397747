/*
 * A company's vendor, with an all-cost-centers flag, its cost center codes and a deletion flag.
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
        public bool Deleted { get; set; }
    }
}
