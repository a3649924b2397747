/*
 * Platform the app runs on; None (0) is the default value.
 */
namespace IxroTra.Commons.Enums;
public enum Runtime
{
    None = 0,
    iOS = 1,
    Android = 2,
    WinUI = 3
}
