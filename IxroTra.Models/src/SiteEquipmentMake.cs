/*
 * Maps a site equipment make and model between the stored table row and its DTO, copying
 * CompanyCode, Make and Model one for one in each direction.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// One make and model pair offered for site equipment.
    /// </summary>
    [Table(nameof(SiteEquipmentMake))]
    public class SiteEquipmentMake : ISyncableModel
    {
        public string CompanyCode { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }

        /// <summary>
        /// The DTO is read without a null check, so a null argument throws NullReferenceException
        /// rather than returning null.
        /// </summary>
        public static SiteEquipmentMake MapFromDto(Dto.SiteEquipmentMake siteEquipmentMakeDto)
            => new SiteEquipmentMake
            {
                CompanyCode = siteEquipmentMakeDto.CompanyCode,
                Make = siteEquipmentMakeDto.Make,
                Model = siteEquipmentMakeDto.Model
            };

        public static Dto.SiteEquipmentMake MapToDto(SiteEquipmentMake siteEquipmentMake)
            => new Dto.SiteEquipmentMake
            {
                CompanyCode = siteEquipmentMake.CompanyCode,
                Make = siteEquipmentMake.Make,
                Model = siteEquipmentMake.Model
            };
    }
}
