/*
 * Defines a custom field that CustomItem values point to, with its number, sequence, type, prompt,
 * display mask, status and a list of CustomItemOption entries.
 */
using System.Collections.Generic;
using System;

namespace EvveRelDTO
{
    public class CustomItemTemplate
    {
        public Guid Id { get; set; }
        public string UserDefinedNumber { get; set; }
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
