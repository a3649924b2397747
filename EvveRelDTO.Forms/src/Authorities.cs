/*
 * Holds per-company defaults plus a string-keyed map of boolean authority flags; Profile keys
 * these objects by string in its own dictionary.
 */
using System.Collections.Generic;

namespace EvveRelDTO
{
    public class Authorities
    {
        public string CompanyName { get; set; }
        public string DefaultLaborCostType { get; set; }
        public string DefaultMaterialCostType { get; set; }
        public string DefaultNewWOStatus { get; set; }
        public string DefaultWOPriceType { get; set; }
        public int RollUpHours { get; set; }
        public Dictionary<string, bool> AuthorityList { get; set; }
    }
}
