/*
 * Shows a PDF document on a page and tracks loading, error and connectivity state for the view.
 * Initialize either writes a media file passed in navigation parameters to a platform folder and
 * loads it into PdfStream, or looks the document up in a recently-used cache folder and otherwise
 * asks the cache service. Results from that lookup, or from a later FilePathSuccessfulEvent
 * matching the document Id, go through LoadDocument, which sets either FilePath and PdfStream or
 * the error properties. Connectivity changes update IsOnline, CanRetry and ErrorMessage. The
 * handler is attached in Initialize and on back navigation, and detached in OnNavigatedFrom.
 */
using System.IO;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Helpers;
using IxroTra.Strings;
using IFileSystem = Viewpoint.Mobile.MAUI.Storage.IFileSystem;

namespace IxroTra.Modules.DocsAndImages.ViewModels;

public partial class PdfViewPageViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
{
    private string _documentCacheFolderPath;
    /// <summary>
    /// These fields back IsLoading and HasError, whose setters are written by hand so that each
    /// change also recomputes NotLoadingNoError.
    /// </summary>
    private bool isLoading;
    private bool hasError;

    /// <summary>
    /// True only when the page is neither loading nor in error; for example IsLoading false and
    /// HasError true gives false.
    /// </summary>
    [ObservableProperty]
    public bool notLoadingNoError;

    [ObservableProperty]
    public string filePath;

    [ObservableProperty]
    public string errorMessage;

    [ObservableProperty]
    public bool canRetry;

    [ObservableProperty]
    public bool isDownloadError;

    [ObservableProperty]
    public string documentName;

    [ObservableProperty]
    public MemoryStream pdfStream;

    public IDocsImagesCacheService CacheService { get; set; }
    public IFileSystem FileSystem { get;  set; }
    public Document Document { get; set; }
    public DocsMediaFile DocFile { get; set; }
    /// <summary>
    /// Holds the FilePathSuccessfulEvent subscription made in AddEventSubscriptions; it is disposed
    /// once the first event matching the document arrives.
    /// </summary>
    private SubscriptionToken token;

    public bool IsLoading
    {
        get => isLoading;
        set
        {
            isLoading = value;
            OnPropertyChanged();
            UpdateNotLoadingNoError();
        }
    }

    public bool HasError
    {
        get => hasError;
        set
        {
            hasError = value;
            OnPropertyChanged();
            UpdateNotLoadingNoError();
        }
    }

    /// <summary>
    /// FetchResult keeps the last lookup error message so the connectivity handler can show it
    /// again when the device comes back online.
    /// </summary>
    public string FetchResult { get; set; }
    public bool IsOnline { get; set; }


    public void UpdateNotLoadingNoError() => NotLoadingNoError = !IsLoading && !HasError;

    public PdfViewPageViewModel(
        IDocsImagesCacheService cacheService,
        IFileSystem fileSystem,
        INetworkConnectivityService networkConnectivityService,
        INavigationService navigationService,
        ITeamNavigationService teamNavigationService,
        IEventAggregator eventAggregator,
        INavigationMenuViewModel navigationMenuViewModel,
        ILogger logger,
        IAppSettingService appSettingService,
        IAlertPopupService alertPopupService,
        ISyncManager syncManager) : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
    {
        CacheService = cacheService;
        FileSystem = fileSystem;
        NetworkConnectivityService = networkConnectivityService;
    }

    public override async void Initialize(INavigationParameters parameters)
    {
        base.Initialize(parameters);
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged;
        });
        IsOnline = NetworkConnectivityService.HasNetworkAccess;

        // Only a new navigation loads the document; otherwise the existing state is kept.
        if (!IsNewNavigation(parameters))
        {
            return;
        }

        IsLoading = true;
        if (parameters is not null)
            Document = parameters.GetParameter<Document>("Document");
        DocumentName = Document?.Filename;
        // DisplayDocument looks for a cached copy under LocalStorage/DocumentCache/RecentlyUsed.
        _documentCacheFolderPath = Path.Combine(FileSystem.LocalStorage.Path, "DocumentCache", "RecentlyUsed");


        // A media file parameter skips the cache lookup. Setting FilePath here makes LoadDocument
        // ignore any later results, because it only acts while FilePath is empty.
        if (parameters.ContainsKey(DocumentNavParams.MediaFile))
        {
            DocFile = parameters.GetParameter<DocsMediaFile>(DocumentNavParams.MediaFile);
            var stream = await DocFile.GetFileStream();
            string localAppDataFolder = null;
            // The target folder depends on the platform. On other platforms it stays null, and
            // Path.Combine throws ArgumentNullException for a null argument.
            if(DeviceInfo.Platform == DevicePlatform.iOS)
            {
                localAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }
            else if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                localAppDataFolder = Microsoft.Maui.Storage.FileSystem.AppDataDirectory;
            }

            // Path.GetFileName drops any folder part of the name, so "a/b/report.pdf" becomes
            // "report.pdf".
            var documentFilePath = Path.Combine(localAppDataFolder, Path.GetFileName(DocumentName));
                File.WriteAllBytes(documentFilePath, FileHelper.ReadFully(stream));

            PdfStream = new MemoryStream(File.ReadAllBytes(documentFilePath));
            FilePath = documentFilePath;

       
            IsLoading = false;
        }
        else
        {
            await DisplayDocument();

            IsLoading = false;
        }
    }

    public override void OnNavigatedTo(INavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        // Back navigation attaches the connectivity handler again, because OnNavigatedFrom removed
        // it.
        if (parameters is not null && IsBackNavigation(parameters))
        {
            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged;
            });
            IsOnline = NetworkConnectivityService.HasNetworkAccess;
        }
    }

    protected override void AddEventSubscriptions(IEventSubscriber subscriber)
    {
        base.AddEventSubscriptions(subscriber);
        token = EventAggregator.GetEvent<FilePathSuccessfulEvent>().Subscribe(FileDownloadSuccess);
    }

    public void FileDownloadSuccess(PathResult pathResult)
    {
        if (pathResult.FileId == Document?.Id)
        {
            // Only the first event for this document's Id is handled. After that, further download
            // events are no longer received (unsubscribed first: the lookup below publishes this
            // event again for the same document, which would call back in here without end).
            EventAggregator.GetEvent<FilePathSuccessfulEvent>().Unsubscribe(FileDownloadSuccess);
            token.Dispose();

            // A result with no error and no path carries no usable file, so the lookup is run
            // again; any other result goes to LoadDocument. Neither call is awaited here.
            if (!pathResult.HasError && string.IsNullOrEmpty(pathResult.FilePath))
            {
                DisplayDocument();
            }
            else
            {
                LoadDocument(pathResult);
            }
        }
    }

    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
        base.OnNavigatedFrom(parameters);
        MainThreadHelper.BeginInvokeOnMainThread(() =>
        {
            NetworkConnectivityService.ConnectivityChanged -= Current_ConnectivityChanged;
        });
    }

    private void Current_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {

        // Only NetworkAccess.Internet counts as online; every other access level sets IsOnline to
        // false.
        var isOnline = e.NetworkAccess == NetworkAccess.Internet;
        IsOnline = isOnline;
        // After a size-too-large failure IsDownloadError stays true, so CanRetry remains false
        // whatever the connection.
        CanRetry = isOnline && !IsDownloadError;
        // When online, the stored lookup error is shown. When offline, a message formatted with
        // the document name is shown instead.
        ErrorMessage = IsOnline ? FetchResult : String.Format(DocsImagesLocalization.ConnectInternetToDownload,
                        DocumentName);
    }

    private async Task DisplayDocument()
    {
        if (Document != null)
        {
            // The cached file is named from the document Id plus the extension taken from
            // Filename.
            var cacheFilePath = Path.Combine(_documentCacheFolderPath, $"{Document?.Id}.{FileHelper.GetFileExtension(Document.Filename)}");
            PathResult filePathResult = null;
            if (File.Exists(cacheFilePath))
            {
                filePathResult = new PathResult(Document.Id, cacheFilePath, null);
            }
            else
            {
                 filePathResult = await CacheService.GetFilePathResultAsync(Document, false);
            }
            // A null result from the cache service leaves the error and path state unchanged.
            if (filePathResult is not null)
                await LoadDocument(filePathResult);


        }
    }

    private async Task LoadDocument(PathResult filePathResult)
    {
        // Once FilePath holds a path, later results are ignored. An error result sets FilePath
        // back to "" so that a Reload can still load the document.
        if (string.IsNullOrEmpty(FilePath))
        {
            if (filePathResult.HasError)
            {
                FilePath = "";
                PdfStream = new MemoryStream();
                HasError = true;
                // A size-too-large failure is detected by comparing the message text with the
                // localized string. Retrying is then blocked, because it would fail again.
                if (filePathResult.ErrorMessage == IxroTraLocalization.FileDownloadErrorSizeTooLarge)
                {
                    CanRetry = false;
                    IsDownloadError = true;
                }
                else
                {
                    CanRetry = IsOnline;
                    IsDownloadError = false;
                }
                IsLoading = false;
                FetchResult = filePathResult.ErrorMessage;

                // Connectivity is read again so the message matches the current state rather than
                // the state when the page opened.
                IsOnline = NetworkConnectivityService.HasNetworkAccess;
                ErrorMessage = IsOnline ? FetchResult : String.Format(DocsImagesLocalization.ConnectInternetToDownload,
                        DocumentName);
            }
            else if (!string.IsNullOrEmpty(filePathResult.FilePath))
            {
                FilePath = filePathResult.FilePath;
                // If the file is missing, FilePath is still set and the error is cleared, but
                // PdfStream keeps its previous value.
                if (File.Exists(FilePath))
                {
                    PdfStream = new MemoryStream(File.ReadAllBytes(FilePath));
                }
                IsLoading = false;
                HasError = false;
                ErrorMessage = string.Empty;
                FetchResult = string.Empty;
            }
        }
    }

    [RelayCommand]
    private void Reload()
    {
        // The reload runs on the main thread, and the command returns without waiting for it to
        // finish.
        MainThreadHelper.BeginInvokeOnMainThread(async () =>
        {
            IsLoading = true;
            HasError = false;
            await DisplayDocument();
            IsLoading = false;
        });
    }

    public override void Dispose()
    {
        base.Dispose();
        // The backing field is cleared directly, so no property change notification is raised for
        // PdfStream.
        pdfStream = null;
        token = null;
        FileSystem = null;
        Document = null;
        DocFile = null;
        CacheService = null;
    }
}
