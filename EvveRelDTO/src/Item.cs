/*
 * Property bag for one stock item. DemoWarehouse builds these and returns the ones whose
 * WarehouseCode equals the requested code, ignoring case.
 */
namespace EvveRelDTO
{
    /// <summary>
    /// A stock item of a warehouse.
    /// </summary>
    public class Item
    {
        public string CompanyCode { get; set; }
        public string WarehouseCode { get; set; }
        public string ItemCode { get; set; }
        public string AlternateItemCode { get; set; }
        public string ItemCategory { get; set; }
        public string ItemDescription { get; set; }
        public string PrimaryVendor { get; set; }
        public string UnitOfMeasure { get; set; }
        public string VendorPartNumber { get; set; }
    }
}
