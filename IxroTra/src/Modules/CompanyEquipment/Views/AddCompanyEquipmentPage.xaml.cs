using System.Runtime.CompilerServices;
using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.ListView;

namespace IxroTra.Modules.CompanyEquipment.Views;

public partial class AddCompanyEquipmentPage : BasePage
{
    public AddCompanyEquipmentPage()
    {
        InitializeComponent();
    }

    private AddCompanyEquipmentViewModel ViewModel => BindingContext as AddCompanyEquipmentViewModel;

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // Handlers are attached on every appearance and removed on disappearance, so each pair
        // must stay symmetric or handlers will stack up.
        AttachEvents();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        DetachEvents();
    }

    private void AttachEvents()
    {
        // On iOS the layout is shifted by the keyboard height. Other platforms instead dismiss the
        // keyboard when the list is dragged, scrolled or pulled to refresh.
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            ViewModel.KeyBoardHelper.KeyboardHeightChanged += OnKeyboardHeightChanged;
        }
        else
        {
            EquipmentListView.ItemDragging += OnListViewDragging;
            EquipmentListView.ScrollStateChanged += OnListViewScrollStateChanged;
            PullToRefresh.Pulling += OnListViewRefreshing;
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
            EquipmentListView.ItemDragging -= OnListViewDragging;
            EquipmentListView.ScrollStateChanged -= OnListViewScrollStateChanged;
            PullToRefresh.Pulling -= OnListViewRefreshing;
        }
    }

    private void OnKeyboardHeightChanged(double keyboardHeight)
    {
        // With the keyboard shown, for example at 300, both the list and the panel get a bottom
        // margin of 280. With it hidden, the list keeps 15 and the panel gets 0.
        var extraHeight = keyboardHeight > 0 ? keyboardHeight - 20 : 0; // Assume 20 as default bottom safe area
        EquipmentListView.Margin = new Thickness(0, 0, 0, keyboardHeight > 0 ? extraHeight : 15);
        SlideMenuScrollView.Margin = new Thickness(0, 0, 0, extraHeight);
    }

    private void SearchTextChanged(object sender, TextChangedEventArgs e)
    {
        // The filter is reassigned and refreshed on each keystroke; an empty or whitespace search
        // lets every item through.
        EquipmentListView.DataSource.Filter = FilterList;
        EquipmentListView.DataSource.RefreshFilter();

        if (ViewModel is not null)
        {
            // The empty-results state is only set when text is present, so clearing the search
            // never shows it.
            ViewModel.IsEmptySearchResults = !string.IsNullOrEmpty(e.NewTextValue) && EquipmentListView.DataSource.Items.Count == 0;
        }
    }

    private bool FilterList(object obj)
    {
        if (SearchBar is not null && !string.IsNullOrWhiteSpace(SearchBar.Text))
        {
            if (ViewModel?.SearchPredicate is not null && obj is AddCompanyEquipmentItemCellViewModel item)
            {
                return ViewModel.SearchPredicate.Invoke(item.CompanyEquipmentItem, SearchBar.Text);
            }
        }

        return true;
    }

    //Triggers when the user uses the "-" button to reduce the value of Hours
    private void OnReduceHours(object sender, EventArgs args)
    {
        HoursText.Unfocus();
        // Unfocus first so that a value still being typed into the entry does not override the
        // stepped value; the new value is HoursUsed minus 1, so 3 becomes 2.
        HoursText.Value = (double)ViewModel?.HoursUsed - 1;
    }

    //Triggers when the user uses the "+" button to increase the value of Hours
    private void OnIncreaseHours(object sender, EventArgs args)
    {
        HoursText.Unfocus();
        HoursText.Value = (double)ViewModel?.HoursUsed + 1;
    }

    private void CloseSlideMenuEventHandler(object sender, EventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        ViewModel.ShowSlideMenu = false;

        SearchBar.Unfocus();
        ViewModel.KeyBoardHelper.HideKeyboard();

        if (WorkDatePicker.IsFocused)
        {
            WorkDatePicker.Unfocus();
        }

        if (HoursText.IsFocused)
        {
            HoursText.Unfocus();
        }
    }

    private void WorkDate_Tapped(object sender, EventArgs e)
    {
        WorkDatePicker.Focus();

        // This gets the platform date picker so that its native dialog opens directly on a tap.
#if ANDROID
        var androidHandler = WorkDatePicker.Handler as Microsoft.Maui.Handlers.IDatePickerHandler;
        androidHandler.PlatformView.PerformClick();
#endif
    }

    private void OpenSlideMenuEventHandler(object sender, TappedEventArgs e)
    {
        ViewModel.ShowSlideMenu = true;
        if (WorkDatePicker.IsFocused)
        {
            WorkDatePicker.Unfocus();
        }
    }

    private async void HoursText_ValueChanged(object sender, Syncfusion.Maui.Inputs.NumericEntryValueChangedEventArgs eventArgument)
    {
        // This only reacts to negative values. The whole-number part of the absolute value, for
        // example 12345678 from -12345678.5, is limited to 7 digits; when it is longer the
        // previous value is put back.
        var value = eventArgument.NewValue.ToString();
        if (value != null && value.Contains('-') && decimal.TryParse(value, System.Globalization.NumberStyles.Float, null, out decimal hoursOutput))
        {
            const int maxLength = 7;
            string truncatedValue = decimal.Truncate(Math.Abs(hoursOutput)).ToString();
            if (truncatedValue.Length > maxLength)
            {
                // The short delay lets the entry finish applying the rejected value before it is
                // overwritten with OldValue.
                await Task.Delay(50);
                HoursText.Value = eventArgument.OldValue;
                // The caret is moved to the end on a later dispatcher pass, after the restored
                // value has been rendered.
                Dispatcher.Dispatch(() =>
                {
                    HoursText.CursorPosition = HoursText.Value.ToString().Length;
                });
            }
        }
    }

    private void HoursText_Focused(object sender, FocusEventArgs e)
    {
        if (sender is Syncfusion.Maui.Inputs.SfNumericEntry entry)
        {
            // The delay lets the entry's own focus handling finish first, then the caret goes to
            // the end with nothing selected. ContinueWith runs off the UI thread, so the update is
            // dispatched back to it.
            Task.Delay(50).ContinueWith((Task argument) =>
            {
                Dispatcher.Dispatch(() =>
                {
                    entry.CursorPosition = entry.Value.ToString().Length;
                    entry.SelectionLength = 0;
                });
            });
        }
    }

    private void SelectItemRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        DismissKeyboard();
    }

    private void ExtraWorkSwitch_StateChanged(object sender, Syncfusion.Maui.Buttons.SwitchStateChangedEventArgs e)
    {
        ViewModel?.KeyBoardHelper.HideKeyboard();
    }

    private void OnListViewDragging(object sender, ItemDraggingEventArgs e)
    {
        DismissKeyboard();
    }

    private void OnListViewScrollStateChanged(object sender, ScrollStateChangedEventArgs e)
    {
        if (e.ScrollState == ListViewScrollState.Dragging)
        {
            DismissKeyboard();
        }
    }

    private void OnListViewRefreshing(object sender, EventArgs e)
    {
        DismissKeyboard();
    }

    private void Tapped_Outside(object sender, TappedEventArgs e)
    {
        DismissKeyboard();
    }

    private void DismissKeyboard()
    {        
        SearchBar?.Unfocus();
    }

    public override bool OnBackButtonPressedCallback()
    {
        ViewModel?.CloseImageClickedCommand.Execute(null);
        // Returning true consumes the back press; closing is left to the view model command.
        return true;
    }
}
