/*
 * Start and end of a pay period as non-nullable DateTime values.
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
