using System;
using Prism.Ioc;
using Prism.Modularity;
using Viewpoint.Mobile.Common.Module;

namespace IxroTra.Mobile.SignatureModule
{
    public class ModuleSetup : IModule, IModuleHasNavigation
    {
        public Uri InitialUri()
        {
            // Relative URI "Signature" is the module's starting page, so a page must be registered
            // under that exact name.
            return new Uri("Signature", UriKind.Relative);
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }
    }
}
