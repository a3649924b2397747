using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Syncfusion.Maui.Core.Annotations;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the view to stamp annotation.
    /// </summary>
    internal class StampAnnotationView : StampView, IAnnotationView
    {
        #region Fields

        /// <summary>
        /// Stores the annotation settings.
        /// </summary>
        private AnnotationSettings? annotationSettings;

        #endregion

        #region Public Properties

        /// <inheritdoc/>
        public Annotation? Annotation { get; set; }

        #endregion

        #region Overrides

        /// <inheritdoc/>
        internal override float PageMultiplier { get => (float)AnnotationConstants.PageSizeMultiplier; }

        /// <inheritdoc/>
        internal override Color SelectorColor
        {
            get
            {
                if (annotationSettings != null)
                {
                    if (annotationSettings.CanEdit(Annotation))
                    {
                        return annotationSettings.Selector.Color!;
                    }
                    else
                    {
                        return annotationSettings.Selector.LockedColor!;
                    }
                }
                else
                {
                    return Colors.Transparent;
                }
            }
        }

        /// <inheritdoc/>
        internal override float OriginalScale { get => (float)AnnotationConstants.ZoomFactor; }

        /// <inheritdoc/>
        internal override float Opacity
        {
            get
            {
                return this.Annotation.Opacity;
            }
        }

        /// <inheritdoc/>
        internal override int OriginalZIndex
        {
            get
            {
                return this.Annotation.ZOrder;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StampAnnotationView"/> class.
        /// </summary>
        /// <param name="stampAnnotation">Stamp annotation.</param>
        /// <param name="annotationSettings">Annotation settings.</param>
        internal StampAnnotationView(StampAnnotation stampAnnotation, AnnotationSettings annotationSettings)
            : base(stampAnnotation.Opacity)
        {
            // The hosted view's opacity is copied from the annotation so the content matches the
            // stamp's opacity.
            if (stampAnnotation.View != null)
                stampAnnotation.View.Opacity = stampAnnotation.Opacity;
            Annotation = stampAnnotation;
            this.annotationSettings = annotationSettings;
            SetAutomationId();

            var outerGrid = new Microsoft.Maui.Controls.Grid();
            var innerGrid = new Microsoft.Maui.Controls.Grid();
            // The inset leaves room for the selection margin and outline around the stamp content.
            innerGrid.Padding = AnnotationConstants.SelectionBorderMargin + AnnotationConstants.SelectionBorderThickness;

            if (stampAnnotation.View != null)
            {
                // A MAUI view can have only one parent, so the stamp view is taken out of its
                // previous grid before it is added here.
                RemoveParent(stampAnnotation);
                innerGrid.Children.Add(stampAnnotation.View);
            }

            outerGrid.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            innerGrid.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            outerGrid.Children.Add(innerGrid);
            Children.Add(outerGrid);
        }

        #endregion

        #region Public events

        /// <inheritdoc/>
        /// <summary>
        /// Sets automation id to stamp annotation element.
        /// </summary>
        public void SetAutomationId()
        {
            if (string.IsNullOrEmpty(AutomationId))
                AutomationId = Annotation!.GetType().ToString().Replace("Syncfusion.Maui.PdfViewer.", string.Empty);
        }

        /// <summary>
        /// For overriding the base implementation of Size allocated.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The image is captured again after every layout, so the saved image follows the
            // current size.
            CaptureImage();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Remove View from stamp annotation.
        /// </summary>
        private void RemoveParent(StampAnnotation stampAnnotation)
        {
            if (stampAnnotation.View != null && stampAnnotation.View.Parent != null)
            {
                (stampAnnotation?.View?.Parent as Microsoft.Maui.Controls.Grid)?.Children.Remove(stampAnnotation.View);
            }
        }

        /// <summary>
        /// Removes the children from stamp view.
        /// </summary>
        internal void RemoveChildren()
        {
            // The loops run backward so that removing children does not shift the indexes still to
            // be visited.
            for (int i = Children.Count - 1; i >= 0; i--)
            {
                if (Children[i] is Microsoft.Maui.Controls.Grid view)
                {
                    for (int j = view.Children.Count - 1; j >= 0; j--)
                    {
                        if (view.Children[j] is Microsoft.Maui.Controls.Grid innerView)
                        {
                            // The inner grid is cleared first so the stamp's view is detached and
                            // can be placed in another parent later.
                            innerView.Children.Clear();
                            view.Children.Remove(innerView);
                        }
                    }

                    Children.Remove(view);
                }
            }
        }

        /// <summary>
        /// Captures the Image from stamp annotation.
        /// </summary>
        internal async void CaptureImage()
        {
#if ANDROID
            Android.Views.View? view = null;
#endif
            // The 100 ms delay gives the native label time to lay out and draw. Without it the
            // width and height may still be zero.
            await Task.Delay(100);
            var annotation = Annotation;
            var stamp = annotation as StampAnnotation;
#if ANDROID
            // Only a Border holding a Label with a live native handler is captured. Any other
            // stamp content leaves Stream unchanged.
            if (stamp != null && stamp.View is Microsoft.Maui.Controls.Border frame &&
                frame.Content is Microsoft.Maui.Controls.Label label && label.Handler != null &&
                label.Handler.PlatformView is Android.Views.View stampView)
            {
                view = stampView;
            }

            if (view != null)
            {
                if (view.Width > 0 && view.Height > 0 && Android.Graphics.Bitmap.Config.Argb8888 != null)
                {
                    Android.Graphics.Bitmap? bitmap = Android.Graphics.Bitmap.CreateBitmap(view.Width, view.Height, Android.Graphics.Bitmap.Config.Argb8888!);
                    if (bitmap != null)
                    {
                        Android.Graphics.Canvas canvas = new(bitmap);
                        view.Draw(canvas);

                        if (Android.Graphics.Bitmap.CompressFormat.Png != null)
                        {
                            if (stamp != null)
                            {
                                stamp.Stream = new System.IO.MemoryStream();
                                // PNG is lossless, so the quality value of 100 has no effect on
                                // it. Each capture replaces the previous stream.
                                bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png!, 100, stamp.Stream);
                                // The stream is rewound so that whoever reads it next starts at
                                // the beginning of the image data.
                                if (stamp.Stream.CanSeek)
                                    stamp.Stream.Position = 0;
                            }
                        }
                    }
                }
            }
#else
            // Off Android the label is captured through MAUI's screenshot API.
            if (stamp != null && stamp.View is Microsoft.Maui.Controls.Border frame &&
                frame.Content is Microsoft.Maui.Controls.Label label && label.Handler != null)
            {
                var capture = await label.CaptureAsync();
                if (capture != null)
                {
                    stamp.Stream = new System.IO.MemoryStream();
                    await capture.CopyToAsync(stamp.Stream, ScreenshotFormat.Png, 100);
                    if (stamp.Stream.CanSeek)
                        stamp.Stream.Position = 0;
                }
            }
#endif
        }

        #endregion
    }
}
