using System.Collections.Generic;

namespace IxroTra.Models
{
    /// <summary>
    /// The signed-in user's settings and permission flags for one company, as kept in the
    /// profile (Profile.AuthoritiesDictionary) and in the app settings.
    /// </summary>
    public class Authorities
    {
        public string CompanyName { get; set; }
        public string DefaultLaborCostType { get; set; }
        public string DefaultMaterialCostType { get; set; }
        public string DefaultNewWOStatus { get; set; }
        public string DefaultWOPriceType { get; set; }
        public string DefaultMaterialMarkupCode { get; set; }
        /// <summary>
        /// Rounding of clocked hours, as a RollupHours value.
        /// </summary>
        public int RollUpHours { get; set; }
        /// <summary>
        /// Permission flags keyed by name; a missing key means the permission is not granted.
        /// </summary>
        public Dictionary<string, bool> AuthorityList { get; set; }
    }
}
