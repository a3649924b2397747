/*
 * Drives the page where a user picks a site to start a new work order, showing the company's sites
 * a hundred at a time with an optional text search. Loading starts from Initialize, from back
 * navigation and from site sync events, each of which starts or reacts to background pulls and
 * calls the base UpdateListAsync. GetCurrentItems reads every site into TotalSitesList and returns
 * a leading chunk, and when search text is present it also rebuilds the search list through
 * SearchTotalList. Further chunks come from LoadMoreItemsCommand, which slices either
 * TotalSitesList or the search matches in TotalSitesListAfterSearch, with a separate counter for
 * each. The shared CanNavigate flag blocks repeat taps between dialing a number and choosing a
 * site.
 */
using System.Collections.ObjectModel;
using IxroTra.Commons;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Devices;
using IxroTra.Services.Modules.Workorder;
using Prism.Events;
using Prism.Navigation;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Strings;
using Syncfusion.Maui.ListView;
using System.Diagnostics.CodeAnalysis;

namespace IxroTra.Modules.Workorder.ViewModels
{
    public partial class CreateNewWOLandingViewModel : ItemListViewModelBase<
            Site,
            CreateNewWOLandingItemCellViewModel,
            ITeamNavigationService>
    {
        public string NavigationBarTitle { get; set; } = WorkOrderLocalization.NewWorkOrder;
        public ICompanySiteService CompanySiteService { get; set; }
        public ICompanySiteSyncProcessor CompanySiteSyncProcessor { get; set; }
        public IKeyBoardHelper KeyBoardHelper { get; set; }
        /// <summary>
        /// Number of sites from TotalSitesList already placed in ItemList; the next unfiltered
        /// chunk starts at this index.
        /// </summary>
        public int CurrentlyLoadedSitesCount { get; set; }
        /// <summary>
        /// Same paging position, but into TotalSitesListAfterSearch while a search is active, so
        /// search paging and unfiltered paging keep separate places.
        /// </summary>
        public int CurrentlyLoadedSitesCountAfterSearch { get; set; }
        /// <summary>
        /// Page size for both lists: the first build and each load-more step add at most this many
        /// rows.
        /// </summary>
        private const int ChunkRange = 100;
        /// <summary>
        /// Every site last read by GetCurrentItems, unfiltered; ItemList shows a leading part of
        /// it.
        /// </summary>
        public List<Site> TotalSitesList { get; set; } = new List<Site>();
        /// <summary>
        /// All sites matching the current search text, set by SearchTotalList; SearchListInChunks
        /// shows a leading part of it.
        /// </summary>
        public List<Site> TotalSitesListAfterSearch { get; set; } = new List<Site>();
        public string SearchBarText { get; set; }
        private ObservableCollection<CreateNewWOLandingItemCellViewModel> _searchListInChunks = new ObservableCollection<CreateNewWOLandingItemCellViewModel>();
        /// <summary>
        /// Rows shown while searching; the setter raises a change notice on every assignment, even
        /// of the same collection.
        /// </summary>
        public ObservableCollection<CreateNewWOLandingItemCellViewModel> SearchListInChunks
        {
            get => _searchListInChunks;
            set
            {
                _searchListInChunks = value;
                RaisePropertyChanged(nameof(SearchListInChunks));
            }
        }
        private bool _isSearchTextEmpty = true;
        /// <summary>
        /// Raises a change notice only when the value actually flips.
        /// </summary>
        public bool IsSearchTextEmpty
        {
            get => _isSearchTextEmpty;
            set
            {
                if (_isSearchTextEmpty != value)
                {
                    _isSearchTextEmpty = value;
                    OnPropertyChanged(nameof(IsSearchTextEmpty));
                }
            }
        }
        public bool IsBusy { get; set; }
        [ObservableProperty]
        private bool isEmptySearchResults;
        [ObservableProperty]
        private bool hasSites = true;
        private RelayCommand<string> _openDialerCommand;
        /// <summary>
        /// Each command is created on first access and the same instance is reused afterwards.
        /// </summary>
        public RelayCommand<string> OpenDialerCommand => _openDialerCommand ?? (_openDialerCommand = new RelayCommand<string>(DoOpenDialer));
        private RelayCommand<string> _selectSiteCommand;
        public RelayCommand<string> SelectSiteCommand => _selectSiteCommand ?? (_selectSiteCommand = new RelayCommand<string>(async (siteCode) => await NavigateToWorkOrderTypeSelectionList(siteCode)));
        private RelayCommand<object> _loadMoreItemsCommand;
        /// <summary>
        /// CanLoadMoreItems decides whether the list view may request another chunk.
        /// </summary>
        public RelayCommand<object> LoadMoreItemsCommand => _loadMoreItemsCommand ?? (_loadMoreItemsCommand = new RelayCommand<object>(async (listView) => await LoadMoreItems(listView), CanLoadMoreItems));
        /// <summary>
        /// Raised just before the phone dialer is opened, and only on Android and iOS.
        /// </summary>
        public event Action DialerOpened;
        [ObservableProperty]
        private bool isRefreshing;

        #region Ctor
        public CreateNewWOLandingViewModel(ICompanySiteService companySiteService,
            ICompanySiteSyncProcessor companySiteSyncProcessor,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IAppSettingService appSettingService,
            IAlertPopupService alertPopupService,
            ISyncManager syncManager,
            IKeyBoardHelper keyBoardHelper)
            : base(
                  navigationService,
                  teamNavigationService,
                  eventAggregator,
                  navigationMenuViewModel,
                  logger,
                  appSettingService,
                  alertPopupService,
                  syncManager
                  )
        {
            // Marks the new-work-order menu entry as selected; queued to the main thread because
            // it changes bound UI state.
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                navigationMenuViewModel.SelectedMenu = IxroTraLocalization.HamburgerMenu_NewWorkOrder;
            });
            CompanySiteService = companySiteService;
            CompanySiteSyncProcessor = companySiteSyncProcessor;
            KeyBoardHelper = keyBoardHelper;
        }
        #endregion
        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            try
            {
                // Sync start and list refresh run on a worker thread under NavigationToken, and a
                // cancelled run is only logged. Setting CanNavigate re-enables the tap guard that
                // dialing and site selection clear.
                await Task.Run(async () =>
                {
                    CanNavigate = true;
                    // Sites and customers are both pulled; rows show customer name and phone next
                    // to the site fields.
                    SyncManager.StartBackgroundPull<Site>(false, new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.Site
                    });
                    SyncManager.StartBackgroundPull<Customer>(false, new EntityItemIdentifier
                    {
                        ItemType = EntityItemType.Customer
                    });
                    await UpdateListAsync("Initial Sync of Company Site", SyncingContentType, Cts.Token)
                    .ConfigureAwait(false);
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException t)
            {
                Logger.Log(t.Message);
            }
        }

        //For notifying if there is a new list of sites to load
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Only a return to this page reloads the list here; other arrivals do nothing beyond
            // the base call.
            if (parameters != null && IsBackNavigation(parameters))
            {
                try
                {
                    await Task.Run(async () =>
                    {
                        CanNavigate = true;
                        // Search matches and their paging counter are cleared so a later search
                        // rebuilds them from the fresh site list.
                        TotalSitesListAfterSearch = new List<Site>();
                        CurrentlyLoadedSitesCountAfterSearch = 0;
                        SyncManager.StartBackgroundPull<Site>(false, new EntityItemIdentifier
                        {
                            ItemType = EntityItemType.Site
                        });
                        SyncManager.StartBackgroundPull<Customer>(false, new EntityItemIdentifier
                        {
                            ItemType = EntityItemType.Customer
                        });
                        await UpdateListAsync("Initial Sync of Company Site", SyncingContentType, Cts.Token)
                        .ConfigureAwait(false);
                    }, NavigationToken.Token);
                }
                catch (TaskCanceledException t)
                {
                    Logger.Log(t.Message);
                }
            }
        }
        private void DoOpenDialer(string contactNumber)
        {
            // CanNavigate acts as a one-at-a-time guard: it is cleared during the call and set
            // back at the end, whatever the platform or outcome.
            if (!CanNavigate) return;
            CanNavigate = false; //To prevent multiple clicks for call command 
            // On other platforms no dialer is attempted and the guard is simply restored.
            if (DeviceInfo.Platform == DevicePlatform.Android || DeviceInfo.Platform == DevicePlatform.iOS)
            {
                DialerOpened?.Invoke();
                // Open failures are logged and not rethrown, so the guard below is still reset.
                try
                {
                    PhoneDialer.Open(contactNumber);
                }
                catch (ArgumentNullException anEx)
                {

                    Logger.Log($"Failed to call: {anEx.Message}");
                }
                catch (FeatureNotSupportedException ex)
                {
                    Logger.Log($"Failed to call: {ex.Message}");
                }
                catch (Exception ex)
                {
                    Logger.Log($"Failed to call: {ex.Message}");
                }
            }
            CanNavigate = true;
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);
            // Both sync events go through the same handler, which filters by key.
            subscriber.Subscribe<SiteSyncSuccessfulEvent, SyncKey>(async (syncKey) => await TryUpdateFromSyncSuccess(syncKey));
            subscriber.Subscribe<CustomerSyncSuccessfulEvent, SyncKey>(async (syncKey) => await TryUpdateFromSyncSuccess(syncKey));
        }

        private async Task TryUpdateFromSyncSuccess(SyncKey syncKey)
        {
            // Only a Site key refreshes the list; any other key is ignored.
            if (syncKey == SyncKey.Site)
            {
                await UpdateListAsync($"{syncKey} Sync Completed", SyncingContentType, Cts.Token);
            }
        }

        private async Task NavigateToWorkOrderTypeSelectionList(string siteCode)
        {
            // The guard is not reset here; OnNavigatedTo sets it back when the user returns to
            // this page.
            if (CanNavigate)
            {
                CanNavigate = false;
                NavigationParameters navigationParameters = new();
                // The chosen site code is passed to the work-order type list under the key
                // SiteCode.
                navigationParameters.Add("SiteCode", siteCode);

                await TeamNavigationService.PushWorkOrderTypeListPage(navigationParameters);
            }
        }

        /// <summary>
        /// When the list is empty or its length changed, the base merge handles it. Otherwise rows
        /// are compared position by position and only changed ones are replaced; for example, with
        /// three sites where only the second has a new phone number, just ItemList[1] is swapped.
        /// </summary>
        protected override void MergeResults(List<Site> results)
        {
            if (ItemList.Count == 0 || ItemList.Count != results.Count)
            {
                base.MergeResults(results);
                return;
            }
            for (var i = 0; i < results.Count; i++)
            {
                var newViewModel = CreateItemViewModel(results[i]);

                if (DidItemUpdate(ItemList[i], newViewModel, null))
                {
                    ItemList[i] = newViewModel;
                    MainThreadHelper.BeginInvokeOnMainThread(() =>
                    {
                        // Each replaced row queues its own change notice on the main thread.
                        OnPropertyChanged(nameof(ItemList));
                    });
                }
            }
        }
        [RelayCommand]
        private void Refreshing()
        {
            // Starts background pulls, with the customer pull taking an extra false argument, then
            // resets both paging counters and the search matches so the next list build starts
            // again from the first chunk.
            IsRefreshing = true;
            EntityItemIdentifier ids = new EntityItemIdentifier { ItemType = EntityItemType.Site };
            SyncManager.StartBackgroundPull<Site>(false, ids);
            SyncManager.StartBackgroundPull<Customer>(false, new EntityItemIdentifier
            {
                ItemType = EntityItemType.Customer
            }, false);
            IsRefreshing = false;
            CurrentlyLoadedSitesCount = 0;
            CurrentlyLoadedSitesCountAfterSearch = 0;
            TotalSitesListAfterSearch = new List<Site>();
        }
        /// <summary>
        /// Only the five displayed fields count as a change; the entity argument is not used.
        /// </summary>
        protected override bool DidItemUpdate(
            CreateNewWOLandingItemCellViewModel oldViewModel,
            CreateNewWOLandingItemCellViewModel newViewModel,
            Site newEntity)
        {
            return oldViewModel.Address != newViewModel.Address
                || oldViewModel.CustomerName != newViewModel.CustomerName
                || oldViewModel.PhoneNumber != newViewModel.PhoneNumber
                || oldViewModel.SiteCode != newViewModel.SiteCode
                || oldViewModel.SiteName != newViewModel.SiteName;
        }
        protected override Type SyncingContentType => typeof(Site);


        protected override CreateNewWOLandingItemCellViewModel CreateItemViewModel(Site item) => new(item);

        protected override bool IsEntityEqualToEntityViewModel(
            CreateNewWOLandingItemCellViewModel vmItem,
            Site entity)
        {
            // Rows match entities by SiteCode; a row with no site code never matches.
            return vmItem?.SiteCode != null
                    && entity != null
                    && vmItem.SiteCode == entity.SiteCode;
        }

        protected override Task<Site> NavigateToDetailAsync(CreateNewWOLandingItemCellViewModel itemDetail) => null;

        protected override async Task<List<Site>> GetCurrentItems(CancellationToken ct)
        {
            // Each call reloads the full site list from the service before deciding what to show.
            TotalSitesList = await CompanySiteService.GetAllCompanySiteEntities(ct);
            // With search text present, the search list is rebuilt from the fresh site list and
            // HasSites reflects the matches rather than all sites.
            if (SearchBarText != null && SearchBarText.Any())
            {
                var totalList = await SearchTotalList();
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    SearchListInChunks = totalList;
                    RaisePropertyChanged(nameof(SearchListInChunks));
                    HasSites = SearchListInChunks.Any();
                    RaisePropertyChanged(nameof(HasSites));
                });
            }
            else
            {
                HasSites = TotalSitesList.Any();
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    RaisePropertyChanged(nameof(HasSites));
                });
            }
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                // The empty-search state shows only when text is typed and nothing matched.
                IsEmptySearchResults = !string.IsNullOrEmpty(SearchBarText) && TotalSitesListAfterSearch.Count == 0;
            });

            // Under 100 sites, all of them are returned. Otherwise each call extends the loaded
            // prefix by one chunk: with 250 sites and a counter of 0 it returns 100, a second call
            // returns 200 and a third returns 250.
            if (TotalSitesList.Count < ChunkRange)
            {
                CurrentlyLoadedSitesCount = TotalSitesList.Count;
                return TotalSitesList;
            }
            else
            {
                CurrentlyLoadedSitesCount = Math.Min(CurrentlyLoadedSitesCount + ChunkRange, TotalSitesList.Count);
                return TotalSitesList.GetRange(0, CurrentlyLoadedSitesCount);
            }
        }

        private async Task LoadMoreItems(object obj)
        {
            // The command parameter is expected to be the SfListView, whose IsLazyLoading flag
            // stays set while the chunk is added.
            var listView = obj as SfListView;
            try
            {
                listView.IsLazyLoading = true;

                await Task.Delay(1000);
                if (string.IsNullOrEmpty(SearchBarText))
                {
                    // Takes a full chunk or whatever is left: with 250 sites and 200 loaded, 200 +
                    // 100 >= 250, so 50 are taken starting at index 200.
                    var remainingListToLoad = CurrentlyLoadedSitesCount + ChunkRange >= TotalSitesList.Count
                        ? TotalSitesList.Count - CurrentlyLoadedSitesCount : ChunkRange;

                    await AddMoreItems(TotalSitesList.GetRange(
                       CurrentlyLoadedSitesCount,
                       remainingListToLoad
                       ));
                    CurrentlyLoadedSitesCount += ChunkRange;
                }
                else
                {
                    // Same slicing, applied to the search matches and their own counter.
                    var remainingListToLoad = CurrentlyLoadedSitesCountAfterSearch + ChunkRange >= TotalSitesListAfterSearch.Count
                        ? TotalSitesListAfterSearch.Count - CurrentlyLoadedSitesCountAfterSearch : ChunkRange;

                    await AddMoreItems(
                TotalSitesListAfterSearch.GetRange(
                        CurrentlyLoadedSitesCountAfterSearch,
                        remainingListToLoad
                        ));
                    CurrentlyLoadedSitesCountAfterSearch += ChunkRange;
                }
                listView.IsLazyLoading = false;
            }
            catch (Exception ex)
            {
                Logger.Log($"Exception occured in {nameof(CreateNewWOLandingViewModel)} - {nameof(LoadMoreItems)} - {ex.Message}");
            }
            finally
            {
                // The lazy-loading flag and IsBusy are cleared even when adding rows threw.
                if (listView != null)
                    listView.IsLazyLoading = false;
                IsBusy = false;
            }
        }

        private Task AddMoreItems(List<Site> sites)
        {
            // Rows go to the search list while text is present and to ItemList otherwise, and each
            // add queues its own change notice on the main thread. The work is synchronous, so a
            // completed task is returned.
            foreach (var item in sites.Select(CreateItemViewModel))
            {
                if (!string.IsNullOrEmpty(SearchBarText))
                {
                    SearchListInChunks.Add(item);
                    MainThreadHelper.BeginInvokeOnMainThread(() =>
                    {
                        RaisePropertyChanged(nameof(SearchListInChunks));
                    });
                }

                else
                {
                    ItemList.Add(item);
                    MainThreadHelper.BeginInvokeOnMainThread(() =>
                    {
                        RaisePropertyChanged(nameof(ItemList));
                    });
                }
            }
            return Task.CompletedTask;
        }

        private bool CanLoadMoreItems(object obj)
        {
            // While searching, more pages are allowed only while fewer matches are shown than were
            // found. Without a search, the unfiltered ItemList must still be shorter than
            // TotalSitesList.
            return string.IsNullOrEmpty(SearchBarText)
                ? ItemList.Count < TotalSitesList.Count
                : (SearchListInChunks == null
                    || TotalSitesListAfterSearch == null
                    || SearchListInChunks.Count < TotalSitesListAfterSearch.Count);
        }
        public async Task<ObservableCollection<CreateNewWOLandingItemCellViewModel>> SearchTotalList()
        {
            // The filter runs off the UI thread, and only the first chunk becomes the visible
            // search list. For example, 230 matches show 100 at first. The counter is set to the
            // number shown, so each rebuild starts paging from the first chunk.
            var searchText = SearchBarText;
            var matches = await Task.Run(() => TotalSitesList.Where(FilterList).ToList());
            // A search for older text that finishes late leaves the newer search's matches and
            // counter alone.
            if (searchText != SearchBarText) return SearchListInChunks;
            TotalSitesListAfterSearch = matches;
            if (TotalSitesListAfterSearch.Count < ChunkRange)
            {
                CurrentlyLoadedSitesCountAfterSearch = TotalSitesListAfterSearch.Count;
                return new ObservableCollection<CreateNewWOLandingItemCellViewModel>(TotalSitesListAfterSearch.Select(CreateItemViewModel));
            }
            else
            {
                CurrentlyLoadedSitesCountAfterSearch = ChunkRange;
                return new ObservableCollection<CreateNewWOLandingItemCellViewModel>(TotalSitesListAfterSearch.Take(ChunkRange).Select(CreateItemViewModel));
            }
        }
        private bool FilterList(Site site)
        {
            // Null sites never match, and blank or whitespace search text matches every site.
            // Otherwise a site matches when any of five row fields contains the text, ignoring
            // case, so searching main finds an address of 12 Main St; null fields count as no
            // match.
            if (site == null)
            {
                return false;
            }
            CreateNewWOLandingItemCellViewModel itemCreateNewWOLandingViewModel = new CreateNewWOLandingItemCellViewModel(site);
            if (string.IsNullOrWhiteSpace(SearchBarText) || itemCreateNewWOLandingViewModel == null)
            {
                return true;
            }
            var searchFields = new[]
            {
                itemCreateNewWOLandingViewModel.CustomerName,
                itemCreateNewWOLandingViewModel.PhoneNumber,
                itemCreateNewWOLandingViewModel.Address,
                itemCreateNewWOLandingViewModel.SiteCode,
                itemCreateNewWOLandingViewModel.SiteName,
               };
            return searchFields.Any(field => field?.Contains(SearchBarText, StringComparison.OrdinalIgnoreCase) == true);
        }

        public override void Dispose()
        {
            base.Dispose();
            // After the base cleanup, references to the site lists and services are dropped.
            TotalSitesList = null;
            TotalSitesListAfterSearch = null;
            CompanySiteService = null;
            CompanySiteSyncProcessor = null;
            KeyBoardHelper = null;
        }
    }
}
