namespace IxroTra.Commons.Enums;

/// <summary>
/// Controls how a page is shown.
/// </summary>
public enum PageMode
{
    None = 0,
    Menu = 1,
    Navigate = 2,
    DisableNavBar = 3,
    Modal = 4
}
