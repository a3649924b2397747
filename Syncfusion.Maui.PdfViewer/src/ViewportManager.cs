/*
 * Tracks the viewer's scroll offsets, viewport size, zoom factor and current page, and turns them
 * into per-page visible regions and events. Page layout comes from PagesBoundsInfo: rectangles in
 * unzoomed layout units, keyed by 0-based page index. Offsets and viewport size are stored in
 * zoomed screen units, so comparisons divide or multiply by ZoomFactor. Scroll updates pass from
 * UpdateScrollData through SetScrollData and GetCurrentPageIndex into SetCurrentPageNumber. That
 * method recomputes visible pages with GetViewPortInfo, raises PagesRequested and, unless
 * scrolling is intermediate, PageContentsRequested and ViewportChanged. GoToPage and
 * GoToPageAndBounds store target offsets first, then raise scroll requests and set the page.
 */
using Microsoft.Maui.Graphics;
using Debug = System.Diagnostics.Debug;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// PropertyChanged is raised only for ZoomFactor and CurrentPageNumber.
    /// </summary>
    internal class ViewportManager : System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// A 1-based page number; 0 means no page is current yet, which makes CheckBackward and
        /// CheckSinglePageBackward return at once.
        /// </summary>
        int m_currentPageNumber = 0;

        /// <summary>
        /// Starts at 1 and is reset to 1 by Unload; every conversion between screen and layout
        /// units divides or multiplies by it.
        /// </summary>
        double m_zoomFactor = 1;

        /// <summary>
        /// Viewport size in screen units, written only by SetScrollData.
        /// </summary>
        double m_viewportHeight;

        double m_viewportWidth;

        /// <summary>
        /// A single args instance is created lazily and reused for every PagesRequested event.
        /// </summary>
        PagesChangedEventArgs m_pagesChangedEventArgs;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the horizontal offset
        /// </summary>
        internal double HorizontalOffset { get; private set; }

        /// <summary>
        /// Gets the vertical offset.
        /// </summary>
        internal double VerticalOffset { get; private set; }

        /// <summary>
        /// Gets the starting page number.
        /// </summary>
        internal int StartingPageNumber { get; private set; } = 0;

        /// <summary>
        /// Gets the page bounds info.
        /// </summary>
        internal Dictionary<int, Rect>? PagesBoundsInfo { get; set; }

        /// <summary>
        /// Gets or sets the PageCount value.
        /// </summary>
        internal double PageCount { get; set; }

        /// <summary>
        /// Gets the current view port info.
        /// </summary>
        internal Dictionary<int, Rect>? CurrentViewportInfo { get; private set; }

        /// <summary>
        /// Gets or sets the zoom factor.
        /// </summary>
        internal double ZoomFactor
        {
            get
            {
                return this.m_zoomFactor;
            }

            // Raises PropertyChanged on every assignment, even of an equal value; UpdateZoomData
            // guards against that.
            set
            {
                this.m_zoomFactor = value;
                this.NotifyPropertyChanged(nameof(ZoomFactor));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the IsSinglePageView value.
        /// </summary>
        internal bool IsSinglePageView { get; set; } = false;

        /// <summary>
        /// Gets or sets the current page number.
        /// </summary>
        internal int CurrentPageNumber
        {
            get
            {
                return this.m_currentPageNumber;
            }

            // Unlike ZoomFactor, this raises a notification only when the number actually changes.
            set
            {
                if (this.m_currentPageNumber != value)
                {
                    this.m_currentPageNumber = value;
                    this.NotifyPropertyChanged(nameof(CurrentPageNumber));
                }

            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Scroll requested event.
        /// </summary>
        internal event EventHandler<EventArgs>? ScrollRequested;

        /// <summary>
        /// Declare the event requested to pause the scroll.
        /// </summary>
        internal event EventHandler<EventArgs>? PauseScrollRequested;

        /// <summary>
        /// Declare the event requested to resume the scroll.
        /// </summary>
        internal event EventHandler<EventArgs>? ResumeScrollRequested;

        /// <summary>
        /// The <see cref="INotifyPropertyChanged.PropertyChanged"/> is raised when the property value is changed.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Scroll requested event for SinglePageView mode.
        /// </summary>
        internal event EventHandler<EventArgs>? SinglePageScrollRequested;

        /// <summary>
        /// ZoomStartedEvent.
        /// </summary>
        internal event EventHandler<EventArgs>? ZoomStarted;

        /// <summary>
        /// ZoomEndedEvent.
        /// </summary>
        internal event EventHandler<EventArgs>? ZoomEnded;

        /// <summary>
        /// ZoomChangedEvent.
        /// </summary>
        internal event EventHandler<EventArgs>? ZoomChanged;

        /// <summary>
        /// ScrollChangedEvent.
        /// </summary>
        internal event EventHandler<EventArgs>? ScrollChanged;

        /// <summary>
        /// PagesRequestedEvent.
        /// </summary>
        internal event EventHandler<EventArgs>? PageContentsRequested;

        /// <summary>
        /// PagesRequestedEvent.
        /// </summary>
        internal event EventHandler<PagesChangedEventArgs>? PagesRequested;

        /// <summary>
        /// Raised after PageContentsRequested. In single page view, UpdateScrollData also raises it
        /// directly when a scroll ends.
        /// </summary>
        internal event EventHandler<EventArgs>? ViewportChanged;

        #endregion

        #region Public Methods

        /// <summary>
        /// Raise events to pause the scroll.
        /// </summary>
        internal void RequestToPauseScroll()
        {
            // Handlers receive null, not EventArgs.Empty, as the event data.
            PauseScrollRequested?.Invoke(this, null);
        }

        /// <summary>
        /// Raise events to resume the scroll.
        /// </summary>
        internal void RequestToResumeScroll()
        {
            ResumeScrollRequested?.Invoke(this, null);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Notify the property changed.
        /// </summary>
        /// <param name="propertyName"></param>
        private void NotifyPropertyChanged(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Provides the viewport page contents information.
        /// </summary>
        internal Dictionary<int, Rect>? GetViewPortInfo()
        {
            // Converts the screen-unit offsets and viewport into layout units so they can be
            // intersected with PagesBoundsInfo. At zoom 2, offsets (0, 2000) and a 400×800
            // viewport give the rectangle (0, 1000, 200, 400).
            Rect screenBounds = new Rect(HorizontalOffset / ZoomFactor, VerticalOffset / ZoomFactor, m_viewportWidth / ZoomFactor, m_viewportHeight / ZoomFactor);

            // Reset so the scans can treat 0 as "no visible page found yet"; afterwards it holds
            // the lowest visible 1-based page number.
            this.StartingPageNumber = 0;
            Dictionary<int, Rect> viewportPages = new Dictionary<int, Rect>();

            // Single page view tests only the current page.
            if (this.IsSinglePageView)
            {
                this.CheckSinglePageBackward(screenBounds, viewportPages);
            }
            else
            {
                // CheckForward starts at index CurrentPageNumber, the page after the current one,
                // and CheckBackward at CurrentPageNumber - 1, the current page, so the two scans
                // do not overlap. Keys are therefore added forward-then-backward, not sorted. For
                // CurrentPageNumber 3, forward tests indices 3, 4 and so on, and backward tests 2,
                // 1, 0.
                this.CheckForward(screenBounds, viewportPages);
                this.CheckBackward(screenBounds, viewportPages);
            }

            return viewportPages;
        }

        /// <summary>
        /// Get the gesture location to page location.
        /// </summary>
        /// <param name="gesturePoint">The gesture point.</param>
        /// <param name="pageIndex">The page index.</param>
        /// <returns>The page point.</returns>
        internal Point ConvertGesturePointToPagePoint(Point gesturePoint, int pageIndex)
        {
            Point tempPoint = gesturePoint;
            if (PagesBoundsInfo != null)
            {
                // An index missing from PagesBoundsInfo makes this lookup throw
                // KeyNotFoundException.
                var pageBounds = PagesBoundsInfo[pageIndex];
                if (IsSinglePageView)
                {
                    // In single page view the page is shown at the top, so its layout Y is
                    // replaced by 0.
                    pageBounds.Y = 0;
                }

                // Dividing by the zoom brings the gesture into layout units: at zoom 2, a gesture
                // at (300, 1000) becomes (150, 500).
                tempPoint.Y = tempPoint.Y / ZoomFactor;
                tempPoint.X = tempPoint.X / ZoomFactor;

                // Point.Zero is also the result for a point outside the page, so it cannot be told
                // apart from a real point at X 0 on the page's top edge.
                if (!pageBounds.Contains(tempPoint))
                {
                    return Point.Zero;
                }

                // Only Y becomes page-relative; X stays in layout units. With page Y 400, the
                // point (150, 500) becomes (150, 100).
                tempPoint.Y -= pageBounds.Y;
                return tempPoint;
            }
            else
            {
                return Point.Zero;
            }
        }

        /// <summary>
        /// Check the viewports of previous pages.
        /// </summary>
        /// <param name="screenBounds"></param>
        /// <param name="viewportPages"></param>
        private void CheckBackward(Rect screenBounds, Dictionary<int, Rect> viewportPages)
        {
            // With no current page there is nothing to scan backwards from.
            if (CurrentPageNumber < 1)
            {
                return;
            }

            for (var pageIndex = CurrentPageNumber - 1; pageIndex >= 0; pageIndex--)
            {
                // A gap in PagesBoundsInfo ends the scan early.
                if (PagesBoundsInfo == null || !PagesBoundsInfo.ContainsKey(pageIndex))
                {
                    return;
                }

                var pageBounds = PagesBoundsInfo[pageIndex];

                var intersectRect = screenBounds.Intersect(pageBounds);

                if (!intersectRect.IsEmpty)
                {
                    // The visible region's Y becomes relative to the page top, while X stays in
                    // layout units. For page Y 1000 and a visible rectangle starting at 1200, Y
                    // becomes 200.
                    intersectRect.Y -= pageBounds.Y;
                    viewportPages.Add(pageIndex, intersectRect);

                    // Keeps the smallest 1-based number seen, with 0 meaning none yet; if indices
                    // 2 and 1 are both visible, it ends at 2.
                    StartingPageNumber = StartingPageNumber == 0
                        ? pageIndex + 1
                        : Math.Min(StartingPageNumber, pageIndex + 1);
                }
                else if (viewportPages.Count > 0)
                {
                    // Pages are laid out in order, so once a visible run has been found, the first
                    // invisible page ends it. The dictionary already holds forward results, so if
                    // forward found pages and the current page is not visible, this scan stops
                    // immediately.
                    return;
                }
            }
        }

        /// <summary>
        /// Check the viewport of previous page in single page view.
        /// </summary>
        /// <param name="screenBounds">Screen bounds.</param>
        /// <param name="viewportPages">Viewport pages.</param>
        private void CheckSinglePageBackward(Rect screenBounds, Dictionary<int, Rect> viewportPages)
        {
            if (CurrentPageNumber < 1)
            {
                return;
            }

            // Only the current page, at index CurrentPageNumber - 1, is tested.
            var pageIndex = CurrentPageNumber - 1;

            if (PagesBoundsInfo == null || !PagesBoundsInfo.ContainsKey(pageIndex))
            {
                return;
            }

            var pageBounds = PagesBoundsInfo[pageIndex];
            // The page is placed at the top of the view, matching ConvertGesturePointToPagePoint,
            // so the later Y shift subtracts 0.
            pageBounds.Y = 0;

            var intersectRect = screenBounds.Intersect(pageBounds);

            if (!intersectRect.IsEmpty && pageIndex == CurrentPageNumber - 1)
            {
                intersectRect.Y -= pageBounds.Y;
                viewportPages.Add(pageIndex, intersectRect);

                StartingPageNumber = StartingPageNumber == 0
                    ? pageIndex + 1
                    : Math.Min(StartingPageNumber, pageIndex + 1);
            }
        }

        /// <summary>
        /// Check the viewports of forward pages.
        /// </summary>
        /// <param name="screenBounds"></param>
        /// <param name="viewportPages"></param>
        private void CheckForward(Rect screenBounds, Dictionary<int, Rect> viewportPages)
        {
            // PageCount is a double that bounds an int index; with PageCount 0 the loop does not
            // run.
            for (var pageIndex = CurrentPageNumber; pageIndex < PageCount; pageIndex++)
            {
                if (PagesBoundsInfo == null || !PagesBoundsInfo.ContainsKey(pageIndex))
                {
                    return;
                }

                var pageBounds = PagesBoundsInfo[pageIndex];

                var intersectRect = screenBounds.Intersect(pageBounds);

                if (!intersectRect.IsEmpty)
                {
                    intersectRect.Y -= pageBounds.Y;
                    viewportPages.Add(pageIndex, intersectRect);

                    StartingPageNumber = StartingPageNumber == 0
                        ? pageIndex + 1
                        : Math.Min(StartingPageNumber, pageIndex + 1);
                }
                else if (viewportPages.Count > 0)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Finds the page whose zoomed bounds contain the viewport's horizontal centre line. It
        /// scans up from the current page when the offset increased and down otherwise. It returns
        /// -1 when there are no bounds, and the starting index when no page contains the line.
        /// </summary>
        private int GetCurrentPageIndex(bool isOffsetIncreased)
        {
            // Page number 0 is clamped so the scan starts at index 0.
            var initialPageIndex = Math.Max(0, CurrentPageNumber - 1);
            if (PagesBoundsInfo == null || PagesBoundsInfo.Count == 0)
            {
                return -1;
            }

            if (isOffsetIncreased)
            {
                // Indices run up to Count - 1 with no ContainsKey check, so this relies on keys
                // being 0 to Count - 1; a missing key would throw.
                for (var i = initialPageIndex; i < PagesBoundsInfo.Count; i++)
                {
                    var pageBounds = PagesBoundsInfo[i];

                    // The centre line is in screen units: VerticalOffset 900 with viewport height
                    // 600 gives 1200, which lies within a page spanning Top 700 to Bottom 900 at
                    // zoom 1.5 (1050 to 1350).
                    if (RectContainsY(pageBounds, VerticalOffset + m_viewportHeight / 2))
                    {
                        return i;
                    }
                }
            }
            else
            {
                for (var i = initialPageIndex; i >= 0; i--)
                {
                    if (PagesBoundsInfo.ContainsKey(i))
                    {
                        var pageBounds = PagesBoundsInfo[i];

                        if (RectContainsY(pageBounds, VerticalOffset + m_viewportHeight / 2))
                        {
                            return i;
                        }
                    }
                }
            }

            // No page contains the line, for example when it falls in the gap between pages, so
            // the current page index is kept.
            return initialPageIndex;
        }

        private bool RectContainsY(Rect bounds, double y)
        {
            // Both edges are inclusive, so a line exactly on a shared border matches whichever
            // page the scan reaches first.
            if (bounds.Top * ZoomFactor <= y && bounds.Bottom * ZoomFactor >= y)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates the shared args on first use and after Unload, then loads the current page list
        /// into it.
        /// </summary>
        private void CreatePageChangedEventArgs(List<int>? currentPages = null)
        {
            (m_pagesChangedEventArgs ??= new PagesChangedEventArgs()).SetData(currentPages);
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Check if the rectangle is within the viewport boundary.
        /// </summary>
        /// <param name="bounds">The rect bounds need to be check.</param>
        /// <param name="pageIndex">The page index.</param>
        /// <returns>Is the rect bounds is inside the view port.</returns>
        internal bool IsRectInsideViewport(Rect bounds, int pageIndex)
        {
            // The bounds arrive relative to their page, in layout units.
            if (PagesBoundsInfo != null && PagesBoundsInfo.ContainsKey(pageIndex))
            {
                var viewRect = new Rect(HorizontalOffset / ZoomFactor, VerticalOffset / ZoomFactor, m_viewportWidth / ZoomFactor, m_viewportHeight / ZoomFactor);
                // In continuous layout the page origin is added to reach layout units; in single
                // page view the page sits at the origin, so the bounds are used as given.
                if (!IsSinglePageView)
                {
                    bounds.X += PagesBoundsInfo[pageIndex].X;
                    bounds.Y += PagesBoundsInfo[pageIndex].Y;
                }

                // The whole rectangle must lie within the view, so a partly visible one returns
                // false. At zoom 1 with offsets (0, 1000) and a 400×800 viewport, bounds (10, 50,
                // 100, 20) on a page at Y 1000 become (10, 1050, 100, 20) and are inside.
                if (viewRect.Contains(bounds))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the scroll data for single page view.
        /// </summary>
        /// <param name="scrollX"></param>
        /// <param name="scrollY"></param>
        internal void SetScrollDataForSinglePageView(double scrollX = 0, double scrollY = 0)
        {
            // The defaults move both offsets back to 0 while keeping the current viewport size.
            this.SetScrollData(scrollX, scrollY, m_viewportWidth, m_viewportHeight);
        }

        /// <summary>
        /// Requests the specific page index.
        /// </summary>
        /// <param name="pageIndex">The page index.</param>
        internal void GoToPage(int pageIndex)
        {
            if (PagesBoundsInfo == null || !PagesBoundsInfo.ContainsKey(pageIndex))
            {
                return;
            }

            // The target offset is the page's top-left corner, later scaled to screen units.
            var verticalOffset = PagesBoundsInfo[pageIndex].Y;
            if (IsSinglePageView)
            {
                // In single page view, a page whose layout Y exceeds its own height scrolls to
                // offset 0 instead. Page Y 2500 with height 800 gives 0, while a first page at Y
                // 10 keeps 10 × zoom.
                if (PagesBoundsInfo[pageIndex].Y > PagesBoundsInfo[pageIndex].Height)
                {
                    verticalOffset = 0;
                }
            }
            // Offsets are stored before ScrollRequested is raised, so any handler reading
            // HorizontalOffset and VerticalOffset sees the target.
            this.SetScrollData(PagesBoundsInfo[pageIndex].X * ZoomFactor,
                verticalOffset * ZoomFactor, m_viewportWidth, m_viewportHeight);

            // ScrollRequested is raised here in both layout modes, with null event data.
            this.ScrollRequested?.Invoke(this, null);

            if (IsSinglePageView)
            {
                // Single page view passes intermediate scrolling, which skips
                // PageContentsRequested and ViewportChanged.
                this.SetCurrentPageNumber(pageIndex + 1, true);
            }
            else
                this.SetCurrentPageNumber(pageIndex + 1);

            // ScrollChanged comes last, after the page number and visible pages are updated.
            this.InvokeScrollChanged();
        }

        /// <summary>
        /// Go to the specified page.
        /// </summary>
        /// <param name="pageIndex">The specified page index.</param>
        /// <param name="bounds">The location.</param>
        /// <param name="boundsDisplayLocation"></param>
        internal void GoToPageAndBounds(int pageIndex, Rect bounds, DisplayPosition boundsDisplayLocation = DisplayPosition.Auto)
        {
            if (PagesBoundsInfo == null || !PagesBoundsInfo.ContainsKey(pageIndex))
            {
                return;
            }

            // The bounds are page-relative in layout units; adding the page origin and scaling
            // gives a screen offset. A page at (0, 1000) with bounds at (20, 30) at zoom 2 gives
            // (40, 2060).
            var horizontalOffset = (PagesBoundsInfo[pageIndex].X + bounds.X) * ZoomFactor;
            var verticalOffset = (PagesBoundsInfo[pageIndex].Y + bounds.Y) * ZoomFactor;
            if (IsSinglePageView)
            {
                // In single page view the page sits at the origin, so only the bounds count.
                horizontalOffset = bounds.X * ZoomFactor;
                verticalOffset = bounds.Y * ZoomFactor;
            }
            if (boundsDisplayLocation == DisplayPosition.Center)
            {
                // Centres the target by subtracting half the spare viewport: a viewport width of
                // 400 and bounds width 100 at zoom 2 leave 200 spare, so the horizontal offset
                // drops by 100.
                horizontalOffset -= (m_viewportWidth - bounds.Width * ZoomFactor) / 2;
                verticalOffset -= (m_viewportHeight - bounds.Height * ZoomFactor) / 2;
            }
            else if (boundsDisplayLocation == DisplayPosition.End)
            {
                // Aligns the far edges of the bounds and the viewport by subtracting all the spare
                // space.
                horizontalOffset -= m_viewportWidth - bounds.Width * ZoomFactor;
                verticalOffset -= m_viewportHeight - bounds.Height * ZoomFactor;
            }
            else if (boundsDisplayLocation == DisplayPosition.Auto)
            {
                // Auto keeps the target at the viewport start when it lies at or after the current
                // offset, and aligns it to the far edge when it lies before; each axis is decided
                // separately.
                if (horizontalOffset < HorizontalOffset)
                    horizontalOffset -= m_viewportWidth - bounds.Width * ZoomFactor;

                if (verticalOffset < VerticalOffset)
                    verticalOffset -= m_viewportHeight - bounds.Height * ZoomFactor;
            }

            // No clamping is applied, so offsets can be negative and are stored exactly as
            // computed.
            this.SetScrollData(horizontalOffset, verticalOffset, m_viewportWidth, m_viewportHeight);

            if (IsSinglePageView)
            {
                this.SinglePageScrollRequested?.Invoke(this, null);
            }
            else
                this.ScrollRequested?.Invoke(this, null);

            // Single page view counts as intermediate here, so PageContentsRequested and
            // ViewportChanged are not raised in that mode.
            this.SetCurrentPageNumber(pageIndex + 1, IsSinglePageView);
        }

        /// <summary>
        /// Invokes the start of the zoom.
        /// </summary>
        internal void InvokeZoomStarted()
        {
            this.ZoomStarted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Invokes the end of the zoom.
        /// </summary>
        internal void InvokeZoomEnded()
        {
            this.ZoomEnded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Invokes the zooming of the zoom.
        /// </summary>
        internal void InvokeZoomChanged()
        {
            this.ZoomChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Invokes the scroll changed event.
        /// </summary>
        internal void InvokeScrollChanged()
        {
            this.ScrollChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Invokes the page request.
        /// </summary>
        internal void InvokePagesRequest()
        {
            // Visible regions are recomputed from the stored offsets, zoom and current page.
            Dictionary<int, Rect>? viewports = GetViewPortInfo();

            var viewportsInfo = viewports?.Keys.ToList();

            // Stored even in single page view, where PagesRequested is not raised.
            this.CurrentViewportInfo = viewports;
            this.CreatePageChangedEventArgs(viewportsInfo);

            if (!IsSinglePageView)
                this.PagesRequested?.Invoke(this, m_pagesChangedEventArgs);

            // The shared args are cleared right after the event, so handlers should read the page
            // list during the call rather than keep the args.
            this.m_pagesChangedEventArgs?.ClearData();
        }

        /// <summary>
        /// Invokes the page contents request.
        /// </summary>
        internal void InvokePageContentsRequest()
        {
            // PageContentsRequested is raised before ViewportChanged.
            this.PageContentsRequested?.Invoke(this, EventArgs.Empty);
            this.ViewportChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stores the values as given, in screen units, and raises no events; callers raise
        /// whatever they need afterwards.
        /// </summary>
        internal void SetScrollData(double horizontalOffset, double verticalOffset, double viewportWidth, double viewportHeight)
        {
            HorizontalOffset = horizontalOffset;
            VerticalOffset = verticalOffset;
            m_viewportWidth = viewportWidth;
            m_viewportHeight = viewportHeight;
        }

        internal void SetCurrentPageNumber(int pageNumber, bool isIntermediateScrolling = false)
        {
            if (pageNumber != CurrentPageNumber)
                CurrentPageNumber = pageNumber;

            // Visible pages are recomputed on every call, even when the page number is unchanged,
            // so each scroll update refreshes PagesRequested.
            this.InvokePagesRequest();

            if (!isIntermediateScrolling)
                this.InvokePageContentsRequest();
        }

        internal void UpdateScrollData(double horizontalOffset, double verticalOffset, double viewportWidth, double viewportHeight, bool isIntermediate, bool isVerticallyIncreased = false)
        {
            this.SetScrollData(horizontalOffset, verticalOffset, viewportWidth, viewportHeight);

            // The flag picks the scan direction from the current page. The result is -1 only when
            // no bounds exist, in which case only the scroll data is stored.
            var pageIndex = GetCurrentPageIndex(isVerticallyIncreased);
            if (pageIndex >= 0)
            {
                if (IsSinglePageView)
                {
                    // Single page view keeps the current page however the offset moved and always
                    // passes intermediate. When scrolling ends, ViewportChanged is raised here
                    // directly, so PageContentsRequested is not.
                    this.SetCurrentPageNumber(CurrentPageNumber, true);
                    if (!isIntermediate)
                        this.ViewportChanged?.Invoke(this, EventArgs.Empty);
                }
                else
                    this.SetCurrentPageNumber(pageIndex + 1, isIntermediate);
            }
        }

        internal bool IsViewportRenderingRequired(int pageIndex)
        {
            if (PagesBoundsInfo == null || !PagesBoundsInfo.ContainsKey(pageIndex))
                return false;

            var pageBounds = PagesBoundsInfo[pageIndex];

            // Page area is scaled by zoom squared because both sides grow with the zoom.
            var pageArea = pageBounds.Width * pageBounds.Height * Math.Pow(ZoomFactor, 2);
            var viewportArea = m_viewportWidth * m_viewportHeight;
            var scalingFactor = Math.Sqrt(pageArea / viewportArea);

            // True when the zoomed page is more than twice the viewport in linear size. A 600×800
            // page at zoom 3 against a 400×600 viewport gives sqrt(4,320,000 / 240,000) ≈ 4.24, so
            // true; at zoom 1 the value is sqrt(2) ≈ 1.41, so false. A zero viewport area makes
            // the value infinite for a non-empty page.
            if (scalingFactor > 2)
                return true;
            else
                return false;
        }

        internal void UpdateZoomData(double zoomFactor)
        {
            // Equal values are skipped so PropertyChanged is not raised for a zoom that did not
            // change.
            if (this.ZoomFactor != zoomFactor)
            {
                this.ZoomFactor = zoomFactor;
            }
        }

        /// <summary>
        /// Clear the previous records.
        /// </summary>
        internal void Unload()
        {
            // PagesBoundsInfo, offsets and viewport size are left as they are. Resetting
            // ZoomFactor raises PropertyChanged, and CurrentPageNumber raises it unless it was
            // already 0.
            this.PageCount = 0;
            this.ZoomFactor = 1;
            this.CurrentPageNumber = 0;
            this.CurrentViewportInfo?.Clear();
            // The args are cleared and dropped, so the next PagesRequested creates a fresh
            // instance.
            if (this.m_pagesChangedEventArgs != null)
            {
                this.m_pagesChangedEventArgs.ClearData();
                this.m_pagesChangedEventArgs = null;
            }

            StartingPageNumber = 0;
        }

        #endregion
    }
}
