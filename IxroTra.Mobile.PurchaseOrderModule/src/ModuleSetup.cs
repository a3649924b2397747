using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Mobile.Common.Views.NavigationBuilder;
using System;
using ViewpointMobileCommon = Viewpoint.Mobile.Common;

namespace IxroTra.Mobile.PurchaseOrderModule
{
    public class ModuleSetup : IModule, ViewpointMobileCommon.Module.IModuleHasNavigation
    {
        public Uri InitialUri()
        {
            // Relative start route of the module, naming a page by its registered name rather than
            // a full address.
            return new Uri("PurchaseOrder", UriKind.Relative);
        }
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }
    }
}
