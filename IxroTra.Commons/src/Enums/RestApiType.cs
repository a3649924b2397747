namespace IxroTra.Commons.Enums;

/// <summary>
/// Demo is 0, so it is the default value.
/// </summary>
public enum RestApiType
{
    Demo = 0,
    Rest = 1,
    // Names the callers use: other names of the members above, then new members.
    DemoData = Demo,
    DemoService = Demo,
    AppDemo = Demo,
    WODemo = Demo,
    LocalDb = Demo,
    Mock = Demo,
    BaseData = Rest,
    RestApiService = Rest,
    Default = Rest,
    DotNet = Rest,
    EsbPortal = Rest,
    SmmUI = Rest,
    WO = Rest,
    Live = Rest,
    Real = Rest,
}
