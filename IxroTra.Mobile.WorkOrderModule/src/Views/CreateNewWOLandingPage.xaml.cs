/*
 * Filters the site list on the work-order landing page as the user types. Each text change puts
 * FilterList on the list view's data source, refreshes it, and flags the view model when non-empty
 * search text leaves no items. The constructor shares the navigation bar's slide menu with the
 * page and hides the platform navigation bar.
 */
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using IxroTra.Mobile.Common.Views.Controls;
using IxroTra.Strings;
using IxroTra.Mobile.WorkOrderModule.ViewModels;

namespace IxroTra.Mobile.WorkOrderModule.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateNewWOLandingPage {
        public CreateNewWOLandingPage() {
            InitializeComponent();
            this.SlideMenu = this.NavigationBar.SlideMenu;
            NavigationBar.MenuContainer = this;
            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
        }

        /// <summary>
        /// Null when the binding context is missing or of another type, so callers check it first.
        /// </summary>
        public CreateNewWOLandingViewModel ViewModel => this.BindingContext as CreateNewWOLandingViewModel;

        private void SearchTextChanged(object sender, TextChangedEventArgs e) {
            var listView = this.CreateNewWOListView;
            // Setting the filter and refreshing runs FilterList again over every item with the
            // current search text.
            listView.DataSource.Filter = FilterList;
            listView.DataSource.RefreshFilter();
            // Example: text "xyz" that matches nothing gives Items.Count 0, so the empty-results
            // flag turns on. Clearing the text turns it off.
            if (ViewModel != null)
            {
                //need to show something when search results from selectsite search page return nothing
                ViewModel.IsEmptySearchResults = !string.IsNullOrEmpty(e.NewTextValue) && listView.DataSource.Items.Count == 0;
            }
            
            
        }

        private bool FilterList(object obj) {
            if (obj != null) {
                var sitesInfo = obj as CreateNewWOLandingItemCellViewModel;
                // If the search text is blank or the item is of another type, the item is kept.
                if (SearchBar != null && !string.IsNullOrWhiteSpace(SearchBar.Text) && sitesInfo != null) {
                    // Case-insensitive substring match across five fields, skipping null or empty
                    // ones. A hit in any field keeps the item, e.g. "main" matches the address "12
                    // Main St".
                    return (sitesInfo != null) && ((!string.IsNullOrEmpty(sitesInfo.CustomerName) && sitesInfo.CustomerName.ToLower().Contains(SearchBar.Text.ToLower())) || (!string.IsNullOrEmpty(sitesInfo.PhoneNumber) && sitesInfo.PhoneNumber.ToLower().Contains(SearchBar.Text.ToLower())) || 
                                                  (!string.IsNullOrEmpty(sitesInfo.Address) && sitesInfo.Address.ToLower().Contains(SearchBar.Text.ToLower())) || (!string.IsNullOrEmpty(sitesInfo.SiteCode) && sitesInfo.SiteCode.ToLower().Contains(SearchBar.Text.ToLower())) || (!string.IsNullOrEmpty(sitesInfo.SiteName) && sitesInfo.SiteName.ToLower().Contains(SearchBar.Text.ToLower())));
                }

                return true;
            }

            // Null items are always hidden.
            return false;
        }

    }
}
