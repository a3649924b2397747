using System;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using IxroTra.Commons;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Tasks.ViewModels;
using Microsoft.Maui.Graphics.Text;
using Syncfusion.Maui.Inputs;

namespace IxroTra.Modules.Tasks.Views;

public partial class AddOrEditTaskPage : BasePage
{

    public AddOrEditTaskViewModel ViewModel => this.BindingContext as AddOrEditTaskViewModel;

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Handlers are attached on appearing and detached on disappearing so repeated navigation
        // never attaches them twice.
        QuantityValue.ValueChanged += this.Handle_QuantityValueChanged;
        QuantityValue.Focused += this.QuantityValue_Focused;
        PriceValue.ValueChanged += this.Handle_ValueChanged;
        PriceValue.Unfocused += this.Handle_Price_Unfocused;
        PriceValue.Focused += this.PriceValue_Focused;
    }
    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        QuantityValue.ValueChanged -= this.Handle_QuantityValueChanged;
        QuantityValue.Focused -= this.QuantityValue_Focused;
        PriceValue.ValueChanged -= this.Handle_ValueChanged;
        PriceValue.Unfocused -= this.Handle_Price_Unfocused;
        PriceValue.Focused -= this.PriceValue_Focused;
    }
    void OnReduceQuantity(object sender, EventArgs args)
    {
        int quantity = 1;
        // Values are compared as whole numbers, so a fractional quantity just above the minimum
        // cannot be stepped down.
        if (Convert.ToInt32(QuantityValue.Value) > Convert.ToInt32(QuantityValue.Minimum))
        {
            // Unfocus first so the step is applied outside an ongoing text edit.
            QuantityValue.Unfocus();
            // The new value is based on the view model quantity, not the control value; if the
            // view model is null the result is null.
            QuantityValue.Value = (double?)(ViewModel?.Quantity - Convert.ToDecimal(quantity));

        }
    }

    void OnIncreaseQuantity(object sender, EventArgs args)
    {
        int quantity = 1;
        if (Convert.ToInt32(QuantityValue.Value) < Convert.ToInt32(QuantityValue.Maximum))
        {
            QuantityValue.Unfocus();
            QuantityValue.Value = (double?)(ViewModel?.Quantity + Convert.ToDecimal(quantity));
        }
    }

    public override bool OnBackButtonPressedCallback()
    {
        ViewModel?.CloseImageClickedCommand.Execute(null);
        // Returning true consumes the back press; the close command handles leaving the editor.
        return true;
    }

    private async void Handle_PriceValue_Tapped(object sender, EventArgs e)
    {
        if (ViewModel != null && ViewModel.CanEditPrice)
        {
            // For android focus will be called only if value is not zero, when value is zero focus would not be called
            if (this.PriceValue.Value == 0d)
            {
                // Reassigning zero makes the value change so the entry can receive focus.
                this.PriceValue.Value = 0d;
            }

            ViewModel.IsPriceInEditMode = true;
            await Task.Delay(50); // WORKAROUND: Focus() is not working while clicking on the Xcancel button, working fine without the xCancel button
            this.PriceValue.Focus();
        }
    }

    private void Handle_Price_Unfocused(object sender, FocusEventArgs e)
    {
        if (ViewModel != null)
        {
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                // On Android losing focus always leaves edit mode.
                ViewModel.IsPriceInEditMode = false;
            }
            else
            {
                // On non-Android platforms edit mode follows actual focus, and focus is requested
                // again if the entry still reports being focused.
                ViewModel.IsPriceInEditMode = this.PriceValue.IsFocused;
                if (ViewModel.IsPriceInEditMode)
                {
                    this.PriceValue.Focus();
                }
            }
        }
    }

    private async void Handle_ValueChanged(object sender, NumericEntryValueChangedEventArgs eventArgument)
    {
        // Error will be thrown when minus is pressed and removed between the input values, so used tostring and condition check added

        // rule to allow only 10 digits for negative values
        if (eventArgument.NewValue.HasValue)
        {
            if (eventArgument?.NewValue?.ToString().Contains("-") == true)
            {
                // A price is rejected when its integer part has more than 10 digits, e.g.
                // -12345678901.5 truncates to 12345678901 (11 digits), so the previous value is
                // restored. Only negative input is checked here.
                if (Math.Truncate(Math.Abs(eventArgument.NewValue.Value)).ToString("F0").Length > 10)
                {
                    await Task.Delay(50);
                    PriceValue.Value = eventArgument.OldValue;
                    Dispatcher.Dispatch(() =>
                    {
                        // Runs on the dispatcher after the value is reset so the cursor lands at
                        // the end of the restored text rather than where the rejected edit left
                        // it.
                        PriceValue.CursorPosition = this.PriceValue.Value.ToString().Length;
                    });
                }
            }
        }
    }

    private async void Handle_QuantityValueChanged(object sender, NumericEntryValueChangedEventArgs eventArgument)
    {
        // negative quantities are turned positive
        if (eventArgument.NewValue?.ToString().Contains("-") == true)
        {
            // Any negative value passes this check, since the digit count of a truncated absolute
            // value is at least 1; the quantity is then flipped to positive, e.g. -3 becomes 3.
            if (Math.Truncate(Math.Abs(eventArgument.NewValue.Value)).ToString("F0").Length > 0)
            {
                await Task.Delay(50);
                QuantityValue.Value = -QuantityValue.Value;
                Dispatcher.Dispatch(() =>
                {
                    QuantityValue.CursorPosition = this.QuantityValue.Value.ToString().Length;
                });
            }
        }
    }

    private void PriceValue_Focused(object sender, FocusEventArgs e)
    {
        if (ViewModel != null)
        {
            // For android focus will be called only if value is not zero, when value is zero focus would not be called
            if (DeviceInfo.Platform != DevicePlatform.Android)
            {
                ViewModel.IsPriceInEditMode = this.PriceValue.IsFocused;
            }
        }
        var entry = (SfNumericEntry)sender;
        Task.Delay(50).ContinueWith(a => Dispatcher.Dispatch(() =>
        {
            // The 50 ms delay lets the control finish its own focus handling before the cursor is
            // moved to the end and any selection is cleared.
            entry.CursorPosition = entry.Value.ToString().Length;
            entry.SelectionLength = 0;
        }));
    }

    private void Handle_QuantityValue_Tapped(object sender, EventArgs e)
    {
        QuantityValue.Focus();
    }

    private void QuantityValue_Focused(object sender, FocusEventArgs e)
    {
        // For android focus will be called only if value is not zero, when value is zero focus would not be called
        if (sender is SfNumericEntry entry)
        {
            Task.Delay(50).ContinueWith(a => Dispatcher.Dispatch(() =>
            {
                entry.CursorPosition = entry.Value.ToString().Length;
                entry.SelectionLength = 0;
            }));
        }
    }

}
