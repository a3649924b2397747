/*
 * A service contract's code, description, type description, site code and nullable begin and end
 * dates; SiteEquipment lists these.
 */
using System;

namespace EvveRelDTO
{
    public class ServiceContract
    {

        public string ServiceContractCode { get; set; }
        public string ServiceContractDescription { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string ServiceContractTypeDescription { get; set; }
        public string SiteCode { get; set; }
    }
}
