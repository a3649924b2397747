namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Threading.Tasks;

    /// <summary>
    /// Defines the interface for services that handle sharing files from units.
    /// </summary>
    public interface IShareFilesService
    {
        /// <summary>
        /// Invokes to Open UI to Open document.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <returns>Awaitable Task.</returns>
        Task ShowOpenUi(string filePath);

        /// <summary>
        /// Invokes to Share UI to Share document.
        /// </summary>
        /// <param name="shareTitle">File share title.</param>
        /// <param name="filePath">File path.</param>
        /// <param name="shareDescription">The share description.</param>
        /// <returns>Awaitable Task.</returns>
        Task ShowShareUi(string shareTitle, string filePath, string shareDescription = null);
    }
}
