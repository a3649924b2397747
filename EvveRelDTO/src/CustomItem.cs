/*
 * Holds one custom field value on a work order, with alpha, date and amount slots and the template
 * that defines the field. It does not inherit BaseDto, and it has no Id of its own, but it repeats
 * the deletion, modification and sync error members.
 */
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
        /// <summary>
        /// Non-nullable, so an unset amount reads as zero, unlike DateValue, which stays null.
        /// </summary>
        public decimal AmountValue { get; set; }
        public string UserDefinedNumber { get; set; }
        public CustomItemTemplate CustomFieldDefinition { get; set; }

        public bool Deleted { get; set; }
        public DateTime? LastModified { get; set; }

        // Sync Status Management Properties
        public int SyncErrorCode { get; set; }
        public string SyncErrorMessage { get; set; }
    }
}
