/*
 * Code-behind for the history landing page. It mirrors contract and report sync messages into the
 * HistoryViewModel, passes taps and presses on to that view model, opens or closes a report
 * preview popup as the selected report changes, and builds a shimmer skeleton row template.
 * FocusStatus records whether the three sync subscriptions are active: the constructor subscribes
 * when it is true, leaving the page or navigating away unsubscribes and clears it, and several tap
 * handlers subscribe again and set it when it is false. Every message handler applies its updates
 * on the main thread and ignores the message when ViewModel is not a HistoryViewModel.
 */
using IxroTra.Modules.History.ViewModels;
using IxroTra.Strings;
using System.ComponentModel;
using Mopups.Services;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.MVVM.Views.Base;
using CommunityToolkit.Maui.Behaviors;
using Syncfusion.Maui.Shimmer;
namespace IxroTra.Modules.History.Views;

public partial class HistoryLandingPage : BasePage
{
	public HistoryLandingPage()
	{
		try
		{
			InitializeComponent();
			if (FocusStatus == true)
			{
				SubscribeToSyncStatus();
			}
		}
		catch (Exception)
		{

		}
	}
	#region <<__Subscribers__>>
	/// <summary>
	/// Registers three handlers by message name. Callers pair this with FocusStatus so the handlers
	/// are registered once per active period. UnSubscribeToSyncStatus removes them using the same
	/// names and type arguments.
	/// </summary>
	private void SubscribeToSyncStatus()
	{
		// The payload is a tuple of download and upload counts. It is deconstructed, but the
		// handler only reads the global sync status and the two page statuses.
		MessagingCenter.Subscribe<SyncService, (int, int)>(this, "SyncEntityTotalCounts", (sender, args) =>
		{
			var (downloadCount, uploadCount) = args;
			MainThread.BeginInvokeOnMainThread(() =>
			{
				if (!(ViewModel is HistoryViewModel vm)) return;

				// The more button stays visible whenever the global status is anything but InSync,
				// so it shows while syncing as well as after a failure.
				vm.AppPageMoreBtnIsVisible = LocalCacheData.CurrentSyncStatus != Syncstatus.InSync;

				// The progress bar is set to full only once both the contract (ticket page) status
				// and the report status read "In sync"; otherwise its value is left unchanged.
				if (vm.ReportPageDownloadStatus == "In sync" && vm.TicketPageDownloadStatus == "In sync")
				{
					vm.LinearProgressBar = 1;
				}
			});
		});

		// SyncStarted marks the global status and the entity's progress text as Syncing.
		// SyncCompleted sets both the page status and the progress text to "In sync". Error
		// changes only the progress text and leaves the page status as it was. Entities other than
		// Contract and Report are ignored.
		MessagingCenter.Subscribe<SyncService, SyncStatusEventArgs>(this, "SyncEntityProgress", (sender, args) =>
		{
			MainThread.BeginInvokeOnMainThread(() =>
			{
				if (!(ViewModel is HistoryViewModel vm)) return;

				switch (args.Entity)
				{
					case Constants.Globals.Contract:
						if (args.Type == SyncEvent.SyncStarted)
						{
							// Only the Syncing value is written here; nothing in this page sets
							// the global status back to InSync.
							LocalCacheData.CurrentSyncStatus = Syncstatus.Syncing;
							vm.ContractDownloadProgress = Syncstatus.Syncing.ToString();
						}
						else if (args.Type == SyncEvent.SyncCompleted)
						{
							vm.TicketPageDownloadStatus = "In sync";
							vm.ContractDownloadProgress = "In sync";
						}
						else if (args.Type == SyncEvent.Error)
						{
							vm.ContractDownloadProgress = "Error";
						}
						break;

					case Constants.Globals.Report:
						if (args.Type == SyncEvent.SyncStarted)
						{
							LocalCacheData.CurrentSyncStatus = Syncstatus.Syncing;
							vm.ReportDownloadProgress = Syncstatus.Syncing.ToString();
						}
						else if (args.Type == SyncEvent.SyncCompleted)
						{
							vm.ReportPageDownloadStatus = "In sync";
							vm.ReportDownloadProgress = "In sync";
						}
						else if (args.Type == SyncEvent.Error)
						{
							vm.ReportDownloadProgress = "Error";
						}
						break;
				}
			});
		});

		// Moves each page status through a small state machine in UpdateStatus. A start changes it
		// to "Calculating" only from one exact prior value, and completion or error then turns
		// "Calculating" into "In sync" or "Failed".
		MessagingCenter.Subscribe<SyncService, SyncStatusEventArgs>(this, "SyncEntityStatus", (sender, args) =>
		{
			MainThread.BeginInvokeOnMainThread(() =>
			{
				if (!(ViewModel is HistoryViewModel vm)) return;

				switch (args.Type)
				{
					case SyncEvent.SyncStarted:
						// For example, a TicketPageDownloadStatus of "In sync" stays "In sync"
						// here, because it differs both from the expected prior value and from
						// "Calculating".
						UpdateStatus(vm, args.Entity, "ase", "Calculating");
						break;

					case SyncEvent.SyncCompleted:
						// Completion and failure both advance only from "Calculating".
						UpdateStatus(vm, args.Entity, "Calculating", "In sync");
						break;

					case SyncEvent.Error:
						UpdateStatus(vm, args.Entity, "Calculating", "Failed");
						break;
				}
			});
		});
	}
	/// <summary>
	/// Removes all three subscriptions and clears FocusStatus, so the next qualifying tap
	/// subscribes again. OnDisappearing and OnNavigatedFrom both call it.
	/// </summary>
	private void UnSubscribeToSyncStatus()
	{
		MessagingCenter.Unsubscribe<SyncService, (int, int)>(this, "SyncEntityTotalCounts");
		MessagingCenter.Unsubscribe<SyncService, SyncStatusEventArgs>(this, "SyncEntityProgress");
		MessagingCenter.Unsubscribe<SyncService, SyncStatusEventArgs>(this, "SyncEntityStatus");
		FocusStatus = false;
	}
	/// <summary>
	/// Changes the status of the page tied to the entity to newValue only when it currently equals
	/// oldValue. The assignment is skipped when the status already equals newValue. Example: a
	/// Report status of "Calculating" with Error becomes "Failed", and a later Error leaves
	/// "Failed" because it is no longer "Calculating".
	/// </summary>
	private void UpdateStatus(HistoryViewModel vm, string entity, string oldValue, string newValue)
	{
		switch (entity)
		{
			case Constants.Globals.Contract:
				if (vm.TicketPageDownloadStatus != newValue)
					vm.TicketPageDownloadStatus = vm.TicketPageDownloadStatus == oldValue ? newValue : vm.TicketPageDownloadStatus;
				break;

			case Constants.Globals.Report:
				if (vm.ReportPageDownloadStatus != newValue)
					vm.ReportPageDownloadStatus = vm.ReportPageDownloadStatus == oldValue ? newValue : vm.ReportPageDownloadStatus;
				break;
		}
	}
	#endregion
	/// <summary>
	/// Each time ViewModel changes to a HistoryViewModel, the page attaches to that view model's
	/// PropertyChanged so the selected report can drive the preview popup.
	/// </summary>
	protected override void OnPropertyChanged(string propertyName = null)
	{
		base.OnPropertyChanged(propertyName);

		if (propertyName == nameof(ViewModel))
		{
			if (ViewModel is HistoryViewModel historyViewModel)
			{
				historyViewModel.PropertyChanged += OnPropertyChanged;
			}
		}
	}
	/// <summary>
	/// Only SelectedReportData matters. A null value, or a view model that is not a
	/// HistoryViewModel, pops every popup on the Mopups stack, including ones this page did not
	/// push.
	/// </summary>
	private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(HistoryViewModel.SelectedReportData))
		{
			if (ViewModel is HistoryViewModel historyViewModel && historyViewModel.SelectedReportData != null)
			{
				// Show report preview modal
				ShowReportPreview(historyViewModel.SelectedReportData);
			}
			else
			{
				// Dismiss modal if SelectedReportData is null
				PopupNavigation.Instance.PopAllAsync(true);
			}
		}
	}

	/// <summary>
	/// A new ReportPreviewModal is built for each selection. Because the method is async void, its
	/// caller continues without waiting for the push.
	/// </summary>
	private async void ShowReportPreview(OfflineReportData reportData)
	{
		var reportPreviewPopup = new ReportPreviewModal(reportData);
		await PopupNavigation.Instance.PushAsync(reportPreviewPopup);
	}

	protected override void OnAppearing()
	{
		base.OnAppearing();

		if (ViewModel is HistoryViewModel vm)
		{
			// Recomputes the more button visibility on each appearance with the same rule as the
			// total counts handler, since the subscriptions are removed while the page is hidden.
			vm.AppPageMoreBtnIsVisible = LocalCacheData.CurrentSyncStatus != Syncstatus.InSync;
		}
	}

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Once unsubscribed, the page receives no sync messages until a tap handler subscribes
        // again.
        UnSubscribeToSyncStatus();
    }

    protected override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);

        UnSubscribeToSyncStatus();
    }

    private void OnMoreBtnClicked(object sender, EventArgs e)
    {
        if (ViewModel is HistoryViewModel vm)
        {
            vm.OnMoreBtnClicked();
        }
        // Re-subscribes after the page was left. The FocusStatus check keeps the handlers from
        // being registered twice.
        if (FocusStatus == false)
        {
            SubscribeToSyncStatus();
            FocusStatus = true;
        }
    }

    private void OnMoreViewClicked(object sender, TappedEventArgs e)
    {
		// Here the page subscribes before telling the view model, the reverse of OnMoreBtnClicked.
		if (FocusStatus == false)
		{
			SubscribeToSyncStatus();
			FocusStatus = true;
		}
		if (ViewModel is HistoryViewModel vm)
        {
			vm.IsCleanButtonVisible = false;
            vm.OnMoreViewClicked();
        }
    }

    private void OnCustomTabItemTapped(object sender, EventArgs e)
    {
        if (ViewModel is HistoryViewModel vm)
        {
            vm.CustomTabItemTapped();
        }
    }

    private void OnContractClick(object sender, EventArgs e)
    {

        // The contract list opens only when the global status is InSync. Otherwise a toast asks
        // the user to try after sync, and the method returns before subscribing.
        if (LocalCacheData.CurrentSyncStatus != Syncstatus.InSync)
        {
            ViewModel.ShowToast(AppResources.TryAfterSync);
            return;
        }
        if (FocusStatus == false)
        {
            SubscribeToSyncStatus();
            FocusStatus = true;
        }
        if (ViewModel is HistoryViewModel vm)
        {
            vm.ContractClick();
        }
    }

    private void OnReportClick(object sender, EventArgs e)
    {
        // Same gate as OnContractClick, applied to the report list.
        if (LocalCacheData.CurrentSyncStatus != Syncstatus.InSync)
        {
            ViewModel.ShowToast(AppResources.TryAfterSync);
            return;
        }
        if (FocusStatus == false)
        {
            SubscribeToSyncStatus();
            FocusStatus = true;
        }
        if (ViewModel is HistoryViewModel vm)
        {
            vm.ReportClick();
        }
    }

    private void OnMoreOptionTapped(object sender, TappedEventArgs e)
    {
        if (ViewModel is HistoryViewModel vm)
        {
            vm.IsCleanButtonVisible = false;
            vm.OnMoreOptionTapped();
        }
    }
    /// <summary>
    /// A shimmer tap has the same effect as OnMoreOptionTapped, so the placeholder responds like
    /// the option it stands in for.
    /// </summary>
    private void OnSfShimmerTapped(object sender, TappedEventArgs e)
    {
        if (ViewModel is HistoryViewModel vm)
        {
            vm.IsCleanButtonVisible = false;
            vm.OnMoreOptionTapped();
        }
    }
    /// <summary>
    /// Press and release are separate. This handler hides the clean button and signals the press;
    /// OnMoreViewOpenReleased completes the open.
    /// </summary>
    private void OnMoreViewOpenClicked(object sender, TappedEventArgs e)
    {
        if (ViewModel is HistoryViewModel vm)
        {
            vm.IsCleanButtonVisible = false;
            vm.OnMoreViewOpenButtonDown();
        }
    }
    private void OnMoreViewOpenReleased(object sender, TappedEventArgs e)
    {
        if (ViewModel is HistoryViewModel vm)
        {
            vm.OnMoreViewOpened();
        }
    }

    /// <summary>
    /// Closing follows the same down-then-up split as opening, with the clean button hidden on the
    /// down step.
    /// </summary>
    private void OnMoreViewCloseButtonDown(object sender, TappedEventArgs e)
    {
        if (ViewModel is HistoryViewModel vm)
        {
            vm.IsCleanButtonVisible = false;
            vm.OnMoreViewCloseButtonDown();
        }
    }
    private void OnMoreViewCloseButtonUp(object sender, TappedEventArgs e)
    {
        if (ViewModel is HistoryViewModel vm)
        {
            vm.OnMoreViewClosed();
        }
    }

    private void OnMoreOptionDetailsTapped(object sender, TappedEventArgs e)
    {
        if (ViewModel is HistoryViewModel vm)
        {
            vm.IsCleanButtonVisible = false;
            vm.MoreOptionDetailsTapped();
        }
    }

    private void OnMoreViewPressed(object sender, EventArgs e)
    {
        if (ViewModel is HistoryViewModel vm)
        {
            vm.IsCleanButtonVisible = false;
            vm.OnMoreViewPressed();
        }
    }


    /// <summary>
    /// Going back from an empty ticket list resubscribes before notifying the view model;
    /// OnNoReportBackTapped does the same for reports.
    /// </summary>
    private void OnNoTicketBackTapped(object sender, EventArgs e)
    {
        if (FocusStatus == false)
        {
            SubscribeToSyncStatus();
            FocusStatus = true;
        }
        if (ViewModel is HistoryViewModel vm)
        {
            vm.NoTicketBackIsInitiated();
        }
    }

    private void OnNoReportBackTapped(object sender, EventArgs e)
    {
        if (FocusStatus == false)
        {
            SubscribeToSyncStatus();
            FocusStatus = true;
        }
        if (ViewModel is HistoryViewModel vm)
        {
            vm.NoReportsBackIsInitiated();
        }
    }



    /// <summary>
    /// Only asks the view model to add a local notification for the download preview.
    /// </summary>
    private async void OnDownloadPreviewButtonTapped(object sender, EventArgs e)
    {
        if(ViewModel is HistoryViewModel viewModel)
        {
            viewModel.AddLocalNotification();
        }
    }
    private async void OnPreviewButtonTapped(object sender, EventArgs e)
    {
        if (ViewModel is HistoryViewModel viewModel)
        {
            // Runs ShowModalCommand with a null parameter and does not consult CanExecute first.
            viewModel.ShowModalCommand.Execute(null);
        }

    }

    /// <summary>
    /// Handle the report preview popup closed event to trigger the view model to clean up if needed
    /// </summary>
    private void OnReportPreviewClosed(object? sender, EventArgs e)
    {
        if (ViewModel is HistoryViewModel viewModel)
        {
            viewModel.CleanUpReportPreviewModal();
        }
    }

    /// <summary>
    /// Skeleton row shown while list items are loading
    /// </summary>
    private DataTemplate CreateSkeletonItemTemplate()
    {
        // The factory builds a fresh item each time the template is used: a 73-unit row holding a
        // white shimmer, whose custom view lays out three rows of bars over columns in a 2:1:1
        // ratio (0.5, 0.25 and 0.25 star).
        return new DataTemplate(() =>
        {
            var itemGrid = new Grid
            {
                RowDefinitions = { new RowDefinition(new GridLength(73)) },
                Margin = new Thickness(0, 0, 0, 4)
            };

            var rowShimmer = new SfShimmer
            {
                BackgroundColor = Colors.White
            };
            Grid.SetRow(rowShimmer, 0);
            // The fill is looked up by key when each item is built. If neither the page nor the
            // application defines SkeletonBackgroundColor, null is assigned.
            rowShimmer.SetValue(SfShimmer.FillProperty, FindSkeletonResource("SkeletonBackgroundColor"));

            var customView = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(0.5, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.25, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.25, GridUnitType.Star))
                },
                BackgroundColor = Colors.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(15, 0),
                RowSpacing = 15
            };

            // The title bar sits in the wide first column of row 0. The side bar spans the two
            // narrow columns, the middle bar the first two columns, and the bottom bar all three.
            // Margins shorten each bar, for instance the 80-unit right margin on the middle bar.
            customView.Add(CreateSkeletonBar(new Thickness(11, 15, 20, 0)), 0, 0);

            var titleSideBar = CreateSkeletonBar(new Thickness(83, 10, 11, 0));
            customView.Add(titleSideBar, 1, 0);
            Grid.SetColumnSpan(titleSideBar, 2);

            var middleBar = CreateSkeletonBar(new Thickness(11, 0, 80, 0));
            customView.Add(middleBar, 0, 1);
            Grid.SetColumnSpan(middleBar, 2);

            var bottomBar = CreateSkeletonBar(new Thickness(11, 0, 11, 0));
            customView.Add(bottomBar, 0, 2);
            Grid.SetColumnSpan(bottomBar, 3);

            rowShimmer.CustomView = customView;
            itemGrid.Add(rowShimmer);

            // The item is returned as a ViewCell, the cell type that ListView and TableView
            // templates use.
            return new ViewCell { View = itemGrid };
        });
    }

    /// <summary>
    /// Every bar is 15 units high, vertically centred and stretched across its cell. Its position
    /// and length come only from the margin passed in.
    /// </summary>
    private static SfShimmer CreateSkeletonBar(Thickness margin)
    {
        return new SfShimmer
        {
            HeightRequest = 15,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Fill,
            Margin = margin
        };
    }

    /// <summary>
    /// Page resources take precedence over application resources. Null is returned when the key is
    /// in neither, or when there is no current application.
    /// </summary>
    private object FindSkeletonResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }
        return null;
    }
}
