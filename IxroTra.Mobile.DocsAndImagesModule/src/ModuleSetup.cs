/*
 * Registers this module's services with the Prism container and maps the "DocsAndImages"
 * navigation name to the list page, so the relative Uri that InitialUri returns leads the host to
 * that page. Nothing runs after initialization.
 */
using System;
using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Mobile.DocsAndImagesModule.Services;
using IxroTra.Mobile.DocsAndImagesModule.Services.Interfaces;
using IxroTra.Mobile.DocsAndImagesModule.Sync;
using IxroTra.Mobile.DocsAndImagesModule.Sync.Interfaces;
using IxroTra.Mobile.DocsAndImagesModule.Views;
using Viewpoint.Mobile.Common.Module;

namespace IxroTra.Mobile.DocsAndImagesModule
{
    public class ModuleSetup : IModule, IModuleHasNavigation
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Register, unlike RegisterSingleton, gives a new instance on each resolve, so these
            // services share no state through the container.
            containerRegistry.Register<IDocsImagesNavigationService, DocsImagesNavigationService>();
            containerRegistry.Register<IDocumentService, DocumentService>();
            containerRegistry.Register<IDocsImagesCacheService, DocsImagesCacheService>();
            containerRegistry.Register<IDocumentSyncProcessor, DocumentSyncProcessor>();

            // This name must match the Uri in InitialUri, or entering the module finds no page.
            containerRegistry.RegisterForNavigation<DocsImagesListPage>("DocsAndImages");
        }

        /// <summary>
        /// Nothing to do once the module is initialized.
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
