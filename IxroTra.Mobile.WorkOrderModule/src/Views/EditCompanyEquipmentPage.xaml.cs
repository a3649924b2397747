/*
 * Code-behind for an equipment edit page that hands navigation to the bound view model, steps the
 * hours field by one from the view model's HoursUsed, rejects negative hour entries that are too
 * long, and opens the date picker from a calendar icon.
 */
using System;
using IxroTra.Mobile.WorkOrderModule.ViewModels;
using Syncfusion.SfNumericTextBox.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Math = System.Math;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class EditCompanyEquipmentPage : ContentPage
    {
        public EditCompanyEquipmentViewModel ViewModel => 
            BindingContext as EditCompanyEquipmentViewModel;

        #region constructor

        public EditCompanyEquipmentPage()
        {
            InitializeComponent();
        }

        #endregion

        #region overrides

        protected override bool OnBackButtonPressed()
        {
            ViewModel?.BackCommand.Execute(null);
            // Returning true marks the back press as handled, so the view model's command decides
            // whether to leave the page.
            return true;
        }

        #endregion

        #region events

        private void OnReduceHours(object sender, EventArgs args)
        {
            HoursText.Unfocus();
            // If no view model is bound, the field is set to null instead.
            HoursText.Value = ViewModel?.HoursUsed - 1;
        }

        private void OnIncreaseHours(object sender, EventArgs args)
        {
            HoursText.Unfocus();
            HoursText.Value = ViewModel?.HoursUsed + 1;
        }

        private void HoursText_ValueChanged(object sender, ValueEventArgs eventArgument)
        {
            if (eventArgument.Value != null && eventArgument.Value.ToString().Contains("-"))
            {
                // For a negative entry whose whole part has more than seven digits, the old value
                // is restored: -12345678 has eight digits and is reverted, while -1234567.9
                // truncates to seven and is kept.
                if(Math.Truncate(Math.Abs(Convert.ToDouble(eventArgument.Value))).ToString("F0").Length > 7)
                {
                    HoursText.Value = eventArgument.OldValue;
                }
            }
        }
        #endregion

        #region props

        private void CalendarIcon_Tapped(object sender, EventArgs e)
        {
            // Focusing the picker opens its date dialog.
            WorkDatePicker.Focus();
        }
        #endregion
    }
}
