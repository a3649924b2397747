/*
 * One billing line: a Guid Id, a decimal amount and a type string.
 */
using System;

namespace EvveRelDTO
{
    public class BillingDetail
    {
        public Guid Id { get; set; }
        public decimal Amount { get; set; }
        public string Type { get; set; }
    }
}
