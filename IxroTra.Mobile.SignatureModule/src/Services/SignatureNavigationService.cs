/*
 * Navigates to the signature pages for one work order. Each public method builds Prism navigation
 * parameters from the work order's entity identifier and copies in any extra parameters from the
 * caller. It then records the page on the inherited _navigationStack and awaits the Prism
 * navigation service to open that page by name. The stack entry is pushed before navigation is
 * awaited, so the stack already lists the page while the page is still loading. The class keeps no
 * state of its own beyond what the base class holds.
 */
using Prism.Events;
using Prism.Navigation;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Navigation;
using IxroTra.Mobile.SignatureModule.Services.Interfaces;
using Unity;
using System.Threading.Tasks;


namespace IxroTra.Mobile.SignatureModule.Services
{
    public class SignatureNavigationService : TeamNavigationService, ISignatureNavigationService
    {
        /// <summary>
        /// Only passes its dependencies to the base navigation service; all shared navigation state
        /// lives there.
        /// </summary>
        public SignatureNavigationService(
            IEventAggregator eventAggregator,
            IRuntimePlatformService runtimePlatformService)
            : base(eventAggregator, runtimePlatformService)
        {
        }

        /// <summary>
        /// Opens the signature labor list. The work order identifier is always present in the
        /// parameters, and any caller-supplied parameters are layered on top.
        /// </summary>
        public async Task PushSignatureLaborListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null)
        {
            // Starts from a fresh parameter set seeded with the work order's identifier, so the
            // target page can find its work order without further input.
            var navigationParameters = new NavigationParameters().AddEntityItemIdentifierParameters(workOrderIdentifier);

            // A null argument skips merging, so the page receives only the identifier parameters.
            if (additionalParameters != null)
            {
                // Caller keys are added after the identifier keys, one pair at a time, in the
                // order the caller's collection yields them.
                foreach (var keyValuePair in additionalParameters)
                {
                    navigationParameters.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }
            // The page name on the stack entry and the name passed to NavigateAsync must match, or
            // the stack and the shown page disagree.
            _navigationStack.Push(new NavigationStackItem("SignatureLaborListPage", navigationParameters, false));

            await PrismNavigationService.NavigateAsync("SignatureLaborListPage", navigationParameters);
        }

        /// <summary>
        /// Same steps as the other push methods, but the page name used here, LaborLandingPage, has
        /// no Signature prefix.
        /// </summary>
        public async Task PushSignatureLaborLandingPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null)
        {
            var navigationParameters = new NavigationParameters().AddEntityItemIdentifierParameters(workOrderIdentifier);

            if (additionalParameters != null)
            {
                foreach (var keyValuePair in additionalParameters)
                {
                    navigationParameters.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }
            _navigationStack.Push(new NavigationStackItem("LaborLandingPage", navigationParameters, false));

            await PrismNavigationService.NavigateAsync("LaborLandingPage", navigationParameters);
        }

        /// <summary>
        /// Opens the signature material list with the same parameter-merging and stack steps.
        /// </summary>
        public async Task PushSignatureMaterialListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null)
        {
            var navigationParameters = new NavigationParameters().AddEntityItemIdentifierParameters(workOrderIdentifier);

            if (additionalParameters != null)
            {
                foreach (var keyValuePair in additionalParameters)
                {
                    navigationParameters.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }
            _navigationStack.Push(new NavigationStackItem("SignatureMaterialListPage", navigationParameters, false));

            await PrismNavigationService.NavigateAsync("SignatureMaterialListPage", navigationParameters);
        }

        /// <summary>
        /// Opens the signature other-charges list with the same parameter-merging and stack steps.
        /// </summary>
        public async Task PushSignatureOtherChargesListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null)
        {
            var navigationParameters = new NavigationParameters().AddEntityItemIdentifierParameters(workOrderIdentifier);

            if (additionalParameters != null)
            {
                foreach (var keyValuePair in additionalParameters)
                {
                    navigationParameters.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }
            _navigationStack.Push(new NavigationStackItem("SignatureOtherChargesListPage", navigationParameters, false));

            await PrismNavigationService.NavigateAsync("SignatureOtherChargesListPage", navigationParameters);
        }

        /// <summary>
        /// Opens the signature task list with the same parameter-merging and stack steps.
        /// </summary>
        public async Task PushSignatureTaskListPage(EntityItemIdentifier workOrderIdentifier, INavigationParameters additionalParameters = null)
        {
            var navigationParameters = new NavigationParameters().AddEntityItemIdentifierParameters(workOrderIdentifier);

            if (additionalParameters != null)
            {
                foreach (var keyValuePair in additionalParameters)
                {
                    navigationParameters.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }
            _navigationStack.Push(new NavigationStackItem("SignatureTaskListPage", navigationParameters, false));

            await PrismNavigationService.NavigateAsync("SignatureTaskListPage", navigationParameters);
        }
    }
}
