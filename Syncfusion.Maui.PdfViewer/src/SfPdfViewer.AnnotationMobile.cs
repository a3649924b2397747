/*
 * Builds and manages the annotation toolbars used on mobile. The first method creates one toolbar
 * view per annotation type, only when its field is still null, and adds it to Toolbars.
 * RenderToolbarView then mounts a toolbar into BottomToolbarGridViewMobile on first use and shows
 * it, hides whatever container was last shown (tracked in previousToolbar), and sets the Edit,
 * Delete and DeleteSeparator items from SelectedAnnotation. The remaining handlers show or hide
 * scroll indicators and push ink and eraser setting changes into live views. The internal colour
 * properties read and write bindable properties.
 */
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.Core.Internals;
using static System.Net.Mime.MediaTypeNames;
using Point = Microsoft.Maui.Graphics.Point;

namespace Syncfusion.Maui.PdfViewer
{
    public partial class SfPdfViewer
    {
        /// <summary>
        /// Initializes toolbar for the annotation view raml mobile.
        /// </summary>
        private void InitializeAnnotationToolbarViewMobile()
        {
            // Each block checks for null first, so calling this method again neither creates a
            // second view nor adds the same view to Toolbars twice. If Toolbars is null, the view
            // is still created and stored in its field but not added to any collection.
            if (HighlightEditToolbarViewMobile == null)
            {
                HighlightEditToolbarViewMobile = new HighlightAnnotationToolbarView(this);
                Toolbars?.Add(HighlightEditToolbarViewMobile);
            }

            if (UnderlineEditToolbarViewMobile == null)
            {
                UnderlineEditToolbarViewMobile = new UnderlineAnnotationToolbarView(this);
                Toolbars?.Add(UnderlineEditToolbarViewMobile);
            }

            if (StrikeOutEditToolbarViewMobile == null)
            {
                StrikeOutEditToolbarViewMobile = new StrikeOutAnnotationToolbarView(this);
                Toolbars?.Add(StrikeOutEditToolbarViewMobile);
            }

            if (SquigglyEditToolbarViewMobile == null)
            {
                SquigglyEditToolbarViewMobile = new SquigglyAnnotationToolbarView(this);
                Toolbars?.Add(SquigglyEditToolbarViewMobile);
            }

            if (ShapeAnnotationsToolbarViewMobile == null)
            {
                ShapeAnnotationsToolbarViewMobile = new ShapeAnnotationsToolbarView(this);
                Toolbars?.Add(ShapeAnnotationsToolbarViewMobile);
            }

            if (StickyNoteIconsViewMobile == null)
            {
                StickyNoteIconsViewMobile = new StickyNoteIconsToolbarView(this);
                Toolbars?.Add(StickyNoteIconsViewMobile);
            }

            if (TextMarkupToolbarViewMobile == null)
            {
                TextMarkupToolbarViewMobile = new TextMarkupToolbarView(this);
                Toolbars?.Add(TextMarkupToolbarViewMobile);
            }

            if (LineEditToolbarViewMobile == null)
            {
                LineEditToolbarViewMobile = new LineSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(LineEditToolbarViewMobile);
            }

            if (ArrowEditToolbarViewMobile == null)
            {
                ArrowEditToolbarViewMobile = new ArrowSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(ArrowEditToolbarViewMobile);
            }

            if (RectangleEditToolbarViewMobile == null)
            {
                RectangleEditToolbarViewMobile = new RectangleSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(RectangleEditToolbarViewMobile);
            }

            if (CircleEditToolbarViewMobile == null)
            {
                CircleEditToolbarViewMobile = new CircleSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(CircleEditToolbarViewMobile);
            }

            if (PolygonEditToolbarViewMobile == null)
            {
                PolygonEditToolbarViewMobile = new PolygonSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(PolygonEditToolbarViewMobile);
            }

            if (PolylineEditToolbarViewMobile == null)
            {
                PolylineEditToolbarViewMobile = new PolylineSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(PolylineEditToolbarViewMobile);
            }

            if (FreeTextEditToolbarViewMobile == null)
            {
                FreeTextEditToolbarViewMobile = new FreeTextSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(FreeTextEditToolbarViewMobile);
            }

            if (InkEditToolbarViewMobile == null)
            {
                InkEditToolbarViewMobile = new InkSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(InkEditToolbarViewMobile);
            }

            if (EraserEditToolbarViewMobile == null)
            {
                EraserEditToolbarViewMobile = new EraserSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(EraserEditToolbarViewMobile);
            }

            if (StickyNoteEditToolbarViewMobile == null)
            {
                StickyNoteEditToolbarViewMobile = new StickyNoteSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(StickyNoteEditToolbarViewMobile);
            }

            if (StampEditToolbarViewMobile == null)
            {
                StampEditToolbarViewMobile = new StampSecondaryAnnotationToolbarView(this);
                Toolbars?.Add(StampEditToolbarViewMobile);
            }
        }

        /// <summary>
        /// Occurs when the normal scrollview is scrol changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ScrollChangedEventArgs"/> instance containing the event data.</param>
        private void ScrollView_ScrollChanged(object sender, Core.Internals.ScrollChangedEventArgs e)
        {
            // A sender of any other type gives null here, so the end indicator is hidden and only
            // the start indicator reacts.
            SfInteractiveScrollView? scrollView = sender as SfInteractiveScrollView;

            if (ScrollableIndicatorEnd != null)
            {
                // The end indicator stays visible while more than one unit of content is left to
                // scroll on the right. For example, with content 500 wide and a viewport 300 wide,
                // the limit is 500 - 300 - 1 = 199, so the indicator shows at ScrollX 150 and
                // hides at ScrollX 199.
                if (scrollView?.Content != null && scrollView.Content.Width - scrollView.Width - 1 > e.ScrollX)
                {
                    ScrollableIndicatorEnd.IsVisible = true;
                }
                else
                {
                    ScrollableIndicatorEnd.IsVisible = false;
                }
            }

            if (ScrollableIndicatorStart != null)
            {
                // The start indicator uses the same one-unit tolerance from the left edge: it
                // shows at ScrollX 2 and hides at ScrollX 0.5.
                if (e.ScrollX > 1)
                {
                    ScrollableIndicatorStart.IsVisible = true;
                }
                else
                {
                    ScrollableIndicatorStart.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Shows one toolbar in the bottom grid and hides the one shown before it. The IsVisible
        /// argument is only applied to toolbars that were already mounted; on first use the toolbar
        /// is added with whatever visibility it already has.
        /// </summary>
        internal void RenderToolbarView(Toolbar pdfViewerToolbar, bool IsVisible)
        {
            // The property pattern does not match null, so a null toolbar passes this guard. For a
            // null toolbar the call then only hides previousToolbar and changes nothing else. A
            // toolbar whose IsVisible is false, or ShowToolbars being false, stops the call before
            // anything is hidden.
            if ((pdfViewerToolbar is { IsVisible: false }) || !ShowToolbars)
            {
                return;
            }

            // The previous container is hidden before the new one is shown, so only one is visible
            // at a time. If the same toolbar is rendered again, it is hidden here and then given
            // the IsVisible value in the branch below.
            if (previousToolbar != null)
            {
                previousToolbar.IsVisible = false;
            }

            // IsAddedInView marks that the toolbar's container is already a child of the grid, so
            // later calls take the else branch instead of adding it again. The overlay container
            // is used when present; otherwise the scrollable one is added.
            if (pdfViewerToolbar != null && !pdfViewerToolbar.IsAddedInView)
            {
                pdfViewerToolbar.IsAddedInView = true;
                if (pdfViewerToolbar.OverlayToolbar != null)
                {
                    BottomToolbarGridViewMobile?.Children.Add(pdfViewerToolbar.OverlayToolbar);
                }
                else
                {
                    BottomToolbarGridViewMobile?.Children.Add(pdfViewerToolbar.ScrollableToolbar);
                }

                // On secondary toolbars, Delete and its separator follow whether an annotation is
                // selected. Edit is only made visible for a selected sticky note; for other
                // selected annotations Edit is left unchanged.
                if (pdfViewerToolbar is SecondaryAnnotationToolbarView)
                {
                    if (SelectedAnnotation != null)
                    {
                        if (SelectedAnnotation is StickyNoteAnnotation)
                        {
                            // Trailing items are found by their Name string, so renaming an item
                            // breaks this lookup. A missing item, or a missing item list, yields
                            // null through the null-conditional chain, and that step is skipped.
                            View? item = pdfViewerToolbar?.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Edit")?.View;
                            if (item != null)
                            {
                                item.IsVisible = true;
                            }
                        }

                        View? item1 = pdfViewerToolbar?.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Delete")?.View;
                        if (item1 != null)
                        {
                            item1.IsVisible = true;
                        }

                        View? item2 = pdfViewerToolbar?.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "DeleteSeparator")?.View;
                        if (item2 != null)
                        {
                            item2.IsVisible = true;
                        }
                    }
                    else
                    {
                        // With no selected annotation, Edit, Delete and the separator are all
                        // hidden.
                        View? item = pdfViewerToolbar?.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Edit")?.View;
                        if (item != null)
                        {
                            item.IsVisible = false;
                        }

                        View? item1 = pdfViewerToolbar?.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Delete")?.View;
                        if (item1 != null)
                        {
                            item1.IsVisible = false;
                        }

                        View? item2 = pdfViewerToolbar?.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "DeleteSeparator")?.View;
                        if (item2 != null)
                        {
                            item2.IsVisible = false;
                        }
                    }
                }
            }
            else if (pdfViewerToolbar != null)
            {
                // For a toolbar that is already mounted, only the active container is shown or
                // hidden: the overlay if there is one, otherwise the scrollable toolbar.
                if (pdfViewerToolbar.OverlayToolbar != null)
                {
                    pdfViewerToolbar.OverlayToolbar.IsVisible = IsVisible;
                }
                else if (pdfViewerToolbar.ScrollableToolbar != null)
                {
                    pdfViewerToolbar.ScrollableToolbar.IsVisible = IsVisible;
                }

                if (pdfViewerToolbar is SecondaryAnnotationToolbarView secondaryAnnotationToolbarView)
                {
                    // A polygon toolbar refreshes its AnnotationType and BorderStyle items on
                    // every render, whether or not anything is selected.
                    if (pdfViewerToolbar is PolygonSecondaryAnnotationToolbarView)
                    {
                        VisibleOrInVisibleBorderStyleIcon(secondaryAnnotationToolbarView);
                    }

                    if (SelectedAnnotation != null)
                    {
                        // The checks here match the first-time branch, with one addition: a
                        // selected polygon also refreshes the border-style items on any secondary
                        // toolbar.
                        if (SelectedAnnotation is StickyNoteAnnotation)
                        {
                            View? item = pdfViewerToolbar?.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Edit")?.View;
                            if (item != null)
                            {
                                item.IsVisible = true;
                            }
                        }
                        else if (SelectedAnnotation is PolygonAnnotation)
                        {
                            VisibleOrInVisibleBorderStyleIcon(secondaryAnnotationToolbarView);
                        }

                        View? item1 = pdfViewerToolbar?.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Delete")?.View;
                        if (item1 != null)
                        {
                            item1.IsVisible = true;
                        }

                        View? item2 = pdfViewerToolbar?.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "DeleteSeparator")?.View;
                        if (item2 != null)
                        {
                            item2.IsVisible = true;
                        }
                    }
                    else
                    {
                        View? item = pdfViewerToolbar?.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Edit")?.View;
                        if (item != null)
                        {
                            item.IsVisible = false;
                        }

                        View? item1 = pdfViewerToolbar?.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Delete")?.View;
                        if (item1 != null)
                        {
                            item1.IsVisible = false;
                        }

                        View? item2 = pdfViewerToolbar?.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "DeleteSeparator")?.View;
                        if (item2 != null)
                        {
                            item2.IsVisible = false;
                        }
                    }
                }
            }

            // Records the container just handled so the next call can hide it. If pdfViewerToolbar
            // is null, previousToolbar keeps its old value.
            if (pdfViewerToolbar?.OverlayToolbar != null)
            {
                previousToolbar = pdfViewerToolbar?.OverlayToolbar;
            }
            else if (pdfViewerToolbar?.ScrollableToolbar != null)
            {
                previousToolbar = pdfViewerToolbar?.ScrollableToolbar;
            }
        }

        // To 'AnnotationType' and 'BorderStyle' icon view visible and invisible state
        private void VisibleOrInVisibleBorderStyleIcon(SecondaryAnnotationToolbarView pdfViewerToolbar)
        {
            var annotationTypeView = pdfViewerToolbar?.ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View;
            var borderStyleView = pdfViewerToolbar?.ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "BorderStyle")?.View;
            // && binds tighter than ||, so this is true when the selected annotation is a cloudy
            // polygon, or when the default polygon settings are cloudy, whatever is selected. For
            // example, a selected solid polygon combined with cloudy default settings still shows
            // BorderStyle and hides AnnotationType.
            if (SelectedAnnotation != null && SelectedAnnotation is PolygonAnnotation polygonAnnotation && polygonAnnotation.BorderStyle == BorderStyle.Cloudy || AnnotationSettings.Polygon.BorderStyle == BorderStyle.Cloudy)
            {
                // In the cloudy case the two leading items swap: AnnotationType is hidden and
                // BorderStyle is shown. Otherwise the opposite applies, and any item that is not
                // found is skipped.
                if (annotationTypeView != null)
                {
                    annotationTypeView.IsVisible = false;
                }

                if (borderStyleView != null)
                {
                    borderStyleView.IsVisible = true;
                }
            }
            else
            {
                if (annotationTypeView != null)
                {
                    annotationTypeView.IsVisible = true;
                }

                if (borderStyleView != null)
                {
                    borderStyleView.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Runs on any eraser setting change, since the property name is not checked. It refreshes
        /// the eraser thickness for the current PageNumber in the view that matches the layout
        /// mode: the document view when Continuous, otherwise the single-page container.
        /// </summary>
        private void InkEraserSettings_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PageLayoutMode == PageLayoutMode.Continuous)
                DocumentView?.InkEraserThicknessChanged(PageNumber);
            else
                SinglePageViewContainer?.InkEraserThicknessChanged(PageNumber);

            // The pointer keeps its current top-left corner and becomes a square whose side equals
            // the new thickness. For example, a pointer at (100, 50) with thickness 20 gets bounds
            // (100, 50, 20, 20). InvalidateDrawable then redraws it using the new Thickness.
            if (eraserPointer != null)
            {
                var x = (float)eraserPointer.Bounds.X;
                var y = (float)eraserPointer.Bounds.Y;
                var w = AnnotationSettings.InkEraser.Thickness;
                var h = AnnotationSettings.InkEraser.Thickness;

                AbsoluteLayout.SetLayoutBounds(eraserPointer, new Microsoft.Maui.Graphics.RectF(x, y, w, h));
                eraserPointer.Thickness = AnnotationSettings.InkEraser.Thickness;
                eraserPointer.InvalidateDrawable();
            }
        }

        private void InkSettings_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Setting changes are ignored unless ink mode is active, so changes made in other
            // modes are not applied to any existing ink here.
            if (AnnotationMode == AnnotationMode.Ink)
            {
                if (e.PropertyName == "IsStylusModeWithStylusTouch" || e.PropertyName == "TouchScreenInputMode")
                {
                    // Zoom on the scroll view is turned off when stylus mode with stylus touch is
                    // on, or when the input mode is FingerAndStylus. It is turned back on when
                    // neither is set. Nothing happens if ScrollView is null.
                    if (AnnotationSettings.Ink.IsStylusModeWithStylusTouch || AnnotationSettings.Ink.TouchScreenInputMode == TouchScreenInputMode.FingerAndStylus)
                    {
                        if (ScrollView != null) ScrollView.AllowZoom = false;
                    }
                    else
                    {
                        if (ScrollView != null) ScrollView.AllowZoom = true;
                    }
                }
                else if (annotationsLoader != null && annotationsLoader.UnconfirmedInks != null)
                {
                    foreach (var annotation in annotationsLoader.UnconfirmedInks)
                    {
                        switch (e.PropertyName)
                        {
                            case "Color":
                                annotation.Color = AnnotationSettings.Ink.Color;
                                break;
                            case "BorderWidth":
                                annotation.BorderWidth = AnnotationSettings.Ink.BorderWidth;
                                break;
                            case "Opacity":
                                annotation.Opacity = AnnotationSettings.Ink.Opacity;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These internal colour properties are thin wrappers over bindable properties. Reads cast
        /// the stored value to Color, and writes go through SetValue, so bindings and change
        /// notifications on the control fire as they would for any bindable property.
        /// </summary>
        internal Color ToolbarBorderColor
        {
            get { return (Color)GetValue(ToolbarBorderColorProperty); }
            set { SetValue(ToolbarBorderColorProperty, value); }
        }

        internal Color ControlBackgroundColor
        {
            get { return (Color)GetValue(ControlBackgroundColorProperty); }
            set { SetValue(ControlBackgroundColorProperty, value); }
        }

        internal Color ToolbarDesktopBackgroundColor
        {
            get { return (Color)GetValue(ToolbarDesktopBackgroundColorProperty); }
            set { SetValue(ToolbarDesktopBackgroundColorProperty, value); }
        }

        internal Color ToolbarDesktopTextColor
        {
            get { return (Color)GetValue(ToolbarDesktopTextColorProperty); }
            set { SetValue(ToolbarDesktopTextColorProperty, value); }
        }

        /// <summary>
        /// This and the following entry-view colours follow the same get and set pattern. Each one
        /// stores its own value in its matching bindable property.
        /// </summary>
        internal Color PrimaryToolbarViewDesktopEntryViewBackgroundColor
        {
            get { return (Color)GetValue(PrimaryToolbarViewDesktopEntryViewBackgroundColorProperty); }
            set { SetValue(PrimaryToolbarViewDesktopEntryViewBackgroundColorProperty, value); }
        }

        internal Color PrimaryToolbarViewDesktopEntryViewTextColor
        {
            get { return (Color)GetValue(PrimaryToolbarViewDesktopEntryViewTextColorProperty); }
            set { SetValue(PrimaryToolbarViewDesktopEntryViewTextColorProperty, value); }
        }

        internal Color PrimaryToolbarViewDesktopEntryViewFocusedColor
        {
            get { return (Color)GetValue(PrimaryToolbarViewDesktopEntryViewFocusedColorProperty); }
            set { SetValue(PrimaryToolbarViewDesktopEntryViewFocusedColorProperty, value); }
        }

        internal Color PrimaryToolbarViewDesktopEntryViewUnFocusedColor
        {
            get { return (Color)GetValue(PrimaryToolbarViewDesktopEntryViewUnFocusedColorProperty); }
            set { SetValue(PrimaryToolbarViewDesktopEntryViewUnFocusedColorProperty, value); }
        }

        internal Color PrimaryToolbarViewEntryViewStrokeColor
        {
            get { return (Color)GetValue(PrimaryToolbarViewEntryViewStrokeColorProperty); }
            set { SetValue(PrimaryToolbarViewEntryViewStrokeColorProperty, value); }
        }

        internal Color PrimaryToolbarViewDesktopSeparatorColor
        {
            get { return (Color)GetValue(PrimaryToolbarViewDesktopSeparatorColorProperty); }
            set { SetValue(PrimaryToolbarViewDesktopSeparatorColorProperty, value); }
        }

        /// <summary>
        /// Stored in the same way. Only the property key differs from the toolbar colours above.
        /// </summary>
        internal Color StampContextMenuSeparatorColor
        {
            get { return (Color)GetValue(StampContextMenuSeparatorColorProperty); }
            set { SetValue(StampContextMenuSeparatorColorProperty, value); }
        }

        /// <summary>
        /// The last colour in this group. It also reads and writes its own bindable property, with
        /// no other logic in the accessors.
        /// </summary>
        internal Color DesktopToolbarStrokeSliderActiveFillColor
        {
            get { return (Color)GetValue(DesktopToolbarStrokeSliderActiveFillColorProperty); }
            set { SetValue(DesktopToolbarStrokeSliderActiveFillColorProperty, value); }
        }
    }
}
