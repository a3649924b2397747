namespace IxroTra.Modules.CustomItems.Views.CustomControl;

using CommunityToolkit.Mvvm.Input;

using IxroTra.Modules.CustomItems.ViewModels;


/// <summary>
/// CustomItemListItemCell class.
/// </summary>
public partial class CustomItemListItemCell : ContentView
{
    public static readonly BindableProperty EditCommandProperty = BindableProperty.Create(
        nameof(EditCommand),
        typeof(RelayCommand<CustomItemListItemCellViewModel>),
        typeof(CustomItemListItemCell));

    public CustomItemListItemCell()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Gets ViewModel.
    /// </summary>
    public CustomItemListItemCellViewModel ViewModel
    {
        get
        {
            return this.Content.BindingContext as CustomItemListItemCellViewModel;
        }
    }

    public RelayCommand<CustomItemListItemCellViewModel> EditCommand
    {
        get => (RelayCommand<CustomItemListItemCellViewModel>)this.GetValue(EditCommandProperty);
        set => this.SetValue(EditCommandProperty, value);
    }

    private async void Handle_DisplayMaskLabel_Tapped(object sender, EventArgs e)
    {
        // Spec 038: Do not allow editing in history mode.
        if (this.ViewModel is { } viewModel && !viewModel.HistoryNavigation)
        {
            this.ViewModel.DisplayMaskPlaceHolder = false;
            this.ViewModel.IsAmountFieldInEditMode = true;
            // The short delay lets the entry bound to IsAmountFieldInEditMode appear before Focus
            // is called.
            await Task.Delay(50);
            this.AmountValueText.Focus();
        }
    }

    private void Handle_DisplayMask_Unfocused(object sender, FocusEventArgs e)
    {
        // Spec 038: Do not allow editing in history mode.
        if (this.ViewModel is { HistoryNavigation: false, })
        {
            if (sender is not Entry entry)
            {
                return;
            }

            // Removes trailing zeros only when there is a '.', so "1.500" becomes "1.5" and "100"
            // is left alone.
            if (entry.Text.Contains('.'))
            {
                entry.Text = entry.Text.TrimEnd('0');
            }

            // Drops a separator left with no decimals after the trim above, so "2.00" ends as "2".
            if (entry.Text.EndsWith("."))
            {
                entry.Text = entry.Text.TrimEnd('.');
            }

            this.ViewModel.DisplayMaskPlaceHolder = this.ViewModel.AmountValue == decimal.Zero;
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                this.ViewModel.IsAmountFieldInEditMode = false;
            }
            else
            {
                // On non-Android platforms the field stays in edit mode if focus is still on the
                // entry.
                this.ViewModel.IsAmountFieldInEditMode = this.AmountValueText.IsFocused;

                if (this.ViewModel.IsAmountFieldInEditMode)
                {
                    this.AmountValueText.Focus();
                }
            }
        }
    }

    private void Handle_DateValue_Tapped(object sender, EventArgs e)
    {
        this.OnCalenderTapped();
    }

    private void CalendarIcon_Tapped(object sender, EventArgs e)
    {
        this.OnCalenderTapped();
    }

    private void OnCalenderTapped()
    {
        // Spec 038: Do not allow editing in history mode.
        if (this.ViewModel is not { } viewModel || viewModel.HistoryNavigation)
        {
            return;
        }

        this.ViewModel.DateValueMaskPlaceHolder = false;

        // With no stored date, today is written to the view model so the picker opens on a value.
        DateTime dateValue = viewModel.DateValue ?? DateTime.Today;
        if (!viewModel.DateValue.HasValue)
        {
            viewModel.DateValue = dateValue;
        }

        // Opens the native picker by simulating a click on the platform view. This does nothing if
        // the handler is not an IDatePickerHandler; off Android the picker takes focus instead.
#if ANDROID
        var platformPicker = this.WorkDatePicker.Handler as Microsoft.Maui.Handlers.IDatePickerHandler;
        platformPicker?.PlatformView.PerformClick();
#else
        WorkDatePicker.Focus();
#endif
    }

    private async void AmountValueText_Focused(object sender, FocusEventArgs e)
    {
        // A "-0" entered earlier is shown as "0" once editing starts.
        if (this.AmountValueText.Text == "-0")
        {
            this.AmountValueText.Text = "0";
        }

        // Important, to set the cursor at the text end position in entry, otherwise gets placed anywhere based on where the tap is happened within the Entry control
        await Task.Delay(TimeSpan.FromMilliseconds(50));
        this.AmountValueText.CursorPosition = this.AmountValueText.Text.Length;
        this.AmountValueText.SelectionLength = 0;
    }

    /// <summary>
    /// Guards the amount entry: rejects more than 14 integer digits, strips leading zeros while
    /// focused, trims one character when the text breaks the display mask, and restores "0" when
    /// cleared. Only rows whose Type is "amount" (any case) are checked.
    /// </summary>
    private void AmountValueText_ValueChanged(object sender, TextChangedEventArgs e)
    {                
        if (sender is not Entry entry
            || this.ViewModel == null
            || !this.ViewModel.Type.Equals("amount", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        var newText = e.NewTextValue ?? string.Empty;
        var oldText = e.OldTextValue ?? string.Empty;

        // Reverts to the previous text once the part before the first '.' passes 14 digits. The
        // entry.Text check skips the event raised by that revert.
        if (newText.Split('.')[0].Length > 14 
            && entry.Text != oldText)
        {
            this.SetAmountValue(oldText);
            return;
        }

        string currentText = entry.Text ?? string.Empty;
        bool isZero = currentText == "0";
        
        if (entry.IsFocused && currentText.StartsWith('0') && currentText.Length > 1)
        {
            currentText = currentText.TrimStart('0');
        }

        // With no mask length or an invalid mask, any growth of a non-"0" value resets the field
        // and shows the invalid-mask popup. Deletions still go through, so the user can clear the
        // value.
        if (!isZero && this.ViewModel.DisplayMaskLength == 0 || (!isZero && this.ViewModel.IsValidDisplayMask is false))
        {
            if (!string.IsNullOrEmpty(oldText) && oldText.Length < newText.Length)
            {
                // prevent amount update similar to specified mask
                this.ResetEntry(entry);
                return;
            }
        }

        bool isDecimalPresent = currentText.Contains('.');
        // The mask check runs on the text after leading zeros are trimmed. With no '.', the limit
        // is DisplayMaskSubstringLength. With a '.', the whole length is capped by
        // DisplayMaskLength and the decimals by DisplayMaskDecimalLength.
        bool isValueExceedingDisplayMaskLength = this.ViewModel.DisplayMaskLength > 0 && !isDecimalPresent && (currentText.Length > this.ViewModel.DisplayMaskSubstringLength);
        bool isValueExceedingDisplayDecimalLength = isDecimalPresent && currentText.Length > this.ViewModel.DisplayMaskLength;
        // Split('.')[1] exists here because isDecimalPresent is true. If DisplayMaskDecimalLength
        // is 2, "12.345" trims to "12.34".
        bool isDecimalValueExceedingDisplayDecimalMask = isDecimalPresent && (currentText.Split('.')[1].Length > this.ViewModel.DisplayMaskDecimalLength);
        bool hasExtraSeparators = currentText.Count(c => c == '.') > 1;
        bool hasLeadingZeroRepetition = currentText.StartsWith("00");
        bool isDisplayMaskDecimalLengthZeroAndHasTrailingDecimalSeparator = this.ViewModel.DisplayMaskDecimalLength == 0 && currentText.EndsWith('.');

        if (isValueExceedingDisplayMaskLength
            || isValueExceedingDisplayDecimalLength
            || isDecimalValueExceedingDisplayDecimalMask
            || hasExtraSeparators
            || isDisplayMaskDecimalLengthZeroAndHasTrailingDecimalSeparator)
        {
            // Each failing change drops only the last character. The next TextChanged checks the
            // result again, so repeated trims run until the text fits.
            var trimmedText = currentText.Length > 0 ? currentText[..^1] : string.Empty;

            // Skips the dispatch when the trimmed text already matches, which stops a loop of
            // identical updates.
            if (entry.Text != trimmedText)
            {
                this.SetAmountValue(trimmedText);
            }
        }
        else if(hasLeadingZeroRepetition && currentText.Length > 0)
        {
            var trimmedText = currentText[..^1];
            if (entry.Text != trimmedText)
            {
                this.SetAmountValue(trimmedText);
            }
        }
        else if (this.ViewModel.IsValidDisplayMask && string.IsNullOrEmpty(currentText) && entry.Text != "0" )
        {
            // An emptied field under a valid mask is set back to "0", never left blank.
            this.SetAmountValue("0");
        }
    }

    private void SetAmountValue(string text)
    {
        // The write is dispatched and not done inline because it changes the same Entry whose
        // TextChanged handler is still running.
        _ = this.AmountValueText.Dispatcher.Dispatch(() =>
            {
                this.AmountValueText.Text = text;
            });
    }

    private void ResetEntry(Entry entry)
    {
        entry.Text = "0";
        entry.Unfocus();
        this.ViewModel.KeyBoardHelper.HideKeyboard();
        this.ViewModel.Raise_InvalidMaskFound_Popup();
    }

    /// <summary>
    /// Not blocked by HistoryNavigation, since the amount stays editable for history entries.
    /// </summary>
    private async void AmountField_Tapped(object sender, TappedEventArgs e)
    {
        // Spec 038: Allow editing in history mode.
        if (this.ViewModel is null)
        {
            return;
        }

        this.ViewModel.IsAmountFieldInEditMode = true;
        await Task.Delay(50);
        this.AmountValueText.Focus();
    }
}
