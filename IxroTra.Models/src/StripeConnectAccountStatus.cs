/*
 * Carries a company's Stripe Connect payment status between the stored model and its DTO, copying
 * CompanyCode and both flags unchanged in each direction.
 */
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// Whether the company can take card payments through its Stripe Connect account.
    /// </summary>
    public class StripeConnectAccountStatus : ISyncableModel
    {
        public string CompanyCode { get; set; }
        public bool IsPaymentEnabled { get; set; }
        public bool IsPaidStatusValid { get; set; }

        /// <summary>
        /// Neither mapper checks for null, so a null argument throws NullReferenceException.
        /// </summary>
        public static StripeConnectAccountStatus MapFromDto(Dto.StripeConnectAccountStatus statusDto)
            => new StripeConnectAccountStatus
            {
                CompanyCode = statusDto.CompanyCode,
                IsPaymentEnabled = statusDto.IsPaymentEnabled,
                IsPaidStatusValid = statusDto.IsPaidStatusValid
            };

        /// <summary>
        /// MapToDto(MapFromDto(dto)) gives a DTO holding the same three values.
        /// </summary>
        public static Dto.StripeConnectAccountStatus MapToDto(StripeConnectAccountStatus status)
            => new Dto.StripeConnectAccountStatus
            {
                CompanyCode = status.CompanyCode,
                IsPaymentEnabled = status.IsPaymentEnabled,
                IsPaidStatusValid = status.IsPaidStatusValid
            };
    }
}
