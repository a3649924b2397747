/*
 * A technician's code, name, status and phone under a company code; TechnicianDetail extends it.
 */
namespace EvveRelDTO
{
    public class Technician
    {
        public string CompanyCode { get; set; }
        public string TechnicianCode { get; set; }
        public string TechnicianName { get; set; }
        public string TechnicianStatus { get; set; }
        public string Phone { get; set; }
    }
}
