/*
 * Holds what a technician enters to ask a customer for payment and copies all six fields to and
 * from the EvveRelDTO payment detail. It has no table attribute and no base class, and its plain
 * auto-properties raise no change notifications.
 */
using Dto = EvveRelDTO;

namespace IxroTra.Models
{
    /// <summary>
    /// What the technician enters to request a payment from the customer.
    /// </summary>
    public class PaymentDetail
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string WorkOrderCode { get; set; }
        /// <summary>
        /// A double passed through unchanged; nothing here checks for zero or negative amounts.
        /// </summary>
        public double Amount { get; set; }
        public string Currency { get; set; }
        public string CustomerCode { get; set; }

        /// <summary>
        /// Fields are copied one to one; a null argument throws.
        /// </summary>
        public static Dto.PaymentDetail MapToDto(PaymentDetail paymentDetail)
            => new Dto.PaymentDetail
            {
                Name = paymentDetail.Name,
                Email = paymentDetail.Email,
                WorkOrderCode = paymentDetail.WorkOrderCode,
                Amount = paymentDetail.Amount,
                Currency = paymentDetail.Currency,
                CustomerCode = paymentDetail.CustomerCode
            };

        public static PaymentDetail MapFromDto(Dto.PaymentDetail paymentDetailDto)
            => new PaymentDetail
            {
                Name = paymentDetailDto.Name,
                Email = paymentDetailDto.Email,
                WorkOrderCode = paymentDetailDto.WorkOrderCode,
                Amount = paymentDetailDto.Amount,
                Currency = paymentDetailDto.Currency,
                CustomerCode = paymentDetailDto.CustomerCode
            };
    }
}
