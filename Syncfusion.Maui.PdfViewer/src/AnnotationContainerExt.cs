/*
 * Turns the annotation and form-field models of one PDF page into child views of an absolute
 * layout, and keeps those views in step as the models change. Page coordinates are multiplied by
 * AnnotationConstants.PageSizeMultiplier and padded by the selection margin. At zoom factors of 1
 * or more, most views get a Scale of 1/zoom and a layout size multiplied by zoom, so their
 * rendered size matches the page. SetAnnotationMode swaps an ink or shape drawing canvas into the
 * children, and finished drawings return through AddAnnotation. Tap, double-tap, long-press and
 * touch handlers pass input first to the parent page and hyperlinks, then to base selection, then
 * to form widgets.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Syncfusion.Maui.Core.Internals;
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Annotations;
using Path = Microsoft.Maui.Controls.Shapes.Path;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Adds PDF-viewer behaviour to the base annotation container. Members used here but not
    /// declared here, such as SelectedAnnotationView, InkEraserView, Select, Deselect,
    /// AddAnnotationView and OnAnnotationViewAdded, come from the base class. The overrides below
    /// feed it per-type limits, and they fall back to permissive defaults when nothing is selected
    /// or Settings has been cleared.
    /// </summary>
    internal class AnnotationContainerExt : AnnotationContainer, ILongPressGestureListener, IGestureListener, IDoubleTapGestureListener
    {
        #region Fields

        /// <summary>
        /// Current annotation mode. SetAnnotationMode compares against it, so setting the same mode
        /// twice does nothing. OnTapToSelect ignores taps while it is FreeText, and OnTouch tracks
        /// stylus input only while it is InkEraser.
        /// </summary>
        private AnnotationMode annotationMode;

        /// <summary>
        /// Read only by OnLongPress, which forwards the long press to the parent page only when
        /// this is Single.
        /// </summary>
        private PageLayoutMode pageLayoutMode;
        
        /// <summary>
        /// Touch point of the most recent long press; OnLongPress records it whatever the layout
        /// mode.
        /// </summary>
        private Microsoft.Maui.Graphics.Point longPressedPoint = Microsoft.Maui.Graphics.Point.Zero;

        /// <summary>
        /// Ink or shape canvas that is a child while a drawing mode is active, and null otherwise.
        /// While it is present, AddAnnotation inserts new views at the canvas's child index instead
        /// of at the annotation's stored ZOrder.
        /// </summary>
        private AnnotationCanvas? annotationCanvas;

        /// <summary>
        /// Needed to construct FreeTextAnnotationView. Until AssignViewportManager sets it,
        /// AddAnnotation creates no view for free text annotations.
        /// </summary>
        private ViewportManager? viewportManager;

        /// <summary>
        /// Free text view most recently added through AddAnnotation. AddAnnotation first ends
        /// editing on the previous one, and OnTapToSelect ends editing and clears this field when a
        /// tap lands outside it while its editor is shown.
        /// </summary>
        internal Syncfusion.Maui.Core.Annotations.InteractiveGraphicsView? ActiveFreeText = null;

        #endregion

        #region Public Properties
        /// <summary>
        /// Page this container draws. The canvas completion handlers copy it onto every newly drawn
        /// annotation before adding it.
        /// </summary>
        internal int PageNumber { get; set; }

        /// <summary>
        /// Supplies per-type minimum sizes, edit permissions, ink input mode and eraser thickness.
        /// Unload sets it to null, which is why every reader checks for null and falls back to a
        /// default.
        /// </summary>
        internal AnnotationSettings? Settings { get; private set; }

        #endregion

        #region Events

        /// <summary>
        /// Raised for every tap that gets past the open-dialog and FreeText-mode checks, before any
        /// hit testing.
        /// </summary>
        internal event EventHandler<TapEventArgs>? Tapped;

        /// <summary>
        /// Raised when base selection hit nothing and SignatureHelper holds a signature item
        /// waiting to be placed.
        /// </summary>
        internal event EventHandler<TapEventArgs>? OnTapToAddSignature;

        /// <summary>
        /// Raised after the base class has handled each pointer event.
        /// </summary>
        internal event EventHandler<Syncfusion.Maui.Core.Internals.PointerEventArgs>? Touched;

        #endregion

        #region Internal Properties

        /// <summary>
        /// Reports the parent page's zoom-in-progress flag, and false whenever this container is
        /// not hosted in a PdfPageView.
        /// </summary>
        internal override bool IsZooming
        {
            get
            {
                if (this.Parent is PdfPageView page)
                {
                    return page.IsZoomStarted;
                }

                return false;
            }
        }

        internal override double PageSizeMultiplier => AnnotationConstants.PageSizeMultiplier;

        /// <summary>
        /// Decides whether the selected annotation may be dragged. Text markup (highlight,
        /// strike-out, underline, squiggly) can never be moved, and annotations that
        /// Settings.CanEdit rejects cannot either. Signature ink or stamps placed in a form
        /// signature field can be moved unless that field is read-only. Having no selection, or
        /// null Settings, yields true.
        /// </summary>
        internal override bool CanMoveSelectedAnnotation
        {
            get
            {
                if (SelectedAnnotationView is IAnnotationView annotationView && annotationView.Annotation != null && Settings != null)
                {
                    var annotation = annotationView.Annotation;
                    if (annotation is HighlightAnnotation || annotation is StrikeOutAnnotation || annotation is UnderlineAnnotation || annotation is SquigglyAnnotation)
                        return false;
                    else if (Settings.CanEdit(annotation))
                    {
                        if (annotation is InkAnnotation inkAnnotation && inkAnnotation.IsSignature && inkAnnotation.IsFormFieldSignature)
                        {
                            if (inkAnnotation.IsOnReadOnlySignatureField)
                            {
                                return false;
                            }

                            return true;
                        }

                        if (annotation is StampAnnotation stampAnnotation && stampAnnotation.IsSignature && stampAnnotation.IsFormFieldSignature)
                        {
                            if (stampAnnotation.IsOnReadOnlySignatureField)
                            {
                                return false;
                            }

                            return true;
                        }

                        return Settings.CanEdit(annotation);
                    }
                    else
                    {
                        return false;
                    }
                }

                return true;
            }
        }
        
        /// <summary>
        /// Sticky notes keep a fixed icon size, so they are the one type that cannot be resized.
        /// Every other selection, and no selection, allows resizing.
        /// </summary>
        internal override bool CanResizeSelectedAnnotation
        {
            get
            {
                if (SelectedAnnotationView is IAnnotationView annotationView && annotationView.Annotation != null)
                {
                    Annotation annotation = annotationView.Annotation;
                    if (annotation is StickyNoteAnnotation)
                        return false;
                    return true;
                }

                return true;
            }
        }

        internal override float ZoomFactor => (float)AnnotationConstants.ZoomFactor;

        internal override Size AnnotationMaxSize => AnnotationConstants.DefaultMaximumSize;

        /// <summary>
        /// Picks the resize lower limit from the per-type Settings. Lines with LineEndingStyle.None
        /// use the Line settings, and lines with any other ending use the Arrow settings. Other
        /// annotation types, no selection and null Settings fall back to
        /// AnnotationConstants.DefaultMinimumSize.
        /// </summary>
        internal override Size AnnotationMinimumSize
        {
            get
            {
                if (SelectedAnnotationView is IAnnotationView annotationView && annotationView.Annotation != null && Settings != null)
                {
                    Annotation annotation = annotationView.Annotation;
                    if (annotation is SquareAnnotation)
                        return Settings.Square.MinimumSize;
                    if (annotation is LineAnnotation line)
                    {
                        if (line.LineEndingStyle == LineEndingStyle.None)
                            return Settings.Line.MinimumSize;
                        else
                            return Settings.Arrow.MinimumSize;
                    }
                    if (annotation is CircleAnnotation)
                        return Settings.Circle.MinimumSize;
                    if (annotation is InkAnnotation)
                        return Settings.Ink.MinimumSize;
                    if (annotation is StampAnnotation)
                        return Settings.Stamp.MinimumSize;
                }

                return AnnotationConstants.DefaultMinimumSize;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the container is in stylus mode.
        /// </summary>
        internal override bool IsStylusMode => Settings?.Ink.TouchScreenInputMode == TouchScreenInputMode.Stylus;

        /// <summary>
        /// Width-to-height ratio used for the selected annotation. Stamps always report their own
        /// ratio, ink only when it is a signature, and everything else reports 1. AddAnnotation
        /// sets these ratios from the bounding box (for example 120×40 gives 3).
        /// </summary>
        internal override float SelectedAnnotationAspectRatio
        {
            get
            {
                if (SelectedAnnotationView is IAnnotationView annotationView && annotationView.Annotation != null && Settings != null)
                {
                    var annotation = annotationView.Annotation;
                    if (annotation is StampAnnotation stampAnnotation)
                        return stampAnnotation.AspectRatio;
                    if (annotation is InkAnnotation inkAnnotation && inkAnnotation.IsSignature)
                        return inkAnnotation.AspectRatio;
                }

                return 1;
            }
        }

        /// <summary>
        /// Set by the owner to mirror the viewer's layout; OnLongPress is its only reader here.
        /// </summary>
        internal PageLayoutMode PageLayoutMode
        {
            get
            {
                return this.pageLayoutMode;
            }

            set
            {
                if (this.pageLayoutMode != value)
                    this.pageLayoutMode = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the hyperlink click is handled or not.
        /// </summary>
        internal bool IsHyperlinkClickHandled { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Ties the container to one page and to the shared settings object. AssignViewportManager
        /// must still be called before free text annotations can get views.
        /// </summary>
        internal AnnotationContainerExt(int pageNumber, AnnotationSettings settings)
        {
            PageNumber = pageNumber;
            Settings = settings;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Used to assign the viewport manager.
        /// </summary>
        /// <param name="manager"></param>
        internal void AssignViewportManager(ViewportManager manager)
        {
            this.viewportManager = manager;
        }

        /// <summary>
        /// Maps a widget's field type to its view class. A radio-button field gets a view only when
        /// the widget itself is a RadioButtonWidget. Any unrecognised field type returns null,
        /// which AddFormWidget treats as nothing to add.
        /// </summary>
        private FormWidgetView? GetFormWidgetView(Widget fieldItem)
        {
            FormWidgetView? formItemView = null;
            if (fieldItem.Field is TextFormField)
            {
                formItemView = new TextBoxWidgetView(fieldItem);
            }
            else if (fieldItem.Field is ComboBoxFormField)
            {
                formItemView = new ComboBoxWidgetView(fieldItem);
            }
            else if (fieldItem.Field is RadioButtonFormField)
            {
                if (fieldItem is RadioButtonWidget radioButtonItem)
                    formItemView = new RadioButtonWidgetView(radioButtonItem);
            }
            else if (fieldItem.Field is CheckboxFormField)
            {
                formItemView = new CheckboxWidgetView(fieldItem);
            }
            else if (fieldItem.Field is ListBoxFormField)
            {
                formItemView = new ListBoxWidgetView(fieldItem);
            }
            else if (fieldItem.Field is SignatureFormField)
            {
                formItemView = new SignatureWidgetView(fieldItem);
            }
            else if (fieldItem.Field is ButtonFormField) 
            {
                formItemView = new ButtonItemView(fieldItem);
            }

            return formItemView;
        }

        /// <summary>
        /// Drop-down height is 25 units per item, capped at
        /// FormConstants.MaxComboBoxListViewHeight. For example, 4 items give 100 unless the cap is
        /// lower, and an empty list gives 0.
        /// </summary>
        private float GetComboBoxListViewHeight(ComboBoxFormField comboBoxField)
        {
            float height = comboBoxField.Items.Count() * 25;
            if (height > FormConstants.MaxComboBoxListViewHeight)
            {
                height = FormConstants.MaxComboBoxListViewHeight;
            }

            return height;
        }

        /// <summary>
        /// Returns where a combo box's drop-down list sits, or Rect.Zero for non-combo fields. It
        /// normally sits directly below the box at the same width. It flips above the box when the
        /// space between the box bottom and the page bottom is under
        /// FormConstants.MiniComboBoxListViewHeight and the list is at least that tall. Example: a
        /// box at Y=700 with height 20 on a 750-high page leaves 30, so if the minimum exceeds 30
        /// the list starts at 700 - height.
        /// </summary>
        private Microsoft.Maui.Graphics.Rect GetComboBoxListViewBounds(FormField field, Microsoft.Maui.Graphics.Rect uiBounds)
        {
            var listViewBounds = Microsoft.Maui.Graphics.Rect.Zero;
            if (field is ComboBoxFormField comboBoxField)
            {
                var height = GetComboBoxListViewHeight(comboBoxField);

                listViewBounds = new Microsoft.Maui.Graphics.Rect(uiBounds.X, uiBounds.Y + uiBounds.Height, uiBounds.Width, height);
                if (this.Parent is PdfPageView pdfPageView)
                {
                    if ((pdfPageView.Height - (uiBounds.Y + uiBounds.Height)) < FormConstants.MiniComboBoxListViewHeight && height >= FormConstants.MiniComboBoxListViewHeight)
                    {
                        listViewBounds = new Microsoft.Maui.Graphics.Rect(uiBounds.X, (uiBounds.Y - height), uiBounds.Width, height);
                    }
                }
            }

            return listViewBounds;
        }

        /// <summary>
        /// Used to add the form widget.
        /// </summary>
        /// <param name="fieldWidget"></param>
        internal void AddFormWidget(Widget fieldWidget)
        {
            // Creates and positions one form widget view, skipping widgets that already have a
            // view. Bounds are scaled by the page multiplier with no selection margin: with a
            // multiplier of 2, a widget at (10,20,100,15) is laid out at (20,40,200,30). Insertion
            // and layout bounds are queued through DispatcherUtils.Dispatch.
            FormWidgetView? formItemView = GetFormWidgetView(fieldWidget);
            if (formItemView != null)
            {
                // Deduplicates by comparing the Widget each existing view wraps, so calling this
                // again for the same widget adds no second view.
                if (this.Children.OfType<FormWidgetView>().Any(child => child.Widget == formItemView.Widget))
                    return;
                double scale = AnnotationConstants.PageSizeMultiplier;
                double x = fieldWidget.Bounds.X * scale;
                double y = fieldWidget.Bounds.Y * scale;
                double width = fieldWidget.Bounds.Width * scale;
                double height = fieldWidget.Bounds.Height * scale;

                Microsoft.Maui.Graphics.Rect uiBounds = new Microsoft.Maui.Graphics.Rect(x, y, width, height);

                //// Adding the items to the AnnotationContainer
                if (formItemView != null)
                {
                    DispatcherUtils.Dispatch(this, () =>
                    {
                        this.Children.Add(formItemView);
                        AbsoluteLayout.SetLayoutBounds(formItemView, uiBounds);                        
                    });
                }
            }
        }

        /// <summary>
        /// Builds the view matching the annotation's runtime type, works out its layout rectangle
        /// and adds it through the dispatcher. With a non-empty bounding box, the rectangle is the
        /// box scaled by the page multiplier and padded by the selection margin, with zoom
        /// compensation. With an empty box, only signature stamps are placed: they are centred on
        /// Position at their measured size, and the resulting bounds are written back to the model.
        /// Any other type with an empty box gets no child. Hidden annotations are added but made
        /// invisible.
        /// </summary>
        internal void AddAnnotation(Annotation annotation)
        {
            InteractiveGraphicsView? annotationView = null;

            if (annotation is SquareAnnotation squareAnnotation)
            {
                annotationView = new SquareAnnotationView(squareAnnotation, Settings);
            }
            else if (annotation is CircleAnnotation circleAnnotation)
            {
                annotationView = new CircleAnnotationView(circleAnnotation, Settings);
            }
            else if (annotation is LineAnnotation lineAnnotation)
            {
                ShapeType shapeType = lineAnnotation.LineEndingStyle == LineEndingStyle.None ? ShapeType.Line : ShapeType.Arrow;
                annotationView = new LineAnnotationView(lineAnnotation, shapeType, Settings);
            }
            else if (annotation is PolylineAnnotation polylineAnnotation)
            {
                annotationView = new PolylineAnnotationView(polylineAnnotation, Settings);
            }
            else if (annotation is PolygonAnnotation polygonAnnotation)
            {
                annotationView = new PolygonAnnotationView(polygonAnnotation, Settings);
            }
            else if (annotation is InkAnnotation inkAnnotation)
            {
                annotationView = new InkAnnotationView(inkAnnotation, Settings);
            }
            else if (annotation is StampAnnotation stampAnnotation)
            {
                annotationView = new StampAnnotationView(stampAnnotation, Settings);
            }
            else if (annotation is HighlightAnnotation || annotation is StrikeOutAnnotation || annotation is UnderlineAnnotation || annotation is SquigglyAnnotation)
            {
                annotationView = new TextMarkupAnnotationView(annotation, Settings);
            }
            else if (annotation is StickyNoteAnnotation stickyNoteAnnotation)
            {
                annotationView = new StickyNoteAnnotationView(stickyNoteAnnotation, Settings);
            }
            else if (annotation is FreeTextAnnotation freeTextAnnotation)
            {
                // Ends editing on the previous free text view first, so its editor text is written
                // back to that annotation before ActiveFreeText points at the new view.
                if (ActiveFreeText is FreeTextView freeTextView)
                    DisableEditingMode(freeTextView);

                if (viewportManager != null && Settings != null)
                    annotationView = new FreeTextAnnotationView(freeTextAnnotation, Settings, viewportManager);
                ActiveFreeText = annotationView;
            }
            if (annotationView != null)
            {
                // The selection margin pads the view on every side so selection handles fit around
                // the content; the branches below adjust how much of it remains.
                double factor = AnnotationConstants.PageSizeMultiplier;
                int selectionMargin = AnnotationConstants.SelectionBorderMargin;
                if (annotation != null)
                {
                    Rect bounds = (Rect)annotation.BoundingBox;
                    if (!bounds.IsEmpty)
                    {
                        double x;
                        double y;
                        double width;
                        double height;

                        // Text markup: the margin is shrunk by the zoom, and the view is scaled
                        // down while its layout size grows by the same factor. Assuming a
                        // multiplier of 1, with margin 10, zoom 2 and bounds (10,10,50,8): the
                        // margin becomes 5, x=y=5, width=(50+10)·2=120, height=(8+10)·2=36. At
                        // Scale 0.5 that renders as 60×18.
                        if (annotation is HighlightAnnotation || annotation is StrikeOutAnnotation || annotation is UnderlineAnnotation || annotation is SquigglyAnnotation)
                        {
                            double zoomFactor = 1.0;
                            if (AnnotationConstants.ZoomFactor > 1)
                            {
                                zoomFactor = AnnotationConstants.ZoomFactor;
                            }
                            // The integer cast truncates, so margin 10 at zoom 3 becomes 3, not
                            // 3.33.
                            selectionMargin = (int)(selectionMargin / zoomFactor);
                            x = (bounds.X * factor) - selectionMargin;
                            y = (bounds.Y * factor) - selectionMargin;

                            if (zoomFactor >= 1 && (annotation is SquigglyAnnotation || annotation is HighlightAnnotation || annotation is UnderlineAnnotation || annotation is StrikeOutAnnotation))
                            {                                
                                annotationView.Scale = (1 / zoomFactor);
                                width = ((bounds.Width * factor) + (2 * selectionMargin)) * zoomFactor;
                                height = ((bounds.Height * factor) + (2 * selectionMargin)) * zoomFactor;
                            }
                            else
                            {
                                width = (bounds.Width * factor) + (2 * selectionMargin);
                                height = (bounds.Height * factor) + (2 * selectionMargin);
                            }

                        }
                        else
                        {
                            // The inset for ink and shapes is half the stroke width (scaled) minus
                            // the margin; it is negative when the margin is larger, which grows
                            // the rectangle outward. Example: BorderWidth 4, multiplier 1, margin
                            // 10 gives -8, so x = X-8 and width = W+16. Other types use the full
                            // margin (-margin).
                            double zoomFactor = 1.0;
                            if (AnnotationConstants.ZoomFactor > 1)
                            {
                                /* Since Ink has Zoomed down, the SelectionBorderMargin will be too big compared to the zoomed down ink annotation
                                To Avoid that we resized the SelectionBorderMargin */
                                zoomFactor = AnnotationConstants.ZoomFactor;
                            }

                            double borderWidth = -selectionMargin;
                            if (annotation is InkAnnotation inkAnnot)
                                borderWidth = (inkAnnot.BorderWidth / 2f * factor) - selectionMargin;
                            else if (annotation is ShapeAnnotation shapeAnnot)
                                borderWidth = (shapeAnnot.BorderWidth / 2f * factor) - selectionMargin;
                            x = (bounds.X * factor) + borderWidth;
                            y = (bounds.Y * factor) + borderWidth;

                            // If the Zoom factor is greater than 1, the ink view get zoomed up and is blurry.
                            // To avoid that, we scale down the ink view based on Zoom factor and define width and height accordingly.
                            if (zoomFactor >= 1 && (annotation is InkAnnotation || annotation is ShapeAnnotation))
                            {
                                annotationView.Scale = (1 / zoomFactor);
                                width = ((bounds.Width * factor) - (2 * borderWidth)) * zoomFactor;
                                height = ((bounds.Height * factor) - (2 * borderWidth)) * zoomFactor;
                                if (annotation is InkAnnotation inkAnnotation && inkAnnotation.IsSignature)
                                {
                                    inkAnnotation.SetAspectRatio((float)(bounds.Width / bounds.Height));
                                }
                            }
                            else
                            {
                                width = (bounds.Width * factor) - (2 * borderWidth);
                                height = (bounds.Height * factor) - (2 * borderWidth);
                                // On this unscaled path stamps record the width/height ratio of
                                // their bounding box, which later proportional sizing reads.
                                if (annotation is StampAnnotation stampAnnotation)
                                {
                                    stampAnnotation.SetAspectRatio((float)(bounds.Width / bounds.Height));
                                }
                            }

                        }
                        // Final layout rectangle in container units, captured by the dispatched
                        // lambda below.
                        Microsoft.Maui.Graphics.Rect uiBounds = new Microsoft.Maui.Graphics.Rect(x, y, width, height);

                        // While a drawing canvas is a child, the new view goes at the canvas's
                        // child index and the annotation's ZOrder is updated to match, so a
                        // freshly drawn annotation lands where the canvas sits. Otherwise the
                        // stored ZOrder decides the position.
                        DispatcherUtils.Dispatch(this, () =>
                        {
                            if (this.annotationCanvas != null && this.Children.Contains(this.annotationCanvas))
                            {
                                int index = Children.IndexOf(this.annotationCanvas);
                                annotation.ZOrder = index;
                                AddAnnotationView(annotationView, uiBounds, index);
                                ViewUtils.PreserveQualityOnZoom(annotationView, AnnotationConstants.ZoomFactor);

                            }
                            else
                            {
                                AddAnnotationView(annotationView, uiBounds, annotation.ZOrder);
                                // Sticky notes on this path are scaled by 1/ZoomFactor without
                                // enlarging their layout rectangle, unlike ink and markup views.
                                if (annotation is StickyNoteAnnotation)
                                    annotationView.Scale = 1f / ZoomFactor;
                            }
                            // Selection is restored inside the dispatched block, after the view is
                            // in Children, so Select acts on an attached view.
                            if (annotation.IsSelected)
                                Select(annotationView, true);
                        });
                    }
                    else
                    {
                        // A signature stamp with no bounding box yet: it is measured at
                        // unconstrained size and centred on Position, then its model bounds are
                        // derived from that size minus the margins and divided by the multiplier.
                        // Example: measured 220×120, margin 10, multiplier 2 gives 100×50.
                        // Position (300,400) then gives bounds (250,375,100,50) and aspect ratio
                        // 2. Form-field signatures get origin (0,0) instead.
                        if (annotation is StampAnnotation stamp && stamp.IsSignature)
                        {
                            DispatcherUtils.Dispatch(this, () =>
                            {
                                // GetChildIndex turns the stored z-order into an insertion index
                                // among the current children.
                                int index = GetChildIndex(annotation.ZOrder);

                                this.Children.Insert(index, annotationView);
                                Size size = annotationView.Measure(double.PositiveInfinity, double.PositiveInfinity);

                                double x = stamp.Position.X * factor;
                                double y = stamp.Position.Y * factor;
                                double width = size.Width;
                                double height = size.Height;

                                AbsoluteLayout.SetLayoutBounds(annotationView, new Rect((x - (width / 2)), (y - (height / 2)), width, height));

                                width = (size.Width - (2 * selectionMargin)) / factor;
                                height = (size.Height - (2 * selectionMargin)) / factor;
                                if (!stamp.IsFormFieldSignature)
                                {
                                    x = stamp.Position.X - (width / 2);
                                    y = stamp.Position.Y - (height / 2);
                                }
                                else
                                    x = y = 0;
                                stamp.SetBounds(new RectF((float)x, (float)y, (float)width, (float)height));

                                stamp.SetAspectRatio((float)(width / height));
                                if (annotation.IsSelected)
                                    Select(annotationView, true);
                            });
                        }
                    }

                    // Applied right away on the calling thread, while insertion may still be
                    // pending in the dispatcher; the view object already exists, so the flag holds
                    // once it is added.
                    if (annotation.Hidden)
                        annotationView.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Looks up the view by model and selects it. Nothing happens when the annotation has no
        /// interactive view in this container.
        /// </summary>
        internal void SelectAnnotation(Annotation annotation)
        {
            IAnnotationView? view = GetAnnotationView(annotation);
            if (view is InteractiveGraphicsView isView)
            {
                Select(isView, false);
            }
        }

        /// <summary>
        /// Counterpart of SelectAnnotation; annotations with no interactive view here are ignored.
        /// </summary>
        internal void DeselectAnnotation(Annotation annotation)
        {
            IAnnotationView? view = GetAnnotationView(annotation);
            if (view is InteractiveGraphicsView isView)
            {
                Deselect(isView);
            }
        }

        /// <summary>
        /// Used to remove the annotation.
        /// </summary>
        /// <param name="annotation"></param>
        public void RemoveAnnotation(Annotation annotation)
        {
            // Removes only the view bound to this exact model; an annotation with no view here
            // leaves Children unchanged.
            if (GetAnnotationView(annotation) is View view)
            {
                this.Children.Remove(view);
            }
        }

        /// <summary>
        /// Linear scan of Children that returns the first view whose Annotation == the given one,
        /// or null. Later matches, if any existed, would be ignored.
        /// </summary>
        internal IAnnotationView? GetAnnotationView(Annotation annotation)
        {
            if (this.Children.Where(x => (x is IAnnotationView anntextmarkupView && anntextmarkupView.Annotation == annotation)).FirstOrDefault() is IView view and IAnnotationView annotationView)
            {
                return annotationView;
            }

            return null;
        }

        /// <summary>
        /// Keeps the eraser's current top-left corner and resizes it to a square of the configured
        /// thickness. For example, thickness 20 gives a 20×20 view at the same X,Y. The view's own
        /// Thickness is then updated and it is redrawn.
        /// </summary>
        internal void InkEraserThicknessChanged()
        {
            if (InkEraserView != null && Settings != null)
            {
                var x = (float)InkEraserView.Bounds.X;
                var y = (float)InkEraserView.Bounds.Y;
                float width = Settings.InkEraser.Thickness;
                float height = Settings.InkEraser.Thickness;
                AbsoluteLayout.SetLayoutBounds(InkEraserView, new RectF(x, y, width, height));
                ViewUtils.PreserveQualityOnZoom(this.InkEraserView, ZoomFactor);
                InkEraserView.Thickness = Settings.InkEraser.Thickness;
                InkEraserView.InvalidateDrawable();
            }
        }

        /// <summary>
        /// Switches modes only when the mode actually changes. It closes any combo box drop-down in
        /// edit mode, adds or removes the eraser view on entering or leaving InkEraser, then stores
        /// the mode. Non-drawing modes remove the drawing canvas. Every other mode (for example
        /// Ink, Square or Polygon) turns drawing on and installs a fresh canvas, optionally
        /// resuming an unconfirmed ink.
        /// </summary>
        internal void SetAnnotationMode(AnnotationMode annotationMode, InkAnnotation? unconfirmedInk = null)
        {
            if (this.annotationMode != annotationMode)
            {
                // Only the first combo box found in edit mode is closed.
                var comboboxView = this.Children.Where(child => child is ComboBoxWidgetView comboBox && comboBox.IsInEditMode) ?.FirstOrDefault() is IView tagetView && tagetView is ComboBoxWidgetView comboBox ? comboBox : null;
                if (comboboxView != null)
                    comboboxView.IsInEditMode = false;

                // These checks must run before the field assignment below. Removal depends on
                // this.annotationMode still holding the old mode, otherwise leaving InkEraser
                // would never remove the eraser view.
                if (annotationMode == AnnotationMode.InkEraser && Settings != null)
                {
                    AddInkEraserView(Settings.InkEraser.Thickness);
                }
                else if (annotationMode != AnnotationMode.InkEraser && this.annotationMode == AnnotationMode.InkEraser)
                {
                    RemoveInkEraserView();
                }

                this.annotationMode = annotationMode;
                switch (annotationMode)
                {
                    case AnnotationMode.None:
                    case AnnotationMode.Highlight:
                    case AnnotationMode.Underline:
                    case AnnotationMode.StrikeOut:
                    case AnnotationMode.Squiggly:
                    case AnnotationMode.InkEraser:
                    case AnnotationMode.FreeText:
                    case AnnotationMode.Stamp:
                    case AnnotationMode.StickyNote:
                    case AnnotationMode.Signature:
                        this.IsDrawingModeOn = false;
                        this.EndDrawingAnnotation();
                        break;
                    default:
                        this.IsDrawingModeOn = true;
                        this.StartDrawingAnnotation(annotationMode, unconfirmedInk);
                        break;
                }
            }
        }

        /// <summary>
        /// Removes any existing canvas first so only one is ever a child, then appends a new one at
        /// the end of Children, which places it after every existing child. Ink mode gets an
        /// InkCanvasExt seeded with the optional unconfirmed ink. The other modes map to a
        /// ShapeType, and modes not listed keep the Square default. Nothing new is added when
        /// Settings is null.
        /// </summary>
        internal void StartDrawingAnnotation(AnnotationMode annotationMode, InkAnnotation? unconfirmedInk = null)
        {
            if (this.annotationCanvas != null && this.Children.Contains(this.annotationCanvas))
                this.Children.Remove(this.annotationCanvas);

            if (annotationMode == AnnotationMode.Ink && Settings != null)
            {
                var inkCanvasExt = new InkCanvasExt(Settings, unconfirmedInk);
                inkCanvasExt.AnnotationDrawingCompleted += InkCanvas_AnnotationDrawingCompleted;
                this.annotationCanvas = inkCanvasExt;
                this.Children.Add(this.annotationCanvas);
            }
            else
            {
                ShapeType shapeType = ShapeType.Square;
                switch (annotationMode)
                {
                    case AnnotationMode.Square:
                        shapeType = ShapeType.Square;
                        break;
                    case AnnotationMode.Circle:
                        shapeType = ShapeType.Circle;
                        break;
                    case AnnotationMode.Line:
                        shapeType = ShapeType.Line;
                        break;
                    case AnnotationMode.Arrow:
                        shapeType = ShapeType.Arrow;
                        break;
                    case AnnotationMode.Polyline:
                        shapeType = ShapeType.Polyline;
                        break;
                    case AnnotationMode.Polygon:
                        shapeType = ShapeType.Polygon;
                        break;
                }

                if (Settings != null)
                {
                    var shapeCanvasExt = new ShapeCanvasExt(Settings, shapeType);
                    shapeCanvasExt.AnnotationDrawingCompleted += ShapeCanvas_AnnotationDrawingCompleted;
                    this.annotationCanvas = shapeCanvasExt;
                    this.Children.Add(this.annotationCanvas);
                }
            }
        }

        /// <summary>
        /// Runs when the ink canvas finishes a stroke set. The canvas is still a child at that
        /// moment, so AddAnnotation inserts the new view at the canvas's index. The base class is
        /// then told about the view so it can react to the new annotation.
        /// </summary>
        private void InkCanvas_AnnotationDrawingCompleted(object? sender, AnnotationEventArgs e)
        {
            if (e.Annotation != null)
                e.Annotation.PageNumber = this.PageNumber;

            this.AddAnnotation(e.Annotation);
            this.OnAnnotationViewAdded(this.GetAnnotationView(e.Annotation) as InteractiveGraphicsView);
        }

        /// <summary>
        /// Used to reset the ink canvas to default.
        /// </summary>
        internal void ResetInkCanvas()
        {
            // Clears the ink canvas only while in Ink mode with an InkCanvasExt installed; in any
            // other state nothing happens.
            if (this.annotationCanvas != null && this.annotationCanvas is InkCanvasExt inkCanvas && this.annotationMode == AnnotationMode.Ink)
            {
                inkCanvas.Reset();
            }
        }

        /// <summary>
        /// Rebuilds the view from scratch so it reflects every current property. AddAnnotation puts
        /// it back at the annotation's ZOrder, or at the canvas index while drawing.
        /// </summary>
        internal void ChangeHighlightProperty(Annotation annotation)
        {
            this.RemoveAnnotation(annotation);
            this.AddAnnotation(annotation);
        }

        /// <summary>
        /// Applies one changed model property, named by string, to the existing view. "Hidden" and
        /// the signature "SignatureBounds" are handled first and then also fall through to the
        /// chains below. "BoundingBox" relayouts and, for line, polyline and polygon, rebuilds
        /// points. Every other name needs a view and is dispatched per annotation type. With no
        /// view, a pending MarkAnnotationViewDirty flag is simply cleared.
        /// </summary>
        internal void UpdateAnnotationView(Annotation annotation, string propertyToUpdate)
        {
            InteractiveGraphicsView? annotationView = this.GetAnnotationView(annotation) as InteractiveGraphicsView;
            float factor = (float)AnnotationConstants.PageSizeMultiplier;
            if (propertyToUpdate == "Hidden")
            {
                if (annotationView != null && annotation != null)
                {
                    // Deselecting before hiding keeps the selection from staying on a view that is
                    // no longer visible.
                    if (annotation.IsSelected)
                        this.DeselectAnnotation(annotation);

                    annotationView.IsVisible = !annotation.Hidden;
                }
            } 

            if (annotation is StampAnnotation signature && signature.IsSignature && propertyToUpdate == "SignatureBounds")
                UpdateAnnotationBounds(annotation);

            if (propertyToUpdate == "BoundingBox")
            {
                if (annotation != null)
                    UpdateAnnotationBounds(annotation);

                if (annotationView is ShapeDrawableView shape)
                {
                    //Line annotation
                    if (annotation is LineAnnotation line)
                    {
                        // Moves the line by the bounding-box shift since the move began. The
                        // offset is the current box origin minus ChangingBounds, added to
                        // ChangingPoints. Example: ChangingBounds.X 100 and BoundingBox.X 130 give
                        // offsetX 30, so a start point at 110 becomes 140.
                        if (line.ChangingBounds.HasValue)
                        {
                            var offsetX = (float)(line.BoundingBox.X - line.ChangingBounds.Value.X);
                            var offsetY = (float)(line.BoundingBox.Y - line.ChangingBounds.Value.Y);

                        #region set LinePoints from Changing Points
                            // ChangingPoints is copied into a fresh array before Points is
                            // written. It therefore stays a separate snapshot of the drag-start
                            // values, and each BoundingBox update adds the total offset to the
                            // same base instead of compounding.
                            var changedPoints = new float[4];
                            changedPoints[0] = line.ChangingPoints[0];
                            changedPoints[1] = line.ChangingPoints[1];
                            changedPoints[2] = line.ChangingPoints[2];
                            changedPoints[3] = line.ChangingPoints[3];
                            line.Points[0] = line.ChangingPoints[0] + offsetX;
                            line.Points[1] = line.ChangingPoints[1] + offsetY;
                            line.Points[2] = line.ChangingPoints[2] + offsetX;
                            line.Points[3] = line.ChangingPoints[3] + offsetY;
                            line.ChangingPoints = changedPoints;

                            // The drawable works in container units, so the new page-space points
                            // are multiplied by the page multiplier.
                            shape.LinePoints = new float[4] { (line.Points[0] * factor), (line.Points[1] * factor), (line.Points[2] * factor), (line.Points[3] * factor) };

                        #endregion
                        }
                    }
                    //Polyline annotation
                    else if (annotation is PolylineAnnotation polyline)
                    {
                        // Same shift-from-snapshot approach as the line case, using point lists.
                        // Points must hold at least as many entries as ChangingPoints, because it
                        // is indexed in step with it.
                        if (polyline.ChangingBounds.HasValue)
                        {
                            var offsetX = (float)(polyline.BoundingBox.X - polyline.ChangingBounds.Value.X);
                            var offsetY = (float)(polyline.BoundingBox.Y - polyline.ChangingBounds.Value.Y);
                        #region set LinePoints from Changing Points
                            var changedPoints = new List<PointF>();
                            changedPoints.AddRange(polyline.ChangingPoints);

                            for (int i = 0; i < changedPoints.Count; i++)
                            {
                                polyline.Points[i] = new PointF((changedPoints[i].X + offsetX), (changedPoints[i].Y + offsetY));

                            }
                            polyline.ChangingPoints = changedPoints;
                            var points = new List<PointF>();
                            for (int i = 0; i < changedPoints.Count; i++)
                            {
                                points.Add(new PointF(polyline.Points[i].X * factor, polyline.Points[i].Y * factor));
                            }
                            shape.PolylinePoints = points;

                        #endregion
                        }
                    }
                    //Polygon annotation
                    else if (annotation is PolygonAnnotation polygon)
                    {
                        // Polygons reuse the polyline rebuild, and their scaled points also go to
                        // the drawable's PolylinePoints property.
                        if (polygon.ChangingBounds.HasValue)
                        {
                            var offsetX = (float)(polygon.BoundingBox.X - polygon.ChangingBounds.Value.X);
                            var offsetY = (float)(polygon.BoundingBox.Y - polygon.ChangingBounds.Value.Y);
                        #region set LinePoints from Changing Points
                            var changedPoints = new List<PointF>();
                            changedPoints.AddRange(polygon.ChangingPoints);

                            for (int i = 0; i < changedPoints.Count; i++)
                            {
                                polygon.Points[i] = new PointF((changedPoints[i].X + offsetX), (changedPoints[i].Y + offsetY));

                            }
                            polygon.ChangingPoints = changedPoints;
                            var points = new List<PointF>();
                            for (int i = 0; i < changedPoints.Count; i++)
                            {
                                points.Add(new PointF(polygon.Points[i].X * factor, polygon.Points[i].Y * factor));
                            }
                            shape.PolylinePoints = points;
                            #endregion
                        }
                    }
                }
            }
            else if (annotationView != null)
            {
                // Ink strokes changed: each stroke's coordinates are scaled to container units and
                // handed to the drawable, which is then redrawn. InitialBounds is recomputed with
                // the same inset rule as AddAnnotation. At zoom factors of 1 or more, dividing by
                // the view's Scale (0.5 at zoom 2) doubles the size, matching the zoom
                // multiplication used when the view was created.
                if (annotation is InkAnnotation inkAnnotation && propertyToUpdate == "PointsCollection")
                {
                    List<List<float>> bounds = new List<List<float>>();
                    foreach (var points in inkAnnotation.PointsCollection)
                    {
                        List<float> field = new List<float>();
                        for (int j = 0; j < points.Count; j++)
                            field.Add(points[j] * (float)AnnotationConstants.PageSizeMultiplier);

                        bounds.Add(field);
                    }
                    (annotationView as InkDrawableView)?.SetPointsCollection(bounds);
                    annotationView.InvalidateDrawable();

                    //Updated InitialBounds for updated points collection.
                    int margin = AnnotationConstants.SelectionBorderMargin;
                    Rect rect = (Rect)annotation.BoundingBox;
                    float borderWidth = (inkAnnotation.BorderWidth / 2f * factor) - margin;

                    var x = (rect.X * factor) + borderWidth;
                    var y = (rect.Y * factor) + borderWidth;

                    double width;
                    double height;
                    if (ZoomFactor >= 1)
                    {
                        width = ((rect.Width * factor) - (2 * borderWidth)) / annotationView.Scale;
                        height = ((rect.Height * factor) - (2 * borderWidth)) / annotationView.Scale;
                    }
                    else
                    {
                        width = (rect.Width * factor) - (2 * borderWidth);
                        height = (rect.Height * factor) - (2 * borderWidth);
                    }
                    Rect uiBounds = new Rect(x, y, width, height);

                    if (annotationView is InkAnnotationView inkAnnotationView)
                        inkAnnotationView.InitialBounds = uiBounds;
                }
                #region Line Annotation Points
                else if (annotation is LineAnnotation lineAnnotation && (propertyToUpdate == "Points"))
                {
                    lineAnnotation.UpdateBounds();
                    UpdateAnnotationBounds(annotation);
                    //// Set current points are changing points(ex:move,resize)
                    lineAnnotation.ChangingPoints = lineAnnotation.Points;
                    lineAnnotation.ChangingBounds = lineAnnotation.BoundingBox;
                    if (annotationView is ShapeDrawableView shapeDrawableView)
                        shapeDrawableView.LinePoints = [(lineAnnotation.Points[0] * factor), (lineAnnotation.Points[1] * factor), (lineAnnotation.Points[2] * factor), (lineAnnotation.Points[3] * factor)];
                }
                #endregion

                #region Polyline Annotation Points
                else if (annotation is PolylineAnnotation polylineAnnotation && (propertyToUpdate == "Points"))
                {
                    polylineAnnotation.UpdateBounds();
                    UpdateAnnotationBounds(annotation);
                    //// Set current points are changing points(ex:move,resize)
                    polylineAnnotation.ChangingBounds = polylineAnnotation.BoundingBox;
                    polylineAnnotation.ChangingPoints = polylineAnnotation.Points;

                    List<PointF> points = new List<PointF>();
                    if (annotationView is ShapeDrawableView polylineShapeDrawableView && polylineShapeDrawableView.PolylinePoints != null)
                    {
                        for (int i = 0; i < polylineShapeDrawableView.PolylinePoints.Count; i++)
                            points.Add(new PointF(polylineAnnotation.Points[i].X * factor, polylineAnnotation.Points[i].Y * factor));
                        polylineShapeDrawableView.PolylinePoints = points;
                    }
                    annotationView.InvalidateDrawable();
                }
                #endregion
                #region Polygon Annotation Points
                else if (annotation is PolygonAnnotation polygonAnnotation && propertyToUpdate != "MarkAnnotationViewDirty")
                {
                    if (propertyToUpdate == "Points")
                    {
                        polygonAnnotation.UpdateBounds();
                        UpdateAnnotationBounds(annotation);
                        //// Set current points are changing points(ex:move,resize)
                        polygonAnnotation.ChangingBounds = polygonAnnotation.BoundingBox;
                        polygonAnnotation.ChangingPoints = polygonAnnotation.Points;

                        List<PointF> points = new List<PointF>();
                        if (annotationView is ShapeDrawableView polygonShapeDrawableView && polygonShapeDrawableView.PolylinePoints != null)
                        {
                            for (int i = 0; i < polygonShapeDrawableView.PolylinePoints.Count; i++)
                                points.Add(new PointF(polygonAnnotation.Points[i].X * factor, polygonAnnotation.Points[i].Y * factor));
                            polygonShapeDrawableView.PolylinePoints = points;
                        }

                        annotationView.InvalidateDrawable();
                    }
                    else if(propertyToUpdate == "BorderStyle")
                    {
                        // Draw dashed border for Polygon annotation when border style property changes.
                        if (annotationView is ShapeDrawableView shapeDrawableView)
                        {
                            // The model's border style is cast by underlying value to the drawing
                            // library's BorderStyle enum.
                            shapeDrawableView.BorderStyle = (Syncfusion.Maui.Core.Annotations.BorderStyle)polygonAnnotation.BorderStyle;
                        }
                        annotationView.InvalidateDrawable();
                    }
                    else if (propertyToUpdate == "BorderWidth")
                    {
                        // UpdateBounds method called to update Bounds when the border width is changed.
                        polygonAnnotation.UpdateBounds();
                        UpdateAnnotationBounds(annotation);
                    }
                    else
                        annotationView.InvalidateDrawable();
                }
                #endregion
                else
                {
                    // Line and polyline border-width changes also resize the bounds, because half
                    // the stroke width feeds the inset computed in UpdateAnnotationBounds.
                    if (annotation is LineAnnotation lineAnntt && propertyToUpdate == "BorderWidth")
                    {
                        // UpdateBounds method called to update Bounds when the border width is changed.
                        lineAnntt.UpdateBounds();
                        UpdateAnnotationBounds(annotation);
                    }
                    else if (annotation is PolylineAnnotation polylineAnntt && propertyToUpdate == "BorderWidth")
                    {
                        // UpdateBounds method called to update Bounds when the border width is changed.
                        polylineAnntt.UpdateBounds();
                        UpdateAnnotationBounds(annotation);
                    }
                    else if (annotation is SquareAnnotation sqrAnntt && propertyToUpdate == "BorderStyle")
                    {
                        // Draw dashed border for square annotation when border style property changes.
                        if (annotationView is ShapeDrawableView shapeDrawableView)
                        {
                            shapeDrawableView.BorderStyle = (Syncfusion.Maui.Core.Annotations.BorderStyle)sqrAnntt.BorderStyle;
                        }
                        annotationView.InvalidateDrawable();
                    }
                    else if (annotation is HighlightAnnotation hAnnotation) 
                    {
                        TextMarkupAnnotationView? textAnnotView = annotationView as TextMarkupAnnotationView;
                        if (propertyToUpdate == "Opacity" || propertyToUpdate == "Color")
                        {
                            for (int i = 0; i < textAnnotView?.Children.Count; i++)
                            {
                                if (textAnnotView.Children[i] is Path path)
                                {
                                    path.BackgroundColor = annotation.Color.MultiplyAlpha(annotation.Opacity * 0.3f);
                                }
                            }
                        }
                        else if (propertyToUpdate == "IsLocked")
                        {
                            annotationView.InvalidateDrawable();
                        }
                        else if (propertyToUpdate == "MarkAnnotationViewDirty")
                        {
                            // Rebuilds the markup geometry when the view is marked dirty. Paths
                            // are removed from the last index down so RemoveAt never shifts an
                            // index still to be visited. The shapes are regenerated, then bounds
                            // and scale are refreshed for the current zoom. The flag is cleared
                            // last, so the same notification does no work a second time.
                            if (annotation.MarkAnnotationViewDirty)
                            {
                                //reset differnet property when property changed, && measure native rendering
                                if (textAnnotView != null)
                                {
                                    for (int i = textAnnotView.Children.Count - 1; i >= 0; i--)
                                    {
                                        if (textAnnotView.Children[i] is Microsoft.Maui.Controls.Shapes.Path)
                                            textAnnotView.Children.RemoveAt(i);
                                    }
                                    textAnnotView.DrawMarkupAnnotations(annotation);
                                }
                                // For changing the bounds when zoomed in and re-draw the bounds. 
                                if (ZoomFactor >= 1)
                                {
                                    UpdateAnnotationBounds(annotation);
                                }
                                else
                                {
                                    annotationView.Scale = 1; // since we calculate MarkAnnMultiplier using zoomfactor, scale no needed.
                                    UpdateAnnotationBounds(annotation);
                                }
                                annotationView.InvalidateDrawable();
                                ViewUtils.PreserveQualityOnZoom(annotationView, AnnotationConstants.ZoomFactor);
                                annotation.SetMarkAnnotationViewDirty(false);
                            }
                        }
                    }
                    else if (annotation is UnderlineAnnotation || annotation is StrikeOutAnnotation)
                    {
                        TextMarkupAnnotationView? textMarkAnnotView = annotationView as TextMarkupAnnotationView;
                        if (propertyToUpdate == "Opacity" || propertyToUpdate == "Color")
                        {
                            for (int i = 0; i < textMarkAnnotView?.Children.Count; i++)
                            {
                                if (textMarkAnnotView.Children[i] is Line line)
                                {
                                    line.BackgroundColor = annotation.Color.MultiplyAlpha(annotation.Opacity);
                                    line.Stroke = annotation.Color.MultiplyAlpha(annotation.Opacity);
                                }
                            }
                        }
                        else if (propertyToUpdate == "IsLocked")
                        {
                            annotationView.InvalidateDrawable();
                        }
                        else if (propertyToUpdate == "MarkAnnotationViewDirty")
                        {
                            if (annotation.MarkAnnotationViewDirty)
                            {
                                if (textMarkAnnotView != null)
                                {
                                    for (int i = textMarkAnnotView.Children.Count - 1; i >= 0; i--)
                                    {
                                        if (textMarkAnnotView.Children[i] is Microsoft.Maui.Controls.Shapes.Line)
                                            textMarkAnnotView.Children.RemoveAt(i);
                                    }

                                    textMarkAnnotView.DrawMarkupAnnotations(annotation);
                                }

                                if (ZoomFactor >= 1)
                                {
                                    UpdateAnnotationBounds(annotation);  // For changing the bounds when zoomed in and re-draw the bounds.
                                }
                                else
                                {
                                    annotationView.Scale = 1; // since we calculate MarkAnnMultiplier using zoomfactor, scale no needed.
                                    UpdateAnnotationBounds(annotation);
                                }
                                annotationView.InvalidateDrawable();
                                ViewUtils.PreserveQualityOnZoom(annotationView, AnnotationConstants.ZoomFactor);
                                annotation.SetMarkAnnotationViewDirty(false);
                            }
                        }
                    }
                    else if (annotation is SquigglyAnnotation squigglyAnnotation)
                    {
                        TextMarkupAnnotationView? textAnnotView = annotationView as TextMarkupAnnotationView;
                        if (propertyToUpdate == "Opacity" || propertyToUpdate == "Color")
                        {
                            for (int i = 0; i < textAnnotView?.Children.Count; i++)
                            {
                                if (textAnnotView.Children[i] is Path path)
                                {
                                    path.Stroke = annotation.Color.MultiplyAlpha(annotation.Opacity);
                                }
                            }
                        }
                        else if (propertyToUpdate == "IsLocked")
                        {
                            annotationView.InvalidateDrawable();
                        }
                        else if (propertyToUpdate == "MarkAnnotationViewDirty")
                        {
                            if (annotation.MarkAnnotationViewDirty)
                            {
                                if (textAnnotView != null)
                                {
                                    for (int i = textAnnotView.Children.Count - 1; i >= 0; i--)
                                    {
                                        if (textAnnotView.Children[i] is Microsoft.Maui.Controls.Shapes.Path)
                                            textAnnotView.Children.RemoveAt(i);
                                    }
                                    textAnnotView.DrawMarkupAnnotations(annotation);
                                }
                                if (ZoomFactor >= 1)
                                {
                                    UpdateAnnotationBounds(annotation);  // For changing the bounds when zoomed in and re-draw the bounds.
                                }
                                else
                                {
                                    annotationView.Scale = 1; // since we calculate MarkAnnMultiplier using zoomfactor, scale no needed.
                                    UpdateAnnotationBounds(annotation);
                                }
                                annotationView.InvalidateDrawable();
                                ViewUtils.PreserveQualityOnZoom(annotationView, AnnotationConstants.ZoomFactor);
                                annotation.SetMarkAnnotationViewDirty(false);
                            }

                        }
                    }
                    else if (annotation is StickyNoteAnnotation stickyNote)
                    {
                        StickyNoteAnnotationView? stickyView = annotationView as StickyNoteAnnotationView;

                        if (propertyToUpdate == "Opacity")
                        {
                            if (stickyView?.Children.Count > 0)
                            {
                                if (stickyView.Children[0] is Grid innerGrid)
                                {
                                    innerGrid.Opacity = annotation.Opacity;
                                }
                            }
                        }
                        else if (propertyToUpdate == "Color")
                        {
                            if (stickyView?.Children.Count > 0)
                            {
                                if (stickyView.Children[0] is Grid innerGrid && innerGrid.Children[0] is Path path)
                                {
                                    path.Fill = annotation.Color;
                                }
                            }
                        }
                        else if (propertyToUpdate == "Icon")
                        {
                            if (stickyView?.Children.Count > 0)
                            {
                                if (stickyView.Children[0] is Grid innerGrid)
                                {
                                    stickyView.Children.Remove(innerGrid);
                                    stickyNote.Bounds = stickyNote.GetDefualtStickyNoteSize();
                                    stickyView.Children.Add(stickyView.GetStickyNoteView(stickyNote));
                                }
                            }
                        }
                        else if (propertyToUpdate == "Position")
                        {
                            if (stickyView?.Children.Count > 0)
                            {
                                UpdateAnnotationBounds(stickyNote);
                            }
                        }
                        else if (propertyToUpdate == "IsLocked")
                        {
                            annotationView.InvalidateDrawable();
                        }
                    }
                    else if (annotation is FreeTextAnnotation freetextAnnotation)
                    {
                        FreeTextAnnotationView? freeTextView = annotationView as FreeTextAnnotationView;
                        if (freeTextView?.Children.Count > 0)
                        {
                            if (freeTextView.Children[0] is Border border)
                            {
                                if (border.Content is Border border2)
                                {
                                    if (propertyToUpdate == "Color")
                                    {
                                        if (border2.Content is Label label)
                                        {
                                            label.TextColor = freetextAnnotation.Color;
                                        }
                                        else if (border2.Content is CustomizedEditor editor)
                                        {
                                            editor.TextColor = freetextAnnotation.Color;
                                        }
                                    }
                                    else if (propertyToUpdate == "Text")
                                    {
                                        if (border2.Content is Label label)
                                        {
                                            label.Text = freetextAnnotation.Text;
                                            // After new text is set, the view is resized to the
                                            // text's constrained bounds and then laid out from the
                                            // updated bounding box.
                                            freeTextView.SetBoundsSilently(freeTextView.GetConstraintTextBounds(label));
                                            UpdateAnnotationBounds(annotation);
                                        }
                                        else if (border2.Content is CustomizedEditor editor)
                                        {
                                            editor.Text = freetextAnnotation.Text;
                                            freeTextView.SetBoundsSilently(freeTextView.GetConstraintTextBounds(editor));
                                            UpdateAnnotationBounds(annotation);
                                        }
                                    }
                                    else if (propertyToUpdate == "FontSize")
                                    {
                                        if (border2.Content is Label label)
                                        {
                                            // Font size is stored in page units and shown in
                                            // container units, hence the page multiplier.
                                            label.FontSize = (freetextAnnotation.FontSize) * AnnotationConstants.PageSizeMultiplier;
                                        }
                                        else if (border2.Content is CustomizedEditor editor)
                                        {
                                            editor.FontSize = (freetextAnnotation.FontSize) * AnnotationConstants.PageSizeMultiplier;
                                        }
                                    }
                                    else if (propertyToUpdate == "BorderWidth")
                                    {
                                        //Remove and add Border property changes
                                        freeTextView.Children.Remove(border);
                                        var StrokeThicknessVal = (freetextAnnotation.BorderWidth * AnnotationConstants.PageSizeMultiplier);
                                        border.StrokeThickness = StrokeThicknessVal;
                                        freeTextView.Children.Add(border);
                                        annotationView.InvalidateDrawable();
                                        ViewUtils.PreserveQualityOnZoom(annotationView, AnnotationConstants.ZoomFactor);
                                    }
                                    else if (propertyToUpdate == "BorderColor")
                                    {
                                        border.Stroke = freetextAnnotation.BorderColor;
                                    }
                                    else if (propertyToUpdate == "FillColor")
                                    {
                                        // The fill colour is used for the inner border's stroke
                                        // too, so the inner outline blends into the fill.
                                        border2.BackgroundColor = freetextAnnotation.FillColor;
                                        border2.Stroke = freetextAnnotation.FillColor;
                                    }
                                    else if (propertyToUpdate == "Opacity")
                                    {
                                        border.Opacity = freetextAnnotation.Opacity;
                                    }
                                    else if (propertyToUpdate == "IsLocked")
                                    {
                                        annotationView.InvalidateDrawable();
                                    }
                                    else if (propertyToUpdate == "MarkAnnotationViewDirty")
                                    {
                                        // Rebuild for the current zoom. At zoom factors of 1 or
                                        // more, the stroke, margin and font are all multiplied by
                                        // ZoomFactor, because UpdateAnnotationBounds then sets
                                        // Scale to 1/zoom: at zoom 2 the font doubles and the view
                                        // renders at half scale. Below 1 they stay unscaled and
                                        // Scale is reset to 1. The flag is cleared last because
                                        // UpdateAnnotationBounds only adjusts free text scale
                                        // while it is set.
                                        if (annotation.MarkAnnotationViewDirty)
                                        {
                                            freeTextView.Children.Remove(border);
                                            var strokeThicknessVal = (freetextAnnotation.BorderWidth * AnnotationConstants.PageSizeMultiplier * AnnotationConstants.ZoomFactor);
                                            border.StrokeThickness = strokeThicknessVal;
                                            freeTextView.Children.Add(border);
                                            if (ZoomFactor >= 1)
                                            {
                                                //// Update margins accordingly.
                                                border.Margin = new Thickness((AnnotationConstants.SelectionBorderMargin * AnnotationConstants.ZoomFactor));
                                                if (border2.Content is Label label)
                                                {
                                                    label.Text = freetextAnnotation.Text;
                                                    label.FontSize = (freetextAnnotation.FontSize * AnnotationConstants.PageSizeMultiplier * AnnotationConstants.ZoomFactor);
                                                    UpdateAnnotationBounds(annotation);
                                                }
                                                else if (border2.Content is CustomizedEditor editor)
                                                {
                                                    editor.Text = freetextAnnotation.Text;
                                                    editor.FontSize = (freetextAnnotation.FontSize * AnnotationConstants.PageSizeMultiplier * AnnotationConstants.ZoomFactor);
                                                    UpdateAnnotationBounds(annotation);
                                                }
                                            }
                                            else
                                            {
                                                //// Update margins accordingly.
                                                border.Margin = new Thickness(AnnotationConstants.SelectionBorderMargin);
                                                if (border2.Content is Label label)
                                                {
                                                    label.Text = freetextAnnotation.Text;
                                                    label.FontSize = (freetextAnnotation.FontSize * AnnotationConstants.PageSizeMultiplier);
                                                    UpdateAnnotationBounds(annotation);
                                                }
                                                else if (border2.Content is CustomizedEditor editor)
                                                {
                                                    editor.Text = freetextAnnotation.Text;
                                                    editor.FontSize = (freetextAnnotation.FontSize * AnnotationConstants.PageSizeMultiplier);
                                                    UpdateAnnotationBounds(annotation);
                                                }
                                                annotationView.Scale = 1; // since we calculate MarkAnnMultiplier using zoomfactor, scale no needed.
                                                UpdateAnnotationBounds(annotation);
                                            }

                                            annotationView.InvalidateDrawable();
                                            ViewUtils.PreserveQualityOnZoom(annotationView, AnnotationConstants.ZoomFactor);
                                            annotation.SetMarkAnnotationViewDirty(false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other type. Stamps copy their opacity onto their view. Shape views
                        // paired with ShapeAnnotationView and ink views paired with
                        // InkAnnotationView are relaid out and rescaled for the current zoom. In
                        // the condition, && binds tighter than ||, so each type is paired with its
                        // own view class.
                        if (annotation is StampAnnotation stampAnnotation && stampAnnotation.View != null)
                            stampAnnotation.View.Opacity = stampAnnotation.Opacity;

                        if (annotation is ShapeAnnotation && annotationView is ShapeAnnotationView shapeAnnotationView || annotation is InkAnnotation && annotationView is InkAnnotationView)
                        {
                            if (ZoomFactor >= 1)
                            {
                                UpdateAnnotationBounds(annotation);  // For changing the bounds when zoomed in and re-draw the bounds.
                            }
                            else
                            {
                                annotationView.Scale = 1; // since we calculate MarkAnnMultiplier using zoomfactor, scale no needed.
                                UpdateAnnotationBounds(annotation);
                            }


                            ViewUtils.PreserveQualityOnZoom(annotationView, AnnotationConstants.ZoomFactor);
                        }

                        annotationView.InvalidateDrawable();

                        // Cleared after UpdateAnnotationBounds, which reads the flag to decide
                        // whether to reset the ink view's scale.
                        if (propertyToUpdate == "MarkAnnotationViewDirty")
                        {
                            if (annotation != null && annotation.MarkAnnotationViewDirty)
                                annotation.SetMarkAnnotationViewDirty(false);
                        }
                    }
                }
            }
            else if (propertyToUpdate == "MarkAnnotationViewDirty")
            {
                if (annotation != null && annotation.MarkAnnotationViewDirty)
                    annotation.SetMarkAnnotationViewDirty(false);
            }
        }
        

        /// <summary>
        /// For a newly added free text only, reapplies the zoom-scaled outer stroke and, at zoom
        /// factors of 1 or more, the zoom-scaled margin, so the next size calculation sees its
        /// zoomed appearance. The same view is returned so the caller can keep using it as the
        /// annotation view.
        /// </summary>
        internal IAnnotationView? ResetScaling(FreeTextAnnotationView freetextView)
        {
            FreeTextAnnotationView freeTextView = freetextView;
            if (freeTextView != null && freeTextView.Annotation != null && freeTextView.Annotation is FreeTextAnnotation freetextAnnotation)
            {
                if (freetextAnnotation.IsNewlyAdded)
                {
                    if (freeTextView?.Children.Count > 0)
                    {
                        if (freeTextView.Children[0] is Border border)
                        {
                            if (border.Content is Border border2)
                            {
                                freeTextView.Children.Remove(border);
                                var strokeThicknessVal = (freetextAnnotation.BorderWidth * AnnotationConstants.PageSizeMultiplier * AnnotationConstants.ZoomFactor);
                                border.StrokeThickness = strokeThicknessVal;
                                freeTextView.Children.Add(border);

                                if (ZoomFactor >= 1)
                                {
                                    border.Margin = new Thickness((AnnotationConstants.SelectionBorderMargin * AnnotationConstants.ZoomFactor));
                                }
                            }
                        }
                    }
                }
            }

            return freeTextView;
        }

        /// <summary>
        /// Recomputes and applies the layout rectangle from the model's bounding box at the current
        /// zoom, and sets each view's Scale along the way. Example for a shape: BorderWidth 2,
        /// multiplier 1, margin 10, zoom 2 and box (50,60,100,40) give an inset of -9 and x=41,
        /// y=51. Width is (100+18)·2=236 and height (40+18)·2=116, shown at Scale 0.5 as 118×58.
        /// </summary>
        internal void UpdateAnnotationBounds(Annotation annotation)
        {
            var annotationView = GetAnnotationView(annotation);
            if (annotationView is View view)
            {
                double factor = AnnotationConstants.PageSizeMultiplier;
                int margin = AnnotationConstants.SelectionBorderMargin;
                Rect rect = (Rect)annotation.BoundingBox;
                var scale = AnnotationConstants.ZoomFactor;
                double borderWidth = -margin;

                #region set strokethickness, size, based on zoom
                // The ink inset is half the stroke minus the margin in every case, but Scale is
                // only reset while the annotation is marked dirty: 1/zoom at zoom factors of 1 or
                // more, and 1 below that.
                if (annotation is InkAnnotation inkAnnotation)
                {
                    if (annotationView is InkAnnotationView inkView && annotation.MarkAnnotationViewDirty)
                    {
                        if (AnnotationConstants.ZoomFactor >= 1)
                        {
                            borderWidth = ((float)inkAnnotation.BorderWidth / 2f) * factor - margin;
                            inkView.Scale = 1f / scale;
                        }
                        else
                        {
                            borderWidth = ((float)inkAnnotation.BorderWidth / 2f) * factor - margin;
                            inkView.Scale = 1f;
                        }
                    }
                    else
                    {
                        borderWidth = ((float)inkAnnotation.BorderWidth / 2f) * factor - margin;
                    }
                }
                else if (annotation is FreeTextAnnotation freetextAnnotation && (annotation.MarkAnnotationViewDirty || freetextAnnotation.IsNewlyAdded))
                {
                    if (freetextAnnotation.IsNewlyAdded && annotationView is FreeTextAnnotationView freetextAnnotView)
                    {
                        //// Reset zoom so that it can change freetext view size accordingly.
                        annotationView = ResetScaling(freetextAnnotView);
                    }
                    if (annotationView is FreeTextAnnotationView freetextView)
                    {
                        borderWidth = ((float)freetextAnnotation.BorderWidth / 2f) * factor - margin;
                        if (AnnotationConstants.ZoomFactor >= 1)
                        {
                            freetextView.Scale = 1f / scale;
                        }
                        else
                        {
                            freetextView.Scale = 1f;
                        }
                    }
                }
                else if (annotation is HighlightAnnotation || annotation is StrikeOutAnnotation || annotation is UnderlineAnnotation || annotation is SquigglyAnnotation)
                {
                    //// Scale for notation annotations need to be updated after generating the annotations in TextMarkupAnnotationView.
                    if (annotationView is TextMarkupAnnotationView textMarkupAnnotationView)
                    {
                        if (AnnotationConstants.ZoomFactor >= 1)
                        {
                            borderWidth /= scale;
                            textMarkupAnnotationView.Scale = (1.0 / scale);
                        }
                        else
                        {
                            borderWidth = -margin;
                            textMarkupAnnotationView.Scale = 1;
                        }
                    }
                }
                else if (annotation is ShapeAnnotation shapeAnnotation)
                {
                    borderWidth = ((float)shapeAnnotation.BorderWidth / 2f) * factor - margin;

                    if (annotationView is ShapeAnnotationView shape)
                    {
                        if (AnnotationConstants.ZoomFactor >= 1)
                        {
                            shape.Scale = 1f / scale;
                        }
                        else
                        {
                            shape.Scale = 1f;
                        }
                    }
                }

                #endregion
                var x = (rect.X * factor) + borderWidth;
                var y = (rect.Y * factor) + borderWidth;

                double width;
                double height;

                // Only the types scaled to 1/zoom above have their layout size multiplied by the
                // zoom. Stamps and sticky notes keep their plain scaled size.
                if ((annotation is FreeTextAnnotation || annotation is ShapeAnnotation || annotation is InkAnnotation || annotation is SquigglyAnnotation || annotation is HighlightAnnotation || annotation is UnderlineAnnotation || annotation is StrikeOutAnnotation) && scale >= 1)
                {
                    width = ((rect.Width * factor) - (2 * borderWidth)) * scale;
                    height = ((rect.Height * factor) - (2 * borderWidth)) * scale;
                }
                else
                {
                    width = (rect.Width * factor) - (2 * borderWidth);
                    height = (rect.Height * factor) - (2 * borderWidth);
                }

                Microsoft.Maui.Graphics.Rect uiBounds = new Microsoft.Maui.Graphics.Rect(x, y, width, height);
                AbsoluteLayout.SetLayoutBounds(view, uiBounds);
            }
        }

        /// <summary>
        /// Shape counterpart of the ink completion handler. It relies on the canvas still being a
        /// child, so the new view lands at its index.
        /// </summary>
        private void ShapeCanvas_AnnotationDrawingCompleted(object? sender, AnnotationEventArgs e)
        {
            if (e.Annotation != null)
                e.Annotation.PageNumber = this.PageNumber;

            this.AddAnnotation(e.Annotation);
            this.OnAnnotationViewAdded(this.GetAnnotationView(e.Annotation) as InteractiveGraphicsView);
        }

        /// <summary>
        /// Used to end the drawing annotation.
        /// </summary>
        internal void EndDrawingAnnotation()
        {
            if (this.annotationCanvas != null)
                this.Children.Remove(this.annotationCanvas);

            this.annotationCanvas = null;
        }

        /// <summary>
        /// Every path returns false, so the effects come entirely from side effects. The handler
        /// ends free text editing on outside taps, gives the parent page and hyperlinks the first
        /// chance at the tap, then base selection, then signature placement, and finally form
        /// widgets.
        /// </summary>
        internal override bool OnTapToSelect(TapEventArgs e)
        {
            if (DialogBase.IsAnyDialogOpen)
                return false;

            if (annotationMode == AnnotationMode.FreeText)
                return false;

            this.Tapped?.Invoke(this, e);
            // While a free text editor is open, its hit area is the view bounds inset by (margin -
            // border thickness) on each side. Example: bounds (100,100,200,80), margin 10,
            // thickness 2 give (108,108,184,64). A tap outside commits the edit and clears
            // ActiveFreeText. A tap inside keeps editing and ends tap handling.
            if(this.ActiveFreeText != null && this.ActiveFreeText is FreeTextView freeTextView)
            {
                Microsoft.Maui.Graphics.Rect bounds = freeTextView.Bounds;

                var annothitPadding = AnnotationConstants.SelectionBorderThickness;
                var margin = AnnotationConstants.SelectionBorderMargin;

                var left = ((float)bounds.X) + (margin - annothitPadding);
                var top = ((float)bounds.Y) + (margin - annothitPadding); 
                var width = (float)(bounds.Width - 2 * (margin -annothitPadding)); 
                var height = (float)(bounds.Height - 2 * (margin - annothitPadding)); 

                RectF rect = new (left, top, width, height);

                if(this.ActiveFreeText.Children[0] is Border strokeBorder)
                {
                    if(strokeBorder.Content is Border contentBorder)
                    {
                        if(contentBorder.Content is CustomizedEditor editor)
                        {
                            if (!rect.Contains(e.TapPoint))
                            {
                                DisableEditingMode(freeTextView);
                                this.ActiveFreeText = null;
                            }
                            else
                            {
                                if (editor.IsFocused)
                                {
                                    // A tap inside a focused editor moves the caret to the end of
                                    // the text.
                                    editor.CursorPosition = editor.Text.Length;
                                }

                                return false;
                            }
                        }
                    }
                }
            }

            // The flag is true only for the duration of the page's tap handling, so code consulted
            // during that call can tell it is running inside this tap. The page's return value
            // says whether it consumed the tap, for example on a hyperlink.
            if (this.Parent is PdfPageView pdfPageView)
            {
                this.IsHyperlinkClickHandled = true;
                bool isHyperlinkClickHandled = pdfPageView.OnTapped(e);
                this.IsHyperlinkClickHandled = false;
                if (!isHyperlinkClickHandled)
                {
                    bool result = base.OnTapToSelect(e);

                    // A tap that selected nothing while a signature is pending becomes a signature
                    // placement request.
                    if (!result && SignatureHelper.CurrentSignatureItem != null)
                        this.OnTapToAddSignature?.Invoke(this, e);

                    // Hidden annotations must not stay selected, so the selection is dropped and
                    // the tap counts as a miss.
                    if (result && this.SelectedAnnotationView is IAnnotationView selectedAnnotation && selectedAnnotation.Annotation.Hidden)
                    {
                        this.Deselect(this.SelectedAnnotationView);
                        result = false;
                    }

                    // Form widgets are hit-tested only when nothing was selected and no annotation
                    // mode is active.
                    bool isSelectionEnabled = !result && this.annotationMode == AnnotationMode.None;
                    if (isSelectionEnabled)
                    {
                        Microsoft.Maui.Graphics.Point scaledPoint = e.TapPoint;
                        // Widget bounds are stored unzoomed, so the tap is divided by ZoomFactor:
                        // (300,200) at zoom 2 becomes (150,100).
                        scaledPoint = new Microsoft.Maui.Graphics.Point(scaledPoint.X / this.ZoomFactor, scaledPoint.Y / this.ZoomFactor);
                        // Every text box loses focus before hit testing, so tapping anywhere else
                        // ends text entry.
                        var textboxFocusViews = this.Children.Where(textView => textView is TextBoxWidgetView);
                        foreach (var item in textboxFocusViews)
                        {
                            if (item is TextBoxWidgetView textBoxItemView)
                                textBoxItemView.RemoveFocus();
                        }

                        IView? selectedView = null;
                        var selectedFormWidgetViews = this.Children.Where(child => child is FormWidgetView item && item.Bounds.Contains(scaledPoint));
                        if (selectedFormWidgetViews != null && selectedFormWidgetViews.Count() > 0)
                        {
                            // A widget is handled only when exactly one contains the point;
                            // overlapping hits leave selectedView null and nothing is forwarded.
                            if (selectedFormWidgetViews.Count() == 1)
                                selectedView = selectedFormWidgetViews.FirstOrDefault();

                            if (selectedView != null && (selectedView as FormWidgetView) is FormWidgetView)
                            {
                                if (selectedView is FormWidgetView tappedObject)
                                {
                                    // Read-only and hidden fields swallow the tap without
                                    // notifying the page or the widget.
                                    if (tappedObject.Widget.Field.ReadOnly == true)
                                        return false;

                                    if (tappedObject.Widget.Field.IsHidden == true)
                                        return false;

                                    if (this.Parent is PdfPageView pdfPage)
                                        pdfPage.OnFormFieldTapped(tappedObject.Widget);

                                    // OnTap receives the zoom-divided tap point used for hit
                                    // testing, made relative to the widget.
                                    Microsoft.Maui.Graphics.Point tapPoint = new Microsoft.Maui.Graphics.Point(scaledPoint.X - tappedObject.Bounds.X, scaledPoint.Y - tappedObject.Bounds.Y);
                                    tappedObject.OnTap(tapPoint);
                                    // A tapped combo box's drop-down is moved to the top of the
                                    // child order, then list and combo boxes away from the tap
                                    // leave edit mode.
                                    this.SetComboBoxListViewZIndex(tappedObject);
                                    this.ResetListBoxFormFieldState(scaledPoint);
                                    this.ResetComboBoxFormFieldState(scaledPoint);

                                    return false;
                                }
                            }
                        }
                    }
                }

                // This also runs when the hyperlink handler took the tap. Open list and combo
                // boxes not under the zoom-divided tap are closed either way.
                Microsoft.Maui.Graphics.Point unzoomedPoint = new Microsoft.Maui.Graphics.Point(e.TapPoint.X / this.ZoomFactor, e.TapPoint.Y / this.ZoomFactor);
                this.ResetListBoxFormFieldState(unzoomedPoint);
                this.ResetComboBoxFormFieldState(unzoomedPoint);
            }

            return false;
        }

        /// <summary>
        /// List boxes whose bounds do not contain the unzoomed point leave edit mode; the one under
        /// the tap is left as it is.
        /// </summary>
        private void ResetListBoxFormFieldState(Microsoft.Maui.Graphics.Point scaledPoint)
        {
            var listBoxViews = this.Children.Where(child => child is FormWidgetView formWidget && formWidget is ListBoxWidgetView listBox && !listBox.Bounds.Contains(scaledPoint));
            if (listBoxViews != null && listBoxViews.Count() > 0)
            {
                foreach (ListBoxWidgetView listBoxView in listBoxViews)
                {
                    listBoxView.IsInEditMode = false;
                }
            }
        }

        /// <summary>
        /// Closes open combo boxes whose box does not contain the point and whose drop-down area
        /// does not either. A tap inside the drop-down region below (or above) the box therefore
        /// keeps it open so an item can be picked.
        /// </summary>
        private void ResetComboBoxFormFieldState(Microsoft.Maui.Graphics.Point scaledPoint)
        {
            var comboBoxViews = this.Children.Where(child => child is FormWidgetView formWidget && formWidget is ComboBoxWidgetView comboBox && !comboBox.Bounds.Contains(scaledPoint));
            if (comboBoxViews != null && comboBoxViews.Count() > 0)
            {
                foreach (ComboBoxWidgetView comboBox in comboBoxViews)
                {
                    if (comboBox.Widget.Field is ComboBoxFormField comboBoxField)
                    {
                        Microsoft.Maui.Graphics.Rect listViewBounds = GetComboBoxListViewBounds(comboBoxField, comboBox.Bounds);
                        if (comboBox.IsInEditMode && !listViewBounds.Contains(scaledPoint))
                        {
                            comboBox.IsInEditMode = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Finds the ComboBoxListView child whose bounds equal the computed drop-down rectangle
        /// exactly (the last one found, if several match) and moves it to the end of Children. The
        /// index is taken before removal, so inserting at Count-1 after removal appends it last.
        /// </summary>
        private void SetComboBoxListViewZIndex(FormWidgetView tappedView)
        {
            var index = this.Children.Count - 1;
            if (tappedView.Widget.Field is ComboBoxFormField comboBoxField)
            {
                var listViewBounds = GetComboBoxListViewBounds(comboBoxField, tappedView.Bounds);
                var comboBoxListViews = this.Children.Where(child => child is ComboBoxListView comboBoxListView && comboBoxListView.Bounds == listViewBounds);
                ComboBoxListView? comboBoxListView = null;
                foreach (ComboBoxListView item in comboBoxListViews)
                {
                    comboBoxListView = item;
                }

                if (comboBoxListView != null)
                {
                    this.Children.Remove(comboBoxListView);
                    this.Children.Insert(index, comboBoxListView);
                }
            }
        }
        /// <summary>
        /// Queued through the dispatcher; every combo box still in edit mode when it runs leaves
        /// edit mode.
        /// </summary>
        internal void CloseAllComboBoxListView()
        {
            DispatcherUtils.Dispatch(this, () =>
            {
                var comboBoxWidgetViews = this.Children.Where(child => child is FormWidgetView formWidget && formWidget is ComboBoxWidgetView);
                if (comboBoxWidgetViews != null && comboBoxWidgetViews.Count() > 0)
                {
                    foreach (ComboBoxWidgetView comboBox in comboBoxWidgetViews)
                    {
                        if (comboBox.IsInEditMode)
                            comboBox.IsInEditMode = false;
                    }
                }
            });
        }

        /// <summary>
        /// Drops the viewport manager, settings and all event subscribers, then empties the
        /// children and calls the base Clear. After this the getters that read Settings fall back
        /// to their defaults, and AddAnnotation builds no free text views.
        /// </summary>
        internal void Unload()
        {
            if (this.viewportManager != null)
                this.viewportManager = null;

            if (this.Settings != null)
                this.Settings = null;

            this.Tapped = null;
            this.OnTapToAddSignature = null;
            this.Touched = null;
            this.Children.Clear();
            this.Clear();
        }

        /// <summary>
        /// This method is used to unfocus any focused form fields.
        /// </summary>
        internal void UnfocusFormFields()
        {
            var formFields = this.Children.Where(child => child is FormWidgetView);

            foreach (var item in formFields)
            {
                if (item is TextBoxWidgetView textBoxItem)
                    textBoxItem.RemoveFocus();
                else if (item is ListBoxWidgetView listBoxItem)
                    listBoxItem.IsInEditMode = false;
                else if (item is ComboBoxWidgetView comboBoxItem)
                    comboBoxItem.IsInEditMode = false;
            }
        }

        /// <summary>
        /// Used to handle double tap event.
        /// </summary>
        /// <param name="e">Tap event args.</param>
        public void OnDoubleTap(TapEventArgs e)
        {
            var zoomFactor = AnnotationConstants.ZoomFactor;
            var annotationPoint = e.TapPoint;
            annotationPoint = new Microsoft.Maui.Graphics.Point(annotationPoint.X / zoomFactor, annotationPoint.Y / zoomFactor);
            for (int i = 0; i < this.Children.Count; i++)
            {
                if (this.Children[i] is StickyNoteAnnotationView stickyNoteView)
                {
                    Rect bounds = this.GetUnscalableStickyAnnotationBounds(stickyNoteView.Bounds);

                    var annotThicknessValue = (float)(AnnotationConstants.SelectionBorderThickness / zoomFactor);
                    var annotSelectionMargin = (float)(AnnotationConstants.SelectionBorderMargin / zoomFactor);
                    var marginLeft = ((float)bounds.X) + (annotSelectionMargin - annotThicknessValue);
                    var marginTop = ((float)bounds.Y + (annotSelectionMargin - annotThicknessValue));
                    var annotWidth = (float)(bounds.Width - 2 * (annotSelectionMargin - annotThicknessValue));
                    var annotHeight = (float)(bounds.Height - 2 * (annotSelectionMargin - annotThicknessValue));

                    RectF rect = new RectF(marginLeft, marginTop, annotWidth, annotHeight);

                    if (rect.Contains(annotationPoint))
                    {
                        (this.Parent as PdfPageView)?.OnStickyNoteDoubleTapped(stickyNoteView.Annotation);
                        return;
                    }
                }
                else if (this.Children[i] is FreeTextAnnotationView freeTextAnnotView)
                {
                    var annotThicknessValue = AnnotationConstants.SelectionBorderThickness;
                    var annotSelectionMargin = AnnotationConstants.SelectionBorderMargin;
                    var marginLeft = ((float)freeTextAnnotView.Bounds.X) + (annotSelectionMargin - annotThicknessValue);
                    var marginTop = ((float)freeTextAnnotView.Bounds.Y) + (annotSelectionMargin - annotThicknessValue);
                    var annotWidth = (float)(freeTextAnnotView.Bounds.Width - 2 * (annotSelectionMargin - annotThicknessValue));
                    var annotHeight = (float)(freeTextAnnotView.Bounds.Height - 2 * (annotSelectionMargin - annotThicknessValue));

                    RectF rect = new RectF(marginLeft, marginTop, annotWidth, annotHeight);

                    // The double tap for free text should be working only after select the corresponding free text annotation(s)
                    if (rect.Contains(annotationPoint) && freeTextAnnotView.Annotation.IsSelected)
                    {
                        (this.Parent as PdfPageView)?.OnFreeTextDoubleTapped(freeTextAnnotView.Annotation);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the label inside the inner border with an editor frame that copies its look. It
        /// wires up focus retention, auto-selection on attach, and the Completed handler.
        /// </summary>
        private void EnableEditingMode(FreeTextAnnotationView freeTextView)
        {
            if (freeTextView?.Children[0] is Border border && border.Content is Border border2 && border2.Content is Label label)
            {
                var customisedEditor = CreateCustomizedEditor(label);
                customisedEditor.Unfocused += Editor_Unfocused;
                customisedEditor.ParentChanged += Editor_ParentChanged;
                customisedEditor.Completed += this.OnTextEntered;
                customisedEditor.SelectAllOnFocus = false;
                var frame = CreateEditorFrame(border2, customisedEditor);
                border.Padding = 0;
                border.Content = frame;
            }
        }

        /// <summary>
        /// Once the editor is attached, the short await defers work past the parent-change
        /// notification. The editor then selects its whole text length and takes focus.
        /// </summary>
        private async void Editor_ParentChanged(object? sender, EventArgs e)
        {
            var editor = sender as Editor;
            if (editor != null && editor.Parent != null)
            {
                await Task.Delay(10);
                editor.SelectionLength = editor.Text.Length;
                editor.Focus();
            }
        }

        /// <summary>
        /// Copies the label's text, font, alignment and colour, so switching into edit mode does
        /// not change how the text looks. The editor grows as the text changes.
        /// </summary>
        private CustomizedEditor CreateCustomizedEditor(Label label)
        {
            var editor = new CustomizedEditor();
            editor.Background = Microsoft.Maui.Graphics.Colors.Transparent;
            editor.Text = label.Text;
            editor.FontFamily = label.FontFamily;
            editor.FontSize = label.FontSize;
            editor.AutoSize = EditorAutoSizeOption.TextChanges;
            editor.VerticalTextAlignment = label.VerticalTextAlignment;
            editor.TextColor = label.TextColor;

            return editor;
        }

        /// <summary>
        /// The stroke uses the background colour, which hides the frame outline. The editor is
        /// padded by 0 left, -2 top, -2 right and -8 bottom.
        /// </summary>
        private Border CreateEditorFrame(Border frame, CustomizedEditor editor)
        {
            var secondBorder = new Border
            {
                Padding = new Thickness(0, -2, -2, -8),
                BackgroundColor = frame.BackgroundColor,
                Stroke = frame.BackgroundColor,
                StrokeShape = new RoundRectangle
                {
                    CornerRadius = new CornerRadius(0),
                },
                Content = editor
            };

            var border = secondBorder;

            return border;
        }

        private void OnTextEntered(object? sender, EventArgs e)
        {
            if (this.ActiveFreeText is IAnnotationView annotationView && annotationView.Annotation is FreeTextAnnotation)
            {
                if (sender is CustomizedEditor editor)
                {
                    
                }
            }

        }

        /// <summary>
        /// Leaves edit mode: the editor is replaced by a label frame built from its current text.
        /// The annotation is no longer treated as newly added, and its text is updated through
        /// SetText only when the editor text differs.
        /// </summary>
        internal void DisableEditingMode(FreeTextView view)
        {
            if (view.Children[0] is Border border && border.Content is Border border2 && border2.Content is Editor label)
            {
                border.Padding = 0;
                if (view is FreeTextAnnotationView freeTextAnnotView)
                {
                    border.Content = CreateLabelFrame(freeTextAnnotView, label, border2);
                    if (freeTextAnnotView.Annotation is FreeTextAnnotation)
                    {
                        //// Changed Withinfreetextview itself
                        if (freeTextAnnotView.Annotation is FreeTextAnnotation freeTextAnnotation)
                        {
                            freeTextAnnotation.IsNewlyAdded = false;
                            if (!freeTextAnnotation.IsConfirmed)
                            {
                                if (freeTextAnnotation.Text != label.Text)
                                    freeTextAnnotation.SetText(label.Text);
                            }
                            else
                            {
                                if (freeTextAnnotation.Text != label.Text)
                                    freeTextAnnotation.SetText(label.Text);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The handlers must be detached before Unfocus. Otherwise Editor_Unfocused would grab
        /// focus back 10 ms later and the editor, now off screen, would take focus again.
        /// </summary>
        private Border CreateLabelFrame(FreeTextAnnotationView view, Editor editor, Border frame)
        {
            editor.Unfocused -= this.Editor_Unfocused;
            editor.ParentChanged -= this.Editor_ParentChanged;
            editor.Completed -= this.OnTextEntered;
            editor.Unfocus();

            var label = view.GetLabel(editor.Text, editor.FontSize, editor.FontFamily, editor.TextColor);
            var secondBorder = new Border
            {
                Content = label,
                StrokeShape = new RoundRectangle
                {
                    CornerRadius = new CornerRadius(0),
                },
                Padding = 0,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = frame.BackgroundColor,
                Stroke = frame.BackgroundColor
            };

            var border = secondBorder;

            return border;
        }

        /// <summary>
        /// Refocuses the editor after a short delay whenever it loses focus, so editing continues
        /// until CreateLabelFrame detaches this handler.
        /// </summary>
        private async void Editor_Unfocused(object? sender, FocusEventArgs e)
        {
            var editor = sender as CustomizedEditor;
            if (editor != null)
            {
                await Task.Delay(10);
                editor.Focus();
            }
        }

        /// <summary>
        /// Used to handle long press event.
        /// </summary>
        /// <param name="e">Long press event args.</param>
        public void OnLongPress(LongPressEventArgs e)
        {
            if (this.pageLayoutMode == PageLayoutMode.Single)
            {
                if (this.Parent is PdfPageView pdfPageView)
                {
                    pdfPageView.OnLongPress(e);
                }
            }

            this.longPressedPoint = e.TouchPoint;
        }

        /// <summary>
        /// No selection while the parent page is in eraser mode. Text markup counts as hit only
        /// inside one of its per-line child rectangles, so blank space inside its overall box does
        /// not select it. Free text and sticky notes test against their unscalable bounds, and
        /// other views use the base rule.
        /// </summary>
        internal override bool CanSelectAnnotationOnTap(IView annotationView, Microsoft.Maui.Graphics.Point scaledPoint)
        {
            if (this.Parent is PdfPageView pdfPageView && pdfPageView.GetAnnotationMode() == AnnotationMode.InkEraser)
            {
                return false;
            }

            if (annotationView is TextMarkupAnnotationView textMarkupAnnotationView)
            {
                if (textMarkupAnnotationView.Children != null && textMarkupAnnotationView.Children.Count > 0)
                {
                    for (int i = 0; i < textMarkupAnnotationView.ChildPlacedPageBounds.Count; i++)
                    {                        
                        if (textMarkupAnnotationView.ChildPlacedPageBounds[i].Contains(scaledPoint))
                            return true;
                    }
                }
                return false;
            }
            else if (annotationView is FreeTextAnnotationView freeTextAnnotView)
            {
                Microsoft.Maui.Graphics.Rect bounds = GetUnscalableBounds(freeTextAnnotView.Bounds);
                if (bounds.Contains(scaledPoint))
                {
                    return true;
                }
                return false;
            }
            else if (annotationView is StickyNoteView stickyNoteView)
            {
                Microsoft.Maui.Graphics.Rect bounds = GetUnscalableStickyAnnotationBounds(stickyNoteView.Bounds);
                if (bounds.Contains(scaledPoint))
                {
                    return true;
                }
                return false;
            }

            return base.CanSelectAnnotationOnTap(annotationView, scaledPoint);
        }

        /// <summary>
        /// Used to handle touch event.
        /// </summary>
        /// <param name="e">PointerEventArsg.</param>
        public override void OnTouch(Syncfusion.Maui.Core.Internals.PointerEventArgs e)
        {
            if (annotationMode == AnnotationMode.InkEraser)
                UpdateStylusTouchStatus(e);
            base.OnTouch(e);
            this.Touched?.Invoke(this, e);
            if (e.Action == PointerActions.Moved || e.Action == PointerActions.Pressed)
            {
                if (this.Parent != null && this.Parent is PdfPageView pdfPageView)
                {
                    if (pdfPageView.IsSearchInProgress())
                    {
                        // Restrict search process to avoid conflict with touch interaction
                        // Re-text selection gives smooth user interaction during touch
                        pdfPageView.RestrictSearchProcess(false);
                        pdfPageView.SetTextInfoManager();
                        pdfPageView.RestrictSearchProcess(true);
                    }
                }
            }
        }
        /// <summary>
        /// The flag is true only when the pointer is a stylus and ink input is configured for
        /// stylus mode; any other combination resets it.
        /// </summary>
        void UpdateStylusTouchStatus(Syncfusion.Maui.Core.Internals.PointerEventArgs e)
        {
            if (Settings != null)
            {
                if (e.PointerDeviceType == PointerDeviceType.Stylus && Settings.Ink.TouchScreenInputMode == TouchScreenInputMode.Stylus)
                    Settings.Ink.IsStylusModeWithStylusTouch = true;
                else
                    Settings.Ink.IsStylusModeWithStylusTouch = false;
            }
        }

        /// <summary>
        /// Sticky note selection bounds shrink by the border thickness divided by zoom on each
        /// side, for example 1 unit at thickness 2 and zoom 2. Other types use the base bounds, and
        /// no selection gives an empty rectangle.
        /// </summary>
        internal override RectF GetSelectedAnnotationBounds()
        {
            if (this.SelectedAnnotationView == null)
                return new RectF();

            if (this.SelectedAnnotationView is IAnnotationView annotationView && annotationView.Annotation != null && annotationView.Annotation is StickyNoteAnnotation)
            {
                float margin = AnnotationConstants.SelectionBorderThickness;
                Microsoft.Maui.Graphics.Rect rect = this.GetAnnotationBounds(this.SelectedAnnotationView);
                var x = ((float)rect.X) + (margin / this.ZoomFactor);
                var y = ((float)rect.Y) + (margin / this.ZoomFactor);
                var width = (float)(rect.Width - 2f * (margin / this.ZoomFactor));
                var height = (float)(rect.Height - 2f * (margin / this.ZoomFactor));
                return new RectF(x, y, width, height);
            }
            else
                return base.GetSelectedAnnotationBounds();
        }

        /// <summary>
        /// Ink may be erased only when Settings allows editing its annotation; with no annotation
        /// or no Settings, erasing is allowed.
        /// </summary>
        internal override bool CanEraseInkView(InteractiveGraphicsView inkView)
        {
            if (inkView is IAnnotationView annotationView && annotationView.Annotation != null && Settings != null)
            {
                var annotation = annotationView.Annotation;
                return Settings.CanEdit(annotation);
            }

            return true;
        }

        /// <summary>
        /// Finds ink views whose model bounding box equals the given one and whose points
        /// collection is == to it, then applies the base erase at the touch point. The touch point
        /// is scaled from page to container units first. The erased stroke set is assigned back to
        /// the annotation.
        /// </summary>
        internal void EraseInk(Annotation annotation, PointF touchPoint, float eraserThickness)
        {
            foreach (var item in this.Children)
            {
                if (item is InkDrawableView view && view is IAnnotationView annotationView && CanEraseInkView(view))
                {
                    if (annotationView.Annotation.BoundingBox == annotation.BoundingBox)
                    {
                        var x = (float)(touchPoint.X * AnnotationConstants.PageSizeMultiplier);
                        var y = (float)(touchPoint.Y * AnnotationConstants.PageSizeMultiplier);
                        var point = new PointF(x, y);

                        if (annotation is InkAnnotation inkAnnotation && annotationView.Annotation is InkAnnotation invalidationannotation)
                        {
                            if (inkAnnotation.PointsCollection == invalidationannotation.PointsCollection)
                            {
                                var points = base.EraseInkPoints(point, view, eraserThickness);
                                inkAnnotation.PointsCollection = points;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
