/*
 * Identifies a company equipment item by company and item code, with a description.
 */
namespace EvveRelDTO
{
    public class CompanyEquipmentItem
    {
        public string CompanyCode { get; set; }
        public string CompanyEquipmentItemCode { get; set; }
        public string Description { get; set; }
    }
}
