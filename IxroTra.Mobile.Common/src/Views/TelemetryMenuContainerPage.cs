/*
 * Wraps the base menu's show and hide actions so that each one records a telemetry event and
 * remembers whether the slide menu is open. The wrapping happens once, on first appearance, and is
 * skipped on Android, where the flag starts as true. After that, layout changes re-apply the
 * remembered state.
 */
using System;
using Viewpoint.Mobile.Telemetry;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Views {
	public class TelemetryMenuContainerPage : SlideOverKit.MenuContainerPage {
		private bool _IsSlideMenuShown;
		System.Action _baseShowAction;
		System.Action _baseHideAction;
		private bool _menuInitialized = Device.RuntimePlatform == "Android";
		public TelemetryMenuContainerPage () {
		}

		private const string AssignmentPage = "AssignmentListPage";

		protected override void OnAppearing () {
			base.OnAppearing();

			if (_menuInitialized) return;
			_menuInitialized = true;

			// Wrap the show/hide menu actions in order to add telemetry.
			_baseShowAction = ShowMenuAction;
			_baseHideAction = HideMenuAction;
			// The originals are saved before being replaced; otherwise each wrapper would end up
			// invoking itself.
			ShowMenuAction = ShowMenuWithTelemetry;
			HideMenuAction = HideMenuWithTelemetry;

			LayoutChanged += Handle_LayoutChanged;
		}

		/// <summary>
		/// Restores the remembered open or closed state after any layout change.
		/// </summary>
		void Handle_LayoutChanged (object sender, EventArgs e) {
			if (_IsSlideMenuShown) {
				ShowMenu ();
			} else {
				HideMenu ();
			}
		}

		void ShowMenuWithTelemetry () {
			Telemetry.TrackEvent("Navigation", "HamburgerMenu", "ShowMenu");
			if(this.SlideMenu is NavigationMenu menu) {
				// This compares the runtime type name, so it is true only for a subclass named
				// exactly AssignmentListPage.
				if (GetType().Name == AssignmentPage) {
					menu.CloseSyncPercentageSnackbar();
				}
				menu.ResetLayouts ();
			}
			_baseShowAction?.Invoke();
			_IsSlideMenuShown = true;
		}

		void HideMenuWithTelemetry () {
			Telemetry.TrackEvent("Navigation", "HamburgerMenu", "HideMenu");
			_baseHideAction?.Invoke();
			_IsSlideMenuShown = false;
			if (this.SlideMenu is NavigationMenu menu && GetType().Name == AssignmentPage) {
				menu.OpenSyncPercentageSnackbar();
			}
		}
	}
}
