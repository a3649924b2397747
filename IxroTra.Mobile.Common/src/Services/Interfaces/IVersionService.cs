namespace IxroTra.Mobile.Common.Services.Interfaces
{
    /// <summary>
    /// Defines the interface for a version service.
    /// </summary>
    public interface IVersionService
    {
        /// <summary>
        /// Gets the version of the current application.
        /// </summary>
        /// <returns>The version of the current application.</returns>
        string GetCurrentAppVersion();

        /// <summary>
        /// Retrieves the current OS version
        /// </summary>
        /// <returns> Current OsVersion </returns>
        string GetCurrentOSVersion();

        /// <summary>
        /// Gets the version of the current application for IxroTra.Mobile.dll.
        /// </summary>
        /// <returns> Current AppBltVersion </returns>
        string GetCurrentAppDllVersion();
    }
}
