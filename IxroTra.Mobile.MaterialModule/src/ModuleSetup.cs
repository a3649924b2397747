/*
 * Registers the material module's services with the Prism container, each mapped from its
 * interface: a navigation service, material and warehouse data services, and two sync processors.
 * InitialUri names the starting page, and OnInitialized is empty.
 */
using System;
using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Mobile.MaterialModule.Services;
using IxroTra.Mobile.MaterialModule.Services.Interfaces;
using IxroTra.Mobile.MaterialModule.Sync;
using IxroTra.Mobile.MaterialModule.Sync.Interfaces;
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

        public void RegisterTypes(IContainerRegistry containerRegistry) {
            // Prism's Register is transient, so each resolve of these interfaces creates a new
            // instance.
            containerRegistry.Register<IMaterialNavigationService, MaterialNavigationService>();
            containerRegistry.Register<IMaterialService, MaterialService>();
            containerRegistry.Register<IWarehouseService, WarehouseService>();
            containerRegistry.Register<IMaterialSyncProcessor, MaterialSyncProcessor>();
            containerRegistry.Register<IWarehouseSyncProcessor, WarehouseSyncProcessor>();
        }
    }
}
