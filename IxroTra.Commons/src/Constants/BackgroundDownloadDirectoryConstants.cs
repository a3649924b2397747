/*
 * Names the folder that background downloads of offline files go into.
 */
namespace IxroTra.Commons.Constants
{
    public static class BackgroundDownloadDirectoryConstants
    {
        public const string OfflineFiles = "OfflineFiles";
    }
}
