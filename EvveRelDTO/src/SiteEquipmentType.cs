/*
 * A system type code and its description for a company.
 */
namespace EvveRelDTO
{
    public class SiteEquipmentType
    {
        public string CompanyCode { get; set; }
        public string SystemType { get; set; }
        public string Description { get; set; }

    }
}
