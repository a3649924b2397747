/*
 * Pairs an equipment make with a model for a company.
 */
namespace EvveRelDTO
{
    public class SiteEquipmentMake
    {
        public string CompanyCode { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
    }
}
