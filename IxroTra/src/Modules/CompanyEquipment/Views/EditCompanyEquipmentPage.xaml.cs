using IxroTra.Modules.CompanyEquipment.ViewModels;
using IxroTra.MVVM.Views.Base;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.Inputs;


namespace IxroTra.Modules.CompanyEquipment.Views;

public partial class EditCompanyEquipmentPage : BasePage
{
    public EditCompanyEquipmentViewModel ViewModel => BindingContext as EditCompanyEquipmentViewModel;

    public EditCompanyEquipmentPage(EditCompanyEquipmentViewModel viewModel)
    {
        InitializeComponent();
    }

    public override bool OnBackButtonPressedCallback()
    {
        ViewModel?.CloseImageClickedCommand?.Execute(null);

        // Returning true marks the back press as handled, so closing goes only through the view
        // model command.
        return true;
    }

    void OnReduceHours(object sender, EventArgs args)
    {
        HoursText.Unfocus();
        // The step is based on the view model's HoursUsed, not on the entry's current text.
        HoursText.Value = (double)ViewModel?.HoursUsed - 1;
    }

    void OnIncreaseHours(object sender, EventArgs args)
    {
        HoursText.Unfocus();
        HoursText.Value = (double)ViewModel?.HoursUsed + 1;
    }

    private async void HoursText_ValueChanged(object sender, NumericEntryValueChangedEventArgs eventArgument)
    {
        var number = eventArgument.NewValue;
        if (number.HasValue)
        {
            var numberString = number.ToString();
            // Only negative values are length-checked. Positive values of any length pass through
            // unchanged.
            if (numberString.Contains("-"))
            {
                // Counts digits of the integer part only. For -12345678.5 the truncated absolute
                // value is 12345678, which has 8 digits, so the edit is reverted. -1234567 has 7
                // digits and is kept.
                var numberLength = Math.Truncate(Math.Abs(number.Value)).ToString("F0").Length;
                if (numberLength > 7)
                {
                    // The revert is applied after a short delay rather than immediately inside the
                    // change handler.
                    await Task.Delay(50);
                    this.HoursText.Value = eventArgument.OldValue;
                    Dispatcher.Dispatch(() =>
                    {
                        // Puts the cursor after the restored value, run through the dispatcher.
                        this.HoursText.CursorPosition = this.HoursText.Value.ToString().Length;
                    });
                }
            }
        }
    }

    void CalendarIcon_Tapped(object sender, EventArgs e)
    {
        WorkDatePicker.Focus();
#if ANDROID
        if (WorkDatePicker.Handler is IDatePickerHandler handler)
        {
            handler.PlatformView.PerformClick();
        }
#endif
        ViewModel.BorderlessDatePicker = WorkDatePicker;
    }

    void CloseDatePicker_OnTappedOutside(object sender, TappedEventArgs e)
    {
        if (this.WorkDatePicker.IsFocused)
        {
            this.WorkDatePicker.Unfocus();
        }
    }

    private void HoursText_Focused(object sender, FocusEventArgs e)
    {
        var entry = sender as SfNumericEntry;
        if (entry != null)
        {
            Task.Delay(50).ContinueWith(a => Dispatcher.Dispatch(() =>
            {
                // Puts the cursor at the end with no selection shortly after focus.
                entry.CursorPosition = entry.Value.ToString().Length;
                entry.SelectionLength = 0;
            }));
        }
    }
}
