using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.PdfViewer;
using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
#nullable disable

    /// <summary>
    /// Represents a container for single-page view
    /// </summary>
    internal class SinglePageViewContainer : HorizontalStackLayout
    {
        #region Field 

        #region Private fields
        /// <summary>
        /// Holds a reference to PdfDocumentManager 
        /// </summary>
        private PdfDocumentManager m_documentManager;

        /// <summary>
        /// Holds a reference to AnnotationsLoader
        /// </summary>
        private AnnotationsLoader m_annotationLoader;

        /// <summary>
        /// Holds the list of pages currently in the layout
        /// </summary>
        private List<int> m_currentPagesInLayout;

        /// <summary>
        /// Holds the replace width 
        /// </summary>
        private double m_previousWidth = -1;

        /// <summary>
        /// Holds the TextSelection changed Event Args
        /// </summary>
        private TextSelectionChangedEventArgs m_selectionChangedEventArgs;

        /// <summary>
        /// Helps in searching line boundaries
        /// </summary>
        private SelectionEndHelper m_selectionEndHelper;


        /// <summary>
        /// Helps in hightlighting texts and acess text extraction collection 
        /// </summary>
        private TextInfoManager m_textInfoManager;

        /// <summary>
        /// Searches the texts in the document
        /// </summary>
        private TextSearchManager m_textSearchManager;

        /// <summary>
        /// Holds the bool value to specify that async operation is completed or not
        /// </summary>
        private bool m_isAsyncOperationRunning = false;

        /// <summary>
        /// Holds a reference to PdfViewer
        /// </summary>
        private SfPdfViewer pdfViewer;

        #endregion

        #region Internal fields
        /// <summary>
        /// Holds the current page number
        /// </summary>
        internal int CurrentPageNumber { get; set; } = 1;

        /// <summary>
        /// Contains the ViewportManager object
        /// </summary>
        internal ViewportManager m_viewportManager { get; set; }
        #endregion

        #region Auto properties
        /// <summary>
        /// Get or set to the re rendering of single page
        /// </summary>
        internal bool IsRerenderingRequired
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the total page count
        /// </summary>
        internal int PageCount { get; set; }

        /// <summary>
        /// Holds the array of SinglePage views
        /// </summary>
        internal SinglePageScrollView[] Pages { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether it's moved by scrollhead
        /// </summary>
        internal bool IsMovedByScrollHead
        {
            get;

            set;
        }

        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SinglePageViewContainer"/> class.
        /// </summary>
        /// <param name="width">The width of the pdf view port.</param>
        /// <param name="height">The height of the pdf view port.</param>
        /// <param name="minZoomFactor">The min zoom factor</param>
        /// <param name="maxZoomFactor">The max zoom factor</param>
        /// <param name="pdfviewer">The PDF viewer.</param>
        internal SinglePageViewContainer(double width, double height, double minZoomFactor, double maxZoomFactor, SfPdfViewer pdfviewer)
        {
            // Exactly three page views sit side by side: previous, current and next. Turning a
            // page moves one view from one end of the strip to the other instead of creating a new
            // one.
            this.pdfViewer = pdfviewer;
            this.Pages = new SinglePageScrollView[3];

            for (int i = 0; i < this.Pages.Length; i++)
            {
                // Every view starts at the viewport size, so the strip is three viewports wide.
                // For example, a 400-wide viewport gives a 1200-wide container.
                this.Pages[i] = new SinglePageScrollView(width, height);
                this.Pages[i].MinZoomFactor = minZoomFactor;
                this.Pages[i].MaxZoomFactor = maxZoomFactor;
                // Zoom and viewport-size changes on any of the three views are forwarded to the
                // viewer.
                this.Pages[i].PropertyChanged += this.SinglePage_PropertyChanged;
                this.Pages[i].ZoomEnded += SinglePageViewContainer_ZoomEnded;
                this.Children.Add(this.Pages[i]);
            }

            // Fixed left-to-right so that child order, and the sign of TranslationX, always mean
            // earlier pages on the left, whatever the viewer's flow direction.
            this.FlowDirection = Microsoft.Maui.FlowDirection.LeftToRight;
            this.WidthRequest = this.Pages.Length * this.Pages[0].WidthRequest;
            this.SizeChanged += this.OnSizeChanged;
        }

        /// <summary>
        /// Handles the ZoomEnded event of a page and refreshes the annotations.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SinglePageViewContainer_ZoomEnded(object sender, Core.Internals.ZoomEventArgs e)
        {
            // Annotations are laid out again once a pinch ends so they match the new zoom on the
            // page.
            this.m_annotationLoader?.RefreshAnnotations();
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles the PropertyChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SinglePage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is SinglePageScrollView singlePageScrollView)
            {
                // A page's zoom becomes the viewer's zoom. A change in viewport size applies the
                // current zoom mode again so fit-based modes follow the new size.
                if (e.PropertyName == "ZoomFactor")
                    this.pdfViewer.ZoomFactor = singlePageScrollView.ZoomFactor;
                else if (e.PropertyName == nameof(SinglePageScrollView.ViewportWidth) || e.PropertyName == nameof(SinglePageScrollView.ViewportHeight))
                    this.pdfViewer.AdjustZoomForZoomMode(this.pdfViewer.ZoomMode);
            }
        }

        /// <summary>
        /// Handles the OnSizeChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnSizeChanged(object sender, EventArgs e)
        {
            // The previous width must be recorded only after positioning, because PositionChildren
            // reads it as the old width.
            this.ResizeChildren();
            this.PositionChildren();
            this.m_previousWidth = this.Children[0].Width;
        }
        #endregion

        #region Internal Mehtods 
        /// <summary>
        /// Invoked when pdf viewer size is changed
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        internal void PdfViewerSizeAllocated(double width, double height)
        {
            for (int i = 0; i < this.Pages.Length; i++)
            {
                this.Pages[i].WidthRequest = width;
                this.Pages[i].HeightRequest = height;
            }
            // Keeps the strip exactly three pages wide so the translation offsets in
            // PositionChildren and the page-turn methods stay whole multiples of one page width.
            this.WidthRequest = 3 * width;
            this.HeightRequest = height;
        }

        /// <summary>
        /// Activates gesture and ScrollTo of pages
        /// </summary>
        internal void Activate()
        {
            foreach (var item in this.Pages)
                item.Activate();
        }

       
        /// <summary>
        /// Assigns the TextInfoManager to Single pageview container
        /// </summary>
        /// <param name="textInfoManager"></param>
        internal void AssignTextInfoManager(TextInfoManager textInfoManager)
        {
            this.m_textInfoManager = textInfoManager;
        }

        /// <summary>
        /// Handles the event when word is selected in a page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWordSelected(object sender, System.EventArgs e)
        {
            if (!(sender is TextInfoManager manager))
                return;

            // The helper is created on the first word selection and reused after that, so the
            // selection ends always share one instance.
            if(this.m_selectionEndHelper == null)
            {
                this.m_selectionEndHelper = new SelectionEndHelper();
                if(this.m_textInfoManager != null)
                    this.m_selectionEndHelper.AssignTextInfoManager(this.m_textInfoManager);
            }
            var page = GetPage(this.CurrentPageNumber);
        
            if (page != null)
            {
                page?.AddSelectionEnds(this.m_selectionEndHelper);
               // Marks the selection as driven by the end handles so that HighlightSelectedText
               // draws them again after a page is re-rendered.
               manager.IsSelectionBubbleBased = true;
            }
        }

        /// <summary>
        /// Handles the event when selectiion is cleared.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectionClearRequested(object sender, System.EventArgs e)
        {
            if (!(sender is TextInfoManager manager))
                return;

                // Only the current page can hold a selection in this mode, so only that page is
                // cleared.
                var page = GetPage(this.CurrentPageNumber);
                if (page != null)
                {
                    page.ClearSelectionRectangles();
                    page.ClearContextMenu();
                    page.RemoveSelectionEnds();
                    manager.IsSelectionBubbleBased= false;
                }
        }

        /// <summary>
        /// Shows Context menu for the page selected
        /// </summary>
        /// <param name="e"></param>
        internal void ShowContextMenu(TextSelectionChangedEventArgs e)
        {
            // The arguments are stored before the null check so that HighlightSelectedText can
            // still honour Handled when the page renders later.
            this.m_selectionChangedEventArgs = e;

            if (this.m_textInfoManager == null)
                return;

            var page = GetPage(this.CurrentPageNumber);

            if (page != null&& !e.Handled)
            {
                page.ShowContextMenu();
            }
        }

        /// <summary>
        /// Unwires events for Text serarch
        /// </summary>
        internal void UnwireSelectionAndTextSearchEvents()
        {
            // Each manager is checked separately because either one can be assigned without the
            // other.
            if (this.m_textInfoManager != null)
            {
                this.m_textInfoManager.SelectionClearRequested -= this.OnSelectionClearRequested;
                this.m_textInfoManager.WordSelected -= this.OnWordSelected;
            }

            if (this.m_textSearchManager != null)
            {
                this.m_textSearchManager.SearchEnded -= this.OnSearchEnded;
                this.m_textSearchManager.CurrentMatchChanged -= this.OnCurrentMatchChanged;
                this.m_textSearchManager.SearchStarted -= this.OnSearchStarted;
            }
        }

        /// <summary>
        /// Wires the selecttion events to singlepage continuous container
        /// </summary>
        internal void WireSelectionEvents()
        {
            if (this.m_textInfoManager != null)
            {
                this.m_textInfoManager.SelectionClearRequested += this.OnSelectionClearRequested;
                this.m_textInfoManager.WordSelected += this.OnWordSelected;
            }
        }

        /// <summary>
        /// Gets a PdfViewPage based on page number
        /// </summary>
        /// <param name="pageNumber">The page number</param>
        /// <returns></returns>
        private PdfPageView GetPage(int pageNumber)
        {
            // Returns null when the page is not one of the three loaded views. Callers treat that
            // as "not on screen".
            foreach (SinglePageScrollView pageScroll in this.Pages)
            {
                if (pageScroll.Content is PdfPageView page && page.PageNumber == pageNumber)
                    return page;
            }
            return null;
        }

        /// <summary>
        /// Resizes the child ui elements
        /// </summary>
        private void ResizeChildren()
        {
            if (this.Children.Count > 0)
            {
                // All children take the first child's actual width so the three slots stay equal
                // after a resize.
                for (int i = this.Children.Count, j = 0; j < i; j++)
                    if (this.Children[j] is View view)
                        view.WidthRequest = this.Children[0].Width;
            }
        }

        /// <summary>
        /// Assigns the position for the children views on Orientation Changed
        /// </summary>
        private void PositionChildren()
        {
            this.TranslationX = 0;
            // Uses the width from before the resize, which OnSizeChanged updates only after this
            // method runs.
            var replaceFactor = this.Width / this.m_previousWidth;
            this.TranslationX *= replaceFactor;
            // The strip offset depends on where the current page sits. Page 1 shifts the strip
            // right by one page width, the last page shifts it left by one width, and any other
            // page leaves it at 0. For example, with 400-wide pages, page 1 gives 400 and the last
            // page gives -400.
            if (this.CurrentPageNumber == 1)
            {
                this.WidthRequest = this.Pages.Length * this.Children[0].Width;
                this.TranslationX = this.Children[0].Width;
            }
            else if (this.CurrentPageNumber != 1 && this.CurrentPageNumber != this.m_viewportManager?.PageCount)
            {
                this.TranslationX = 0;
            }
            else if (this.CurrentPageNumber == this.m_viewportManager?.PageCount)
            {
                this.TranslationX = -this.Pages[0].WidthRequest;
            }
        }

        /// <summary>
        /// Assigns ViewportManager
        /// </summary>
        /// <param name="viewportManager">The viewport manager.</param>
        internal void AssignViewportManager(ViewportManager viewportManager)
        {
            m_viewportManager = viewportManager;
            if(m_viewportManager != null)
            {
                // The flag is set before the views are wired so that they see single-page mode
                // from the start.
                m_viewportManager.IsSinglePageView = true;
                foreach (var pageScroll in this.Pages)
                {
                    pageScroll.AssignViewportManager(m_viewportManager);
                    pageScroll.AssignSinglePageViewPort(m_viewportManager);
                }
                if (m_viewportManager != null)
                {
                    // Subscribed only once a manager exists; re-rendering and viewport rendering
                    // are driven entirely by these two events.
                    m_viewportManager.PageContentsRequested += this.OnPageContentsRequested;
                    m_viewportManager.ViewportChanged += this.OnViewportChanged;
                }
            }           
        }

        /// <summary>
        /// Handles the ViewportChanged event of the ViewportManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnViewportChanged(object sender, EventArgs e)
        {
            if (this.m_currentPagesInLayout == null)
                return;

            // Only the current page renders its visible region on a viewport change. The
            // neighbouring pages keep their base rendering.
            for (var i = 0; i < this.m_currentPagesInLayout.Count; i++)
            {
                // Child index and layout-list index are assumed to match, which holds only while
                // the list order follows the order of the children.
                var index = this.GetChildIndex(this.m_currentPagesInLayout[i]);
                if (index != -1)
                {
                    SinglePageScrollView? singlePageScroll;
                    if (this.Children.Count > index && this.Children[index] is SinglePageScrollView)
                    {
                        singlePageScroll = this.Children[index] as SinglePageScrollView;
                        if (singlePageScroll.Content is PdfPageView page && page is not null)
                        {
                            if (this.CurrentPageNumber == page.PageNumber)
                            {
                                if (page.IsViewportRenderingRequired)
                                    page?.RenderViewportRegion();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unloads all children
        /// </summary>
        internal void Unload()
        {
            // The layout list is cleared at once so that no later handler renders pages that are
            // being unloaded. The views themselves are torn down on the dispatcher.
            this.m_currentPagesInLayout?.Clear();
            DispatcherUtils.Dispatch(this, () => UnloadChildren());
        }

        /// <summary>
        /// Unloads the children
        /// </summary>
        private void UnloadChildren()
        {
            var count = this.Children.Count;
            // Walks backwards to match Dispose. Each page gets a zero size so it takes no layout
            // space until it is given new content.
            for (var i = count - 1; i >= 0; i--)
            {
                if (this.Children[i] is SinglePageScrollView singlePageScroll)
                {
                    var page = singlePageScroll.Content as PdfPageView;
                    if (page is not null)
                    {
                            page.Unload();
                            singlePageScroll.Content.HeightRequest = 0;
                            singlePageScroll.Content.WidthRequest = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Assigns PdfDocumentManager
        /// </summary>
        /// <param name="documentManager">The current document manager</param>
        internal void AssignDocumentManager(PdfDocumentManager documentManager)
        {
            this.m_documentManager = documentManager;
            // The loader comes from the document manager and becomes null along with it.
            this.m_annotationLoader = this.m_documentManager?.annotationsLoader;
        }

        /// <summary>
        /// Assigns TextSearchManager 
        /// </summary>
        /// <param name="searchManager"></param>
        internal void AssignTextSearchManager(TextSearchManager searchManager)
        {
            this.m_textSearchManager = searchManager;

            if (m_textSearchManager != null)
            {
                this.m_textSearchManager.SearchStarted += this.OnSearchStarted;
                this.m_textSearchManager.SearchEnded += this.OnSearchEnded;
            }
        }

        /// <summary>
        /// Invokes GoToNextPage
        /// </summary>
        /// <param name="previousX"></param>
        /// <returns></returns>
        internal async Task GoToNextPage(float previousX)
        {
            // The page is not turned past the last page, before a viewport manager exists, or
            // while an earlier turn is still animating.
            if (this.CurrentPageNumber < this.m_documentManager?.PageCount && this.m_viewportManager != null && !this.m_isAsyncOperationRunning)
            {
                // Moves one page width to the left. For example, previousX 0 with 400-wide pages
                // animates to -400.
                var x = (float)(previousX - this.Children[0].Width);

                // WPF-86740- Changed Async method to independent task to assure the private field act as intended.
                this.m_isAsyncOperationRunning = true;

                // When driven by the scroll head the strip jumps straight there; a swipe animates
                // it over 100 ms.
                if (this.IsMovedByScrollHead)
                    this.TranslationX = x;
                else if (this.Y != 0)
                    await this.TranslateTo(x, 0, 100, Easing.Default);
                else
                    await this.TranslateTo(x, this.Y, 100, Easing.Default);

                // Views are recycled only away from the edges. Near the first or last page the
                // three slots already hold the right pages, so the strip only slides.
                if (this.CurrentPageNumber > 1 && this.CurrentPageNumber < this.m_documentManager.PageCount - 1)
                {
                    // The leftmost view is moved to the right end and given page CurrentPageNumber
                    // + 2, taken from the viewport manager before its number advances. For
                    // example, going from page 3 to 4 of 10 turns the page 2 view into page 5.
                    this.ArrangeChildren(true);
                    // Taking away the left child shifts the others left by one width, so adding
                    // one width back keeps the new current page in view.
                    this.TranslationX = Math.Round(this.TranslationX) + Math.Round(this.Children[0].Width);
                }

                this.m_isAsyncOperationRunning = false;
                this.CurrentPageNumber += 1;

                // Layout indexes are refreshed after the children are rearranged, so GetChildIndex
                // lines up with the new child order.
                this.ChangeCurrentPagesInLayout(this.CurrentPageNumber);
                this.m_viewportManager.SetCurrentPageNumber(this.CurrentPageNumber, true);
                // In Default zoom mode the page just left is reset to zoom 1, so it is unzoomed
                // when the user returns to it.
                if (this.pdfViewer.ZoomMode == ZoomMode.Default)
                    this.ResetZoomState(this.CurrentPageNumber - 1);
                this.ResetScrollData();
            }
        }

        /// <summary>
        /// Invokes GoToPreviousPage
        /// </summary>
        /// <param name="previousX"></param>
        /// <returns></returns>
        internal async Task GoToPreviousPage(float previousX)
        {
            if (this.CurrentPageNumber > 1 && this.m_viewportManager != null && !this.m_isAsyncOperationRunning)
            {
                // Mirror of GoToNextPage: the strip moves one page width to the right.
                var x = (float)(previousX + this.Children[0].Width);

                // WPF-86740- Changed Async method to independent task to assure the private field act as intended.
                this.m_isAsyncOperationRunning = true;

                if (this.IsMovedByScrollHead)
                    this.TranslationX = x;
                else if (this.Y != 0)
                    await this.TranslateTo(x, 0, 100, Easing.Default);
                else
                    await this.TranslateTo(x, this.Y, 100, Easing.Default);

                // Recycling stops at page 2, because a view for page current - 2 can only exist
                // when current > 2.
                if (this.CurrentPageNumber > 2 && this.CurrentPageNumber < this.m_documentManager?.PageCount)
                {
                    // The rightmost view moves to the front and gets page CurrentPageNumber - 2.
                    // For example, going from page 5 to 4 turns the page 6 view into page 3.
                    this.ArrangeChildren(false);
                    // The child inserted at the front pushes the others right by one width, so one
                    // width is taken off to keep the new current page in view.
                    this.TranslationX = Math.Round(this.TranslationX) - Math.Round(this.Children[0].Width);
                }
                
                this.m_isAsyncOperationRunning = false;
                this.CurrentPageNumber -= 1;
                this.m_viewportManager.SetCurrentPageNumber(this.CurrentPageNumber, true);
                this.ChangeCurrentPagesInLayout(this.CurrentPageNumber);
                if (this.pdfViewer.ZoomMode == ZoomMode.Default)
                    this.ResetZoomState(this.CurrentPageNumber + 1);
                this.ResetScrollData();
            }
        }

        /// <summary>
        /// Reset scroll values
        /// </summary>
        private void ResetScrollData()
        {
            // Only views scrolled down are reset, which avoids a needless scroll request on views
            // already at the top.
            foreach (var item in this.Pages)
            {
                // WPF-86951 - Added scrolly check for fix
                if (item.ScrollY > 0)
                    item.ScrollToAsync(0, 0, false);
            }
        }

        /// <summary>
        /// Updates CurrentPagesInLayout
        /// </summary>
        /// <param name="pageNumber"></param>
        private void ChangeCurrentPagesInLayout(int pageNumber)
        {
            // Stores the zero-based indexes of the previous, current and next pages. For example,
            // page 5 gives 3, 4 and 5. On page 1 and on the last page the list is left as it is,
            // since the views there are the same as on the page next to it.
            if (this.m_currentPagesInLayout != null && pageNumber > 1 && pageNumber < this.m_viewportManager?.PageCount)
            {
                this.m_currentPagesInLayout.Clear();
                this.m_currentPagesInLayout.Add(pageNumber - 2);
                this.m_currentPagesInLayout.Add(pageNumber - 1);
                this.m_currentPagesInLayout.Add(pageNumber);
            }
        }

        /// <summary>
        /// Resets the zoom factor
        /// </summary>
        /// <param name="pageNumber"></param>
        internal void ResetZoomState(int pageNumber)
        {
            foreach (var item in this.Pages)
            {
                if (item is SinglePageScrollView scrollpage)
                {
                    if (scrollpage.Content is PdfPageView view)
                    {
                        // Only the named page is reset and only if it is zoomed. Every view still
                        // gets focus so that gestures reach the strip after a turn.
                        if (view.PageNumber == pageNumber && (scrollpage.ZoomFactor != 1))
                            scrollpage.ZoomTo(1, new Point(scrollpage.ScrollX, scrollpage.ScrollY));
                    }
                    scrollpage.Focus();
                }
            }
        }

        /// <summary>
        /// Arrange Children 
        /// </summary>
        /// <param name="isLeft"></param>
        private void ArrangeChildren(bool isLeft)
        {
            if (this.Children.Count > 0 && this.m_viewportManager != null)
            {
                if (isLeft)
                {
                    // Child 0 is removed, reassigned and appended, so the total number of children
                    // stays three.
                    var left = this.GetUpdateContent(0);
                    this.Children.Add(left);
                }
                else
                {
                    var right = this.GetUpdateContent(this.Children.Count - 1);
                    this.Children.Insert(0, right);
                }
            }
        }

        /// <summary>
        /// Sets the page layout mode for annotationContainer.
        /// </summary>
        /// <param name="pdfPage">Pdf page view</param>
        private void SetAnnotationContainerPageLayoutMode(PdfPageView pdfPage)
        {
            for (int j = 0; j < pdfPage.Children.Count; j++)
            {
                // Annotation containers on a recycled page are switched to single layout so their
                // coordinates match this mode.
                AnnotationContainerExt? annotationContainer = pdfPage.Children[j] as AnnotationContainerExt;
                if (annotationContainer is not null)
                    annotationContainer.PageLayoutMode = PageLayoutMode.Single;
            }
        }

        /// <summary>
        /// Sets the flow direction
        /// </summary>
        /// <param name="flowDirection"></param>
        internal void SetFlowDirection(FlowDirection flowDirection)
        {
            this.m_textInfoManager?.UpdateDirection(flowDirection);
            
        }

        /// <summary>
        /// Gets the updated content
        /// </summary>
        /// <param name="childIndex"></param>
        internal SinglePageScrollView? GetUpdateContent(int childIndex)
        {
            var updatableChild = this.Children[childIndex] as SinglePageScrollView;
            // The view is taken out before it is cleared. The caller decides whether it goes back
            // at the start or at the end.
            this.Children.Remove(updatableChild);
            var pdfPage = updatableChild?.Content as PdfPageView;
            // Old content, annotations, selection and menu are cleared first so the reassigned
            // page never shows what belonged to its previous page.
            pdfPage?.RemoveContent();
            pdfPage?.StartShowBusy();
            pdfPage?.ClearAnnotationContainerInstance();
            pdfPage?.ClearSelectionRectangles();
            pdfPage?.ClearContextMenu();
            pdfPage?.RemoveSelectionEnds();


            if (pdfPage is not null && this.m_viewportManager is not null)
            {
                // Uses the viewport manager's current number, which the page-turn methods have not
                // advanced yet. Index 0 leads forward two pages and the last index leads back two.
                if (childIndex == 0)
                    pdfPage.PageNumber = this.m_viewportManager.CurrentPageNumber + 2;
                else if (childIndex != 0)
                {
                    // Below page 3 there is no page current - 2, so the page number is left
                    // unchanged.
                    if (this.m_viewportManager.CurrentPageNumber > 2)
                        pdfPage.PageNumber = this.m_viewportManager.CurrentPageNumber - 2;
                }
                if (updatableChild is not null)
                    updatableChild.PageIndex = pdfPage.PageNumber - 1;
                this.UpdateContentSize(pdfPage, updatableChild);
                pdfPage.RenderContent();
                // Form fields and annotations are drawn again because the clearing above removed
                // them.
                if (this.m_annotationLoader is not null)
                {
                    this.m_annotationLoader.RenderFormFields(pdfPage);
                    this.m_annotationLoader.RenderAnnotations(pdfPage);
                }
                this.SetAnnotationContainerPageLayoutMode(pdfPage);
            }
            return updatableChild;
        }

        /// <summary>
        /// Update size of the content for the ScrollHead position changed
        /// </summary>
        /// <param name="pdfPage"></param>
        /// <param name="updatableChild"></param>
        private void UpdateContentSize(PdfPageView pdfPage, SinglePageScrollView updatableChild)
        {
            var pageBounds = pdfPage.Bounds;

            // Bounds from the viewport manager are used when they exist. The view's own Bounds
            // serve as a fallback.
            if (this.m_viewportManager != null && this.m_viewportManager.PagesBoundsInfo is not null) 
                pageBounds = this.m_viewportManager.PagesBoundsInfo![pdfPage.PageNumber - 1];

            updatableChild?.UpdateContentSize(pageBounds.Width, pageBounds.Height);
            this.LayoutView(pdfPage, pageBounds);
        }

        /// <summary>
        /// Used to initialize all the pages
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="isRenderRequired"></param>
        internal void Intialize(int pageNumber, bool isRenderRequired = false)
        {
            var pages = new List<int>();
            // Picks three zero-based indexes around the page, limited by the page count. Page 0 is
            // treated as page 1.
            if (pageNumber == 1 || pageNumber == 0)
            {
                pages.Add(0);   // Page One
                if(this.m_viewportManager?.PageCount >1)
                    pages.Add(1);   // Page Two
                if(this.m_viewportManager?.PageCount>2)
                    pages.Add(2);   // Page Three
            }
            else if (pageNumber == this.m_viewportManager?.PageCount)
            {
                // On the last page the window is the final three pages. For example, page 10 of 10
                // gives 7, 8 and 9.
                pages.Add(pageNumber - 3);
                if(this.m_viewportManager?.PageCount>1)
                {
                    pages.Add(pageNumber - 2);
                    pages.Add(pageNumber - 1);
                }
                
            }
            else
            {
                // In the middle the window is previous, current and next. For example, page 5
                // gives 3, 4 and 5.
                pages.Add(pageNumber - 2);
                if(this.m_viewportManager?.PageCount>1)
                    pages.Add(pageNumber - 1);
                if (this.m_viewportManager?.PageCount > 2)
                    pages.Add(pageNumber);
            }

            // Page 0 is turned into 1 only after the window is chosen, because both values pick
            // the same first-page window above.
            if (pageNumber == 0)
                pageNumber++;
            this.CurrentPageNumber = pageNumber;
            if (m_viewportManager != null)
            {
                PageCount = (int)this.m_viewportManager.PageCount;
                m_viewportManager.IsSinglePageView = true;
                m_viewportManager.CurrentPageNumber = pageNumber;
            }
            // Old content is dropped only when there are more than two pages, which is when the
            // views will be reassigned to other pages.
            if (this.m_viewportManager != null && this.m_viewportManager.PageCount > 2)
                this.RemoveContent();

            // Repositioning runs on the dispatcher so that it happens after CurrentPageNumber is
            // set and after the pending layout.
            DispatcherUtils.Dispatch(this, () =>
            {
                this.ResetChildrenPosition();
                this.PositionChildren();
            });
            // Cleared before RequestPages rebuilds the list, so the list holds only the new
            // window.
            if (m_currentPagesInLayout != null)
                m_currentPagesInLayout.Clear();
            this.RequestPages(pages);
            this.m_viewportManager?.SetCurrentPageNumber(this.CurrentPageNumber, isRenderRequired);
        }

        /// <summary>
        /// Adjusting the zoommode in single page.
        /// </summary>
        /// <param name="pageNumber">Current page index</param>
        private void AdjustZoomModeInSinglePage(int pageNumber)
        {
            this.pdfViewer.AdjustZoomForZoomMode(this.pdfViewer.ZoomMode);
            // The zoom mode is applied first so that ZoomFactor holds the value the mode produced.
            // Only the matching page is then zoomed to that value.
            foreach (SinglePageScrollView childPage in this.Pages)
            {
                if (childPage.Content is PdfPageView pdfPage && pdfPage.PageNumber == pageNumber)
                {
                    if (this.pdfViewer.ZoomMode != ZoomMode.Default)
                        childPage.ZoomTo(this.pdfViewer.ZoomFactor, new Point(childPage.ScrollX, childPage.ScrollY));
                }
            }
        }

        /// <summary>
        /// Requests all the pages 
        /// </summary>
        /// <param name="pageIndexes">The page index.</param>
        private void RequestPages(List<int> pageIndexes)
        {
            for (int i = 0; i < pageIndexes.Count; i++)
            {
                // View i gets the i-th index, so slot order follows the window order built in
                // Intialize.
                this.Pages[i].PageIndex = pageIndexes[i];
                var index = pageIndexes[i];
                this.RequestPage(index);

            }
            // Only the argument list is cleared; m_currentPagesInLayout was filled entry by entry
            // in RequestPage.
            pageIndexes.Clear();
        }

        /// <summary>
        /// Requests the page by page index and add it to the single page view
        /// </summary>
        /// <param name="pageIndex">Page index</param>
        private void RequestPage(int pageIndex)
        {
            if (this.m_currentPagesInLayout == null)
                this.m_currentPagesInLayout = new List<int>();

            // The layout list is filled right away, while the view is created on the dispatcher.
            // AddChild later uses this list to find its slot.
            this.m_currentPagesInLayout?.Add(pageIndex);
            DispatcherUtils.Dispatch(this, () => this.AddChild(pageIndex));
        }


        /// <summary>
        /// Add PdfView to the children
        /// </summary>
        /// <param name="pageIndex">Page index</param>
        internal void AddChild(int pageIndex)
        {
            // Indexes outside the known page bounds are ignored, including the negative ones
            // Intialize can produce for short documents.
            if (m_viewportManager == null || m_viewportManager.PagesBoundsInfo == null || pageIndex < 0 || pageIndex >= m_viewportManager.PagesBoundsInfo.Count)
                return;

            var pageBounds = this.m_viewportManager.PagesBoundsInfo[pageIndex];
            // The viewer is flagged while the page view is built and wired, and the flag is
            // cleared once setup completes.
            this.pdfViewer.IsSinglePageScrollViewInitializing = true;
            var pdfPage = new PdfPageView()
            {
                PageNumber = pageIndex + 1
            };
            pdfPage.StartShowBusy();
            pdfPage.AssignViewportManager(this.m_viewportManager);
            pdfPage.AssignDocumentManager(this.m_documentManager);
            pdfPage.AssignTextInfoManager(this.m_textInfoManager);
            pdfPage.AssignAnnotationsLoader(this.m_annotationLoader);

            if (m_currentPagesInLayout != null)
            {
                // The slot is the page's position in the layout window, so the view lands in the
                // left, middle or right child.
                var scrollIndex = this.m_currentPagesInLayout.IndexOf(pageIndex);
                this.Pages[scrollIndex].Content = pdfPage;
                this.Pages[scrollIndex]?.UpdateContentSize(pageBounds.Width, pageBounds.Height);
                if (pdfPage is not null)
                {
                    this.LayoutView(pdfPage, pageBounds);
                    // Child-added events let annotation containers and page content added later
                    // pick up single-page settings.
                    pdfPage.ChildAdded += this.Page_ChildAdded;
                }
            }
            if(m_documentManager != null && m_documentManager.LoadedDocument != null && pdfPage != null)
            {
                var pdfLoadedPage = m_documentManager.LoadedDocument.Pages[pageIndex];
                // The page keeps the document page's rotation so rendering and hit testing follow
                // it.
                pdfPage.PdfPageRotateAngle = pdfLoadedPage.Rotation;
            }
            this.pdfViewer.IsSinglePageScrollViewInitializing = false;            
        }

        /// <summary>
        /// Invokes when child view added to the page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_ChildAdded(object sender, ElementEventArgs e)
        {
            if (sender is PdfPageView page)
            {
                // Annotation containers may be added after the page is laid out, so single layout
                // is applied as each one arrives.
                if (e.Element is AnnotationContainerExt)
                {
                    (e.Element as AnnotationContainerExt).PageLayoutMode = PageLayoutMode.Single;
                }
                else if (e.Element is PdfPageContentView && this.pdfViewer.ZoomMode != ZoomMode.Default)
                {
                    // Zoom modes other than Default depend on page content size, so they are
                    // applied once content exists.
                    this.AdjustZoomModeInSinglePage(page.PageNumber);
                }
            }
        }

        /// <summary>
        /// Positions the pdfPage
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="pageBounds">The bounds of the PDFPage.</param>
        internal void LayoutView(View view, Rect pageBounds)
        {
            // Passes 0.5, 0.5 as the position and the page size as the size of the page view.
            AbsoluteLayout.SetLayoutBounds(view, new Rect(0.5, 0.5, pageBounds.Width, pageBounds.Height));
        }

        /// <summary>
        /// Updates ViewPortZoomFactor
        /// </summary>
        private void UpdateViewPortZoomFactor()
        {
            foreach (var item in this.Pages)
            {
                // PageIndex is zero-based and CurrentPageNumber is one-based.
                if (item != null && item.PageIndex + 1 == this.CurrentPageNumber)
                {
                    if (m_viewportManager != null)
                        m_viewportManager.ZoomFactor = item.ZoomFactor;
                }
            }
        }

        /// <summary>
        /// Invokes when we scroll to other page
        /// </summary>
        /// <param name="pageNumber"></param>
        internal void UpdatePageForScrollHeadMove(int pageNumber)
        {
            // Set before Intialize so that later page turns move the strip directly instead of
            // animating it.
            this.IsMovedByScrollHead = true;
            this.Intialize(pageNumber,true);
        }

        /// <summary>
        /// Invokes when scrollhead is released
        /// </summary>
        internal void OnScrollHeadReleased()
        {
            // No render is requested here because the scroll-head move already rendered the page
            // through Intialize.
            this.m_viewportManager?.SetCurrentPageNumber(this.CurrentPageNumber, false);
            if (this.pdfViewer.ZoomMode != ZoomMode.Default)
                this.pdfViewer.AdjustZoomForZoomMode(this.pdfViewer.ZoomMode);
        }

        /// <summary>
        /// Iniated when eraser tool is selected
        /// </summary>
        /// <param name="annotation"></param>
        /// <param name="touchPoint"></param>
        /// <param name="eraserThickness"></param>
        internal void EraseInkPoints(Annotation annotation, PointF touchPoint, float eraserThickness)
        {
            var page = this.GetPage(this.CurrentPageNumber);
            page?.EraseInkPoints(annotation, touchPoint, eraserThickness);
        }

        /// <summary>
        /// Refereshes the inkEraserThickness
        /// </summary>
        /// <param name="pageNumber"></param>
        internal void InkEraserThicknessChanged(int pageNumber)
        {
            // Only the current page is updated, since only that page takes eraser input in this
            // mode.
            var page = this.GetPage(this.CurrentPageNumber);
            page?.UpdateInkEraserThickness();
        }

        /// <summary>
        /// Handles the event when search is started.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSearchStarted(object sender, System.EventArgs e)
        {
            // Set before the sender check so the loader always knows a search is running.
            if (this.m_annotationLoader != null)
                this.m_annotationLoader.IsSearchStarted = true;

            if (!(sender is TextSearchManager))
                return;

            // Used to scroll to the current instance page if it is not rendered.
            if (sender is TextSearchManager searchManager)
            {
                // WPF-84350 - Wired current matched changed event when the search starts.
                searchManager.CurrentMatchChanged += this.OnCurrentMatchChanged;
                var pageIndex = searchManager.CurrentInstancePageIndex;
                // Moves to the match's page only when it is not already current. Both values are
                // compared zero-based.
                if (this.CurrentPageNumber - 1 != searchManager.CurrentInstancePageIndex)
                {
                    this.Intialize(pageIndex + 1, false);
                    this.m_viewportManager?.SetCurrentPageNumber(this.CurrentPageNumber, false);
                    this.UpdateViewPortZoomFactor();
                }
                // The first match is placed at the start of the viewport.
                this.ShowCurrentInstance(pageIndex, DisplayPosition.Start);
            }
        }

        /// <summary>
        /// Wires Current matched changed Event
        /// </summary>
        internal void InvokeMatchingTextChanged()
        {
            if (m_textSearchManager != null)
                m_textSearchManager.CurrentMatchChanged += this.OnCurrentMatchChanged;
        }

        /// <summary>
        /// Handles the event when search is ended.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSearchEnded(object sender, EventArgs e)
        {
            if (this.m_annotationLoader != null)
                this.m_annotationLoader.IsSearchStarted = false;

            // When a search ends, this clears the highlights on the loaded pages and restores
            // their text-info link.
            if (sender is TextSearchManager searchManager && searchManager != null)
            {
                // This is used to clear search highlights in re-rendered pages after scrolling the content.
                if (this.m_currentPagesInLayout != null && this.m_currentPagesInLayout.Count > 0)
                {
                    // Runs on the dispatcher because the pages are views.
                    DispatcherUtils.Dispatch(this, () =>
                    {
                        for (var i = 0; i < m_currentPagesInLayout.Count; i++)
                        {
                            // Layout entries are zero-based, while GetPage takes a one-based
                            // number.
                            PdfPageView? page = GetPage(m_currentPagesInLayout[i] + 1);
                            page?.ClearSearchRectangles();
                            page?.SetTextInfoManager();

                        }
                    });
                }
                //UIF-1803 - Unwired CurrentMatchChanged event to handle search in multiple document
                searchManager.CurrentMatchChanged -= this.OnCurrentMatchChanged;
            }
        }



        /// <summary>
        /// Loads and shows the current search text instance.
        /// </summary>
        /// <param name="matchPageIndex">Page index of matched page</param>
        private void ShowCurrentInstance(int matchPageIndex, DisplayPosition displayLocation)
        {
            TextSearchManager searchManager = m_textSearchManager;
            // Pages without matches have no entry in the collection, so nothing is shown for them.
            if (searchManager != null && searchManager.MatchCollection != null && searchManager.MatchCollection.ContainsKey(matchPageIndex))
            {
                List<Rect>? rectCollection = m_textSearchManager.MatchCollection[matchPageIndex];
                if (rectCollection != null)
                {
                    Rect floatingMatch = rectCollection[searchManager.CurrentInstanceItemIndex];

                    // Scrolls only when the match is not yet visible, so stepping through matches
                    // that are already on screen does not move the page.
                    if (m_viewportManager?.IsRectInsideViewport(floatingMatch, matchPageIndex) == false)
                    {
                        m_viewportManager?.GoToPageAndBounds(matchPageIndex, floatingMatch, displayLocation);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the event when the text search process is progressing in each page.
        /// </summary>
        /// <param name="e">Holds the search progress event arguments</param>
        internal void OnSearchProgress(TextSearchProgressEventArgs e)
        {
            var textSearchManager = m_textSearchManager;
            if (textSearchManager != null)
            {
                // Nothing to draw until the first match exists.
                if (textSearchManager.SearchResults == null || textSearchManager.SearchResults.TotalMatchesCount == 0)
                    return;

                int pageIndex = textSearchManager.SearchResults.CurrentParsedPageIndex;
                DispatcherUtils.Dispatch(this, () =>
                {
                    // Only loaded and rendered pages are highlighted now. A page that renders
                    // later gets its highlights in OnContentRendered.
                    if (this.m_currentPagesInLayout != null && this.m_currentPagesInLayout.Contains(pageIndex) && textSearchManager.MatchCollection.GetValueOrDefault(pageIndex) != null)
                    {
                        var page = this.GetPage(pageIndex + 1);
                        if (page is not null && page.IsContentRendered)
                        {
                            this.HighlightMatches(page);
                            this.EmphasizeCurrentInstance(page);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Highlights the searched text in the page.
        /// </summary>
        /// <param name="page">The PdfPageView</param>
        private void HighlightMatches(PdfPageView page)
        {
            // TryGetValue skips pages with no matches without throwing.
            if (m_textSearchManager != null && m_textSearchManager.MatchCollection.TryGetValue(page.PageNumber - 1, out var matchRectangles) && matchRectangles != null)
            {
                var settings = m_textSearchManager.Settings;
                if (settings != null)
                    page.AddSearchHighlights(matchRectangles, settings.OtherMatchesHighlightColor);
            }
        }

        /// <summary>
        /// Handles the event when the focus move to next searched instance.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCurrentMatchChanged(object sender, EventArgs e)
        {
            if (sender is TextSearchManager search)
            {
                int pageIndex = search.CurrentInstancePageIndex;

                // Renders the current match instance page.
                if (this.CurrentPageNumber != search.CurrentInstancePageIndex + 1)
                {
                    this.Intialize(pageIndex + 1, false);
                    this.m_viewportManager?.SetCurrentPageNumber(pageIndex + 1, false);
                    this.UpdateViewPortZoomFactor();
                    if (this.pdfViewer.ZoomMode != ZoomMode.Default)
                        this.AdjustZoomModeInSinglePage(pageIndex);
                }

                // Scrolls to the current instance
                if (search.IsSearchProgressing)
                {
                    this.ShowCurrentInstance(pageIndex, DisplayPosition.Auto);
                }
                else
                    this.ShowCurrentInstance(pageIndex, DisplayPosition.Center);

                var currentPage = this.GetPage(pageIndex + 1);

                if (currentPage != null)
                    this.EmphasizeCurrentInstance(currentPage);

                // The previous match may be on a page that is no longer loaded, in which case
                // there is nothing to recolour.
                var previousPage = this.GetPage(search.PreviousInstancePageIndex + 1);

                if (previousPage != null)
                    this.DeEmphasizePreviousInstance(previousPage);
            }
        }

        /// <summary>
        /// Applies the highlight changes to the current instance.
        /// </summary>
        /// <param name="page">The PdfPageView</param>
        private void EmphasizeCurrentInstance(PdfPageView page)
        {
            if (m_textSearchManager == null || m_textSearchManager.Settings == null)
                return;

            var current = this.m_textSearchManager.CurrentInstancePageIndex;

            // Applies the emphasize color for the searched instance.
            if (current == page.PageNumber - 1)
            {
                page.ChangeMatchColor(m_textSearchManager.CurrentInstanceItemIndex, m_textSearchManager.Settings.CurrentMatchHighlightColor);
            }
        }

        /// <summary>
        /// Applies the highlight changes to the previous instance.
        /// </summary>
        /// <param name="page">The PdfPageView</param>
        private void DeEmphasizePreviousInstance(PdfPageView page)
        {
            if (m_textSearchManager == null || m_textSearchManager.Settings == null)
                return;

            var previousMatch = this.m_textSearchManager.PreviousInstancePageIndex;

            // Applies the deemphasize color for the previous searched instance.
            if (previousMatch == page.PageNumber - 1)
            {
                page.ChangeMatchColor(m_textSearchManager.PreviousInstanceItemIndex, m_textSearchManager.Settings.OtherMatchesHighlightColor);
            }
        }

        /// <summary>
        /// Handles OnPageContentsRequested.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPageContentsRequested(object sender, EventArgs e)
        {
            // Ignored unless the viewer is in single-page layout, so this handler does nothing in
            // other modes.
            if (this.pdfViewer.PageLayoutMode == PageLayoutMode.Single)
            {
                if (this.m_currentPagesInLayout != null && this.m_currentPagesInLayout.Count > 0)
                {
                    this.RenderPagesContent(this.m_currentPagesInLayout);
                }
            }
        }

        /// <summary>
        /// Renders the content for the pages
        /// </summary>
        /// <param name="pages">The pages.</param>
        private void RenderPagesContent(List<int> pages)
        {
            for (var i = 0; i < pages.Count; i++)
            {
                this.RenderPage(pages[i]);
            }

            // The flag is reset as soon as the renders are queued, before they run on the
            // dispatcher.
            this.IsRerenderingRequired = false;
        }

        /// <summary>
        /// Invokes the  Render Page
        /// </summary>
        /// <param name="pageIndex"></param>
        private void RenderPage(int pageIndex)
        {
            DispatcherUtils.Dispatch(this, () =>
            {
                var index = this.GetChildIndex(pageIndex);
                if (index != -1)
                {
                    if (this.Children[index] is SinglePageScrollView)
                    {
                        var singlePageScroll = this.Children[index] as SinglePageScrollView;
                        if (singlePageScroll != null)
                        {
                            var page = singlePageScroll.Content as PdfPageView;
                            if (page != null)
                            {
                                // Subscribed for each render; OnContentRendered removes the
                                // subscription so each render is handled once.
                                page.ContentRendered += this.OnContentRendered;
                                page?.RenderContent();
                                page?.SetTextInfoManager();

                                // Form fields and annotations are drawn only when this is not a
                                // re-render.
                                if (!this.IsRerenderingRequired && page is not null)
                                {
                                    this.m_annotationLoader?.RenderFormFields(page);
                                    this.m_annotationLoader?.RenderAnnotations(page);
                                    this.SetAnnotationContainerPageLayoutMode(page);
                                }
                            }
                        }
                    }
                }
            });
        }


        /// <summary>
        /// Handles the OnContentRendered event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnContentRendered(object sender, EventArgs e)
        {
            DispatcherUtils.Dispatch(this, () =>
            {
                var page = sender as PdfPageView;
                if (page != null)
                {
                    // Removed first so this handler runs once per subscription.
                    page.ContentRendered -= this.OnContentRendered;
                    // Search highlights and selection are drawn again because rendering replaced
                    // the page content.
                    if (this.m_textSearchManager != null && this.m_textSearchManager.MatchCollection.Count > 0)
                    {
                        this.HighlightMatches(page);
                        this.EmphasizeCurrentInstance(page);
                    }

                    if (this.m_textInfoManager != null && m_textInfoManager.CurrentSelectionPageNumber == page.PageNumber)
                        this.HighlightSelectedText(page);
                }
            });
        }

        /// <summary>
        /// Used to highlight selected text.
        /// </summary>
        /// <param name="page"></param>
        internal void HighlightSelectedText(PdfPageView page)
        {
            if (this.m_textInfoManager != null)
            {
                var collection = m_textInfoManager.SelectedTextLineBoundsInPixels;
                 page?.AddSelectionHighlights(collection);

                // The end handles are redrawn only for a selection made through them, using the
                // helper created in OnWordSelected.
                if (this.m_textInfoManager.IsSelectionBubbleBased && this.m_selectionEndHelper != null)
                {
                    page?.AddSelectionEnds(this.m_selectionEndHelper);
                }
                
                // The context menu comes back only if the last selection-changed event was not
                // handled by the app.
                if(this.m_selectionChangedEventArgs != null)
                {
                    if (!this.m_selectionChangedEventArgs.Handled)
                        page?.ShowContextMenu();
                }
            }
        }

        /// <summary>
        /// Removes the pdf page
        /// </summary>
        internal void RemoveContent()
        {
            for (var i = 0; i < this.Children.Count; i++)
            {
                if (this.Children[i] is SinglePageScrollView singlePageScroll)
                {
                    var page = singlePageScroll.Content as PdfPageView;
                    if (page != null)
                    {
                        page.RemoveContent();
                    }
                }
            }
        }

        /// <summary>
        /// Resets the children position
        /// </summary>
        private void ResetChildrenPosition()
        {
            // Removing all three views and adding them back in their Pages order restores the
            // order left, middle, right after page turns have rearranged them.
            foreach (var pageScroll in this.Pages)
                this.Children.Remove(pageScroll);
            // The strip width is set between the removal and the re-adding.
            this.WidthRequest = this.Pages.Length * this.Pages[0].WidthRequest;
            foreach (var pageScroll in this.Pages)
                this.Children.Add(pageScroll);
        }

        /// <summary>
        /// Returns child index of a page
        /// </summary>
        /// <param name="pageIndex">The Page number.</param>
        private int GetChildIndex(int pageIndex)
        {
            if (this.m_currentPagesInLayout != null)
                return this.m_currentPagesInLayout.IndexOf(pageIndex);
            return -1;
        }

        /// <summary>
        /// Invokes Refresh Content
        /// </summary>
        internal void RefreshPages()
        {
            // WPF-68622 - While updating new unicoed text, form and annotation has not got refreshed. 
            if (this.m_currentPagesInLayout == null)
                return;

            // Only pages in the current window are refreshed; pages outside it are rebuilt when
            // they next load.
            for (int i = 0; i < this.m_currentPagesInLayout.Count; i++)
            {
                this.RefreshContent(this.m_currentPagesInLayout[i]);
            }
        }

        /// <summary>
        /// Refreshes the page
        /// </summary>
        /// <param name="pageIndex"></param>
        private void RefreshContent(int pageIndex)
        {
            if (this.m_currentPagesInLayout == null)
                return;

            if (this.m_currentPagesInLayout.Contains(pageIndex))
            {
                var index = this.GetChildIndex(pageIndex);
                if (index != -1)
                {
                    SinglePageScrollView? singlePageScroll;
                    // Checks that the child exists before indexing, since the layout list can be
                    // longer than the number of children.
                    if (this.Children.Count >= index + 1 && this.Children[index] is SinglePageScrollView)
                    {
                        singlePageScroll = this.Children[index] as SinglePageScrollView;
                        if (singlePageScroll.Content is PdfPageView page && page is not null)
                        {
                            page.RefreshContent();
                        }
                    }
                }
            }
        } 

        /// <summary>
        /// Gives Unfocus to all Formfields in the visible pages
        /// </summary>
        internal void UnfocusFormFields()
        {
            // Refreshing every loaded page is how form fields lose focus here.
            for (var i = 0; i < this.Children.Count; i++)
            {
                if (this.Children[i] is SinglePageScrollView singlePageScroll)
                {
                    var page = singlePageScroll.Content as PdfPageView;
                    if (page is not null)
                    {
                        page.RefreshContent();
                    }
                }
            }
        }

        /// <summary>
        /// Handle the add annotaions in container
        /// </summary>
        /// <param name="annotation"></param>
        internal void AddAnnotation(Annotation annotation)
        {
            if (m_annotationLoader?.Annotations is not null)
            {
                // A new annotation with ZOrder -1 goes on top of its page. For example, existing
                // orders 0 and 2 give 3, and a page with no annotations gives 0.
                var pageAnnotations = m_annotationLoader.Annotations.Where(x => x.PageNumber == annotation.PageNumber);
                if (annotation.ZOrder == -1)
                    annotation.ZOrder = pageAnnotations.Count() > 0 ? pageAnnotations.Max(x => x.ZOrder) + 1 : 0;
                // Collection and view updates run on the dispatcher. The ZOrder is fixed before
                // that, so it does not depend on when the dispatch runs.
                DispatcherUtils.Dispatch(this, () =>
                {
                    m_annotationLoader?.Annotations?.Add(annotation);
                    var page = GetPage(annotation.PageNumber);
                    page?.AddOrQueueAnnotation(annotation);
                    // false marks the annotation as present rather than removed.
                    m_annotationLoader?.UpdateRemovedAnnotationCollection(annotation, false);
                });
            }
        }

        /// <summary>
        /// Remove Annotation from the container
        /// </summary>
        /// <param name="annotation"></param>
        internal void RemoveAnnotation(Annotation annotation)
        {
            if (annotation != null)
            {
                m_annotationLoader?.Annotations?.Remove(annotation);
                var page = GetPage(annotation.PageNumber);
                page?.RemoveAnnotation(annotation);
                // true records the annotation as removed.
                m_annotationLoader?.UpdateRemovedAnnotationCollection(annotation, true);
            }
        }

        /// <summary>
        /// Selects the Annotation
        /// </summary>
        /// <param name="annotation"></param>
        internal void SelectAnnotation(Annotation annotation)
        {
            annotation.IsSelected = true;
            // The flag is set even when the page is not loaded, so the selection appears once that
            // page loads.
            var page = GetPage(annotation.PageNumber);
            page?.SelectAnnotation(annotation);
        }

        /// <summary>
        /// Deselects Annotation
        /// </summary>
        /// <param name="annotation"></param>
        internal void DeselectAnnotation(Annotation annotation)
        {
            if (annotation != null)
            {
                annotation.IsSelected = false;
                var page = GetPage(annotation.PageNumber);
                if (page != null)
                    page?.DeselectAnnotation(annotation);
                else
                {
                    m_annotationLoader?.OnAnnotationDeselected(new AnnotationEventArgs(annotation));
                }
            }
        }

        /// <summary>
        /// Updates the annnotation view
        /// </summary>
        /// <param name="annotation"></param>
        /// <param name="propertyToUpdate"></param>
        internal void UpdateAnnotationView(Annotation annotation, string propertyToUpdate)
        {
            PdfPageView page = null;
            if (m_documentManager != null && annotation != null)
                page = GetPage(annotation.PageNumber);
            if (page is not null)
            {
                page.UpdateAnnotationView(annotation, propertyToUpdate);
            }
            else
            {
                if (annotation != null)
                    annotation.SetMarkAnnotationViewDirty(false);
            }
        }

        internal bool IsAnnotationModeNotNone()
        {
            if (this.pdfViewer != null)
                return this.pdfViewer.AnnotationMode == AnnotationMode.None;

            return false;
        }

        /// <summary>
        /// Dispose all the annotation in the document.
        /// </summary>
        internal void Dispose()
        {
            // Walks backwards over the children. Pages are unloaded before disposal and given a
            // zero size.
            var count = this.Children.Count;
            for (var i = count - 1; i >= 0; i--)
            {
                if (this.Children[i] is SinglePageScrollView singlePageScroll)
                {
                    var page = singlePageScroll.Content as PdfPageView;
                    if (page is not null)
                    {
                        page.Unload();
                        page.Dispose();
                        singlePageScroll.Content.HeightRequest = 0;
                        singlePageScroll.Content.WidthRequest = 0;
                    }
                }
            }
            // The managers are released last so that page disposal above can still reach them.
            if (m_viewportManager != null)
                m_viewportManager = null;
            if (m_documentManager != null)
                m_documentManager = null;
            if (m_annotationLoader != null)
                m_annotationLoader = null;
        }
        #endregion
    }
}
