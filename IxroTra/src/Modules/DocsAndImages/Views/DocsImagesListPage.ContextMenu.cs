/*
 * Code-behind for a list page that shows documents or images, depending on which view model is the
 * BindingContext. A tap opens the selected item's PDF or image details page, and a long press
 * opens an action sheet to preview, list attached work orders, or delete. Pull-to-refresh cancels
 * any earlier refresh, clears the view model's items, then reloads them. The `_refreshing` and
 * `_isShowingContextMenu` flags keep these flows from overlapping. The page also builds a shimmer
 * placeholder template that is shown while rows load.
 */
using System.Threading;
using IxroTra.Commons.Helpers;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Shimmer;
using SkiaSharp;

namespace IxroTra.Modules.DocsAndImages.Views;

public partial class DocsImagesListPage : BasePage
{
    /// <summary>
    /// Square bounds that start at 150 by 150 and are rebuilt from the page width on Android.
    /// </summary>
    private SkiaSharp.SKRect _calibrateHeaderBounds = new SkiaSharp.SKRect(0, 0, 150, 150);
    /// <summary>
    /// These three properties read BindingContext on every access, so each one is null unless the
    /// current context is of that type.
    /// </summary>
    private ImageViewModel _imageViewModel => BindingContext as ImageViewModel;
    private MultipleImageViewModel _multipleImageViewModel => BindingContext as MultipleImageViewModel;
    private DocumentViewModel _documentViewModel => BindingContext as DocumentViewModel;
    private bool _refreshing;
    /// <summary>
    /// Replaced on every pull-to-refresh and cancelled when the page disappears, so an earlier
    /// refresh is told to stop.
    /// </summary>
    private CancellationTokenSource _cancellationTokenSource;
    private bool _isMultiSelected;
    private bool _isShowingContextMenu;
    public DocsImagesListPage()
    {
        InitializeComponent();
        BuildDataTemplates();
        // The async lambda awaits the refresh, so a failure surfaces in this handler rather than
        // in the event source.
        customListView.PullToRefresh += async (sender, e) => await CustomListView_PullToRefresh();
        customListView.SelectionChanged += CustomListView_SelectionChanged;
        customListView.SelectionChanging += CustomListView_SelectionChanging;
        customListView.SemanticContextMenu += CustomListViewOnSemanticContextMenu;
    }
    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        // On Android the side is 18/25 of the allocated width; a width of 400 gives 400 * 18 / 25
        // = 288, so the bounds become 288 by 288.
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            var size = (18 * width / 25);
            _calibrateHeaderBounds = new SkiaSharp.SKRect(0, 0, (float)size, (float)size);
        }
    }
    private void CustomListViewOnSemanticContextMenu(object sender, ItemLongPressEventArgs e)
    {
        try
        {
            // A long press is ignored while a refresh runs or the page is hidden, and a second
            // press is ignored while a sheet is already open.
            if (!this.IsVisible || _refreshing)
                return;

            if (_isShowingContextMenu)
                return;

            // The list and the back button are disabled until the user picks an action, so the
            // selected item cannot change underneath the open sheet.
            _isShowingContextMenu = true;
            customListView.IsEnabled = false;

            NavigationPage.SetHasBackButton(this, false);

            // The selected item is read as a Guid below, so the list's selection holds the row's
            // Guid, not a row object.
            var item = customListView.SelectedItem;

            // Action index 0 means work orders for documents and preview otherwise, and index 1 is
            // always delete.
            var actions = new string[]
            {
                this._documentViewModel != null ? $"{Strings.IxroTra.AttachedWorkOrders}" : $"{Strings.IxroTra.Preview}",
                $"{Strings.IxroTra.Delete}"
            };


            DialogHelper.DisplayActionSheet(new SimpleActionSheetViewModel(actions, null, async action =>
            {
                try
                {
                    // Each case is picked by both the index and the bound view model. When only
                    // the multiple-image model is bound, no case matches and only the finally
                    // block runs.
                    switch (action)
                    {
                        case 0 when _documentViewModel != null:
                            await AppNavigation.GoToDocumentWorkOrderPageAsync(_documentViewModel.TransactionType, item as Guid?);
                            break;
                        case 1 when _documentViewModel != null:
                            DialogHelper.CreateAlert(
                                Strings.IxroTra.AreYouSure,
                                Strings.IxroTra.YouWillDeleteTheFilePermanently,
                                Strings.IxroTra.Yes,
                                Strings.IxroTra.No,
                                $"{(DeviceInfo.Platform == DevicePlatform.Android ? "Mdi_" : "")}DeleteOutline",
                                async () =>
                                {
                                    DialogHelper.ShowActivityIndicator();
                                    try
                                    {
                                        // The server delete is awaited before any local row is
                                        // removed, so a thrown error skips the removal.
                                        await _documentViewModel.DeleteDocsAndImages(_documentViewModel.AppId, new[] { (Guid)item });
                                        // Every local row with the matching Guid is removed once
                                        // the server delete has finished.
                                        var items = _documentViewModel.Items.Where(d => d.Guid == (Guid)item).ToList();
                                        foreach (var itemForDelete in items)
                                        {
                                            _documentViewModel.Items.Remove(itemForDelete);
                                        }
                                        // Clearing the selection lets the same row be chosen again
                                        // later.
                                        customListView.SelectedItem = null;
                                    }
                                    catch (Exception)
                                    {
                                        // The rows stay in the list when the delete does not complete.
                                    }
                                    finally
                                    {
                                        DialogHelper.CloseActivityIndicator();
                                    }
                                });
                            break;
                        case 0 when _imageViewModel != null:
                            await AppNavigation.GoToImageDetailsPageAsync((Guid?)item);
                            break;
                        case 1 when _imageViewModel != null:
                            DialogHelper.CreateAlert(
                                Strings.IxroTra.AreYouSure,
                                Strings.IxroTra.YouWillDeleteTheImagePermanently,
                                Strings.IxroTra.Yes,
                                Strings.IxroTra.No,
                                $"{(DeviceInfo.Platform == DevicePlatform.Android ? "Mdi_" : "")}DeleteOutline",
                                async () =>
                                {
                                    DialogHelper.ShowActivityIndicator();
                                    try
                                    {
                                        // The image branch follows the document branch: the delete
                                        // is awaited first, then a snapshot of matching rows is
                                        // taken and each one is removed.
                                        await _imageViewModel.DeleteDocsAndImages(_imageViewModel.AppId, new[] { (Guid)item });
                                        var items = _imageViewModel.Items.Where(i => i.Guid == (Guid)item).ToList();
                                        foreach (var itemForDelete in items)
                                        {
                                            _imageViewModel.Items.Remove(itemForDelete);
                                        }
                                        customListView.SelectedItem = null;
                                    }
                                    catch (Exception)
                                    {
                                        // The rows stay in the list when the delete does not complete.
                                    }
                                    finally
                                    {
                                        DialogHelper.CloseActivityIndicator();
                                    }
                                });
                            break;
                    }
                }
                finally
                {
                    // Whatever action ran, this restores the list, the back button and the menu
                    // flag so the next long press is accepted.
                    _isShowingContextMenu = false;
                    customListView.IsEnabled = true;
                    NavigationPage.SetHasBackButton(this, true);
                }
            }));
        }
        catch
        {
            // If showing the sheet throws, the callback never runs, so the same state is restored
            // here.
            _isShowingContextMenu = false;
            customListView.IsEnabled = true;
            NavigationPage.SetHasBackButton(this, true);
        }


    }
    private async void CustomListView_SelectionChanged(object? sender, ItemSelectionChangedEventArgs e)
    {
        // While several items are being selected, no navigation happens.
        if (_isMultiSelected)
            return;
        // Setting SelectedItem to null at the end raises this event again, and this check makes
        // that second call return at once.
        if (customListView.SelectedItem == null)
            return;
        if (this._documentViewModel != null)
        {
            // Documents open the PDF page and images open the details page; in both cases the
            // selected value is passed as a Guid.
            await AppNavigation.GoToDocumentPdfPageAsync((Guid?)customListView.SelectedItem);
        }
        else if (this._imageViewModel != null)
        {
            await AppNavigation.GoToImageDetailsPageAsync((Guid?)customListView.SelectedItem);
        }
        // Clearing the selection after navigation lets the same row be tapped again.
        customListView.SelectedItem = null;
    }

    private void CustomListView_SelectionChanging(object? sender, ItemSelectionChangingEventArgs e)
    {
        // More than one newly added item sets the flag, and SelectionChanged returns early
        // whenever it is set.
        this._isMultiSelected = e.AddedItems.Count > 1;
    }

    private async Task CustomListView_PullToRefresh()
    {
        // Overlapping pulls and pulls while hidden are dropped; `_refreshing` is reset in finally
        // even if a load throws.
        if (_refreshing || !IsVisible)
        {
            return;
        }


        try
        {
            _refreshing = true;

            // Cancelling the previous source first means only the newest refresh keeps a live
            // token.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();

            if (_imageViewModel != null)
                await _imageViewModel.DeleteItemsAndListen(_cancellationTokenSource.Token).ContinueWith(async _ => _imageViewModel != null && await _imageViewModel.LoadAsync(), TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();
            if (_documentViewModel != null)
                await _documentViewModel.DeleteItemsAndListen(_cancellationTokenSource.Token).ContinueWith(async _ => _documentViewModel != null && await _documentViewModel.LoadAsync(), TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();
            if (_multipleImageViewModel != null)
                await _multipleImageViewModel.DeleteItemsAndListen(_cancellationTokenSource.Token).ContinueWith(async _ => _multipleImageViewModel != null && await _multipleImageViewModel.LoadAsync(), TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();

            customListView.SelectedItem = null;
        }
        finally
        {
            _refreshing = false;
        }
    }
    protected override void OnDisappearing()
    {
        // Leaving the page clears the selection, cancels a pending refresh and resets the menu
        // flag.
        base.OnDisappearing();
        customListView.SelectedItem = null;
        _cancellationTokenSource?.Cancel();
        _isShowingContextMenu = false;
    }
    protected override void UnSubscribeMessages()
    {
        // Forwards the unsubscribe to whichever view model is bound; the others are null and are
        // skipped.
        base.UnSubscribeMessages();
        _imageViewModel?.UnSubscribeMessages();
        _multipleImageViewModel?.UnSubscribeMessages();
        _documentViewModel?.UnSubscribeMessages();
    }

    private DataTemplate CreateShimmerItemTemplate()
    {
        return new DataTemplate(() =>
        {
            // Rows split the height 1:1:2 with 15 between them. The first column is fixed at 100,
            // and the rest is shared 0.31/0.19/0.5. For a 400-wide cell, ignoring column spacing,
            // 400 - 32 - 100 = 268, so the title spans about 134 and the subtitle about 83.
            var skeletonGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(new GridLength(0.25, GridUnitType.Star)),
                    new RowDefinition(new GridLength(0.25, GridUnitType.Star)),
                    new RowDefinition(new GridLength(0.5, GridUnitType.Star))
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(100)),
                    new ColumnDefinition(new GridLength(0.31, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.19, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.5, GridUnitType.Star))
                },
                Margin = new Thickness(16, 3, 16, 0),
                BackgroundColor = Colors.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 15
            };

            var thumbnailShimmer = new SfShimmer
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(10, 9, 10, 16)
            };
            Grid.SetRow(thumbnailShimmer, 0);
            Grid.SetColumn(thumbnailShimmer, 0);
            // The thumbnail spans all three rows of the first column.
            Grid.SetRowSpan(thumbnailShimmer, 3);
            thumbnailShimmer.SetValue(VisualElement.BackgroundColorProperty, FindResource("BritetecSteel"));
            skeletonGrid.Children.Add(thumbnailShimmer);

            var titleShimmer = new SfShimmer
            {
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(titleShimmer, 0);
            Grid.SetColumn(titleShimmer, 1);
            // The title covers the two middle columns, while the subtitle below it covers only the
            // first of them, so it is shorter.
            Grid.SetColumnSpan(titleShimmer, 2);
            titleShimmer.SetValue(VisualElement.BackgroundColorProperty, FindResource("BritetecSteel"));
            skeletonGrid.Children.Add(titleShimmer);

            var subtitleShimmer = new SfShimmer
            {
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(subtitleShimmer, 1);
            Grid.SetColumn(subtitleShimmer, 1);
            subtitleShimmer.SetValue(VisualElement.BackgroundColorProperty, FindResource("BritetecSteel"));
            skeletonGrid.Children.Add(subtitleShimmer);

            // The skeleton grid is given to the shimmer as its custom view, so the shimmer effect
            // draws over that layout.
            var itemShimmer = new SfShimmer
            {
                BackgroundColor = Colors.White,
                CustomView = skeletonGrid
            };
            Grid.SetRow(itemShimmer, 0);
            itemShimmer.SetValue(SfShimmer.FillProperty, FindResource("SkeletonBackgroundColor"));

            // Each placeholder row is a fixed 106 high with 16 below it, and it is wrapped in a
            // ViewCell for the list template.
            var itemGrid = new Grid
            {
                RowDefinitions = { new RowDefinition(new GridLength(106)) },
                Margin = new Thickness(0, 0, 0, 16)
            };
            itemGrid.Children.Add(itemShimmer);

            return new ViewCell { View = itemGrid };
        });
    }

    private object FindResource(string key)
    {
        // The page's own resources are searched first, then the application's. The method returns
        // null when the key is in neither or when there is no current application.
        if (Resources.TryGetValue(key, out var value))
            return value;
        return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
    }

}
