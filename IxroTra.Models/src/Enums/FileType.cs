namespace IxroTra.Models.Enums
{
    /// <summary>
    /// Types of actual files.
    /// </summary>
    public enum FileType { Pdf, Word, Excel, Image, Other }
}
