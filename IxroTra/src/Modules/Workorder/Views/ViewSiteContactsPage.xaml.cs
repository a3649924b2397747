/*
 * Code-behind for a page that lists site contacts. Typing in the search bar re-filters the
 * Syncfusion list through the view model's search predicate and sets a flag when no contacts
 * match. Back presses go to the view model's back command. On iOS, the list's bottom margin
 * follows the keyboard height; that handler is attached in OnAppearing and detached in
 * OnDisappearing.
 */
using Microsoft.Maui.Devices;
using IxroTra.CustomControls;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Workorder.ViewModels;
using Syncfusion.Maui.ListView;

namespace IxroTra.Modules.Workorder.Views;

public partial class ViewSiteContactsPage : BasePage
{
    public ViewSiteContactsPage()
    {
        InitializeComponent();
    }

    public ViewSiteContactsViewModel ViewModel => BindingContext as ViewSiteContactsViewModel;

    public override bool OnBackButtonPressedCallback()
    {
        // Returning true reports the back press as handled, even when no view model is bound.
        ViewModel?.BackCommand.Execute(null);
        return true;
    }

    private void SearchTextChanged(object sender, TextChangedEventArgs e)
    {
        // The filter is reassigned and reapplied on every text change, so the list always reflects
        // the current search text.
        SiteContactsListView.DataSource.Filter = FilterList;
        SiteContactsListView.DataSource.RefreshFilter();

        if (ViewModel is not null)
        {
            // The flag is true only for non-empty text with zero matches, so clearing the search
            // resets it to false.
            ViewModel.IsEmptySearchResults = !string.IsNullOrEmpty(e.NewTextValue) &&
                                             SiteContactsListView.DataSource.Items.Count == 0;
        }
    }

    private bool FilterList(object obj)
    {
        // Items pass unfiltered whenever the item is not a contact, the text is blank or
        // whitespace, or there is no view model or predicate, so a blank search shows every
        // contact.
        if (obj is not Commons.Models.ContactsInformation contactsInformation || SearchBar == null || string.IsNullOrWhiteSpace(SearchBar.Text) || ViewModel == null || ViewModel.SearchPredicate is null)
        {
            return true;
        }

        return ViewModel.SearchPredicate.Invoke(contactsInformation, SearchBar.Text);
    }
    protected override void OnAppearing()
    {
        base.OnAppearing();
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            (BindingContext as ViewSiteContactsViewModel).KeyBoardHelper.KeyboardHeightChanged += OnKeyboardHeightChanged;
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            (BindingContext as ViewSiteContactsViewModel).KeyBoardHelper.KeyboardHeightChanged -= OnKeyboardHeightChanged;
        }
    }

    private void OnKeyboardHeightChanged(double keyboardHeight)
    {
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            if (keyboardHeight > 0)
            {
                // For example, a 300-unit keyboard gives a bottom margin of 280; when the keyboard
                // hides, the margin returns to 15.
                SiteContactsListPTR.Margin = new Thickness(0, 0, 0, keyboardHeight - 20);
            }
            else
            {
                SiteContactsListPTR.Margin = new Thickness(0, 0, 0, 15);
            }
        }
    }

    private void Tapped_Outside(object sender, EventArgs args)
    {
        // Hide the keyboard
        SearchBar.Unfocus();
    }
}
