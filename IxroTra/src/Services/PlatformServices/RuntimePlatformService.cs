using IxroTra.Commons.Enums;
using IxroTra.Commons.Services.RuntimePlatformService;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// The running platform and form factor, from the device information.
/// </summary>
public class RuntimePlatformService : BaseRuntimePlatformService
{
    public override Runtime GetCurrentPlatform()
    {
        var platform = DeviceInfo.Current.Platform;
        if (platform == DevicePlatform.Android) return Runtime.Android;
        if (platform == DevicePlatform.iOS) return Runtime.iOS;
        if (platform == DevicePlatform.WinUI) return Runtime.WinUI;
        return Runtime.None;
    }

    /// <summary>
    /// Phones are the small form factor; tablets, desktops and unknown idioms are not.
    /// </summary>
    public override bool IsSmallFormFactor() => DeviceInfo.Current.Idiom == DeviceIdiom.Phone;
}
