/*
 * Shows the form templates available for one work order's site, split into site forms and company
 * forms, and opens a chosen template on the edit-forms page. Navigation parameters supply the work
 * order and site. A background pull of the site's templates is then started, and the list is
 * rebuilt through the base class's UpdateListAsync, which calls GetCurrentItems and
 * CreateItemViewModel. Forms-sync events and file-download events refresh the whole list or a
 * single item. The CanNavigate flag blocks a second open until a back navigation resets it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using WorkOrderDeletedEvent = IxroTra.Commons.PubSubEvents.WorkOrderDeletedEvent;
using SiteSyncPayload = IxroTra.Commons.Models.SiteSyncPayload;
using EntityItemType = IxroTra.Commons.Enums.EntityItemType;
using IAppSettingService = IxroTra.Commons.Interface.IAppSettingService;
using IFileSystem = Viewpoint.Mobile.MAUI.Storage.IFileSystem;
using IxroTraLocalization = IxroTra.Strings.IxroTraLocalization;
using FormsLocalization = IxroTra.Strings.FormsLocalization;

namespace IxroTra.Modules.Forms.ViewModels
{
    public partial class FormsLandingViewModel : ItemListViewModelBase<FormTemplate, FormsLandingItemCellViewModel, ITeamNavigationService>,
        INotifyPropertyChanged
    {
        /// <summary>
        /// Static, with one slot, so thumbnail updates from downloads run one at a time across
        /// every instance of this view model, not just within one page.
        /// </summary>
        private static readonly SemaphoreSlim UpdateListSemaphoreSlim = new(1, 1);

        /// <summary>
        /// Holds the localized work-order label joined to the code, e.g. code "A12" gives "{label}:
        /// A12"; it is set only when the WorkOrderCode parameter is non-null.
        /// </summary>
        [ObservableProperty] public string workOrderNumber;

        public string WorkOrderCode { get; set; }
        public Guid WorkOrderId { get; set; }
        public string SiteCode { get; set; }

        /// <summary>
        /// When true, GetCurrentItems asks the forms service with an empty site list instead of
        /// this site's code.
        /// </summary>
        [ObservableProperty] public bool isJobWorkOrder;

        /// <summary>
        /// Chosen in GetCurrentItems only when the fetched list is empty, picking between the
        /// empty-forms message and the incomplete-download message.
        /// </summary>
        [ObservableProperty] public string emptyFormsText;
        public string EmptySearchResult { get; set; }

        [ObservableProperty] public bool isEmptySiteSearchResults;
        [ObservableProperty] public bool isEmptyCompanySearchResults;
        [ObservableProperty] public bool isEmptySiteFormsList;
        [ObservableProperty] public bool isEmptyCompanyFormsList;
        [ObservableProperty] public bool isEmptySearchResults;

        /// <summary>
        /// Rebuilt on the main thread from each non-empty fetch; a form goes here only if its
        /// FormType matches the localized site-forms label, ignoring case.
        /// </summary>
        [ObservableProperty] public ObservableCollection<FormTemplate> siteFormsList;
        [ObservableProperty] public ObservableCollection<FormTemplate> companyFormsList;

        [ObservableProperty] public bool isRefreshing;

        /// <summary>
        /// Points to the RecentlyUsed folder under DocumentCache in local storage and is handed to
        /// every item view model that CreateItemViewModel builds, so it must be set before the
        /// first list update.
        /// </summary>
        private string _documentCacheFolderPath;
        public bool IsFormSynced { get; set; }
        /// <summary>
        /// Set by a pull-to-refresh and cleared by the next non-empty fetch after it sends the
        /// "RefreshPage" message.
        /// </summary>
        public bool IsRefreshPage { get; set; }
        public ILocalNotificationService LocalNotificationService { get; set; }
        public ISyncInfoService SyncInfoService { get; }
        public IFileSystem FileSystem { get; }
        public IFormsService FormsService { get; }
        public IDocsImagesCacheService CacheService { get; }
        public IKeyBoardHelper KeyBoardHelper { get; }

        private DelegateCommand<FormTemplate> _openFileCommand;
        /// <summary>
        /// Built lazily on first read and reused afterwards; it goes through OnFileSelected, so it
        /// obeys the same CanNavigate gate as a tap on an item.
        /// </summary>
        public ICommand OpenFileCommand => _openFileCommand ??= new DelegateCommand<FormTemplate>(
            async (FormTemplate formTemplate) => { await OnFileSelected(formTemplate); }
        );

        public FormsLandingViewModel(IAppSettingService appSettingService,
            ISyncManager syncManager,
            ISyncInfoService syncInfoService,
            IFileSystem fileSystem,
            IFormsService formsService,
            INetworkConnectivityService networkConnectivityService,
            ILocalNotificationService localNotificationService,
            IDocsImagesCacheService docsImagesCacheService,
            INavigationService navigationService,
            ITeamNavigationService teamNavigationService,
            IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel,
            ILogger logger,
            IAlertPopupService alertPopupService,
            IKeyBoardHelper keyBoardHelper) : base(navigationService,
            teamNavigationService,
            eventAggregator,
            navigationMenuViewModel,
            logger,
            appSettingService,
            alertPopupService,
            syncManager)
        {
            // AppSettingService and SyncManager are also passed to the base constructor; they are
            // assigned here again, next to the services that only this class uses.
            AppSettingService = appSettingService;
            SyncManager = syncManager;
            SyncInfoService = syncInfoService;
            FileSystem = fileSystem;
            FormsService = formsService;
            CacheService = docsImagesCacheService;
            NetworkConnectivityService = networkConnectivityService;
            LocalNotificationService = localNotificationService;
            KeyBoardHelper = keyBoardHelper;
        }

        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            CanNavigate = true;
            // The filter lets the deleted-work-order popup fire only for this page's WorkOrderId
            // while CanRaisePopup is true; the true argument keeps a strong reference to the
            // subscriber until OnNavigatedFrom unsubscribes.
            EventAggregator
                .GetEvent<WorkOrderDeletedEvent>()
                .Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true,
                    deletedWorkOrder =>
                    {
                        return deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup;
                    });

            try
            {
                await Task.Run(async () =>
                {
                    // Work order fields come from the parameters only on a new navigation; on any
                    // other entry the values already held are kept.
                    if (IsNewNavigation(parameters) && parameters != null)
                    {
                        var strWorkOrder = WorkOrderLocalization.WorkOrder;
                        WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                        if (WorkOrderCode != null)
                            WorkOrderNumber = $"{strWorkOrder}: {WorkOrderCode}";
                        WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                        SiteCode = parameters.GetParameter<string>("SiteCode");
                        IsJobWorkOrder = parameters.GetParameter<bool>("IsJobWorkOrder");
                    }

                    _documentCacheFolderPath =
                        Path.Combine(FileSystem.LocalStorage.Path, "DocumentCache", "RecentlyUsed");

                    await Task.Run(async () =>
                    {
                        var identifier = new EntityItemIdentifier
                        {
                            ParentId = SiteCode.ToString(), ParentItemType = EntityItemType.Site,
                            ItemType = EntityItemType.FormTemplate
                        };

                        // Passes false as the first argument, while DoRefreshList passes true;
                        // both use the site code as the only request-body entry.
                        SyncManager.StartBackgroundPull<FormTemplate>(false, identifier,
                            requestBody: new List<string> { identifier.ParentId });
                    });

                    // Runs after the pull has been started, not after it finishes, so the first
                    // list comes from local data and a later FormsSyncSuccessfulEvent refreshes
                    // it.
                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
                });
            }
            catch (OperationCanceledException e)
            {
                // Only cancellation is caught and logged here; any other exception from the
                // background work is not handled in this method.
                Logger.Log(
                    $"Task cancelled on {nameof(FormsLandingViewModel)} - {nameof(Initialize)} - {e.Message}");
            }
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Back navigation is the only case that does work here; the first visit is handled by
            // Initialize.
            if (parameters != null && IsBackNavigation(parameters))
            {
                // The snackbar appears only when the returning page sent ShowToastBar as true; its
                // duration argument is 3.
                if (parameters.Any(p => p.Key == "ShowToastBar"))
                {
                    var result = parameters.GetParameter<bool>("ShowToastBar");
                    if (result)
                    {
                        MainThreadHelper.BeginInvokeOnMainThread(() =>
                        {
                            LocalNotificationService.ShowSnackNotification(FormsLocalization.SaveFormsText,
                                string.Empty, null, 3, ColorsHelper.BritetecTransparent);
                        });
                    }
                }

                // Resetting CanNavigate here unlocks opening another form after returning from the
                // edit page, where OnFileSelected had set it to false.
                CanNavigate = true;
                // Subscribes again because OnNavigatedFrom removed the subscription when the edit
                // page was pushed.
                EventAggregator
                    .GetEvent<WorkOrderDeletedEvent>()
                    .Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread, true, deletedWorkOrder =>
                    {
                        return deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup;
                    });

                try
                {
                    // Repeats Initialize's cache-path, pull and reload steps, so returning from an
                    // edit shows templates changed while the page was hidden.
                    await Task.Run((async () =>
                    {
                        _documentCacheFolderPath =
                            Path.Combine(FileSystem.LocalStorage.Path, "DocumentCache", "RecentlyUsed");

                        var identifier = new EntityItemIdentifier
                        {
                            ParentId = SiteCode.ToString(), ParentItemType = EntityItemType.Site,
                            ItemType = EntityItemType.FormTemplate
                        };

                        SyncManager.StartBackgroundPull<FormTemplate>(false, identifier,
                            requestBody: new List<string> { identifier.ParentId });

                        await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
                    }));
                }
                catch (OperationCanceledException e)
                {
                    Logger.Log(
                        $"Task cancelled on {nameof(FormsLandingViewModel)} - {nameof(OnNavigatedTo)} - {e.Message}");
                }
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Leaving this page for any other page drops the deleted-work-order popup
            // subscription, so the popup cannot appear over another page.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        }

        /// <summary>
        /// Tells the base class which entity type this list syncs; it is also used as the content
        /// type for UpdateListAsync calls here.
        /// </summary>
        protected override Type SyncingContentType => typeof(FormTemplate);

        private async Task CloseSnackBar()
        {
            await Task.Run(() =>
            {
                // Runs the close request on the UI thread because the notification service is a UI
                // component.
                MainThreadHelper.BeginInvokeOnMainThread(() => { LocalNotificationService.CloseSnackNotification(); });
            });
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            // Both handlers are registered through the subscriber the base class passes in,
            // alongside the base class's own subscriptions.
            subscriber.Subscribe<FormsSyncSuccessfulEvent, SiteSyncPayload>(async (syncPayLoad) =>
            {
                await TryUpdateFromSyncChange(syncPayLoad);
            });

            subscriber.Subscribe<FilePathSuccessfulEvent, PathResult>(async (pathResult) =>
            {
                await TryUpdateFromSuccessfulDownload(pathResult);
            });
        }

        private async Task TryUpdateFromSyncChange(SiteSyncPayload syncPayLoad)
        {
            // Reacts only to forms syncs whose Id is this page's SiteCode or string.Empty; syncs
            // for other sites leave the list unchanged.
            if (syncPayLoad.SyncKey == SiteSyncKey.Forms)
            {
                if (syncPayLoad.Id == SiteCode || syncPayLoad.Id == string.Empty)
                {
                    await UpdateListAsync("Forms sync finished", SyncingContentType, Cts.Token);
                }
            }
        }

        protected override async Task<List<FormTemplate>> GetCurrentItems(CancellationToken ct)
        {
            var forms = new List<FormTemplate>();
            // A job work order passes an empty site list, so the query is bounded by the company
            // code alone; otherwise it is limited to this site.
            if (!IsJobWorkOrder)
            {
                var listResult = await FormsService.GetFormsAsync(new List<string>() { SiteCode },
                    AppSettingService.CurrentCompanyCode,
                    ct);
                forms = listResult;
            }
            else
            {
                var listResult = await FormsService.GetFormsAsync(new List<string>(),
                    AppSettingService.CurrentCompanyCode,
                    ct);
                forms = listResult;
            }

            // With nothing to show, the empty message depends on the state. For example, with no
            // network, demo mode off and no recorded sync time for the site's templates, the
            // incomplete-download text is chosen; if any of the three holds, the plain empty-forms
            // text is chosen.
            if (forms.IsNullOrEmpty())
            {
                var identifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.FormTemplate, ParentItemType = EntityItemType.Site,
                    ParentId = SiteCode.ToString()
                };
                var siteSyncedDateTimeOffset = await SyncInfoService.GetLastSyncedTimeForEntity(identifier);
                IsFormSynced = siteSyncedDateTimeOffset is not null;

                EmptyFormsText = NetworkConnectivityService.HasNetworkAccess ||
                                 AppSettingService.AppInDemoMode || IsFormSynced
                    ? EmptyFormsText =
                        FormsLocalization.EmptyFormsText
                    : EmptyFormsText =
                        IxroTraLocalization.IncompleteDataDownload;

                // The view is told through MessagingCenter that the list is empty; the two lists
                // and their empty flags are left as they were.
                MessagingCenter.Send(this, "EmptyFormsList");
            }
            else
            {
                // The lists are replaced on the main thread because bound collections change; the
                // method returns before this posted work may have run.
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    SiteFormsList = forms.Where(f =>
                                                    f.FormType.ToUpper() == FormsLocalization.SiteForms.ToUpper())
                                                    .ToObservableCollection();
                    CompanyFormsList = forms.Where(f =>
                                                       f.FormType.ToUpper() ==
                                                       FormsLocalization.CompanyForms.ToUpper())
                                                       .ToObservableCollection();
                    // An empty section counts as an empty list only when the empty-search-results
                    // flag for that section is not set, so the two empty states are not shown
                    // together.
                    IsEmptySiteFormsList = SiteFormsList.Count == 0 && !IsEmptySiteSearchResults;
                    IsEmptyCompanyFormsList = CompanyFormsList.Count == 0 && !IsEmptyCompanySearchResults;
                    if (IsRefreshPage)
                    {
                        MessagingCenter.Send(this, "RefreshPage");
                        IsRefreshPage = false;
                    }
                });
            }

            // The same full list goes back to the base class even though only site-typed and
            // company-typed forms appear in the two sections.
            return forms;
        }

        protected override FormsLandingItemCellViewModel CreateItemViewModel(FormTemplate item)
        {
            return new FormsLandingItemCellViewModel(item, CacheService, _documentCacheFolderPath);
        }

        protected override bool IsEntityEqualToEntityViewModel(FormsLandingItemCellViewModel vmItem, FormTemplate entity)
        {
            // Items are matched by DocumentId; a null entity compares its null DocumentId with the
            // item's DocumentId.
            return vmItem.DocumentId == entity?.DocumentId;
        }

        private async Task OnFileSelected(FormTemplate formTemplate)
        {
            // CanNavigate is cleared before the push, so repeated taps while the page opens do
            // nothing until OnNavigatedTo sets it again on back navigation.
            if (CanNavigate)
            {
                CanNavigate = false;
                await CloseSnackBar();
                var navigationParameters = new NavigationParameters
                {
                    { "FormsTemplate", formTemplate },
                    { "WorkOrderId", WorkOrderId },
                    { "IsEditable", false }
                };

                await TeamNavigationService.PushEditFormsPage(navigationParameters);
            }
        }

        [RelayCommand]
        private void DoRefreshList()
        {
            // IsRefreshing is set back to false right after the pull is started, not when the pull
            // completes; the list itself is refreshed by the later forms-sync event.
            IsRefreshing = true;
            var identifier = new EntityItemIdentifier
            {
                ParentId = SiteCode.ToString(), ParentItemType = EntityItemType.Site,
                ItemType = EntityItemType.FormTemplate
            };
            SyncManager.StartBackgroundPull<FormTemplate>(true, identifier,
                requestBody: new List<string> { identifier.ParentId });
            IsRefreshing = false;
            // Makes the next non-empty fetch send "RefreshPage" to the view once.
            IsRefreshPage = true;
        }

        protected override async Task GoBack()
        {
            // The snackbar is closed before the base navigation, so a save notice does not stay on
            // screen after leaving the page.
            await CloseSnackBar();
            await base.GoBack();
        }

        protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
        {
            // Syncs for any other key return before the base handler runs.
            if (syncKey != SyncKey.Profile)
            {
                return;
            }

            await base.OnProfileSyncCompleted(syncKey);
            // After a profile sync the list is rebuilt with Profile as the content type, not
            // FormTemplate.
            await UpdateListAsync("Profile sync finished", typeof(Profile), Cts.Token);
        }

        private async Task TryUpdateFromSuccessfulDownload(PathResult pathResult)
        {
            // Failed downloads are ignored; no item is changed.
            if (!pathResult.HasError)
            {
                await UpdateListSemaphoreSlim.WaitAsync();

                try
                {
                    // Ids are compared as strings, so FileId matches whatever its ToString gives
                    // against the item's Id.
                    var entityModel = ItemList.FirstOrDefault(i => i.Id.ToString() == pathResult.FileId.ToString());

                    if (entityModel != null)
                    {
                        // The "not yet downloaded" text is hidden before the file loads into the
                        // item, so it is hidden even if loading then throws.
                        entityModel.FormTemplate.ShowNotYetDownloadedText = false;
                        await entityModel.LoadFromPathResult(pathResult, entityModel.FormTemplate);
                    }
                }
                catch (Exception e)
                {
                    // Any error while loading the file is logged with the file id and work order
                    // code and is not rethrown.
                    Logger.Log(
                        $"Error updating thumbnail image for File {pathResult.FileId} in work order {WorkOrderCode} - {e.Message}");
                }
                finally
                {
                    // Releasing in finally keeps the shared semaphore usable after an error, since
                    // other instances wait on it too.
                    UpdateListSemaphoreSlim.Release();
                }
            }
        }

        public override void Dispose()
        {
            base.Dispose();

            // After base disposal these references are set to null, so any later handler that
            // reaches them here sees null.
            AppSettingService = null;
            SyncManager = null;
            NetworkConnectivityService = null;
            LocalNotificationService = null;
            SiteFormsList = null;
            CompanyFormsList = null;
        }

        /// <summary>
        /// Tapping a form opens it, as OpenFileCommand does.
        /// </summary>
        protected override async Task<FormTemplate> NavigateToDetailAsync(FormsLandingItemCellViewModel itemDetail)
        {
            // Returns the template even when CanNavigate blocked the push and no page was opened.
            await OnFileSelected(itemDetail.FormTemplate);
            return itemDetail.FormTemplate;
        }
    }
}
