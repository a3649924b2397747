/*
 * Code-behind for a searchable list page that forwards search-bar text to its view model and swaps
 * the list's ItemsSource between the full list and search results. Handlers are attached in
 * OnAppearing and detached in OnDisappearing, so they are live only while the page is shown. Both
 * methods branch on the platform the same way, so each subscription has a matching removal. On
 * iOS, keyboard height moves the pull-to-refresh margin and a tap on the grid hides the keyboard.
 * Elsewhere, dragging, scroll-dragging or pulling the list unfocuses the search bar.
 */
using Microsoft.Maui.Controls.Xaml;
using IxroTra.Modules.Workorder.ViewModels;
using Syncfusion.Maui.PullToRefresh;
using Microsoft.Maui.Devices;
using System;
using System.Linq;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.ListView;

namespace IxroTra.Modules.Workorder.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CreateNewWOLandingPage : BasePage
{
    public CreateNewWOLandingPage()
    {
        InitializeComponent();
        SetValue(NavBarHasShadowProperty, false);
        // The field initializer has already created the recognizer. Its Tapped handler is
        // subscribed only on iOS, so on other platforms a tap on the grid does nothing.
        ParentGrid.GestureRecognizers.Add(_tapGestureRecognizer);
    }

    private readonly TapGestureRecognizer _tapGestureRecognizer = new();

    private CreateNewWOLandingViewModel ViewModel => BindingContext as CreateNewWOLandingViewModel;

    protected override void OnAppearing()
    {
        base.OnAppearing();
        AttachEvents();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        DetachEvents();
    }

    private void AttachEvents()
    {
        // If the BindingContext is not this view model when the page appears, no handlers are
        // attached.
        if (ViewModel is null) return;
        ViewModel.DialerOpened += Handle_DialerOpened;
        SearchBar.TextChanged += SearchTextChanged;
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            ViewModel.KeyBoardHelper.KeyboardHeightChanged += OnKeyboardHeightChanged;
            _tapGestureRecognizer.Tapped += ParentGrid_Tapped;
        }
        else
        {
            CreateNewWOListView.ItemDragging += OnListViewDragging;
            CreateNewWOListView.ScrollStateChanged += OnListViewScrollStateChanged;
            PullToRefresh.Pulling += OnListViewRefreshing;
        }
    }

    private void DetachEvents()
    {
        if (ViewModel is null) return;
        ViewModel.DialerOpened -= Handle_DialerOpened;
        SearchBar.TextChanged -= SearchTextChanged;

        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            ViewModel.KeyBoardHelper.KeyboardHeightChanged -= OnKeyboardHeightChanged;
            _tapGestureRecognizer.Tapped -= ParentGrid_Tapped;
            // Restores the 15-unit bottom margin that OnKeyboardHeightChanged uses when no
            // keyboard is shown.
            PullToRefresh.Margin = new Thickness(0, 0, 0, 15);
        }
        else
        {
            CreateNewWOListView.ItemDragging -= OnListViewDragging;
            CreateNewWOListView.ScrollStateChanged -= OnListViewScrollStateChanged;
            PullToRefresh.Pulling -= OnListViewRefreshing;
        }
    }

    private void OnKeyboardHeightChanged(double keyboardHeight)
    {
        // A keyboard height of 300 gives a bottom margin of 285. A height of 0 gives 15.
        PullToRefresh.Margin = keyboardHeight > 0 ? new Thickness(0, 0, 0, keyboardHeight - 15) : new Thickness(0, 0, 0, 15);
    }

    private void Handle_DialerOpened()
    {
        SearchBar.Unfocus();
    }

    private int _searchVersion;

    private async void SearchTextChanged(object sender, TextChangedEventArgs e)
    {
        if (ViewModel is null) return;
        // The counter also goes up for empty text, so clearing the box makes any pending search
        // result stale.
        var version = ++_searchVersion;
        ViewModel.SearchBarText = e.NewTextValue;
        if (string.IsNullOrEmpty(e.NewTextValue))
        {
            UpdateSearch(isSearchTextEmpty: true);
            // Empty text restores the full list straight away, without awaiting a search.
            CreateNewWOListView.ItemsSource = ViewModel.ItemList;
        }
        else
        {
            UpdateSearch(isSearchTextEmpty: false);
            // The handler awaits here, so events that arrive later can finish first. Only the
            // most recent search updates the list.
            var results = await ViewModel.SearchTotalList();
            // A stale call also returns before the flags below are set, so the newer call sets
            // them.
            if (version != _searchVersion) return;
            ViewModel.SearchListInChunks = results;
            CreateNewWOListView.ItemsSource = ViewModel.SearchListInChunks;
        }

        ViewModel.IsEmptySearchResults = !string.IsNullOrEmpty(e.NewTextValue) && ViewModel.TotalSitesListAfterSearch.Count == 0;
        // Checks whichever list was just bound: ItemList for empty text, SearchListInChunks
        // otherwise.
        ViewModel.HasSites = (string.IsNullOrEmpty(e.NewTextValue) && ViewModel.ItemList.Any()) || (!string.IsNullOrEmpty(e.NewTextValue) && ViewModel.SearchListInChunks.Any());
    }

    private void UpdateSearch(bool isSearchTextEmpty)
    {
        ViewModel.IsSearchTextEmpty = isSearchTextEmpty;
        // Resets the post-search list and its loaded count before every text change, so each
        // search starts from zero.
        ViewModel.TotalSitesListAfterSearch.Clear();
        ViewModel.CurrentlyLoadedSitesCountAfterSearch = 0;
    }

    private void ParentGrid_Tapped(object sender, TappedEventArgs e)
    {
        ViewModel.KeyBoardHelper.HideKeyboard();
    }

    private void OnListViewDragging(object sender, ItemDraggingEventArgs e)
    {
        DismissKeyboard();
    }

    private void OnListViewScrollStateChanged(object sender, ScrollStateChangedEventArgs e)
    {
        // Only the Dragging state dismisses the keyboard. Other scroll states leave focus alone.
        if (e.ScrollState == ListViewScrollState.Dragging)
        {
            DismissKeyboard();
        }
    }

    private void OnListViewRefreshing(object sender, EventArgs e)
    {
        DismissKeyboard();
    }

    private void DismissKeyboard()
    {
        SearchBar?.Unfocus();
    }
}
