/*
 * Registers the custom item module with Prism: RegisterTypes maps the navigation, data and two
 * sync processor interfaces to their implementations and registers the landing page under the name
 * "CustomItem". InitialUri returns that same name as the module's relative start address, and
 * OnInitialized does nothing.
 */
using System;
using Prism.Ioc;
using Prism.Modularity;
using Unity;
using Viewpoint.Mobile.Common.Module;
using Viewpoint.Mobile.Telemetry;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.CustomItemModule.Services;
using IxroTra.Mobile.CustomItemModule.Services.Interfaces;
using IxroTra.Mobile.CustomItemModule.Sync;
using IxroTra.Mobile.CustomItemModule.Sync.Interfaces;
using IxroTra.Mobile.CustomItemModule.ViewModels;
using IxroTra.Mobile.CustomItemModule.Views;

namespace IxroTra.Mobile.CustomItemModule
{
    public class ModuleSetup : IModule, IModuleHasNavigation
    {


        public void OnInitialized(IContainerProvider containerProvider)
        {
         
        }

        public Uri InitialUri()
        {
            // Module start address. It is relative, so it names a page rather than a full
            // location.
            return new Uri("CustomItem", UriKind.Relative);
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Each Register call without a lifetime is transient, so every resolve creates a new
            // instance.
            containerRegistry.Register<ICustomItemNavigationService, CustomItemNavigationService>();
            containerRegistry.Register<ICustomItemService, CustomItemService>();
            containerRegistry.Register<ICustomItemSyncProcessor, CustomItemSyncProcessor>();
            containerRegistry.Register<ICustomItemTemplateSyncProcessor, CustomItemTemplateSyncProcessor>();

            // This navigation name must match the string in InitialUri, or the module's start
            // address leads nowhere.
            containerRegistry.RegisterForNavigation<CustomItemLandingPage>("CustomItem");
        }
    }
}
