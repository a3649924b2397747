/*
 * Equipment at a site with make, model, serial, location, SiteEquipmentType and a list of
 * ServiceContract entries, plus BaseDto identity and sync state.
 */
using System.Collections.Generic;

namespace EvveRelDTO
{
    public class SiteEquipment : BaseDto
    {
        public string CompanyCode { get; set; }
        public string SiteCode { get; set; }
        public string SiteEquipmentCode { get; set; }
        public string StatusFlag { get; set; }
        public string Description { get; set; }
        public string SystemType { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Serial { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// YearInstalled is a non-nullable int, so an unset year reads as 0.
        /// </summary>
        public int YearInstalled { get; set; }
        public string ContractComment { get; set; }
        public SiteEquipmentType EquipmentType { get; set; }
        public List<ServiceContract> ServiceContractList { get; set; }
    }
}
