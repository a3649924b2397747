/*
 * A value for a user-defined field on a work order, with alpha, date and amount slots and the
 * template that defines it. It repeats BaseDto's Deleted, LastModified and sync error fields
 * without deriving from it, and carries no Id.
 */
using System;

namespace EvveRelDTO
{
    public class CustomItem
    {
        public Guid WorkOrderId { get; set; }
        public string CompanyCode { get; set; }
        public string WorkOrderCode { get; set; }
        public string AlphaValue { get; set; }
        public string AlphaDescription { get; set; }
        public DateTime? DateValue { get; set; }
        public decimal AmountValue { get; set; }
        public string UserDefinedNumber { get; set; }
        public CustomItemTemplate CustomFieldDefinition { get; set; }
        public bool Deleted { get; set; }
        public DateTime? LastModified { get; set; }
        public int SyncErrorCode { get; set; }
        public string SyncErrorMessage { get; set; }
    }
}
