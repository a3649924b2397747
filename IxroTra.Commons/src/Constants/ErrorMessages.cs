namespace IxroTra.Commons.Constants
{
    /// <summary>
    /// Error messages to be displayed to user. Keep messages terse. 
    /// Only display description when needed (Network connectivity issues and server errors).
    /// </summary>
    public static class ErrorMessages
    {
        /// <summary>
        /// This is the text shown for an HTTP 426 response.
        /// </summary>
        public const string UpgradeRequired = "426 (Upgrade Required)";
        public const string NotFound = "Not Found";
        public const string NoteCatogeryDeleted = "Error occurred updating the notes, the category submitted does not exist.";
    }
}
