/*
 * A note category and rich text, listed in a Signature's Notes.
 */
namespace EvveRelDTO
{
    public class SignatureNote
    {
        public string NoteCategory { get; set; }
        public string NoteRichText { get; set; }
    }
}
