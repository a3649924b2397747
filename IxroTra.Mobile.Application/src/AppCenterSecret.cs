/*
 * Joins three per-platform secret constants into one semicolon-separated platform=value string.
 */
namespace IxroTra.Mobile.Application
{
    public static class AppCenterSecret
    {
        /// <summary>
        /// Constants are compile-time values, so declaring them below still fills this string.
        /// </summary>
        public static readonly string AppCenterSecrets = $"android={Android};uwp={Uwp};ios={Ios}";

        public const string Android = "<ANDROID_APP_SECRET>";
        public const string Uwp = "<UWP_APP_SECRET>";
        public const string Ios = "<IOS_APP_SECRET>";
    }
}
