/*
 * Prism module that registers the payroll list page under the navigation key "Timekeeping" and
 * reports that same key as its starting point.
 */
using IxroTra.Mobile.TimekeepingModule.Views;
using Prism.Ioc;
using Prism.Modularity;
using System;
using Viewpoint.Mobile.Common.Module;

namespace IxroTra.Mobile.TimekeepingModule
{
    public class ModuleSetup : IModule, IModuleHasNavigation
    {
        /// <summary>
        /// This key must match the relative Uri built in InitialUri, or navigating to the initial
        /// Uri will not find the page.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry) => containerRegistry.RegisterForNavigation<PayrollListPage>("Timekeeping");

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public Uri InitialUri() => new Uri("Timekeeping", UriKind.Relative);
    }
}
