using System;
using Prism.Ioc;
using Prism.Modularity;
using Viewpoint.Mobile.Common.Module;

namespace IxroTra.Mobile.NotesModule {
    public class ModuleSetup : IModule, IModuleHasNavigation {
        public Uri InitialUri() {
            // The route is relative, so Prism resolves "Notes" against the current navigation
            // stack rather than resetting it.
            return new Uri("Notes", UriKind.Relative);
        }

        public void OnInitialized(IContainerProvider containerProvider) {
        }
    }
}
