/*
 * Reacts to an annotation being selected, and builds the desktop annotation toolbars on first use.
 * The selection handler replaces any earlier selection and stores the new annotation in
 * SelectedAnnotation. For sticky notes and free text it turns off double-tap zoom. It makes sure
 * the mobile toolbars exist. If the annotation is locked, it disables most items in the matching
 * mobile edit toolbar. For signature ink or stamps it swaps which toolbar items are visible. Only
 * after all of this does it open the edit toolbar, raise AnnotationSelected and close the color
 * toolbar. The desktop initializer creates each toolbar only while its field is still null, so
 * calling it again does not create duplicates.
 */
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Sliders;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Security;
using Syncfusion.Maui.Core;

namespace Syncfusion.Maui.PdfViewer
{
    public partial class SfPdfViewer : SfView, ITouchListener, Syncfusion.Maui.Themes.IThemeElement
    {
        #region Events

        /// <summary>
        /// Runs when the annotations loader reports a selection. The order of steps matters: the
        /// old selection is released, SelectedAnnotation is updated, the toolbar states are
        /// adjusted, and only then are the toolbar opened and the public event raised. As a result,
        /// handlers and the opened toolbar both see the new annotation and its final item states.
        /// </summary>
        private void AnnotationsLoader_AnnotationSelected(object? sender, AnnotationEventArgs e)
        {
            // An earlier selection is deselected only if it is a different annotation. Selecting
            // the same annotation again skips DeselectAnnotation and runs the rest of the handler
            // as usual.
            if (SelectedAnnotation != null && SelectedAnnotation != e.Annotation)
            {
                DeselectAnnotation(SelectedAnnotation);
            }


            // This is stored before any toolbar work because every later check in this method
            // reads SelectedAnnotation, not e.Annotation.
            SelectedAnnotation = e.Annotation;
            // Called with false each time an annotation is selected, whatever its type or lock
            // state.
            DisableOrEnableSinglePagePanMode(false);
            // Double-tap zoom is turned off only for sticky notes and free text. It is turned off
            // on the scroll view's listener and on each page view's listener. Nothing in this
            // method turns it back on.
            if ((SelectedAnnotation is StickyNoteAnnotation || SelectedAnnotation is FreeTextAnnotation) && this.ScrollView != null && this.ScrollView.m_panZoomListener != null)
            {
                this.ScrollView.m_panZoomListener.AllowDoubleTapZoom = false;
                // If SinglePageViewContainer is null, the lifted comparison with a null int? is
                // false, so the loop runs zero times and does not throw. Page slots that are null,
                // or that have no listener, are skipped.
                for (int i = 0; i < this.SinglePageViewContainer?.Pages.Length; ++i)
                {
                    var pageView = this.SinglePageViewContainer.Pages[i];
                    if (pageView != null && pageView.m_panZoomListener != null)
                    {
                        pageView.m_panZoomListener.AllowDoubleTapZoom = false;
                    }
                }
            }
            // The mobile toolbars are initialized here, before their items are read. The edit
            // toolbars below are still null-checked, so a toolbar that does not exist is simply
            // left alone.
            InitializeAnnotationToolbarViewMobile();
            // For a locked annotation, each item in the matching edit toolbar is enabled or
            // disabled by its Name. The user can still go back, and still see the annotation type,
            // but cannot edit properties.
            if (SelectedAnnotation != null && SelectedAnnotation.IsLocked)
            {
                // Each 'as T != null' test is a type check. Only the first matching branch runs,
                // in this order: ink, free text, circle, square, line, polygon, sticky note,
                // stamp. Any other type changes no item states, but still reaches the scroll
                // indicator step below.
                if (SelectedAnnotation as InkAnnotation != null)
                {
                    if (InkEditToolbarViewMobile != null)
                    {
                        if (InkEditToolbarViewMobile.Items != null)
                        {
                            for (int i = 0; i < InkEditToolbarViewMobile.Items.Count; i++)
                            {
                                ToolbarItem? item = InkEditToolbarViewMobile.Items[i];
                                if (item != null && item.View != null)

                                {
                                    // Locked ink keeps three items enabled: the back icon, the
                                    // annotation type and Signature. Every other item with a view
                                    // is disabled. The names are exact, case-sensitive strings, so
                                    // renaming an item in the toolbar changes which items stay
                                    // usable.
                                    if (item.Name == "SecondaryAnnotationBackIcon" || item.Name == "AnnotationType" || item.Name == "Signature")
                                    {
                                        item.View.IsEnabled = true;
                                    }
                                    else
                                    {
                                        item.View.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (SelectedAnnotation as FreeTextAnnotation != null)
                {
                    if (FreeTextEditToolbarViewMobile != null)
                    {
                        if (FreeTextEditToolbarViewMobile.Items != null)
                        {
                            for (int i = 0; i < FreeTextEditToolbarViewMobile.Items.Count; i++)
                            {
                                ToolbarItem? item = FreeTextEditToolbarViewMobile.Items[i];
                                if (item != null && item.View != null)

                                {
                                    // Locked free text keeps only the back icon and the annotation
                                    // type enabled.
                                    if (item.Name == "SecondaryAnnotationBackIcon" || item.Name == "AnnotationType")
                                    {
                                        item.View.IsEnabled = true;
                                    }
                                    else
                                    {
                                        item.View.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (SelectedAnnotation as CircleAnnotation != null)
                {
                    if (CircleEditToolbarViewMobile != null)
                    {
                        if (CircleEditToolbarViewMobile.Items != null)
                        {
                            for (int i = 0; i < CircleEditToolbarViewMobile.Items.Count; i++)
                            {
                                ToolbarItem? item = CircleEditToolbarViewMobile.Items[i];
                                if (item != null && item.View != null)

                                {
                                    // Locked circles follow the same rule: only the back icon and
                                    // the annotation type stay enabled.
                                    if (item.Name == "SecondaryAnnotationBackIcon" || item.Name == "AnnotationType")
                                    {
                                        item.View.IsEnabled = true;
                                    }
                                    else
                                    {
                                        item.View.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (SelectedAnnotation as SquareAnnotation != null)
                {
                    if (RectangleEditToolbarViewMobile != null)
                    {
                        if (RectangleEditToolbarViewMobile.Items != null)
                        {
                            for (int i = 0; i < RectangleEditToolbarViewMobile.Items.Count; i++)
                            {
                                ToolbarItem? item = RectangleEditToolbarViewMobile.Items[i];
                                if (item != null && item.View != null)

                                {
                                    // Locked squares use the rectangle edit toolbar with the same
                                    // two enabled items.
                                    if (item.Name == "SecondaryAnnotationBackIcon" || item.Name == "AnnotationType")
                                    {
                                        item.View.IsEnabled = true;
                                    }
                                    else
                                    {
                                        item.View.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (SelectedAnnotation as LineAnnotation != null)
                {
                    if (LineEditToolbarViewMobile != null)
                    {
                        if (LineEditToolbarViewMobile.Items != null)
                        {
                            for (int i = 0; i < LineEditToolbarViewMobile.Items.Count; i++)
                            {
                                ToolbarItem? item = LineEditToolbarViewMobile.Items[i];
                                if (item != null && item.View != null)

                                {
                                    // Locked lines keep the back icon and the annotation type
                                    // enabled in the line toolbar.
                                    if (item.Name == "SecondaryAnnotationBackIcon" || item.Name == "AnnotationType")
                                    {
                                        item.View.IsEnabled = true;
                                    }
                                    else
                                    {
                                        item.View.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                    // Because a LineAnnotation can be edited from either the line or the arrow
                    // toolbar, the arrow toolbar gets the same enable/disable pass. Both toolbars
                    // then agree, whichever one opens.
                    if (ArrowEditToolbarViewMobile != null)
                    {
                        if (ArrowEditToolbarViewMobile.Items != null)
                        {
                            for (int i = 0; i < ArrowEditToolbarViewMobile.Items.Count; i++)
                            {
                                ToolbarItem? item = ArrowEditToolbarViewMobile.Items[i];
                                if (item != null && item.View != null)

                                {
                                    if (item.Name == "SecondaryAnnotationBackIcon" || item.Name == "AnnotationType")
                                    {
                                        item.View.IsEnabled = true;
                                    }
                                    else
                                    {
                                        item.View.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (SelectedAnnotation as PolygonAnnotation != null)
                {
                    if (PolygonEditToolbarViewMobile != null)
                    {
                        if (PolygonEditToolbarViewMobile.Items != null)
                        {
                            for (int i = 0; i < PolygonEditToolbarViewMobile.Items.Count; i++)
                            {
                                ToolbarItem? item = PolygonEditToolbarViewMobile.Items[i];
                                if (item != null && item.View != null)
                                {
                                    // Locked polygons keep three items enabled instead of two,
                                    // since BorderStyle is added to the back icon and the
                                    // annotation type.
                                    if (item.Name == "SecondaryAnnotationBackIcon" || item.Name == "AnnotationType" || item.Name == "BorderStyle")
                                    {
                                        item.View.IsEnabled = true;
                                    }
                                    else
                                    {
                                        item.View.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (SelectedAnnotation as StickyNoteAnnotation != null)
                {
                    if (StickyNoteEditToolbarViewMobile != null)
                    {
                        if (StickyNoteEditToolbarViewMobile.Items != null)
                        {
                            for (int i = 0; i < StickyNoteEditToolbarViewMobile.Items.Count; i++)
                            {
                                ToolbarItem? item = StickyNoteEditToolbarViewMobile.Items[i];
                                if (item != null && item.View != null)
                                {
                                    // Locked sticky notes keep only the back icon and the
                                    // annotation type enabled.
                                    if (item.Name == "SecondaryAnnotationBackIcon" || item.Name == "AnnotationType")
                                    {
                                        item.View.IsEnabled = true;
                                    }
                                    else
                                    {
                                        item.View.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (SelectedAnnotation as StampAnnotation != null)
                {
                    if (StampEditToolbarViewMobile != null)
                    {
                        if (StampEditToolbarViewMobile.Items != null)
                        {
                            for (int i = 0; i < StampEditToolbarViewMobile.Items.Count; i++)
                            {
                                ToolbarItem? item = StampEditToolbarViewMobile.Items[i];
                                if (item != null && item.View != null)
                                {
                                    // Locked stamps, like ink, keep Signature enabled along with
                                    // the back icon and the annotation type.
                                    if (item.Name == "SecondaryAnnotationBackIcon" || item.Name == "AnnotationType" || item.Name == "Signature")
                                    {
                                        item.View.IsEnabled = true;
                                    }
                                    else
                                    {
                                        item.View.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
                // For any locked annotation, both scroll indicators of the shape toolbar are
                // hidden when both exist. If either one is null, neither is changed.
                if (ShapeAnnotationsToolbarViewMobile != null && ShapeAnnotationsToolbarViewMobile.ScrollableIndicatorEnd != null && ShapeAnnotationsToolbarViewMobile.ScrollableIndicatorStart != null)
                {
                    ShapeAnnotationsToolbarViewMobile.ScrollableIndicatorEnd.IsVisible = false;
                    ShapeAnnotationsToolbarViewMobile.ScrollableIndicatorStart.IsVisible = false;
                }
            }
            // This runs whether or not the annotation is locked. For a signature drawn as ink, it
            // hides the annotation type and shows the Signature item. It also hides the thickness
            // and stroke color items. Note that the names are looked up in different groups:
            // AnnotationType and Signature in LeadingItems, Thickness and "StokeColor" in
            // TrailingItems. An item placed in the other group is not found and keeps its
            // visibility.
            if (SelectedAnnotation as InkAnnotation is InkAnnotation inkAnnotation && inkAnnotation.IsSignature)
            {
                if (InkEditToolbarViewMobile != null)
                {
                    // Each lookup is chained with null-conditionals. If the scrollable toolbar,
                    // the item list, the item or its view is missing, the 'is View' pattern fails
                    // and that step is skipped.
                    if (InkEditToolbarViewMobile.ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View is View inkAnnotationTypeView)
                    {
                        inkAnnotationTypeView.IsVisible = false;
                    }
                    if (InkEditToolbarViewMobile.ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "Signature")?.View is View inkSignatureView)
                    {
                        inkSignatureView.IsVisible = true;
                    }
                    if (InkEditToolbarViewMobile.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Thickness")?.View is View inkThicknessView)
                    {
                        inkThicknessView.IsVisible = false;
                    }
                    if (InkEditToolbarViewMobile.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "StokeColor")?.View is View inkStrokeColorView)
                    {
                        inkStrokeColorView.IsVisible = false;
                    }
                }
            }
            // A signature placed as a stamp gets the same swap: the annotation type is hidden and
            // Signature is shown. Here the trailing Opacity item is hidden instead of thickness
            // and stroke color.
            if (SelectedAnnotation as StampAnnotation is StampAnnotation stampAnnotation && stampAnnotation.IsSignature)
            {
                if (StampEditToolbarViewMobile != null)
                {
                    if (StampEditToolbarViewMobile.ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "AnnotationType")?.View is View stampAnnotationTypeView)
                    {
                        stampAnnotationTypeView.IsVisible = false;
                    }
                    if (StampEditToolbarViewMobile.ScrollableToolbar?.LeadingItems?.FirstOrDefault(i => i.Name == "Signature")?.View is View stampSignatureView)
                    {
                        stampSignatureView.IsVisible = true;
                    }
                    if (StampEditToolbarViewMobile.ScrollableToolbar?.TrailingItems?.FirstOrDefault(i => i.Name == "Opacity")?.View is View stampOpacityView)
                    {
                        stampOpacityView.IsVisible = false;
                    }
                }
            }
            // The edit toolbar is opened after the enable and visibility changes above, so it
            // appears already in its final state for this annotation.
            OpenOrCloseAnnotationEditToolbar(SelectedAnnotation, true);
            // The public event is raised after the internal state and toolbar are updated.
            // Subscribers therefore read the new SelectedAnnotation and see the toolbar already
            // open.
            AnnotationSelected?.Invoke(this, e);
            // Any color picker left open by a previous selection is hidden here. Its stroke, fill
            // and free-text font-color flags are reset, so the next color change starts from a
            // closed state. If FixedToolbarView is null, none of these flags are touched.
            if (ColorToolbarViewMobile?.FixedToolbarView != null)
            {
                ColorToolbarViewMobile.FixedToolbarView.IsVisible = false;
                ColorToolbarViewMobile.IsStrokeColorToolbarVisible = false;
                ColorToolbarViewMobile.IsFillColorToolbarVisible = false;
                ColorToolbarViewMobile.IsFreetextFontColorChanging = false;
            }
        }

        #endregion

        #region ToolBarInitialization

        /// <summary>
        /// Builds the desktop annotation toolbars on first use. Each toolbar is created only while
        /// its field is null, and is added to Toolbars when Toolbars exists. Repeated calls
        /// therefore leave existing toolbars untouched and do not add them twice.
        /// </summary>
        private void InitializeAnnotationToolbarViewDesktop()
        {
            // The secondary grid and the main annotations toolbar are created together, and only
            // when both fields are null. If exactly one of them is set, this block is skipped
            // entirely.
            if (SecondaryToolbarGridViewDesktop == null && this.AnnotationsToolbarViewDesktop == null)
            {
                SecondaryToolbarGridViewDesktop = new Grid();
                // A ZIndex of 1 lifts the secondary toolbar grid above siblings that keep the
                // default ZIndex.
                SecondaryToolbarGridViewDesktop.ZIndex = 1;
                this.AnnotationsToolbarViewDesktop = new AnnotationsToolbarViewDesktop(this);
                Toolbars?.Add(this.AnnotationsToolbarViewDesktop);
                // Flagged as added right after it is placed in Toolbars.
                this.AnnotationsToolbarViewDesktop.IsAddedInView = true;
                // The scrollable toolbar is anchored to the bottom of the grid, next to the border
                // line that is added below.
                if (this.AnnotationsToolbarViewDesktop.ScrollableToolbar!=null) this.AnnotationsToolbarViewDesktop.ScrollableToolbar.VerticalOptions = LayoutOptions.End;
                // A one-unit line in ToolbarBorderColor, pinned to the bottom with ZIndex 1,
                // separates this secondary row from the content beneath it.
                BoxView bottomBorder = new BoxView { HeightRequest = 1, BackgroundColor = this.ToolbarBorderColor, VerticalOptions = LayoutOptions.End, ZIndex = 1};
                // The toolbar goes in first and the border second. Both sit in the grid's only
                // cell, layered as their ZIndex allows.
                SecondaryToolbarGridViewDesktop.Children.Add(this.AnnotationsToolbarViewDesktop.ScrollableToolbar);
                SecondaryToolbarGridViewDesktop.Children.Add(bottomBorder);
                // Placed in row 1 of ToolbarGridView, which is the row below whatever occupies row
                // 0.
                Grid.SetRow(SecondaryToolbarGridViewDesktop, 1);
                ToolbarGridView?.Children.Add(SecondaryToolbarGridViewDesktop);
                // The grid and its scrollable toolbar both start hidden. Nothing in this method
                // makes them visible.
                SecondaryToolbarGridViewDesktop.IsVisible = false;
                if (this.AnnotationsToolbarViewDesktop.ScrollableToolbar != null)
                    this.AnnotationsToolbarViewDesktop.ScrollableToolbar.IsVisible = false;
            }
            // The per-type secondary toolbars follow the same create-once pattern as above. Each
            // is created and registered independently of the grid block, so they are built even
            // when the grid already existed.
            if (this.LineSecondaryAnnotationToolbarViewDesktop == null)
            {
                this.LineSecondaryAnnotationToolbarViewDesktop = new LineSecondaryAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.LineSecondaryAnnotationToolbarViewDesktop);
            }
            // The arrow toolbar is separate from the line toolbar, although both serve
            // LineAnnotation on mobile.
            if (this.ArrowSecondaryAnnotationToolbarViewDesktop == null)
            {
                this.ArrowSecondaryAnnotationToolbarViewDesktop = new ArrowSecondaryAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.ArrowSecondaryAnnotationToolbarViewDesktop);
            }
            if (this.RectangleSecondaryAnnotationToolbarViewDesktop == null)
            {
                this.RectangleSecondaryAnnotationToolbarViewDesktop = new RectangleSecondaryAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.RectangleSecondaryAnnotationToolbarViewDesktop);
            }
            if (this.CircleSecondaryAnnotationToolbarViewDesktop == null)
            {
                this.CircleSecondaryAnnotationToolbarViewDesktop = new CircleSecondaryAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.CircleSecondaryAnnotationToolbarViewDesktop);
            }
            // Polygon and polyline each get their own toolbar instance here.
            if (this.PolygonSecondaryAnnotationToolbarViewDesktop == null)
            {
                this.PolygonSecondaryAnnotationToolbarViewDesktop = new PolygonSecondaryAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.PolygonSecondaryAnnotationToolbarViewDesktop);
            }
            if (this.PolylineSecondaryAnnotationToolbarViewDesktop == null)
            {
                this.PolylineSecondaryAnnotationToolbarViewDesktop = new PolylineSecondaryAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.PolylineSecondaryAnnotationToolbarViewDesktop);
            }
            // Free text, ink and eraser toolbars are created in the same create-once way, each
            // guarded by its own field.
            if (this.FreeTextSecondaryAnnotationToolbarViewDesktop == null)
            {
                this.FreeTextSecondaryAnnotationToolbarViewDesktop = new FreeTextSecondaryAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.FreeTextSecondaryAnnotationToolbarViewDesktop);
            }
            if (this.InkSecondaryAnnotationToolbarViewDesktop == null)
            {
                this.InkSecondaryAnnotationToolbarViewDesktop = new InkSecondaryAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.InkSecondaryAnnotationToolbarViewDesktop);
            }
            if (this.EraserSecondaryAnnotationToolbarViewDesktop == null)
            {
                this.EraserSecondaryAnnotationToolbarViewDesktop = new EraserSecondaryAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.EraserSecondaryAnnotationToolbarViewDesktop);
            }
            // The sticky note toolbar is created once and added to Toolbars like the others.
            if (this.StickyNoteSecondaryAnnotationToolbarViewDesktop == null)
            {
                this.StickyNoteSecondaryAnnotationToolbarViewDesktop = new StickyNoteSecondaryAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.StickyNoteSecondaryAnnotationToolbarViewDesktop);
            }

            // The stamp toolbar is a top-level annotation toolbar, not a secondary one, but it is
            // created and registered the same way.
            if (this.StampAnnotationToolbarViewDesktop == null)
            {
                this.StampAnnotationToolbarViewDesktop = new StampAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.StampAnnotationToolbarViewDesktop);
            }

            // The four text-markup toolbars (highlight, underline, strikeout, squiggly) are each
            // created once and added to Toolbars.
            if (this.HighlightAnnotationToolbarViewDesktop == null)
            {
                this.HighlightAnnotationToolbarViewDesktop = new HighlightAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.HighlightAnnotationToolbarViewDesktop);
            }
            if (this.UnderlineAnnotationToolbarViewDesktop == null)
            {
                this.UnderlineAnnotationToolbarViewDesktop = new UnderlineAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.UnderlineAnnotationToolbarViewDesktop);
            }
            if (this.StrikeOutAnnotationToolbarViewDesktop == null)
            {
                this.StrikeOutAnnotationToolbarViewDesktop = new StrikeOutAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.StrikeOutAnnotationToolbarViewDesktop);
            }
            // This is the last toolbar checked. A new toolbar type added to this method needs the
            // same null guard and Toolbars registration to be found and not duplicated.
            if (this.SquigglyAnnotationToolbarViewDesktop == null)
            {
                this.SquigglyAnnotationToolbarViewDesktop = new SquigglyAnnotationToolbarViewDesktop(this);
                Toolbars?.Add(this.SquigglyAnnotationToolbarViewDesktop);
            }
        }

        #endregion
    }
}
