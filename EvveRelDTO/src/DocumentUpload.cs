/*
 * Extends Document with a single File string alongside the inherited metadata.
 */
namespace EvveRelDTO
{
    public class DocumentUpload : Document
    {
        public string File { get; set; }

    }
}
