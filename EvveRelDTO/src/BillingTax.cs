/*
 * One tax amount on a billing header, with a description and a type.
 */
namespace EvveRelDTO
{
    public class BillingTax
    {
        public decimal Amount { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
    }
}
