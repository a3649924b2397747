namespace IxroTra.Commons.Enums;

/// <summary>
/// Demo is 0, so it is the default value.
/// </summary>
public enum RestApiType
{
    Demo = 0,
    Rest = 1
}
