using System.Reflection;
using IxroTra.Commons.Interface;

namespace IxroTra.Services;

/// <summary>
/// Base of the platform version services: the app assembly's version is the same everywhere.
/// </summary>
public abstract class VersionServiceBase : IVersionService
{
    public abstract string GetCurrentAppVersion();

    public abstract string GetCurrentOSVersion();

    public virtual string GetCurrentAppDllVersion()
        => typeof(VersionServiceBase).Assembly.GetName().Version?.ToString() ?? string.Empty;
}
