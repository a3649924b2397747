/*
 * Builds the bindable state for one document or image cell. The constructor copies the document's
 * name, description, date and template flag into properties, then starts loading. Loading first
 * looks for a cached copy named after the document id and its extension in the given folder. When
 * there is no cached copy and the file is an image, it asks the cache service for a path result
 * instead. A matching result becomes the thumbnail: it is downscaled to 200 by 200 through the
 * preview service, or read whole for HEIC files and on iOS. Dispose then drops the held
 * references.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics.Platform;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Helpers;
using IxroTra.Models;
using System;
using System.IO;
using System.Threading.Tasks;
using Color = Microsoft.Maui.Graphics.Color;

namespace IxroTra.Modules.DocsAndImages.ViewModels
{
    public partial class DocsImagesItemCellViewModel : ObservableObject, IDisposable
    {
        /// <summary>
        /// These references and the folder path come in through the constructor and are nulled by
        /// Dispose; the folder is where cached copies are looked up by document id.
        /// </summary>
        private IDocsImagesCacheService _cacheService;
        private IImagePreviewService _imagePreviewService;
        private ILogger _logger;
        private string _documentCacheFolderPath;

        [ObservableProperty]
        public string filePath;

        [ObservableProperty]
        public string description;

        [ObservableProperty]
        public bool canShowThumbnail;

        [ObservableProperty]
        public bool canEdit;

        [ObservableProperty]
        public bool isSelectedForSharing;

        [ObservableProperty]
        public bool canShare;

        [ObservableProperty]
        public ImageSource thumbnail;

        public Document Document { get; set; }
        /// <summary>
        /// Empty when Document is null; otherwise the id's string form, which also names the cached
        /// file.
        /// </summary>
        public string DocumentId => Document?.Id.ToString() ?? string.Empty;
        public string Filename { get; set; }
        public bool Selected { get; set; }
        public bool CanSelect { get; set; }
        /// <summary>
        /// Filename must be set before this is read, since the check calls EndsWith on it; LoadData
        /// sets it from the document.
        /// </summary>
        public bool IsImage => Filename.EndsWith(".jpg", StringComparison.InvariantCultureIgnoreCase) ||
                                Filename.EndsWith(".jpeg", StringComparison.InvariantCultureIgnoreCase) ||
                                Filename.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase) ||
                                Filename.EndsWith(".bmp", StringComparison.InvariantCultureIgnoreCase) ||
                                Filename.EndsWith(".heic", StringComparison.InvariantCultureIgnoreCase);

        public Color TextColor => !string.IsNullOrEmpty(Description) ? ColorsHelper.BritetecAsphaltLight : ColorsHelper.BritetecGravelMedium;
        public string FileThumbnail
        {
            get
            {
                // Form templates get their own icon whatever their extension is.
                if (IsFormsTemplate)
                {
                    return "forms.png";
                }

                string extension = FileHelper.GetFileExtension(Filename);

                // Cases are bare lowercase extensions, the same helper result that is joined after
                // a dot in the cache path; for example a.xlsx gives excel.png and an unlisted
                // extension such as zip gives images.png.
                switch (extension)
                {
                    case "jpg":
                    case "png":
                    case "gif":
                    case "jpeg":
                        return "photo.png";

                    case "doc":
                    case "docx":
                        return "doc.png";

                    case "xls":
                    case "xlsx":
                        return "excel.png";

                    case "pdf":
                        return "pdf.png";

                    case "txt":
                        return "document.png";

                    default:
                        return "images.png";
                }
            }
        }

        public DateTime CreationDateTime { get; set; }
        public bool IsHistoryNavigation { get; set; }

        [ObservableProperty]
        public bool isFormsTemplate;

        [ObservableProperty]
        public string editDescription;

        /// <summary>
        /// Gives an abbreviated weekday, two-digit day, abbreviated month, four-digit year and
        /// 24-hour time, using the current culture's names.
        /// </summary>
        public string DateCreated => this.CreationDateTime.ToString("ddd, dd MMM yyyy HH:mm");

        public DocsImagesItemCellViewModel(Document document, IDocsImagesCacheService cacheService,
            IImagePreviewService imagePreviewService, bool canEdit, ILogger logger, bool isHistoryNavigation,
                string documentCacheFolderPath)
        {

            Document = document;
            CanEdit = canEdit;
            _cacheService = cacheService;
            _imagePreviewService = imagePreviewService;
            _logger = logger;
            _documentCacheFolderPath = documentCacheFolderPath;
            IsHistoryNavigation = isHistoryNavigation;

            // LoadData is started without being awaited, so the constructor returns before
            // FilePath and Thumbnail are set; those values arrive later through property change
            // notifications.
            LoadData();
        }

        private async Task LoadData()
        {
            Filename = Document.Filename;

            Description = string.IsNullOrEmpty(Document.Description) ? Strings.DocsImagesLocalization.NoDescription :
                Document.Description;

            CreationDateTime = Document.CreationDateTime;
            IsFormsTemplate = Document.FormTemplate;

            EditDescription = Strings.DocsImagesLocalization.EditDescription;
            // For example, an id that prints as 42 with the file scan.png is looked up as 42.png
            // inside the cache folder.
            string cacheFilePathByIdAndExtension = Path.Combine(_documentCacheFolderPath, 
                $"{DocumentId}.{FileHelper.GetFileExtension(Filename)}");

            // A cached hit makes the item shareable even when it is not an image, but only images
            // go on to build a thumbnail.
            if (File.Exists(cacheFilePathByIdAndExtension))
            {
                FilePath = cacheFilePathByIdAndExtension;
                CanShare = true;

                if (IsImage)
                {
                    // Wraps the cached path in a result carrying the document's own id, so it
                    // passes the id check in LoadThumbnailFromPathResult.
                    var filePathResult = new PathResult(Document.Id, cacheFilePathByIdAndExtension, null);
                    await LoadThumbnailFromPathResult(filePathResult);
                }
            }
            else if (IsImage)
            {
                // A non-image with no cached copy never reaches this call, so its FilePath stays
                // unset and CanShare stays false.
                var filePathResult = await _cacheService.GetFilePathResultAsync(Document, IsHistoryNavigation);
                await LoadThumbnailFromPathResult(filePathResult);
            }
        }

        public async Task LoadThumbnailFromPathResult(PathResult filePathResult)
        {
            try
            {
                // A result meant for another document, an error result or an empty path all leave
                // the item without a thumbnail.
                if (filePathResult != null && filePathResult.FileId == Document.Id && !filePathResult.HasError && !string.IsNullOrEmpty(filePathResult.FilePath))
                {
                    FilePath = filePathResult.FilePath;

                    // Only files that are not HEIC, on platforms other than iOS, are downscaled;
                    // otherwise the full file stream goes straight to the thumbnail.
                    if (!FilePath.EndsWith(".heic", StringComparison.InvariantCultureIgnoreCase) &&
                            DeviceInfo.Platform != DevicePlatform.iOS)
                    {
                        await ResizeImageAsync(200, 200, FilePath);
                    }
                    else
                    {
                        SetThumbnailImage(File.OpenRead(FilePath));
                    }

                    // The thumbnail is shown only if the preview service reports the path as
                    // loadable, even when an image has already been set.
                    CanShowThumbnail = _imagePreviewService.IsLoadable(FilePath);
                }
                else
                {
                    CanShowThumbnail = false;
                }

                // Sharing follows thumbnail visibility, so this can turn off the CanShare that
                // LoadData set for a cached image that fails the loadability check.
                CanShare = CanShowThumbnail;
            }
            catch (Exception exception)
            {
                // A failure while reading or resizing is logged with its stack trace and hides the
                // thumbnail, while CanShare keeps the value it had before.
                _logger.Log("[Exception] Error in loading file in LoadThumbnailFromPathResult method : " + exception.StackTrace);
                CanShowThumbnail = false;
            }
        }

        public async Task ResizeImageAsync(int width, int height, string imageFilePath)
        {
            await using (var fileStream = File.OpenRead(imageFilePath))
            {
                using (var ms = new MemoryStream())
                {
                    // Buffers the whole file in memory and rewinds the buffer, so the resize call
                    // reads from the start.
                    await fileStream.CopyToAsync(ms);
                    ms.Position = 0;
                    // On Android, HEIC files are decoded from their path at the requested size
                    // instead of from the buffered copy.
                    if (DeviceInfo.Platform == DevicePlatform.Android && imageFilePath.EndsWith(".heic", StringComparison.InvariantCultureIgnoreCase))
                    {
                        MemoryStream resizeMemStrem = _imagePreviewService.DecodeHeicImage(imageFilePath, width, height);
                        SetThumbnailImage(resizeMemStrem);

                    }
                    else
                    {
                        var resized = _imagePreviewService.ResizeImage(ms, width, height, imageFilePath);
                        {
                            // Rewinds the resized stream, so the copy into the thumbnail starts at
                            // the first byte.
                            resized.Position = 0;
                            SetThumbnailImage(resized);
                        }


                    }

                }
            }
        }

        public async void SetThumbnailImage(Stream stream)
        {
            // A null stream leaves the current thumbnail unchanged.
            if (stream == null)
            {
                return;
            }
            // Buffering the source lets the thumbnail outlive the stream passed in.
            MemoryStream copyStream = new MemoryStream();
            await stream.CopyToAsync(copyStream).ConfigureAwait(true);
            copyStream.Position = 0; // Reset the position to the beginning
            // The factory gives out a fresh MemoryStream over the copied bytes on each call, so
            // the image can be read again after an earlier stream has been used up.
            Thumbnail = ImageSource.FromStream(() => new MemoryStream(copyStream.ToArray()));

            
        }

        public void Dispose()
        {
            // Only references are cleared; bound properties such as Thumbnail and FilePath keep
            // their values.
            Document = null;
            _cacheService = null;
            _imagePreviewService = null;
            _logger = null;
        }
    }
}
