/*
 * A Document plus its file content in a string property.
 */
namespace EvveRelDTO
{
    public class DocumentUpload : Document
    {
        public string File { get; set; }
    }
}
