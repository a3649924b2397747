using System;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a specialized scroll view for displaying a single PDF page.
    /// Handles pan gestures for page navigation and provides customized pan behavior for single-page viewing.
    /// </summary>
    internal class SinglePageScrollView : SfInteractiveScrollViewExt
    {
        private bool isPanStarted;

        private bool isPanMove;

        private float previousTranslateX;

        private DateTime panStartTime;

        private bool isSlowPan;

        private bool isPartiallyMovedForward;

        private bool isPartiallyMovedBackward;

        private PointF panStartPoint = new PointF();

        private PointF previousPoint = new PointF();

        private double slowPanThreshold = 500;

        /// <summary>
        /// Gets or sets the viewport manager for this scroll view.
        /// </summary>
        internal ViewportManager? ViewportManager { get; set; }

        /// <summary>
        /// Gets or sets the page index associated with this scroll view.
        /// </summary>
        internal int PageIndex { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SinglePageScrollView"/> class.
        /// </summary>
        /// <param name="width">The width of the scroll view.</param>
        /// <param name="height">The height of the scroll view.</param>
        internal SinglePageScrollView(double width, double height)
        {
            this.WidthRequest = width;
            this.HeightRequest = height;
            // Zoom can't go below 1.
            this.MinZoomFactor = 1;
            this.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
            if (m_panZoomListener != null)
            {
                m_panZoomListener.PanMode = PanMode.TouchDown;
                m_panZoomListener.PanUpdated += OnPanUpdated;
            }
            this.ZoomChangingCompleted += SinglePageView_ZoomChangingCompleted;
            this.OnPan += OnPanUpdated;
            this.SizeChanged += this.SinglePageScrollView_SizeChanged;
        }

        private void SinglePageScrollView_SizeChanged(object? sender, EventArgs e)
        {
            if (this.ExtentSize != null)
            {
                // The content is never smaller than the view. For example, a 400x600 view and an
                // 800x500 extent give 800x600. Nothing changes while ExtentSize is null.
                double width = Math.Max(this.Width, ExtentSize.Value.Width);
                double height = Math.Max(this.Height, ExtentSize.Value.Height);
                this.ContentSize = new Microsoft.Maui.Graphics.Size(width, height);
            }
        }

        /// <summary>
        /// Assigns a viewport manager to this scroll view.
        /// </summary>
        /// <param name="viewportManager">The viewport manager to assign.</param>
        internal void AssignSinglePageViewPort(ViewportManager viewportManager)
        {
            this.ViewportManager = viewportManager;
        }

        /// <summary>
        /// Handles the zoom changing completed event to refresh pages in the view container.
        /// </summary>
        private void SinglePageView_ZoomChangingCompleted(object? sender, EventArgs e)
        {
            if (this.Parent is SinglePageViewContainer singlePageViewContainer)
            {
                singlePageViewContainer.RefreshPages();
            }
        }

        /// <summary>
        /// Handles the pan updated event to process pan gestures during annotation interactions.
        /// </summary>
        private void OnPanUpdated(object? sender, PanEventArgs e)
        {
            // Pans are handled only when the parent SinglePageViewContainer's
            // IsAnnotationModeNotNone returns true. Without that parent they are ignored.
            if (IsAnnotationModeNotNone())
            {
                switch (e.Status)
                {
                    case GestureStatus.Started:
                        OnPanStarted(e.TouchPoint);
                        break;
                    case GestureStatus.Running:
                        if (isPanStarted)
                            OnPanRunning(e.TouchPoint);
                        break;
                    case GestureStatus.Completed:
                    case GestureStatus.Canceled:
                        // A pan that never sent a Running update never navigates, so a tap can't
                        // turn the page.
                        if (isPanStarted && isPanMove)
                            OnPanCompleted(e.TouchPoint);
                        ResetPanState();
                        break;
                }
            }
        }

        // Pan started: mark the swipe as started and record start info
        private void OnPanStarted(Microsoft.Maui.Graphics.Point touchPoint)
        {
            
            if (this.Content is PdfPageView pdfPageView)
            {
                pdfPageView.IsSinglePageSwipeStarted = true;
            }
            AssignPanStartedInfo(touchPoint);

            if (this.Parent is SinglePageViewContainer singlePageViewContainer)
            {
                // Store the current translation X of the SinglePageViewContainer
                this.previousTranslateX = (float)singlePageViewContainer.TranslationX;
            }
        }

        // Pan running: update pan move state and handle page intraction (partial scroll)
        private void OnPanRunning(Microsoft.Maui.Graphics.Point touchPoint)
        {
            this.isPanMove = true;
            UpdatePageTranslationWithPan(touchPoint);
            // Stored after translating, so each update moves the page only by the step since the
            // last update.
            this.previousPoint = touchPoint;
        }

        // Pan completed: handle navigation logic based on pan velocity
        private void OnPanCompleted(Microsoft.Maui.Graphics.Point touchPoint)
        {
            TimeSpan timeDifference = DateTime.Now - this.panStartTime;
            var distanceTraveled = touchPoint.X - this.panStartPoint.X;
            var velocity = distanceTraveled / timeDifference.TotalSeconds;
            double diffX = 0;
            if (this.Parent is SinglePageViewContainer singlePageViewContainer)
            {
                // This is how far the container moved from where the pan started. For example, a
                // start of -400 and a current value of -650 give 250.
                diffX = Math.Abs(Math.Abs(this.previousTranslateX) - Math.Abs(singlePageViewContainer.TranslationX));
            }

            // A slow pan is judged by distance dragged; any other pan is judged by its average
            // speed.
            if (this.isSlowPan && this.Content != null)
                this.NavigatePageOrRestoreTranslationX(diffX);
            else
                this.NavigatePageBySwipe(velocity);
            if (this.Content is PdfPageView pdfPageView)
            {
                pdfPageView.IsSinglePageSwipeStarted = false;
            }
        }

        // Reset pan state variables after pan gesture ends
        private void ResetPanState()
        {
            // Every flag is cleared on both Completed and Canceled so the next gesture starts from
            // scratch.
            this.isPanStarted
               = this.isPanMove
               = this.isSlowPan
               = this.isPartiallyMovedForward
               = this.isPartiallyMovedBackward
               = false;

            this.previousPoint = Microsoft.Maui.Graphics.Point.Zero;
            if (this.Content is PdfPageView pdfPageView)
            {
                pdfPageView.IsSinglePageSwipeStarted = false;
            }
        }

        // Determine if the pan offset is enough to move to next/previous page
        private void NavigatePageOrRestoreTranslationX(double diffX, double width = 0)
        {
            width = this.Width / 2;
            // The threshold is half the view width. For example, with a 400 px view, a drag of 200
            // px or more changes page and anything less snaps back.
            if (diffX >= width)
            {
                this.NavigatePageByPan();
            }
            else
            {
                this.RestorePageTranslationIfNeeded();
            }
        }

        // Assign pan start point, time, and previous position for pan gesture calculations
        private void AssignPanStartedInfo(PointF touchPoint)
        { 
            this.isPanStarted = true;
            this.panStartPoint = touchPoint;
            this.panStartTime = DateTime.Now;
            this.previousPoint = touchPoint;
        }

        // Translate the page container forward for slow pan 
        internal void TranslatePagesForward(float translationDelta)
        {
            // This does nothing on the last page, or once this gesture has already moved backward.
            // One pan moves in one direction only, so the later navigate-or-restore choice is
            // clear.
            if (this.Parent is SinglePageViewContainer singlePageViewContainer && singlePageViewContainer.CurrentPageNumber != this.ViewportManager?.PageCount && !this.isPartiallyMovedBackward)
            {
                singlePageViewContainer.TranslationX -= translationDelta;
                this.isPartiallyMovedForward = true;
            }
        }

        // Translate the page container backward for slow pan 
        internal void TranslatePagesBackward(float translationDelta)
        {
            // This does nothing on page 1, or once this gesture has already moved forward.
            if (this.Parent is SinglePageViewContainer singlePageViewContainer && singlePageViewContainer.CurrentPageNumber != 1 && !this.isPartiallyMovedForward)
            {
                singlePageViewContainer.TranslationX += translationDelta;
                this.isPartiallyMovedBackward = true;
            }
        }

        //To move the page forward and backward 
        private async void NavigatePageByPan()
        {
            if (this.Parent is SinglePageViewContainer singlePageViewContainer)
            {
                singlePageViewContainer.IsMovedByScrollHead = false;
                if (this.isPartiallyMovedForward)
                {
                    // Navigation starts from the translation recorded at pan start.
                    await singlePageViewContainer.GoToNextPage(this.previousTranslateX);
                }
                else if (this.isPartiallyMovedBackward)
                {
                    await singlePageViewContainer.GoToPreviousPage(this.previousTranslateX);
                }
            }
        }

        //To move the page forward and backward on pan end
        private async void NavigatePageBySwipe(double velocity)
        {
            // The right edge of the visible area, in content coordinates.
            var zoomedWidth = ScrollX + this.WidthRequest;
            // A positive speed means the finger moved right. For example, 300 px in 0.4 s is 750
            // px/s, which goes to the previous page if the content is at its left edge and the
            // page isn't page 1.
            if (velocity > slowPanThreshold && this.ScrollX == 0) //velocity check for previous page and scroll position check to determin slow and continous pan
            {
                if (Parent is SinglePageViewContainer singlePageViewContainer)
                {
                    if (singlePageViewContainer.CurrentPageNumber != 1)
                    {
                        singlePageViewContainer.IsMovedByScrollHead = false;
                        await singlePageViewContainer.GoToPreviousPage(this.previousTranslateX);
                    }
                }
            }
            else if (this.ExtentSize != null)
            {
                // Both sides are cut to whole numbers, so a fractional shortfall still counts as
                // being at the right edge.
                if (velocity < -slowPanThreshold && !((int)zoomedWidth < (int)this.ExtentSize.Value.Width)) //velocity check for next page and scroll position check to determin slow and continous pan
                {
                    if (Parent is SinglePageViewContainer singlePageViewContainer)
                    {
                        singlePageViewContainer.IsMovedByScrollHead = false;
                        await singlePageViewContainer.GoToNextPage(this.previousTranslateX);
                    }
                }
            }
        }

        // Restore translation X to previous value if page was partially moved
        private void RestorePageTranslationIfNeeded()
        {
            if (this.isPartiallyMovedForward || this.isPartiallyMovedBackward)
            {
                if (this.Parent is SinglePageViewContainer singlePageViewContainer)
                {
                    singlePageViewContainer.IsMovedByScrollHead = false;
                    // This snaps back to the translation recorded when the pan started.
                    singlePageViewContainer.TranslationX = this.previousTranslateX;
                }
            }
        }

        //To slowly translate left and right in slow pan
        private void UpdatePageTranslationWithPan(PointF touchPoint)
        {
            var zoomedWidth = this.ScrollX + this.WidthRequest;
            TimeSpan timeDifference = DateTime.Now - this.panStartTime;
            // Moves in the first 100 ms are ignored so the speed isn't worked out from a tiny time
            // span. For example, 30 px in 0.05 s reads as 600 px/s and would fail the slow-pan
            // test.
            if(timeDifference.TotalMilliseconds <= 100)
                return; 
            var distanceTraveled = touchPoint.X - this.panStartPoint.X;
            var velocity = distanceTraveled / timeDifference.TotalSeconds;

            // A slow pan is an average speed of 500 px/s or less since the pan started. For
            // example, 200 px in 0.5 s is 400 px/s, so the page follows the finger. Faster drags
            // leave the translation alone and are handled as a swipe when the pan completes.
            if (Math.Abs(velocity) <= slowPanThreshold)
            {
                var distanceMovedSincePreviousPoint = touchPoint.X - this.previousPoint.X;
                if (distanceMovedSincePreviousPoint > 0)
                {
                    // A rightward drag only moves the page sideways when the content is at its
                    // left edge. Otherwise the zoomed content scrolls instead.
                    if (this.ScrollX == 0)
                    {
                        this.TranslatePagesBackward(Math.Abs((float)distanceMovedSincePreviousPoint));
                        this.isSlowPan = true;
                    }
                }
                else if (distanceMovedSincePreviousPoint < 0 && this.ExtentSize != null)
                {
                    // A leftward drag only moves the page once the visible right edge, ScrollX
                    // plus WidthRequest, reaches the extent width.
                    if (zoomedWidth >= this.ExtentSize.Value.Width)
                    {
                        this.TranslatePagesForward(Math.Abs((float)distanceMovedSincePreviousPoint));
                        this.isSlowPan = true;
                    }
                }
            }
        }

        //To validate the IsAnnotationModeNotNone property
        internal bool IsAnnotationModeNotNone()
        {
            if (this.Parent is SinglePageViewContainer singlePageViewContainer)
            {
                return singlePageViewContainer.IsAnnotationModeNotNone();
            }
            else
                return false;
        }
    }
}
