/*
 * A plain class of three settable properties that copies one billing line to and from the
 * EvveRelDTO billing detail.
 */
using System;
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// One billed amount of a BillingHeader; ServerId is the server's id of the line.
    /// </summary>
    public class BillingDetail
    {
        /// <summary>
        /// Holds the DTO's Id under another name; both mappers move it between Id and ServerId.
        /// </summary>
        public Guid ServerId { get; set; }
        public decimal Amount { get; set; }
        public string Type { get; set; }

        public static BillingDetail MapFromDto(Dto.BillingDetail billingDetailDto)
            => new BillingDetail
            {
                ServerId = billingDetailDto.Id,
                Amount = billingDetailDto.Amount,
                Type = billingDetailDto.Type
            };

        /// <summary>
        /// A null element in the header's list throws here, as its properties are read without a
        /// check.
        /// </summary>
        public static Dto.BillingDetail MapToDto(BillingDetail billingDetail)
            => new Dto.BillingDetail
            {
                Id = billingDetail.ServerId,
                Amount = billingDetail.Amount,
                Type = billingDetail.Type
            };
    }
}
