/*
 * Code-behind for a page that adds or edits a material item, bound to an
 * AddOrEditMaterialItemViewModel. Its handlers keep the numeric entries usable: they strip or
 * reject negative input, drop "-0", and put the cursor back at the end of the text after a short
 * delay. Tapping a price or cost label turns on the view model's edit-mode flag, waits briefly,
 * then focuses the matching entry. Leaving an entry clears or keeps that flag depending on the
 * platform and may recalculate the unit cost. Hardware back presses go to the view model's close
 * command.
 */
using IxroTra.Modules.Materials.ViewModels;
using IxroTra.MVVM.Views.Base;
using Syncfusion.Maui.Inputs;

namespace IxroTra.Modules.Materials.Views
{
	public partial class AddOrEditMaterialItemPage : BasePage
	{
		public AddOrEditMaterialItemPage()
		{
			InitializeComponent();
		}

		public AddOrEditMaterialItemViewModel? ViewModel => BindingContext as AddOrEditMaterialItemViewModel;

		/// <summary>
		/// Returning true marks the back press as handled, so the close command alone decides what
		/// happens next, even when no view model is bound.
		/// </summary>
		public override bool OnBackButtonPressedCallback()
		{
			if (BindingContext is AddOrEditMaterialItemViewModel viewModel)
			{
				viewModel.CloseImageClickedCommand.Execute(null);
			}
			return true;
		}

		private async void UnitCostText_ValueChanged(object? sender, NumericEntryValueChangedEventArgs eventArgument)
		{
			var entry = (SfNumericEntry)sender!;
			string entryText = entry.Value.ToString()!;
			// The sign is only removed while the user is typing, so values set from code while the
			// entry is unfocused can stay negative. For example, typing -5 becomes 5.
			if (entry.IsFocused && entryText.Contains("-"))
			{
				// The short wait lets the control finish its own update before the value is
				// overwritten. The dispatch then puts the cursor back at the end of the text.
				await Task.Delay(50);
				entry!.Value = Math.Abs(Double.Parse(entryText));
				Dispatcher.Dispatch(() =>
				{
					entry!.CursorPosition = entry.Value.ToString()!.Length;
				});
			}
		}

		private void UM_Value_Unfocused(object? sender, FocusEventArgs e)
		{
			if (ViewModel is not null && !ViewModel.IsJobWorkOrder)
			{
				ViewModel.UpdateUnitCost();
			}
		}

		private async void QuantityValue_ValueChanged(object? sender, NumericEntryValueChangedEventArgs eventArgument)
		{
			var sfEntry = (SfNumericEntry)sender!;

			if (eventArgument.NewValue is not null)
			{
				if (eventArgument.NewValue.ToString()!.Contains("-"))
				{
					// This only runs for negative input and counts the digits of the whole-number
					// part. For example, -12345678.9 truncates to 12345678, which has 8 digits,
					// more than 7, so the previous value is restored.
					if (Decimal.Truncate(Math.Abs(Decimal.Parse(eventArgument.NewValue.ToString()!))).ToString().Length> 7) 
					{
						await Task.Delay(50);
						QuantityValue.Value = eventArgument.OldValue;
						Dispatcher.Dispatch(() =>
						{
							QuantityValue.CursorPosition = QuantityValue.Value.ToString()!.Length;
						});
					}
				}
			}
		}

		private void OnIncreaseHours(object sender, EventArgs args)
		{
			var viewModel = BindingContext as AddOrEditMaterialItemViewModel;
			// If no view model is bound, this yields null. The null then falls back to 0 in the
			// next line.
			var cursorDecimalPosition = (double?)viewModel?.Quantity + 1; 
			// Results within 0.00001 of zero are stored as exactly 0. For example, a quantity of
			// -1 plus 1 gives 0 instead of a tiny leftover.
			QuantityValue.Value = Math.Abs(cursorDecimalPosition ?? 0) < 0.00001 ? 0 : cursorDecimalPosition;
		}

		private void ItemCodeValue_TextChanged(object sender, TextChangedEventArgs e)
		{
			// When adding a non-stock item, an edit that makes the code longer than 14 characters
			// is undone by restoring the previous text.
			if (ViewModel is not null && ViewModel.IsAddNonStockItem && e.NewTextValue is not null && e.NewTextValue.Length > 14)
			{
				ItemCodeValue.Text = e.OldTextValue;
			}
		}

		private void Value_Focused(object sender, FocusEventArgs e)
		{
			if (sender is SfNumericEntry entry)
			{
				// The delayed dispatch runs on the UI thread after focus settles. It puts the
				// cursor at the end and clears any selection the control made.
				Task.Delay(50).ContinueWith((a) => Dispatcher.Dispatch(() =>
				{
					entry.CursorPosition = entry.Value.ToString()!.Length;
					entry.SelectionLength = 0;
				}));

				if (entry.IsFocused)
				{
					if (entry.Value.ToString() == "-0")
					{
						entry.Value = Double.Parse("0");
					}
				}
			}

		}

		private async void UnitPriceValue_ValueChanged(object? sender, NumericEntryValueChangedEventArgs eventArgument)
		{
			var sfEntry = (SfNumericEntry)sender!;

			if (eventArgument.NewValue is not null)
			{
				if (eventArgument.NewValue.ToString()!.Contains("-"))
				{
					// Same check as for quantity, but here the whole-number part may have up to 8
					// digits.
					if (Decimal.Truncate(Math.Abs(Decimal.Parse(eventArgument.NewValue.ToString()!))).ToString().Length > 8)
					{
						await Task.Delay(50);
						UnitPriceValue.Value = eventArgument.OldValue;
						Dispatcher.Dispatch(() =>
						{
							UnitPriceValue.CursorPosition = UnitPriceValue.Value.ToString()!.Length;
						});
					}
				}
			}
		}

		private async void Handle_PriceValue_Tapped(object? sender, EventArgs e)
		{
			if(ViewModel is not null && ViewModel.IsUnitPriceEditable) 
			{
				if (UnitPriceValue.Value == 0.00)
				{
					UnitPriceValue.Value = 0.00;
				}
				ViewModel.IsUnitPriceInEditMode = true;
				await Task.Delay(50);
				UnitPriceValue.Focus();
			}
		}

		private void Handle_Price_Unfocused(object? sender, FocusEventArgs e)
		{
			if(ViewModel is not null)
			{
				if (sender is Entry)
				{
					ViewModel?.KeyBoardHelper.HideKeyboard();
				}
				// On Android, leaving the field always ends edit mode. Elsewhere, edit mode stays
				// on while the price entry still has focus, and focus is requested again.
				if(DeviceInfo.Platform == DevicePlatform.Android) 
				{
					ViewModel.IsUnitPriceInEditMode = false;
				}
				else
				{
					ViewModel.IsUnitPriceInEditMode = UnitPriceValue.IsFocused;

					if (ViewModel.IsUnitPriceInEditMode)
					{
						UnitPriceValue.Focus();
					}
				}
			}
		}

		private void Handle_Price_Focused(object? sender, FocusEventArgs e)
		{
			if (ViewModel is not null && DeviceInfo.Platform != DevicePlatform.Android)
			{
				ViewModel.IsUnitPriceInEditMode = UnitPriceValue.IsFocused;
			}
			if (sender is SfNumericEntry entry)
			{
				Task.Delay(50).ContinueWith((a) => Dispatcher.Dispatch(() =>
				{
					entry.CursorPosition = entry.Value.ToString()!.Length;
					entry.SelectionLength = 0;
				}));
			}
		}

		private async void Handle_UnitCostValue_Tapped(object? sender, TappedEventArgs e)
		{
			if (ViewModel is not null && ViewModel.CanEditSavedUnitCost)
			{
				if (SiteUnitCostValue.Value == 0.00)
				{
					SiteUnitCostValue.Value = 0.00;
				}
				ViewModel.IsUnitCostInEditMode = true;
				await Task.Delay(50);
				SiteUnitCostValue.Focus();
			}
		}

		private void Handle_UnitCost_Focused(object? sender, FocusEventArgs e)
		{
			if (ViewModel is not null && DeviceInfo.Platform != DevicePlatform.Android)
			{
				ViewModel.IsUnitCostInEditMode = SiteUnitCostValue.IsFocused;
			}
			if (sender is SfNumericEntry entry)
			{
				Task.Delay(50).ContinueWith((a) => Dispatcher.Dispatch(() =>
				{
					entry.CursorPosition = entry.Value.ToString()!.Length;
					entry.SelectionLength = 0;
				}));
			}
		}

		private void Handle_UnitCost_Unfocused(object? sender, FocusEventArgs e)
		{
			if (ViewModel is not null)
			{
				if(DeviceInfo.Platform == DevicePlatform.Android)
				{
					ViewModel.IsUnitCostInEditMode = false;
				}
				else
				{
					ViewModel.IsUnitCostInEditMode = SiteUnitCostValue.IsFocused;
					if (ViewModel.IsUnitCostInEditMode)
					{
						SiteUnitCostValue.Focus();
					}
				}
				// The cost is recalculated on every exit, whatever the platform. The price label
				// is then hidden only when the unit price is zero and the order is not a job work
				// order.
				ViewModel.UpdateUnitCost();

				if (ViewModel.UnitPrice == 0.00M && !ViewModel.IsJobWorkOrder)
				{
					ViewModel.CanShowUnitPriceLabel = false;
				}
				else
				{
					ViewModel.CanShowUnitPriceLabel = true;
				}
			}
		}
	}
}
