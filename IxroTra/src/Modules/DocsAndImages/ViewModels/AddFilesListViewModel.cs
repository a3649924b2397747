/*
 * Lets the user review files before they are attached to a work order, or edit the description of
 * one existing document, then save or discard the changes. Initialize reads the navigation
 * parameters. A Document parameter selects edit mode. Otherwise picked media is wrapped in
 * DocsMediaFile objects, paired with new temporary Document records that get unique descriptions,
 * and kept in DocumentDictionary. GetCurrentItems supplies those documents, and MergeResults
 * reconciles ItemList with them on the main thread, creating cells through CreateItemViewModel.
 * CanSave drives both the right button and the unsaved-changes prompt on close. Saving either
 * updates or creates documents, deletes temporary files when creating, starts a background push
 * and navigates back.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Enums;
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

namespace IxroTra.Modules.DocsAndImages.ViewModels;

public partial class AddFilesListViewModel : ItemListViewModelBase<Document, AddFilesItemCellViewModel, ITeamNavigationService>
{
    /// <summary>
    /// True only while ItemList holds more than one cell, so the last remaining file cannot be
    /// offered for deletion; recomputed after loading, after a removal and when ItemsCount or
    /// ItemList change.
    /// </summary>
    [ObservableProperty]
    public bool canImageCellDeleted;

    private DelegateCommand _closeCommand;

    private DelegateCommand<AddFilesItemCellViewModel> _deleteCommand;

    /// <summary>
    /// Built lazily as a MAUI Command rather than a Prism DelegateCommand, and bound to
    /// HandleDescriptionChanged.
    /// </summary>
    private ICommand _descriptionChangedCommand;

    private bool _canSave;

    [ObservableProperty]
    public bool isErrorAvailable;

    [ObservableProperty]
    public string informationOnFileUploadMessage;

    [ObservableProperty]
    public string title;

    /// <summary>
    /// Backing field for IsEditMode; true when the page was opened with an existing Document
    /// instead of picked media.
    /// </summary>
    private bool isEditMode;

    private DelegateCommand<Document> _openFileCommand;

    private DelegateCommand _saveCommand;

    public IDocsImagesCacheService CacheService { get; set; }

    public IImagePreviewService ImagePreviewService { get; set; }

    public IDocumentService DocumentService { get; set; }

    public IRuntimePlatformService RuntimePlatformService { get; set; }

    public IKeyBoardHelper KeyBoardHelper { get; set; }

    /// <summary>
    /// Result passed in by navigation; its MediaFiles are preferred and ImageSources are used only
    /// when MediaFiles is null.
    /// </summary>
    public MediaSelectionResponse MediaResponse { get; set; }

    /// <summary>
    /// Source files for new documents. It stays null in edit mode, and in add mode it is a lazy
    /// projection unless FixFilePathForiOSFiles has turned it into a list.
    /// </summary>
    public IEnumerable<DocsMediaFile> DocsMediaFiles { get; set; }

    public Document Document { get; set; }

    public string WorkOrderCode { get; set; }

    public Guid WorkOrderId { get; set; }

    public bool IsCameraImage { get; set; }

    public bool IsEditMode
    {
        get => isEditMode;
        // Raising the change and refreshing Title together keeps the header text in step with the
        // mode.
        set
        {
            isEditMode = value;
            OnPropertyChanged(nameof(IsEditMode));
            UpdateTitle();
        }
    }

    private void UpdateTitle()
    {
        Title = IsEditMode ? DocsImagesLocalization.Edit : DocsImagesLocalization.AddFiles;
    }

    public bool CanSave
    {
        get => _canSave;
        // The right button's enabled state comes from CanExecuteRightButton, so its CanExecute is
        // re-queried on the main thread whenever the value is set.
        set
        {
            _canSave = value;
            MainThreadHelper.InvokeOnMainThreadAsync(() => { RightButtonCommand.NotifyCanExecuteChanged(); });
            OnPropertyChanged(nameof(CanSave));
        }
    }

    /// <summary>
    /// Set from the AddFile parameter; when true, discarding leaves the source files in place
    /// instead of deleting them.
    /// </summary>
    public bool IsAddingFiles { get; set; }

    /// <summary>
    /// Maps each temporary Document to the media file it came from. It is rebuilt by
    /// GetCurrentItems and filtered against ItemList on save, so cells the user removed are not
    /// created.
    /// </summary>
    public Dictionary<Document, DocsMediaFile> DocumentDictionary { get; set; }

    public DelegateCommand CloseCommand => _closeCommand ??= new DelegateCommand(async () => { await CloseAddFiles(); });

    public DelegateCommand SaveCommand => _saveCommand ??= new DelegateCommand(async () => { await SaveDocsAndImages(); });

    public DelegateCommand<AddFilesItemCellViewModel> DeleteCommand => _deleteCommand ??= new DelegateCommand<AddFilesItemCellViewModel>(async viewModel => { await HandleDeleteDocImage(viewModel); });

    public DelegateCommand<Document> OpenFileCommand => _openFileCommand ??= new DelegateCommand<Document>(async document => { await OnFileSelected(document); });

    public ICommand DescriptionChangedCommand => _descriptionChangedCommand ??= new Command(HandleDescriptionChanged);

    public AddFilesListViewModel(IDocsImagesCacheService cacheService, IKeyBoardHelper keyBoardHelper,
        IDocumentService documentService, IImagePreviewService imagePreviewService,
        IRuntimePlatformService runtimePlatformService, INavigationService navigationService,
        ITeamNavigationService teamNavigationService, IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel, ILogger logger,
        IAppSettingService appSettingService, IAlertPopupService alertPopupService,
        ISyncManager syncManager) : base(navigationService,
        teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        CacheService = cacheService;
        DocumentService = documentService;
        ImagePreviewService = imagePreviewService;
        RuntimePlatformService = runtimePlatformService;
        KeyBoardHelper = keyBoardHelper;
    }


    /// <summary>
    /// async void, so callers cannot await it. Loading runs on a worker task tied to
    /// NavigationToken, and a cancellation is only logged. Only a new navigation loads data.
    /// </summary>
    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);

        // Subscribed before the null check, so the deletable flag follows count changes even when
        // no parameters arrive.
        PropertyChanged += AddFilesItemCount_PropertyChanged;

        if (parameters == null)
        {
            return;
        }

        try
        {
            await Task.Run(async () =>
            {
                CanNavigate = true;

                if (IsNewNavigation(parameters))
                {
                    // The presence of a Document key alone decides edit mode; WorkOrderCode and
                    // ItemId are read only in add mode.
                    if (parameters.Any(p => p.Key == nameof(Document)))
                    {
                        Document = parameters.GetParameter<Document>(nameof(Document));
                        IsEditMode = true;
                    }
                    else
                    {
                        WorkOrderCode = parameters.GetParameter<string>("WorkOrderCode");
                        WorkOrderId = parameters.GetParameter<Guid>("ItemId");

                        if (parameters.Any(p => p.Key == DocumentNavParams.MediaFiles))
                        {
                            if (parameters.TryGetValue(DocumentNavParams.AddFile, out bool addFile))
                            {
                                IsAddingFiles = addFile;
                            }

                            MediaResponse = parameters.GetParameter<MediaSelectionResponse>(DocumentNavParams.MediaFiles);
                            if (MediaResponse != null)
                            {
                                DocsMediaFiles = MediaResponse.MediaFiles != null
                                    ? MediaResponse.MediaFiles.Select(m => new DocsMediaFile(m))
                                    : MediaResponse.ImageSources.Select(i => new DocsMediaFile(i));
                                // On iOS this replaces DocsMediaFiles with a materialised list
                                // whose paths have been rewritten.
                                await FixFilePathForiOSFiles(DocsMediaFiles);

                                // Any error code other than None shows a banner. FileSizeExceeded
                                // gets its own message and every other code gets the generic
                                // upload error.
                                IsErrorAvailable = MediaResponse.MediaErrorCode != MediaErrorCode.None;

                                if (IsErrorAvailable)
                                {
                                    InformationOnFileUploadMessage = MediaResponse.MediaErrorCode == MediaErrorCode.FileSizeExceeded ? IxroTraLocalization.FileSizeExceededMessage : IxroTraLocalization.UploadErrorMessage;
                                }
                            }
                        }

                        // Set explicitly even though the field defaults to false, because the
                        // setter also sets Title to the add-files text.
                        IsEditMode = false;

                        if (parameters.Any(p => p.Key == DocumentNavParams.IsCameraImage))
                        {
                            IsCameraImage = parameters.GetParameter<bool>(DocumentNavParams.IsCameraImage);
                        }
                    }

                    await UpdateListAsync("Initial fetch", SyncingContentType, Cts.Token);
                    
                    // In add mode saving is always allowed. In edit mode it is allowed only once a
                    // cell's description differs from its original; this check, unlike
                    // HandleDescriptionChanged, counts null versus empty as a change.
                    CanSave = !IsEditMode || ItemList.Any(item => item.OldDescription != item.Description);
                    CanImageCellDeleted = ItemList.Count > 1;
                }
            }, NavigationToken.Token);
        }
        catch (TaskCanceledException tex)
        {
            Logger.Log($"Task cancelled on {nameof(AddFilesListViewModel)} - {nameof(Initialize)} - {tex.Message}");
        }
    }

    private async Task FixFilePathForiOSFiles(IEnumerable<DocsMediaFile> docsMediaFiles)
    {
        // Path rewriting is needed only on iOS. Calling ToList first matters: re-enumerating the
        // lazy Select would build new DocsMediaFile objects and lose the updated paths.
        if (DeviceInfo.Platform.Equals(DevicePlatform.iOS))
        {
            var lstMediaFiles = docsMediaFiles.ToList();

            foreach (var mediaFile in lstMediaFiles)
            {
                // Only paths containing "private" are rewritten; other files keep their path.
                if (mediaFile.FilePath.Contains("private"))
                {
                    await mediaFile.FilePathForiOSFiles();
                }
            }

            DocsMediaFiles = lstMediaFiles;
        }
    }

    public override void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);

        // Returning from a pushed page restores the navigation guard cleared in OnFileSelected and
        // re-adds the handler that OnNavigatedFrom removed.
        if (parameters != null && IsBackNavigation(parameters))
        {
            CanNavigate = true;

            PropertyChanged += AddFilesItemCount_PropertyChanged;
        }
    }


    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        // Unsubscribed on leaving so that list changes made while away do not reach this handler.
        PropertyChanged -= AddFilesItemCount_PropertyChanged;
        base.OnNavigatedFrom(parameters);
    }


    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);

        // Downloaded-file notifications are used to refresh thumbnails of existing documents.
        subscriber.Subscribe<FilePathSuccessfulEvent, PathResult>(async (pathResult) =>
        {
            await TryUpdateFromSuccessfulDownload(pathResult);
        });
    }

    private void AddFilesItemCount_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Both ItemsCount and a whole ItemList notification, which MergeResults raises, recompute
        // the deletable flag.
        if (e.PropertyName == nameof(ItemsCount) || e.PropertyName == nameof(ItemList))
        {
            CanImageCellDeleted = ItemList.Count > 1;
        }
    }

    protected override Type SyncingContentType => typeof(Document);

    private async Task TryUpdateFromSuccessfulDownload(PathResult pathResult)
    {
        // Only edit mode shows documents that may still be downloading; cells are matched by
        // document Id against FileId, and only image cells load a thumbnail.
        if (IsEditMode)
        {
            AddFilesItemCellViewModel existingLoadThumbnail = ItemList.FirstOrDefault(i => i.Document.Id == pathResult.FileId);
            if (existingLoadThumbnail != null && existingLoadThumbnail.IsImage)
            {
                await existingLoadThumbnail.LoadThumbnailFromPathResult(pathResult);
            }
        }
    }

    private async Task OnFileSelected(Document document)
    {
        // CanNavigate blocks repeated taps from pushing several viewers; it is set back to true by
        // OnNavigatedTo on back navigation.
        if (CanNavigate)
        {
            CanNavigate = false;

            KeyBoardHelper.HideKeyboard();

            var itemIdentifier = new EntityItemIdentifier(document);

            DocsMediaFile docsMediaFile = null;
            // In edit mode there is no local media file, so the viewer receives null and works
            // from the stored document.
            if (!IsEditMode)
            {
                DocumentDictionary.TryGetValue(document, out docsMediaFile);
            }

            await TeamNavigationService.PushDocumentViewModal(itemIdentifier, document, docsMediaFile);
        }
    }

    private async Task AlertAction(string action)
    {
        // Any button other than Save is treated as discard. Temporary files are deleted only for a
        // fresh pick, that is, not in edit mode and not in add-files mode.
        if (action == IxroTraLocalization.Save)
        {
            await SaveDocsAndImages();
        }
        else
        {
            if (!IsEditMode && !IsAddingFiles)
            {
                await RemoveDocumentCacheInTemporaryFolder();
            }

            await GoBack();
        }
    }

    private async Task CloseAddFiles()
    {
        // Without pending changes the page closes at once. Otherwise both buttons route their own
        // name to AlertAction, which chooses between saving and discarding.
        if (CanSave)
        {
            var alertButtons = new List<AlertButton>
            {
                new()
                {
                    ButtonName = IxroTraLocalization.Save,
                    ButtonAction = async action => { await AlertAction(action); },
                    ButtonType = AlertButtonType.Cancel
                },
                new()
                {
                    ButtonName = IxroTraLocalization.Discard,
                    ButtonAction = async action => { await AlertAction(action); },
                    ButtonType = AlertButtonType.Destructive
                }
            };

            await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Unsaved_Changes,
                IxroTraLocalization.Alert_Dialog_Unsaved_Changes_Message, alertButtons);
            return;
        }

        await GoBack();
    }

    private async Task SaveDocsAndImages()
    {
        // Descriptions are copied from each cell back onto its Document first. The counter works
        // because Select keeps ItemList order, so document n belongs to ItemList[n].
        if (IsEditMode)
        {
            var documents = ItemList.Select(item => item.Document);
            var index = 0;
            foreach (var document in documents)
            {
                document.Description = ItemList[index].Description;

                // Each edited document is updated one by one, whether or not its description
                // actually changed.
                await DocumentService.UpdateDocumentAsync(document);

                index++;
            }
        }
        else
        {
            var documents = ItemList.Select(item => item.Document);
            var index = 0;
            foreach (var document in documents)
            {
                document.Description = ItemList[index].Description;
                index++;
            }

            // Keeps only dictionary entries whose document is still in ItemList. For example, if
            // three files were picked and one cell was deleted, two documents are created.
            var createDocuments = DocumentDictionary.Where(dd => documents.Contains(dd.Key))
                .ToDictionary(d => d.Key, d => d.Value);

            await DocumentService.CreateNewDocsAndImages(createDocuments);
            // The picked source files are removed only after the creation call returns; an
            // exception from creation skips both the deletion and the navigation.
            await RemoveDocumentCacheInTemporaryFolder();
        }

        // Both modes trigger a background push so the changes reach the server, then leave the
        // page.
        SyncManager.StartBackgroundPush(true);
        await GoBack();
    }

    private async Task RemoveDocumentCacheInTemporaryFolder()
    {
        // Entries with a null or empty path are skipped. File.Delete does not throw when the file
        // is already gone.
        foreach (var mediaFile in DocsMediaFiles)
        {
            if (!string.IsNullOrEmpty(mediaFile.FilePath))
            {
                File.Delete(mediaFile.FilePath);
            }
        }
    }

    private void RemoveDeletedFileAction(string action, AddFilesItemCellViewModel viewModel)
    {
        // Both alert buttons call this method; only the Yes label removes the cell, and No leaves
        // the list unchanged.
        if (action == DocsImagesLocalization.Yes)
        {
            ItemList.Remove(viewModel);
            CanImageCellDeleted = ItemList.Count > 1;
        }
    }

    private async Task HandleDeleteDocImage(AddFilesItemCellViewModel viewModel)
    {
        KeyBoardHelper?.HideKeyboard();

        if (viewModel != null)
        {
            var alertButtons = new List<AlertButton>
            {
                new()
                {
                    ButtonName = DocsImagesLocalization.Yes,
                    ButtonAction = action => { RemoveDeletedFileAction(action, viewModel); },
                    ButtonType = AlertButtonType.Cancel
                },
                new()
                {
                    ButtonName = DocsImagesLocalization.No,
                    ButtonAction = action => { RemoveDeletedFileAction(action, viewModel); },
                    ButtonType = AlertButtonType.Destructive
                }
            };

            await AlertPopupService.DisplayAlertPoup(string.Empty, DocsImagesLocalization.RemoveFile, alertButtons);
        }
    }

    protected override AddFilesItemCellViewModel CreateItemViewModel(Document item)
    {
        // Edit-mode cells get no media file and the camera flag is false; add-mode cells look up
        // their source file in DocumentDictionary and pass IsCameraImage.
        return IsEditMode ? new AddFilesItemCellViewModel(item, CacheService, ImagePreviewService, null, false) :
            new AddFilesItemCellViewModel(item, CacheService, ImagePreviewService, DocumentDictionary.TryGetValue(item, out var docMediaFile) ? docMediaFile : null, IsCameraImage);
    }

    /// <summary>
    /// Null and empty are treated as equal here. For example, OldDescription null with Description
    /// "" does not enable Save, while "" changed to "a" does.
    /// </summary>
    private void HandleDescriptionChanged()
    {
        // Only allow save command when description in edit mode changes
        CanSave = !IsEditMode || ItemList.Any(item =>
            item.OldDescription != item.Description && (!string.IsNullOrEmpty(item.Description) || !string.IsNullOrEmpty(item.OldDescription)));
    }

    /// <summary>
    /// Add mode builds a new dictionary on every call, so each call produces new Ids and
    /// descriptions for the same media files.
    /// </summary>
    protected override async Task<List<Document>> GetCurrentItems(CancellationToken ct)
    {
        if (IsEditMode)
        {
            return new List<Document> { Document };
        }

        // Depends on WorkOrderId, WorkOrderCode and DocsMediaFiles having been read from the
        // navigation parameters first.
        DocumentDictionary = await GetTemporaryDocumentsFromMediaFiles(DocsMediaFiles, WorkOrderId, WorkOrderCode);

        return DocumentDictionary.Keys.ToList();
    }

    protected override bool IsEntityEqualToEntityViewModel(AddFilesItemCellViewModel vmItem, Document entity)
    {
        // Matches by Id only, and the null-conditional operators keep a null document or entity
        // from throwing.
        return vmItem.Document?.Id == entity?.Id;
    }

    protected override Task<Document> NavigateToDetailAsync(AddFilesItemCellViewModel itemDetail)
    {
        throw new NotSupportedException();
    }

    protected override void MergeResults(List<Document> results)
    {
        // The cells to remove are computed on the calling thread, while every change to ItemList
        // happens later on the main thread.
        List<AddFilesItemCellViewModel> itemsToRemove = ItemList.Where(x => !results.Any(r => IsEntityEqualToEntityViewModel(x, r))).ToList();
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            foreach (var item in itemsToRemove)
            {
                ItemList.Remove(item);
            }

            // Each result is placed at its position in results: updated cells are replaced or
            // moved, new ones are inserted or appended, and unchanged but misplaced cells are
            // moved. For example, results [A,B] against ItemList [B] inserts A at index 0.
            foreach (var result in results)
            {
                var oldItem = ItemList.FirstOrDefault(x => IsEntityEqualToEntityViewModel(x, result));
                var newViewModel = CreateItemViewModel(result);
                var index = results.IndexOf(result);
                if (oldItem != null && DidItemUpdate(oldItem, newViewModel, result))
                {
                    var itemIndex = ItemList.IndexOf(oldItem);

                    if (itemIndex != index)
                    {
                        ItemList.Remove(oldItem);

                        if (ItemList.Count > index)
                        {
                            ItemList.Insert(index, newViewModel);
                        }
                        else
                        {
                            ItemList.Add(newViewModel);
                        }
                    }
                    else
                    {
                        ItemList[itemIndex] = newViewModel;
                    }
                }
                else if (oldItem == null)
                {
                    // Clear on an already empty list only resets it before the first cell is
                    // added.
                    if (ItemList.Count < 1)
                    {
                        ItemList.Clear();
                        ItemList.Add(newViewModel);
                    }
                    else if (ItemList.Count > index)
                    {
                        ItemList.Insert(index, newViewModel);
                    }
                    else
                    {
                        ItemList.Add(newViewModel);
                    }
                }
                else if (index != ItemList.IndexOf(oldItem))
                {
                    ItemList.Remove(oldItem);

                    if (ItemList.Count > index)
                    {
                        ItemList.Insert(index, oldItem);
                    }
                    else
                    {
                        ItemList.Add(oldItem);
                    }
                }
            }


            // These notifications trigger AddFilesItemCount_PropertyChanged, which updates the
            // deletable flag.
            ItemsCount = ItemList.Count;

            OnPropertyChanged(nameof(ItemList));
        });
    }

    private async Task<Dictionary<Document, DocsMediaFile>> GetTemporaryDocumentsFromMediaFiles(IEnumerable<DocsMediaFile> mediaFiles, Guid workOrderId, string workOrderCode)
    {
        var documents = new Dictionary<Document, DocsMediaFile>();

        // The existing descriptions for the work order are fetched once, and each new description
        // is added to that list so the next file is numbered after it.
        var descriptions = await DocumentService.GetAllDocumentDescriptionsAsync(workOrderId);
        foreach (var mediaFile in mediaFiles)
        {
            var document = new Document
            {
                Id = Guid.NewGuid(),
                Filename = Path.GetFileName(mediaFile.FilePath),
                Description = GetUniqueDescription(descriptions, WorkOrderLocalization.WorkOrder + " " + workOrderCode),
                WorkOrderId = workOrderId
            };

            descriptions.Add(document.Description);
            documents.Add(document, mediaFile);
        }

        return documents;
    }

    /// <summary>
    /// Returns the base text unchanged when no existing description equals it or matches "base
    /// (n)". Otherwise it asks GetUniqueName to number one past the entry that
    /// DocumentDescriptionComparer sorts last.
    /// </summary>
    private static string GetUniqueDescription(List<string> existingDescriptions, string currentDescription)
    {
        Regex patternDescription = new Regex($"{currentDescription} (\\((?<index>\\d+)\\))");
        var similarDescriptions = existingDescriptions
            .Where(d => d != null && (d == currentDescription || patternDescription.IsMatch(d)))
            .ToList();
        if (similarDescriptions.Any())
        {
            var existingLastDescription = similarDescriptions
                .OrderBy(d => d, new DocumentDescriptionComparer())
                .LastOrDefault();

            if (existingLastDescription != null)
            {
                currentDescription = GetUniqueName(existingLastDescription, currentDescription);
            }
        }

        return currentDescription;
    }

    private static string GetUniqueName(string existingLastDescription, string currentDescription)
    {
        Regex patternDescription = new Regex($"{currentDescription} (\\((?<index>\\d+)\\))");
        var currentMatch = patternDescription.Match(existingLastDescription);
        var existingLastIndex = 0;
        // With no numbered match, for example when the last entry is the bare base "WorkOrder 12",
        // TryParse leaves 0, so the result is "WorkOrder 12 (1)"; a last entry of "WorkOrder 12
        // (4)" gives "WorkOrder 12 (5)".
        int.TryParse(currentMatch.Groups["index"].Value, out existingLastIndex);
        var lastIndex = existingLastIndex + 1;
        return $"{currentDescription} ({lastIndex})";
    }

    public override async Task CloseImageClicked()
    {
        // The close image goes through the same unsaved-changes prompt as CloseCommand.
        await CloseAddFiles();
    }

    public override async Task RightButton()
    {
        // The right button saves directly, without a prompt, and is enabled by
        // CanExecuteRightButton.
        await SaveDocsAndImages();
    }

    public override bool CanExecuteRightButton()
    {
        return CanSave;
    }

    #region IDisposable

    public override void Dispose()
    {
        // The base class is disposed first, then references to the response, the document and the
        // services are dropped.
        base.Dispose();
        MediaResponse = null;
        Document = null;
        CacheService = null;
        ImagePreviewService = null;
        DocumentService = null;
        RuntimePlatformService = null;
        KeyBoardHelper = null;
    }

    #endregion
}
