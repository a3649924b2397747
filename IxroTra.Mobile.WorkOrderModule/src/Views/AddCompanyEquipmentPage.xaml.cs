/*
 * Code-behind for a page with a searchable equipment list and an hours entry box. Search text
 * changes install a filter that defers matching to the view model's predicate, then flag when a
 * non-empty search leaves no items. The hours box is stepped by one from the view model's hours,
 * and negative entries that are too long are rolled back.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Font = Xamarin.Forms.Font;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
    public partial class AddCompanyEquipmentPage
    {
        public ViewModels.AddCompanyEquipmentViewModel ViewModel => BindingContext as ViewModels.AddCompanyEquipmentViewModel;

        public AddCompanyEquipmentPage()
        {
            InitializeComponent();            
        }


        [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Naming Convention of Forms")]
        private void SearchTextChanged(object sender, TextChangedEventArgs e)
        {
            // The filter must be set before RefreshFilter, because the refresh applies it to the
            // items.
            EquipmentListView.DataSource.Filter = FilterList;
            EquipmentListView.DataSource.RefreshFilter();
            if(ViewModel!=null)
                ViewModel.IsEmptySearchResults =
                    !string.IsNullOrEmpty(e.NewTextValue) && EquipmentListView.DataSource.Items.Count == 0;
        }

        private bool FilterList(object obj)
        {
            // Every item is kept when there is no search text, view model or predicate.
            if (SearchBar is SearchBar searchBar
                && !string.IsNullOrWhiteSpace(searchBar.Text)
                && ViewModel != null
                && ViewModel.SearchPredicate != null
                && obj is Models.CompanyEquipmentItem equipment)
            {
                return ViewModel.SearchPredicate.Invoke(equipment, searchBar.Text);
            }

            return true;
        }

        protected override bool OnBackButtonPressed()
        {
            ViewModel?.BackCommand.Execute(null);

            // Returning true cancels the default back navigation, so the BackCommand handles it
            // instead.
            return true;
        }

        private void OnReduceHours(object sender, EventArgs args)
        {
            int hoursChangeStep = 1;

            HoursText.Unfocus();
            // If ViewModel is null, the lifted arithmetic makes the value null.
            HoursText.Value = ViewModel?.HoursUsed - hoursChangeStep;
        }

        private void OnIncreaseHours(object sender, EventArgs args)
        {
            int hoursChangeStep = 1;

            HoursText.Unfocus();
            HoursText.Value = ViewModel?.HoursUsed + hoursChangeStep;
        }


        private void HoursText_ValueChanged(object sender, Syncfusion.SfNumericTextBox.XForms.ValueEventArgs eventArgument)
        {
            if (eventArgument.Value != null && eventArgument.Value.ToString().Contains("-"))
            {
                // For example, -12345678.5 truncates to 12345678, which is eight digits, so the
                // old value is restored.
                if (Math.Truncate(Math.Abs(Convert.ToDouble(eventArgument.Value))).ToString("F0").Length > 7)
                {
                    HoursText.Value = eventArgument.OldValue;
                }
            }
        }


        private void CloseSlideMenuEventHandler(object sender, EventArgs e)
        {
            ViewModel.ShowSlideMenu = false;
        }

        private void workDate_Tapped(object sender, EventArgs e)
        {
            WorkDatePicker.Focus();
        }


    }
}
