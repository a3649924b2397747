/*
 * Code-behind for a labor edit page that mostly hands state to its EditLaborViewModel. It sizes
 * the phase description for the screen orientation and follows orientation changes only while the
 * page is shown. Tapping hours worked or billing hours sets the view model's edit-mode flag, waits
 * briefly and then focuses the matching numeric entry. The focus and unfocus handlers keep those
 * flags in step with focus differently on Android and elsewhere, move the cursor to the end and
 * turn "-0" into 0. Other handlers trim long numeric input, close the page on back and set billing
 * hours when the extra-work switch changes.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Workorder.ViewModels;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.Inputs;

namespace IxroTra.Modules.Workorder.Views;

public partial class EditLaborPage : BasePage
{
    public EditLaborPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Null when the binding context is missing or is not an EditLaborViewModel.
    /// </summary>
    public EditLaborViewModel ViewModel => this.BindingContext as EditLaborViewModel;

    protected override void OnAppearing()
    {
        base.OnAppearing();

        if (DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape)
        {
            this.PhaseDescription.WidthRequest = 400;
        }
        else
        {
            this.PhaseDescription.WidthRequest = 180;
        }

        // Each appearance adds the handler and each disappearance removes it, so repeated
        // navigation keeps at most one subscription.
        DeviceDisplay.MainDisplayInfoChanged += this.OnMainDisplayInfoChanged;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        DeviceDisplay.MainDisplayInfoChanged -= this.OnMainDisplayInfoChanged;
    }

    private void OnMainDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e)
    {
        if (e.DisplayInfo.Orientation == DisplayOrientation.Landscape)
        {
            this.PhaseDescription.WidthRequest = 400;
        }
        else
        {
            this.PhaseDescription.WidthRequest = 180;
        }
    }

    /// <summary>
    /// While the entry has focus, drops the last character of an invariant-culture value that is
    /// too long and parses it back: "1234" becomes 123 and "12.3456" becomes 12.345. A minus sign
    /// counts toward the length, so "-123" becomes -12.
    /// </summary>
    public async void Handle_ValueChanged(object sender, NumericEntryValueChangedEventArgs e)
    {
        SfNumericEntry Entry = (SfNumericEntry)sender;
        string enteredNumericValue = Convert.ToString(Entry.Value, CultureInfo.InvariantCulture);

        if (Entry.IsFocused)
        {
            if ((!enteredNumericValue.Contains(".") && enteredNumericValue.Length > 3) ||
                (enteredNumericValue.Contains(".") && enteredNumericValue.Length > 6))
            {
                enteredNumericValue = enteredNumericValue.Remove(enteredNumericValue.Length - 1);
                Entry.Value = double.Parse(enteredNumericValue, CultureInfo.InvariantCulture);
            }
        }
    }

    private async void Handle_HoursWorkedValue_Tapped(object sender, EventArgs e)
    {
        if (this.BindingContext is null)
        {
            return;
        }

        ((EditLaborViewModel)this.BindingContext).IsHoursWorkedInEditMode = true;

        // Gives the UI a moment after the edit-mode flag changes before focus is requested.
        await Task.Delay(50);

        this.HoursWorkedText.Focus();
    }

    private void Handle_HoursWorked_Unfocused(object sender, FocusEventArgs e)
    {
        if (this.BindingContext is null)
        {
            return;
        }

        // On Android, losing focus always ends edit mode. On other platforms the flag follows the
        // entry's current focus, and the entry is focused again if it still reports focus.
        switch (DeviceInfo.Platform != DevicePlatform.Android)
        {
            case false:
                ((EditLaborViewModel)this.BindingContext).IsHoursWorkedInEditMode = false;
                break;

            case true:
                ((EditLaborViewModel)this.BindingContext).IsHoursWorkedInEditMode = this.HoursWorkedText.IsFocused;
                if (((EditLaborViewModel)this.BindingContext).IsHoursWorkedInEditMode)
                {
                    this.HoursWorkedText.Focus();
                }

                break;
        }

        ((EditLaborViewModel)this.BindingContext).UpdateBillingHours();
    }


    private void HoursWorkedText_Focused(object sender, FocusEventArgs e)
    {
        // Only non-Android platforms copy focus into the flag here; on Android the tap handler is
        // what sets edit mode.
        switch (DeviceInfo.Platform != DevicePlatform.Android)
        {
            case true:
                ((EditLaborViewModel)this.BindingContext).IsHoursWorkedInEditMode = this.HoursWorkedText.IsFocused;
                break;
        }

        if (sender is SfNumericEntry entry)
        {
            // ContinueWith runs off the UI thread, so the cursor change is dispatched back. It
            // places the caret after the last character with nothing selected, after the 50 ms
            // wait.
            Task.Delay(50).ContinueWith(a =>
            {
                entry.Dispatcher.Dispatch(() =>
                {
                    entry.CursorPosition = entry.Value.ToString().Length;
                    entry.SelectionLength = 0;
                });
            });

            if (entry.IsFocused)
            {
                // A focused entry showing "-0" is reset to plain 0.
                if (entry.Value.ToString() == "-0")
                {
                    entry.Value = double.Parse("0");
                }
            }

        }
    }

    private async void Handle_BillingHours_Tapped(object sender, EventArgs e)
    {
        if (this.BindingContext is null)
        {
            return;
        }

        var viewModel = this.BindingContext as EditLaborViewModel;
        // When billing hours cannot be edited, the tap only hides the keyboard and edit mode stays
        // unchanged.
        if (!viewModel.IsBillingHoursEnabled)
        {
            viewModel.KeyBoardHelper.HideKeyboard();
            return;
        }

        ((EditLaborViewModel)this.BindingContext).IsBillingHoursInEditMode = true;

        await Task.Delay(50);

        this.BillingHoursText.Focus();
    }

    private void Handle_BillingHours_Unfocused(object sender, FocusEventArgs e)
    {
        if (this.BindingContext is null)
        {
            return;
        }

        // Same focus rules as for hours worked, but no billing recalculation follows; the Android
        // branch returns at once.
        switch (DeviceInfo.Platform != DevicePlatform.Android)
        {
            case false:
                ((EditLaborViewModel)this.BindingContext).IsBillingHoursInEditMode = false;
                return;

            case true:
                ((EditLaborViewModel)this.BindingContext).IsBillingHoursInEditMode = this.BillingHoursText.IsFocused;
                if (((EditLaborViewModel)this.BindingContext).IsBillingHoursInEditMode)
                {
                    this.BillingHoursText.Focus();
                }

                break;
        }
    }


    private void BillingHoursText_Focused(object sender, FocusEventArgs e)
    {
        if (this.BindingContext is null)
        {
            return;
        }

        switch (DeviceInfo.Platform != DevicePlatform.Android)
        {
            case true:
                ((EditLaborViewModel)this.BindingContext).IsBillingHoursInEditMode = this.BillingHoursText.IsFocused;
                break;
        }

        if (sender is SfNumericEntry entry)
        {
            Task.Delay(50).ContinueWith(a =>
            {
                entry.Dispatcher.Dispatch(() =>
                {
                    entry.CursorPosition = entry.Value.ToString().Length;
                    entry.SelectionLength = 0;
                });
            });

            if (entry.IsFocused)
            {
                if (entry.Value.ToString() == "-0")
                {
                    entry.Value = double.Parse("0");
                }
            }

        }
    }

    /// <summary>
    /// A tap on the page background closes any open date or time picker.
    /// </summary>
    /// <summary>
    /// A date the user picks becomes the labor's work date (the picker only shows the view
    /// model's date, so binding it does not write back before the labor is loaded).
    /// </summary>
    private void WorkDatePicker_DateSelected(object sender, DateChangedEventArgs e)
    {
        // e.NewDate is nullable, so the pattern skips a cleared date. The inequality check avoids
        // setting the view model's date to the value it already holds.
        if (ViewModel?.Labor is not null && e.NewDate is DateTime date && ViewModel.WorkDate != date)
        {
            ViewModel.WorkDate = date;
        }
    }

    private void OnScreenTapped(object sender, TappedEventArgs e)
    {
        this.WorkDatePicker.Unfocus();
        this.TimeInPicker.Unfocus();
        this.TimeOutPicker.Unfocus();
    }

    /// <summary>
    /// The close command runs with a null parameter. True is returned even when the binding context
    /// is not an EditLaborViewModel and nothing runs.
    /// </summary>
    public override bool OnBackButtonPressedCallback()
    {
        var viewModel = this.BindingContext as EditLaborViewModel;
        viewModel?.CloseImageClickedCommand.Execute(null);
        return true;
    }

    private void ExtraWorkSwitch_StateChanged(object sender, SwitchStateChangedEventArgs e)
    {
        if (this.BindingContext is null)
        {
            return;
        }

        // Open date and time pickers are closed before billing hours change.
        this.WorkDatePicker.Unfocus();
        this.TimeInPicker.Unfocus();
        this.TimeOutPicker.Unfocus();

        if (this.BindingContext is EditLaborViewModel viewModel && viewModel.DisplayExtraWork)
        {
            // Only applies when the view model shows extra work. Turning the switch on keeps
            // billing hours that are already positive, otherwise it copies hours worked: billing 0
            // and worked 2.5 gives 2.5. Turning it off sets billing hours to 0.
            if (e.NewValue.Value)
            {
                viewModel.BillingHours = viewModel.BillingHours > 0 ? viewModel.BillingHours : viewModel.HoursWorked;
            }
            else
            {
                viewModel.BillingHours = 0;
            }
        }
    }
}
