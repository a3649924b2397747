using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The viewer's scroll view: it tells the viewport manager where it is scrolled and how far it is zoomed
    /// (so the manager can work out the visible pages), and it scrolls when the manager asks (going to a page).
    /// </summary>
    internal class SfInteractiveScrollViewExt : SfInteractiveScrollView, ILongPressGestureListener
    {
        private ViewportManager viewportManager;
        private double lastScrollY;
        private bool isActive;
        private int scrollPauses;

        internal SfInteractiveScrollViewExt()
        {
            this.AddGestureListener(this);
        }

        internal event EventHandler<ScrollChangedEventArgs> ScrollChanged;

        internal event EventHandler<ZoomEventArgs> ZoomEnded;

        /// <summary>While set, scroll requests of the viewport manager are not followed (the view is being laid out).</summary>
        internal bool SuppressAutoScroll { get; set; }

        /// <summary>How far down the document is scrolled, from 0 (top) to 1 (bottom).</summary>
        internal double ScrollYProportion
        {
            get
            {
                double scrollable = (ExtentSize?.Height ?? 0) - ViewportHeight;
                return scrollable > 0 ? Math.Clamp(ScrollY / scrollable, 0, 1) : 0;
            }
        }

        internal void AssignViewportManager(ViewportManager manager)
        {
            if (viewportManager != null)
            {
                viewportManager.ScrollRequested -= OnScrollRequested;
                viewportManager.PauseScrollRequested -= OnPauseScrollRequested;
                viewportManager.ResumeScrollRequested -= OnResumeScrollRequested;
            }
            viewportManager = manager;
            if (viewportManager != null)
            {
                viewportManager.ScrollRequested += OnScrollRequested;
                viewportManager.PauseScrollRequested += OnPauseScrollRequested;
                viewportManager.ResumeScrollRequested += OnResumeScrollRequested;
                viewportManager.UpdateZoomData(ZoomFactor);
            }
        }

        /// <summary>Starts reporting the scroll position to the viewport manager.</summary>
        internal void Activate()
        {
            isActive = true;
            viewportManager?.UpdateZoomData(ZoomFactor);
        }

        /// <summary>Sets the unzoomed size of the document.</summary>
        internal void UpdateContentSize(double width, double height)
        {
            ContentSize = width > 0 && height > 0 ? new Size(width, height) : null;
            OnPropertyChanged(nameof(ScrollYProportion));
        }

        /// <summary>Reports the scroll position to the viewport manager.</summary>
        internal void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (!isActive || viewportManager == null || viewportManager.PageCount == 0)
                return;
            bool down = e.ScrollY >= lastScrollY;
            lastScrollY = e.ScrollY;
            viewportManager.UpdateScrollData(e.ScrollX, e.ScrollY, ViewportWidth, ViewportHeight, false, down);
            viewportManager.InvokeScrollChanged();
        }

        protected override void OnScrollOffsetChanged(double scrollX, double scrollY)
        {
            ScrollChanged?.Invoke(this, new ScrollChangedEventArgs(scrollX, scrollY));
            OnPropertyChanged(nameof(ScrollYProportion));
        }

        protected override void OnZoomFactorChanged(double oldValue, double newValue)
        {
            viewportManager?.InvokeZoomStarted();
            base.OnZoomFactorChanged(oldValue, newValue);
            viewportManager?.UpdateZoomData(newValue);
            viewportManager?.InvokeZoomChanged();
            if (viewportManager != null && viewportManager.PageCount > 0)
                viewportManager.UpdateScrollData(ScrollX, ScrollY, ViewportWidth, ViewportHeight, false);
            viewportManager?.InvokeZoomEnded();
            ZoomEnded?.Invoke(this, new ZoomEventArgs(newValue, new Point(ScrollX, ScrollY)));
        }

        private void OnScrollRequested(object sender, EventArgs e)
        {
            if (SuppressAutoScroll || scrollPauses > 0 || viewportManager == null)
                return;
            _ = ScrollToAsync(viewportManager.HorizontalOffset, viewportManager.VerticalOffset, false);
        }

        private void OnPauseScrollRequested(object sender, EventArgs e) => scrollPauses++;

        private void OnResumeScrollRequested(object sender, EventArgs e) => scrollPauses = Math.Max(0, scrollPauses - 1);

        internal object GetCoercedZoom(object value) => value is double zoom ? Math.Clamp(zoom, Math.Min(MinZoomFactor, MaxZoomFactor), Math.Max(MinZoomFactor, MaxZoomFactor)) : value;

        internal object GetCoercedMinZoom(object value) => value is double min ? Math.Max(0.1, Math.Min(min, MaxZoomFactor)) : value;

        internal object GetCoercedMaxZoom(object value) => value switch
        {
            double max => Math.Max(max, MinZoomFactor),
            _ => value,
        };

        /// <summary>
        /// A long press on the pages (continuous layout) goes to the page under it, at the point on that page
        /// (unzoomed page units): the page selects the word there.
        /// </summary>
        public void OnLongPress(LongPressEventArgs e)
        {
            if (Content is not PdfDocumentView documentView || ZoomFactor <= 0)
                return;
            var point = new Point((ScrollX + e.TouchPoint.X) / ZoomFactor, (ScrollY + e.TouchPoint.Y) / ZoomFactor);
            foreach (var page in documentView.Pages.Values)
            {
                Rect bounds = AbsoluteLayout.GetLayoutBounds(page);
                if (bounds.Contains(point))
                {
                    page.OnLongPress(new LongPressEventArgs(new Point(point.X - bounds.X, point.Y - bounds.Y)));
                    return;
                }
            }
        }

        /// <summary>Returns to the top and forgets the document's size.</summary>
        internal void Unload()
        {
            _ = ScrollToAsync(0, 0, false);
            ContentSize = null;
            lastScrollY = 0;
            isActive = false;
        }

        internal void Dispose()
        {
            Unload();
            AssignViewportManager(null);
            ScrollChanged = null;
            ZoomEnded = null;
            Content = null;
        }
    }
}
