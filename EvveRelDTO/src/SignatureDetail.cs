using System;

namespace EvveRelDTO
{
    /// <summary>
    /// One billed line shown on a signature; Id, Amount and Type come from BillingDetail.
    /// </summary>
    public class SignatureDetail : BillingDetail
    {
        public decimal Quantity { get; set; }
        public string Description { get; set; }
        public decimal UnitPrice { get; set; }
        public string UnitOfMeasure { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public string Equipment { get; set; }
        public string Task { get; set; }
    }
}
