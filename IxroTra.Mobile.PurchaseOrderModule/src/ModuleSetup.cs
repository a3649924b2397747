/*
 * Plugs the purchase order feature into a Prism application. The container calls RegisterTypes,
 * which maps four service and sync interfaces to their implementations and registers the landing
 * page under the name "PurchaseOrder". InitialUri returns that same name, so navigating to the
 * module opens the landing page. OnInitialized does nothing, so no startup work follows
 * registration.
 */
using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Mobile.Common.Views.NavigationBuilder;
using IxroTra.Mobile.PurchaseOrderModule.Services;
using IxroTra.Mobile.PurchaseOrderModule.Services.Interfaces;
using IxroTra.Mobile.PurchaseOrderModule.Sync;
using IxroTra.Mobile.PurchaseOrderModule.Sync.Interfaces;
using IxroTra.Mobile.PurchaseOrderModule.Sync.Processors;
using IxroTra.Mobile.PurchaseOrderModule.Views;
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

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Register creates transient mappings, so each resolve gets a new instance and
            // consumers share no state.
            containerRegistry.Register<IPurchaseOrderNavigationService, PurchaseOrderNavigationService>();
            containerRegistry.Register<IPurchaseOrderService, PurchaseOrderService>();
            containerRegistry.Register<IPurchaseOrderSyncProcessor, PurchaseOrderSyncProcessor>();
            containerRegistry.Register<IVendorSyncProcessor, VendorSyncProcessor>();

            containerRegistry.RegisterForNavigation<PurchaseOrderLandingPage>("PurchaseOrder");
        }
    }
}
