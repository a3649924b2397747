/*
 * Gathers a profile: default company, technician detail, Authorities keyed by string, cost center
 * codes and a validated work order type code.
 */
using System.Collections.Generic;

namespace EvveRelDTO
{
   public class Profile 
    {
        public string DefaultCompany { get; set; }
        public string SalesForceId { get; set; }
        public string ValidatedWOTypeCode { get; set; }
        public TechnicianDetail Technician { get; set; }
        public Dictionary<string, Authorities> Authorities { get; set; }
        public string[] CostCenters { get; set; }
    }
}
