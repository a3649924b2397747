/*
 * Names a warehouse by company and code, with a description.
 */
namespace EvveRelDTO
{
    public class Warehouse
    {
        public string CompanyCode { get; set; }
        public string WarehouseCode { get; set; }
        public string Description { get; set; }
    }
}
