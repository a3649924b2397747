/*
 * Holds one company equipment row as plain auto-properties and maps it to and from the EvveRelDTO
 * company equipment item; it implements ISyncableModel directly and derives from no model base, so
 * it has no deleted flag or pending-send state.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// Company-owned equipment that labor can be charged against, keyed by its code.
    /// </summary>
    [Table(nameof(CompanyEquipmentItem))]
    public class CompanyEquipmentItem : ISyncableModel
    {
        [Key]
        public string CompanyEquipmentItemCode { get; set; }
        public string CompanyCode { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Set only from the isLookup argument of MapFromDto, false by default, and never sent back
        /// by MapToDto.
        /// </summary>
        public bool IsLookup { get; set; }

        public static CompanyEquipmentItem MapFromDto(Dto.CompanyEquipmentItem companyEquipmentItemDto, bool isLookup = false)
        {
            // A null DTO gives null rather than an empty item; RepositoryMerge skips null remote
            // records, so such entries drop out of a merge.
            if (companyEquipmentItemDto == null) return null;

            return new CompanyEquipmentItem
            {
                CompanyEquipmentItemCode = companyEquipmentItemDto.CompanyEquipmentItemCode,
                CompanyCode = companyEquipmentItemDto.CompanyCode,
                Description = companyEquipmentItemDto.Description,
                IsLookup = isLookup
            };
        }

        /// <summary>
        /// Has no null check, unlike MapFromDto, so a null item throws here.
        /// </summary>
        public static Dto.CompanyEquipmentItem MapToDto(CompanyEquipmentItem companyEquipmentItem)
            => new Dto.CompanyEquipmentItem
            {
                CompanyEquipmentItemCode = companyEquipmentItem.CompanyEquipmentItemCode,
                CompanyCode = companyEquipmentItem.CompanyCode,
                Description = companyEquipmentItem.Description
            };
    }
}
