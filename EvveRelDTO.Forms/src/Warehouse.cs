/*
 * A warehouse code and description under a company code.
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
