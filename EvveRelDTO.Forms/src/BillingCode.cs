/*
 * Pairs a rate code with its description under a company code.
 */
namespace EvveRelDTO
{
    public class BillingCode
    {
        public string CompanyCode { get; set; }
        public string RateCode { get; set; }
        public string RateDescription { get; set; }
    }
}
