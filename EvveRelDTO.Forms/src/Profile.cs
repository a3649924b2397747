/*
 * A user profile with a default company, TechnicianDetail, a string-keyed map of Authorities and
 * an array of cost centers.
 */
using System.Collections.Generic;

namespace EvveRelDTO
{
    public class Profile
    {
        public string DefaultCompany { get; set; }
        public string SalesForceId { get; set; }
        public TechnicianDetail Technician { get; set; }
        public Dictionary<string, Authorities> Authorities { get; set; }
        public string[] CostCenters { get; set; }
    }
}
