/*
 * Plugs the history screens into a Prism modular app: RegisterTypes adds one navigation service
 * and two pages to the container, and InitialUri points at the landing page by the name it is
 * registered under. OnInitialized is empty, so all setup happens during registration.
 */
using System;
using IxroTra.Mobile.Common.Services;
using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.HistoryModule.Services;
using IxroTra.Mobile.HistoryModule.Services.Interfaces;
using IxroTra.Mobile.HistoryModule.ViewModels;
using IxroTra.Mobile.HistoryModule.Views;
using Viewpoint.Mobile.Common.Module;

namespace IxroTra.Mobile.HistoryModule
{
    public class ModuleSetup : IModule, IModuleHasNavigation
    {
        /// <summary>
        /// Relative URI naming the module's starting page; Prism resolves it by the page's
        /// registered navigation name.
        /// </summary>
        public Uri InitialUri() => new Uri("History", UriKind.Relative);

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.Register<IHistoryNavigationService, HistoryNavigationService>();

            // The explicit name must stay equal to the URI built in InitialUri, since that URI is
            // resolved through this registration.
            containerRegistry.RegisterForNavigation<HistoryLandingPage>("History");
            containerRegistry.RegisterForNavigation<HistoryDetailPage>();
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }
    }
}
