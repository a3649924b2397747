using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using Syncfusion.Maui.Core;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Syncfusion.Maui.PdfViewer
{
#if !WINDOWS && !MACCATALYST
    /// <summary>
    /// SfPdfViewer renders a PDF file, and offers support to navigate to a page and print document.
    /// </summary>
    public partial class SfPdfViewer : SfView
    {
        partial void AddTextMarkupAnnotation(List<Rect> lineBounds, Rect boundingBox, int pageNumber, TextMarkupAnnotationType annotationType, Color color, float opacity)
        {
            RectF bounds = new((float)(boundingBox.X / AnnotationConstants.PageSizeMultiplier), (float)(boundingBox.Y / AnnotationConstants.PageSizeMultiplier), (float)(boundingBox.Width / AnnotationConstants.PageSizeMultiplier), (float)(boundingBox.Height / AnnotationConstants.PageSizeMultiplier));
            if (m_documentManager != null && m_documentManager.LoadedDocument != null)
            {
                PdfPageBase loadedPage = m_documentManager.LoadedDocument.Pages[pageNumber - 1];
                List<RectF> rectangles = new List<RectF>();
                for (int i = 0; i < lineBounds.Count; i++)
                {
                    RectF rectangle = new((float)(lineBounds[i].X / AnnotationConstants.PageSizeMultiplier), (float)(lineBounds[i].Y / AnnotationConstants.PageSizeMultiplier), (float)(lineBounds[i].Width / AnnotationConstants.PageSizeMultiplier), (float)(lineBounds[i].Height / AnnotationConstants.PageSizeMultiplier));
                    rectangles.Add(rectangle);
                }
                Annotation annotation = null;
                if (annotationType == TextMarkupAnnotationType.Highlight)
                {
                    HighlightAnnotation highlightAnnotation = new(pageNumber, rectangles, bounds);
                    highlightAnnotation.Rotation = loadedPage.Rotation;
                    annotation = highlightAnnotation;
                }
                else if (annotationType == TextMarkupAnnotationType.Underline)
                {
                    UnderlineAnnotation underlineAnnotation = new(pageNumber, rectangles, bounds);
                    underlineAnnotation.Rotation = loadedPage.Rotation;
                    annotation = underlineAnnotation;
                }
                else if (annotationType == TextMarkupAnnotationType.Squiggly)
                {
                    SquigglyAnnotation squigglyAnnotation = new(pageNumber, rectangles, bounds);
                    squigglyAnnotation.Rotation = loadedPage.Rotation;
                    annotation = squigglyAnnotation;
                }
                else if (annotationType == TextMarkupAnnotationType.StrikeOut)
                {
                    StrikeOutAnnotation strikeOutAnnotation = new(pageNumber, rectangles, bounds);
                    strikeOutAnnotation.Rotation = loadedPage.Rotation;
                    annotation = strikeOutAnnotation;
                }

                if (annotation != null)
                {
                    annotation.SetColor(color);
                    annotation.SetOpacity(opacity);
                    AddAnnotation(annotation);
                }
            }
        }

#region public Methods

        /// <summary>
        /// Adds the specified annotation to the PDF document.
        /// </summary>
        /// <param name="annotation">The annotation instance to be added.</param>
        public void AddAnnotation(Annotation annotation)
        {
            if (annotation == null)
                return;

            SetDefaultProperties(annotation);
            if ((changeTracker != null && !changeTracker.UndoRedoOperationInProgress) || changeTracker == null)
            {
                annotation.PropertyChanged += OnAnnotationPropertyChanged;
                annotation.PropertyChanging += OnAnnotationPropertyChanging;
            }

            AddAnnotationWithoutNotification(annotation);
            OnAnnotationAdded(annotation);

            if (annotation is StickyNoteAnnotation stickyNote && stickyNote.IsNewlyAdded)
            {
                focusedStickyNote?.Unfocus();
                stickyNote.Focus();

                if (string.IsNullOrEmpty(stickyNote.Text))
                {
                    ShowStickyNoteDialog(stickyNote, false, false);
                    focusedStickyNote = stickyNote;
                }

                stickyNote.IsNewlyAdded = false;
            }

            modificationMade = true;
            UpdateUndoRedoButtons();
        }

        /// <summary>
        /// Adds a bookmark to the PDF viewer with the specified page number and name.
        /// </summary>
        /// <param name="pageNumber">The page number where the new bookmark will be added.</param>
        /// <param name="name">The name of the bookmark to be added.</param>
        public void Bookmark(int pageNumber, string name)
        {
            if(annotationsLoader != null)
                annotationsLoader.CustomBookmarks?.Add(new Bookmark(name, pageNumber));
        }

        private void AddEraseredInkAnnotion(Annotation annotation)
        {
            if (annotation == null)
                return;

            SetDefaultProperties(annotation);

            annotation.PropertyChanged += OnAnnotationPropertyChanged;
            annotation.PropertyChanging += OnAnnotationPropertyChanging;
            AddAnnotationWithoutNotification(annotation);
            AnnotationAdded?.Invoke(this, new AnnotationEventArgs(annotation));
        }

        private void SetDefaultProperties(Annotation annotation)
        {
            switch (annotation)
            {
                case SquareAnnotation rectangle:
                    if (rectangle.Opacity == -1)
                        rectangle.SetOpacity(AnnotationSettings.Square.Opacity);
                    if (rectangle.BorderWidth == -1)
                        rectangle.SetThickness(AnnotationSettings.Square.BorderWidth);
                    if (rectangle.Color == Colors.Transparent)
                        rectangle.SetColor(AnnotationSettings.Square.Color);
                    if (rectangle.FillColor == Colors.Transparent)
                        rectangle.SetFillColor(AnnotationSettings.Square.FillColor);
                    break;
                case CircleAnnotation circle:
                    if (circle.Opacity == -1)
                        circle.SetOpacity(AnnotationSettings.Circle.Opacity);
                    if (circle.BorderWidth == -1)
                        circle.SetThickness(AnnotationSettings.Circle.BorderWidth);
                    if (circle.Color == Colors.Transparent)
                        circle.SetColor(AnnotationSettings.Circle.Color);
                    if (circle.FillColor == Colors.Transparent)
                        circle.SetFillColor(AnnotationSettings.Circle.FillColor);
                    break;
                case LineAnnotation line:
                    if (line.Opacity == -1)
                        line.SetOpacity(AnnotationSettings.Line.Opacity);
                    if (line.BorderWidth == -1)
                        line.SetThickness(AnnotationSettings.Line.BorderWidth);
                    if (line.Color == Colors.Transparent)
                        line.SetColor(AnnotationSettings.Line.Color);
                    break;
                case InkAnnotation ink:
                    {
                        if (ink.Opacity == -1)
                            ink.SetOpacity(AnnotationSettings.Ink.Opacity);
                        if (ink.BorderWidth == -1)
                            ink.SetThickness(AnnotationSettings.Ink.BorderWidth);
                        if (ink.Color == Colors.Transparent)
                            ink.SetColor(AnnotationSettings.Ink.Color);
                        break;
                    }
                case PolylineAnnotation polyline:
                    {
                        if (polyline.Opacity == -1)
                            polyline.SetOpacity(AnnotationSettings.Polyline.Opacity);
                        if (polyline.BorderWidth == -1)
                            polyline.SetThickness(AnnotationSettings.Polyline.BorderWidth);
                        if (polyline.Color == Colors.Transparent)
                            polyline.SetColor(AnnotationSettings.Polyline.Color);
                        break;
                    }
                case PolygonAnnotation polygon:
                    {
                        if (polygon.Opacity == -1)
                            polygon.SetOpacity(AnnotationSettings.Polygon.Opacity);
                        if (polygon.BorderWidth == -1)
                            polygon.SetThickness(AnnotationSettings.Polygon.BorderWidth);
                        if (polygon.Color == Colors.Transparent)
                            polygon.SetColor(AnnotationSettings.Polygon.Color);
                        if (polygon.FillColor == Colors.Transparent)
                            polygon.SetFillColor(AnnotationSettings.Polygon.FillColor);
                        break;
                    }
                case StampAnnotation stamp:
                    if (stamp.Opacity == -1)
                        stamp.SetOpacity(AnnotationSettings.Stamp.Opacity);
                    break;
                case HighlightAnnotation highlight:
                    if (highlight.Opacity == -1)
                        highlight.SetOpacity(AnnotationSettings.Highlight.Opacity);
                    if (highlight.Color == Colors.Transparent)
                        highlight.SetColor(AnnotationSettings.Highlight.Color);
                    break;
                case UnderlineAnnotation underline:
                    if (underline.Opacity == -1)
                        underline.SetOpacity(AnnotationSettings.Underline.Opacity);
                    if (underline.Color == Colors.Transparent)
                        underline.SetColor(AnnotationSettings.Underline.Color);
                    break;
                case SquigglyAnnotation squiggly:
                    if (squiggly.Opacity == -1)
                        squiggly.SetOpacity(AnnotationSettings.Squiggly.Opacity);
                    if (squiggly.Color == Colors.Transparent)
                        squiggly.SetColor(AnnotationSettings.Squiggly.Color);
                    break;
                case StrikeOutAnnotation strikeOut:
                    if (strikeOut.Opacity == -1)
                        strikeOut.SetOpacity(AnnotationSettings.StrikeOut.Opacity);
                    if (strikeOut.Color == Colors.Transparent)
                        strikeOut.SetColor(AnnotationSettings.StrikeOut.Color);
                    break;
                case StickyNoteAnnotation stickyNote:
                    if (stickyNote.Opacity == -1)
                        stickyNote.SetOpacity(AnnotationSettings.StickyNote.Opacity);
                    if (stickyNote.Color == Colors.Transparent)
                        stickyNote.SetColor(AnnotationSettings.StickyNote.Color);
                    if (stickyNote.DateTime == string.Empty)
                    {
                        CultureInfo cultureInfo = CultureInfo.CurrentCulture;
                        string dateTimeFormat = cultureInfo.DateTimeFormat.ShortDatePattern + " " + cultureInfo.DateTimeFormat.ShortTimePattern;
                        stickyNote.DateTime = DateTime.Now.ToString(dateTimeFormat, cultureInfo);
                    }
                    break;
                case FreeTextAnnotation freeText:
                    if (freeText.Opacity == -1f)
                        freeText.SetOpacity(AnnotationSettings.FreeText.Opacity);
                    if (freeText.Color == Colors.Transparent)
                        freeText.Color = AnnotationSettings.FreeText.Color;
                    if (freeText.FontSize == 0d)
                        freeText.FontSize = AnnotationSettings.FreeText.FontSize;
                    if (freeText.FillColor == Colors.Transparent)
                        freeText.SetFillColor(AnnotationSettings.FreeText.FillColor);
                    if (freeText.BorderColor == Colors.Transparent)
                        freeText.BorderColor = AnnotationSettings.FreeText.BorderColor;
                    if (freeText.BorderWidth == -1f)
                        freeText.BorderWidth = AnnotationSettings.FreeText.BorderWidth;
                    break;
            }
        }

        /// <summary>
        /// Removes the specified annotation from the PDF document.
        /// </summary>
        /// <param name="annotation">The annotation instance to be removed.</param>
        public void RemoveAnnotation(Annotation annotation)
        {
            if (annotation != null && AnnotationSettings.CanEdit(annotation))
            {
                RemoveAnnotationWithoutNotification(annotation);
                OnAnnotationRemoved(annotation);
                if(RemoveAllAnnotationsCommand is Command command)
                    command.ChangeCanExecute();
            }
        }

        private void RemoveErasedInkAnnotation(Annotation annotation)
        {
            RemoveAnnotationWithoutNotification(annotation);
            AnnotationRemoved?.Invoke(this, new AnnotationEventArgs(annotation));
        }

        private void RemoveAnnotationWithoutNotification(Annotation annotation)
        {
            if (annotation.IsSelected)
                DeselectAnnotation(annotation);
            if (PageLayoutMode == PageLayoutMode.Continuous)
                DocumentView?.RemoveAnnotation(annotation);
            else
                SinglePageViewContainer?.RemoveAnnotation(annotation);

        }

        private void AddAnnotationWithoutNotification(Annotation annotation)
        {
            if(DocumentView == null)
                BackupAnnotation(annotation);
            if (PageLayoutMode == PageLayoutMode.Continuous)
                DocumentView?.AddAnnotation(annotation);
            else
                SinglePageViewContainer?.AddAnnotation(annotation);
        }

        /// <summary>
        /// Removes all annotations from the PDF document.
        /// Note: Annotations with `IsLocked` set to `true` will not be removed.
        /// </summary>
        public void RemoveAllAnnotations()
        {
            if (!AnnotationSettings.IsLocked)
            {
                List<Annotation> annotationList = Annotations.Where((annot) => AnnotationSettings.CanEdit(annot)).ToList(); ;
                if (annotationList.Count > 0)
                {
                    foreach (var annotation in annotationList)
                    {
                        RemoveAnnotationWithoutNotification(annotation);
                        AnnotationRemoved?.Invoke(this, new AnnotationEventArgs(annotation));
                    }
                    CheckChangeTrackerReady();
                    AnnotationAddRemoveCommand command = new AnnotationAddRemoveCommand(annotationList, AddAnnotations, RemoveAnnotations);
                    changeTracker?.RegisterChange(command);
                }
            }
        }

        private void AddAnnotations(List<Annotation> annotations)
        {
            foreach (var annotation in annotations)
            {
                AddAnnotationWithoutNotification(annotation);
            }
            CheckChangeTrackerReady();
            AnnotationAddRemoveCommand command = new AnnotationAddRemoveCommand(annotations, RemoveAnnotations, AddAnnotations);
            changeTracker?.RegisterChange(command);
        }

        private void RemoveAnnotations(List<Annotation> annotations)
        {
            if (!AnnotationSettings.IsLocked)
            {
                foreach (var annotation in annotations)
                {
                    RemoveAnnotation(annotation);
                }
                CheckChangeTrackerReady();
                AnnotationAddRemoveCommand command = new AnnotationAddRemoveCommand(annotations, AddAnnotations, RemoveAnnotations);
                changeTracker?.RegisterChange(command);
            }
        }

        internal Annotation SelectedAnnotation { get; private set; }

        /// <summary>
        /// Selects the specified annotation and scrolls it into view.
        /// </summary>
        /// <param name="annotation">The annotation instance to be selected.</param>
        public void SelectAnnotation(Annotation annotation)
        {
            if (annotation == SelectedAnnotation)
                return;

            if (SelectedAnnotation != null)
            {
                if (PageLayoutMode == PageLayoutMode.Continuous)
                    DocumentView?.DeselectAnnotation(SelectedAnnotation);
                else
                    SinglePageViewContainer?.DeselectAnnotation(SelectedAnnotation);
            }
            GoToPage(annotation.PageNumber);
            double annotationOffset = annotation.BoundingBox.Y * AnnotationConstants.PageSizeMultiplier - AnnotationConstants.SelectionBorderMargin;
            if (HorizontalOffset.HasValue && VerticalOffset.HasValue)
            {
                ScrollToOffset(HorizontalOffset.Value, VerticalOffset.Value + annotationOffset);
            }
            if (PageLayoutMode == PageLayoutMode.Continuous)
                DocumentView?.SelectAnnotation(annotation);
            else
                SinglePageViewContainer?.SelectAnnotation(annotation);
            SelectedAnnotation = annotation;
        }

        internal void OpenOrCloseAnnotationEditToolbar(Annotation selectedAnnotation, bool IsOpen)
        {
            if (selectedAnnotation is SquareAnnotation rectangle)
            {
                RenderToolbarView(RectangleEditToolbarViewMobile, IsOpen);
                SecondaryAnnotationToolbarViewModel.Color = rectangle.Color;
                SecondaryAnnotationToolbarViewModel.FillColor = rectangle.FillColor;
            }
            else if (selectedAnnotation is CircleAnnotation circle)
            {
                RenderToolbarView(CircleEditToolbarViewMobile, IsOpen);
                SecondaryAnnotationToolbarViewModel.Color = circle.Color;
                SecondaryAnnotationToolbarViewModel.FillColor = circle.FillColor;
            }
            else if (selectedAnnotation is LineAnnotation line)
            {
                if (line.LineEndingStyle == LineEndingStyle.None)
                    RenderToolbarView(LineEditToolbarViewMobile, IsOpen);
                else if (line.LineEndingStyle == LineEndingStyle.Open)
                    RenderToolbarView(ArrowEditToolbarViewMobile, IsOpen);
                SecondaryAnnotationToolbarViewModel.Color = line.Color;
            }
            else if (selectedAnnotation is PolygonAnnotation polygon)
            {
                RenderToolbarView(PolygonEditToolbarViewMobile, IsOpen);
                SecondaryAnnotationToolbarViewModel.Color = polygon.Color;
                SecondaryAnnotationToolbarViewModel.FillColor = polygon.FillColor;
            }
            else if (selectedAnnotation is PolylineAnnotation polyline)
            {
                RenderToolbarView(PolylineEditToolbarViewMobile, IsOpen);
                SecondaryAnnotationToolbarViewModel.Color = polyline.Color;
            }
            else if (selectedAnnotation is FreeTextAnnotation freeText)
            {
                RenderToolbarView(FreeTextEditToolbarViewMobile, IsOpen);
                SecondaryAnnotationToolbarViewModel.Color = freeText.BorderColor;
                SecondaryAnnotationToolbarViewModel.FillColor = freeText.FillColor;
            }
            else if (selectedAnnotation is InkAnnotation ink && !ink.IsSignature)
            {
                RenderToolbarView(InkEditToolbarViewMobile, IsOpen);
                SecondaryAnnotationToolbarViewModel.Color = ink.Color;
            }
            else if (selectedAnnotation is InkAnnotation signatureInk && signatureInk.IsSignature)
            {
                RenderToolbarView(InkEditToolbarViewMobile, IsOpen);
            }
            else if (selectedAnnotation is HighlightAnnotation highlight)
            {
                RenderToolbarView(HighlightEditToolbarViewMobile, IsOpen);
                SecondaryAnnotationToolbarViewModel.FillColor = highlight.Color;
            }
            else if (selectedAnnotation is UnderlineAnnotation underline)
            {
                RenderToolbarView(UnderlineEditToolbarViewMobile, IsOpen);
                SecondaryAnnotationToolbarViewModel.FillColor = underline.Color;
            }
            else if (selectedAnnotation is StrikeOutAnnotation strikeOut)
            {
                RenderToolbarView(StrikeOutEditToolbarViewMobile, IsOpen);
                SecondaryAnnotationToolbarViewModel.FillColor = strikeOut.Color;
            }
            else if (selectedAnnotation is SquigglyAnnotation squiggly)
            {
                RenderToolbarView(SquigglyEditToolbarViewMobile, IsOpen);
                SecondaryAnnotationToolbarViewModel.FillColor = squiggly.Color;
            }
            else if (selectedAnnotation is StickyNoteAnnotation stickyNote)
            {
                RenderToolbarView(StickyNoteEditToolbarViewMobile, IsOpen);
                SecondaryAnnotationToolbarViewModel.FillColor = stickyNote.Color;
            }
            else if (selectedAnnotation is StampAnnotation stamp && !stamp.IsSignature)
            {
                RenderToolbarView(StampEditToolbarViewMobile, IsOpen);
            }
            else if (selectedAnnotation is StampAnnotation signatureStamp && signatureStamp.IsSignature)
            {
                RenderToolbarView(StampEditToolbarViewMobile, IsOpen);
            }
            else if (selectedAnnotation == null && previousToolbar != null && AnnotationMode == AnnotationMode.None)
            {
                previousToolbar.IsVisible = false;
            }
        }

        internal void OnAnnotationSelected(Annotation annotation)
        {
            AnnotationSelected?.Invoke(this, new AnnotationEventArgs(annotation));
        }

        /// <summary>
        /// Deselects the specified annotation.
        /// </summary>
        /// <param name="annotation">The annotation instance to be deselected.</param>
        public void DeselectAnnotation(Annotation annotation)
        {
            if (PageLayoutMode == PageLayoutMode.Continuous)
                DocumentView?.DeselectAnnotation(annotation);
            else
                SinglePageViewContainer?.DeselectAnnotation(annotation);
            OpenOrCloseAnnotationEditToolbar(annotation, false);
            if (annotation == SelectedAnnotation)
                SelectedAnnotation = null;
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (m_textInfoManager == null) return;
            if (SearchToolbarViewMobile is SearchToolbar s)
            {
                s.HideSearchToolbar();
            }
            TextInfoManager textInfoManager = sender as TextInfoManager;

            if (textInfoManager != null)
            {
                TextSelectionChangedEventArgs selectionChangedEventArgs = new(textInfoManager.SelectedText.ToString(), textInfoManager.CurrentSelectionPageNumber);

                if (TextSelectionChanged != null)
                {

                    List<Rect> selectedTextLineBounds = textInfoManager.SelectedTextLineBoundsInPixels;
                    if (selectedTextLineBounds != null && selectedTextLineBounds.Count > 0 && m_documentManager != null)
                    {
                        for (int i = 0; i < selectedTextLineBounds.Count; i++)
                        {
                            selectionChangedEventArgs.SelectedTextLineBounds.Add(m_documentManager.ConvertClientPageRectToPdfPageRect(selectedTextLineBounds[i], textInfoManager.CurrentSelectionPageNumber - 1));
                        }
                    }
                    TextSelectionChanged.Invoke(this, selectionChangedEventArgs);
                }

                if (AnnotationMode == AnnotationMode.Highlight)
                {
                    AddTextMarkupAnnotation(TextMarkupAnnotationType.Highlight);
                    selectionChangedEventArgs.Handled = true;
                }
                else if (AnnotationMode == AnnotationMode.Underline)
                {
                    AddTextMarkupAnnotation(TextMarkupAnnotationType.Underline);
                    selectionChangedEventArgs.Handled = true;
                }
                else if (AnnotationMode == AnnotationMode.StrikeOut)
                {
                    AddTextMarkupAnnotation(TextMarkupAnnotationType.StrikeOut);
                    selectionChangedEventArgs.Handled = true;
                }
                else if (AnnotationMode == AnnotationMode.Squiggly)
                {
                    AddTextMarkupAnnotation(TextMarkupAnnotationType.Squiggly);
                    selectionChangedEventArgs.Handled = true;
                }

                if (this.PageLayoutMode.Equals(PageLayoutMode.Continuous))
                {
                    DocumentView?.SetFlowDirection(FlowDirection);
                    DocumentView?.ShowContextMenu(selectionChangedEventArgs);
                }
                else
                {
                    SinglePageViewContainer?.SetFlowDirection(FlowDirection);
                    SinglePageViewContainer?.ShowContextMenu(selectionChangedEventArgs);
                }
            }
        }
#endregion

    #region SinglePageView ViewMode Methods
        /// <summary>
        /// Navigates to the first page.
        /// </summary>
        public void GoToFirstPage()
        {
            GoToPage(1);
            if (PageLayoutMode == PageLayoutMode.Single && SinglePageViewContainer != null)
            {
                SinglePageViewContainer.ResetZoomState(this.PageNumber);
            }
        }

        /// <summary>
        /// Navigates to the last page.
        /// </summary>
        public void GoToLastPage()
        {
            GoToPage(this.PageCount);
            if (PageLayoutMode == PageLayoutMode.Single && SinglePageViewContainer != null)
            {
                SinglePageViewContainer.ResetZoomState(this.PageNumber);
            }
        }

        /// <summary>
        /// Navigates to the previous page.
        /// </summary>
        public void GoToPreviousPage()
        {
            if (PageLayoutMode == PageLayoutMode.Continuous)
                GoToPage(PageNumber - 1);
            else if (PageLayoutMode == PageLayoutMode.Single)
                GoToPreviousPageInSinglePageViewMode();
        }

        /// <summary>
        /// Navigates to the next page.
        /// </summary>
        public void GoToNextPage()
        {
            if (this.PageLayoutMode == PageLayoutMode.Continuous)
                GoToPage(PageNumber + 1);
            else if (this.PageLayoutMode == PageLayoutMode.Single)
                GoToNextPageInSinglePageViewMode();
        }

        private async void GoToNextPageInSinglePageViewMode()
        {
            if (SinglePageViewContainer != null)
                await SinglePageViewContainer.GoToNextPage((float)SinglePageViewContainer.TranslationX);
        }


        private async void GoToPreviousPageInSinglePageViewMode()
        {
            if (SinglePageViewContainer != null)
                await SinglePageViewContainer.GoToPreviousPage((float)SinglePageViewContainer.TranslationX);
        }

        #endregion

        #region ContinuousPageView ViewMode Methods

        /// <summary>
        /// Navigates to the given custom bookmark.
        /// </summary>
        /// <param name="customBookmark">A bookmark to represent the desired position within the document.</param>
        public void GoToBookmark(Bookmark customBookmark)
        {
            GoToPage(customBookmark.PageNumber);
        }
#endregion

    #region ToolbarMethods
        /// <summary>
        /// Invoked to print the PDF document.
        /// </summary>
        public void PrintDocument()
        {
            MemoryStream stream = new();
            annotationsLoader?.SaveDocumentForPrinting(stream);
            if (stream.Length != 0)
            {
#if ANDROID
                printService ??= new PrintService();
                printService.Print(stream, Window.Handler, PageCount);
#else
                // Off Android the document is handed to the system's PDF handler, which prints it.
                string path = System.IO.Path.Combine(FileSystem.CacheDirectory, "SfPdfViewerPrint.pdf");
                File.WriteAllBytes(path, stream.ToArray());
                _ = Launcher.Default.OpenAsync(new OpenFileRequest("Print", new ReadOnlyFile(path, "application/pdf")));
#endif
            }
        }
        #endregion

        #region Save Document

        /// <summary>
        /// Saves the current state of the PDF document including annotations and form field values to the specified stream.
        /// </summary>
        /// <param name="outputStream">The output stream where the updated <see langword="PDF" /> document will be saved.</param>
        public void SaveDocument(Stream outputStream)
        {
            annotationsLoader?.Save(outputStream);
        }

        /// <summary>
        /// Asynchronously saves the current state of the PDF document including annotations and form field values to the specified stream.
        /// </summary>
        /// <param name="outputStream">The output stream where the updated <see langword="PDF" /> document will be saved.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the save operation if needed.</param>
        /// <returns>The updated <see langword="PDF" /> document with annotations reflected in the specified output stream.</returns>
        public async Task SaveDocumentAsync(Stream outputStream, CancellationToken cancellationToken = default)
        {
            await Task.Run(() =>
            {
                annotationsLoader?.Save(outputStream, cancellationToken);
            });
        }

        #endregion

        #region Import and Export
        /// <summary>
        /// Import annotations from a stream containing annotation data in the specified format.
        /// </summary>
        /// <param name="annotationDataStream">The <see cref="Stream" /> from which annotations will be imported.</param>
        /// <param name="annotationDataFormat">Specifies the format of the annotation data.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the awaited task.</param>
        public async Task ImportAnnotationsAsync(Stream annotationDataStream, AnnotationDataFormat annotationDataFormat, CancellationToken cancellationToken = default)
        {
            await Task.Run(() =>
            {
                List<Annotation> annotations = annotationsLoader?.ImportAndGetAnnotations(annotationDataStream, annotationDataFormat, cancellationToken);
                if (annotations != null && annotations.Any() && !cancellationToken.IsCancellationRequested)
                    AddAnnotations(annotations);
            });
        }

        /// <summary>
        /// Exports all annotations, or optionally a specified subset, to a stream in the given format.
        /// </summary>
        /// <param name="stream">The <see cref="Stream" /> to which the annotations will be exported.</param>
        /// <param name="dataFormat">Specifies the format in which annotations will be exported.</param>
        /// <param name="annotations">Optional. A list of specific annotations to be exported. If <see langword="null"/>, all unlocked annotations will be exported.</param>
        public void ExportAnnotations(Stream stream, AnnotationDataFormat dataFormat, List<Annotation> annotations = null)
        {
            annotationsLoader?.ExportAnnotations(stream, dataFormat, CancellationToken.None, annotations);
        }

        /// <summary>
        /// Asynchronously exports all annotations, or optionally a specified subset, to a stream in the given format.
        /// </summary>
        /// <param name="stream">The <see cref="Stream" /> to which the annotations will be exported.</param>
        /// <param name="dataFormat">Specifies the format in which annotations will be exported.</param>
        /// <param name="annotations">Optional. A list of specific annotations to be exported. If <see langword="null"/>, all unlocked annotations will be exported.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the awaited task.</param>
        public async Task ExportAnnotationsAsync(Stream stream, AnnotationDataFormat dataFormat, List<Annotation> annotations = null, CancellationToken cancellationToken = default)
        {
            await Task.Run(() =>
            {
                annotationsLoader?.ExportAnnotations(stream, dataFormat, cancellationToken, annotations);
            });
        }

        /// <summary>
        /// Exports all form fields in the document to a stream in the given format.
        /// </summary>
        /// <param name="stream">The <see cref="Stream" /> to which the <see cref="FormField" /> values will be exported.</param>
        /// <param name="dataFormat">Specifies the format in which <see cref="FormField" /> values will be exported.</param>
        public void ExportFormData(Stream stream, DataFormat dataFormat)
        {
            annotationsLoader?.ExportFormData(stream, dataFormat, CancellationToken.None);
        }

        /// <summary>
        /// Asynchronously exports all form fields in the document to a stream in the given format.
        /// </summary>
        /// <param name="stream">The <see cref="Stream" /> to which the <see cref="FormField" /> values will be exported.</param>
        /// <param name="dataFormat">Specifies the format in which <see cref="FormField" /> values will be exported.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the awaited task.</param>
        public async Task ExportFormDataAsync(Stream stream, DataFormat dataFormat, CancellationToken cancellationToken = default)
        {
            await Task.Run(() =>
            {
                annotationsLoader?.ExportFormData(stream, dataFormat, cancellationToken);
            });
        }

        /// <summary>
        /// Import annotations from a stream containing annotation data in the specified format.
        /// </summary>
        /// <param name="stream">The <see cref="Stream" /> from which annotations will be imported.</param>
        /// <param name="annotationDataFormat">Specifies the format of the annotation data.</param>
        public void ImportAnnotations(Stream stream, AnnotationDataFormat annotationDataFormat)
        {
            var annotations = annotationsLoader?.ImportAndGetAnnotations(stream, annotationDataFormat, CancellationToken.None);
            if (annotations != null && annotations.Any())
                AddAnnotations(annotations);
        }

        /// <summary>
        /// Imports form data in the specified format and updates the PDF document.
        /// </summary>
        /// <param name="stream">The input data stream containing form data.</param>
        /// <param name="dataFormat">Specifies the format of the data.</param>
        /// <param name="continueImportOnError">Indicates whether data import should continue even if an error occurs.</param>
        public void ImportFormData(Stream stream, DataFormat dataFormat, bool continueImportOnError = false)
        {
            ImportFormData(stream, dataFormat, continueImportOnError, CancellationToken.None);
        }
        #endregion
    }
#endif
}
