/*
 * Code-behind for a list row that edits one custom item through the view model read from the
 * cell's View.BindingContext. Tapping the calendar icon, the date value or the display-mask label
 * hides the matching placeholder and focuses the date picker or amount box, unless the item is in
 * history navigation. Losing focus brings the placeholders back when nothing is set, and amount
 * entries are checked against the view model's display mask.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Prism.Commands;
using Prism.Ioc;
using IxroTra.Mobile.CustomItemModule.ViewModels;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using IxroTra.Strings;
using IxroTra.Mobile.Common;
using IxroTra.Mobile.Common.Extensions;
using IxroTra.Mobile.Common.Views.Controls;
using Syncfusion.SfNumericTextBox.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;
using DatePicker = Xamarin.Forms.DatePicker;

namespace IxroTra.Mobile.CustomItemModule.Views
{
	[XamlFilePath("Views\\CustomItemListItemCell.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CustomItemListItemCell : ViewCell
	{
        public CustomItemListItemCell()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Null when the binding context is not this cell's view model, so every handler checks for
        /// null before acting.
        /// </summary>
        public CustomItemListItemCellViewModel ViewModel => View.BindingContext as CustomItemListItemCellViewModel;
        private void CalendarIcon_Tapped(object sender, EventArgs e)
        {
            if (ViewModel != null && !ViewModel.HistoryNavigation)
            {
                ViewModel.DateValueMaskPlaceHolder = false;
                WorkDatePicker.Focus();
            }
        }

        /// <summary>
        /// The setter skips equal values, so OnPropertyChanged is raised only when the command
        /// really changes.
        /// </summary>
        public DelegateCommand<CustomItemListItemCellViewModel> EditCommand
        {
            get => (DelegateCommand<CustomItemListItemCellViewModel>) GetValue(EditCommandProperty);
            set
            {
                if (Equals(EditCommand, value))
                {
                    return;
                }
                SetValue(EditCommandProperty, value);
                OnPropertyChanged();
            }
        }

        private void WorkDatePicker_Unfocused(object sender, FocusEventArgs e)
        {
            if (ViewModel != null)
            {
                // Only an empty date is filled from the picker, so a date already chosen is kept.
                // The placeholder then shows only if the date is still empty.
                if (!ViewModel.DateValue.HasValue)
                {
                    ViewModel.DateValue = WorkDatePicker.Date;
                    ViewModel.DateValueMaskPlaceHolder = !ViewModel.DateValue.HasValue;
                }
            }
        }

        public void Handle_ValueChanged(object sender, ValueEventArgs e)
        {
            var maskEditorSender = (SfNumericTextBox)sender;
            var value = maskEditorSender.Value.ToString();

            // Only items whose Type is amount, in any letter case, are checked against the mask.
            if (ViewModel != null && ViewModel.Type.ToLower() == "amount")
            {
                // A non-zero amount with a zero mask length, or with an invalid mask, is reset to
                // zero. The box then loses focus and the view model shows its invalid-mask popup.
                if (ViewModel.DisplayMaskLength == 0 //first condition
                    && !Convert.ToDecimal(maskEditorSender.Value).IsDecimalEquals(decimal.Zero))
                {
                    maskEditorSender.Value = 0;
                    maskEditorSender.Unfocus();
                    ViewModel.Rasise_InvalidMaskFound_Popup();
                    return;
                }
                else if (!ViewModel.IsValidDisplayMask //second condition
                    && !Convert.ToDecimal(maskEditorSender.Value).IsDecimalEquals(decimal.Zero))
                {
                    maskEditorSender.Value = 0;
                    maskEditorSender.Unfocus();
                    ViewModel.Rasise_InvalidMaskFound_Popup();
                    return;
                }
                else if (ViewModel.DisplayMaskLength > 0//third condition
                         && !value.Contains(".") && value.Length > ViewModel.DisplayMaskSubstringLength
                         || value.Contains(".") && value.Length > ViewModel.DisplayMaskLength)
                {
                    // Drops the last character. With DisplayMaskSubstringLength 3, an entry of
                    // 1234 becomes 123 and is written back to the box.
                    value = value.Remove(value.Length - 1);
                    maskEditorSender.Value = value;
                }
            }
        }

        private void Handle_DisplayMaskLabel_Tapped(object sender, EventArgs e)
        {
            if (ViewModel != null && !ViewModel.HistoryNavigation)
            {
                ViewModel.DisplayMaskPlaceHolder = false;
                AmountValueText.Focus();
            }
        }

        private void Handle_DisplayMask_Unfocused(object sender, FocusEventArgs e)
        {
            if (ViewModel != null && !ViewModel.HistoryNavigation)
            {
                // The mask placeholder shows again only while the amount is zero.
                ViewModel.DisplayMaskPlaceHolder = ViewModel.AmountValue == decimal.Zero;
            }
        }

        private void Handle_DateValue_Tapped(object sender, EventArgs e)
        {
            if (ViewModel != null && !ViewModel.HistoryNavigation)
            {
                ViewModel.DateValueMaskPlaceHolder = false;
                WorkDatePicker.Focus();
            }
        }
    }
}
