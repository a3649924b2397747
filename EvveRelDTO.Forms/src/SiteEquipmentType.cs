/*
 * A system type code and description under a company code.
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
