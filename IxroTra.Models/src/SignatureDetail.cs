/*
 * Stores one billed line of a signature, such as quantity, unit price, time span, equipment and
 * task, in the SignatureDetail table and copies it into EvveRelDTO.SignatureDetail. It extends
 * BillingDetail, and MapToDto reads the inherited ServerId, Amount and Type from it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IxroTra.Models
{
    [Table("SignatureDetail")]
    public class SignatureDetail : BillingDetail
    {
        /// <summary>
        /// LocalId is the key for the local table only, since MapToDto sends ServerId as the DTO's
        /// Id instead.
        /// </summary>
        [Key]
        public Guid LocalId { get; set; }

        public double Quantity { get; set; }

        public string Description { get; set; }

        public double UnitPrice { get; set; }

        public DateTime? Date { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public string UnitOfMeasure { get; set; }
        public string Equipment { get; set; }
        public string Task { get; set; }

        /// <summary>
        /// The signature the line belongs to; null while it is not stored with one.
        /// </summary>
        public Guid? SignatureId { get; set; }

        /// <summary>
        /// Quantity and UnitPrice go through Convert.ToDecimal, which throws OverflowException for
        /// NaN, infinity or values beyond the decimal range. The nullable Date, StartTime and
        /// EndTime pass through unchanged, nulls included.
        /// </summary>
        public static EvveRelDTO.SignatureDetail MapToDto(SignatureDetail signatureDetail)
        {
            var result = new EvveRelDTO.SignatureDetail
            {
                Quantity = Convert.ToDecimal(signatureDetail.Quantity),
                Description = signatureDetail.Description,
                Id = signatureDetail.ServerId,
                Amount = signatureDetail.Amount,
                UnitOfMeasure = signatureDetail.UnitOfMeasure,
                UnitPrice = Convert.ToDecimal(signatureDetail.UnitPrice),
                Type = signatureDetail.Type,
                Date = signatureDetail.Date,
                StartTime = signatureDetail.StartTime,
                EndTime = signatureDetail.EndTime,
                Equipment = signatureDetail.Equipment,
                Task = signatureDetail.Task
            };

            return result;
        }
    }
}
