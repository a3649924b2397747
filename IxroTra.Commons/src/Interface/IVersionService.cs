/*
 * Reports the app version, the OS version and the app DLL version as strings.
 */
namespace IxroTra.Commons.Interface;

public interface IVersionService
{
    string GetCurrentAppVersion();
    string GetCurrentOSVersion();

    string GetCurrentAppDllVersion();
    
}
