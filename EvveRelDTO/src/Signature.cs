/*
 * Captures a customer signature as a Base64 string with the customer's name, the signing time,
 * customer emails, signature detail lines and notes, a tax amount, a work summary, and switches
 * for pricing visibility and PO notes.
 */
using System;
using System.Collections.Generic;

namespace EvveRelDTO
{
    public class Signature
    {
        public string SignatureId { get; set; }

        public string CustomerName { get; set; }

        public string Base64Signature { get; set; }

        public DateTime SignatureDateTime { get; set; }

        public string[] CustomerEmails { get; set; }

        public List<SignatureDetail> SignatureDetails { get; set; }

        public List<SignatureNote> Notes { get; set; }

        public decimal TaxAmount { get; set; }
        public bool PricingVisibility { get; set; }
        public string WorkSummary { get; set; }
        public bool ShowPONotes { get; set; }
    }
}
