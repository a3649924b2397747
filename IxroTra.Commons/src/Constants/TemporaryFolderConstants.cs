/*
 * Folder names for cached and temporary files, plus two Windows ms-appdata paths built from them
 * by string interpolation; as get-only static properties they are computed once, when the class is
 * first used.
 */
namespace IxroTra.Commons.Constants
{
    public static class TemporaryFolderConstants
    {
        public const string DocumentCache = "DocumentCache";
        public const string RecentlyUsed = "RecentlyUsed";
        public const string TemporaryFolderName = "AttachmentImages";
        public const string TemporaryStateRestorationFolderName = "StateRestoration";
        public static string WindowsTempPath { get; } = $"ms-appdata:///temp/{TemporaryFolderName}";
        public static string WindowsDocumentsTempPath { get; } = $"ms-appdata:///local/{DocumentCache}/{RecentlyUsed}";
    }
}
