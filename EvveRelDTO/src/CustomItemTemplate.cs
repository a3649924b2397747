/*
 * Defines a custom field: its number, sequence, type, prompt, display mask and status, and the
 * list of allowed options used when IsValidated is set.
 */
namespace EvveRelDTO
{
    public class CustomItemTemplate
    {
        public Guid Id { get; set; }
        public string UserDefinedNumber { get; set; }
        /// <summary>
        /// Stored as a string, so ordering by it is textual: "10" sorts before "9".
        /// </summary>
        public string SequenceNumber { get; set; }
        public string Type { get; set; }
        public string Prompt { get; set; }
        public bool IsValidated { get; set; }
        public string DisplayMask { get; set; }
        public string StatusFlag { get; set; }
        public List<CustomItemOption> CustomFieldValidations { get; set; }
        public bool Deleted { get; set; }
    }
}
