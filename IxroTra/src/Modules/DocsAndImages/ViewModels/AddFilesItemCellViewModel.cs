/*
 * Wraps one attached document as a list-cell view model. The constructor copies the document's
 * filename, description and form-template flag into bindable state and, for image files, starts
 * building a thumbnail. If a media file is passed in, it is read as a stream and either shown
 * as-is on iOS or first shrunk to 200 by 200; otherwise the cache service supplies a file path,
 * which is shown directly if the preview service can load it. Description edits reach the document
 * only when the completion command runs, and Dispose drops the held references.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Prism.Commands;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Helpers;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Helpers;
using IxroTra.Models;
using IxroTra.Strings;
using SkiaSharp;

namespace IxroTra.Modules.DocsAndImages.ViewModels
{
    public partial class AddFilesItemCellViewModel : ObservableObject, IDisposable
    {
        private IDocsImagesCacheService _cacheService;

        private IImagePreviewService _imagePreviewService;

        /// <summary>
        /// Holds the "count/40" caption; for example, the description "Invoice" gives "7/40". Only
        /// LoadData sets it.
        /// </summary>
        [ObservableProperty] public string? descriptionLength;

        [ObservableProperty] public string description;

        [ObservableProperty] public ImageSource thumbnail;

        [ObservableProperty] public bool canShowThumbnail;

        [ObservableProperty] public bool isEditingDescription;

        /// <summary>
        /// Switches between the add and edit captions depending on whether Description is empty,
        /// both when loading and after an edit completes.
        /// </summary>
        [ObservableProperty] public string editDescriptionButtonText;

        private DocsMediaFile _mediaFile;
        /// <summary>
        /// Chooses the route in ResizeImageAsync: camera images go to the preview service's
        /// resizer, and other images are decoded locally.
        /// </summary>
        public bool _isCameraImage = false;

        private DelegateCommand? _editDescriptionCompletedCommand;
        /// <summary>
        /// The command is created on first access and reused after that.
        /// </summary>
        public DelegateCommand EditDescriptionCompletedCommand =>
            _editDescriptionCompletedCommand ?? (_editDescriptionCompletedCommand =
                new DelegateCommand(HandleEditDescriptionCompletedCommand));

        public Document? Document { get; set; }

        public string Filename { get; set; }

        /// <summary>
        /// Keeps the document's description as it was at construction, since the completion command
        /// overwrites Document.Description.
        /// </summary>
        public string OldDescription { get; set; }

        public bool Selected
        {
            get;
            set;
        }

        public AttachmentType AttachmentType
        {
            get;
        }

        /// <summary>
        /// The suffix match ignores case, so "SCAN.JPEG" and "photo.Heic" both count as images.
        /// </summary>
        public bool IsImage
        {
            get { return Filename.EndsWith(".jpg", StringComparison.InvariantCultureIgnoreCase) ||Filename.EndsWith(".jpeg", StringComparison.InvariantCultureIgnoreCase) ||Filename.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase) ||Filename.EndsWith(".bmp", StringComparison.InvariantCultureIgnoreCase)||Filename.EndsWith(".heic", StringComparison.InvariantCultureIgnoreCase); }
        }

        /// <summary>
        /// The forms-template flag takes precedence over the extension. Otherwise the extension
        /// from FileHelper is matched without a leading dot, and anything unlisted falls back to
        /// "images.png".
        /// </summary>
        public string FileThumbnail
        {
            get
            {
                if (IsFormsTemplate)
                {
                    return "forms.png";
                }

                switch (FileHelper.GetFileExtension(Filename))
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

        public bool IsFormsTemplate { get; set; } = false;

        public bool CanSelect { get; set; } = true;

        public AddFilesItemCellViewModel(Document document, IDocsImagesCacheService cacheService, IImagePreviewService imagePreviewService, DocsMediaFile? mediaFile = null, bool isCameraImage = false)
        {
            CanSelect = true;
            Document = document;
            OldDescription = document.Description;
            _cacheService = cacheService;
            _imagePreviewService = imagePreviewService;
            _mediaFile = mediaFile;
            _isCameraImage = isCameraImage;
            LoadData();
        }

        /// <summary>
        /// Fills the bindable fields from Document, then picks a thumbnail source: the supplied
        /// media file's stream or the cached file path.
        /// </summary>
        private async Task LoadData()
        {
            if (Document != null)
            {
                Filename = Document.Filename;
                // A null description becomes empty, so that Length and IsNullOrEmpty below work on
                // it.
                Description = Document.Description != null ? Document.Description : string.Empty;
                DescriptionLength = $"{Description.Length}/40";
                IsFormsTemplate = Document.FormTemplate;
                if (IsImage)
                {
                    if (_mediaFile != null)
                    {
                       var imageStream = await _mediaFile.GetFileStream();
                        // On iOS the full-size stream becomes the thumbnail unchanged. Other
                        // platforms resize to 200 by 200 before display.
                        if (DeviceInfo.Platform == DevicePlatform.iOS)
                        {
                            SetThumbnailImage(imageStream);
                        }
                        else
                        {
                            await ResizeImageAsync(imageStream, 200, 200, _mediaFile.FilePath);
                        }

                        CanShowThumbnail = true;
                    }
                    else
                    {
                        // Without a media file, the thumbnail comes from the cached copy of the
                        // document, if one resolves.
                        PathResult filePathResult = await _cacheService.GetFilePathResultAsync(Document, false);
                        await LoadThumbnailFromPathResult(filePathResult);
                    }
                }
                EditDescriptionButtonText = string.IsNullOrEmpty(Description) ? DocsImagesLocalization.AddDescription : DocsImagesLocalization.EditDescription;
            }
        }

        /// <summary>
        /// Buffers the whole incoming stream once into copyStream, which the factory closure keeps
        /// alive. A null stream leaves Thumbnail unchanged.
        /// </summary>
        public async void SetThumbnailImage(Stream stream)
        {
            if (stream != null)
            {
                MemoryStream copyStream = new MemoryStream();
                await stream.CopyToAsync(copyStream).ConfigureAwait(true);
                copyStream.Position = 0;
                Thumbnail = ImageSource.FromStream(() =>
                {
                    //Note: Local copy of the stream is made before returning it to avoid Stream alrady dispoable issue
                    var localCopyStream = new MemoryStream(copyStream.ToArray());
                    return localCopyStream;
                });
            }
        }

        /// <summary>
        /// Copies the source into memory first, so that decoders get a seekable stream positioned
        /// at zero.
        /// </summary>
        public async Task ResizeImageAsync(Stream stream, int width, int height, string imageFilePath)
        {
            using MemoryStream ms = new MemoryStream();
            await stream.CopyToAsync(ms);
            ms.Position = 0;
            var finalStream = new MemoryStream();
            if(!_isCameraImage)
            {
                if (imageFilePath.EndsWith(".heic", StringComparison.InvariantCultureIgnoreCase)) //SkiaSharp doesn't decode HEIC images directly on Android devices
                {
                    finalStream = _imagePreviewService.DecodeHeicImage(imageFilePath, width, height);
                }
                else
                {
                    using var original = SKBitmap.Decode(ms); //Resize the image into width and height
                    if (original != null)
                    {
                        // Resizes to exactly width by height without keeping the aspect ratio, so
                        // a 4000 by 3000 photo becomes 200 by 200. The result is then encoded as
                        // JPEG at quality 70. If decoding fails, finalStream stays empty.
                        var resizeImage = original.Resize(new SKImageInfo(width, height),
                            new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.None));
                        using var image = SKImage.FromBitmap(resizeImage);
                        using var data = image.Encode(SKEncodedImageFormat.Jpeg, 70);
                        data.SaveTo(finalStream);
                    }
                }
            }
            else
            {
                finalStream = _imagePreviewService.ResizeImage(ms, width, height, imageFilePath);
            }

            // Rewinds so that SetThumbnailImage copies from the beginning of whatever the chosen
            // route wrote.
            finalStream.Position = 0;
            SetThumbnailImage(finalStream);
        }

        /// <summary>
        /// Commits the edited Description to the document, leaves edit mode and refreshes the
        /// button caption. Nothing happens once Document is null.
        /// </summary>
        private void HandleEditDescriptionCompletedCommand()
        {
            if (Document != null)
            {
                Document.Description = Description;
                IsEditingDescription = false;
                EditDescriptionButtonText = string.IsNullOrEmpty(Description) ? DocsImagesLocalization.AddDescription : DocsImagesLocalization.EditDescription;
            }
        }

        public async Task LoadThumbnailFromPathResult(PathResult? filePathResult)
        {
            // The result must belong to this document (matching FileId), carry no error and have a
            // non-empty path. Any failure hides the thumbnail.
            if (filePathResult != null && filePathResult.FileId == Document.Id && filePathResult.HasError == false && !string.IsNullOrEmpty(filePathResult.FilePath))
            {
                if (_imagePreviewService.IsLoadable(filePathResult.FilePath))
                {
                    // Thumbnail and visibility are set together on the main thread, because this
                    // can run after awaits in LoadData.
                    MainThreadHelper
                        .BeginInvokeOnMainThread(() =>
                            {
                                Thumbnail = ImageSource.FromFile(filePathResult.FilePath);
                                CanShowThumbnail = true;
                            });
                }
                else
                {
                    CanShowThumbnail = false;
                }
            }
            else
            {
                CanShowThumbnail = false;
            }
        }

        /// <summary>
        /// Clearing Thumbnail raises a change notification, so the bound view releases the image.
        /// The service and document references are dropped so that the cell holds none of them
        /// after disposal.
        /// </summary>
        public void Dispose()
        {
            Thumbnail = null;
            Document = null;
            _mediaFile = null;
            _cacheService = null;
            _imagePreviewService = null;
        }
    }
}
