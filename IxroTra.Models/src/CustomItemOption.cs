/*
 * Holds one value and description pair belonging to a custom field template, with mappers that
 * copy its three strings to and from the server DTO.
 */
using EvveRelDTO;
using System.ComponentModel.DataAnnotations.Schema;

namespace IxroTra.Models
{
    [Table("CustomItemOption")]
    public class CustomItemOption : ISyncableModel
    {
        public string UserDefinedNumber { get; set; }
        public string FieldValue { get; set; }
        public string FieldDescription { get; set; }

        /// <summary>
        /// Copies field by field with no null check, so a null DTO throws NullReferenceException.
        /// The same holds for MapToDto.
        /// </summary>
        public static CustomItemOption MapFromDto(EvveRelDTO.CustomItemOption customItemOptionDto)
            => new CustomItemOption
            {
                UserDefinedNumber = customItemOptionDto.UserDefinedNumber,
                FieldValue = customItemOptionDto.FieldValue,
                FieldDescription = customItemOptionDto.FieldDescription,
            };

        public static EvveRelDTO.CustomItemOption MapToDto(CustomItemOption customItemOption)
            => new EvveRelDTO.CustomItemOption
            {
                UserDefinedNumber = customItemOption.UserDefinedNumber,
                FieldValue = customItemOption.FieldValue,
                FieldDescription = customItemOption.FieldDescription,
            };
    }
}
