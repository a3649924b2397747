/*
 * Category and rich text of a note carried on a Signature.
 */
namespace EvveRelDTO
{
    public class SignatureNote
    {
        public string NoteCategory { get; set; }
        public string NoteRichText { get; set; }
    }
}
