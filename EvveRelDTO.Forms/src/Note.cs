/*
 * A categorized rich-text note on a work order that can nest another Note in ValidNote.
 */
using System;

namespace EvveRelDTO
{
    public class Note : BaseDto
    {
        public Guid WorkOrderId { get; set; }
        public string NoteCategory { get; set; }
        public string NoteRichText { get; set; }

        public Note ValidNote { get; set; }
    }
}
