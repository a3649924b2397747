/*
 * Lists the documents and images attached to one work order, or to its job site when opened from
 * history. It reads the list through DocumentService, starts a background pull through
 * SyncManager, and refreshes the list when sync, download or post events arrive. MergeResults
 * applies each refresh to ItemList on the main thread and keeps it in result order. Downloads and
 * sync activity share CurrentlySyncingItems under ProgressBarUpdateLock, which drives the progress
 * bar, and a static semaphore serialises list refreshes with thumbnail updates. Initialize must
 * set WorkOrderId, HistoryNavigation, CanAddImages and the cache path before the first refresh,
 * because item creation and loading read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Mopups.Interfaces;
using Mopups.Pages;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Extensions;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.PubSubEvents;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Models;
using IxroTra.Modules.DocsAndImages.Views;
using IxroTra.MVVM.ViewModels.Base;
using IxroTra.Services;
using IxroTra.Strings;
using Viewpoint.Mobile.MAUI.Storage;
using System.IO;
using System.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Device = Microsoft.Maui.Controls.Device;
using FilePath = System.IO.Path;
using IFileSystem = Viewpoint.Mobile.MAUI.Storage.IFileSystem;

namespace IxroTra.Modules.DocsAndImages.ViewModels
{
    public partial class DocsImagesListViewModel : ItemListViewModelBase<Document, DocsImagesItemCellViewModel,
        ITeamNavigationService>, INotifyPropertyChanged
    {
        /// <summary>
        /// Drives the share ("more") button. The setter raises CanExecuteChanged on
        /// RightButtonCommand and then PropertyChanged, even when the value does not change.
        /// OnFileSelectedForSharing sets it to true while any item is selected, and
        /// ClickedMoreOption clears it after a share attempt. AddDocsAndImages reads it to block
        /// the add popup while items are selected.
        /// </summary>
        public bool IsMoreButtonEnabled
        {
            get => _isMoreButtonEnabled;
            set
            {
                _isMoreButtonEnabled = value;
                RightButtonCommand.NotifyCanExecuteChanged();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Computed once per new navigation in Initialize. It is handed to every cell view model
        /// that CreateItemViewModel builds.
        /// </summary>
        [ObservableProperty] public bool canAddImages;

        /// <summary>
        /// True only while the file picker in OnFileSelected is open or its result is being
        /// handled. The attribute also raises ShowProgressBar, so the bar follows this flag.
        /// </summary>
        [NotifyPropertyChangedFor(nameof(ShowProgressBar))] [ObservableProperty]
        public bool isUploading;
        [ObservableProperty] public string emptyDocsText;

        /// <summary>
        /// Setting this also raises NavigationSubTitle, which appends the code to the localized
        /// work order title.
        /// </summary>
        [NotifyPropertyChangedFor(nameof(NavigationSubTitle))] [ObservableProperty]
        public string workOrderCode;

        private bool _isMoreButtonEnabled = false;

        public bool ShowProgressBar => IsFetchingData || IsUploading;
        /// <summary>
        /// Static, so every instance of this class shares it. It guards CurrentlySyncingItems,
        /// because download events and sync-state changes can arrive on different threads.
        /// </summary>
        private static readonly object ProgressBarUpdateLock = new();
        
        public string NavigationSubTitle => WorkOrderLocalization.Workorder_NavigationBar_Title + " " + WorkOrderCode;
        public WorkOrder WorkOrder { get; set; }

        public bool HistoryNavigation { get; set; }
        public string WorkOrderNumber { get; set; }
        public Guid WorkOrderId { get; set; }
        /// <summary>
        /// Holds the ids of files being downloaded, plus WorkOrderId while a sync is busy.
        /// Duplicates are never added, and IsFetchingData is true while the list has any entry.
        /// </summary>
        public List<Guid> CurrentlySyncingItems { get; set; } = [];
        public bool IsDocumentSynced { get; set; }

        public IWorkOrderRepository WorkOrderRepository { get; set; }
        public IFileSystem FileSystem { get; set; }
        public IImagePreviewService ImagePreviewService { get; set; }
        public IRuntimePlatformService RuntimePlatformService { get; set; }
        public IDocsImagesCacheService CacheService { get; set; }
        public IDocumentService DocumentService { get; set; }
        public IFileChoiceService FileChoiceService { get; set; }
        public ISyncInfoService SyncInfoService { get; set; }
        public IPopupNavigation PopupNavigation { get; set; }

        /// <summary>
        /// Set to LocalStorage/DocumentCache/RecentlyUsed in Initialize and OnNavigatedTo, before
        /// the refresh that builds cell view models from it.
        /// </summary>
        private string _documentCacheFolderPath;

        /// <summary>
        /// AddDocsAndImages builds a second instance with this exact argument list, so adding or
        /// reordering a dependency here must be mirrored there.
        /// </summary>
        public DocsImagesListViewModel(IWorkOrderRepository workOrderRepository, IFileSystem fileSystem,
            ISyncInfoService syncInfoService, INetworkConnectivityService networkConnectivityService,
            IDocumentService documentService, IDocsImagesCacheService docsImagesCacheService,
            IFileChoiceService fileChoiceService, IRuntimePlatformService runtimePlatformService,
            IAppSettingService appSettingService, IPopupNavigation popupNavigation,
            IImagePreviewService imagePreviewService, INavigationService navigationService,
            ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator,
            INavigationMenuViewModel navigationMenuViewModel, ILogger logger, IAlertPopupService alertPopupService, ISyncManager syncManager)
            : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger,
                appSettingService, alertPopupService, syncManager)
        {
            WorkOrderRepository = workOrderRepository;
            FileSystem = fileSystem;
            SyncInfoService = syncInfoService;
            NetworkConnectivityService = networkConnectivityService;
            DocumentService = documentService;
            CacheService = docsImagesCacheService;
            ImagePreviewService = imagePreviewService;
            FileChoiceService = fileChoiceService;
            RuntimePlatformService = runtimePlatformService;
            AppSettingService = appSettingService;
            PopupNavigation = popupNavigation;
        }

        /// <summary>
        /// Runs on every navigation to the page. Parameters are read only on a new navigation, so a
        /// cached page keeps its earlier work order. The body runs on a background task bound to
        /// NavigationToken, and only TaskCanceledException is caught and logged.
        /// </summary>
        public override async void Initialize(INavigationParameters? parameters)
        {
            base.Initialize(parameters);
            CanNavigate = true;

            // The filter reads WorkOrderId when the event fires, not when it subscribes, so it
            // matches the id assigned further down. The popup is raised only while CanRaisePopup
            // is true.
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(), ThreadOption.UIThread,
                keepSubscriberReferenceAlive: true,
                filter:
                deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

            try
            {
                await Task.Run(async () =>
                {
                    if (IsNewNavigation(parameters))
                    {
                        if (parameters is not null)
                        {
                            var workOrder = WorkOrderLocalization.Workorder_NavigationBar_Title;
                            // Example: a parameter of "1234" gives WorkOrderNumber "<localized
                            // title>: 1234". A missing parameter leaves WorkOrderNumber at its
                            // previous value.
                            WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");

                            if (WorkOrderCode != null)
                                WorkOrderNumber = $"{workOrder}: {WorkOrderCode}";

                            WorkOrderId = parameters.GetParameter<Guid>("ItemId");
                            // Stored in app settings because the camera, gallery and file handlers
                            // build their navigation parameters from AppSettingService rather than
                            // from this instance. That lets the separate instance created by
                            // AddDocsAndImages use them.
                            AppSettingService.WorkOrderCode = WorkOrderCode;
                            AppSettingService.WorkOrderId = WorkOrderId;
                            // WorkOrder must be loaded before CanAddImages below and before the
                            // history identifier, which takes its JobSiteId.
                            WorkOrder = await WorkOrderRepository.Read(WorkOrderId);

                            HistoryNavigation = parameters.GetParameter<bool>("HistoryNavigation");
                        }

                        // Example: add-image permission, a non-history visit and a work order that
                        // is neither excluded nor complete give true. A null WorkOrder fails the
                        // property pattern and gives false.
                        CanAddImages = UserPermission is { CanAddImages: true } && !HistoryNavigation &&
                                       WorkOrder is { Excluded: false, Complete: false };
                    }

                    _documentCacheFolderPath =
                        FilePath.Combine(FileSystem.LocalStorage.Path, "DocumentCache", "RecentlyUsed");

                    if (!IsNewNavigation(parameters) && DeviceInfo.Platform == DevicePlatform.Android)
                    {
                        //some weird dispose/file cancel op on android with cached navigation
                        await Task.Delay(300);
                    }

                    // History mode pulls history documents under the job site, passing the work
                    // order id in the list argument. Normal mode pulls documents under the work
                    // order itself.
                    if (HistoryNavigation)
                    {
                        var identifier = new EntityItemIdentifier
                        {
                            ParentId = WorkOrder?.JobSiteId,
                            ParentItemType = EntityItemType.Site,
                            ItemType = EntityItemType.HistoryDocument
                        };

                        SyncManager.StartHistoryBackgroundPull<Document>(false, identifier, true,
                            new List<string> { WorkOrderId.ToString() });
                    }
                    else
                    {
                        var identifier = new EntityItemIdentifier
                        {
                            ParentId = WorkOrderId.ToString(),
                            ParentItemType = EntityItemType.WorkOrder,
                            ItemType = EntityItemType.Document
                        };

                        SyncManager.StartBackgroundPull<Document>(false, identifier, true,
                            new List<string> { identifier.ParentId });
                    }

                    //This needs to happen in a Background thread (Task.Run)
                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
                }, NavigationToken.Token);
            }
            catch (TaskCanceledException tce)
            {
                Logger.Log($"Task cancelled on {nameof(DocsImagesListViewModel)} - {nameof(Initialize)} - {tce.Message}");
            }
        }

        /// <summary>
        /// Repeats the subscription, pull and refresh only on back navigation. OnNavigatedFrom
        /// removed the deletion subscription, and the list may have changed while the page was
        /// hidden. It relies on WorkOrder, WorkOrderId and HistoryNavigation kept from Initialize.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters? parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters is not null && IsBackNavigation(parameters))
            {
                // Re-enabled here because OnFileSelected(Document) clears it before pushing the
                // document viewer.
                CanNavigate = true;

                EventAggregator.GetEvent<WorkOrderDeletedEvent>().Subscribe(WorkOrderDeletedPopup(),
                    ThreadOption.UIThread,
                    keepSubscriberReferenceAlive: true,
                    filter:
                    deletedWorkOrder => deletedWorkOrder?.Id == WorkOrderId && CanRaisePopup);

                try
                {
                    await Task.Run(async () =>
                    {
                        _documentCacheFolderPath = FilePath.Combine(FileSystem.LocalStorage.Path,
                            "DocumentCache", "RecentlyUsed");

                        if (!IsNewNavigation(parameters) && Device.RuntimePlatform == Device.Android)
                        {
                            //some weird dispose/file cancel op on android with cached navigation
                            await Task.Delay(300);
                        }

                        // Same branch as in Initialize: history documents are keyed by the job
                        // site, current documents by the work order.
                        if (HistoryNavigation)
                        {
                            var identifier = new EntityItemIdentifier
                            {
                                ParentId = WorkOrder?.JobSiteId,
                                ParentItemType = EntityItemType.Site,
                                ItemType = EntityItemType.HistoryDocument
                            };

                            SyncManager.StartHistoryBackgroundPull<Document>(false, identifier, true,
                                new List<string> { WorkOrderId.ToString() });
                        }
                        else
                        {
                            var identifier = new EntityItemIdentifier
                            {
                                ParentId = WorkOrderId.ToString(),
                                ParentItemType = EntityItemType.WorkOrder,
                                ItemType = EntityItemType.Document
                            };

                            SyncManager.StartBackgroundPull<Document>(false, identifier, true,
                                new List<string> { identifier.ParentId });
                        }

                        //This needs to happen in a Background thread (Task.Run)
                        await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token).ConfigureAwait(false);
                    }, NavigationToken.Token);
                }
                catch (TaskCanceledException tce)
                {
                    Logger.Log($"Task cancelled on {nameof(DocsImagesListViewModel)} - {nameof(OnNavigatedTo)} - {tce.Message}");
                }
            }
        }

        /// <summary>
        /// Pairs with the subscriptions made in Initialize and OnNavigatedTo, so a deleted work
        /// order raises no popup while another page is showing.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            EventAggregator.GetEvent<WorkOrderDeletedEvent>().Unsubscribe(WorkOrderDeletedPopup());
        }

        /// <summary>
        /// Routes sync, download, post and history events to handlers. Each handler checks that the
        /// payload concerns this work order or document type before refreshing.
        /// </summary>
        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            subscriber.Subscribe<DocumentSyncSuccessfulEvent, WorkOrderSyncPayload>(async syncPayLoad =>
            {
                await TryUpdateFromSyncChange(syncPayLoad);
            });

            subscriber.Subscribe<FileDownloadStartedEvent, Guid>(async fileId =>
            {
                await UpdateProgressBarOnFileDownload(fileId, true);
            });

            subscriber.Subscribe<FileDownloadCompletedEvent, Guid>(async fileId =>
            {
                await UpdateProgressBarOnFileDownload(fileId, false);
            });

            subscriber.Subscribe<FilePathSuccessfulEvent, PathResult>(async pathResult =>
            {
                await TryUpdateFromSuccessfulDownload(pathResult);
            });

            subscriber.Subscribe<EntityPostResponseEvent, EntityPostStateChanged>(async postState =>
            {
                await TryUpdateFromPostSyncSuccess(postState);
            });

            subscriber.Subscribe<HistorySyncSuccessfulEvent, SiteSyncPayload>(async syncPayload =>
            {
                await TryUpdateFromSuccessfulSync(syncPayload);
            });
        }

        /// <summary>
        /// Passed to the base UpdateListAsync so that a refresh is tied to document syncing.
        /// </summary>
        protected override Type SyncingContentType => typeof(Document);

        private async Task TryUpdateFromSuccessfulSync(SiteSyncPayload syncPayload)
        {
            // Only the attached-history-documents key matters. An empty payload Id is treated as
            // applying to every site, so the list refreshes as well.
            if (syncPayload.SyncKey == SiteSyncKey.History_Documents_Attached)
            {
                if (string.IsNullOrEmpty(syncPayload.Id) == true || syncPayload.Id == WorkOrder?.JobSiteId)
                {
                    await UpdateListAsync("History Documents sync finished", SyncingContentType, Cts.Token);
                }
            }
        }

        //To hack empty spacing between List events on android, we need to show a progress bar at the top of the screen.
        private async Task UpdateProgressBarOnFileDownload(Guid fileId, bool isDownloading)
        {
            // Example: downloads A and B start, giving [A, B] and a visible bar. A completes,
            // giving [B] and the bar stays. B completes, giving [] and IsFetchingData turns false.
            // The method never awaits, so it completes synchronously.
            lock (ProgressBarUpdateLock)
            {
                if (isDownloading)
                {
                    if (!CurrentlySyncingItems.Contains(fileId))
                        CurrentlySyncingItems.Add(fileId);
                }
                else
                {
                    if (CurrentlySyncingItems.Contains(fileId))
                        CurrentlySyncingItems.Remove(fileId);
                }

                IsFetchingData = CurrentlySyncingItems.Any();
            }
        }

        protected override void OnSyncChanged(SyncStateChanged syncStateChange)
        {
            base.OnSyncChanged(syncStateChange);

            // Uses WorkOrderId as the sync entry in the same list as file ids, so a running sync
            // and running downloads share one indicator. Any IsBusy value other than true removes
            // the entry.
            lock (ProgressBarUpdateLock)
            {
                if (syncStateChange.IsBusy == true)
                {
                    if (!CurrentlySyncingItems.Contains(WorkOrderId))
                        CurrentlySyncingItems.Add(WorkOrderId);
                }
                else
                {
                    if (CurrentlySyncingItems.Contains(WorkOrderId))
                        CurrentlySyncingItems.Remove(WorkOrderId);
                }

                IsFetchingData = CurrentlySyncingItems.Any();
            }
        }

        /// <summary>
        /// Ignores every profile sync except the Microsoft key, returning before the base handler
        /// runs. For that key it refreshes with Profile as the content type.
        /// </summary>
        protected override async Task OnProfileSyncCompleted(SyncKey syncKey)
        {
            if (syncKey != SyncKey.Microsoft)
                return;

            await base.OnProfileSyncCompleted(syncKey);

            await UpdateListAsync("Profile sync finished", typeof(Profile), Cts.Token);
        }

        /// <summary>
        /// Static with a count of 1, so refreshes and thumbnail updates across all instances run
        /// one at a time. SemaphoreSlim is not reentrant, so code that holds it must not call
        /// UpdateListAsync.
        /// </summary>
        private static readonly SemaphoreSlim UpdateListSemaphoreSlim = new(1, 1);

        private async Task OnFileSelected(Document document)
        {
            // Cleared before the push so that a second tap cannot open the viewer twice.
            // OnNavigatedTo sets it back on return.
            if (CanNavigate)
            {
                CanNavigate = false;

                var identifier = new EntityItemIdentifier(document);
                await TeamNavigationService.PushDocumentViewModal(identifier, document);
            }
        }

        private async Task OnFileSelectedForSharing(DocsImagesItemCellViewModel documentViewModel)
        {
            // The toggle applies only to items that can be shared, that is, items whose file is
            // available. The button state is recomputed from the whole list even when the argument
            // is null or unshareable.
            if (documentViewModel != null && documentViewModel.CanShare)
                documentViewModel.IsSelectedForSharing = !documentViewModel.IsSelectedForSharing;

            IsMoreButtonEnabled = ItemList.Any(item => item.IsSelectedForSharing);
        }
        
        protected override async Task UpdateListAsync(string callerMessage, Type syncingContentType = null,
            CancellationToken token = default, bool willNavigate = false)
        {
            // Waits without the token, so a cancelled refresh still queues behind the one running.
            // Errors are logged and not rethrown, and the semaphore is released in finally on
            // every path.
            await UpdateListSemaphoreSlim.WaitAsync();
            try
            {
                await base.UpdateListAsync(callerMessage, syncingContentType, token, willNavigate);
            }
            catch (Exception ex)
            {
                Logger.Log($"Error updating documents list for work order {WorkOrderCode} - {ex.Message}");
            }
            finally
            {
                UpdateListSemaphoreSlim.Release();
            }
        }
        
        private async Task TryUpdateFromSyncChange(WorkOrderSyncPayload syncPayload)
        {
            if (syncPayload.SyncKey == WorkOrderSyncKey.Documents_Attached)
            {
                // Guid.Empty acts as a wildcard for all work orders. Otherwise only a payload for
                // this work order refreshes the list.
                if (syncPayload.Id == Guid.Empty || syncPayload.Id == WorkOrderId)
                {
                    await UpdateListAsync("Documents sync finished", typeof(Document), Cts.Token);
                }
            }
        }

        private async Task TryUpdateFromSuccessfulDownload(PathResult pathResult)
        {
            // Failed downloads change nothing. A successful one marks the matching item shareable
            // and, for images, loads its thumbnail from the downloaded path.
            if (pathResult.HasError)
                return;

            await UpdateListSemaphoreSlim.WaitAsync();
            try
            {
                // Matches by comparing the string DocumentId with FileId.ToString(), so both must
                // use the same Guid format.
                var found = ItemList.FirstOrDefault(i => i.DocumentId == pathResult.FileId.ToString());

                if (found is not null)
                {
                    found.CanShare = true;

                    if (found.IsImage)
                        await found.LoadThumbnailFromPathResult(pathResult);
                }
            }
            catch (Exception e)
            {
                Logger.Log(
                    $"Error updating thumbnail image for File {pathResult.FileId} in work order {WorkOrderCode} - {e.Message}");
            }
            finally
            {
                UpdateListSemaphoreSlim.Release();
            }
        }

        private async Task TryUpdateFromPostSyncSuccess(EntityPostStateChanged postState)
        {
            // Refreshes once a document post has finished, meaning it is no longer posting and has
            // no error. Posts of other item types are ignored.
            if (!postState.HasError && !postState.IsPosting && postState.ItemIdentifier.ItemType == EntityItemType.Document)
            {
                await UpdateListAsync("Documents post sync finished", typeof(Document), Cts.Token);
            }
        }

        protected override DocsImagesItemCellViewModel CreateItemViewModel(Document item)
        {
            // Captures CanAddImages, HistoryNavigation and the cache path at creation time. Cells
            // built before those values are set keep stale ones until MergeResults replaces them.
            return new DocsImagesItemCellViewModel(item, CacheService, ImagePreviewService, CanAddImages, Logger, HistoryNavigation,
                _documentCacheFolderPath);
        }

        protected override async Task<List<Document>> GetCurrentItems(CancellationToken ct)
        {
            // When the list is empty, the empty-state text depends on connectivity. With network
            // access, demo mode or a recorded last sync for this work order's documents, it shows
            // the normal empty text. Example: offline, not in demo mode and never synced gives the
            // incomplete-download text.
            var workOrderDocumentSummary = await DocumentService.GetDocumentsAsync(WorkOrderId, ct);

            if (workOrderDocumentSummary.IsNullOrEmpty() == true)
            {
                var identifier = new EntityItemIdentifier
                {
                    ItemType = EntityItemType.Document,
                    ParentItemType = EntityItemType.WorkOrder,
                    ParentId = WorkOrderId.ToString()
                };

                IsDocumentSynced = (await SyncInfoService.GetLastSyncedTimeForEntity(identifier)).HasValue;

                EmptyDocsText = NetworkConnectivityService.HasNetworkAccess || AppSettingService.AppInDemoMode || IsDocumentSynced ? 
                    DocsImagesLocalization.EmptyDocsImagesText : 
                    IxroTraLocalization.IncompleteDataDownload;
            }


            return workOrderDocumentSummary;
        }

        // custom logic just for file selection, not placed in model, opting to preserve model logic
        protected override bool IsEntityEqualToEntityViewModel(DocsImagesItemCellViewModel vmItem, Document entity) =>
            vmItem.Document?.Id == entity?.Id;

        /// <summary>
        /// Shares every selected item that has a file on disk. Each item first uses its own
        /// FilePath if that file exists; otherwise it asks the cache for a result, accepted only if
        /// its id matches, it has no error and its path is non-empty. Items with no resolvable path
        /// are skipped, and the share sheet opens only if at least one file remains. Exceptions are
        /// swallowed, and finally always clears the selection and disables the button.
        /// </summary>
        private async Task ClickedMoreOption()
        {
            try
            {
                var filesToShare = new List<ShareFile>();

                var selectedDocs = ItemList.Where(v => v.IsSelectedForSharing).ToList();
                foreach (var doc in selectedDocs)
                {
                    var filePath = !string.IsNullOrEmpty(doc.FilePath) && File.Exists(doc.FilePath) ? doc.FilePath : string.Empty;
                    if (string.IsNullOrEmpty(filePath))
                    {
                        var pr = await CacheService.GetFilePathResultAsync(doc.Document, false);
                        if (pr is not null && pr.FileId == doc.Document.Id && pr.HasError is false &&
                            !string.IsNullOrEmpty(pr.FilePath))
                            filePath = pr.FilePath;
                    }

                    if (!string.IsNullOrEmpty(filePath))
                        filesToShare.Add(new ShareFile(Path.Combine(filePath)));
                }

                if (filesToShare.Count > 0)
                {
                    var shareMultipleFilesRequest = new ShareMultipleFilesRequest
                    {
                        Files = filesToShare,
                        PresentationSourceBounds = DeviceInfo.Platform == DevicePlatform.iOS && DeviceInfo.Idiom == DeviceIdiom.Tablet ? new Rect(0, 20, 0, 0) : Rect.Zero
                    };
    
                    await Microsoft.Maui.ApplicationModel.DataTransfer.Share.RequestAsync(shareMultipleFilesRequest);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                ItemList.Where(v => v.IsSelectedForSharing).ToList().ForEach(v => v.IsSelectedForSharing = false);

                IsMoreButtonEnabled = false;
            }
        }

        [RelayCommand]
        public void AddDocsAndImages()
        {
            // Adding is blocked while items are selected for sharing. The popup receives a fresh
            // instance that is not initialised here. Its handlers read the work order from
            // AppSettingService, which Initialize filled.
            if (!IsMoreButtonEnabled)
            {
                PopupNavigation.PushAsync(new AddDocsImagesView(
                    new DocsImagesListViewModel(WorkOrderRepository, FileSystem, SyncInfoService,
                        NetworkConnectivityService, DocumentService, CacheService, FileChoiceService,
                        RuntimePlatformService, AppSettingService, PopupNavigation, ImagePreviewService,
                        PrismNavigationService, TeamNavigationService, EventAggregator, NavigationMenuViewModel
                        , Logger, AlertPopupService, SyncManager)));
            }
        }

        /// <summary>
        /// Does the same as MoreCommand: shares the selected files.
        /// </summary>
        public override async Task RightButton()
        {
            await ClickedMoreOption();
        }

        /// <summary>
        /// Each command is created on first access and cached in its backing field below, so
        /// bindings always see the same instance.
        /// </summary>
        public DelegateCommand SelectCameraCommand => _selectCameraCommand ??= new DelegateCommand(async () => { await OnCameraSelected(); });

        public DelegateCommand SelectGalleryCommand => _selectGalleryCommand ??= new DelegateCommand(async () => { await OnGallerySelected(); });

        public DelegateCommand SelectFileCommand => _selectFileCommand ??= new DelegateCommand(async () => { await OnFileSelected(); });

        public DelegateCommand<Document> OpenFileCommand => _openFileCommand ??= new DelegateCommand<Document>(async document => { await OnFileSelected(document); });

        public DelegateCommand<DocsImagesItemCellViewModel> EditDescriptionCommand => _editDescriptionCommand ??= new DelegateCommand<DocsImagesItemCellViewModel>(async viewModel => { await EditDescription(viewModel); });

        public DelegateCommand<DocsImagesItemCellViewModel> IsSelectedForSharingCommand => _isSelectedCommand ??= new DelegateCommand<DocsImagesItemCellViewModel>(async documentViewModel => { await OnFileSelectedForSharing(documentViewModel); });
        
        public ICommand MoreCommand => _moreCommand ??= new Command(async () => { await ClickedMoreOption(); });

        private DelegateCommand _selectCameraCommand;
        private DelegateCommand _selectGalleryCommand;
        private DelegateCommand _selectFileCommand;
        private DelegateCommand<Document> _openFileCommand;
        private DelegateCommand<DocsImagesItemCellViewModel> _editDescriptionCommand;
        private DelegateCommand<DocsImagesItemCellViewModel> _isSelectedCommand;
        private ICommand _moreCommand;
        
        private async Task OnCameraSelected()
        {
            var resp = await FileChoiceService.TakePhoto();
            if (resp is not null)
            {
                // Navigates to the add-files page only when the first media file is present,
                // flagging the file as a camera image. An oversize result shows an alert, and any
                // other failure ends silently.
                if (resp.MediaFiles?.Count > 0 && resp.MediaFiles[0] is not null)
                {
                    var nav = new NavigationParameters
                    {
                        {"ItemId", AppSettingService.WorkOrderId},
                        {"WorkOrderCode", AppSettingService.WorkOrderCode},
                        {DocumentNavParams.MediaFiles, resp},
                        {DocumentNavParams.IsCameraImage, true}
                    };
                    await TeamNavigationService.PushAddFilesPage(nav);
                }
                else if (resp.MediaErrorCode == MediaErrorCode.FileOverSizeLimit)
                {
                    var buttons = new List<AlertButton>
                    {
                        new()
                        {
                            ButtonName = IxroTraLocalization.Ok_AllCaps,
                            ButtonType = AlertButtonType.Cancel
                        }
                    };

                    await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Error_UploadAttachment,
                        IxroTraLocalization.Error_MB_Limit, buttons);
                }
            }
        }

        private async Task OnGallerySelected()
        {
            var resp = await FileChoiceService.SelectImageFromGallery();
            if (resp is not null)
            {
                // Any selected image navigates. Only the oversize and multiple-upload error codes
                // show an alert, each after a 200 ms delay; other errors end silently.
                if (resp.MediaFiles?.Count > 0)
                {
                    var nav = new NavigationParameters
                    {
                        {"ItemId", AppSettingService.WorkOrderId},
                        {"WorkOrderCode", AppSettingService.WorkOrderCode},
                        {DocumentNavParams.MediaFiles, resp}
                    };
                    await TeamNavigationService.PushAddFilesPage(nav);
                }
                else
                {
                    if (resp.MediaErrorCode == MediaErrorCode.FileOverSizeLimit)
                    {
                        List<AlertButton> buttons = [
                            new AlertButton {ButtonName = IxroTraLocalization.Ok_AllCaps, ButtonType = AlertButtonType.Cancel}
                        ];

                        //NOTE: hacking in small delay due to ipad awful performance when showing alert directly after overlay is closed from attachments screen
                       await Task.Delay(200);

                        await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Error_UploadAttachment,
                            IxroTraLocalization.Error_MB_Limit, buttons);
                    }
                    else if (resp.MediaErrorCode == MediaErrorCode.MultipleFileUploadError)
                    {
                        List<AlertButton> buttons = [
                            new AlertButton {ButtonName = IxroTraLocalization.Ok_AllCaps, ButtonType = AlertButtonType.Cancel}
                        ];

                        //NOTE: hacking in small delay due to ipad awful performance when showing alert directly after overlay is closed from attachments screen
                        await Task.Delay(200);

                        await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Error_UploadAttachment,
                            IxroTraLocalization.Error_Upload_Message, buttons);

                    }
                }

            }
        }
        
        private async Task OnFileSelected()
        {
            try
            {
                // Raises IsUploading, and so ShowProgressBar, while the picker is open. Finally
                // clears it even if the picker or the navigation throws.
                IsUploading = true;
                var resp = await FileChoiceService.SelectFileFromGallery();

                // On iOS, a single picked item whose content type is application/octet-stream is
                // dropped. The list then becomes empty, so no navigation happens and only the
                // error-code branches below can show an alert.
                if (DeviceInfo.Platform == DevicePlatform.iOS && resp is not null && resp.ImageSources != null)
                {
                    var lstImage = resp.ImageSources.ToList();
                    if (lstImage != null && lstImage.Count == 1)
                    {
                        var item = lstImage[0];
                        if (lstImage[0].ContentType == "application/octet-stream")
                        {
                            lstImage.Remove(item);
                            resp.ImageSources = lstImage;
                        }
                    }
                }

                if (resp is not null)
                {
                    if (resp.ImageSources?.ToList().Count > 0)
                    {
                        var nav = new NavigationParameters
                        {
                            {"ItemId", AppSettingService.WorkOrderId},
                            {"WorkOrderCode", AppSettingService.WorkOrderCode},
                            {DocumentNavParams.AddFile, true},
                            {DocumentNavParams.MediaFiles, resp}
                        };
                        await TeamNavigationService.PushAddFilesPage(nav);
                    }
                    else if (resp.MediaErrorCode == MediaErrorCode.FileOverSizeLimit)
                    {
                        var buttons = new List<AlertButton>
                        {
                            new()
                            {
                                ButtonName = IxroTraLocalization.Ok_AllCaps,
                                ButtonType = AlertButtonType.Cancel
                            }
                        };

                        await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Error_UploadAttachment,
                            IxroTraLocalization.Error_MB_Limit, buttons);
                    }
                    else if (resp.MediaErrorCode == MediaErrorCode.MultipleFileUploadError)
                    {
                        // Skips the alert on iOS 17 or later when the error is the
                        // no-data-connection message. In every other case it shows the message,
                        // falling back to the generic upload text when the message is empty.
                        if (!(resp.ErrorMessage == IxroTraLocalization.DataConnectionNotAvailable &&
                              DeviceInfo.Platform == DevicePlatform.iOS && DeviceInfo.Version.Major >= 17))
                        {
                            var buttons = new List<AlertButton>
                            {
                                new()
                                {
                                    ButtonName = IxroTraLocalization.Ok_AllCaps,
                                    ButtonType = AlertButtonType.Cancel
                                }
                            };

                            await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Error_UploadAttachment,
                                string.IsNullOrEmpty(resp.ErrorMessage) ? IxroTraLocalization.Error_Upload_Message : resp.ErrorMessage, buttons);
                        }
                    }
                }
            }
            finally
            {
                IsUploading = false;
            }
        }

        protected override void MergeResults(List<Document> results)
        {
            // Items to remove are chosen by id off the main thread. All changes to ItemList then
            // run on the main thread.
            var itemsToRemove = ItemList.Where(x => !results.Any(r => IsEntityEqualToEntityViewModel(x, r))).ToList();

            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                foreach (var remove in itemsToRemove)
                    ItemList.Remove(remove);

                // Walks results in order, so ItemList ends up in result order. Example: list [A,
                // B] and results [B, C, A], none updated. B (index 0, now at 1) is moved to 0,
                // giving [B, A]. C is inserted at 1, giving [B, C, A], and A is already at 2.
                foreach (var result in results)
                {
                    var existingItem = ItemList.FirstOrDefault(x => IsEntityEqualToEntityViewModel(x, result));

                    // A new cell view model is built for every result, but it is used only when
                    // the item is new or DidItemUpdate reports a change. Otherwise the existing
                    // cell, and its loaded thumbnail, is kept.
                    var newItem = CreateItemViewModel(result);
                    var index = results.IndexOf(result);

                    if (existingItem is not null && DidItemUpdate(existingItem, newItem, result))
                    {
                        var i = ItemList.IndexOf(existingItem);

                        if (i != index)
                        {
                            ItemList.Remove(existingItem);

                            if (ItemList.Count > index)
                                ItemList.Insert(index, newItem);
                            else ItemList.Add(newItem);
                        }
                        else
                        {
                            ItemList[i] = newItem;
                        }
                    }

                    else if (existingItem is null)
                    {
                        if (ItemList.Count < 1)
                        {
                            ItemList.Clear();
                            ItemList.Add(newItem);
                        }
                        else if (ItemList.Count > index)
                            ItemList.Insert(index, newItem);
                        else
                            ItemList.Add(newItem);
                    }

                    else if (index != ItemList.IndexOf(existingItem))
                    {
                        ItemList.Remove(existingItem);

                        if (ItemList.Count > index)
                            ItemList.Insert(index, existingItem);
                        else ItemList.Add(existingItem);
                    }
                }

                // The count and the ItemList notification are raised once, after every insert,
                // move and replace.
                ItemsCount = ItemList.Count;
                OnPropertyChanged(nameof(ItemList));
            });
        }

        private async Task EditDescription(DocsImagesItemCellViewModel viewModel)
        {
            // Editing is refused in history mode and while the item is selected for sharing, so a
            // tap used for selection does not open the editor.
            if (HistoryNavigation == false && viewModel is not null && !viewModel.IsSelectedForSharing)
            {
                var nav = new NavigationParameters();
                var currentDescription = viewModel.Document.Description;

                // Copies the cell's edited text onto the Document only when the Document already
                // has a non-empty description that differs. Example: "old" and "new" gives "new";
                // an empty Document description is left as it is.
                if (viewModel.Description != currentDescription && !string.IsNullOrEmpty(currentDescription))
                {
                    viewModel.Document.Description = viewModel.Description;
                }

                nav.Add("Document", viewModel.Document);
                await TeamNavigationService.PushAddFilesPage(nav);
            }
        }

        protected override bool DidItemUpdate(DocsImagesItemCellViewModel oldViewModel, DocsImagesItemCellViewModel newViewModel, Document newEntity)
        {
            
            // Cells for different documents are never reported as updated. For the same document,
            // a change in description, creation time, CanEdit or CanShare counts as an update. For
            // images, a thumbnail becoming available also counts, but one disappearing does not.
            if (oldViewModel.DocumentId == newViewModel.DocumentId)
            {
                if (oldViewModel.Description != newViewModel.Description)
                    return true;
                
                if (oldViewModel.CreationDateTime != newViewModel.CreationDateTime)
                    return true;

                if (oldViewModel.CanEdit != newViewModel.CanEdit)
                    return true;

                if (oldViewModel.IsImage)
                {
                    if (!oldViewModel.CanShowThumbnail && newViewModel.CanShowThumbnail)
                        return true;
                }

                if (oldViewModel.CanShare != newViewModel.CanShare)
                    return true;
            }
            else
            {
                return false;
            }

            return false;
        }
        

        public override void Dispose()
        {
            // Releases this instance's list, work order and service references after the base
            // cleanup. The handlers above read them, so nothing here should run after Dispose.
            base.Dispose();

            CurrentlySyncingItems = null;
            WorkOrder = null;
            WorkOrderRepository = null;
            FileSystem = null;
            ImagePreviewService = null;
            RuntimePlatformService = null;
            CacheService = null;
            DocumentService = null;
            FileChoiceService = null;
            SyncInfoService = null;
            PopupNavigation = null;
        }

        /// <summary>
        /// Tapping a document opens it, as OpenFileCommand does.
        /// </summary>
        protected override async Task<Document> NavigateToDetailAsync(DocsImagesItemCellViewModel itemDetail)
        {
            // If CanNavigate is false the viewer is not pushed, but the document is still returned
            // to the caller.
            await OnFileSelected(itemDetail.Document);
            return itemDetail.Document;
        }
    }
}
