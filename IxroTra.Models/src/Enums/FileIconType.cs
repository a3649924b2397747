namespace IxroTra.Models.Enums
{
    /// <summary>
    /// Types of file icons. 
    /// </summary>
    public enum FileIconType { Pdf, Word, Excel, Image, PrivateFolder, PublicFolder, Other, None, Drawing }
}
