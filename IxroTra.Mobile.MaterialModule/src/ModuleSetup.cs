using System;
using Prism.Ioc;
using Prism.Modularity;
using Viewpoint.Mobile.Common.Module;

namespace IxroTra.Mobile.MaterialModule
{
    public class ModuleSetup : IModule, IModuleHasNavigation
    {
        public void OnInitialized(IContainerProvider containerProvider) {
        }

        /// <summary>
        /// Relative URI naming the module's initial page.
        /// </summary>
        public Uri InitialUri() => new Uri("Material", UriKind.Relative);
    }
}
