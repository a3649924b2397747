/*
 * Filters the site equipment list as the search text changes, using the view model's
 * SearchPredicate to match each item, and reports empty results back to the view model.
 */
using IxroTra.Mobile.TaskModule.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Models;

namespace IxroTra.Mobile.TaskModule.Views
{
    public partial class SiteEquipmentSelectionPage : ContentPage
    {
        public SiteEquipmentSelectionPage()
        {
            InitializeComponent();
        }

        public SiteEquipmentSelectionViewModel ViewModel
        {
            get => BindingContext as SiteEquipmentSelectionViewModel;
        }

        private void SearchTextChanged(object sender, TextChangedEventArgs e)
        {
            SiteEquipmentListView.DataSource.Filter = FilterList;
            SiteEquipmentListView.DataSource.RefreshFilter();
            if (ViewModel != null)
            {
                // Empty results are flagged only for non-empty search text, so a cleared search
                // never reports an empty state.
                ViewModel.IsEmptySearchResults = !String.IsNullOrEmpty(e.NewTextValue) && SiteEquipmentListView.DataSource.Items.Count == 0;
            }
        }

        bool FilterList(object obj)
        {
            var item = obj as SiteEquipment;
            // Any missing piece, or blank text, lets every item through, leaving the list
            // unfiltered.
            if (SearchBar == null || String.IsNullOrWhiteSpace(SearchBar.Text) || ViewModel == null || ViewModel.SearchPredicate == null || item == null)
                return true;
            else
                return ViewModel.SearchPredicate(item, SearchBar.Text);
        }
    }
}
