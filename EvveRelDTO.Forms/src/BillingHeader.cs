/*
 * Groups a work order's taxes and billing detail lines under its WorkOrderId; both lists stay null
 * until assigned.
 */
using System.Collections.Generic;
using System;

namespace EvveRelDTO
{
    public class BillingHeader
    {
        public Guid WorkOrderId { get; set; }
        public List<BillingTax> Taxes { get; set; }
        public List<BillingDetail> BillingDetails { get; set; }
    }
}
