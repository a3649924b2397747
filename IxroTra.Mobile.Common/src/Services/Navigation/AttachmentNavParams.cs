namespace IxroTra.Mobile.Common.Services.Navigation
{
    /// <summary>
    /// Attachment parameter for detail page Nav
    /// </summary>
    public struct AttachmentNavParams
    {
        /// <summary>
        /// Attachment for Detail Page Nav
        /// </summary>
        public static readonly string Attachment = "attachment";
    }
}
