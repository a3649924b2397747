/*
 * Registers the other charges module with the Prism container: its navigation, data and sync
 * services plus a landing page, which the relative URI from InitialUri opens by the same key.
 */
using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Contracts.Models.SessionModels;
using IxroTra.Contracts.Models.SyncObjectModels;
using IxroTra.Mobile.Common.ClientSdk;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Models.Settings.ModuleSettings;
using IxroTra.Mobile.OtherChargesModule.Services;
using IxroTra.Mobile.OtherChargesModule.Services.Interfaces;
using IxroTra.Mobile.OtherChargesModule.Sync;
using IxroTra.Mobile.OtherChargesModule.Sync.Interfaces;
using IxroTra.Mobile.OtherChargesModule.Views;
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
            // the registrations made in RegisterTypes, so the name must match.
            return new Uri("OtherCharges", UriKind.Relative);
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // All three services use Register rather than RegisterSingleton, so Prism builds a new
            // instance on each resolve and no state is shared between the classes that receive
            // them.
            containerRegistry.Register<IOtherChargesNavigationService, OtherChargesNavigationService>();
            containerRegistry.Register<IOtherChargesService, OtherChargesService>();
            containerRegistry.Register<IOtherChargesSyncProcessor, OtherChargesSyncProcessor>();

            // Maps the landing page type to the string key, so navigating to "OtherCharges"
            // creates an OtherChargesLandingPage.
            containerRegistry.RegisterForNavigation<OtherChargesLandingPage>("OtherCharges");
        }
    }
}
