/*
 * Describes a form template for a company and site, keyed by a transaction Guid and a string
 * document Id, with BaseDto's sync fields.
 */
using System;

namespace EvveRelDTO
{
    public class FormTemplate : BaseDto

    {
        public Guid TransactionId { get; set; }

        public string DocumentId { get; set; }

        public string CompanyCode { get; set; }

        public string SiteCode { get; set; }

        public string Description { get; set; }

        public string FormType { get; set; }
    }
}
