/*
 * Tracks one payment against a work order: codes for the company, order, transaction, technician
 * and customer, the currency, net amount and description, a payment status, a payment link and a
 * work order status update value.
 */
namespace EvveRelDTO
{
    public class Payment : BaseDto

    {

        public string CompanyCode { get; set; }
        public string WorkOrderCode { get; set; }
        public string TransactionId { get; set; }
        public string TechnicianCode { get; set; }
        public string Currency { get; set; }
        public double NetAmount { get; set; }
        public string Description { get; set; }
        public string CustomerId { get; set; }
        public string PaymentStatus { get; set; }
        public string PaymentLink { get; set; }
        public string WoStatusUpdated { get; set; }

    }
}
