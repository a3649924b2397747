/*
 * Wires the About page's labels and sync button to its AboutViewModel each time the page appears.
 * Text bindings, the version command and the sync button state are refreshed on every appearance.
 * Tap recognizers are added only once, and they keep the commands read from the BindingContext at
 * that first appearance. The sync button's text and color are set in code, not bound, so they
 * change only when UpdateSyncButtonText runs.
 */
using System;
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui.Graphics;
using Prism.Navigation;
using Microsoft.Maui.Controls;
using IxroTra.Models;
using IxroTra.Modules.About.ViewModels;
using IxroTra.MVVM.Views.Base;

namespace IxroTra.Modules.About.Views;

public partial class AboutPage : BasePage
{
	/// <summary>
	/// Guards against stacking duplicate recognizers, since OnAppearing runs on every visit and
	/// each extra recognizer would fire its command again per tap.
	/// </summary>
	private bool _tapGesturesAdded;

	protected override void OnAppearing()
	{
		// Set any data bound properties if applicable

		VersionLabel.SetBinding(Label.TextProperty, nameof(AboutViewModel.AppVersion));
		VersionButton.Command = ((AboutViewModel?)BindingContext)?.VersionNumberTapCommand;
		BackendVersionLabel.SetBinding(Label.TextProperty, nameof(AboutViewModel.BackendVersion));
		DataCenterLabel.SetBinding(Label.TextProperty, nameof(AboutViewModel.DataCenter));

		// Hides the sync-entities link when there is no view model or it exposes no such command.
		DataSyncLabel.IsVisible = ((AboutViewModel?)BindingContext)?.GoToSyncingEntitiesCommand is not null;

		if (!_tapGesturesAdded)
		{
			_tapGesturesAdded = true;

			ThirdPartyLicensesLabel.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = ((AboutViewModel?) BindingContext)?.OpenThirdPartyLicensesCommand
			});
			PrivacyPolicyLabel.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = ((AboutViewModel?) BindingContext)?.OpenPrivacyPolicyCommand
			});
			ExportLogLabel.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = ((AboutViewModel?) BindingContext)?.ExportLogsCommand
			});
			DataSyncLabel.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = ((AboutViewModel?)BindingContext)?.GoToSyncingEntitiesCommand
			});
		}

		UpdateSyncButtonText();
	}

	protected override void OnDisappearing()
	{
	}

	private void UpdateSyncButtonText()
	{
		Device.InvokeOnMainThreadAsync(() =>
		{
			// Comparing with true makes a null BindingContext or null value disable the button.
			SyncAppDataButton.IsEnabled = ((AboutViewModel?)BindingContext)?.CanResync == true;

			if (((AboutViewModel?)BindingContext)?.LastSyncStatus == LastSyncUpdateType.Fetching)
			{
				SyncAppDataButton.Text = $"{IxroTraLS.LS_SYNC_ENTITIES_STARTED}...";
				SyncAppDataButton.TextColor = Colors.YellowGreen;
			}
			else if (((AboutViewModel?)BindingContext)?.LastSyncStatus == LastSyncUpdateType.Success)
			{
				// The d format is the current culture's short date pattern.
				SyncAppDataButton.Text = $"{IxroTraLS.LS_LAST_SYNC}: {DateTime.Now:d}. {IxroTraLS.LS_RESYNC}?";
				SyncAppDataButton.TextColor = Colors.YellowGreen;
			}
			else if (((AboutViewModel?)BindingContext)?.LastSyncStatus == LastSyncUpdateType.Fail)
			{
				SyncAppDataButton.Text = $"{IxroTraLS.LS_LAST_SYNC_FAILED}. {IxroTraLS.LS_RESYNC}?";
				SyncAppDataButton.TextColor = Colors.Red;
			}
			else
			{
				SyncAppDataButton.Text = $"{IxroTraLS.LS_SYNC}?";
				SyncAppDataButton.TextColor = Colors.YellowGreen;
			}
		});
	}
}
