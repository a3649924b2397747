/*
 * Code-behind for a warehouse item picker page: a searchable list whose rows open a slide menu for
 * entering a quantity and cost type for the tapped item. Search text drives the list's filter
 * through the view model's SearchPredicate, and the view model can ask for the same filter to be
 * reapplied by sending a "RefreshPage" message. Event handlers are attached when the page appears
 * and detached when it disappears, so each appearance has one set of subscriptions. On iOS the
 * page moves its content above the keyboard; on other platforms dragging, scrolling or pulling the
 * list closes the keyboard instead.
 */
using IxroTra.Modules.Materials.ViewModels;
using IxroTra.Models;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.ListView;
using Microsoft.Maui.Devices;
using Syncfusion.Maui.DataSource.Extensions;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace IxroTra.Modules.Materials.Views.CustomControl;

public partial class WarehouseItemsPage : BasePage
{
    private WarehouseItemsViewModel? ViewModel => BindingContext as WarehouseItemsViewModel;
    public WarehouseItemsPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        MessagingCenter.Subscribe<WarehouseItemsViewModel>(this, "RefreshPage", (viewModel) => OnRefreshPageRequested());
        AttachEvents();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        MessagingCenter.Unsubscribe<WarehouseItemsViewModel>(this, "RefreshPage");
        DetachEvents();
    }


    /// <summary>
    /// On iOS this reads ViewModel without a null check, so the BindingContext must already be a
    /// WarehouseItemsViewModel when the page appears.
    /// </summary>
    private void AttachEvents()
    {
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            this.ViewModel.KeyBoardHelper.KeyboardHeightChanged += OnKeyboardHeightChanged;
        }
        else
        {
            this.WarehouseItemsListView.ItemDragging += OnListViewDragging;
            this.WarehouseItemsListView.ScrollStateChanged += OnListViewScrollStateChanged;
            this.WarehouseItemsPTR.Pulling += OnListViewRefreshing;
        }
    }

    private void DetachEvents()
    {
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            this.ViewModel.KeyBoardHelper.KeyboardHeightChanged -= OnKeyboardHeightChanged;
        }
        else
        {
            this.WarehouseItemsListView.ItemDragging -= OnListViewDragging;
            this.WarehouseItemsListView.ScrollStateChanged -= OnListViewScrollStateChanged;
            this.WarehouseItemsPTR.Pulling -= OnListViewRefreshing;
        }
    }

    private void SearchTextChanged(object sender, TextChangedEventArgs e)
    {
        RefreshFilter(e.NewTextValue);
    }

    private void OnRefreshPageRequested()
    {
        RefreshFilter(SearchBar.Text);
    }

    /// <summary>
    /// The filter delegate is assigned before RefreshFilter so the list is rebuilt with the current
    /// predicate. The empty-results flag is set only when there is search text and no rows remain,
    /// so an empty list with a blank search is not reported as a failed search.
    /// </summary>
    private void RefreshFilter(string searchText)
    {
        this.WarehouseItemsListView.DataSource.Filter = FilterList;
        this.WarehouseItemsListView.DataSource.RefreshFilter();

        if (this.ViewModel is not null)
        {
            this.ViewModel.IsEmptySearchResults = !string.IsNullOrEmpty(searchText) && this.WarehouseItemsListView.DataSource.Items.Count == 0;
        }
    }

    /// <summary>
    /// Keeps a row when the search is blank, when there is no predicate, or when the row is not an
    /// Item; otherwise the view model's predicate decides with the current search bar text.
    /// </summary>
    private bool FilterList(object obj)
    {
        if (this.SearchBar is not null && !string.IsNullOrWhiteSpace(this.SearchBar.Text))
        {
            if (this.ViewModel?.SearchPredicate is not null && obj is Item item)
            {
                return this.ViewModel.SearchPredicate(item, this.SearchBar.Text);
            }
        }
        return true;
    }

    /// <summary>
    /// Each tap starts a new entry: quantity goes back to 1, the phase is cleared, and the cost
    /// type comes from the default phase, or is null if there is none.
    /// </summary>
    private void WarehouseItemsListView_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        if (this.ViewModel != null)
        {
            this.ViewModel.SelectedItem = e.DataItem as Item;
            this.ViewModel.ItemQuantity = 1M;
            this.ViewModel.ShowSlideMenu = true;
            this.ViewModel.Phase = null;
            this.ViewModel.CostTypeCode = this.ViewModel.DefaultPhaseForMaterial?.CostTypeCode;
            this.ViewModel.CostTypeDescription = this.ViewModel.DefaultPhaseForMaterial?.CostTypeDescription;
        }

        SearchBar.Unfocus();
    }

    /// <summary>
    /// Steps the quantity down by one; the entry loses focus first so its pending text does not
    /// overwrite the new value.
    /// </summary>
    private void OnReduceQuantity(object sender, EventArgs args)
    {
        const int SCALE_FACTOR = 1;

        this.ItemQuantityText.Unfocus();
        this.ViewModel.ItemQuantity = (this.ViewModel?.ItemQuantity - SCALE_FACTOR).Value;

    }

    /// <summary>
    /// The entry and the view model are both set, so the display matches the stored quantity.
    /// </summary>
    private void OnIncreaseQuantity(object sender, EventArgs args)
    {
        this.ItemQuantityText.Unfocus();
        double value = (double)this.ViewModel?.ItemQuantity + 1;
        ItemQuantityText.Value = Math.Abs(value) < 0.00001 ? 0 : value; // Resolves the issue for positive 0
        this.ViewModel.ItemQuantity = (decimal)value;
    }

    /// <summary>
    /// Only negative values are checked. For -12345678.5 the whole part is 12345678, eight digits,
    /// which is over seven, so the old value is put back and the cursor moved to the end.
    /// </summary>
    private async void ItemQuantityText_ValueChanged(object sender, Syncfusion.Maui.Inputs.NumericEntryValueChangedEventArgs eventArgument)
    {
        if (eventArgument.NewValue.HasValue && eventArgument.NewValue.ToString().Contains('-'))
        {
            if (Decimal.Truncate(Math.Abs(Decimal.Parse(eventArgument.NewValue.ToString()))).ToString().Length > 7)
            {
                await Task.Delay(50);
                ItemQuantityText.Value = eventArgument.OldValue;
                Dispatcher.Dispatch(() => ItemQuantityText.CursorPosition = ItemQuantityText.Value.ToString().Length);
            }
        }
    }

    private void CloseSlideMenuEventHandler(object sender, EventArgs e)
    {
        SearchBar.Unfocus();
        if (this.ViewModel is not null)
        {
            this.ViewModel.ExtraWork = false;
            this.ViewModel.ShowSlideMenu = false;
        }
    }

    private void OpenSlideMenuEventHandler(object sender, TappedEventArgs e)
    {
        if (this.ViewModel is not null)
        {
            this.ViewModel.ShowSlideMenu = true;
        }
    }

    /// <summary>
    /// A keyboard of height 300 gives both views a bottom margin of 280; with the keyboard hidden
    /// (0) the list keeps 15 and the slide menu 0.
    /// </summary>
    private void OnKeyboardHeightChanged(double keyboardHeight)
    {
        var listViewMargin = keyboardHeight > 0 ? keyboardHeight - 20 : 15;
        var slideMenuMargin = keyboardHeight > 0 ? keyboardHeight - 20 : 0;
        this.WarehouseItemsListView.Margin = new Thickness(0, 0, 0, listViewMargin);
        this.SlideMenuScrollView.Margin = new Thickness(0, 0, 0, slideMenuMargin);
    }

    private void ItemQuantityText_Focused(object sender, FocusEventArgs e)
    {
        var entry = sender as Syncfusion.Maui.Inputs.SfNumericEntry;

        if (entry is null)
        {
            return;
        }

        // After a 50 ms delay, on the UI thread, the cursor goes to the end of the text with
        // nothing selected.
        Task.Delay(50).ContinueWith(_ => Dispatcher.Dispatch(() =>
        {
            entry.CursorPosition = entry.Value.ToString().Length;
            entry.SelectionLength = 0;
        }));

        if (entry.IsFocused)
        {

            // A displayed "-0" is replaced by a plain 0.
            if (entry.Value.ToString() == "-0")
            {
                entry.Value = double.Parse("0");

            }
        }
    }

    private void Tapped_Outside(object sender, EventArgs args)
    {
        DismissKeyboard();
    }

    private void OnListViewDragging(object sender, ItemDraggingEventArgs e)
    {
        DismissKeyboard();
    }

    private void OnListViewScrollStateChanged(object sender, ScrollStateChangedEventArgs e)
    {
        if (e.ScrollState == ListViewScrollState.Scrolling)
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
        this.SearchBar?.Unfocus();
    }

    /// <summary>
    /// Returning true consumes the back press; the view model's close command runs instead of the
    /// default navigation.
    /// </summary>
    public override bool OnBackButtonPressedCallback()
    {
        this.ViewModel?.CloseImageClickedCommand.Execute(null);
        return true;
    }
}
