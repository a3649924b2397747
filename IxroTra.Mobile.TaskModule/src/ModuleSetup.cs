using System;
using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Mobile.TaskModule.Services;
using IxroTra.Mobile.TaskModule.Services.Interfaces;
using IxroTra.Mobile.TaskModule.Sync;
using IxroTra.Mobile.TaskModule.Sync.Interfaces;
using IxroTra.Mobile.TaskModule.Views;
using Viewpoint.Mobile.Common.Module;

namespace IxroTra.Mobile.TaskModule
{
  /// <summary>
  /// Initialization needs no work, so OnInitialized is left empty.
  /// </summary>
  public class ModuleSetup : IModule, IModuleHasNavigation
  {
    #region Public Members
    
    #region IModuleHasNavigation

    /// <summary>
    /// Gets the initial URI to use when navigating to a module
    /// </summary>
    /// <returns>The initial URI to use when navigating to a module</returns>
    public Uri InitialUri()
    {
      // Relative URI, so the host resolves it against its own navigation base; "Tasks" must match
      // the page name registered for navigation or the first navigation fails.
      return new Uri("Tasks", UriKind.Relative);
    }

    #endregion
    #region IModule Members

    public void RegisterTypes(IContainerRegistry containerRegistry)
    {
      containerRegistry.Register<ITaskNavigationService, TaskNavigationService>();
      containerRegistry.Register<ITaskService, TaskService>();
      containerRegistry.Register<ITaskSyncProcessor, TaskSyncProcessor>();

      containerRegistry.RegisterForNavigation<SiteEquipmentSelectionPage>();
    }

    /// <summary>
    /// Notifies the module that it has be initialized.
    /// Called when IModuleManager has initialized the module.
    /// </summary>
    public void OnInitialized(IContainerProvider containerProvider)
    {
    }

    #endregion
    #endregion
  }
}
