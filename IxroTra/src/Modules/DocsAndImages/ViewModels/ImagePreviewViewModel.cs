/*
 * Shows one image document. On a new navigation it either opens a media file passed in the
 * navigation parameters, or looks up the document's file in a local recently-used cache folder and
 * then through the cache service. Path results arrive either straight from DisplayDocument or
 * later through a FilePathSuccessfulEvent, which FileDownloadSuccess takes once for the current
 * document. LoadDocument turns a path result into bound state: an image path on success, or the
 * error, retry and message flags on failure. A connectivity handler is added on the main thread on
 * entry and removed on leaving, and keeps IsOnline, CanRetry and the message current. Reload runs
 * the lookup again.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Networking;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using IxroTra.Commons.Constants;
using IxroTra.Commons.Helpers;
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
using System.Diagnostics.CodeAnalysis;
using Syncfusion.Maui.Buttons;
using Viewpoint.Mobile.MAUI.Storage;
using IFileSystem = Viewpoint.Mobile.MAUI.Storage.IFileSystem;

namespace IxroTra.Modules.DocsAndImages.ViewModels
{
    public partial class ImagePreviewViewModel : BaseNavigationAwareViewModel<ITeamNavigationService>
    {
        #region Fields

        /// <summary>
        /// Set in Initialize to LocalStorage/DocumentCache/RecentlyUsed. DisplayDocument
        /// dereferences it with !, so it relies on Initialize having run for a new navigation with
        /// parameters.
        /// </summary>
        private string? _documentCacheFolderPath;

        [ObservableProperty]
        [NotNull]
        public string? documentName;

        [ObservableProperty]
        [NotNull]
        public string? imageFilePath;

        [ObservableProperty]
        [NotNull]
        public string? errorMessage;

        [ObservableProperty]
        public bool canRetry;

        [ObservableProperty]
        public bool isDownloadError;

        /// <summary>
        /// Also raises change notification for NotLoadingNoError, so the view updates when loading
        /// starts or ends.
        /// </summary>
        [ObservableProperty, NotifyPropertyChangedFor(nameof(NotLoadingNoError))]
        public bool isLoading;

        [ObservableProperty, NotifyPropertyChangedFor(nameof(NotLoadingNoError))]
        public bool hasError;

        /// <summary>
        /// Holds the FilePathSuccessfulEvent subscription. It is disposed when the current
        /// document's result arrives and cleared in Dispose.
        /// </summary>
        SubscriptionToken? token;
        #endregion

        #region Variables Bools

        /// <summary>
        /// True only when both flags are false. For example, IsLoading false and HasError true
        /// gives false.
        /// </summary>
        public bool NotLoadingNoError => IsLoading == false && HasError == false;

        #endregion

        #region Services

        public IDocsImagesCacheService? CacheService { get; set; }
        public IFileSystem? FileSystem { get; set; }

        #endregion

        #region Models

        public Document? Document { get; set; }
        public DocsMediaFile? MediaFile { get; set; }
        /// <summary>
        /// Last error text from a path lookup. It is shown again as ErrorMessage when connectivity
        /// returns.
        /// </summary>
        public string? FetchResult { get; set; }

        public bool IsOnline { get; set; }
        public Stream? ImageStream { get; set; }

        #endregion

        #region Constructors

        public ImagePreviewViewModel(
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
                   ISyncManager syncManager)
        : base(navigationService, teamNavigationService, eventAggregator, navigationMenuViewModel, logger, appSettingService, alertPopupService, syncManager)
        {
            CacheService = cacheService;
            FileSystem = fileSystem;
            NetworkConnectivityService = networkConnectivityService;
        }
        #endregion

        #region Init  and navigation

        public override async void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            MainThreadHelper.BeginInvokeOnMainThread(() =>
            {
                // Call your method to be run in the UI thread 
                NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged;
            });

            IsOnline = NetworkConnectivityService.HasNetworkAccess;

            // Returning here keeps the Document and image already loaded, so re-entering without a
            // new navigation shows the same content.
            if (!IsNewNavigation(parameters))
            {
                return;
            }

            IsLoading = true;

            if (parameters is not null)
            {
                Document = parameters.GetParameter<Document>("Document");
                DocumentName = Document?.Filename;
                // For example, a local storage path of /data gives
                // /data/DocumentCache/RecentlyUsed.
                _documentCacheFolderPath = Path.Combine(FileSystem!.LocalStorage!.Path, "DocumentCache", "RecentlyUsed");

                // If a MediaFile was passed along, use it
                if (parameters.ContainsKey(DocumentNavParams.MediaFile))
                {
                    MediaFile = parameters.GetParameter<DocsMediaFile>(DocumentNavParams.MediaFile);
                    ImageFilePath = MediaFile?.FilePath;
                    // The picked file's own stream is preferred. GetFileStream is used only when
                    // there is no FileResult or it yields null.
                    var imageFileStream = MediaFile?.FileResult is not null
                        ? await MediaFile.FileResult.OpenReadAsync()
                        : null;
                    ImageStream = imageFileStream ?? await MediaFile.GetFileStream();
                    IsLoading = false;
                }
                else
                {
                    // If not, fetch it as usual.
                    await DisplayDocument();
                    IsLoading = false;
                }
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Re-adds the handler that OnNavigatedFrom removed, and refreshes IsOnline, since
            // connectivity may have changed while the page was away.
            if (parameters is not null && IsBackNavigation(parameters))
            {
                MainThreadHelper.BeginInvokeOnMainThread(() =>
                {
                    // Call your method to be run in the UI thread 
                    NetworkConnectivityService.ConnectivityChanged += Current_ConnectivityChanged;
                });

                IsOnline = NetworkConnectivityService.HasNetworkAccess;
                return;
            }
        }

        protected override void AddEventSubscriptions(IEventSubscriber subscriber)
        {
            base.AddEventSubscriptions(subscriber);

            // The event is published for any file. FileDownloadSuccess filters by document id.
            token = EventAggregator.GetEvent<FilePathSuccessfulEvent>().Subscribe(FileDownloadSuccess);
        }

        public void FileDownloadSuccess(PathResult pathResult)
        {
            // Results for other files are ignored and leave the subscription in place.
            if (pathResult.FileId == Document?.Id)
            {
                // Unsubscribed first: the lookup below publishes this event again for the same
                // document, which would call back in here without end.
                EventAggregator.GetEvent<FilePathSuccessfulEvent>().Unsubscribe(FileDownloadSuccess);
                token?.Dispose();

                // No error and no path means the file is not yet available, so the lookup runs
                // again. Any other result goes to LoadDocument. Neither call is awaited.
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
                // Call your method to be run in the UI thread 
                NetworkConnectivityService.ConnectivityChanged -= Current_ConnectivityChanged;
            });
        }

        private void Current_ConnectivityChanged(object? sender, ConnectivityChangedEventArgs e)
        {
            // Only NetworkAccess.Internet counts as online. A constrained or local-only network
            // gives false.
            var isOnline = e.NetworkAccess == NetworkAccess.Internet;
            IsOnline = isOnline;
            // IsDownloadError is set only for the size-too-large error, so retry stays off for
            // that error even when online.
            CanRetry = isOnline && !IsDownloadError;
            // When online, the last fetch error is shown. When offline, a prompt with the document
            // name is shown instead.
            ErrorMessage = IsOnline ? FetchResult : string.Format(DocsImagesLocalization.ConnectInternetToDownload, DocumentName);
        }

        #endregion Init and navigation

        #region Data fetch

        /// <summary>
        /// Fetched the document file. Shows the document.
        /// </summary>
        /// <returns></returns>
        private async Task DisplayDocument()
        {
            if (Document != null)
            {
                // The cache file name is the document id, a dot, and what
                // FileHelper.GetFileExtension returns for the filename.
                var file = Path.Combine(_documentCacheFolderPath!, $"{Document?.Id}.{FileHelper.GetFileExtension(Document?.Filename)}");
                PathResult? pathResult = null;

                if (File.Exists(file))
                {
                    // A file already in the cache skips the service entirely. The result carries
                    // no error message.
                    pathResult = new PathResult(Document.Id, file, null);
                }
                else
                {
                    // If the service returns null, nothing is loaded and the loading flag is left
                    // to the caller.
                    pathResult = await CacheService!.GetFilePathResultAsync(Document!);
                }

                if (pathResult != null)
                {
                    await LoadDocument(pathResult);
                }
            }
        }

        private async Task LoadDocument(PathResult filePathResult)
        {
            // Acts only while no image path is set. Once an image is shown, later results,
            // including a Reload, leave it unchanged.
            if (string.IsNullOrEmpty(ImageFilePath))
            {
                if (filePathResult.HasError)
                {
                    ImageFilePath = string.Empty;
                    HasError = true;
                    // The error text is compared with the localized size-too-large string. That
                    // case is treated as permanent, so retry is disabled.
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
                    // Reads live connectivity rather than the stored IsOnline, which may lag
                    // behind the connectivity event.
                    IsOnline = NetworkConnectivityService.HasNetworkAccess;
                    ErrorMessage = IsOnline ? FetchResult : string.Format(DocsImagesLocalization.ConnectInternetToDownload, DocumentName);
                    return;
                }

                // A result with neither an error nor a path changes nothing here.
                if (!string.IsNullOrEmpty(filePathResult.FilePath))
                {
                    ImageFilePath = filePathResult.FilePath;
                    IsLoading = false;
                    HasError = false;
                    ErrorMessage = string.Empty;
                    FetchResult = string.Empty;
                }
            }
        }

        #endregion Data fetch

        #region Commands

        [RelayCommand]
        private void Reload()
        {
            // Runs on the main thread, so Reload returns before the lookup finishes.
            MainThreadHelper.BeginInvokeOnMainThread(async () =>
            {
                IsLoading = true;
                // Hides the error view while the lookup runs. LoadDocument sets it again if the
                // lookup fails.
                HasError = false;

                await DisplayDocument();

                // Cleared whether the lookup succeeded, failed or returned nothing.
                IsLoading = false;

            });
        }

        /// <summary>
        /// Overrides the GoBack method.
        /// Navigates back without showing the scan delete alert.
        /// </summary>
        /// <returns></returns>
        protected override async Task GoBack()
        {
            // Pops through TeamNavigationService directly instead of running the base
            // implementation.
            await TeamNavigationService.Pop();
        }

        #endregion Commands

        #region Memory Management

        /// <summary>
        /// Drops references after the base cleanup. The connectivity handler is removed in
        /// OnNavigatedFrom, not here.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            ImageStream = null;
            token = null;
            FileSystem = null;
            Document = null;
            MediaFile = null;
            CacheService = null;
        }

        #endregion Memory Management
    }
}
