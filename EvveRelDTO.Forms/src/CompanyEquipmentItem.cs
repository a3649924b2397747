/*
 * Code and description of a company equipment item; Labor references one.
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
