/*
 * Base class for the platform services. It supplies the accepted image extensions, the device
 * idiom, and a mapping from MAUI's DevicePlatform to the app's RuntimePlatformInfo; subclasses
 * provide the runtime check and the form-factor check.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using Microsoft.Maui.Devices;

namespace IxroTra.Commons.Services.RuntimePlatformService;

public abstract class BaseRuntimePlatformService : IRuntimePlatformService
{
    /// <summary>
    /// Subclasses may override the list; by default it is read once from
    /// BaseSupportedImageExtensions when the instance is built.
    /// </summary>
    public virtual IEnumerable<string> SupportedImageExtensions { get; } = BaseSupportedImageExtensions;

    /// <summary>
    /// Builds a new list on every read; the extensions are upper case and have no leading dot.
    /// </summary>
    public static IEnumerable<string> BaseSupportedImageExtensions
        => new List<string>() { "PNG", "JPG", "JPEG", "BMP", "GIF", "TIF", "TIFF" , "HEIC" };

    public DeviceIdiom GetCurrentIdiom() => DeviceInfo.Idiom;

    private IDeviceInfo _deviceInfo = DeviceInfo.Current;

    public RuntimePlatformInfo GetPlatformInfo()
    {
        var platform = _deviceInfo.Platform;
        if (DevicePlatform.Android == platform) return RuntimePlatformInfo.Android;
        if (DevicePlatform.iOS == platform) return RuntimePlatformInfo.IOS;
        if (DevicePlatform.WinUI == platform) return RuntimePlatformInfo.WinUI;
        if (DevicePlatform.MacCatalyst == platform) return RuntimePlatformInfo.MacCatalyst;

        // Any platform other than the four above gives None.
        return RuntimePlatformInfo.None;
    }

    public abstract Runtime GetCurrentPlatform();
    public abstract bool IsSmallFormFactor();
}
