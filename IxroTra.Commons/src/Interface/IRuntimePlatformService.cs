/*
 * Reports the running platform, its image extensions, form factor and combined
 * RuntimePlatformInfo.
 */
using IxroTra.Commons.Enums;

namespace IxroTra.Commons.Interface;

public interface IRuntimePlatformService
{
    Runtime GetCurrentPlatform();
    IEnumerable<string> SupportedImageExtensions { get; }
    bool IsSmallFormFactor();
    RuntimePlatformInfo GetPlatformInfo();
}
