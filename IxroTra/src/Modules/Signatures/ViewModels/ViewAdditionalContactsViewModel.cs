/*
 * Lets the user choose which contacts a signed work order goes to. Initialize reads the navigation
 * parameters, loads the site's contacts, ticks those already chosen and rebuilds the custom
 * contacts that arrived, adding one blank entry. SiteContactSelected and RemoveDefaultContact
 * toggle state and recompute CanSave. Save gathers the ticked site contacts and the non-blank
 * custom entries and pops back with them. GoBack uses CanSave to decide whether to ask about
 * unsaved changes first, and CanNavigate stops a second Save from starting while one is still
 * navigating.
 */
using System.Collections.ObjectModel;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Interface.ViewModelServices;
using IxroTra.Commons.Models;
using IxroTra.Extensions;
using IxroTra.Interfaces;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Strings;

namespace IxroTra.Modules.Signatures.ViewModels;

/// <summary>
/// Picks the contacts a signed work order is sent to (ViewAdditionalContactsPage): the site's
/// contacts, ticked or not, plus custom contacts typed in. Save returns the selection to the
/// signature landing page.
/// </summary>
public partial class ViewAdditionalContactsViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    [ObservableProperty]
    private ObservableCollection<ContactsInformation> _itemList = new();

    [ObservableProperty]
    private ObservableCollection<ContactsInformation> _customContactList = new();

    /// <summary>
    /// The selection as it arrived from the landing page; ticks and change checks are compared
    /// against it, and it is not rewritten on Save.
    /// </summary>
    [ObservableProperty]
    private List<ContactsInformation> _selectedContacts = new();

    [ObservableProperty]
    private bool _canSave;

    [ObservableProperty]
    private bool _isCustomContactChanged;

    [ObservableProperty]
    private bool _isJobWorkOrder;

    [ObservableProperty]
    private bool _showCustomContacts;

    /// <summary>
    /// Whether the default contact was shown as removable when the page opened; it stays fixed, and
    /// the toggled state lives in IsDefaultContactTitleReplaced.
    /// </summary>
    [ObservableProperty]
    private bool _canShowRemoveDefaultContact;

    /// <summary>
    /// Current, toggled state of the default contact, returned as CanShowRemoveDefaultContact on
    /// Save.
    /// </summary>
    [ObservableProperty]
    private bool _isDefaultContactTitleReplaced;

    [ObservableProperty]
    private bool _isEmptySearchResults;

    [ObservableProperty]
    private string _workOrderCode;

    [ObservableProperty]
    private string _siteCode;

    public ISiteContactsService SiteContactsService { get; }

    public ViewAdditionalContactsViewModel(INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager,
        ISiteContactsService siteContactsService)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        SiteContactsService = siteContactsService;
    }

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        CanNavigate = true;
        // Only a fresh navigation loads state, so coming back from another page keeps the current
        // ticks and typed entries.
        if (!IsNewNavigation(parameters) || parameters is null)
            return;

        try
        {
            WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
            SiteCode = parameters.GetParameter<string>("SiteCode");
            // A missing key reads as false, as in the next two lines.
            IsJobWorkOrder = parameters.ContainsKey("IsJobWorkOrder") && parameters.GetParameter<bool>("IsJobWorkOrder");
            ShowCustomContacts = parameters.ContainsKey("ShowCustomContacts") && parameters.GetParameter<bool>("ShowCustomContacts");
            CanShowRemoveDefaultContact = parameters.ContainsKey("CanShowRemoveDefaultContact") && parameters.GetParameter<bool>("CanShowRemoveDefaultContact");
            // Starts equal to the incoming flag so RemoveDefaultContact and Save can tell whether
            // the user toggled it.
            IsDefaultContactTitleReplaced = CanShowRemoveDefaultContact;
            if (parameters.TryGetValue("SelectedSiteContacts", out List<ContactsInformation> selected) && selected != null)
                SelectedContacts = selected;

            // Job work orders and a missing site code load no site contacts, so the list stays
            // empty instead of querying the service.
            var siteContacts = IsJobWorkOrder || string.IsNullOrEmpty(SiteCode)
                ? new List<Models.SiteContacts>()
                : await SiteContactsService.GetSiteContactsAsync(SiteCode);
            var contacts = siteContacts.Select(c => new ContactsInformation(c, true)).ToList();
            // Contacts already chosen on the landing page start ticked.
            foreach (var contact in contacts)
                contact.IsSelected = SelectedContacts.Any(s => s.IsSignatureSiteContacts && s.ContactId == contact.ContactId);
            ItemList = new ObservableCollection<ContactsInformation>(contacts);

            // Custom contacts are copied into new objects holding only name and email, so typing
            // here leaves the landing page's objects untouched until Save.
            var custom = SelectedContacts.Where(s => !s.IsSignatureSiteContacts)
                .Select(s => new ContactsInformation { ContactName = s.ContactName, Email = s.Email }).ToList();
            // One empty row is always offered for typing a new custom contact.
            custom.Add(new ContactsInformation());
            CustomContactList = new ObservableCollection<ContactsInformation>(custom);
            // The freshly built lists count as unchanged, so leaving right away skips the
            // unsaved-changes prompt.
            CanSave = false;
            MessagingCenter.Send(this, "RefreshPage");
        }
        catch (Exception ex)
        {
            // Failures are only logged; whatever lists were set before the exception stay as they
            // are.
            Logger.Log($"Exception in {nameof(ViewAdditionalContactsViewModel)} - {nameof(Initialize)} - {ex.Message}");
        }
    }

    /// <summary>
    /// Ticking a site contact toggles it; the page then works out whether anything changed.
    /// </summary>
    [RelayCommand]
    private void SiteContactSelected(ContactsInformation contact)
    {
        if (contact is null)
            return;
        contact.IsSelected = !contact.IsSelected;
        // Kept as the inverse of the tick, so an untick made on this page can be told apart.
        contact.IsUnSelectedLocally = !contact.IsSelected;
        // CanSave reflects only this contact against the incoming selection. Example: contact 5
        // arrived selected; unticking finds it with Any, so CanSave is true; ticking it again
        // fails the All check, so CanSave turns false.
        CanSave = contact.IsSelected
            ? SelectedContacts.All(s => s.ContactId != contact.ContactId || !s.IsSignatureSiteContacts)
            : SelectedContacts.Any(s => s.IsSignatureSiteContacts && s.ContactId == contact.ContactId);
    }

    /// <summary>
    /// The default contact shown on the landing page is dropped from the selection.
    /// </summary>
    [RelayCommand]
    private void RemoveDefaultContact()
    {
        IsDefaultContactTitleReplaced = !IsDefaultContactTitleReplaced;
        // A change exists when the toggle differs from the incoming state or custom contacts
        // changed. Example: arrived with true; one toggle gives false, so CanSave is true; a
        // second toggle makes them equal again.
        CanSave = CanShowRemoveDefaultContact != IsDefaultContactTitleReplaced || IsCustomContactChanged;
    }

    [RelayCommand]
    private async Task Save()
    {
        // Blocks a second Save, from a double tap or the unsaved-changes prompt, while the pop is
        // still running.
        if (!CanNavigate)
            return;

        CanNavigate = false;
        // Ticked site contacts are kept; once the default contact state was toggled, the one whose
        // id matches the first incoming selected contact is left out.
        var selection = ItemList.Where(c => c.IsSelected && (IsDefaultContactTitleReplaced == CanShowRemoveDefaultContact || c.ContactId != SelectedContacts.FirstOrDefault()?.ContactId)).ToList();
        // Custom rows with both name and email blank, including the spare typing row, are dropped.
        selection.AddRange(CustomContactList.Where(c => !string.IsNullOrWhiteSpace(c.ContactName) || !string.IsNullOrWhiteSpace(c.Email)));
        var parameters = new NavigationParameters
        {
            { "SelectedSiteContacts", selection },
            { "CanShowRemoveDefaultContact", IsDefaultContactTitleReplaced }
        };
        await TeamNavigationService.Pop(parameters, true);
        // Restored after the pop so the page can save again if it is still shown.
        CanNavigate = true;
    }

    /// <summary>
    /// The header's right button saves.
    /// </summary>
    public override async Task RightButton() => await Save();

    /// <summary>
    /// Leaving with unsaved changes asks whether to save or discard them.
    /// </summary>
    protected override async Task GoBack()
    {
        // Without a change the page just goes back, with no prompt.
        if (!CanSave)
        {
            await base.GoBack();
            return;
        }

        var buttons = new List<AlertButton>
        {
            new AlertButton { ButtonName = IxroTraLocalization.Save, ButtonType = AlertButtonType.Primary, ButtonAction = async _ => await Save() },
            new AlertButton { ButtonName = IxroTraLocalization.Discard, ButtonType = AlertButtonType.Secondary, ButtonAction = async _ => await base.GoBack() }
        };
        // Save runs the same Save as the button; Discard goes back without returning a selection.
        await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes, IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, buttons);
    }
}
