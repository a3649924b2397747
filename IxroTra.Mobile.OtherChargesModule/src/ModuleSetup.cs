using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Contracts.Models.SessionModels;
using IxroTra.Contracts.Models.SyncObjectModels;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Models.Settings.ModuleSettings;
using System;
using Viewpoint.Mobile.Common.Module;
using Viewpoint.Mobile.Common.Services;

namespace IxroTra.Mobile.OtherChargesModule
{
    public class ModuleSetup : IModule, IModuleHasNavigation
    {
        /// <summary>
        /// Does nothing once the module is loaded.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {}

        public Uri InitialUri()
        {
            // The relative URI names the section's starting screen; navigation resolves it against
            // registrations made elsewhere, so the name must match.
            return new Uri("OtherCharges", UriKind.Relative);
        }
    }
}
