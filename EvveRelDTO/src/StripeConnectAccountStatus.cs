/*
 * Per-company flags for payment being enabled and paid status being valid.
 */
namespace EvveRelDTO
{
    public class StripeConnectAccountStatus
    {
        public string CompanyCode { get; set; }

        public bool IsPaymentEnabled { get; set; }

        public bool IsPaidStatusValid { get; set; }
    }
}
