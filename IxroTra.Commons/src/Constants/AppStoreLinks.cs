/*
 * Store page addresses for the app, one per platform, with each constant named after the platform
 * whose store it opens.
 */
namespace IxroTra.Commons.Constants
{
    public static class AppStoreLinks
    {
        public const string UWP = @"https://www.microsoft.com/store/apps/STORE_APP_ID";
        public const string iOS = @"https://apps.apple.com/us/app/idAPP_STORE_ID";
        public const string Android = @"https://play.google.com/store/apps/details?id=ANDROID_PACKAGE_ID";
    }
}
