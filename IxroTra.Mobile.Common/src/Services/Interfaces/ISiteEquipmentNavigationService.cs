namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Threading.Tasks;
    using Prism.Navigation;

    /// <summary>
    /// Defines the interface for navigation services interacting with other users on a site.
    /// </summary>
    public interface ISiteEquipmentNavigationService : ITeamNavigationService
    {
        /// <summary>
        /// Pushes view site equipment page for site equipment
        /// </summary>
        /// <param name="navigationParameters">Navigation parameters.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task PushViewSiteEquipmentPage(INavigationParameters navigationParameters = null);
    }
}
