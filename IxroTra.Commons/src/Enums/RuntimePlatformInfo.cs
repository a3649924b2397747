/*
 * Platform names numbered implicitly from 0, so Android rather than None is the default value.
 */
namespace IxroTra.Commons.Enums;
public enum RuntimePlatformInfo
{
    Android,
    IOS,
    MacCatalyst,
    WinUI,
    None
}
