/*
 * A categorized rich-text note on a work order; ValidNote holds another Note of the same type.
 */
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
