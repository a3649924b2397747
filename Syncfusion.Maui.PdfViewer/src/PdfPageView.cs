using Syncfusion.Maui.Core.Internals;
using Syncfusion.Pdf;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// One page of the document: the rendered page image, its annotation layer (annotations and form fields),
    /// link areas, search and selection highlights. Positions are layout units (page points times the page size
    /// multiplier); the page's own origin is its top-left corner.
    /// </summary>
    internal class PdfPageView : AbsoluteLayout
    {
        private ViewportManager viewportManager;
        private PdfDocumentManager documentManager;
        private TextInfoManager textInfoManager;
        private AnnotationsLoader annotationsLoader;
        private PdfPageContentView content;
        private AnnotationContainerExt annotationContainer;
        private ActivityIndicator busyIndicator;
        private CancellationTokenSource renderCancellation;
        private readonly List<BoxView> searchRectangles = new();
        private readonly List<BoxView> selectionRectangles = new();
        private SelectionEndHelper selectionEnds;
        private TextSelectionContextMenu contextMenu;
        private bool searchRestricted;

        internal PdfPageView()
        {
            IsClippedToBounds = true;
            BackgroundColor = Colors.White;
        }

        /// <summary>The 1-based page number.</summary>
        internal int PageNumber { get; set; }

        internal PdfPageRotateAngle PdfPageRotateAngle { get; set; }

        /// <summary>True once the page image has been rendered.</summary>
        internal bool IsContentRendered { get; private set; }

        internal bool IsZoomStarted { get; set; }

        internal bool IsSinglePageSwipeStarted { get; set; }

        /// <summary>True when the zoomed page is so much larger than the viewport that only the visible region is rendered sharp.</summary>
        internal bool IsViewportRenderingRequired => viewportManager?.IsViewportRenderingRequired(PageNumber - 1) ?? false;

        /// <summary>The image view of the rendered page.</summary>
        internal PdfPageContentView Content => content;

        internal AnnotationContainerExt AnnotationContainer => annotationContainer;

        internal event EventHandler<EventArgs> ContentRendered;

        internal void AssignViewportManager(ViewportManager manager) => viewportManager = manager;

        internal void AssignDocumentManager(PdfDocumentManager manager) => documentManager = manager;

        internal void AssignTextInfoManager(TextInfoManager manager) => textInfoManager = manager;

        internal void AssignAnnotationsLoader(AnnotationsLoader loader) => annotationsLoader = loader;

        internal void SetTextInfoManager()
        {
            if (textInfoManager == null && documentManager?.TextInfoManager != null)
                textInfoManager = documentManager.TextInfoManager;
        }

        /// <summary>Size of the page in layout units.</summary>
        internal Size PageSize
        {
            get
            {
                if (viewportManager?.PagesBoundsInfo != null && viewportManager.PagesBoundsInfo.TryGetValue(PageNumber - 1, out Rect bounds))
                    return bounds.Size;
                return new Size(Math.Max(0, Width), Math.Max(0, Height));
            }
        }

        internal void StartShowBusy()
        {
            if (busyIndicator == null)
            {
                busyIndicator = new ActivityIndicator { IsRunning = true, WidthRequest = 32, HeightRequest = 32 };
                AbsoluteLayout.SetLayoutFlags(busyIndicator, Microsoft.Maui.Layouts.AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(busyIndicator, new Rect(0.5, 0.5, 32, 32));
            }
            if (busyIndicator.Parent == null)
                Children.Add(busyIndicator);
            busyIndicator.IsRunning = true;
        }

        private void StopShowBusy()
        {
            if (busyIndicator != null)
            {
                busyIndicator.IsRunning = false;
                Children.Remove(busyIndicator);
            }
        }

        /// <summary>Renders the page image at the current zoom (on a background task) and shows it.</summary>
        internal void RenderContent()
        {
            _ = RenderContentAsync();
        }

        /// <summary>Renders the page image at the current zoom and shows it; the content rendered event follows.</summary>
        internal async Task RenderContentAsync()
        {
            var manager = documentManager?.PageContentManager;
            if (manager == null || PageNumber < 1)
                return;
            renderCancellation?.Cancel();
            var cancellation = renderCancellation = new CancellationTokenSource();
            Size size = PageSize;
            double zoom = Math.Max(0.1, viewportManager?.ZoomFactor ?? 1);
            Stream image;
            try
            {
                image = await manager.GetPageAsync(PageNumber - 1, size, zoom, cancellation.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return;
            }
            if (image == null || cancellation.IsCancellationRequested)
                return;
            DispatcherUtils.Dispatch(this, () => ShowContent(image, size));
        }

        /// <summary>Renders only the visible part of the page, sharp at the current zoom.</summary>
        internal void RenderViewportRegion()
        {
            if (viewportManager?.CurrentViewportInfo == null || !viewportManager.CurrentViewportInfo.TryGetValue(PageNumber - 1, out Rect region))
            {
                RenderContent();
                return;
            }
            var manager = documentManager?.PageContentManager;
            if (manager == null)
                return;
            double factor = documentManager.PageSizeMultiplier;
            var pageRegion = new Rect(region.X / factor, region.Y / factor, region.Width / factor, region.Height / factor);
            double zoom = viewportManager.ZoomFactor;
            _ = Task.Run(async () =>
            {
                var image = await manager.GetPageRegionAsync(PageNumber - 1, pageRegion, zoom * factor);
                if (image != null)
                    DispatcherUtils.Dispatch(this, () => ShowContent(image, PageSize));
            });
        }

        private void ShowContent(Stream image, Size size)
        {
            if (content == null)
            {
                content = new PdfPageContentView { Aspect = Aspect.Fill };
                Children.Insert(0, content);
            }
            AbsoluteLayout.SetLayoutBounds(content, new Rect(0, 0, size.Width, size.Height));
            content.SetSource(image);
            image.Dispose();
            IsContentRendered = true;
            StopShowBusy();
            EnsureAnnotationContainer();
            // The page's text is read (in the background, once) so that it can be selected.
            SetTextInfoManager();
            if (textInfoManager != null && textInfoManager.EnableTextSelection)
                textInfoManager.StoreTextAsync(PageNumber);
            InvokeContentRendered();
        }

        internal void InvokeContentRendered() => ContentRendered?.Invoke(this, EventArgs.Empty);

        /// <summary>Drops the page image (the page is out of view).</summary>
        internal void RemoveContent()
        {
            renderCancellation?.Cancel();
            content?.DisposeSource();
            IsContentRendered = false;
        }

        /// <summary>Renders the page image again (after a zoom or a change of the document).</summary>
        internal void RefreshContent()
        {
            RemoveContent();
            RenderContent();
        }

        #region Annotations and form fields

        /// <summary>
        /// A selected annotation was dragged (moved or resized) on the page: the annotation takes the new place (page
        /// units), which records the change for undo and is saved with the document.
        /// </summary>
        private void OnAnnotationViewMoved(object sender, Syncfusion.Maui.Core.Annotations.AnnotationViewMovedEventArgs e)
        {
            if (e.View is not IAnnotationView { Annotation: { } annotation } || e.OldBounds.Width <= 0 || e.OldBounds.Height <= 0)
                return;
            double factor = documentManager?.PageSizeMultiplier ?? 1;
            RectF box = annotation.BoundingBox;
            float sx = (float)(e.NewBounds.Width / e.OldBounds.Width), sy = (float)(e.NewBounds.Height / e.OldBounds.Height);
            var moved = new RectF(box.X + (float)((e.NewBounds.X - e.OldBounds.X) / factor), box.Y + (float)((e.NewBounds.Y - e.OldBounds.Y) / factor), box.Width * sx, box.Height * sy);
            PointF Map(PointF p) => new PointF(moved.X + (p.X - box.X) * sx, moved.Y + (p.Y - box.Y) * sy);
            switch (annotation)
            {
                case InkAnnotation ink:
                    ink.Bounds = moved;
                    break;
                case LineAnnotation line:
                    var ends = new[] { Map(new PointF(line.Points[0], line.Points[1])), Map(new PointF(line.Points[2], line.Points[3])) };
                    line.Points = new[] { ends[0].X, ends[0].Y, ends[1].X, ends[1].Y };
                    line.SetBounds(moved);
                    break;
                case PolygonAnnotation polygon:
                    polygon.Points = polygon.Points.Select(Map).ToList();
                    polygon.SetBounds(moved);
                    break;
                case PolylineAnnotation polyline:
                    polyline.Points = polyline.Points.Select(Map).ToList();
                    polyline.SetBounds(moved);
                    break;
                case ShapeAnnotation shape:
                    shape.Bounds = moved;
                    break;
                case StampAnnotation stamp:
                    stamp.Bounds = moved;
                    break;
                case FreeTextAnnotation freeText:
                    freeText.Bounds = moved;
                    break;
                case StickyNoteAnnotation note:
                    note.Position = new PointF(moved.X, moved.Y);
                    break;
            }
        }

        /// <summary>
        /// Ink was rubbed out on the page: the ink annotation takes the remaining strokes (page units), the change is
        /// reported (for undo), and an ink with nothing left is removed.
        /// </summary>
        private void OnInkErased(object sender, Syncfusion.Maui.Core.Annotations.InkErasedEventArgs e)
        {
            if (e.View is not IAnnotationView { Annotation: InkAnnotation ink })
                return;
            double factor = documentManager?.PageSizeMultiplier ?? 1;
            ink.SetRotatedPointsCollection(e.NewPointsCollection.Select(stroke => stroke.Select(v => (float)(v / factor)).ToList()).ToList());
            annotationsLoader?.OnInkErased(e);
            if (ink.PointsCollection.Count == 0)
            {
                Element parent = Parent;
                while (parent != null && parent is not SfPdfViewer)
                    parent = parent.Parent;
                (parent as SfPdfViewer)?.RemoveAnnotation(ink);
            }
        }

        /// <summary>
        /// A tap on the page while a created signature waits to be placed: the signature goes there. The tap is in
        /// page view units; the loader takes the place in page points over the zoom factor (it scales by the zoom).
        /// </summary>
        private void OnTapToAddSignature(object sender, TapEventArgs e)
        {
            double factor = (documentManager?.PageSizeMultiplier ?? 1) * AnnotationConstants.ZoomFactor;
            if (factor <= 0)
                return;
            annotationsLoader?.OnTapToAddSignature(PageNumber, new Syncfusion.Drawing.PointF((float)(e.TapPoint.X / factor), (float)(e.TapPoint.Y / factor)));
        }

        /// <summary>An annotation selected on the page (a tap) is reported: the viewer takes it as its selection and opens its edit toolbar.</summary>
        private void OnAnnotationSelectionChanged(object sender, EventArgs e)
        {
            if (annotationContainer?.SelectedAnnotationView is IAnnotationView { Annotation: { } annotation })
                annotationsLoader?.OnAnnotationSelected(new AnnotationEventArgs(annotation));
        }

        private AnnotationContainerExt EnsureAnnotationContainer()
        {
            if (annotationContainer == null && annotationsLoader?.Settings != null)
            {
                annotationContainer = new AnnotationContainerExt(PageNumber, annotationsLoader.Settings);
                annotationContainer.OnTapToAddSignature += OnTapToAddSignature;
                annotationContainer.InkErased += OnInkErased;
                annotationContainer.SelectedViewMoved += OnAnnotationViewMoved;
                annotationContainer.SelectionChanged += OnAnnotationSelectionChanged;
                if (viewportManager != null)
                    annotationContainer.AssignViewportManager(viewportManager);
                Size size = PageSize;
                AbsoluteLayout.SetLayoutBounds(annotationContainer, new Rect(0, 0, size.Width, size.Height));
                Children.Add(annotationContainer);
                annotationContainer.SetAnnotationMode(annotationsLoader.AnnotationMode, annotationsLoader.UnconfirmedInks?.LastOrDefault(i => i.PageNumber == PageNumber));
            }
            return annotationContainer;
        }

        /// <summary>Shows the annotation on the page (once).</summary>
        internal void AddOrQueueAnnotation(Annotation annotation)
        {
            var container = EnsureAnnotationContainer();
            if (annotation != null && container != null && container.GetAnnotationView(annotation) == null)
                container.AddAnnotation(annotation);
        }

        /// <summary>Shows the form field widget on the page (once).</summary>
        internal void AddOrQueueFormWidget(Widget widget)
        {
            var container = EnsureAnnotationContainer();
            if (widget != null)
                container?.AddFormWidget(widget);
        }

        internal void UpdateAnnotationView(Annotation annotation, string propertyToUpdate) => annotationContainer?.UpdateAnnotationView(annotation, propertyToUpdate);

        internal void SelectAnnotation(Annotation annotation) => annotationContainer?.SelectAnnotation(annotation);

        internal void DeselectAnnotation(Annotation annotation) => annotationContainer?.DeselectAnnotation(annotation);

        internal void RemoveAnnotation(Annotation annotation) => annotationContainer?.RemoveAnnotation(annotation);

        internal void EraseInkPoints(Annotation annotation, Syncfusion.Drawing.PointF touchPoint, float eraserThickness)
            => annotationContainer?.EraseInk(annotation, new PointF(touchPoint.X, touchPoint.Y), eraserThickness);

        internal void EraseInkPoints(Annotation annotation, PointF touchPoint, float eraserThickness) => annotationContainer?.EraseInk(annotation, touchPoint, eraserThickness);

        /// <summary>The eraser's thickness changed: the eraser pointer is drawn again at the new size.</summary>
        internal void UpdateInkEraserThickness()
        {
            if (annotationContainer?.InkEraserView != null && annotationsLoader?.Settings != null)
            {
                annotationContainer.InkEraserView.Thickness = annotationsLoader.Settings.InkEraser.Thickness;
                annotationContainer.InkEraserView.InvalidateDrawable();
            }
        }

        internal void ResetInkCanvas() => annotationContainer?.ResetInkCanvas();

        internal AnnotationMode GetAnnotationMode() => annotationsLoader?.AnnotationMode ?? AnnotationMode.None;

        /// <summary>Drops the annotation layer (it is built again with the page's annotations when shown).</summary>
        internal void ClearAnnotationContainerInstance()
        {
            if (annotationContainer != null)
            {
                Children.Remove(annotationContainer);
                annotationContainer = null;
            }
        }

        #endregion

        #region Taps

        /// <summary>A tap on the page: a link under it is followed (returns true); otherwise the page tap is reported.</summary>
        internal bool OnTapped(TapEventArgs e)
        {
            var link = Children.OfType<LinkView>().FirstOrDefault(l => l.IsVisible && AbsoluteLayout.GetLayoutBounds(l).Contains(e.TapPoint));
            if (link != null)
            {
                annotationsLoader?.OnLinkTapped(link);
                return true;
            }
            annotationsLoader?.OnPageTapped(this);
            return false;
        }

        /// <summary>A long press selects the word under it; the selection is then reported (highlights, menu, event).</summary>
        internal void OnLongPress(LongPressEventArgs e)
        {
            if (textInfoManager == null || !textInfoManager.EnableTextSelection)
                return;
            textInfoManager.SelectWord(PageNumber, e.TouchPoint);
            if (textInfoManager.CurrentSelectionPageNumber == PageNumber && textInfoManager.SelectedText.Length > 0)
                textInfoManager.InformSelectionChanged();
        }

        /// <summary>An annotation drawn on the page (ink or shape; its view is on the page already) joins the document.</summary>
        internal void OnAnnotationDrawn(Annotation annotation) => annotationsLoader?.OnAnnotationAdded(annotation);

        internal void OnFormFieldTapped(Widget widget) => annotationsLoader?.OnFormFieldTapped(widget);

        internal void OnStickyNoteDoubleTapped(Annotation annotation) => annotationsLoader?.OnStickyNoteDoubleTapped(annotation);

        internal void OnFreeTextDoubleTapped(Annotation annotation) => annotationsLoader?.OnFreeTextDoubleTapped(annotation);

        #endregion

        #region Search and selection

        internal bool IsSearchInProgress() => !searchRestricted && searchRectangles.Count > 0;

        /// <summary>Stops (or allows) search highlights reacting to touches while annotating.</summary>
        internal void RestrictSearchProcess(bool restrict) => searchRestricted = restrict;

        /// <summary>Highlights the search matches (page layout rectangles).</summary>
        internal void AddSearchHighlights(List<Rect> matchRectangles, Color color)
        {
            ClearSearchRectangles();
            foreach (var rect in matchRectangles ?? new List<Rect>())
            {
                var box = new BoxView { Color = color, InputTransparent = true };
                AbsoluteLayout.SetLayoutBounds(box, rect);
                searchRectangles.Add(box);
                Children.Add(box);
            }
        }

        /// <summary>Colours one match (the current one).</summary>
        internal void ChangeMatchColor(int index, Color color)
        {
            if (index >= 0 && index < searchRectangles.Count)
                searchRectangles[index].Color = color;
        }

        internal void ClearSearchRectangles()
        {
            foreach (var box in searchRectangles)
                Children.Remove(box);
            searchRectangles.Clear();
        }

        /// <summary>Highlights the selected text lines (page layout rectangles).</summary>
        internal void AddSelectionHighlights(List<Rect> lineBounds)
        {
            ClearSelectionRectangles();
            foreach (var rect in lineBounds ?? new List<Rect>())
            {
                var box = new BoxView { Color = Color.FromRgba(0, 120, 215, 0.3), InputTransparent = true };
                AbsoluteLayout.SetLayoutBounds(box, rect);
                selectionRectangles.Add(box);
                Children.Add(box);
            }
        }

        internal void ClearSelectionRectangles()
        {
            foreach (var box in selectionRectangles)
                Children.Remove(box);
            selectionRectangles.Clear();
        }

        /// <summary>Shows the selection's end handles.</summary>
        internal void AddSelectionEnds(SelectionEndHelper helper)
        {
            RemoveSelectionEnds();
            selectionEnds = helper;
            if (helper?.StartSelectionBubble != null && helper.StartSelectionBubble.Parent == null)
            {
                AbsoluteLayout.SetLayoutBounds(helper.StartSelectionBubble, helper.StartSelectionEndBounds);
                Children.Add(helper.StartSelectionBubble);
            }
            if (helper?.EndSelectionBubble != null && helper.EndSelectionBubble.Parent == null)
            {
                AbsoluteLayout.SetLayoutBounds(helper.EndSelectionBubble, helper.EndSelectionEndBounds);
                Children.Add(helper.EndSelectionBubble);
            }
        }

        internal void RemoveSelectionEnds()
        {
            if (selectionEnds?.StartSelectionBubble != null)
                Children.Remove(selectionEnds.StartSelectionBubble);
            if (selectionEnds?.EndSelectionBubble != null)
                Children.Remove(selectionEnds.EndSelectionBubble);
            selectionEnds = null;
        }

        /// <summary>Shows the copy and markup menu above the selection.</summary>
        internal void ShowContextMenu()
        {
            if (textInfoManager == null || textInfoManager.SelectedTextLineBoundsInPixels.Count == 0)
                return;
            contextMenu ??= new TextSelectionContextMenu();
            Rect first = textInfoManager.SelectedTextLineBoundsInPixels[0];
            AbsoluteLayout.SetLayoutBounds(contextMenu, new Rect(first.X, Math.Max(0, first.Y - 48), -1, -1));
            if (contextMenu.Parent == null)
                Children.Add(contextMenu);
        }

        internal void ClearContextMenu()
        {
            if (contextMenu != null)
            {
                Children.Remove(contextMenu);
                contextMenu.Clear();
                contextMenu = null;
            }
        }

        #endregion

        /// <summary>Releases the page's content and layers.</summary>
        internal void Unload()
        {
            RemoveContent();
            ClearSearchRectangles();
            ClearSelectionRectangles();
            RemoveSelectionEnds();
            ClearContextMenu();
            ClearAnnotationContainerInstance();
            StopShowBusy();
            Children.Clear();
            content = null;
        }

        internal void Dispose()
        {
            Unload();
            ContentRendered = null;
            viewportManager = null;
            documentManager = null;
            textInfoManager = null;
            annotationsLoader = null;
        }
    }
}
