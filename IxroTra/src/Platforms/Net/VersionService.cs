namespace IxroTra.Services;

/// <summary>
/// This machine's version service (net10.0): app version from the app information, OS version
/// from the device information. The Android head has its own in Platforms/Android.
/// </summary>
public class VersionService : VersionServiceBase
{
    public override string GetCurrentAppVersion() => AppInfo.Current.VersionString;

    public override string GetCurrentOSVersion() => DeviceInfo.Current.VersionString;
}
