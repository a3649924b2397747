/*
 * Describes one equipment unit at a site: its codes, status, description, system type, make,
 * model, serial, location and install year, with its equipment type and the service contracts
 * listed for it. YearInstalled is a non-nullable int, so an unknown year reads as 0.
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
        public int YearInstalled { get; set; }
        public string ContractComment { get; set; }
        public SiteEquipmentType EquipmentType { get; set; }
        public List<ServiceContract> ServiceContractList { get; set; }

    }
}
