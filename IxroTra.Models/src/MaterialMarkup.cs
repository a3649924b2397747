/*
 * Stores one material markup row from the server and copies it field for field to and from the
 * DTO. It uses plain auto-properties and implements ISyncableModel directly rather than deriving
 * from ModelBase. As a result, setting a value raises no PropertyChanged and records no change,
 * and the row carries no delete, timestamp or sync-error state. Both mappers carry the same 25
 * values, so mapping a row to the DTO and back gives an equal set of fields.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// Markup tiers for materials, chosen by a work order's MaterialMarkupCode: a cost up to
    /// MaximumCostLevelN gets MarkupValueN, between StartDate and EndDate.
    /// </summary>
    [Table(nameof(MaterialMarkup))]
    public class MaterialMarkup : ISyncableModel
    {
        public string CompanyCode { get; set; }
        public string MarkupCode { get; set; }
        /// <summary>
        /// Copied through unchanged; nothing in this class interprets the type string.
        /// </summary>
        public string MarkupType { get; set; }
        /// <summary>
        /// Nullable in both directions: a null start or end date stays null after mapping, and no
        /// member here compares a date against them.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// The ten levels are separate decimal columns that default to 0, not a list. A further
        /// tier therefore means a new property here and an extra line in both mappers.
        /// </summary>
        public decimal MaximumCostLevel1 { get; set; }
        public decimal MaximumCostLevel2 { get; set; }
        public decimal MaximumCostLevel3 { get; set; }
        public decimal MaximumCostLevel4 { get; set; }
        public decimal MaximumCostLevel5 { get; set; }
        public decimal MaximumCostLevel6 { get; set; }
        public decimal MaximumCostLevel7 { get; set; }
        public decimal MaximumCostLevel8 { get; set; }
        public decimal MaximumCostLevel9 { get; set; }
        public decimal MaximumCostLevel10 { get; set; }
        /// <summary>
        /// Each value pairs with the MaximumCostLevel of the same number. The class stores both
        /// sets as given and keeps no order or pairing beyond that numbering.
        /// </summary>
        public decimal MarkupValue1 { get; set; }
        public decimal MarkupValue2 { get; set; }
        public decimal MarkupValue3 { get; set; }
        public decimal MarkupValue4 { get; set; }
        public decimal MarkupValue5 { get; set; }
        public decimal MarkupValue6 { get; set; }
        public decimal MarkupValue7 { get; set; }
        public decimal MarkupValue8 { get; set; }
        public decimal MarkupValue9 { get; set; }
        public decimal MarkupValue10 { get; set; }

        /// <summary>
        /// Builds the local row from a server DTO, which must not be null. The dates are copied as
        /// nullable values and the 20 tier values one by one.
        /// </summary>
        public static MaterialMarkup MapFromDto(Dto.MaterialMarkup materialMarkupDto)
            => new MaterialMarkup
            {
                CompanyCode = materialMarkupDto.CompanyCode,
                MarkupCode = materialMarkupDto.MarkupCode,
                MarkupType = materialMarkupDto.MarkupType,
                StartDate = materialMarkupDto.StartDate,
                EndDate = materialMarkupDto.EndDate,
                MaximumCostLevel1 = materialMarkupDto.MaximumCostLevel1,
                MaximumCostLevel2 = materialMarkupDto.MaximumCostLevel2,
                MaximumCostLevel3 = materialMarkupDto.MaximumCostLevel3,
                MaximumCostLevel4 = materialMarkupDto.MaximumCostLevel4,
                MaximumCostLevel5 = materialMarkupDto.MaximumCostLevel5,
                MaximumCostLevel6 = materialMarkupDto.MaximumCostLevel6,
                MaximumCostLevel7 = materialMarkupDto.MaximumCostLevel7,
                MaximumCostLevel8 = materialMarkupDto.MaximumCostLevel8,
                MaximumCostLevel9 = materialMarkupDto.MaximumCostLevel9,
                MaximumCostLevel10 = materialMarkupDto.MaximumCostLevel10,
                MarkupValue1 = materialMarkupDto.MarkupValue1,
                MarkupValue2 = materialMarkupDto.MarkupValue2,
                MarkupValue3 = materialMarkupDto.MarkupValue3,
                MarkupValue4 = materialMarkupDto.MarkupValue4,
                MarkupValue5 = materialMarkupDto.MarkupValue5,
                MarkupValue6 = materialMarkupDto.MarkupValue6,
                MarkupValue7 = materialMarkupDto.MarkupValue7,
                MarkupValue8 = materialMarkupDto.MarkupValue8,
                MarkupValue9 = materialMarkupDto.MarkupValue9,
                MarkupValue10 = materialMarkupDto.MarkupValue10
            };

        /// <summary>
        /// Builds the DTO from a local row, which must not be null, using exactly the fields
        /// MapFromDto reads, so no value is dropped in either direction.
        /// </summary>
        public static Dto.MaterialMarkup MapToDto(MaterialMarkup materialMarkup)
            => new Dto.MaterialMarkup
            {
                CompanyCode = materialMarkup.CompanyCode,
                MarkupCode = materialMarkup.MarkupCode,
                MarkupType = materialMarkup.MarkupType,
                StartDate = materialMarkup.StartDate,
                EndDate = materialMarkup.EndDate,
                MaximumCostLevel1 = materialMarkup.MaximumCostLevel1,
                MaximumCostLevel2 = materialMarkup.MaximumCostLevel2,
                MaximumCostLevel3 = materialMarkup.MaximumCostLevel3,
                MaximumCostLevel4 = materialMarkup.MaximumCostLevel4,
                MaximumCostLevel5 = materialMarkup.MaximumCostLevel5,
                MaximumCostLevel6 = materialMarkup.MaximumCostLevel6,
                MaximumCostLevel7 = materialMarkup.MaximumCostLevel7,
                MaximumCostLevel8 = materialMarkup.MaximumCostLevel8,
                MaximumCostLevel9 = materialMarkup.MaximumCostLevel9,
                MaximumCostLevel10 = materialMarkup.MaximumCostLevel10,
                MarkupValue1 = materialMarkup.MarkupValue1,
                MarkupValue2 = materialMarkup.MarkupValue2,
                MarkupValue3 = materialMarkup.MarkupValue3,
                MarkupValue4 = materialMarkup.MarkupValue4,
                MarkupValue5 = materialMarkup.MarkupValue5,
                MarkupValue6 = materialMarkup.MarkupValue6,
                MarkupValue7 = materialMarkup.MarkupValue7,
                MarkupValue8 = materialMarkup.MarkupValue8,
                MarkupValue9 = materialMarkup.MarkupValue9,
                MarkupValue10 = materialMarkup.MarkupValue10
            };
    }
}
