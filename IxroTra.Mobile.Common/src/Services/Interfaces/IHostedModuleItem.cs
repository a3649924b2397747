namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Threading.Tasks;
    using IxroTra.Mobile.Common.ClientSdk;
    using IxroTra.Mobile.Common.Enums;
    using Prism.Navigation;

    /// <summary>
    /// Defines a hosted module item.
    /// </summary>
    public interface IHostedModuleItem
    {
        /// <summary>
        /// Gets the name of the module.
        /// </summary>
        ModuleName ModuleName { get; }

        /// <summary>
        /// Gets the module group for the module.
        /// </summary>
        ModuleGrouping ModuleGroup { get; }

        /// <summary>
        /// Redirects navigation service to detail view.
        /// </summary>
        /// <param name="itemIdentifier">The item identifier.</param>
        /// <param name="prismService">The prism service.</param>
        /// <param name="additionalParameters">IF provided, additional navigation parameters.</param>
        /// <returns>A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
        Task NavigateToDetailView(EntityItemIdentifier itemIdentifier, INavigationService prismService, INavigationParameters additionalParameters = null);
    }
}
