/*
 * Registers the notes module's services, its sync processor and two pages with the Prism
 * container, and gives "Notes" as the module's start route.
 */
using System;
using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Mobile.NotesModule.Services;
using IxroTra.Mobile.NotesModule.Services.Interfaces;
using IxroTra.Mobile.NotesModule.Sync;
using IxroTra.Mobile.NotesModule.Sync.Interfaces;
using IxroTra.Mobile.NotesModule.Views;
using Viewpoint.Mobile.Common.Module;

namespace IxroTra.Mobile.NotesModule {
    public class ModuleSetup : IModule, IModuleHasNavigation {
        public Uri InitialUri() {
            // The route is relative, so Prism resolves "Notes" against the current navigation
            // stack rather than resetting it.
            return new Uri("Notes", UriKind.Relative);
        }

        public void RegisterTypes(IContainerRegistry containerRegistry) {
            // Register is transient in Prism, so each resolve of these interfaces gets a new
            // instance.
            containerRegistry.Register<INotesNavigationService, NotesNavigationService>();
            containerRegistry.Register<INotesService, NotesService>();
            containerRegistry.Register<INoteSyncProcessor, NoteSyncProcessor>();

            // This "Notes" key is the route InitialUri returns, so both must change together.
            containerRegistry.RegisterForNavigation<NotesListPage>("Notes");
            // With no name given, Prism uses the type name as this page's navigation key.
            containerRegistry.RegisterForNavigation<NoteCategoryDetailPage>();
        }

        public void OnInitialized(IContainerProvider containerProvider) {
        }
    }
}
