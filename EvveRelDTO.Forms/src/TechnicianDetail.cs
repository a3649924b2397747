/*
 * Adds warehouse code, all-warehouse flag and default labor bill code to Technician.
 */
namespace EvveRelDTO
{
    public class TechnicianDetail : Technician
    {
        public string WarehouseCode { get; set; }
        public bool AllWarehouseFlag { get; set; }
        public string DefaultLaborBillCode { get; set; }
    }
}
