/*
 * Keeps the page views of a continuously laid-out document on an absolute-layout canvas sized to
 * the whole document. Events from the viewport manager drive it: PagesRequested creates a page
 * view at its layout bounds for each wanted page and disposes those no longer wanted, while
 * PageContentsRequested and ZoomEnded render page content. Each page is given its search and
 * selection highlights once it finishes rendering. Annotation calls go to the page view holding
 * the annotation, found in the pages dictionary, so pages out of view are skipped. Handlers for
 * search, selection and viewport events dispatch their view changes to the UI thread.
 */
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The pages of the document in continuous layout: a canvas of the document's size on which a page view is
    /// placed, at its layout bounds, for each page in or near the viewport. Pages leaving the viewport are removed;
    /// pages entering it are created and rendered. Search matches and the text selection are drawn on the pages.
    /// </summary>
    internal class PdfDocumentView : AbsoluteLayout
    {
        private ViewportManager viewportManager;
        private PdfDocumentManager documentManager;
        private AnnotationsLoader annotationsLoader;
        private TextInfoManager textInfoManager;
        private TextSearchManager textSearchManager;
        private SelectionEndHelper selectionEndHelper;
        /// <summary>
        /// Keyed by zero-based page index, while PdfPageView.PageNumber is one-based: key 0 holds
        /// the page with PageNumber 1.
        /// </summary>
        private readonly Dictionary<int, PdfPageView> pages = new();

        internal PdfDocumentView()
        {
            // Anchors at the top-left so that scaling and translating the canvas pivot on its
            // origin.
            AnchorX = 0;
            AnchorY = 0;
        }

        /// <summary>The page views now on the canvas, by page index.</summary>
        internal IReadOnlyDictionary<int, PdfPageView> Pages => pages;

        /// <summary>Set when the device turned: all pages are rendered again at the next refresh.</summary>
        internal bool RerenderRequiredOnOrientaitonChange { get; set; }

        /// <summary>
        /// Handlers are removed from the previous manager before being added to the new one, so
        /// only the current manager drives the view; passing null only unhooks them.
        /// </summary>
        internal void AssignViewportManager(ViewportManager manager)
        {
            if (viewportManager != null)
            {
                viewportManager.PagesRequested -= OnPagesRequested;
                viewportManager.PageContentsRequested -= OnPageContentsRequested;
                viewportManager.ZoomEnded -= OnZoomEnded;
            }
            viewportManager = manager;
            if (viewportManager != null)
            {
                viewportManager.PagesRequested += OnPagesRequested;
                viewportManager.PageContentsRequested += OnPageContentsRequested;
                viewportManager.ZoomEnded += OnZoomEnded;
            }
        }

        internal void AssignDocumentManager(PdfDocumentManager manager) => documentManager = manager;

        internal void AssignAnnotationsLoader(AnnotationsLoader loader) => annotationsLoader = loader;

        /// <summary>
        /// Pages already on the canvas get the new manager here; pages created later get it in
        /// UpdatePages.
        /// </summary>
        internal void AssignTextInfoManager(TextInfoManager manager)
        {
            textInfoManager = manager;
            foreach (var page in pages.Values)
                page.AssignTextInfoManager(manager);
        }

        /// <summary>
        /// CurrentMatchChanged gets two handlers: one redraws the highlights and one scrolls to the
        /// match. Passing null unhooks all three handlers and drops the manager.
        /// </summary>
        internal void AssignTextSearchManager(TextSearchManager manager)
        {
            if (textSearchManager != null)
            {
                textSearchManager.SearchEnded -= OnSearchChanged;
                textSearchManager.CurrentMatchChanged -= OnSearchChanged;
                textSearchManager.CurrentMatchChanged -= OnCurrentMatchChanged;
            }
            textSearchManager = manager;
            if (textSearchManager != null)
            {
                textSearchManager.SearchEnded += OnSearchChanged;
                textSearchManager.CurrentMatchChanged += OnSearchChanged;
                textSearchManager.CurrentMatchChanged += OnCurrentMatchChanged;
            }
        }

        /// <summary>Sizes the canvas to the laid-out document (all pages stacked).</summary>
        internal void SizeTo(double width, double height)
        {
            WidthRequest = width;
            HeightRequest = height;
        }

        /// <summary>Adds the page views of the pages in the viewport and drops the others.</summary>
        private void OnPagesRequested(object sender, PagesChangedEventArgs e)
        {
            // The page list is copied before dispatching because the update runs later on the UI
            // thread. A null event or list gives an empty list, which removes every page. Handled
            // is set at once, before the dispatched update runs.
            var wanted = e?.CurrentPages?.ToList() ?? new List<int>();
            DispatcherUtils.Dispatch(this, () => UpdatePages(wanted));
            if (e != null)
                e.Handled = true;
        }

        /// <summary>
        /// Does nothing until page bounds are known. Example: with pages 3, 4 and 5 shown and 4, 5
        /// and 6 wanted, page 3 is disposed and removed, 4 and 5 stay, and 6 is created if its
        /// bounds exist.
        /// </summary>
        internal void UpdatePages(List<int> wanted)
        {
            if (viewportManager?.PagesBoundsInfo == null)
                return;
            // ToList snapshots the keys because the dictionary is changed inside the loop.
            foreach (int index in pages.Keys.Where(i => !wanted.Contains(i)).ToList())
            {
                pages[index].Dispose();
                Children.Remove(pages[index]);
                pages.Remove(index);
            }
            foreach (int index in wanted)
            {
                // Pages already shown and pages without layout bounds are skipped.
                if (pages.ContainsKey(index) || !viewportManager.PagesBoundsInfo.TryGetValue(index, out Rect bounds))
                    continue;
                var page = new PdfPageView { PageNumber = index + 1 };
                page.AssignViewportManager(viewportManager);
                page.AssignDocumentManager(documentManager);
                page.AssignTextInfoManager(textInfoManager);
                page.AssignAnnotationsLoader(annotationsLoader);
                // Rotation is copied only when the index lies within the loaded document's page
                // count.
                if (documentManager?.LoadedDocument != null && index < documentManager.LoadedDocument.PageCount)
                    page.PdfPageRotateAngle = documentManager.LoadedDocument.Pages[index].Rotation;
                // Hooked so that search and selection highlights are applied after the page has
                // drawn its content.
                page.ContentRendered += OnPageContentRendered;
                AbsoluteLayout.SetLayoutBounds(page, bounds);
                pages[index] = page;
                Children.Add(page);
                page.StartShowBusy();
            }
        }

        /// <summary>Renders the pages in view that have no image yet (or all of them after a zoom or turn).</summary>
        private void OnPageContentsRequested(object sender, EventArgs e) => DispatcherUtils.Dispatch(this, () => RenderPages(RerenderRequiredOnOrientaitonChange));

        /// <summary>
        /// A zoom always forces a full re-render so that pages are drawn at the new scale.
        /// </summary>
        private void OnZoomEnded(object sender, EventArgs e) => DispatcherUtils.Dispatch(this, () => RenderPages(true));

        /// <summary>
        /// With force set, every page in view is rendered again; otherwise only pages whose content
        /// has not been rendered are. The orientation flag is cleared first, so a turn causes one
        /// full re-render. Per page, the order is content, text info, form fields, annotations,
        /// then links.
        /// </summary>
        internal void RenderPages(bool force)
        {
            RerenderRequiredOnOrientaitonChange = false;
            foreach (var page in pages.Values.ToList())
            {
                if (force || !page.IsContentRendered)
                {
                    page.RenderContent();
                    page.SetTextInfoManager();
                    annotationsLoader?.RenderFormFields(page);
                    annotationsLoader?.RenderAnnotations(page);
                    // Links are added only when the page has no LinkView yet, so forced re-renders
                    // do not add them twice.
                    if (!page.Children.OfType<LinkView>().Any())
                        annotationsLoader?.RenderLinkAnnotations(page);
                }
            }
        }

        /// <summary>Renders every page in view again.</summary>
        internal void RefreshPages() => RenderPages(true);

        /// <summary>
        /// Highlights are reapplied after each render. The selection is drawn only on the page that
        /// holds it, and only when it has at least one line.
        /// </summary>
        private void OnPageContentRendered(object sender, EventArgs e)
        {
            if (sender is not PdfPageView page)
                return;
            HighlightMatches(page);
            if (textInfoManager != null && textInfoManager.CurrentSelectionPageNumber == page.PageNumber && textInfoManager.SelectedTextLineBoundsInPixels.Count > 0)
                page.AddSelectionHighlights(textInfoManager.SelectedTextLineBoundsInPixels);
        }

        #region Annotations

        /// <summary>
        /// Converts the one-based PageNumber to the dictionary key; returns null for a null
        /// annotation or for a page that is not in view.
        /// </summary>
        private PdfPageView PageOf(Annotation annotation) => annotation != null && pages.TryGetValue(annotation.PageNumber - 1, out var page) ? page : null;

        /// <summary>Adds the annotation to the document's annotations (on top of its page) and shows it if its page is in view.</summary>
        internal void AddAnnotation(Annotation annotation)
        {
            if (annotationsLoader?.Annotations is null)
                return;
            var pageAnnotations = annotationsLoader.Annotations.Where(x => x.PageNumber == annotation.PageNumber);
            // ZOrder -1 means unassigned. The lazy page query runs before the Add, so the new
            // annotation is not counted: existing orders 0 and 2 give 3, and an empty page gives
            // 0.
            if (annotation.ZOrder == -1)
                annotation.ZOrder = pageAnnotations.Any() ? pageAnnotations.Max(x => x.ZOrder) + 1 : 0;
            annotationsLoader.Annotations.Add(annotation);
            PageOf(annotation)?.AddOrQueueAnnotation(annotation);
            // Called with false here and with true in RemoveAnnotation.
            annotationsLoader.UpdateRemovedAnnotationCollection(annotation, false);
        }

        internal void RemoveAnnotation(Annotation annotation)
        {
            if (annotation == null)
                return;
            annotationsLoader?.Annotations?.Remove(annotation);
            PageOf(annotation)?.RemoveAnnotation(annotation);
            annotationsLoader?.UpdateRemovedAnnotationCollection(annotation, true);
        }

        internal void SelectAnnotation(Annotation annotation) => PageOf(annotation)?.SelectAnnotation(annotation);

        internal void DeselectAnnotation(Annotation annotation) => PageOf(annotation)?.DeselectAnnotation(annotation);

        internal void UpdateAnnotationView(Annotation annotation, string propertyToUpdate) => PageOf(annotation)?.UpdateAnnotationView(annotation, propertyToUpdate);

        internal void InkEraserThicknessChanged(int pageNumber)
        {
            // pageNumber is one-based, so it is shifted to the zero-based key; pages not in view
            // are ignored.
            if (pages.TryGetValue(pageNumber - 1, out var page))
                page.UpdateInkEraserThickness();
        }

        /// <summary>The annotation mode changed: the pages' annotation layers follow it.</summary>
        internal void ChangeAnnotationMode(AnnotationMode annotationMode)
        {
            // Each page's container receives the mode and the last unconfirmed ink on its own
            // page, or null if there is none; pages without a container are skipped.
            foreach (var container in pages.Values.Select(p => p.AnnotationContainer).Where(c => c != null))
                container.SetAnnotationMode(annotationMode, annotationsLoader?.UnconfirmedInks?.LastOrDefault(i => i.PageNumber == container.PageNumber));
        }

        #endregion

        #region Search and selection

        /// <summary>
        /// Redraws the highlights on every page in view on the UI thread, after a search ends or
        /// the current match changes.
        /// </summary>
        private void OnSearchChanged(object sender, EventArgs e) => DispatcherUtils.Dispatch(this, () =>
        {
            foreach (var page in pages.Values)
                HighlightMatches(page);
        });

        /// <summary>Brings the current match into view (the viewer scrolls to it).</summary>
        private void OnCurrentMatchChanged(object sender, EventArgs e) => DispatcherUtils.Dispatch(this, () =>
        {
            var search = textSearchManager;
            // Returns without scrolling when the current page has no match list or the item index
            // is outside it.
            if (search == null || !search.MatchCollection.TryGetValue(search.CurrentInstancePageIndex, out var matches) || matches == null)
                return;
            int item = search.CurrentInstanceItemIndex;
            if (item < 0 || item >= matches.Count)
                return;
            // Walks up the parent chain to the hosting SfPdfViewer; when there is none, nothing
            // scrolls.
            Element parent = Parent;
            while (parent != null && parent is not SfPdfViewer)
                parent = parent.Parent;
            (parent as SfPdfViewer)?.ShowSearchMatch(search.CurrentInstancePageIndex, matches[item]);
        });

        internal void InvokeMatchingTextChanged()
        {
            // Remove-then-add keeps repeated calls from stacking: a handler already added once
            // stays added once.
            if (textSearchManager != null)
            {
                textSearchManager.CurrentMatchChanged -= OnSearchChanged;
                textSearchManager.CurrentMatchChanged += OnSearchChanged;
            }
        }

        /// <summary>Highlights the matches found so far on the pages in view.</summary>
        internal void OnSearchProgress(TextSearchProgressEventArgs e) => OnSearchChanged(this, e);

        private void HighlightMatches(PdfPageView page)
        {
            // Clearing first removes rectangles left from an earlier search or match. The current
            // match is recoloured only on its own page: current page index 2, item 1 recolours
            // match 1 on the page with PageNumber 3.
            page.ClearSearchRectangles();
            if (textSearchManager?.Settings == null || !textSearchManager.MatchCollection.TryGetValue(page.PageNumber - 1, out var matches) || matches == null)
                return;
            page.AddSearchHighlights(matches, textSearchManager.Settings.OtherMatchesHighlightColor);
            if (textSearchManager.CurrentInstancePageIndex == page.PageNumber - 1)
                page.ChangeMatchColor(textSearchManager.CurrentInstanceItemIndex, textSearchManager.Settings.CurrentMatchHighlightColor);
        }

        /// <summary>
        /// Each handler is removed before being added, so repeated calls leave one subscription
        /// each.
        /// </summary>
        internal void WireSelectionEvents()
        {
            if (textInfoManager == null)
                return;
            textInfoManager.SelectionChanged -= OnSelectionChanged;
            textInfoManager.SelectionChanged += OnSelectionChanged;
            textInfoManager.SelectionClearRequested -= OnSelectionClearRequested;
            textInfoManager.SelectionClearRequested += OnSelectionClearRequested;
            textInfoManager.WordSelected -= OnWordSelected;
            textInfoManager.WordSelected += OnWordSelected;
        }

        internal void UnwireSelectionAndTextSearchEvents()
        {
            if (textInfoManager != null)
            {
                textInfoManager.SelectionChanged -= OnSelectionChanged;
                textInfoManager.SelectionClearRequested -= OnSelectionClearRequested;
                textInfoManager.WordSelected -= OnWordSelected;
            }
            // Unhooks the search handlers and drops the search manager.
            AssignTextSearchManager(null);
        }

        private void OnSelectionChanged(object sender, EventArgs e) => DispatcherUtils.Dispatch(this, () =>
        {
            // If the selection's page is not in view, nothing is drawn now; OnPageContentRendered
            // draws the selection when that page appears.
            if (textInfoManager != null && pages.TryGetValue(textInfoManager.CurrentSelectionPageNumber - 1, out var page))
                page.AddSelectionHighlights(textInfoManager.SelectedTextLineBoundsInPixels);
        });

        private void OnSelectionClearRequested(object sender, EventArgs e) => DispatcherUtils.Dispatch(this, RemoveTextSelection);

        private void OnWordSelected(object sender, EventArgs e)
        {
            if (textInfoManager == null)
                return;
            // The helper is created on the first selected word and reused afterwards.
            if (selectionEndHelper == null)
            {
                selectionEndHelper = new SelectionEndHelper();
                selectionEndHelper.AssignTextInfoManager(textInfoManager);
            }
            if (pages.TryGetValue(textInfoManager.CurrentSelectionPageNumber - 1, out var page))
            {
                page.AddSelectionEnds(selectionEndHelper);
                // Set only when the selection's page is in view and has received the selection
                // ends.
                textInfoManager.IsSelectionBubbleBased = true;
            }
        }

        /// <summary>Removes the text selection from every page.</summary>
        internal void RemoveTextSelection()
        {
            foreach (var page in pages.Values)
            {
                page.ClearSelectionRectangles();
                page.RemoveSelectionEnds();
                page.ClearContextMenu();
            }
        }

        /// <summary>Shows the selection menu, unless the app handled the selection change.</summary>
        internal void ShowContextMenu(TextSelectionChangedEventArgs e)
        {
            // Reads as (e != null && e.Handled) || no manager: a null argument still shows the
            // menu.
            if (e != null && e.Handled || textInfoManager == null)
                return;
            if (pages.TryGetValue(textInfoManager.CurrentSelectionPageNumber - 1, out var page))
                page.ShowContextMenu();
        }

        #endregion

        internal void SetFlowDirection(FlowDirection flowDirection) => FlowDirection = flowDirection;

        /// <summary>Removes every page view (the document was closed).</summary>
        internal void Unload()
        {
            foreach (var page in pages.Values)
                page.Dispose();
            pages.Clear();
            Children.Clear();
            // -1 clears the size requests so that the emptied canvas no longer keeps the
            // document's size.
            WidthRequest = -1;
            HeightRequest = -1;
        }

        internal void Dispose()
        {
            // Unload runs first, then the viewport, selection and search handlers are unhooked and
            // the document manager and annotations loader are dropped.
            Unload();
            AssignViewportManager(null);
            UnwireSelectionAndTextSearchEvents();
            documentManager = null;
            annotationsLoader = null;
        }
    }
}
