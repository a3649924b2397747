using System;
using Prism.Ioc;
using Prism.Modularity;
using IxroTra.Mobile.DeveloperModule.Services;
using IxroTra.Mobile.DeveloperModule.Services.Interfaces;
using Viewpoint.Mobile.Common.Module;

namespace IxroTra.Mobile.DeveloperModule {
	/// <summary>
	/// Module Setup
	/// </summary>
	public class ModuleSetup : IModule, IModuleHasNavigation {
		#region IModule Implementation

		public void RegisterTypes(IContainerRegistry containerRegistry) {
			containerRegistry.Register<IBackdoorTestService, BackdoorTestService>();
		}

		/// <summary>
		/// Invoked after all modules have been loaded/initialized
		/// </summary>
		public void OnInitialized(IContainerProvider containerProvider) {
		}

		#endregion

		#region IModuleHasNavigation Implementation

		/// <summary>
		/// The starting uri path for this module
		/// </summary>
		public Uri InitialUri() {
			// Relative, so the app's navigation resolves it against its own base; "Utilities" must
			// match the page name registered for navigation, or entering this section fails.
			return new Uri("Utilities", UriKind.Relative);
		}

		#endregion
	}
}
