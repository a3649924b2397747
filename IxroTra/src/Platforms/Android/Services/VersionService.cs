/*
 * Captures the app version string and the Android release name once, at construction; both getters
 * then return those cached values without asking the platform again.
 */
using Android.OS;
using Microsoft.Maui.ApplicationModel;

namespace IxroTra.Services
{
    public class VersionService : VersionServiceBase
    {
        private string _appVersion;
        private string _osVersion;
    
        public VersionService()
        {
            _appVersion = AppInfo.Current.VersionString;
            _osVersion = Build.VERSION.Release!;
        }

        public override string GetCurrentAppVersion()
        {
            return _appVersion!;
        }

        public override string GetCurrentOSVersion()
        {
            return _osVersion!;
        }
    }
}
