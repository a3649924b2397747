/*
 * Maps a vendor transfer object into a storable vendor together with its cost center links.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    [Table("Vendor")]
    public class Vendor : ISyncableModel
    {
        [Key]
        public string VendorCode { get; set; }
        public string CompanyCode { get; set; }
        public string VendorName { get; set; }
        public bool AllCostCenterFlag { get; set; }

        public List<VendorCostCenter> CostCenters { get; set; }

        /// <summary>
        /// The DTO must not be null, since its members are read directly. A null cost center list
        /// stays null rather than becoming empty; otherwise each code becomes a link stamped with
        /// this vendor's code, so vendor V1 with codes A and B yields links A/V1 and B/V1.
        /// </summary>
        public static Vendor MapFromDto(Dto.Vendor vendorDto)
        {
            var vendor = new Vendor
            {
                VendorCode = vendorDto.VendorCode,
                VendorName = vendorDto.VendorName,
                CompanyCode = vendorDto.CompanyCode,
                AllCostCenterFlag = vendorDto.AllCostCenterFlag,

                CostCenters = vendorDto.CostCenters?.Select(cc => VendorCostCenter.MapFromDto(cc, vendorDto.VendorCode))
                    .ToList()

            };

            return vendor;
        }
    }
}
