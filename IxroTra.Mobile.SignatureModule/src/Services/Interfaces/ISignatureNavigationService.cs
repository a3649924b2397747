/*
 * Declares navigation pushes for the signature module's labor, material, other-charge and task
 * pages, adding them to the team navigation service it extends.
 */
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Services.Interfaces;
using System.Threading.Tasks;

namespace IxroTra.Mobile.SignatureModule.Services.Interfaces
{
    /// <summary>
    /// IxroTra.Mobile.SignatureModule.Services.Interfaces.ISignatureNavigationService
    /// </summary>
    public interface ISignatureNavigationService : ITeamNavigationService
    {
        /// <summary>
        /// Each push takes the work order's identifier plus optional Prism navigation parameters,
        /// which default to null when there is nothing extra to pass.
        /// </summary>
        Task PushSignatureLaborListPage(EntityItemIdentifier workOrderIdentifier, Prism.Navigation.INavigationParameters additionalParameters = null);
        /// <summary>
        /// The labor landing page is pushed the same way as the list pages.
        /// </summary>
        Task PushSignatureLaborLandingPage(EntityItemIdentifier workOrderIdentifier, Prism.Navigation.INavigationParameters additionalParameters = null);
        Task PushSignatureMaterialListPage(EntityItemIdentifier workOrderIdentifier, Prism.Navigation.INavigationParameters additionalParameters = null);

        Task PushSignatureOtherChargesListPage(EntityItemIdentifier workOrderIdentifier, Prism.Navigation.INavigationParameters additionalParameters = null);

        Task PushSignatureTaskListPage(EntityItemIdentifier workOrderIdentifier, Prism.Navigation.INavigationParameters additionalParameters = null);
    }
}
