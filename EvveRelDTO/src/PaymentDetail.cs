/*
 * Payer name and email, with the work order, amount, currency and customer code for one payment.
 */
namespace EvveRelDTO
{
    public class PaymentDetail
    {
        public string Name { get; set; }

        public string Email { get; set; }

        public string WorkOrderCode { get; set; }

        public double Amount { get; set; }

        public string Currency { get; set; }

        public string CustomerCode { get; set; }
    }
}
