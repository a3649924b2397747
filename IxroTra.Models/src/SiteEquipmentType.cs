/*
 * Converts site equipment types between the stored row and the DTO, where the stored
 * SiteEquipmentDescription pairs with the DTO's Description. IsLookup exists only on the stored
 * side: MapFromDto sets it from its flag and MapToDto drops it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// Kind of site equipment (its system type) with a description.
    /// </summary>
    [Table(nameof(SiteEquipmentType))]
    public class SiteEquipmentType : ISyncableModel
    {
        /// <summary>
        /// SystemType is the primary key, so two types sharing a SystemType cannot both be stored.
        /// </summary>
        [Key]
        public string SystemType { get; set; }
        public string CompanyCode { get; set; }
        public string SiteEquipmentDescription { get; set; }
        public bool IsLookup { get; set; }

        /// <summary>
        /// Types pulled from the lookup (OData) list are flagged IsLookup.
        /// </summary>
        public static SiteEquipmentType MapFromDto(Dto.SiteEquipmentType siteEquipmentTypeDto, bool isFromOdata = false)
        {
            // A null DTO gives null instead of throwing, so callers must handle a null result.
            if (siteEquipmentTypeDto == null) return null;

            return new SiteEquipmentType
            {
                SystemType = siteEquipmentTypeDto.SystemType,
                CompanyCode = siteEquipmentTypeDto.CompanyCode,
                SiteEquipmentDescription = siteEquipmentTypeDto.Description,
                IsLookup = isFromOdata
            };
        }

        public static Dto.SiteEquipmentType MapToDto(SiteEquipmentType siteEquipmentType)
            => new Dto.SiteEquipmentType
            {
                SystemType = siteEquipmentType.SystemType,
                CompanyCode = siteEquipmentType.CompanyCode,
                Description = siteEquipmentType.SiteEquipmentDescription
            };
    }
}
