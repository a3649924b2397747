/*
 * Describes the signatures feature as a hosted module item, with a fixed module name and grouping,
 * and keeps a signature navigation service passed in through the constructor.
 */
using System.Threading.Tasks;
using Prism.Navigation;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.SignatureModule.Services.Interfaces;

namespace IxroTra.Mobile.SignatureModule
{
    public class SignatureModuleItem : IHostedModuleItem
    {
        /// <summary>
        /// Set once by the constructor, which does not check it for null.
        /// </summary>
        private readonly ISignatureNavigationService _signatureNavigationService;

        public SignatureModuleItem(ISignatureNavigationService signatureNavigationService)
        {
            _signatureNavigationService = signatureNavigationService;
        }

        /// <summary>
        /// Both values are constant, so every instance reports the same module identity.
        /// </summary>
        public ModuleName ModuleName => ModuleName.Signatures;
        public ModuleGrouping ModuleGroup => ModuleGrouping.OtherModules;

        public Task NavigateToDetailView(EntityItemIdentifier itemIdentifier, INavigationService prismService,
            INavigationParameters additionalParameters = null)
        {
            throw new System.NotImplementedException();
        }
    }
}
