/*
 * Holds one company's default cost type, status, price type and markup codes, a roll-up hours
 * value, and a map of boolean permission flags keyed by name.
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
        public string DefaultMaterialMarkupCode { get; set; }
        public int RollUpHours { get; set; }
        /// <summary>
        /// Null unless assigned; reading a missing key through the indexer throws
        /// KeyNotFoundException, so TryGetValue is the way to test for a flag.
        /// </summary>
        public Dictionary<string, bool> AuthorityList { get; set; }

    }
}
