/*
 * Code-behind for a page that hides the navigation bar and back button, filters the work-order
 * list as the search text changes, and sends the hardware back button to the view model's back
 * command. Each text change reinstalls FilterList as the list's filter and re-runs it, then
 * updates the view model's empty-results flag.
 */
using System;
using System.Linq;
using IxroTra.Mobile.TimekeepingModule.ViewModels;
using IxroTra.Models;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.TimekeepingModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateNewTimeRecordPage
    {
        /// <summary>
        /// Null when the binding context is unset or of another type, so callers check it before
        /// use.
        /// </summary>
        public CreateNewTimeRecordViewModel ViewModel => BindingContext as CreateNewTimeRecordViewModel;

        public CreateNewTimeRecordPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
            NavigationPage.SetHasBackButton(this, false);
        }

        void SearchTextChanged(object sender, TextChangedEventArgs e)
        {
            var list = CreateNewTimeRecord_WOListView;
            list.DataSource.Filter = FilterList;
            list.DataSource.RefreshFilter();
            if (ViewModel != null)
            {
                // The flag is set only when text was typed and nothing matched; clearing the box
                // resets it to false.
                ViewModel.IsEmptySearchResults = !string.IsNullOrEmpty(e.NewTextValue) && list.DataSource.Items.Count == 0;
            }
        }

        bool FilterList(object obj)
        {
            if (obj != null)
            {
                // A blank search, or an item that is not a work-order cell with a work order,
                // passes the filter.
                if (SearchBar is null || string.IsNullOrWhiteSpace(SearchBar.Text)
                    || !(obj is CreateNewTimeRecordListItemCellViewModel item)
                    || !(item.WorkOrder is WorkOrder workOrder))
                    return true;

                // Case-insensitive substring match on the job's description, address or city and
                // state, the site's name, address or city and state, or the work-order code; for
                // example "main" matches the address "12 Main St".
                return (workOrder.Job is Job job && ((!string.IsNullOrEmpty(job.JobDescription) && job.JobDescription.ToLower().Contains(SearchBar.Text.ToLower()))
                    || (!string.IsNullOrEmpty(job.Address) && job.Address.ToLower().Contains(SearchBar.Text.ToLower()))
                    || (!string.IsNullOrEmpty(job.CityAndState) && job.CityAndState.ToLower().Contains(SearchBar.Text.ToLower())))) ||
                        (workOrder.Site is Site site && ((!string.IsNullOrEmpty(site.SiteName) && site.SiteName.ToLower().Contains(SearchBar.Text.ToLower()))
                        || (!string.IsNullOrEmpty(site.Address) && site.Address.ToLower().Contains(SearchBar.Text.ToLower()))
                        || (!string.IsNullOrEmpty(site.CityAndState) && site.CityAndState.ToLower().Contains(SearchBar.Text.ToLower()))))
                        || workOrder.WorkOrderCode.ToLower().Contains(SearchBar.Text.ToLower());
            }

            // Null items are always filtered out.
            return false;
        }
		
        protected override bool OnBackButtonPressed()
        {
            (BindingContext as CreateNewTimeRecordViewModel)?.BackCommand.Execute();

            // Returning true stops the default back navigation, leaving it to the view model
            // command.
            return true;
        }
    }
}
