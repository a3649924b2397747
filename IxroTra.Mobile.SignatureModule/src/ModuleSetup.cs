/*
 * Registers the signature feature with a Prism container: four service and sync interfaces map to
 * implementations, and four pages are registered for navigation. The landing page gets the
 * explicit name "Signature" that InitialUri returns. The material, other charges and task list
 * pages use Prism's default name, which is their type name. OnInitialized is empty, so nothing
 * runs after registration.
 */
using System;
using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Mobile.SignatureModule.Services;
using IxroTra.Mobile.SignatureModule.Services.Interfaces;
using IxroTra.Mobile.SignatureModule.Sync;
using IxroTra.Mobile.SignatureModule.Sync.Interfaces;
using IxroTra.Mobile.SignatureModule.Views;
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

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Register creates a new instance on every resolve.
            containerRegistry.Register<ISignatureNavigationService, SignatureNavigationService>();
            containerRegistry.Register<ISignatureService, SignatureService>();
            containerRegistry.Register<ISignatureSyncProcessor, SignatureSyncProcessor>();
            containerRegistry.Register<ISignatureBillingSyncProcessor, SignatureBillingSyncProcessor>();

            containerRegistry.RegisterForNavigation<SignatureLandingPage>("Signature");
            // Registered without a name, so navigation must use the class name
            // SignatureMaterialListPage.
            containerRegistry.RegisterForNavigation<SignatureMaterialListPage>();
            containerRegistry.RegisterForNavigation<SignatureOtherChargesListPage>();
            containerRegistry.RegisterForNavigation<SignatureTaskListPage>();
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }
    }
}
