using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics.Platform;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Primitives;
using Syncfusion.Pdf.Security;
using ConversionUtil = Syncfusion.Maui.PdfViewer.ConversionUtil;
using StickyNoteAnnotation = Syncfusion.Maui.PdfViewer.StickyNoteAnnotation;
using SizeF = Syncfusion.Drawing.SizeF;
using RectangleF = Syncfusion.Drawing.RectangleF;

#if IOS || MACCATALYST
#elif ANDROID
using IPdfPrimitive = Syncfusion.Pdf.Primitives.IPdfPrimitive;
using PdfString = Syncfusion.Pdf.Primitives.PdfString;
#endif

namespace Syncfusion.Maui.PdfViewer
{
    internal class AnnotationsLoader : INotifyPropertyChanged
    {
        #region Fields

        private PdfDocumentManager? documentManager;

        /// <summary>
        /// keep record of hovered sticky note during mouse hover.
        /// </summary>
        private Annotation? hoveredStickyNote;

        /// <summary>
        /// Parsed page numbers for free text annotations used to load the comments view
        /// </summary>
        private List<int>? parsedAnnotationPageNumbers = new List<int>();

        /// <summary>
        /// /// Parsing page numbers for annotations
        /// </summary>
        private List<int>? parsingAnnotationPageNumbers = new List<int>();

        /// <summary>
        /// Holds the page wise annotations
        /// </summary>
        private Dictionary<int, List<Annotation>?>? pageWiseAnnotations = new Dictionary<int, List<Annotation>?>();

        /// <summary>
        /// To handle annotation mode type.
        /// </summary>
        private AnnotationMode annotationMode;

        /// <summary>
        /// To handle page layout mode type.
        /// </summary>
        private PageLayoutMode pageLayoutMode;

        /// <summary>
        /// List of markup annotations that are removed from the viewer
        /// </summary>
        private List<PdfAnnotation>? removedPdfAnnotations;

        /// <summary>
        /// List which contains the unsupportedAnnotations
        /// </summary>
        private List<PdfAnnotation>? unsupportedPdfAnnotations;

        /// <summary>
        /// Loaded document
        /// </summary>
        private PdfLoadedDocument? pdfLoadedDocument;
        #endregion

        #region Constructor

        /// <summary>
        /// Initiate <see cref="AnnotationsLoader"/> class.
        /// </summary>
        internal AnnotationsLoader()
        {
            removedPdfAnnotations = new List<PdfAnnotation>();
            unsupportedPdfAnnotations = new List<PdfAnnotation>();
        }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets or sets a value indicating whether to enable or disable the document link navigation.
        /// </summary>
        internal bool EnableDocumentLinkNavigation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to enable or disable the hyperlink navigation.
        /// </summary>
        internal bool EnableHyperlinkNavigation { get; set; }

        /// <summary>
        /// Occurs when the link is tapped.
        /// </summary>
        internal event EventHandler<LinkTappedEventArgs>? LinkTapped;

        /// <summary>
        /// Occurs when the annotation container is tapped.
        /// </summary>
        internal event EventHandler? AnnotationContainerTapped;

        /// <summary>
        /// Occurs when the form field is tapped.
        /// </summary>
        internal event EventHandler<FormFieldEventArgs>? FormFieldTapped;

        /// <summary>
        /// Occurring when a property changes.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Occurs when pan mode change requested.
        /// </summary>
        internal event EventHandler<PanModeChangeRequestedEventArgs>? PanModeChangeRequested;

        /// <summary>
        /// Occurs when an annotation is selected.
        /// </summary>
        internal event EventHandler<AnnotationEventArgs>? AnnotationSelected;

        /// <summary>
        /// Occurs when an annotation is removed or deselected.
        /// </summary>
        internal event EventHandler<AnnotationEventArgs>? AnnotationDeselected;

        /// <summary>
        /// Occurs when an annotation is added as a new one.
        /// </summary>
        internal event EventHandler<AnnotationEventArgs>? AnnotationAdded;

        /// <summary>
        /// Occurs when an ink session is ended.
        /// </summary>
        internal event EventHandler<InkSessionEndedEventArgs>? InkSessionEnded;

        /// <summary>
        /// Occurs when an annotation property is changing.
        /// </summary>
        internal event EventHandler<AnnotationPropertyChangingEventArgs>? AnnotationPropertyChanging;

        /// <summary>
        /// Occurs when an annotation property is changed.
        /// </summary>
        internal event EventHandler<PropertyChangedEventArgs>? AnnotationPropertyChanged;

        /// <summary>
        /// Occurs when an android KeyBoard is appeared.
        /// </summary>
        internal event EventHandler<AndroidKeyboardEventArgs>? TextBoxKeyBoardAppeared;

        /// <summary>
        /// Occurs when an android KeyBoard is disappeared.
        /// </summary>
        internal event EventHandler<AndroidKeyboardEventArgs>? TextBoxKeyBoardDisappeared;

        /// <summary>
        /// Occurs when a form field’s property is changed.
        /// </summary>
        internal event EventHandler<PropertyChangedEventArgs>? FormFieldPropertyChanged;

        /// <summary>
        /// Occurs when a form field’s property is changed.
        /// </summary>
        internal event EventHandler<PropertyChangedEventArgs>? FormWidgetPropertyChanged;

        /// <summary>
        /// Occurs when a form field’s focus is changed.
        /// </summary>
        internal event EventHandler<FormFieldFocusChangedEvenArgs>? FormFieldFocusChanged;

        /// <summary>
        /// Occurs when an ink is erased.
        /// </summary>
        internal event EventHandler<Syncfusion.Maui.Core.Annotations.InkErasedEventArgs>? InkErased;

        /// <summary>
        /// Occurs when a page is tapped.
        /// </summary>
        internal event EventHandler? PageTapped;

        /// <summary>
        /// Occurs when a page is tapped to add a signature.
        /// </summary>
        internal event EventHandler<AnnotationEventArgs>? PageTappedToAddSignature;

        /// <summary>
        /// Occurs when a sticky note is double tapped.
        /// </summary>
        internal event EventHandler<AnnotationEventArgs>? StickyNoteDoubleTapped;

        /// <summary>
        /// Occurs when the sticky note is clicked creates a popup to get the comments for a sticky note.
        /// </summary>
        internal event EventHandler<AnnotationEventArgs>? StickyNoteSelected;

        /// <summary>
        /// Occurs when the Pointer is entered to the sticky note UI and open the sticky note popup when the cursor hover the sticky note annotation.
        /// </summary>
        internal event EventHandler<AnnotationEventArgs>? StickyNotePointerEntered;

        /// <summary>
        /// Occurs when the Pointer is exited to the sticky note UI and close the sticky note popup when the cursor exited from the sticky note annotation.
        /// </summary>
        internal event EventHandler<AnnotationEventArgs>? StickyNotePointerExited;

        /// <summary>
        /// Occurs when a free text annotation is double tapped.
        /// </summary>
        internal event EventHandler<AnnotationEventArgs>? FreeTextAnnotationDoubleTapped;

        /// <summary>
        /// Gets or sets the annotation settings.
        /// </summary>
        internal AnnotationSettings? Settings { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a polyline or polygon drawing is started.
        /// </summary>
        internal bool IsPolylineOrPolygonStarted { get; set; } = false;

        /// <summary>
        /// Gets or sets the previously tapped page number.
        /// </summary>
        internal int PreviouslyTappedPageNumber { get; set; } = 0;

        /// <summary>
        /// Gets or sets a value indicating whether the tap happened on the same page.
        /// </summary>
        internal bool TappedOnSamePage { get; set; } = false;

        /// <summary>
        /// Gets the annotations.
        /// </summary>
        internal ObservableCollection<Annotation>? Annotations { get; private set; } = new ObservableCollection<Annotation>();

        /// <summary>
        /// Gets the form fields.
        /// </summary>
        internal ObservableCollection<FormField>? FormFields { get; private set; } = new ObservableCollection<FormField>();

        /// <summary>
        /// Gets the custom bookmarks.
        /// </summary>
        internal ObservableCollection<Bookmark>? CustomBookmarks { get; private set; } = new ObservableCollection<Bookmark>();

        /// <summary>
        /// Gets the bookmarks.
        /// </summary>
        internal List<Bookmark> Bookmarks { get; private set; } = new List<Bookmark>();

        /// <summary>
        /// Gets the form widgets.
        /// </summary>
        internal ObservableCollection<Widget>? FormWidgets { get; private set; } = new ObservableCollection<Widget>();

        /// <summary>
        /// List of internal inks after touch or mouse up, but are not yet confirmed to be released by the user
        /// </summary>
        internal List<InkAnnotation>? UnconfirmedInks { get; set; } = new List<InkAnnotation>();

        /// <summary>
        /// List of backup annotations
        /// </summary>
        internal List<Annotation>? BackupAnnotation { get; set; } = new List<Annotation>();

        /// <summary>
        /// Gets or sets a value indicating whether this viewer is in search mode.
        /// </summary>
        internal bool IsSearchStarted { get; set; }

        #endregion

        #region Private fields

        private bool isPrinting = false;

        /// <summary>
        /// Whether the user annotations are flatten and saved
        /// </summary>
        private bool isFlattenRequiredOnSave = false;

        /// <summary>
        /// Maps the loaded or added user annotation to its corresponding <see cref="PdfAnnotation" />
        /// </summary>
        private Dictionary<Annotation, PdfAnnotation>? PdfAnnotationMap = new Dictionary<Annotation, PdfAnnotation>();
        #endregion

        #region Internal Methods
        /// <summary>
        /// Wait for the annotations in a page is getting parsed
        /// </summary>
        /// <param name="pageNumber">Page number</param>
        private void WaitForParsingPageAnnotations(int pageNumber)
        {
            bool waitTillAnnotationParses = false;
            while (!waitTillAnnotationParses)
            {
                if (parsedAnnotationPageNumbers is not null)
                    waitTillAnnotationParses = parsedAnnotationPageNumbers.Contains(pageNumber);
            }
        }

        /// <summary>
        /// Request to change the Pan mode when enter the Annotation mode in Mobile platforms.
        /// </summary>
        internal void RequestPanModeChange(bool enablePan, Syncfusion.Maui.Core.Internals.PointerDeviceType pointerType)
        {
            PanModeChangeRequested?.Invoke(this, new PanModeChangeRequestedEventArgs(enablePan, pointerType));
        }

        /// <summary>
        /// Called when the annotation is selected.
        /// </summary>
        /// <param name="e">AnnotationEventArgs</param>
        internal void OnAnnotationSelected(AnnotationEventArgs e)
        {
            AnnotationSelected?.Invoke(this, e);
        }

        /// <summary>
        /// Called when the annotation is deselected.
        /// </summary>
        /// <param name="e">AnnotationEventArgs</param>
        internal void OnAnnotationDeselected(AnnotationEventArgs e)
        {
            AnnotationDeselected?.Invoke(this, e);
        }

        /// <summary>
        /// Called when the ink is erased
        /// </summary>
        /// <param name="e">InkErasedEventArgs</param>
        internal void OnInkErased(Syncfusion.Maui.Core.Annotations.InkErasedEventArgs e)
        {
            InkErased?.Invoke(this, e);
        }

        /// <summary>
        /// On pageTapped.
        /// </summary>
        /// <param name="pageView">Double Tapped Pageview</param>
        internal void OnPageTapped(PdfPageView pageView)
        {
            PageTapped?.Invoke(pageView, EventArgs.Empty);
        }

        /// <summary>
        /// Tap to add signature
        /// </summary>
        /// <param name="pageNumber">Current page number</param>
        /// <param name="pagePosition">Tapped position</param>
        internal void OnTapToAddSignature(int pageNumber, Syncfusion.Drawing.PointF pagePosition)
        {
            pagePosition = new Syncfusion.Drawing.PointF((float)(pagePosition.X * AnnotationConstants.ZoomFactor), (float)(pagePosition.Y * AnnotationConstants.ZoomFactor));
            Annotation? annotation = null;

            if (SignatureHelper.CurrentSignatureItem is DrawSignatureItem drawItem)
            {
                List<List<float>> inkList = ConvertInkPointOriginToTappedPoint(drawItem.InkPoints, pagePosition);
                if (SignatureHelper.CurrentSignatureItem.Annotation != null)
                {
                    if (SignatureHelper.CurrentSignatureItem.Annotation is InkAnnotation inkAnnotation)
                    {
                        inkAnnotation.PageNumber = pageNumber;
                        inkAnnotation.PointsCollection = inkList;
                        annotation = inkAnnotation;
                    }
                }
                else
                {
                    InkAnnotation drawAnnotation = new InkAnnotation(inkList, pageNumber);
                    drawAnnotation.IsSignature = true;
                    drawAnnotation.Color = drawItem.Color;
                    drawAnnotation.BorderWidth = AnnotationConstants.SignatureInkStrokeSize;
                    annotation = drawAnnotation;
                }
            }

            else if (SignatureHelper.CurrentSignatureItem is TypeSignatureItem typeItem)
            {
                if (SignatureHelper.CurrentSignatureItem.Annotation != null)
                {
                    if (SignatureHelper.CurrentSignatureItem.Annotation is StampAnnotation stampAnnotation)
                    {
                        stampAnnotation.PageNumber = pageNumber;
                        stampAnnotation.Position = new Microsoft.Maui.Graphics.Point(pagePosition.X, pagePosition.Y);
                        annotation = stampAnnotation;
                    }
                }
                else
                {
                    StampAnnotation typeAnnotation = new StampAnnotation(pageNumber, new Microsoft.Maui.Graphics.Point(pagePosition.X, pagePosition.Y), typeItem.Text, typeItem.FontFamily, typeItem.TextColor);
                    annotation = typeAnnotation;
                }
            }

            else if (SignatureHelper.CurrentSignatureItem is ImageSignatureItem imageItem)
            {
                if (imageItem.ImageStream != null)
                {
                    double x = pagePosition.X - imageItem.ImageSize.Width / 2;
                    double y = pagePosition.Y - imageItem.ImageSize.Height / 2;
                    if (SignatureHelper.CurrentSignatureItem.Annotation != null)
                    {
                        if (SignatureHelper.CurrentSignatureItem.Annotation is StampAnnotation stampAnnotation)
                        {
                            stampAnnotation.PageNumber = pageNumber;
                            stampAnnotation.SetBounds(new Rect(x, y, imageItem.ImageSize.Width, imageItem.ImageSize.Height));
                            annotation = stampAnnotation;
                        }
                    }
                    else
                    {
                        StampAnnotation imageAnnotation = new StampAnnotation(imageItem.ImageStream, pageNumber, new Rect(x, y, imageItem.ImageSize.Width, imageItem.ImageSize.Height));
                        imageAnnotation.IsSignature = true;
                        annotation = imageAnnotation;
                    }
                }
            }

            if (SignatureHelper.CurrentSignatureItem != null)
            {
                SignatureHelper.CurrentSignatureItem.Annotation = null;
            }
            SignatureHelper.CurrentSignatureItem = null;
            PageTappedToAddSignature?.Invoke(this, new AnnotationEventArgs(annotation));
        }

        /// <summary>
        /// Converts the ink points origin to tapped point
        /// </summary>
        /// <param name="pointsToConvert">Points list to convert</param>
        /// <param name="tappedPoint">Tapped point</param>
        /// <returns>Updated points list</returns>
        private List<List<float>> ConvertInkPointOriginToTappedPoint(List<List<float>> pointsToConvert, Syncfusion.Drawing.PointF tappedPoint)
        {
            List<List<float>> updatedPoints = new List<List<float>>();
            if (pointsToConvert.Count > 0)
            {
                float minX = pointsToConvert.SelectMany(list => list.Where((x, index) => index % 2 == 0)).Min();
                float minY = pointsToConvert.SelectMany(list => list.Where((y, index) => index % 2 != 0)).Min();
                float maxX = pointsToConvert.SelectMany(list => list.Where((x, index) => index % 2 == 0)).Max();
                float maxY = pointsToConvert.SelectMany(list => list.Where((y, index) => index % 2 != 0)).Max();
                float width = maxX - minX;
                float height = maxY - minY;

                float scaledWidth = width;
                float scaledHeight = height;
                if (scaledWidth < scaledHeight)
                {
                    if (scaledWidth > AnnotationConstants.MaximumFreeHandSignatureDimension)
                    {
                        scaledHeight = AnnotationConstants.MaximumFreeHandSignatureDimension * (scaledHeight / scaledWidth);
                        scaledWidth = AnnotationConstants.MaximumFreeHandSignatureDimension;
                    }
                }
                else
                {
                    if (scaledHeight > AnnotationConstants.MaximumFreeHandSignatureDimension)
                    {
                        scaledWidth = AnnotationConstants.MaximumFreeHandSignatureDimension * (scaledWidth / scaledHeight);
                        scaledHeight = AnnotationConstants.MaximumFreeHandSignatureDimension;
                    }
                }
                float ratioX = width > 0 ? scaledWidth / width : 1;
                float ratioY = height > 0 ? scaledHeight / height : 1;

                foreach (List<float> points in pointsToConvert)
                {
                    List<float> updatedPoint = new List<float>();

                    for (int i = 0; i < points.Count; i += 2)
                    {
                        float x = tappedPoint.X + ((points[i] - minX) * ratioX);
                        float y = tappedPoint.Y + ((points[i + 1] - minY) * ratioY);

                        x -= scaledWidth / 2;
                        y -= scaledHeight / 2;
                        updatedPoint.Add(x);
                        updatedPoint.Add(y);
                    }

                    updatedPoints.Add(updatedPoint);
                }
            }

            return updatedPoints;
        }

        /// <summary>
        /// Adds the annotation to current viewer.
        /// </summary>
        /// <param name="annotation">Annotation</param>
        internal void OnAnnotationAdded(Annotation annotation)
        {
            annotation.PropertyChanging += this.Annotation_PropertyChanging;
            annotation.PropertyChanged += this.Annotation_PropertyChanged;

            if (annotation is InkAnnotation inkAnnotation && Settings != null && Settings.Ink.AggregateInkStrokes)
            {
                UnconfirmedInks?.Add(inkAnnotation);
            }
            Annotations?.Add(annotation);
            AnnotationEventArgs args = new AnnotationEventArgs(annotation);
            AnnotationAdded?.Invoke(this, args);
        }

        private void Annotation_PropertyChanging(object? sender, AnnotationPropertyChangingEventArgs e)
        {
            AnnotationPropertyChanging?.Invoke(sender, e);
        }

        /// <summary>
        /// Gets or sets mode of the annotation user interaction.
        /// </summary>
        internal AnnotationMode AnnotationMode
        {
            get
            {
                return annotationMode;
            }

            set
            {
                if (annotationMode != value)
                {
                    AnnotationMode oldValue = annotationMode;
                    annotationMode = value;
                    if (oldValue == AnnotationMode.Ink)
                        EndInkSession();
                    OnPropertyChanged("AnnotationMode");
                }
            }
        }

        /// <summary>
        /// Gets or sets page layout mode for the pdf viewer.
        /// </summary>
        internal PageLayoutMode PageLayoutMode
        {
            get
            {
                return pageLayoutMode;
            }

            set
            {
                if (pageLayoutMode != value)
                {
                    pageLayoutMode = value;
                    OnPropertyChanged("PageLayoutMode");
                }
            }
        }

        /// <summary>
        /// This property indicates whether the text markup annotation mode is active.
        /// </summary>
        internal bool IsTextMarkupAnnotationMode
        {
            get
            {
                return annotationMode == AnnotationMode.Highlight || annotationMode == AnnotationMode.StrikeOut ||
                    annotationMode == AnnotationMode.Underline || annotationMode == AnnotationMode.Squiggly;
            }
        }

        /// <summary>
        /// This property indicates whether the ink annotation mode is active in stylus touch input mode.
        /// </summary>
        internal bool IsInkModeWithStylus
        {
            get
            {
                if (Settings != null)
                    return annotationMode == AnnotationMode.Ink && Settings.Ink.TouchScreenInputMode == TouchScreenInputMode.Stylus;
                return false;
            }
        }

        /// <summary>
        /// Stops combining the ink annotations after an idle session time.
        /// </summary>
        /// <param name="pageNumberToSkip">The page number to skip. presently updating only on Desktop. For mobile, the page is already marked dirty.</param>
        internal void EndInkSession(int pageNumberToSkip = -1)
        {
            if (UnconfirmedInks != null)
            {
                InkSessionEndedEventArgs args = new InkSessionEndedEventArgs(UnconfirmedInks, pageNumberToSkip);
                InkSessionEnded?.Invoke(this, args);
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Saving & Loading Annotations

        /// <summary>
        /// Save os current loaded document.
        /// </summary>
        internal void Save(Stream outputStream, CancellationToken cancellationToken = default)
        {
            documentManager?.CancelAnnotationsLoadingTask(false);
            SaveForm();
            if (this.Annotations != null && FormFields != null)
                isFlattenRequiredOnSave = this.Annotations.Any((annotation) => annotation.FlattenOnSave) || FormFields.Any((formField) => formField.FlattenOnSave);
            if (isFlattenRequiredOnSave)
            {
                RemoveDeletedAnnotationsFromDocument();
                MemoryStream streamCopy = new MemoryStream();
                documentManager?.LoadedDocument?.Save(streamCopy);
                streamCopy.Position = 0;
                pdfLoadedDocument = documentManager?.Password == null ? new PdfLoadedDocument(streamCopy) : new PdfLoadedDocument(streamCopy, documentManager.Password);
            }
            SaveAnnotations(cancellationToken);
            SaveCustomBookmarks();
            PreserveUnsupportedAnnotations();
            if (isFlattenRequiredOnSave)
                FlattenRelevantFormFieldsOnSave();
            if (isFlattenRequiredOnSave)
                pdfLoadedDocument?.Save(outputStream);
            else
            {
                if (documentManager != null)
                    documentManager.LoadedDocument?.Save(outputStream);
            }

            isFlattenRequiredOnSave = false;
            outputStream.Position = 0;
            pdfLoadedDocument?.Dispose();
            pdfLoadedDocument = null;
        }

        internal void FlattenRelevantFormFieldsOnSave()
        {
            if (FormFields != null)
            {
                foreach (FormField formField in FormFields)
                {
                    PdfLoadedField loadedField = formField.LoadedField;
                    if (documentManager != null && documentManager.LoadedDocument != null && pdfLoadedDocument != null)
                    {
                        int i = documentManager.LoadedDocument.Form.Fields.IndexOf(loadedField);
                        if (formField.FlattenOnSave)
                            pdfLoadedDocument.Form.Fields[i].Flatten = true;
                    }
                }
            }
        }

        /// <summary>
        /// Save the custom bookmarks of current loaded document
        /// </summary>
        private void SaveCustomBookmarks()
        {
            string bookMarks = string.Empty;
            if (CustomBookmarks != null && CustomBookmarks.Count > 0)
            {
                for (int i = 0; i < CustomBookmarks.Count; i++)
                {
                    string seperator = "/";
                    string values = string.Join(seperator, [CustomBookmarks[i].Name.Replace("%", "%25").Replace("/", "%2F").Replace(",", "%2C"), CustomBookmarks[i].PageNumber]);
                    bookMarks = bookMarks + values + ",";
                }

                PdfCatalog? catalog = (isFlattenRequiredOnSave ? pdfLoadedDocument : documentManager?.LoadedDocument)?.Catalog;
                if (catalog != null)
                {
                    PdfCatalogNames? namesDictionary = catalog.Names;
                    if (namesDictionary == null)
                    {
                        catalog.CreateNamesIfNone();
                    }

                    namesDictionary = catalog.Names;
                    namesDictionary.m_dictionary["CustomBookmarks"] = new PdfReferenceHolder(new PdfString(bookMarks));
                }
            }
            else
                (isFlattenRequiredOnSave ? pdfLoadedDocument : documentManager?.LoadedDocument)?.Catalog?.Names?.m_dictionary.Remove("CustomBookmarks");
        }

        /// <summary>
        /// Assign the custom bookmarks to existing bookmarks.
        /// </summary>
        /// <param name="bookmarks">List of bookmarks.</param>
        internal void AssignCustomBookmark(List<Bookmark> bookmarks)
        {
            Bookmarks = bookmarks;
        }

        /// <summary>
        /// Save os current loaded document for printing.
        /// </summary>
        internal void SaveDocumentForPrinting(Stream outputStream, CancellationToken cancellationToken = default)
        {
            if (documentManager?.LoadedDocument != null)
            {
                SaveForm();
                MemoryStream streamCopy = new MemoryStream();
                documentManager.LoadedDocument.Save(streamCopy);
                streamCopy.Position = 0;
                if (documentManager.Password == null)
                {
                    pdfLoadedDocument = new PdfLoadedDocument(streamCopy);
                }
                else
                {
                    pdfLoadedDocument = new PdfLoadedDocument(streamCopy, documentManager.Password);
                    pdfLoadedDocument.Security.Permissions = PdfPermissionsFlags.Default;
                    pdfLoadedDocument.Security.UserPassword = string.Empty;
                    pdfLoadedDocument.Security.OwnerPassword = string.Empty;
                }
                isPrinting = true;
                SaveAnnotations(cancellationToken);
                PreserveUnsupportedAnnotations();
                if (pdfLoadedDocument.Form != null)
                {
                    pdfLoadedDocument.Form.FlattenFields();
                }
                isPrinting = false;
                pdfLoadedDocument.Save(outputStream);
                outputStream.Position = 0;
                pdfLoadedDocument.Dispose();
                streamCopy.Dispose();
            }
        }

        private void SaveForm()
        {
            if (FormFields != null)
            {
                foreach (FormField field in FormFields)
                    field.Save();
            }
        }

        private void PreserveUnsupportedAnnotations()
        {
            if (unsupportedPdfAnnotations != null)
            {
                foreach (PdfAnnotation unsupportedAnnotation in unsupportedPdfAnnotations)
                {
                    unsupportedAnnotation.AnnotationFlags = PdfAnnotationFlags.Print;
                    unsupportedAnnotation.SetAppearance(true);
                    if (isPrinting && documentManager != null && documentManager.LoadedDocument != null && pdfLoadedDocument != null)
                    {
                        PdfLoadedPage loadedPage = unsupportedAnnotation.LoadedPage;
                        int pageNumber = documentManager.LoadedDocument.Pages.IndexOf(loadedPage);
                        int annotationIndex = documentManager.LoadedDocument.Pages[pageNumber].Annotations.IndexOf(unsupportedAnnotation);
                        if (pdfLoadedDocument.Pages[pageNumber] is PdfLoadedPage page)
                        {
                            PdfAnnotation? pdfAnnotation = page.Annotations[annotationIndex];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports the annotations and forms in the pdf
        /// </summary>
        internal void SaveAnnotations(CancellationToken cancellationToken)
        {
            if (annotationMode == AnnotationMode.Ink)
                EndInkSession();
            if (this.Annotations != null)
            {
                foreach (Annotation annotation in this.Annotations)
                {
                    if (cancellationToken.IsCancellationRequested)
                        return;
                    int pageNumber = annotation.PageNumber - 1;
                    PdfLoadedPage? loadedPage = null;
                    if (isFlattenRequiredOnSave || isPrinting)
                        loadedPage = pdfLoadedDocument?.Pages[pageNumber] as PdfLoadedPage;
                    else
                    {
                        if (documentManager != null)
                        loadedPage = documentManager.LoadedDocument?.Pages[pageNumber] as PdfLoadedPage;
                    }


                    PdfAnnotation? pdfAnnotation = null;
                    if (PdfAnnotationMap != null && PdfAnnotationMap.ContainsKey(annotation))
                        pdfAnnotation = PdfAnnotationMap[annotation];

                    if ((annotation.FlattenOnSave || isPrinting) && pdfAnnotation != null && loadedPage != null && documentManager != null && documentManager.LoadedDocument != null)
                    {
                        int pdfAnnotationIndex = -1;
                        if (documentManager.LoadedDocument.Pages[pageNumber] is PdfLoadedPage page)
                            pdfAnnotationIndex = page.Annotations.IndexOf(pdfAnnotation);
                        if (pdfAnnotationIndex >= 0)
                            pdfAnnotation = loadedPage.Annotations[pdfAnnotationIndex];
                    }

                    if (loadedPage != null)
                    {
                        PdfAnnotation? annotationToMap = annotation.SaveToPage(loadedPage, pdfAnnotation, isPrinting);
                        if (PdfAnnotationMap != null && !PdfAnnotationMap.ContainsKey(annotation) && annotationToMap != null)
                            PdfAnnotationMap.Add(annotation, annotationToMap);
                    }
                }
            }
            RemoveDeletedAnnotationsFromDocument();
        }

        /// <summary>
        /// Deletes the annotations from the current document if its corresponding PdfAnnotation 
        /// is not null and is available in the removedPdfAnnotations list
        /// </summary>
        private void RemoveDeletedAnnotationsFromDocument()
        {
            if (removedPdfAnnotations != null && removedPdfAnnotations.Any())
            {
                foreach (var annotationToRemove in removedPdfAnnotations)
                {
#pragma warning disable CS8600
                    if (PdfAnnotationMap != null)
                    {
                        Annotation? mappedAnnotation = PdfAnnotationMap.FirstOrDefault((x) => x.Value == annotationToRemove).Key;
#pragma warning restore CS8600
                        if (mappedAnnotation != null)
                        {
                            int pageNumber = mappedAnnotation.PageNumber - 1;
                            if (documentManager?.LoadedDocument?.Pages[pageNumber] is PdfLoadedPage loadedPage)
                            {
                                if (loadedPage.Annotations.Contains(annotationToRemove))
                                    loadedPage?.Annotations?.Remove(annotationToRemove);
                                else
                                {
                                    // compares the dictionaries and remove the annotation if an annotation with same dictionary exists.
                                    foreach (PdfLoadedAnnotation annotation in loadedPage.Annotations)
                                    {
                                        if (annotation.Dictionary == annotationToRemove.Dictionary)
                                        {
                                            loadedPage.Annotations.Remove(annotation);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                removedPdfAnnotations.Clear();
            }
        }

        /// <summary>
        /// Update removed annotation collection when an annotation is removed
        /// </summary>
        /// <param name="annotation">Current annotation</param>
        /// <param name="shouldAdd">Add or remove from the collection</param>
        internal void UpdateRemovedAnnotationCollection(Annotation annotation, bool shouldAdd)
        {
            if (PdfAnnotationMap != null && PdfAnnotationMap.ContainsKey(annotation))
            {
                PdfAnnotation pdfAnnotation = PdfAnnotationMap[annotation];
                if (shouldAdd)
                {
                    if (removedPdfAnnotations != null && !removedPdfAnnotations.Contains(pdfAnnotation))
                        removedPdfAnnotations?.Add(pdfAnnotation);
                }
                else
                {
                    if (removedPdfAnnotations != null && removedPdfAnnotations.Contains(pdfAnnotation))
                        removedPdfAnnotations?.Remove(pdfAnnotation);
                }
            }
        }

        /// <summary>
        /// Adds the annotation to Pdfdocument if not present
        /// </summary>
        /// <param name="annotation">annotation</param>
        internal void AddAnnotationToDocument(Annotation annotation)
        {
            PdfLoadedPage? pdfLoadedPage = documentManager?.LoadedDocument?.Pages[annotation.PageNumber - 1] as PdfLoadedPage;
            PdfAnnotation? pdfAnnotation = null;

            if (PdfAnnotationMap != null && PdfAnnotationMap.ContainsKey(annotation))
            {
                pdfAnnotation = PdfAnnotationMap[annotation];
                if (pdfLoadedPage != null && (!pdfLoadedPage.Annotations.Contains(pdfAnnotation)))
                {
                    pdfLoadedPage.Annotations.Add(pdfAnnotation);
                }
            }
        }

        /// <summary>
        /// Exports the annotations.
        /// </summary>
        /// <param name="exportAnnotationStream">Stream to export annotations.</param>
        /// <param name="dataFormat">Annotation data format to export.</param>
        /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        /// <param name="annotations">Filtered list of annotations to be exported.</param>
        internal void ExportAnnotations(Stream exportAnnotationStream, AnnotationDataFormat dataFormat, CancellationToken cancellationToken, List<Annotation>? annotations)
        {
            using (MemoryStream streamCopy = new MemoryStream())
            {
                documentManager?.CancelAnnotationsLoadingTask(false);
                if (annotations != null)
                {
                    if (!annotations.Any())
                        return;

                    MemoryStream saveStreamCopy = new MemoryStream();
                    documentManager?.LoadedDocument?.Save(saveStreamCopy);
                    saveStreamCopy.Position = 0;

                    using (PdfLoadedDocument tempLoadedDoc = new PdfLoadedDocument(saveStreamCopy))
                    {
                        foreach (PdfLoadedPage loadedPage in tempLoadedDoc.Pages)
                        {
                            if (cancellationToken.IsCancellationRequested)
                                return;
                            loadedPage.Annotations.Clear();
                        }

                        foreach (Annotation annotation in annotations)
                        {
                            if (cancellationToken.IsCancellationRequested)
                                return;
                            if (tempLoadedDoc.Pages[annotation.PageNumber - 1] is PdfLoadedPage loadedPage)
                                annotation.SaveToPage(loadedPage, null, false);
                        }

                        tempLoadedDoc.Save(streamCopy);
                    }
                }
                else
                {
                    SaveAnnotations(cancellationToken);
                    documentManager?.LoadedDocument?.Save(streamCopy);
                }

                if (streamCopy.Length > 0)
                {
                    streamCopy.Position = 0;
                    using (PdfLoadedDocument loadedDoc = new PdfLoadedDocument(streamCopy))
                    {
                        if (cancellationToken.IsCancellationRequested)
                            return;
                        loadedDoc.ExportAnnotations(exportAnnotationStream, dataFormat);
                    }
                }
            }
            exportAnnotationStream.Position = 0;
        }

        /// <summary>
        /// Exports the form data.
        /// </summary>
        /// <param name="exportFormStream">Stream to export form data.</param>
        /// <param name="dataFormat">Form data format to export.</param>
        /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        internal void ExportFormData(Stream exportFormStream, DataFormat dataFormat, CancellationToken cancellationToken)
        {
            using (MemoryStream streamCopy = new MemoryStream())
            {
                if (documentManager?.LoadedDocument?.Form != null)
                {
                    SaveForm();
                    documentManager?.LoadedDocument?.Save(streamCopy);
                }
                if (streamCopy.Length > 0)
                {
                    streamCopy.Position = 0;
                    using (PdfLoadedDocument loadedDoc = new PdfLoadedDocument(streamCopy))
                    {
                        if (cancellationToken.IsCancellationRequested)
                            return;
                        loadedDoc.Form.ExportData(exportFormStream, dataFormat, "");
                    }
                }
            }
            exportFormStream.Position = 0;
        }

        /// <summary>
        /// Imports form data.
        /// </summary>
        /// <param name="stream">Stream to import form data.</param>
        /// <param name="dataFormat">Form data format to import.</param>
        /// <param name="continueImportOnError">If set to <c>true</c>, it will not throw exception even if any error is found. if set to <c>false</c> import the form data without error.</param>
        /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        internal void ImportFormData(Stream stream, DataFormat dataFormat, bool continueImportOnError, CancellationToken cancellationToken)
        {
            stream.Position = 0;
            ImportFormSettings importFormSettings = new ImportFormSettings();
            importFormSettings.DataFormat = dataFormat;
            importFormSettings.IgnoreErrors = continueImportOnError;
            documentManager?.LoadedDocument?.Form.ImportData(stream, importFormSettings);
            if (FormFields != null)
            {
                foreach (var formField in FormFields)
                    formField.UpdateImportedValue();
            }
        }

        /// <summary>
        /// Imports the annotations
        /// </summary>
        /// <param name="stream">Stream to import annotations.</param>
        /// <param name="dataFormat">Annotation data format to import.</param>
        /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        internal List<Annotation> ImportAndGetAnnotations(Stream stream, AnnotationDataFormat dataFormat, CancellationToken cancellationToken)
        {
            List<Annotation> importedAnnotations = new List<Annotation>();
            documentManager?.LoadedDocument?.ImportAnnotations(stream, dataFormat);
            PdfLoadedPageCollection? loadedPages = documentManager?.LoadedDocument?.Pages;
            int count = loadedPages?.Count ?? 0;
            for (int pageIndex = 0; pageIndex < count; pageIndex++)
            {
                PdfPageBase? loadedPage = loadedPages?[pageIndex]; 
                if (loadedPage != null)
                {
                    var annotations = GetImportedAnnotationsFromPage(loadedPage, pageIndex + 1, cancellationToken);

                    if (cancellationToken.IsCancellationRequested)
                        return importedAnnotations;
                    if (annotations.Count > 0)
                        importedAnnotations.AddRange(annotations);
                }
            }
            return importedAnnotations;
        }

        /// <summary>
        /// Getting the imported annotation from a PdfLoadedPage
        /// </summary>
        /// <param name="page">PdfLoadedPage object</param>
        /// <param name="pageNumber">Current page number</param>
        /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        /// <returns>Returns the imported annotations</returns>
        internal List<Annotation> GetImportedAnnotationsFromPage(PdfPageBase page, int pageNumber, CancellationToken cancellationToken)
        {
            List<Annotation> importedAnnotations = new List<Annotation>();
            PdfLoadedAnnotationCollection pageAnnotations = page.Annotations;
            foreach (PdfAnnotation pdfAnnotation in pageAnnotations)
            {
                if (!IsLinkAnnotation(pdfAnnotation) && !IsExistentBeforeImporting(pdfAnnotation))
                {
                    Annotation? annotation = CreateExistingAnnotation(pdfAnnotation, pageNumber);
                    if (cancellationToken.IsCancellationRequested)
                        return importedAnnotations;
                    if (annotation != null && !annotation.Hidden)
                    {
                        importedAnnotations.Add(annotation);
                    }
                }
            }
            return importedAnnotations;
        }

        /// <summary>
        /// Returns whether the annotation is already present in the current document
        /// </summary>
        /// <param name="pdfAnnotation"> PdfAnnotation object </param>
        /// <returns>Returns whether a duplicate annotation is present</returns>
        private bool IsExistentBeforeImporting(PdfAnnotation pdfAnnotation)
        {
            //if duplicate return true
            if (PdfAnnotationMap != null)
            {
#pragma warning disable CS8602
                foreach (var mapPair in PdfAnnotationMap)
#pragma warning restore CS8602
                {
                    if (mapPair.Value.Dictionary == pdfAnnotation.Dictionary)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Getting the form field items from a PdfLoadedField
        /// </summary>
        /// <param name="loadedField">PdfLoadedField containing the values</param>
        /// <param name="pageIndex">The corresponding page index of the field</param>
        /// /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        /// <returns>Returns the form field</returns>
        private FormField? GetFormField(PdfLoadedField loadedField, int pageIndex, CancellationToken cancellationToken)
        {
            FormField? field = null;
            if (loadedField is PdfLoadedTextBoxField textBoxField)
            {
                field = new TextFormField(textBoxField, pageIndex, cancellationToken);
            }
            else if (loadedField is PdfLoadedComboBoxField comboBoxField)
            {
                field = new ComboBoxFormField(comboBoxField, pageIndex, cancellationToken);
            }
            else if (loadedField is PdfLoadedRadioButtonListField radioButtonField)
            {
                field = new RadioButtonFormField(radioButtonField, pageIndex, cancellationToken);
            }
            else if (loadedField is PdfLoadedCheckBoxField checkBoxField)
            {
                field = new CheckboxFormField(checkBoxField, pageIndex, cancellationToken);
            }
            else if (loadedField is PdfLoadedListBoxField listBoxField)
            {
                field = new ListBoxFormField(listBoxField, pageIndex, cancellationToken);
            }
            else if (loadedField is PdfLoadedSignatureField signatureField)
            {
                field = new SignatureFormField(signatureField, pageIndex, cancellationToken);
            }
            else if (loadedField is PdfLoadedButtonField buttonField)
            {
                field = new ButtonFormField(buttonField, pageIndex, cancellationToken);
            }
            return field;
        }

        /// <summary>
        /// Loads the form field from a PdfLoadedForm
        /// </summary>
        /// <param name="loadedDocument">PdfLoadedDocument containing the values</param>
        /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        internal void LoadFormFields(PdfLoadedDocument loadedDocument, CancellationToken cancellationToken)
        {
            if (!cancellationToken.IsCancellationRequested)
            {
                if (loadedDocument.Form != null)
                {
                    foreach (PdfLoadedField field in loadedDocument.Form.Fields)
                    {
                        if (cancellationToken.IsCancellationRequested)
                            return;
                        int pageIndex = loadedDocument.Pages.IndexOf(field.Page);
                        FormField? formField = GetFormField(field, pageIndex, cancellationToken);
                        if (formField != null)
                        {
                            formField.PropertyChanged += FormField_PropertyChanged;
                            formField.FormFieldFocusChanged += FormField_FormFieldFocusChanged;
                            if (formField is TextFormField)
                            {
                                foreach (Widget item in (formField as TextFormField)!.Widgets)
                                {
                                    item.AndroidKeyboardAppeared += TextFormItem_AndroidKeyboardAppeared;
                                    item.AndroidKeyboardDisappeared += TextFormItem_AndroidKeyboardDisappeared;
                                }
                            }
                            if (field.Dictionary.ContainsKey("CustomData"))
                            {
                                formField.CustomData = field.GetValue("CustomData");
                            }
                            FormFields?.Add(formField);
                            if ((field is not PdfLoadedSignatureField) || ((field as PdfLoadedSignatureField) is PdfLoadedSignatureField signatureField && !signatureField.IsSigned))
                            {
                                foreach (Widget widget in formField.Widgets)
                                {
                                    widget.PropertyChanged += Widget_PropertyChanged;
                                    FormWidgets?.Add(widget);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void TextFormItem_AndroidKeyboardAppeared(object? sender, AndroidKeyboardEventArgs e)
        {
            TextBoxKeyBoardAppeared?.Invoke(sender, e);
        }

        private void TextFormItem_AndroidKeyboardDisappeared(object? sender, AndroidKeyboardEventArgs e)
        {
            TextBoxKeyBoardDisappeared?.Invoke(sender, e);
        }

        private void CheckInkOverlapsSignatureField(Annotation annotation)
        {
            if (FormFields != null)
            {
                var inkSignatureFields = FormFields.Where((x) => x is SignatureFormField && x.PageNumber == annotation.PageNumber);
                foreach (var field in inkSignatureFields)
                {
                    var bounds = annotation.BoundingBox;
                    var rect1 = new Rect(bounds.X + 5, bounds.Y + 5, bounds.Width - 10, bounds.Height - 10);
                    var signatureField = field as SignatureFormField;
                    if (signatureField != null && signatureField.Widgets[0].Bounds.Contains(rect1))
                    {
                        signatureField.SetSignature(annotation);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the annotation.
        /// </summary>
        /// <param name="page">Current page.</param>
        /// <param name="pageNumber">Current page number.</param>
        /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        internal void LoadAnnotations(PdfPageBase page, int pageNumber, CancellationToken cancellationToken = default)
        {
            if ((parsedAnnotationPageNumbers is not null && parsedAnnotationPageNumbers.Contains(pageNumber)) ||
                (parsingAnnotationPageNumbers is not null && parsingAnnotationPageNumbers.Contains(pageNumber)))
                return;
            parsingAnnotationPageNumbers?.Add(pageNumber);
            List<Annotation> pageAnnotations = new List<Annotation>();

            if (FormWidgets != null)
            {
                // The fields are read in while the pages render: a copy taken during an add can hold an empty slot.
                int index = FormWidgets.ToArray().Where(x => x != null && x.PageIndex == pageNumber - 1).Count();
                PdfLoadedAnnotationCollection annotations = page.Annotations;
                foreach (Syncfusion.Pdf.Interactive.PdfAnnotation? item in annotations)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        foreach (Annotation addedAnnotation in pageAnnotations)
                            Annotations?.Remove(addedAnnotation);
                        parsingAnnotationPageNumbers?.Remove(pageNumber);
                        return;
                    }
                    if (!IsLinkAnnotation(item))
                    {
                        Annotation? annotation = CreateExistingAnnotation(item, pageNumber);
                        if (annotation != null)
                        {
                            annotation.ZOrder = index++;
                            if (annotation is InkAnnotation inkAnnotation || annotation is StampAnnotation stampAnnotation)
                            {
                                CheckInkOverlapsSignatureField(annotation);
                            }
                            if (!annotation.Hidden)
                            {
                                Annotations?.Add(annotation);
                                pageAnnotations.Add(annotation);
                            }
                        }
                    }
                }

                if (BackupAnnotation != null)
                {
                    foreach (Annotation annotation in BackupAnnotation)
                    {
                        if (annotation.PageNumber == pageNumber)
                        {
                            if (annotation != null)
                            {
                                annotation.ZOrder = index++;
                                if (annotation is InkAnnotation inkAnnotation || annotation is StampAnnotation stampAnnotation)
                                {
                                    CheckInkOverlapsSignatureField(annotation);
                                }
                                if (!annotation.Hidden)
                                {
                                    Annotations?.Add(annotation);
                                    pageAnnotations.Add(annotation);
                                }
                            }
                        }
                    }
                }
            }

            if (!pageWiseAnnotations.ContainsKey(pageNumber))
            {
                pageWiseAnnotations[pageNumber] = pageAnnotations;
            }

            parsedAnnotationPageNumbers?.Add(pageNumber);
            parsingAnnotationPageNumbers?.Remove(pageNumber);
        }

        /// <summary>
        /// O bbtains the custom bookmarks when loading the document.
        /// </summary>
        internal void GetLoadedCustomBookmarks()
        {
            if (documentManager != null && documentManager.LoadedDocument != null)
            {
                PdfCatalog catalog = documentManager.LoadedDocument.Catalog;
                if (catalog != null)
                {
                    PdfCatalogNames? namesDictionary = catalog.Names;

                    if (namesDictionary != null)
                    {
                        foreach (KeyValuePair<PdfName, IPdfPrimitive> pair in namesDictionary.m_dictionary.Items)
                        {
                            if (pair.Key.Value == "CustomBookmarks")
                            {
                                PdfReferenceHolder reference = (PdfReferenceHolder)pair.Value;
                                PdfString acroIndex = (PdfString)reference.Object;
                                string bookmarkName = acroIndex.Value;
                                List<string> bookMarkToValueList = bookmarkName.Split(',').ToList<string>();
                                foreach (string bk in bookMarkToValueList)
                                {
                                    List<string> bkToValue = bk.Split("/").ToList<string>();
                                    if (bkToValue[0] != string.Empty)
                                    {
                                        string name = bkToValue[0].Replace("%2C", ",").Replace("%2F", "/").Replace("%25", "%");
                                        string number = bkToValue[1];
                                        CustomBookmarks?.Add(new Bookmark(name, int.Parse(number)));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Maps Annotation with corresponding Pdf Annotation.
        /// </summary>
        /// <param name="annotation"></param>
        /// <param name="pdfAnnotation"></param>
        internal void MapAnnotationToPdfAnnotation(Annotation annotation, PdfAnnotation pdfAnnotation)
        {
            PdfAnnotationMap?.Add(annotation, pdfAnnotation);
        }

        /// <summary>
        /// Loads the pdf link annotation.
        /// </summary>
        /// <returns>pdf link annotation</returns>
        private bool IsLinkAnnotation(PdfAnnotation? pdfAnnotation)
        {
            return (pdfAnnotation is PdfLoadedDocumentLinkAnnotation
                || pdfAnnotation is PdfLoadedWebLinkAnnotation || pdfAnnotation is PdfLoadedTextWebLinkAnnotation || pdfAnnotation is PdfLoadedFileLinkAnnotation
                || pdfAnnotation is PdfUriAnnotation || pdfAnnotation is PdfLoadedUriAnnotation);
        }

        /// <summary>
        /// Gets the existing annotation
        /// </summary>
        /// <param name="pdfAnnotation">The pdf annotation</param>
        /// <param name="pageNumber">The annotation page number</param>
        /// <returns>Pdf annotation associated with the corresponding markup annotation</returns>
#pragma warning restore 618
        private Annotation? CreateExistingAnnotation(PdfAnnotation? pdfAnnotation, int pageNumber)
        {
            Annotation? userAnnotation = null;
            if (pdfAnnotation is PdfLoadedAnnotation loadedAnnotation)
            {
                Rect bounds = new Rect(loadedAnnotation.Bounds.X, loadedAnnotation.Bounds.Y, loadedAnnotation.Bounds.Width, loadedAnnotation.Bounds.Height);    // Accurate bounds are received from LoadedStyleAnnotation
                if (pdfAnnotation is PdfLoadedStyledAnnotation styledAnnotation)     // some annotations that are all ready converted to Loadedstyleannotation while loading and sometimes not
                {
                    bounds = new Rect(styledAnnotation.ObtainBounds().X, styledAnnotation.ObtainBounds().Y, styledAnnotation.ObtainBounds().Width, styledAnnotation.ObtainBounds().Height);
                }
                bounds = ConversionUtil.AdjustForRotation(loadedAnnotation.Page.Size.Width, loadedAnnotation.Page.Size.Height, loadedAnnotation.Page.Rotation, bounds);
                if (pdfAnnotation is PdfLoadedRectangleAnnotation || pdfAnnotation is PdfLoadedSquareAnnotation)
                {
                    userAnnotation = new SquareAnnotation(bounds, pageNumber);
                }
                else if (pdfAnnotation is PdfLoadedCircleAnnotation || pdfAnnotation is PdfLoadedEllipseAnnotation)
                {
                    userAnnotation = new CircleAnnotation(bounds, pageNumber);
                }
                else if (pdfAnnotation is PdfLoadedLineAnnotation loadedLineAnnotation)
                {
                    float[] linePoints = new float[4];
                    PdfLoadedPage loadedPage = loadedLineAnnotation.Page;
                    SizeF pageSize = loadedPage.Size;
                    linePoints[0] = loadedLineAnnotation.LinePoints[0]; //X1
                    linePoints[1] = pageSize.Height - loadedLineAnnotation.LinePoints[1];   //Y1
                    linePoints[2] = loadedLineAnnotation.LinePoints[2]; //X2
                    linePoints[3] = pageSize.Height - loadedLineAnnotation.LinePoints[3];   //Y2
                    Microsoft.Maui.Graphics.Point startPoint = ConversionUtil.AdjustForRotation(pageSize.Width, pageSize.Height, loadedPage.Rotation, linePoints[0], linePoints[1]);
                    Microsoft.Maui.Graphics.Point endPoint = ConversionUtil.AdjustForRotation(pageSize.Width, pageSize.Height, loadedPage.Rotation, linePoints[2], linePoints[3]);
                    startPoint = new Microsoft.Maui.Graphics.Point(startPoint.X, startPoint.Y);
                    endPoint = new Microsoft.Maui.Graphics.Point(endPoint.X, endPoint.Y);
                    linePoints[0] = (float)startPoint.X;
                    linePoints[1] = (float)startPoint.Y;
                    linePoints[2] = (float)endPoint.X;
                    linePoints[3] = (float)endPoint.Y;
                    if (loadedLineAnnotation.EndLineStyle == PdfLineEndingStyle.OpenArrow)
                        userAnnotation = new LineAnnotation(linePoints, pageNumber, bounds, LineEndingStyle.Open);
                    else
                        userAnnotation = new LineAnnotation(linePoints, pageNumber, bounds, LineEndingStyle.None);
                }
                else if (pdfAnnotation is PdfLoadedPolyLineAnnotation loadedPolyLineAnnotation)
                {
                    List<Microsoft.Maui.Graphics.PointF> polylinePoints = new List<Microsoft.Maui.Graphics.PointF>();
                    int[] linePoints = loadedPolyLineAnnotation.PolylinePoints;
                    PdfLoadedPage loadedPage = loadedPolyLineAnnotation.Page;
                    SizeF pageSize = loadedPage.Size;

                    for (int i = 0; i < linePoints.Length - 1; i += 2)
                    {
                        Microsoft.Maui.Graphics.PointF linepoint = new Microsoft.Maui.Graphics.PointF(linePoints[i], pageSize.Height - linePoints[i + 1]);
                        Microsoft.Maui.Graphics.PointF pts = (Microsoft.Maui.Graphics.PointF)ConversionUtil.AdjustForRotation(pageSize.Width, pageSize.Height, loadedPage.Rotation, linepoint.X, linepoint.Y);
                        pts = (Microsoft.Maui.Graphics.PointF)new Microsoft.Maui.Graphics.Point(pts.X, pts.Y);
                        polylinePoints.Add(pts);
                    }

                    //polyline created in .net standard creates two same points at last for straight line drawn using loadedannotation polyline.
                    if (polylinePoints.Count >= 2 && polylinePoints[polylinePoints.Count - 1] == polylinePoints[polylinePoints.Count - 2])
                        polylinePoints.RemoveAt(polylinePoints.Count - 1);
                    userAnnotation = new PolylineAnnotation(polylinePoints, pageNumber, pdfAnnotation.Border.Width);
                }
                else if (pdfAnnotation is PdfLoadedPolygonAnnotation loadedPolygonAnnotation)
                {
                    List<Microsoft.Maui.Graphics.PointF> polygonPoints = new List<Microsoft.Maui.Graphics.PointF>();
                    int[] polygonPointsArray = loadedPolygonAnnotation.PolygonPoints;
                    PdfLoadedPage loadedPage = loadedPolygonAnnotation.Page;
                    SizeF pageSize = (loadedPage).Size;

                    for (int i = 0; i < polygonPointsArray.Length - 1; i += 2)
                    {
                        Microsoft.Maui.Graphics.PointF pt = new Microsoft.Maui.Graphics.PointF(polygonPointsArray[i], pageSize.Height - polygonPointsArray[i + 1]);
                        Microsoft.Maui.Graphics.PointF pts = (Microsoft.Maui.Graphics.PointF)ConversionUtil.AdjustForRotation(pageSize.Width, pageSize.Height, loadedPage.Rotation, pt.X, pt.Y);
                        pts = (Microsoft.Maui.Graphics.PointF)new Microsoft.Maui.Graphics.Point(pts.X, pts.Y);
                        if (!polygonPoints.Contains(pts))
                            polygonPoints.Add(pts);
                    }
                    userAnnotation = new PolygonAnnotation(polygonPoints, pageNumber, loadedPolygonAnnotation.Border.BorderLineWidth);
                }
                else if (pdfAnnotation is PdfLoadedInkAnnotation loadedInkAnnotation)
                {
                    if (bounds.Y < 0)
                    {
                        bounds.Y = 0;
                    }
                    userAnnotation = new InkAnnotation(loadedInkAnnotation.BorderWidth, loadedInkAnnotation.InkPointsCollection, pageNumber, loadedInkAnnotation.Page.Size.Height);
                    PdfLoadedPage loadedPage = loadedInkAnnotation.Page;
                    if (loadedPage.Rotation != PdfPageRotateAngle.RotateAngle0)
                    {
                        List<List<float>> rotatedInkPoints = new List<List<float>>();
                        if (userAnnotation is InkAnnotation inkAnnotation)
                        {
                            foreach (List<float> points in inkAnnotation.PointsCollection)
                            {
                                List<float> pointsPerStroke = new List<float>();
                                for (int i = 0; i < points.Count; i += 2)
                                {
                                    Microsoft.Maui.Graphics.Point rotationPoint = ConversionUtil.AdjustForRotation(loadedPage.Size.Width, loadedPage.Size.Height, loadedPage.Rotation, points[i], points[i + 1]);
                                    rotationPoint = new Microsoft.Maui.Graphics.Point(rotationPoint.X, rotationPoint.Y);
                                    pointsPerStroke.Add((float)rotationPoint.X);
                                    pointsPerStroke.Add((float)rotationPoint.Y);
                                }
                                rotatedInkPoints.Add(pointsPerStroke);
                            }
                            inkAnnotation.SetRotatedPointsCollection(rotatedInkPoints);
                        }
                    }
                }
                else if (pdfAnnotation is PdfLoadedRubberStampAnnotation loadedStampAnnotation)
                {
                    Stream[]? imageStreams = null;
                    imageStreams = loadedStampAnnotation.GetImages();
                    if (imageStreams != null && imageStreams.Length != 0)
                    {
                        if (imageStreams[0] != null)
                        {
                            userAnnotation = new StampAnnotation(imageStreams[0], pageNumber, bounds);
                        }
                    }
                    else
                    {
                        if (loadedStampAnnotation.Dictionary.ContainsKey("Name"))
                        {
                            string? name = loadedStampAnnotation.Dictionary.Items[new PdfName("Name")].ToString();
                            if (name != null && IsValidIconName(name))
                            {
                                userAnnotation = new StampAnnotation(bounds, pageNumber, loadedStampAnnotation);
                            }
                        }
                    }
                }
                else if (pdfAnnotation is PdfLoadedTextMarkupAnnotation loadedTextMarkupAnnotation)
                {
                    Rect finalBounds = Microsoft.Maui.Graphics.Rect.Zero;

                    if (pdfAnnotation is PdfLoadedStyledAnnotation annotation)
                    {
                        finalBounds = ConversionUtil.ConvertRectangleFToRectF(annotation.ObtainBounds());
                        finalBounds = ConversionUtil.AdjustForRotation(
                            annotation.Page.Size.Width,
                            annotation.Page.Size.Height,
                            annotation.Page.Rotation,
                            finalBounds);
                    }

                    PdfTextMarkupAnnotationType textMarkupAnnotationType = loadedTextMarkupAnnotation.TextMarkupAnnotationType;

                    List<RectangleF> markUpBounds = loadedTextMarkupAnnotation.BoundsCollection;

                    List<Microsoft.Maui.Graphics.RectF> textMarkUpBounds = new List<Microsoft.Maui.Graphics.RectF>();

                    // based on page rotation, adjust the bounds of markup annotation
                    PdfLoadedPage pdfpage = loadedTextMarkupAnnotation.Page;
                    var size1 = pdfpage.Size;
                    foreach (RectangleF r in markUpBounds)
                    {
                        Microsoft.Maui.Graphics.RectF rectangle = ConversionUtil.ConvertRectangleFToRectF(r);
                        rectangle = (Microsoft.Maui.Graphics.RectF)ConversionUtil.AdjustForRotation(size1.Width, size1.Height, pdfpage.Rotation, rectangle);
                        Microsoft.Maui.Graphics.Point loc = new Microsoft.Maui.Graphics.Point(rectangle.X, rectangle.Y);
                        Microsoft.Maui.Graphics.RectF bounds1 = new Microsoft.Maui.Graphics.RectF((float)loc.X, (float)loc.Y, rectangle.Width, rectangle.Height);
                        textMarkUpBounds.Add(bounds1);
                    }

                    List<Microsoft.Maui.Graphics.RectF> rects = new List<Microsoft.Maui.Graphics.RectF>();
                    for (int i = 0; i < textMarkUpBounds.Count; i++)
                    {
                        Microsoft.Maui.Graphics.RectF rect = new Microsoft.Maui.Graphics.RectF((float)textMarkUpBounds[i].X, (float)textMarkUpBounds[i].Y, textMarkUpBounds[i].Width, (float)textMarkUpBounds[i].Height);

                        rects.Add(rect);
                    }

                    Microsoft.Maui.Graphics.RectF boundingBox = ConversionUtil.GetBoundingBox(rects);
                    bounds = boundingBox;

                    switch (textMarkupAnnotationType)
                    {
                        case PdfTextMarkupAnnotationType.Highlight:
                            userAnnotation = new HighlightAnnotation(pageNumber, textMarkUpBounds, bounds) { Rotation = pdfpage.Rotation };
                            break;
                        case PdfTextMarkupAnnotationType.Underline:
                            userAnnotation = new UnderlineAnnotation(pageNumber, textMarkUpBounds, bounds) { Rotation = pdfpage.Rotation };
                            break;
                        case PdfTextMarkupAnnotationType.Squiggly:
                            userAnnotation = new SquigglyAnnotation(pageNumber, textMarkUpBounds, bounds) { Rotation = pdfpage.Rotation };
                            break;
                        case PdfTextMarkupAnnotationType.StrikeOut:
                            userAnnotation = new StrikeOutAnnotation(pageNumber, textMarkUpBounds, bounds) { Rotation = pdfpage.Rotation };
                            break;
                    }
                }
                else if (pdfAnnotation is PdfLoadedPopupAnnotation loadedStickyNoteAnnotation)
                {
                    if (pdfAnnotation is PdfLoadedStyledAnnotation annotation)
                    {
                        var boundsF = annotation.ObtainBounds();
                        bounds = new Microsoft.Maui.Graphics.Rect(boundsF.X, boundsF.Y, boundsF.Width, boundsF.Height);    // Accurate bounds are received from LoadedStyleAnnotation
                    }

                    bounds = AdjustForStickyRotation(loadedAnnotation.Page.Size.Width, loadedAnnotation.Page.Size.Height, loadedAnnotation.Page.Rotation, bounds);
                    userAnnotation = new StickyNoteAnnotation(pageNumber, bounds, pdfAnnotation.Text, (StickyNoteIcon)loadedStickyNoteAnnotation.Icon);
                    System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
                    string dateFormat = string.Concat(ci.DateTimeFormat.ShortDatePattern, " ", ci.DateTimeFormat.ShortTimePattern);
                    userAnnotation.DateTime = pdfAnnotation.ModifiedDate.ToString(dateFormat, ci);
                    userAnnotation.Author = pdfAnnotation.Author;
                }
                else if (pdfAnnotation is PdfLoadedFreeTextAnnotation loadedfreeTextAnnotation)
                {
                    if (pdfAnnotation is PdfLoadedStyledAnnotation annotation)
                    {
                        var boundsF = annotation.ObtainBounds();
                        bounds = new Microsoft.Maui.Graphics.Rect(boundsF.X, boundsF.Y, boundsF.Width, boundsF.Height);    // Accurate bounds are received from LoadedStyleAnnotation
                    }

                    bounds = AdjustForFreeTextRotation(loadedAnnotation.Page.Size.Width, loadedAnnotation.Page.Size.Height, loadedAnnotation.Page.Rotation, bounds);
                    userAnnotation = new FreeTextAnnotation(pdfAnnotation.Text, pageNumber, bounds);
                }
                else
                {
                    unsupportedPdfAnnotations?.Add(pdfAnnotation);
                }

                if (userAnnotation != null)
                {
                    userAnnotation.PropertyChanging += this.Annotation_PropertyChanging;
                    userAnnotation.PropertyChanged += this.Annotation_PropertyChanged;
                    if (pdfAnnotation.Dictionary.ContainsKey("CustomData"))
                    {
                        userAnnotation.CustomData = loadedAnnotation.GetValues("CustomData").FirstOrDefault();
                    }
                    userAnnotation.SetName(pdfAnnotation.Name);

                    if (userAnnotation is InkAnnotation inkAnnotation)
                        inkAnnotation.SetThickness(pdfAnnotation.Border.Width);
                    else if (userAnnotation is ShapeAnnotation shapeAnnotation)
                    {
                        shapeAnnotation.SetThickness(pdfAnnotation.Border.Width);
                        SetBorderStyle(shapeAnnotation, loadedAnnotation);
                    }

                    userAnnotation.SetColor(new Microsoft.Maui.Graphics.Color(pdfAnnotation.Color.R, pdfAnnotation.Color.G, pdfAnnotation.Color.B, pdfAnnotation.Color.A));
                    userAnnotation.SetFillColor(new Microsoft.Maui.Graphics.Color(pdfAnnotation.InnerColor.R, pdfAnnotation.InnerColor.G, pdfAnnotation.InnerColor.B, pdfAnnotation.InnerColor.A));
                    userAnnotation.SetOpacity(pdfAnnotation.Opacity);
                    if (pdfAnnotation.AnnotationFlags == (PdfAnnotationFlags.Locked | PdfAnnotationFlags.Print))
                        userAnnotation.SetIsLocked(true);

                    if (userAnnotation is FreeTextAnnotation freeTextUserAnnotation && pdfAnnotation is PdfLoadedFreeTextAnnotation loadedFreeTextAnnotation)
                    {
                        if (loadedFreeTextAnnotation.Rotate == PdfAnnotationRotateAngle.RotateAngle0)
                            freeTextUserAnnotation.SetFreeTextRotation(loadedAnnotation.Page.Rotation);
                        else
                            freeTextUserAnnotation.FreeTextRotation = 0;

                        freeTextUserAnnotation.IsNewlyAdded = false;

                        freeTextUserAnnotation.SetBorderThickness(pdfAnnotation.Border.Width);
                        userAnnotation.SetColor(new Microsoft.Maui.Graphics.Color(loadedFreeTextAnnotation.TextMarkupColor.R, loadedFreeTextAnnotation.TextMarkupColor.G, loadedFreeTextAnnotation.TextMarkupColor.B, loadedFreeTextAnnotation.TextMarkupColor.A));
                        userAnnotation.SetFillColor(new Microsoft.Maui.Graphics.Color(pdfAnnotation.Color.R, pdfAnnotation.Color.G, pdfAnnotation.Color.B, pdfAnnotation.Color.A));
                        freeTextUserAnnotation.SetTextSize((float)loadedFreeTextAnnotation.Font.Size);
                        freeTextUserAnnotation.SetBorderColor(new Microsoft.Maui.Graphics.Color(loadedFreeTextAnnotation.BorderColor.R, loadedFreeTextAnnotation.BorderColor.G, loadedFreeTextAnnotation.BorderColor.B, loadedFreeTextAnnotation.BorderColor.A));
                    }
                    if (userAnnotation is StickyNoteAnnotation stickyNoteAnnotation)
                    {
                        if (pdfAnnotation.AnnotationFlags == (PdfAnnotationFlags.Locked | PdfAnnotationFlags.NoRotate | PdfAnnotationFlags.NoZoom | PdfAnnotationFlags.Print))
                            userAnnotation.SetIsLocked(true);
                        if (pdfAnnotation.AnnotationFlags == (PdfAnnotationFlags.NoRotate | PdfAnnotationFlags.NoZoom | PdfAnnotationFlags.Hidden))
                            userAnnotation.Hidden = true;
                    }

                    if (pdfAnnotation.AnnotationFlags == PdfAnnotationFlags.Hidden)
                        userAnnotation.Hidden = true;
                    MapAnnotationToPdfAnnotation(userAnnotation, pdfAnnotation);
                }
            }
            return userAnnotation;
        }

        private bool IsValidIconName(string iconName)
        {
            string upperIconName = iconName.ToUpper();
            string[] validIconNames =
            {
                "APPROVED", "ASIS", "DEPARTMENTAL", "EXPIRED", "DRAFT", "CONFIDENTIAL", "VOID", "FINAL",
                "NOTAPPROVED", "COMPLETED", "FORPUBLICRELEASE", "NOTFORPUBLICRELEASE", "FORCOMMENT",
                "PRELIMINARYRESULTS", "INFORMATIONONLY"
            };
            foreach (string validIconName in validIconNames)
            {
                if (upperIconName == validIconName || upperIconName == "/SB" + validIconName || upperIconName == "/#23" + validIconName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// PropertyChanged event handler for all form fields in PdfViewer.
        /// </summary>
        private void FormField_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            FormFieldPropertyChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// FormFieldFocusChanged event handler for all TextFormItem in PdfViewer.
        /// </summary>
        private void FormField_FormFieldFocusChanged(object? sender, FormFieldFocusChangedEvenArgs e)
        {
            FormFieldFocusChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// PropertyChanged event handler for all form fields in PdfViewer.
        /// </summary>
        private void Widget_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            FormWidgetPropertyChanged?.Invoke(sender, e);
        }

        private void Annotation_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            AnnotationPropertyChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Sets the border style pdf shape annotation.
        /// </summary>
        /// <param name="shapeAnnotation">Shape Annotation to set border style.</param>
        /// <param name="loadedAnnotation">Pdf loaded annotation.</param>
        private void SetBorderStyle(ShapeAnnotation shapeAnnotation, PdfLoadedAnnotation loadedAnnotation)
        {
            if (shapeAnnotation != null && loadedAnnotation != null)
            {
                if (shapeAnnotation is SquareAnnotation squareAnnotation)
                {
                    BorderStyle borderStyle = squareAnnotation.BorderStyle;
                    if (loadedAnnotation is PdfLoadedRectangleAnnotation rectangleAnnotation)
                        borderStyle = (BorderStyle)rectangleAnnotation.BorderEffect.Style;
                    else if (loadedAnnotation is PdfLoadedSquareAnnotation squareannotation)
                        borderStyle = (BorderStyle)squareannotation.BorderEffect.Style;
                    squareAnnotation.SetBorderStyleWithoutNotification(borderStyle);
                }
                else if (shapeAnnotation is PolygonAnnotation polygonAnnotation)
                {
                    BorderStyle borderStyle = polygonAnnotation.BorderStyle;
                    if (loadedAnnotation is PdfLoadedPolygonAnnotation polyAnnotation)
                        borderStyle = (BorderStyle)polyAnnotation.BorderEffect.Style;
                    polygonAnnotation.SetBorderStyleWithoutNotification(borderStyle);
                }
            }
        }

        /// <summary>
        /// Render a specific page's annotations
        /// </summary
        /// <param name="page">Page for annotations to be rendered</param>
        internal void RenderAnnotations(PdfPageView page)
        {
            if (parsedAnnotationPageNumbers is not null && !parsedAnnotationPageNumbers.Contains(page.PageNumber))
            {
                if (parsingAnnotationPageNumbers is not null && parsingAnnotationPageNumbers.Contains(page.PageNumber))
                    WaitForParsingPageAnnotations(page.PageNumber);
                else if (documentManager?.LoadedDocument != null)
                    LoadAnnotations(documentManager.LoadedDocument.Pages[page.PageNumber - 1], page.PageNumber);
            }
            if (documentManager is not null && documentManager.LoadedDocument is not null && parsedAnnotationPageNumbers?.Count == documentManager.PageCount && Annotations is not null)
            {
                var annotations = Annotations.Where(x => x.PageNumber == page.PageNumber);
                if (annotations.Any() && page != null)
                {
                    foreach (Annotation annotation in annotations)
                    {
                        page.AddOrQueueAnnotation(annotation);
                    }
                }
            }
            else if (pageWiseAnnotations is not null && pageWiseAnnotations.Any() && page != null)
            {
                if (pageWiseAnnotations.ContainsKey(page.PageNumber))
                {
                    List<Annotation?> annotations = pageWiseAnnotations[page.PageNumber];
                    foreach (Annotation? annotation in annotations)
                    {
                        page.AddOrQueueAnnotation(annotation);
                    }
                }
            }


            // Render ink session
            if (AnnotationMode == AnnotationMode.Ink && UnconfirmedInks != null && page != null)
            {
                var inks = UnconfirmedInks.Where(x => x.PageNumber == page.PageNumber);
                if (inks.Any())
                {
                    foreach (InkAnnotation item in inks)
                    {
                        page.AddOrQueueAnnotation(item);
                    }
                }
            }
        }

        /// <summary>
        /// Renders the form fields.
        /// </summary>
        /// <param name="page">Current page</param>
        internal void RenderFormFields(PdfPageView page)
        {
            // The fields are read in on a background task that may outlast the document's loading: it is awaited,
            // so the page shows all of its fields.
            documentManager?.WaitForFormFieldLoading();
            if (FormWidgets != null)
            {
                Widget[]? widgets = FormWidgets?.ToArray();
                if (widgets != null)
                {
                    var widget = widgets.Where(x => x != null && x.PageIndex == page.PageNumber - 1);
                    if (widget.Any() && page != null)
                    {
                        foreach (Widget item in widget)
                        {
                            page?.AddOrQueueFormWidget(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the document manager.
        /// </summary>
        /// <param name="documentManager">The document manager to use.</param>
        internal void SetDocumentManager(PdfDocumentManager? documentManager)
        {
            if (documentManager != null)
            {
                this.documentManager = documentManager;
            }
        }

        /// <summary>
        /// Used to Refresh the annotation in the view
        /// </summary>
        internal void RefreshAnnotations()
        {
            if (this.Annotations != null)
            {
                //Clone the annotations to refresh them again 
                List<Annotation> pageAnnotation = this.Annotations.ToList();

                //Sets annotation stream to null and call render again for stream creation      
                foreach (Annotation annotation in pageAnnotation)
                {
                    annotation.MarkAnnotationViewDirty = true;
                }
                pageAnnotation.Clear();
            }
        }

        /// <summary>
        /// Clears the resources.
        /// </summary>
        internal void Unload()
        {
            parsedAnnotationPageNumbers?.Clear();
            parsingAnnotationPageNumbers?.Clear();
            pageWiseAnnotations?.Clear();
            Annotations?.Clear();
            FormFields?.Clear();
            FormWidgets?.Clear();
            CustomBookmarks?.Clear();
            PdfAnnotationMap?.Clear();
            removedPdfAnnotations?.Clear();
            unsupportedPdfAnnotations?.Clear();
            UnconfirmedInks?.Clear();
            isFlattenRequiredOnSave = false;
            BackupAnnotation?.Clear();
            Bookmarks?.Clear();
        }

        /// <summary>
        /// Renders the link annotations.
        /// </summary>
        /// <param name="pageView">current page view</param>
        internal void RenderLinkAnnotations(PdfPageView pageView)
        {
            double zoomSize = 1;
            if (documentManager != null)
            {
                zoomSize = documentManager.PageSizeMultiplier;
            }
            List<LinkView> linkViews = GetLinkViews(pageView.PageNumber - 1);
            if (linkViews != null && linkViews.Any())
            {
                foreach (LinkView linkView in linkViews)
                {
                    double left = linkView.UnscaledBounds.X * zoomSize;
                    double top = linkView.UnscaledBounds.Y * zoomSize;
                    double width = linkView.UnscaledBounds.Width * zoomSize;
                    double height = linkView.UnscaledBounds.Height * zoomSize;
                    Microsoft.Maui.Graphics.Rect bounds = new Microsoft.Maui.Graphics.Rect(left, top, width, height);
                    Microsoft.Maui.Controls.AbsoluteLayout.SetLayoutBounds(linkView, bounds);
                    pageView.Children.Add(linkView);
                }
            }
        }

        /// <summary>
        /// Called when the form field is tapped.
        /// </summary>
        /// <param name="fieldItem"></param>
        internal void OnFormFieldTapped(Widget fieldItem)
        {
            FormFieldTapped?.Invoke(this, new FormFieldEventArgs(fieldItem));
        }

        /// <summary>
        /// Called when link view is tapped.
        /// </summary>
        /// <param name="linkView">Tapped link view</param>
        internal void OnLinkTapped(LinkView linkView)
        {
            LinkTapped?.Invoke(this, new LinkTappedEventArgs(linkView));
        }

        /// <summary>
        /// Called when the annotation container tapped.
        /// </summary>
        internal void OnAnnotationContainerTapped()
        {
            AnnotationContainerTapped?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// This method is called when the sticky double tapped.
        /// </summary>
        /// <param name="stickyNoteAnnotation">Current annotation event args</param>
        internal void OnStickyNoteDoubleTapped(Annotation? stickyNoteAnnotation)
        {
            StickyNoteDoubleTapped?.Invoke(this, new AnnotationEventArgs(stickyNoteAnnotation));
        }

        /// <summary>
        /// This method is called when the sticky note is clicked.
        /// </summary>
        /// <param name="stickyNoteAnnotation">Current annotation event args</param>
        internal void OnStickyNoteSelected(Annotation? stickyNoteAnnotation)
        {
            StickyNoteSelected?.Invoke(this, new AnnotationEventArgs(stickyNoteAnnotation));
        }

        /// <summary>
        /// This method is called when cursor is entered a sticky note annotation.
        /// </summary>
        /// <param name="stickyNoteAnnotation">Current annotation event args</param>
        internal void OnStickyNotePointerEntered(Annotation stickyNoteAnnotation)
        {
            hoveredStickyNote = stickyNoteAnnotation;
            StickyNotePointerEntered?.Invoke(this, new AnnotationEventArgs(stickyNoteAnnotation));
        }

        /// <summary>
        /// This method is called when cursor is exited from sticky note annotation.
        /// </summary>
        internal void OnStickyNotePointerExited()
        {
            StickyNotePointerExited?.Invoke(this, new AnnotationEventArgs(hoveredStickyNote));
        }

        /// <summary>
        /// This method is called when the FreeText Annotation is double tapped.
        /// </summary>
        /// <param name="stickyNoteAnnotation">Current annotation args</param>
        internal void OnFreeTextDoubleTapped(Annotation stickyNoteAnnotation)
        {
            FreeTextAnnotationDoubleTapped?.Invoke(this, new AnnotationEventArgs(stickyNoteAnnotation));
        }

        /// <summary>
        /// Gets the link views.
        /// </summary>
        /// <param name="pageIndex">The page index.</param>
        /// <returns>The links in this page</returns>
        internal List<LinkView> GetLinkViews(int pageIndex)
        {
            List<LinkView> collection = new List<LinkView>();
            if (documentManager?.LoadedDocument?.Pages[pageIndex] is PdfLoadedPage page)
            {
                foreach (var annotation in page.Annotations)
                {
                    if ((annotation is PdfUriAnnotation || annotation is PdfLoadedUriAnnotation || annotation is PdfLoadedTextWebLinkAnnotation) || annotation is PdfLoadedDocumentLinkAnnotation)
                    {
                        var bounds = annotation.Bounds;

                        if (bounds.Height > 0 && bounds.Width > 0)
                        {
                            Microsoft.Maui.Graphics.Rect boundRect = new Microsoft.Maui.Graphics.Rect(bounds.X, bounds.Y, bounds.Width, bounds.Height);
                            if (bounds.Bottom > page.Size.Height)
                            {
                                boundRect.Height = boundRect.Height - (page.Size.Height - bounds.Bottom);
                            }
                            else if (bounds.Top < 0)
                            {
                                boundRect = new Microsoft.Maui.Graphics.Rect(bounds.X, 0, bounds.Width, bounds.Height + bounds.Top);
                            }
                            LinkView linkView = new LinkView()
                            {
                                BackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent,
                                Opacity = 0.25,
                                PageNumber = pageIndex + 1,
                                UnscaledBounds = annotation is PdfUriAnnotation ? boundRect : ConversionUtil.AdjustForRotation(page.Size.Width, page.Size.Height, page.Rotation, boundRect),
                            };

                            switch (annotation)
                            {
                                case PdfLoadedDocumentLinkAnnotation documentLinkAnnotation:
                                    if (documentLinkAnnotation.Destination is not null)
                                    {
                                        PdfLoadedPage? destinationPage = (PdfLoadedPage)documentLinkAnnotation.Destination.Page;
                                        linkView.DestinationPageNumber = documentManager.LoadedDocument.Pages.IndexOf(destinationPage) + 1;
                                        var newDestination = ConversionUtil.AdjustForRotation(destinationPage.Size.Width, destinationPage.Size.Height, destinationPage.Rotation, documentLinkAnnotation.Destination.Location.X, documentLinkAnnotation.Destination.Location.Y);
                                        linkView.Destination = new Microsoft.Maui.Graphics.Point(newDestination.X, newDestination.Y);
                                    }
                                    break;
                                case PdfLoadedUriAnnotation loadedUriLink:
                                    linkView.Uri = loadedUriLink.Uri;
                                    break;
                                case PdfUriAnnotation uriLink:
                                    linkView.Uri = uriLink.Uri;
                                    break;
                                case PdfLoadedTextWebLinkAnnotation loadedTextWebLinkAnnotation:
                                    linkView.Uri = loadedTextWebLinkAnnotation.Url;
                                    break;
                            }

                            collection.Add(linkView);
                        }
                    }
                }
            }

            return collection;
        }

        /// <summary>
        /// Adjust for sticky rotation.
        /// </summary>
        /// <param name="pageWidth">Width to adjust</param>
        /// <param name="pageHeight">Height to adjust</param>
        /// <param name="pageRotationAngle">The given page rotation angle</param>
        /// <param name="bounds">Accurate sticky note annotation Bounds.</param>
        private Rect AdjustForStickyRotation(double pageWidth, double pageHeight, PdfPageRotateAngle pageRotationAngle, Rect bounds)
        {
            if (pageRotationAngle == PdfPageRotateAngle.RotateAngle90)
            {
                double stickyX = pageHeight - bounds.Y; // Need to subtract from page height. Because sticky note is not stampable.
                double stickyY = bounds.X;
                return new Rect(stickyX, stickyY, bounds.Width, bounds.Height);
            }
            else if (pageRotationAngle == PdfPageRotateAngle.RotateAngle180)
            {
                double stickyX = pageWidth - bounds.X;
                double stickyY = pageHeight - bounds.Y; // Need to subtract from page height. Because sticky note is not stampable.
                return new Rect(stickyX, stickyY, bounds.Width, bounds.Height);
            }
            else if (pageRotationAngle == PdfPageRotateAngle.RotateAngle270)
            {
                double stickyX = bounds.Y;
                double stickyY = pageWidth - bounds.X;
                return new Rect(stickyX, stickyY, bounds.Width, bounds.Height);
            }
            return bounds;
        }

        /// <summary>
        /// Adjust for free text rotation.
        /// </summary>
        /// <param name="pageWidth">Width to adjust</param>
        /// <param name="pageHeight">Height to adjust</param>
        /// <param name="pageRotationAngle">The given page rotation angle</param>
        /// <param name="bounds">Accurate free text annotation Bounds.</param>
        private Rect AdjustForFreeTextRotation(double pageWidth, double pageHeight, PdfPageRotateAngle pageRotationAngle, Rect bounds)
        {
            if (pageRotationAngle == PdfPageRotateAngle.RotateAngle90)
            {
                double freeTextY = bounds.Y + bounds.Height;
                double freeTextX = pageHeight - freeTextY; // Need to subtract from page height. Because freeText is stampable.
                double freeTextWidth = bounds.X;
                return new Rect(freeTextX, freeTextWidth, bounds.Height, bounds.Width);
            }
            else if (pageRotationAngle == PdfPageRotateAngle.RotateAngle180)
            {
                double freeTextX1 = bounds.X + bounds.Width;
                double freeTextY2 = bounds.Y + bounds.Height;
                double freeTextX = pageWidth - freeTextX1;
                double freeTextY = pageHeight - freeTextY2; // Need to subtract from page height. Because freeText is stampable.
                return new Rect(freeTextX, freeTextY, bounds.Width, bounds.Height);
            }

            else if (pageRotationAngle == PdfPageRotateAngle.RotateAngle270)
            {
                double freeTextX1 = bounds.X + bounds.Width;
                double freeTextY = bounds.Y;
                double freeTextX = pageWidth - freeTextX1;
                return new Rect(freeTextY, freeTextX, bounds.Height, bounds.Width);
            }
            return bounds;
        }

        /// <summary>
        /// Adjust for crop box.
        /// </summary>
        /// <param name="bounds">Bounds of the annotation.</param>
        private Microsoft.Maui.Graphics.Rect AdjustForCropBox(Microsoft.Maui.Graphics.Rect bounds)
        {
            return Microsoft.Maui.Graphics.Rect.Zero;
        }

        #endregion

        /// <summary>
        /// Dispose the annotation loader.
        /// </summary>
        internal void Dispose()
        {
            parsedAnnotationPageNumbers?.Clear();
            parsedAnnotationPageNumbers = null;
            parsingAnnotationPageNumbers?.Clear();
            parsingAnnotationPageNumbers = null;
            Annotations?.Clear();
            Annotations = null;
            FormFields?.Clear();
            FormFields = null;
            FormWidgets?.Clear();
            FormWidgets = null;
            CustomBookmarks?.Clear();
            CustomBookmarks = null;
            PdfAnnotationMap?.Clear();
            PdfAnnotationMap = null;
            removedPdfAnnotations?.Clear();
            removedPdfAnnotations = null;
            unsupportedPdfAnnotations?.Clear();
            unsupportedPdfAnnotations = null;
            UnconfirmedInks?.Clear();
            UnconfirmedInks = null;
            BackupAnnotation?.Clear();
            BackupAnnotation = null;
            Bookmarks?.Clear();
            Bookmarks = null;
            isFlattenRequiredOnSave = false;
            if (documentManager != null)
                documentManager = null;
            if (Settings != null)
                Settings = null;
            LinkTapped = null;
            AnnotationContainerTapped = null;
            FormFieldTapped = null;
            PropertyChanged = null;
            PanModeChangeRequested = null;
            AnnotationSelected = null;
            AnnotationDeselected = null;
            AnnotationAdded = null;
            InkSessionEnded = null;
            AnnotationPropertyChanging = null;
            AnnotationPropertyChanged = null;
            FormFieldPropertyChanged = null;
            FormWidgetPropertyChanged = null;
            FormFieldFocusChanged = null;
            InkErased = null;
            PageTapped = null;
            PageTappedToAddSignature = null;
            StickyNoteDoubleTapped = null;
            StickyNoteSelected = null;
            StickyNotePointerEntered = null;
            StickyNotePointerExited = null;
            FreeTextAnnotationDoubleTapped = null;
        }
    }
}
