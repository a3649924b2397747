/*
 * Code-behind for a page where the user ticks site contacts in a searchable list and edits custom
 * contacts by name and email. Each name or email edit recomputes the view model's CanSave by
 * comparing CustomContactList with the non-site entries of SelectedContacts, and UpdateCanSave
 * then checks job work order or site contact state while CanSave is still false. While the page is
 * visible, a "RefreshPage" message from the view model re-applies the current search filter.
 */
using IxroTra.Commons.Models;
using IxroTra.MVVM.Views.Base;
using IxroTra.Modules.Signatures.ViewModels;
using ContactsInformation = IxroTra.Commons.Models.ContactsInformation;

namespace IxroTra.Modules.Signatures.Views;

public partial class ViewAdditionalContactsPage : BasePage
{
    /// <summary>
    /// Each flag holds the CanSave result from its own handler; while one is true, the other
    /// handler skips its comparison and cannot overwrite that result.
    /// </summary>
    bool _isContactNameChanged = false, _isContactEmailChanged = false;

    /// <summary>
    /// Runs the view model's BackCommand and returns true, even when the binding context is not
    /// that view model and nothing runs.
    /// </summary>
    public override bool OnBackButtonPressedCallback()
    {
        var viewModel = BindingContext as ViewAdditionalContactsViewModel;
        viewModel?.BackCommand.Execute(null);
        return true;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // The subscription is keyed by this page and removed in OnDisappearing, so repeated
        // appearances do not stack handlers.
        MessagingCenter.Subscribe<ViewAdditionalContactsViewModel>(this, "RefreshPage", (sender) =>
        {
            OnRefreshPageRequested();
        });
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        MessagingCenter.Unsubscribe<ViewAdditionalContactsViewModel>(this, "RefreshPage");
    }

    private ViewAdditionalContactsViewModel? ViewModel => BindingContext as ViewAdditionalContactsViewModel;

    void ContactName_TextChanged(object sender, TextChangedEventArgs e)
    {
        string? newText = e.NewTextValue?.TrimStart();
        // Leading whitespace is trimmed first, and once the text passes 20 characters the last one
        // is dropped, so 21 characters become 20; setting Text raises this handler again.
        if (newText != null && newText?.Length > 20)
        {
            ((Entry)sender).Text = newText?.Remove(newText.Length - 1);
        }

        if (ViewModel != null && !_isContactEmailChanged)
        {
            IEnumerable<ContactsInformation> selectedCustomContacts = ViewModel.SelectedContacts.Where(i => !i.IsSignatureSiteContacts);
            // With more than one custom contact, differing counts mean contacts were added or
            // removed: 3 custom against 2 selected gives true. With one or none, this step gives
            // false.
            ViewModel.CanSave = ViewModel.CustomContactList.Count() > 1 ? ViewModel.CustomContactList.Count() != selectedCustomContacts.Count() : false;

            if (!ViewModel.CanSave)
            {
                // With equal counts, any custom name missing from the selected non-site names
                // counts as a change; otherwise blank names are ignored.
                ViewModel.CanSave = ViewModel.CustomContactList.Count() == selectedCustomContacts.Count()
                                    ? ViewModel.CustomContactList.Where(c => !ViewModel.SelectedContacts.Any(sc => sc.ContactName == c.ContactName && !sc.IsSignatureSiteContacts)).Any()
                                    : ViewModel.CustomContactList.Where(i => !string.IsNullOrEmpty(i.ContactName)).Where(c => !ViewModel.SelectedContacts.Any(sc => sc.ContactName == c.ContactName && !sc.IsSignatureSiteContacts)).Any();
            }

            if (!ViewModel.CanSave)
            {
                // The reverse check: a previously selected custom contact whose name no longer
                // appears in the list.
                ViewModel.CanSave = selectedCustomContacts.Where(c => !ViewModel.CustomContactList.Any(sc => sc.ContactName == c.ContactName)).Any();
            }

            _isContactNameChanged = ViewModel.CanSave;
            ViewModel.IsCustomContactChanged = ViewModel.CanSave;
        }
        UpdateCanSave();
    }

    void Entry_TextChanged(object sender, TextChangedEventArgs e)
    {
        string? newText = e.NewTextValue?.TrimStart();
        // Any value containing a space is replaced by the previous value.
        if (!string.IsNullOrEmpty(newText) && newText.Contains(' '))
        {
            ((Entry)sender).Text = e.OldTextValue;
        }

        // Mirrors the name handler's three steps, matching on Email instead of ContactName.
        if (ViewModel != null & !_isContactNameChanged)
        {
            IEnumerable<ContactsInformation> selectedCustomContacts = ViewModel.SelectedContacts.Where(i => !i.IsSignatureSiteContacts);
            ViewModel.CanSave = ViewModel.CustomContactList.Count() > 1 ? ViewModel.CustomContactList.Count() != selectedCustomContacts.Count() : false;
            if (!ViewModel.CanSave)
            {
                ViewModel.CanSave = ViewModel.CustomContactList.Count() == selectedCustomContacts.Count()
                                     ? ViewModel.CustomContactList.Where(c => !ViewModel.SelectedContacts.Any(sc => sc.Email == c.Email && !sc.IsSignatureSiteContacts)).Any()
                                     : ViewModel.CustomContactList.Where(i => !string.IsNullOrEmpty(i.Email)).Where(c => !ViewModel.SelectedContacts.Any(sc => sc.Email == c.Email && !sc.IsSignatureSiteContacts)).Any();
            }

            if (!ViewModel.CanSave)
            {
                ViewModel.CanSave = selectedCustomContacts.Where(c => !ViewModel.CustomContactList.Any(sc => sc.Email == c.Email)).Any();
            }

            _isContactEmailChanged = ViewModel.CanSave;
            ViewModel.IsCustomContactChanged = ViewModel.CanSave;
        }
        UpdateCanSave();
    }

    private void UpdateCanSave()
    {
        // Returns early once CanSave is already true, so it only looks for further reasons to
        // enable saving.
        if (ViewModel == null || ViewModel.CanSave)
            return;

        if (ViewModel.IsJobWorkOrder)
        {
            // For job work orders, saving is enabled only when the remove-default-contact
            // visibility and the title-replaced flag differ.
            ViewModel.CanSave = ViewModel.CanShowRemoveDefaultContact != ViewModel.IsDefaultContactTitleReplaced;
            return;
        }

        if (!ViewModel.IsJobWorkOrder)
        {
            var selectedSiteContacts = ViewModel.ItemList?.Where(l => l.IsSignatureSiteContacts);

            // A site contact ticked in the list whose ContactId is absent from SelectedContacts
            // counts as a change.
            ViewModel.CanSave =  selectedSiteContacts!.Any(c => c.IsSelected &&
                                ViewModel.SelectedContacts.All(sc => sc.ContactId != c.ContactId));

            if (!ViewModel.CanSave)
            {
                // A previously selected site contact that is now unticked in the list also counts.
                ViewModel.CanSave = ViewModel.SelectedContacts.Where(l => l.IsSignatureSiteContacts).Any(c => selectedSiteContacts.Any(sc => sc.ContactId == c.ContactId && !sc.IsSelected));
            }
        }
    }

    private void RefreshFilter(string searchText)
    {
        if (ViewModel == null || SiteContactsListView == null)
            return;

        SiteContactsListView.ItemsSource = Array.Empty<ContactsInformation>();

        if (string.IsNullOrEmpty(searchText))
        {
            if (ViewModel.ItemList != null)
            {
                SiteContactsListView.ItemsSource = ViewModel.ItemList;
            }
        }
        else
        {
            // Case-insensitive substring match on name or email; a null field never matches.
            SiteContactsListView.ItemsSource = ViewModel.ItemList?.Where((item) => (item.ContactName?.ToLower().Contains(searchText.ToLower()) ?? false) || (item.Email?.ToLower().Contains(searchText.ToLower()) ?? false))?.ToList();
        }
        // The empty-results flag is set only for a non-empty search, using the item count of the
        // list view's DataSource.
        ViewModel.IsEmptySearchResults = !string.IsNullOrEmpty(searchText) && SiteContactsListView.DataSource?.Items.Count == 0;
    }

    void SearchTextChanged(object sender, TextChangedEventArgs e)
    {
        RefreshFilter(e.NewTextValue);
    }

    private void OnRefreshPageRequested()
    {
        // Re-applies whatever text the search bar currently holds.
        RefreshFilter(SearchBar.Text);
    }

    private void Tapped_Outside(object sender, EventArgs args)
    {
        SearchBar.Unfocus();
    }
}
