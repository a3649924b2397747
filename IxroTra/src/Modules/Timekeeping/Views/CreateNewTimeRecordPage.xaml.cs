/*
 * Filters the work-order list on this page by search text and, on iOS only, moves the list's
 * bottom margin to follow the keyboard. The keyboard handler is subscribed to the view model's
 * KeyBoardHelper when the page appears and removed when it disappears. Each search text change
 * installs FilterList as the list's filter, reapplies it and then sets the view model's
 * empty-results flag from the filtered count.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Devices;
using IxroTra.CustomControls;
using IxroTra.Models;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Timekeeping.ViewModels;
using IxroTra.Modules.Timekeeping.Views.CustomControl;
namespace IxroTra.Modules.Timekeeping.Views;

public partial class CreateNewTimeRecordPage
{
    public CreateNewTimeRecordPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Subscribing here and unsubscribing in OnDisappearing keeps one handler attached, so
        // repeated appearances don't stack duplicate calls.
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            (BindingContext as CreateNewTimeRecordViewModel).KeyBoardHelper.KeyboardHeightChanged += OnKeyboardHeightChanged;
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            (BindingContext as CreateNewTimeRecordViewModel).KeyBoardHelper.KeyboardHeightChanged -= OnKeyboardHeightChanged;
        }
    }

    private void OnKeyboardHeightChanged(double keyboardHeight)
    {
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            // The list's bottom margin is 20 less than the keyboard height; for example, a 300
            // keyboard gives a margin of 280, and a closed keyboard gives 15.
            if (keyboardHeight > 0)
            {
                CreateNewTimeRecord_WOListView.Margin = new Thickness(0, 0, 0, keyboardHeight - 20);
            }
            else
            {
                CreateNewTimeRecord_WOListView.Margin = new Thickness(0, 0, 0, 15);
            }
        }
    }

    private void SearchTextChanged(object sender, TextChangedEventArgs e)
    {
        var lvwWorkOrderList = CreateNewTimeRecord_WOListView;
        lvwWorkOrderList.DataSource.Filter = FilterList;
        lvwWorkOrderList.DataSource.RefreshFilter();

        if (BindingContext is CreateNewTimeRecordViewModel viewModel)
        {
            // Set only when text was typed and nothing matched; clearing the box resets it to
            // false even if the list is empty.
            viewModel.IsEmptySearchResults = (!string.IsNullOrEmpty(e.NewTextValue)) && (lvwWorkOrderList.DataSource.Items.Count == 0);
        }
    }

    private bool FilterList(object obj)
    {
        if (obj != null)
        {
            var workOrder = obj as CreateNewTimeRecordListItemCellViewModel;
            // Blank search text, or an item that isn't a list cell view model, lets every item
            // through.
            if (SearchBar == null
                || string.IsNullOrWhiteSpace(SearchBar.Text)
                || workOrder == null)
            {
                return true;
            }

            if (workOrder.WorkOrder is WorkOrder item)
            {
                // Case-insensitive substring match against the job and site description, address
                // and city/state, or the work order code.
                if ((!(item.Job == null)
                    && ((!string.IsNullOrEmpty(item.Job.JobDescription) && item.Job.JobDescription.ToLower().Contains(SearchBar.Text.ToLower()))
                    || (!string.IsNullOrEmpty(item.Job.Address) && item.Job.Address.ToLower().Contains(SearchBar.Text.ToLower()))
                    || (!string.IsNullOrEmpty(item.Job.CityAndState) && item.Job.CityAndState.ToLower().Contains(SearchBar.Text.ToLower()))))
                || (!(item.Site == null)
                    && ((!string.IsNullOrEmpty(item.Site.SiteName) && item.Site.SiteName.ToLower().Contains(SearchBar.Text.ToLower()))
                    || (!string.IsNullOrEmpty(item.Site.Address) && item.Site.Address.ToLower().Contains(SearchBar.Text.ToLower()))
                    || (!string.IsNullOrEmpty(item.Site.CityAndState) && item.Site.CityAndState.ToLower().Contains(SearchBar.Text.ToLower()))))
                    || item.WorkOrderCode.ToLower().Contains(SearchBar.Text.ToLower()))
                {
                    return true;
                }

                return false;
            }

            // Cells without a WorkOrder stay visible.
            return true;
        }

        return false;
    }

    public override bool OnBackButtonPressedCallback()
    {
        var viewModel = BindingContext as CreateNewTimeRecordViewModel;
        viewModel?.BackCommand.Execute(null);

        // Always returns true after running BackCommand.
        return true;
    }
    public void Hide_KeyBoard(object sender, EventArgs arg)
    {
        // Removing focus from the search bar lets the on-screen keyboard close.
        SearchBar.Unfocus();
    }
}
