/*
 * Backs one row in a list of files being attached, holding a Document plus display state for its
 * name, description, thumbnail and icon. The constructor stores the document and services, then
 * starts LoadData. LoadData copies the filename and description out of the document and builds the
 * length counter. For jpg, jpeg or png names it resolves a thumbnail, either from the captured
 * media file or through the cache service and LoadThumbnailFromPathResult. Edits to Description
 * stay local until EditDescriptionCompletedCommand writes them back to the document. Each setter
 * returns early on an equal value and raises PropertyChanged with shared cached event args.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Plugin.Media.Abstractions;
using IxroTra.Mobile.Common.Enums;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.DocsAndImagesModule.Services.Interfaces;
using IxroTra.Models;
using IxroTra.Strings;
using Xamarin.Forms;

namespace IxroTra.Mobile.DocsAndImagesModule.ViewModels
{
    public class AddFilesItemCellViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Source of file paths for documents that have no media file; LoadData uses it only when
        /// an image needs a thumbnail.
        /// </summary>
        private IDocsImagesCacheService _cacheService;
        /// <summary>
        /// Optional captured media; when present it supplies the thumbnail stream directly, and the
        /// cache lookup is skipped.
        /// </summary>
        private MediaFile _mediaFile;

        private Document _document;
        public Document Document
        {
            get
            {
                return _document;
            }

            set
            {
                if (Equals(_document, value))
                    return;

                _document = value;

                // Also announces the command, so bindings that read it re-evaluate when the
                // document is replaced; the command instance itself is created once and reused.
                OnPropertyChanged(PropertyChangedArgsCache.EditDescriptionCompletedCommand);
                OnPropertyChanged(PropertyChangedArgsCache.Document);
            }
        }

        private string _filename;
        public string Filename
        {
            get
            {
                return _filename;
            }

            set
            {
                if (string.Equals(_filename, value, StringComparison.Ordinal))
                    return;

                _filename = value;

                // IsImage and FileThumbnail are computed from the filename, so a new name must
                // notify them too.
                OnPropertyChanged(PropertyChangedArgsCache.IsImage);
                OnPropertyChanged(PropertyChangedArgsCache.FileThumbnail);
                OnPropertyChanged(PropertyChangedArgsCache.Filename);
            }
        }

        /// <summary>
        /// Starts true; the constructor's CanSelect = true then finds the value unchanged and
        /// raises no event.
        /// </summary>
        private bool _canSelect = true;
        private bool _isSelected;
        public bool Selected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;

                OnPropertyChanged(PropertyChangedArgsCache.Selected);
            }
        }

        /// <summary>
        /// Text such as "12/40", set once in LoadData from the description's length; the
        /// Description setter does not update it.
        /// </summary>
        private string _descriptionLength;
        public string DescriptionLength
        {
            get
            {
                return _descriptionLength;
            }

            set
            {
                if (string.Equals(_descriptionLength, value, StringComparison.Ordinal))
                    return;

                _descriptionLength = value;

                OnPropertyChanged(PropertyChangedArgsCache.DescriptionLength);
            }
        }

        private string _description;
        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                    return;

                _description = value;

                OnPropertyChanged(PropertyChangedArgsCache.EditDescriptionCompletedCommand);
                OnPropertyChanged(PropertyChangedArgsCache.Description);
            }
        }

        private ImageSource _thumbnail;
        public ImageSource Thumbnail
        {
            get
            {
                return _thumbnail;
            }

            set
            {
                if (Equals(_thumbnail, value))
                    return;

                _thumbnail = value;

                OnPropertyChanged(PropertyChangedArgsCache.Thumbnail);
            }
        }

        public bool CanSelect
        {
            get
            {
                return _canSelect;
            }

            set
            {
                if (_canSelect == value)
                    return;

                _canSelect = value;

                OnPropertyChanged(PropertyChangedArgsCache.CanSelect);
            }
        }

        public AttachmentType AttachmentType { get; }

        private bool _canShowThumbnail;
        public bool CanShowThumbnail
        {
            get
            {
                return _canShowThumbnail;
            }

            set
            {
                if (_canShowThumbnail == value)
                    return;

                _canShowThumbnail = value;

                OnPropertyChanged(PropertyChangedArgsCache.CanShowThumbnail);
            }
        }

        /// <summary>
        /// Case-insensitive suffix test, so "Scan.JPG" counts as an image; a .gif name does not,
        /// although FileThumbnail gives it the photo icon.
        /// </summary>
        public bool IsImage => _filename.EndsWith(".jpg", StringComparison.InvariantCultureIgnoreCase)
            || _filename.EndsWith(".jpeg", StringComparison.InvariantCultureIgnoreCase)
            || _filename.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase);

        public string FileThumbnail
        {
            get
            {
                // Maps the extension from FileHelper to an embedded SVG resource name. The labels
                // are lowercase without a dot, so a match depends on FileHelper returning that
                // form. Any unlisted extension falls through to the generic images icon.
                switch (FileHelper.GetFileExtension(_filename))
                {
                    case "jpg":
                    case "jpeg":
                    case "png":
                    case "gif":
                        return "SvgFiles.photo.svg";
                    case "doc":
                    case "docx":
                        return "SvgFiles.doc.svg";
                    case "xls":
                    case "xlsx":
                        return "SvgFiles.excel.svg";
                    case "pdf":
                        return "SvgFiles.pdf.svg";
                    case "txt":
                        return "SvgFiles.Document.svg";
                    default:
                        return "SvgFiles.Images.svg";
                }
            }
        }

        private bool _isEditingDescription;
        public bool IsEditingDescription
        {
            get
            {
                return _isEditingDescription;
            }

            set
            {
                if (_isEditingDescription == value)
                    return;

                _isEditingDescription = value;

                OnPropertyChanged(PropertyChangedArgsCache.IsEditingDescription);
            }
        }

        private string _editDescriptionButtonText;
        public string EditDescriptionButtonText
        {
            get { return _editDescriptionButtonText; }
            set
            {
                if (string.Equals(_editDescriptionButtonText, value, StringComparison.Ordinal))
                    return;

                _editDescriptionButtonText = value;

                OnPropertyChanged(PropertyChangedArgsCache.EditDescriptionButtonText);
            }
        }

        private ICommand _editDescriptionCompletedCommand;
        public ICommand EditDescriptionCompletedCommand
        {
            get
            {
                // Created on first read and cached, so every binding receives the same Command
                // instance.
                return _editDescriptionCompletedCommand ??
                    (_editDescriptionCompletedCommand = new Command(HandleEditDescriptionCompletedCommand));
            }
        }

        /// <summary>
        /// Holds the document's description as it was when the row was built.
        /// </summary>
        private string _oldDescription;
        public string OldDescription
        {
            get
            {
                return _oldDescription;
            }

            set
            {
                if (string.Equals(_oldDescription, value, StringComparison.Ordinal))
                    return;

                _oldDescription = value;

                OnPropertyChanged(PropertyChangedArgsCache.OldDescription);
            }
        }

        /// <summary>
        /// document must not be null, because its Description is read directly. LoadData is started
        /// without being awaited, so the constructor returns before any cached thumbnail is
        /// resolved.
        /// </summary>
        public AddFilesItemCellViewModel (Document document, IDocsImagesCacheService cacheService, MediaFile mediaFile = null)
        {
            CanSelect = true;
            Document = document;
            OldDescription = document.Description;
            _cacheService = cacheService;
            _mediaFile = mediaFile;
            LoadData();
        }

        private async Task LoadData()
        {
            if (Document != null)
            {
                Filename = Document.Filename;
                // A null document description becomes an empty string, so the Length read below
                // and the IsNullOrEmpty test work.
                Description = Document.Description != null ? Document.Description : string.Empty;
                // A 12-character description gives "12/40".
                DescriptionLength = $"{Description.Length}/40";

                if (IsImage)
                {
                    if (_mediaFile != null)
                    {
                        // FromStream takes a factory, so the rotated stream is opened each time
                        // the image loads rather than here.
                        Thumbnail = ImageSource.FromStream(() => _mediaFile.GetStreamWithImageRotatedForExternalStorage());
                        CanShowThumbnail = true;
                    }
                    else
                    {
                        // Without a media file the path comes from the cache service, and
                        // LoadThumbnailFromPathResult decides whether it is usable.
                        var fileResolver = await _cacheService.GetFilePathResultAsync(Document, false); 
                        await LoadThumbnailFromPathResult(fileResolver);
                    }
                }

                // An empty description shows the add caption; any other shows the edit caption.
                EditDescriptionButtonText = string.IsNullOrEmpty(Description) ?
                DocsImagesLocalization.AddDescription_AllCaps :
                DocsImagesLocalization.EditDescription_AllCaps;
            }
        }

        /// <summary>
        /// Commits the locally edited Description to the Document, leaves edit mode and refreshes
        /// the button caption with the same rule LoadData uses.
        /// </summary>
        private void HandleEditDescriptionCompletedCommand()
        {
            if (Document != null)
            {
                Document.Description = Description;
                IsEditingDescription = false;

                EditDescriptionButtonText = string.IsNullOrEmpty(Description) ?
               DocsImagesLocalization.AddDescription_AllCaps :
               DocsImagesLocalization.EditDescription_AllCaps;
            }
        }

        /// <summary>
        /// Public, so a caller can pass in a path result later. Document must be set, since its Id
        /// is read once filePathResult is not null. A result for another document id, an error or
        /// an empty path hides the thumbnail. On success the properties are set on the main thread,
        /// but the failure branch sets CanShowThumbnail on the calling thread.
        /// </summary>
        public async Task LoadThumbnailFromPathResult(PathResult filePathResult)
        {
            if (filePathResult != null
                && filePathResult.FileId == Document.Id
                && !filePathResult.HasError
                && !string.IsNullOrEmpty(filePathResult.FilePath))
            {
                Device.BeginInvokeOnMainThread(() =>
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

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Takes prebuilt args from PropertyChangedArgsCache, so one instance per property is
        /// reused; the ?. skips the raise when nobody is subscribed.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
