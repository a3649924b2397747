using System;
using Prism.Ioc;
using Prism.Modularity;
using Viewpoint.Mobile.Common.Module;

namespace IxroTra.Mobile.DocsAndImagesModule
{
    public class ModuleSetup : IModule, IModuleHasNavigation
    {
        /// <summary>
        /// Nothing to register at start-up.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
            
        }

        public Uri InitialUri()
        {
            // Relative so the host can resolve it against its own navigation root.
            return new Uri("DocsAndImages", UriKind.Relative);
        }
    }
}
