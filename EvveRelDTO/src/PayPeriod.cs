/*
 * Start and end times that bound one pay period; nothing here checks their order.
 */
using System;

namespace EvveRelDTO
{
    public class PayPeriod
    {
        public DateTime StartPayPeriodDateTime { get; set; }
        public DateTime EndPayPeriodDateTime { get; set; }

    }
}
