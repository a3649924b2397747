/*
 * Holds one other charge item as a plain table row with auto-properties and converts it to and
 * from the EvveRelDTO shape; IsLookup is the only field that exists on this side alone.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// A chargeable item an other charge is made of, keyed by its cost item code.
    /// </summary>
    [Table(nameof(OtherChargeItem))]
    public class OtherChargeItem : ISyncableModel
    {
        [Key]
        public string OtherCostItemCode { get; set; }
        public string CompanyCode { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Only the isLookup argument of MapFromDto sets it, and MapToDto never sends it back.
        /// </summary>
        public bool IsLookup { get; set; }

        public static OtherChargeItem MapFromDto(Dto.OtherChargeItem otherChargeItemDto, bool isLookup = false)
        {
            // A null DTO maps to null instead of throwing; MapToDto has no such check and reads
            // its argument directly.
            if (otherChargeItemDto == null) return null;

            return new OtherChargeItem
            {
                OtherCostItemCode = otherChargeItemDto.OtherCostItemCode,
                CompanyCode = otherChargeItemDto.CompanyCode,
                Description = otherChargeItemDto.Description,
                IsLookup = isLookup
            };
        }

        public static Dto.OtherChargeItem MapToDto(OtherChargeItem otherChargeItem)
            => new Dto.OtherChargeItem
            {
                OtherCostItemCode = otherChargeItem.OtherCostItemCode,
                CompanyCode = otherChargeItem.CompanyCode,
                Description = otherChargeItem.Description
            };
    }
}
