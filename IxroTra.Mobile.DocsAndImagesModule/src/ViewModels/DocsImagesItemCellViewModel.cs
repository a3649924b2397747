/*
 * View model for one row in a document list: it wraps a Document and exposes its name,
 * description, date, icon and thumbnail state for binding, raising change events with cached
 * PropertyChangedEventArgs. The constructor stores the document, flags and services, then starts
 * LoadData, whose async work can finish after the constructor returns. LoadData copies fields from
 * the document and, for image files, asks the cache service for a local path and hands it to
 * LoadThumbnailFromPathResult. That method is public, so a path result can also be supplied later
 * from outside. Read-only derived properties are re-announced by the setters of the properties
 * they read.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using IxroTra.Mobile.DocsAndImagesModule.Services.Interfaces;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Helpers;
using IxroTra.Mobile.Common.Style;
using IxroTra.Models;
using Xamarin.Forms;
using IxroTra.Strings;
using IxroTra.Mobile.Common.Models;

namespace IxroTra.Mobile.DocsAndImagesModule.ViewModels
{
	public class DocsImagesItemCellViewModel : INotifyPropertyChanged
    {
        IDocsImagesCacheService _cacheService;
        IImagePreviewService _imagePreviewService;
        ILogger _logger;

        #region Properties

        Document _document;
        public Document Document
        {
            get { return _document; }
            set 
            {
                // The static object.Equals handles null on either side; an equal value raises no
                // events.
                if (Equals(_document, value))
                {
                    return;
                }

                _document = value;
                // DocumentId is computed from Document, so bindings to it are told to re-read as
                // well.
                RaisePropertyChanged(PropertyChangedArgsCache.DocumentId);
                RaisePropertyChanged(PropertyChangedArgsCache.Document);
            }
        }

        public string DocumentId
        {
            // An empty string stands in when no document is set.
            get { return Document?.Id.ToString() ?? string.Empty; }
        }

        string _filename;
        public string Filename
        {
            get => _filename;
            set 
            {
                // Ordinal comparison, so a change in letter case alone still counts as a new
                // value; null equals null.
                if (string.Equals(_filename, value, StringComparison.Ordinal))
                {
                    return;
                }

                _filename = value;
                // IsImage and FileThumbnail are both computed from Filename, so they are announced
                // along with it.
                RaisePropertyChanged(PropertyChangedArgsCache.IsImage);
                RaisePropertyChanged(PropertyChangedArgsCache.FileThumbnail);
                RaisePropertyChanged(PropertyChangedArgsCache.Filename);
             }
        }

        private string _filePath;
        public string FilePath
        {
            get { return _filePath; }
            set 
            {
                if(string.Equals(_filePath, value, StringComparison.Ordinal))
                {
                    return;
                }

                _filePath = value; 
                RaisePropertyChanged(PropertyChangedArgsCache.FilePath);
            }
        }

        string _description;
        public string Description
        {
            get { return _description; }
            set 
            {
                if(string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }

                _description = value;
                // TextColor depends on whether Description is empty, so it is re-announced with
                // each change.
                RaisePropertyChanged(PropertyChangedArgsCache.TextColor);
                RaisePropertyChanged(PropertyChangedArgsCache.Description);
            }
        }

        bool _selected;
        public bool Selected
        {
            get { return _selected; }
            set 
            {
                if (_selected == value)
                {
                    return;
                }

                _selected = value;
                RaisePropertyChanged(PropertyChangedArgsCache.Selected);
            }
        }

        bool _canSelect;
        public bool CanSelect
        {
            get { return _canSelect; }
            set 
            {
                if (_canSelect == value)
                {
                    return;
                }

                _canSelect = value;
                RaisePropertyChanged(PropertyChangedArgsCache.CanSelect);
            }
        }

        bool _canShowThumbnail;
        public bool CanShowThumbnail
        {
            get => _canShowThumbnail;

            set
            {
                if (_canShowThumbnail == value)
                {
                    return;
                }

                _canShowThumbnail = value;
                RaisePropertyChanged(PropertyChangedArgsCache.CanShowThumbnail);
            }
        }

        bool _canEdit;
        public bool CanEdit
        {
            get { return _canEdit; }
            set 
            {
                if (_canEdit == value)
                {
                    return;
                }

                _canEdit = value;
                RaisePropertyChanged(PropertyChangedArgsCache.CanEdit);
            }
        }

        public bool IsImage
        {
            // Only .jpg, .jpeg and .png count, case-insensitively, so "Scan.JPG" is an image; a
            // .gif gets the photo icon in FileThumbnail but is not treated as an image here, so
            // LoadData requests no thumbnail path for it.
            get { return Filename.EndsWith(".jpg", StringComparison.InvariantCultureIgnoreCase) || Filename.EndsWith(".jpeg", StringComparison.InvariantCultureIgnoreCase) || Filename.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase); }
        }

        public Color TextColor
        {
            get 
            { 
                // A nonempty description gets the dark gray; empty or null gets the gravel tone.
                if (!string.IsNullOrEmpty(Description))
                {
                    return Colors.BritetecGrayDark;
                }

                return Colors.BritetecGravelMedium;
            }
        }

        public string FileThumbnail
        {
            get
            {
                // Cases must match the helper's return value exactly, lowercase and without a dot;
                // any other value, including null, falls to the default icon.
                switch (FileHelper.GetFileExtension(Filename))
                {
                    case "jpg":
                    case "jpeg":
                    case "png":
                    case "gif":
                        // The returned values are resource names of SVG files, not file paths.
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

        DateTime _creationDateTime;
        public DateTime CreationDateTime
        {
            get { return _creationDateTime; }
            set 
            {
                // DateTime.Equals compares ticks only, so two values at the same instant with a
                // different Kind count as equal.
                if(DateTime.Equals(_creationDateTime, value))
                {
                    return;
                }

                _creationDateTime = value;
                // DateCreated is formatted from this value, so it is announced first.
                RaisePropertyChanged(PropertyChangedArgsCache.DateCreated);
                RaisePropertyChanged(PropertyChangedArgsCache.CreationDateTime);
            }
        }

        bool _isHistoryNavigation;
        public bool IsHistoryNavigation
        {
            get { return _isHistoryNavigation; }
            set 
            {
                if (_isHistoryNavigation == value)
                {
                    return;
                }

                _isHistoryNavigation = value;
                RaisePropertyChanged(PropertyChangedArgsCache.IsHistoryNavigation);
            }
        }

        public string DateCreated
        {
            // Month abbreviation and day in the current culture, the literal word "at", then
            // 24-hour time, for example "Mar 5 at 14:07".
            get { return CreationDateTime.ToString("MMM d 'at' HH:mm"); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The order matters: Document and IsHistoryNavigation must be set and the services
        /// assigned before LoadData runs, because it reads all of them. The document must not be
        /// null, since LoadData dereferences it.
        /// </summary>
        public DocsImagesItemCellViewModel(Document document, IDocsImagesCacheService cacheService, IImagePreviewService imagePreviewService, bool canEdit, ILogger logger, bool isHistoryNavigation)
        {
            Document = document;
            CanEdit = canEdit;
            _cacheService = cacheService;
            _imagePreviewService = imagePreviewService;
            _logger = logger;
            IsHistoryNavigation = isHistoryNavigation;

            LoadData();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Setting Filename first is required, because IsImage reads it; the cache lookup runs only
        /// for image files, and non-images keep CanShowThumbnail false.
        /// </summary>
        async Task LoadData()
        {
            Filename = Document.Filename;
            // An empty description is replaced by the localized placeholder text, so the row never
            // shows a blank description.
            Description = string.IsNullOrEmpty(Document.Description) ? DocsImagesLocalization.NoDescription : Document.Description;
            CreationDateTime = Document.CreationDateTime;

            if (IsImage)
            {
                // IsHistoryNavigation is passed through so the cache service can choose how to
                // resolve the path.
                var filePathResult = await _cacheService.GetFilePathResultAsync(Document, IsHistoryNavigation);

                await LoadThumbnailFromPathResult(filePathResult);
            }
        }

        public async Task LoadThumbnailFromPathResult(PathResult filePathResult)
        {
            try
            {
                // All four checks must pass: the result exists, belongs to this row's document by
                // Id, reports no error and carries a nonblank path. A result for a different
                // document is ignored rather than applied to this row.
                if (filePathResult != null && filePathResult.FileId == Document.Id && !filePathResult.HasError && !string.IsNullOrWhiteSpace(filePathResult.FilePath))
                {
                    FilePath = filePathResult.FilePath;

                    // Having a path is not enough; the preview service decides whether the file
                    // can actually be shown as an image.
                    if (_imagePreviewService.IsLoadable(FilePath))
                    {
                        CanShowThumbnail = true;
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
            catch (Exception ex)
            {
                // Any failure, including from the preview service, is logged with its stack trace
                // and leaves the row without a thumbnail instead of propagating.
                _logger.Log("[Exception] Error in loading file in LoadThumbnailFromPathResult method : " + ex.StackTrace);
                CanShowThumbnail = false;
            }
        }

        #endregion

        #region INPC

        /// <summary>
        /// The attribute applies to the field that holds the event's handlers, so serialization
        /// skips the subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the call is skipped; callers pass shared cached argument
            // instances, so none are allocated per change.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
