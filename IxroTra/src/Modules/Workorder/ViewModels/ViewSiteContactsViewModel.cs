/*
 * Shows the contacts of one site for a work order, either as a plain list or in a signature mode
 * that also offers the work order's customer contact and marks the contact already chosen.
 * Initialize reads the site code, work order id and any selected contact from the navigation
 * parameters. It then starts a background pull of the site's contacts and loads the list through
 * the base class's UpdateListAsync, which this class feeds through GetCurrentItems,
 * CreateItemViewModel and IsEntityEqualToEntityViewModel. A SiteContactsSyncSuccessfulEvent for
 * this site reloads the list, and pull-to-refresh starts another pull. The work-order-deleted
 * subscription is added on first and back navigation and removed on navigating away, and the dial
 * command opens the phone dialer on mobile platforms.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Interface.ViewModelServices;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class ViewSiteContactsViewModel : ItemListViewModelBase<ContactsInformation, ContactsInformation, ITeamNavigationService>, INotifyPropertyChanged
    {
        /// <summary>
        /// Site whose contacts are shown; it becomes the parent id of every sync request and
        /// filters incoming sync events, so it must be set before those are built.
        /// </summary>
        [ObservableProperty]
        public string siteCode;

        [ObservableProperty]
        public Guid workOrderId;

        [ObservableProperty]
        public bool isEmptySearchResults;

        [ObservableProperty]
        public bool isSearchVisible;

        [ObservableProperty]
        public bool isSignatureSiteContacts;

        [ObservableProperty]
        public string searchPlaceholder;

        [ObservableProperty]
        public bool isRefreshing;

        /// <summary>
        /// Name of the contact chosen earlier; GetCurrentItems uses it, with SelectedContactEmail,
        /// to mark the matching entry as primary.
        /// </summary>
        [ObservableProperty]
        private string selectedContactName;

        [ObservableProperty]
        private string selectedContactEmail;

        private DelegateCommand<string> _openDialerCommand;
        public ISiteContactsService SiteContactsService { get; set; }
        public IWorkOrderRepository WorkOrderRepository { get; set; }
        public ISyncInfoService SyncInfoService { get; set; }
        public IKeyBoardHelper KeyBoardHelper { get; set; }
        /// <summary>
        /// Built lazily on first access and then reused.
        /// </summary>
        public DelegateCommand<string> OpenDialerCommand => _openDialerCommand ?? (_openDialerCommand = new DelegateCommand<string>(DoOpenDialer));
        /// <summary>
        /// Case-insensitive substring match on name, phone or email, skipping null fields; a null
        /// item always matches. For example, the search "SMI" matches ContactName "John Smith"
        /// because both sides are lowercased first.
        /// </summary>
        public Func<ContactsInformation, string, bool> SearchPredicate => (item, search) => (item == null || (item.ContactName is not null && item.ContactName.ToLower().Contains(search.ToLower()) || item.PhoneNumber is not null && item.PhoneNumber.ToLower().Contains(search.ToLower()) || item.Email is not null && item.Email.ToLower().Contains(search.ToLower())));

        public ViewSiteContactsViewModel(
            ISiteContactsService siteContactsService,
            ISyncInfoService syncInfoService,
            IKeyBoardHelper keyBoardHelper,
            IWorkOrderRepository workOrderRepository,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IAppSettingService appSettingService,
            IAlertPopupService alertPopupService,
            ISyncManager syncManager
        ) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            SiteContactsService = siteContactsService;
            SyncInfoService = syncInfoService;
            WorkOrderRepository = workOrderRepository;
            KeyBoardHelper = keyBoardHelper;
        }

        /// <summary>
        /// The deleted-work-order subscription is filtered so that only a deletion of this work
        /// order, while CanRaisePopup is true, shows the popup.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            CanNavigate = true;

            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, (deletedWorkOrder) => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
            try
            {
                // Parameter reading, the pull request and the list load all run on a thread-pool
                // thread.
                await Task.Run(async () =>
                {
                    // Parameters are read only on a new navigation, so SiteCode and the selection
                    // persist on later visits.
                    if (IsNewNavigation(parameters) && parameters != null)
                    {
                        SiteCode = parameters.GetParameter<string>("SiteCode");
                        WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                        if (parameters != null)
                        {
                            // The mere presence of the SelectedSiteContact key switches the page
                            // into signature mode, even if its value is empty.
                            if (parameters.Any(p => p.Key == "SelectedSiteContact"))
                            {
                                IsSignatureSiteContacts = true;
                                SearchPlaceholder = SiteContactsLocalization.SignatureLandingPageSearchPlaceHolder;
                                SelectedContactName = parameters.GetParameter<string>("SelectedSiteContact");
                            }
                            else
                            {
                                SearchPlaceholder = SiteContactsLocalization.LandingPageSearchPlaceHolder;
                                SelectedContactName = string.Empty;
                            }
                            // The selected email is optional and defaults to empty.
                            SelectedContactEmail = parameters.Any(p => p.Key == "SelectedSiteContactEmail") ? parameters.GetParameter<string>("SelectedSiteContactEmail") : string.Empty;
                        }
                    }
                    // Asks for SiteContacts items under the site sync key, with the site code as
                    // the parent.
                    EntityItemIdentifier entityItemIdentifier = new()
                    {
                        ParentId = SiteCode.ToString(),
                        ParentItemType = EntityItemType.SiteSyncKey,
                        ItemType = EntityItemType.SiteContacts
                    };

                    // The pull is not awaited; the list is loaded at once from what is stored, and
                    // fresher data arrives later through the sync success event.
                    SyncManager.StartBackgroundPull<SiteContacts>(false, entityItemIdentifier, false, new List<string>() { entityItemIdentifier.ParentId });
                    await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
                });
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation is only logged; the list keeps whatever it held.
                Logger.Log($"Task cancelled on {"ViewSiteContactsViewModel"} - {"Initialize"} - {ex.Message}");
            }
        }

        public async override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            CanNavigate = true;

            // Only a back navigation reloads, because OnNavigatedFrom removed the
            // deleted-work-order subscription; SiteCode is reused from the first navigation.
            if (parameters != null && IsBackNavigation(parameters))
            {
                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, (deletedWorkOrder) => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);
                try
                {
                    await Task.Run(async () =>
                    {
                        EntityItemIdentifier entityItemIdentifier = new()
                        {
                            ParentId = SiteCode.ToString(),
                            ParentItemType = EntityItemType.SiteSyncKey,
                            ItemType = EntityItemType.SiteContacts
                        };

                        // Same pull and load as in Initialize, without rereading parameters.
                        SyncManager.StartBackgroundPull<SiteContacts>(false, entityItemIdentifier, false, new List<string>() { entityItemIdentifier.ParentId });
                        await UpdateListAsync("Initial Sync", SyncingContentType, Cts.Token);
                    });
                }
                catch (OperationCanceledException ex)
                {
                    Logger.Log($"Task cancelled on {"ViewSiteContactsViewModel"} - {"OnNavigatedTo"} - {ex.Message}");
                }
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            subscriber.Subscribe<SiteContactsSyncSuccessfulEvent, SiteSyncPayload>(async syncPayload =>
            {
                await TryUpdateFromSuccessfulSync(syncPayload);
            });
        }

        private async Task TryUpdateFromSuccessfulSync(SiteSyncPayload syncPayload)
        {
            // An empty Id is treated as a sync that covers every site, so it also triggers a
            // reload.
            if (syncPayload.SyncKey == SiteSyncKey.SiteContacts &&
                (syncPayload.Id == SiteCode || syncPayload.Id == string.Empty))
            {
                await UpdateListAsync("SiteContact Sync Completed", SyncingContentType, Cts.Token);
            }
        }

        private void DoOpenDialer(string contactNumber)
        {
            // CanNavigate works as a guard so a second tap cannot open the dialer while one call
            // is in progress; the flag is reset even on other platforms, where nothing happens.
            if (CanNavigate)
            {
                CanNavigate = false;
                var platform = DeviceInfo.Platform;
                if (platform == DevicePlatform.Android || platform == DevicePlatform.iOS)
                {
                    try
                    {
                        // An empty number is silently skipped.
                        if (!string.IsNullOrEmpty(contactNumber))
                        {
                            PhoneDialer.Open(contactNumber);
                        }
                    }
                    catch (ArgumentNullException ex)
                    {
                        // Every failure is only logged, so the user sees no error.
                        Logger.Log("Failed to call: " + ex.Message);
                    }
                    catch (FeatureNotSupportedException ex)
                    {
                        Logger.Log("Failed to call: " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log("Failed to call: " + ex.Message);
                    }
                }
                CanNavigate = true;
            }
        }

        /// <summary>
        /// The toolkit generates a RefreshingCommand from this method.
        /// </summary>
        [RelayCommand]
        private void Refreshing()
        {
            try
            {
                IsRefreshing = true;
                var entityItemIdentifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.SiteContacts,
                    ParentItemType = EntityItemType.SiteSyncKey,
                    ParentId = SiteCode
                };

                // Unlike the initial pull, this one passes true as the first argument.
                SyncManager.StartBackgroundPull<SiteContacts>(true, entityItemIdentifier, false, new List<string> { entityItemIdentifier.ParentId });
                // The pull is not awaited, so the refresh indicator clears right away; the
                // reloaded list arrives through the sync success event.
                IsRefreshing = false;
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception in {"ViewSiteContactsViewModel"} - {"RefreshingCommand"} - {ex.Message}");
            }
        }

        /// <summary>
        /// Passed to UpdateListAsync as the content type being synced.
        /// </summary>
        protected override Type SyncingContentType => typeof(ContactsInformation);
        /// <summary>
        /// Items are shown directly, with no separate view model wrapper.
        /// </summary>
        protected override ContactsInformation CreateItemViewModel(ContactsInformation item)
        {
            return item;
        }

        /// <summary>
        /// Joins the stored site contacts with the work order's customer contact, marks the
        /// selected one, and returns the result sorted by name.
        /// </summary>
        protected override async Task<List<ContactsInformation>> GetCurrentItems(CancellationToken ct)
        {
            var siteContacts = await SiteContactsService.GetSiteContactsAsync(SiteCode);
            var workOrder = await WorkOrderRepository.Read(WorkOrderId);
            var customer = workOrder?.Customer;
            var contactName = workOrder?.ContactName;

            var contactsInformationList = new ObservableCollection<ContactsInformation>();

            // The collection is filled inside a main-thread call.
            await MainThreadHelper.InvokeOnMainThreadAsync(() =>
            {
                if (!siteContacts.IsNullOrEmpty())
                {
                    // Each site contact is wrapped with the current mode flag.
                    contactsInformationList.AddRange(siteContacts.Select(s => new ContactsInformation(s, IsSignatureSiteContacts)));
                }

                // The customer entry is added only in signature mode, and only when there is a
                // contact name or a customer email.
                if (customer is not null && IsSignatureSiteContacts)
                {
                    if (!string.IsNullOrEmpty(contactName) || !string.IsNullOrEmpty(customer.CustomerEmail))
                    {
                        contactsInformationList.Add(new ContactsInformation(customer, IsSignatureSiteContacts, contactName));
                    }
                }

                // Because && binds tighter than ||, a non-empty selected email alone enters this
                // block even outside signature mode, whereas a selected name counts only in
                // signature mode.
                if (IsSignatureSiteContacts && !string.IsNullOrEmpty(SelectedContactName) || !string.IsNullOrEmpty(SelectedContactEmail))
                {
                    // Empty selections are compared as the localized empty-name and empty-email
                    // texts; only the first entry that matches both name and email is marked
                    // primary.
                    var selectedContactName = SelectedContactName == string.Empty ? SiteContactsLocalization.EmptyContactNameText : SelectedContactName;
                    var selectedContactEmail = SelectedContactEmail == string.Empty ? SiteContactsLocalization.EmptyContactEmailText : SelectedContactEmail;
                    var selectedContact = contactsInformationList?.FirstOrDefault(s => s.ContactName == selectedContactName && s.Email == selectedContactEmail);
                    if (selectedContact is not null)
                    {
                        selectedContact.IsPrimary = true;
                    }
                }

            });

            // Search is offered only when site contacts exist; a customer entry by itself does not
            // count.
            IsSearchVisible = siteContacts.Count > 0;

            // Sorted with the default string comparer, so entries with equal names keep their
            // insertion order.
            contactsInformationList = new ObservableCollection<ContactsInformation>(contactsInformationList.OrderBy(c => c.ContactName).ToList());
            return contactsInformationList.ToList();
        }

        /// <summary>
        /// Two entries are the same contact when name, email and phone all match; the primary flag
        /// is not compared.
        /// </summary>
        protected override bool IsEntityEqualToEntityViewModel(ContactsInformation vmItem, ContactsInformation entity)
        {
            return vmItem.ContactName == entity.ContactName && vmItem.Email == entity.Email && vmItem.PhoneNumber == entity.PhoneNumber;
        }

        protected override async Task<ContactsInformation> NavigateToDetailAsync(ContactsInformation itemDetail)
        {
            // Returns the item unchanged; no navigation happens.
            return await Task.FromResult(itemDetail);
        }

        public override void Dispose()
        {
            base.Dispose();
            // Service references are dropped after the base cleanup has run.
            SiteContactsService = null;
            WorkOrderRepository = null;
            SyncInfoService = null;
            KeyBoardHelper = null;
        }
    }
}
