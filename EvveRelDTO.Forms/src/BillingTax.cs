/*
 * One tax entry on a BillingHeader: decimal amount, description and type.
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
