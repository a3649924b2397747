/*
 * A Xamarin.Forms page that shows a selectable list, filters it as the search text changes, and
 * passes taps and the back button to commands on the bound SelectionListViewModel. On each text
 * change, FilterList is attached to the active Syncfusion list view. It defers to the view model's
 * SearchPredicate, called with the search bar text.
 */
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.ProgressBar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxroTra.Mobile.Common.ViewModels;

namespace IxroTra.Mobile.Common.Views
{
    public partial class SelectionList : ContentPage
    {
		/// <summary>
		/// Null when BindingContext is not a SelectionListViewModel.
		/// </summary>
		public SelectionListViewModel ViewModel => BindingContext as SelectionListViewModel;

        public SelectionList()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            NavigationPage.SetHasBackButton(this, false);
        }
        
        private void SearchTextChanged(object sender, TextChangedEventArgs e)
		{
			// Picks whichever of the three list views is in use: grouped takes precedence over
			// multi-select, and the plain list is the fallback. Nothing is filtered until a
			// view model is bound.
			if (ViewModel == null)
			{
				return;
			}
			SfListView dataSource = ViewModel.IsGrouped ? CreateEditGroupedListView : ViewModel.IsMultiSelect ? CreateEditMultiSelectListView : CreateEditListView;

			// RefreshFilter reapplies the filter to the existing items, so the shown rows match
			// the new text.
			dataSource.DataSource.Filter = FilterList;
			dataSource.DataSource.RefreshFilter();

			if (ViewModel != null)
			{
				// True only when the search text is non-empty and no item passes; clearing the
				// text resets it to false.
				ViewModel.IsEmptySearchResults = !string.IsNullOrEmpty(e.NewTextValue) && dataSource.DataSource.Items.Count == 0;
			}
		}

		private bool FilterList(object obj)
		{
			SelectableListItemViewModel item = obj as SelectableListItemViewModel;
			// Blank text, no predicate or a non-item object let everything through.
			if (SearchBar == null || string.IsNullOrWhiteSpace(SearchBar.Text) || ViewModel == null || ViewModel.SearchPredicate == null || item == null)
			{
				return true;
			}
			return ViewModel.SearchPredicate(item.Item, SearchBar.Text);
		}
		
		private void OnItemTapped(object sender, ItemTappedEventArgs args)
		{
			// Only record rows run the command; taps on other item types, such as group headers,
			// are ignored.
			if (args.ItemType == ItemType.Record)
			{
				ViewModel.ItemSelectedCommand.Execute(args.ItemData);
			}
		}
		
		private void OnMultiSelectItemTapped(object sender, ItemTappedEventArgs args)
		{
			ViewModel.MultiSelectItemSelectedCommand.Execute(args.ItemData);
		}

		protected override bool OnBackButtonPressed()
		{
			ViewModel.BackCommand.Execute(null);
			// Returning true suppresses the default pop, leaving navigation to BackCommand.
			return true;
		}
	}
}
