/*
 * Code-behind for a page that filters a Syncfusion list of site equipment by search text and hides
 * the keyboard when the user interacts with the list. Handlers are attached in OnAppearing and
 * detached in OnDisappearing. On iOS, only a keyboard-height listener is attached. On other
 * platforms, drag, scroll and pull-to-refresh listeners unfocus the search bar instead. Both text
 * edits and "RefreshPage" messages from the view model go through RefreshFilter, which reapplies
 * FilterList and sets the view model's empty-results flag.
 */
using Microsoft.Maui.Platform;
using IxroTra.Modules.Tasks.ViewModels;
using IxroTra.MVVM.Views.Base;
using IxroTra.Strings;
using Syncfusion.Maui.ListView;

namespace IxroTra.Modules.Tasks.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SiteEquipmentSelectionPage : BasePage
    {
        public SiteEquipmentSelectionPage()
        {
            InitializeComponent();
        }

        private SiteEquipmentSelectionViewModel? ViewModel => BindingContext as SiteEquipmentSelectionViewModel;

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Paired with the Unsubscribe in OnDisappearing. The message carries no data, so the
            // handler re-reads the search bar text itself.
            MessagingCenter.Subscribe<SiteEquipmentSelectionViewModel>(this, "RefreshPage", (_) => OnRefreshPageRequested());

            AttachEvents();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<SiteEquipmentSelectionViewModel>(this, "RefreshPage");

            DetachEvents();
        }

        private void AttachEvents()
        {
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                // Requires BindingContext to already be a SiteEquipmentSelectionViewModel when the
                // page appears.
                ViewModel.KeyBoardHelper.KeyboardHeightChanged += OnKeyboardHeightChanged;
            }
            else
            {
                SiteEquipmentListView.ItemDragging += OnListViewDragging;
                SiteEquipmentListView.ScrollStateChanged += OnListViewScrollStateChanged;
                SiteEquipmentListPTR.Pulling += OnListViewRefreshing;
            }
        }

        private void DetachEvents()
        {
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                ViewModel.KeyBoardHelper.KeyboardHeightChanged -= OnKeyboardHeightChanged;
            }
            else
            {
                SiteEquipmentListView.ItemDragging -= OnListViewDragging;
                SiteEquipmentListView.ScrollStateChanged -= OnListViewScrollStateChanged;
                SiteEquipmentListPTR.Pulling -= OnListViewRefreshing;
            }
        }

        private void OnKeyboardHeightChanged(double keyboardHeight)
        {
            // Lifts the list above the keyboard. A 300-point keyboard gives a bottom margin of
            // 280, and a hidden keyboard (height 0) resets it to 15.
            SiteEquipmentListPTR.Margin = new Thickness(0, 0, 0, keyboardHeight > 0 ? keyboardHeight - 20 : 15);
        }

        private void SearchTextChanged(object sender, TextChangedEventArgs e)
        {
            RefreshFilter(e.NewTextValue);
        }

        private void OnRefreshPageRequested()
        {
            RefreshFilter(SearchBar.Text);
        }

        private void RefreshFilter(string? searchText)
        {
            // FilterList reads SearchBar.Text directly rather than the searchText argument, so
            // both callers must pass the current bar text.
            SiteEquipmentListView.DataSource.Filter = FilterList;
            SiteEquipmentListView.DataSource.RefreshFilter();

            if (ViewModel is not null)
            {
                // The flag is raised only when text was entered and nothing remains; clearing the
                // text always lowers it.
                if (!string.IsNullOrEmpty(searchText) && SiteEquipmentListView.DataSource.Items.Count == 0)
                {
                    ViewModel.IsEmptySearchResults = true;
                }
                else
                {
                    ViewModel.IsEmptySearchResults = false;
                }
            }
        }

        private bool FilterList(object? obj)
        {
            var searchText  = SearchBar?.Text;

            // Null or whitespace-only text passes every item, so the full list shows.
            if (searchText is null || string.IsNullOrWhiteSpace(searchText))
            {
                return true;
            }

            // Items that are not SiteEquipment, or a missing predicate, also pass, so nothing is
            // hidden without a predicate to decide.
            if (ViewModel?.SearchPredicate is not null
                && obj is IxroTra.Models.SiteEquipment siteEquipment)
            {
                return ViewModel.SearchPredicate.Invoke(siteEquipment, searchText);
            }

            return true;
        }

        private void OnListViewDragging(object sender, ItemDraggingEventArgs e)
        {
            DismissKeyboard();
        }

        private void OnListViewScrollStateChanged(object sender, ScrollStateChangedEventArgs e)
        {
            // Only a user drag dismisses the keyboard; other scroll states leave focus alone.
            if (e.ScrollState == ListViewScrollState.Dragging)
            {
                DismissKeyboard();
            }
        }

        private void OnListViewRefreshing(object sender, System.EventArgs e)
        {
            DismissKeyboard();
        }

        private void Tapped_Outside(object sender, TappedEventArgs e)
        {
            DismissKeyboard();
        }

        /// <summary>
        /// Every gesture handler funnels here; unfocusing the search bar is what closes the
        /// keyboard.
        /// </summary>
        private void DismissKeyboard()
        {
            SearchBar?.Unfocus();
        }
    }
}
