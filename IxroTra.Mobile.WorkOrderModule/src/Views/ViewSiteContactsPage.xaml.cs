/*
 * Shows site contacts and filters them as the search text changes, deferring to the view model's
 * SearchPredicate and flagging empty results.
 */
using System;
using IxroTra.Mobile.WorkOrderModule.Models;
using IxroTra.Mobile.WorkOrderModule.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Mobile.WorkOrderModule.Views
{
	public partial class ViewSiteContactsPage : ContentPage
    {
		/// <summary>
		/// Null until BindingContext holds this view model type, so callers check it.
		/// </summary>
		public ViewSiteContactsViewModel ViewModel => BindingContext as ViewSiteContactsViewModel;

		public ViewSiteContactsPage()
		{
			InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            ViewModel?.BackCommand.Execute(null);
            // Returning true stops the platform popping the page; BackCommand does the navigation.
            return true;
        }

        private void SearchTextChanged(object sender, TextChangedEventArgs e)
        {
            SiteContactsListView.DataSource.Filter = FilterList;
            SiteContactsListView.DataSource.RefreshFilter();
            // Empty results are flagged only when search text is non-empty and filtering left no
            // items.
            if(ViewModel != null)
                ViewModel.IsEmptySearchResults = !String.IsNullOrEmpty(e.NewTextValue) &&  SiteContactsListView.DataSource.Items.Count == 0;
        }

        private bool FilterList(object obj)
        {
            if ((SearchBar != null && !String.IsNullOrWhiteSpace(SearchBar.Text)) && ViewModel != null && ViewModel.SearchPredicate != null && obj is ContactsInformation siteContacts)
                return ViewModel.SearchPredicate(siteContacts, SearchBar.Text);

            // Blank text, no view model or predicate, or non-contact items keep every item
            // visible.
            return true;
        }
    }
}
