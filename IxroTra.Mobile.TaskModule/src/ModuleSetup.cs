using System;
using Prism.Ioc;
using Prism.Modularity;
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
