namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using IxroTra.Mobile.Common.Models;

    /// <summary>
    /// Defines an interface for a service that handles saving custom app settings.
    /// </summary>
    public interface ISettingsService
    {
        /// <summary>
        /// Gets the saved 'HomePage'.
        /// </summary>
        /// <returns>The <see cref="CustomHomePage"/>.</returns>
        CustomHomePage GetCustomHomePage();

        /// <summary>
        /// Saves passed in module as a custom starting page.
        /// </summary>
        /// <param name="module">The module to save.</param>
        void SetCustomHomePage(IHostedModuleItem module);

        /// <summary>
        /// Saves the project home page as the custom starting page.
        /// </summary>
        void SetCustomHomePageToProjectHome();

        /// <summary>
        /// Removes a custom home page that may be cached.
        /// </summary>
        void DeleteCustomHomePage();
    }
}
