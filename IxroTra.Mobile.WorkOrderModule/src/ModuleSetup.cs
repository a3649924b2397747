using System;
using System.Diagnostics;
using Prism.Ioc;
using Prism.Modularity;
using Viewpoint.Mobile.Common.Module;

namespace IxroTra.Mobile.WorkOrderModule
{
    public partial class ModuleSetup : IModule, IModuleHasNavigation
    {
        /// <summary>
        /// Notifies the module that initialization is complete.
        /// The module should access code in the project here, when it can
        /// be sure that the initialization sequence is complete.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
            // Only writes a debug trace; this module does no further setup after initialization.
            Debug.WriteLine("OnInitialized the WorkOrder Module");
        }

        public Uri InitialUri()
        {
            // Relative start page for this module; the name must match the work-order view's
            // registered navigation name or the host cannot navigate to it.
            return new Uri($"WorkOrder", UriKind.Relative);
        }
    }
}
