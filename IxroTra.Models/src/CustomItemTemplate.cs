/*
 * Describes a custom field (its prompt, type, display mask, status and allowed options) that work
 * order custom items refer to. It is keyed by UserDefinedNumber rather than by its Guid Id.
 * MapFromDto also maps the DTO's option list, but MapToDto does not send options back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using EvveRelDTO;

namespace IxroTra.Models
{
    [Table("CustomItemTemplate")]
    public class CustomItemTemplate : ISyncableModel
    {
        public Guid Id { get; set; }
        /// <summary>
        /// The primary key is this string, not Id, and CustomItem's ForeignKey("UserDefinedNumber")
        /// resolves against it.
        /// </summary>
        [Key]
        public string UserDefinedNumber { get; set; }
        public string SequenceNumber { get; set; }
        public string Type { get; set; }
        public string Prompt { get; set; }
        /// <summary>
        /// Carried to and from the DTO's IsValidated property.
        /// </summary>
        public bool Validation { get; set; }
        public string DisplayMask { get; set; }
        public string StatusFlag { get; set; }
        /// <summary>
        /// Null rather than empty when the DTO's CustomFieldValidations is null, so callers must
        /// check for null before iterating.
        /// </summary>
        public List<CustomItemOption> CustomItemOptions { get; set; }
        public bool IsDeleted { get; set; }

        public static CustomItemTemplate MapFromDto(EvveRelDTO.CustomItemTemplate customItemTemplateDto)
        {
            return new CustomItemTemplate
            {
                Id = customItemTemplateDto.Id,
                UserDefinedNumber = customItemTemplateDto.UserDefinedNumber,
                SequenceNumber = customItemTemplateDto.SequenceNumber,
                Type = customItemTemplateDto.Type,
                Prompt = customItemTemplateDto.Prompt,
                Validation = customItemTemplateDto.IsValidated,
                DisplayMask = customItemTemplateDto.DisplayMask,
                StatusFlag = customItemTemplateDto.StatusFlag,
                CustomItemOptions = customItemTemplateDto.CustomFieldValidations?.Select(CustomItemOption.MapFromDto).ToList(),
                IsDeleted = customItemTemplateDto.Deleted,
            };
        }

        /// <summary>
        /// CustomFieldValidations is not set, so options never travel back to the server through
        /// this mapper.
        /// </summary>
        public static EvveRelDTO.CustomItemTemplate MapToDto(CustomItemTemplate customItemTemplate)
        {
            return new EvveRelDTO.CustomItemTemplate
            {
                Id = customItemTemplate.Id,
                UserDefinedNumber = customItemTemplate.UserDefinedNumber,
                SequenceNumber = customItemTemplate.SequenceNumber,
                Type = customItemTemplate.Type,
                Prompt = customItemTemplate.Prompt,
                IsValidated = customItemTemplate.Validation,
                DisplayMask = customItemTemplate.DisplayMask,
                StatusFlag = customItemTemplate.StatusFlag,
                Deleted = customItemTemplate.IsDeleted,
            };
        }
    }   
}
