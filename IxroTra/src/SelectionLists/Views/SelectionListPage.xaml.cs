/*
 * Code-behind for a page that shows either a single-select or a multi-select list under a search
 * bar. A change in the search text, or an "UpdateEmptySearchResults" message from the view model,
 * re-runs a filter on the list chosen by the view model's IsMultiSelect and then sets
 * IsEmptySearchResults. Event handlers are attached on appearing and detached on disappearing. On
 * iOS the only handler adjusts the list margins for the keyboard height; on other platforms there
 * are drag, scroll and pull handlers. Taps, drags, flings, pulls and taps outside the list all
 * unfocus the search bar, and back presses go to the view model's BackCommand.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics.Text;
using IxroTra.CustomControls;
using IxroTra.MVVM.Views.Base;
using IxroTra.SelectionLists.ViewModels;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.PullToRefresh;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace IxroTra.SelectionLists.Views;

/// <summary>
/// A page that presents a list of selectable items to the user.
/// </summary>
public partial class SelectionListPage : BasePage
{
    /// <summary>
    /// Instantiates a new <see cref="SelectionListPage"/>.
    /// </summary>
    public SelectionListPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Is null when the BindingContext is not a SelectionListViewModel; RefreshFilter and
    /// FilterList check for that, while the other handlers call through it directly.
    /// </summary>
    private SelectionListViewModel ViewModel => BindingContext as SelectionListViewModel;

    /// <summary>
    /// The appearing life-cycle event
    /// </summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Paired with the Unsubscribe in OnDisappearing, so a hidden page gets no messages and
        // reappearing does not subscribe a second time.
        MessagingCenter.Subscribe<SelectionListViewModel>(this, "UpdateEmptySearchResults",
            _ => { OnRefreshPageRequested(); });
        AttachEvents();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        MessagingCenter.Unsubscribe<SelectionListViewModel>(this, "UpdateEmptySearchResults");
        DetachEvents();
    }

    private void AttachEvents()
    {
        // DetachEvents repeats this same platform branch so that each += here has a matching -=
        // there.
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            ViewModel.KeyBoardHelper.KeyboardHeightChanged += OnKeyboardHeightChanged;
        }
        else
        {
            CreateEditListView.ItemDragging += OnListViewDragging;
            CreateEditListView.ScrollStateChanged += OnListViewScrollStateChanged;
            PullToRefreshSingleList.Pulling += OnListViewRefreshing;

            CreateEditMultiSelectListView.ItemDragging += OnListViewDragging;
            CreateEditMultiSelectListView.ScrollStateChanged += OnListViewScrollStateChanged;
            PullToRefreshMultiList.Pulling += OnListViewRefreshing;
        }
    }

    private void DetachEvents()
    {
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            ViewModel.KeyBoardHelper.KeyboardHeightChanged -= OnKeyboardHeightChanged;
        }
        else
        {
            CreateEditListView.ItemDragging -= OnListViewDragging;
            CreateEditListView.ScrollStateChanged -= OnListViewScrollStateChanged;
            PullToRefreshSingleList.Pulling -= OnListViewRefreshing;

            CreateEditMultiSelectListView.ItemDragging -= OnListViewDragging;
            CreateEditMultiSelectListView.ScrollStateChanged -= OnListViewScrollStateChanged;
            PullToRefreshMultiList.Pulling -= OnListViewRefreshing;
        }
    }

    private void OnKeyboardHeightChanged(double keyboardHeight)
    {
        if (keyboardHeight > 0)
        {
            // The bottom margin of both lists is the keyboard height minus 20, which lifts the
            // lists above the keyboard; a 300 keyboard gives a margin of 280. A height of 0 or
            // less resets both margins to zero.
            Thickness thickness = new(0, 0, 0, keyboardHeight - 20);
            PullToRefreshSingleList.Margin = thickness;
            PullToRefreshMultiList.Margin = thickness;
        }
        else
        {
            PullToRefreshSingleList.Margin = Thickness.Zero;
            PullToRefreshMultiList.Margin = Thickness.Zero;
        }
    }

    /// <summary>
    /// The text changed event
    /// </summary>
    private void SearchTextChanged(object sender, TextChangedEventArgs e)
    {
        RefreshFilter(e.NewTextValue);
    }

    private void OnRefreshPageRequested()
    {
        // Passes the current search bar text, so a message from the view model re-applies the
        // filter without any change to the text.
        RefreshFilter(SearchBar.Text);
    }

    private void RefreshFilter(string searchText)
    {
        if (ViewModel == null)
        {
            return;
        }

        // Only the list that matches the current mode is filtered.
        var sfListView = ViewModel.IsMultiSelect ? CreateEditMultiSelectListView : CreateEditListView;
        sfListView.DataSource.Filter = FilterList;
        sfListView.DataSource.RefreshFilter();
        // Empty results are flagged only when there is search text. For example, "abc" with no
        // matching items sets true, while "" with no items sets false.
        ViewModel.IsEmptySearchResults = !string.IsNullOrEmpty(searchText) && sfListView.DataSource.Items.Count == 0;
    }

    /// <summary>
    /// Used as the filter predicate for the data source; it reads the search bar text directly.
    /// Returns true, so the item is shown, when there is no search bar, when the text is null or
    /// whitespace, when the view model has no SearchPredicate, or when the object is not a
    /// SelectableListItemViewModel. In every other case SearchPredicate decides, given the wrapped
    /// Item and the text.
    /// </summary>
    private bool FilterList(object obj)
    {
        if (SearchBar != null)
        {
            if (!string.IsNullOrWhiteSpace(SearchBar.Text))
            {
                if (ViewModel?.SearchPredicate != null)
                {
                    if (obj is SelectableListItemViewModel i)
                    {
                        return ViewModel.SearchPredicate.Invoke(i.Item, SearchBar.Text);
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// The item tapped event
    /// </summary>
    private void OnItemTapped(object sender, ItemTappedEventArgs args)
    {
        // Only record rows run the selection command; taps on other item types, such as headers,
        // still close the keyboard.
        if (args.ItemType == ItemType.Record)
        {
            ViewModel.ItemSelectedCommand.Execute(args.DataItem);
        }

        DismissKeyboard();
    }

    /// <summary>
    /// The multi select item tapped event
    /// </summary>
    private void OnMultiSelectItemTapped(object sender, ItemTappedEventArgs args)
    {
        ViewModel.MultiSelectItemSelectedCommand.Execute(args.DataItem);

        DismissKeyboard();
    }

    private void OnListViewDragging(object sender, ItemDraggingEventArgs e)
    {
        DismissKeyboard();
    }

    private void OnListViewScrollStateChanged(object sender, ScrollStateChangedEventArgs e)
    {
        // Only a fling closes the keyboard; every other scroll state leaves it open.
        if (e.ScrollState == ListViewScrollState.Fling)
        {
            DismissKeyboard();
        }
    }

    private void OnListViewRefreshing(object sender, EventArgs e)
    {
        DismissKeyboard();
    }

    /// <summary>
    /// The tapped outside event
    /// </summary>
    private void Tapped_Outside(object sender, TappedEventArgs e)
    {
        DismissKeyboard();
    }

    private void DismissKeyboard()
    {
        // Each handler on this page closes the on-screen keyboard by unfocusing the search bar.
        SearchBar?.Unfocus();
    }

    /// <summary>
    /// The back button pressed event
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        ViewModel?.BackCommand.Execute(null);
        // Returning true marks the back press as handled, so the default back navigation does not
        // run and navigation is left to BackCommand.
        return true;
    }
}
