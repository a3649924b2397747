/*
 * Plain class that copies one tax line (amount, description, type) to and from the EvveRelDTO
 * billing tax.
 */
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// One tax amount of a BillingHeader.
    /// </summary>
    public class BillingTax
    {
        /// <summary>
        /// Unlike BillingDetail, a tax line has no id, so within a header it is told apart only by
        /// its place in the Taxes list.
        /// </summary>
        public decimal Amount { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }

        public static BillingTax MapFromDto(Dto.BillingTax billingTaxDto)
            => new BillingTax
            {
                Amount = billingTaxDto.Amount,
                Description = billingTaxDto.Description,
                Type = billingTaxDto.Type
            };

        public static Dto.BillingTax MapToDto(BillingTax billingTax)
            => new Dto.BillingTax
            {
                Amount = billingTax.Amount,
                Description = billingTax.Description,
                Type = billingTax.Type
            };
    }
}
