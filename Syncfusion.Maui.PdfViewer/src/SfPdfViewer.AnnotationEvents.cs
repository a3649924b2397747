/*
 * Handles annotation lifecycle callbacks for the PDF viewer. On deselection it restores the mobile
 * edit toolbars, hides the color, slider and sticky-note icon pickers, and then raises the public
 * deselected event. On add and remove it records an undo/redo command with the change tracker,
 * marks the document as modified and refreshes the undo/redo buttons. Each of those three
 * add/remove paths calls CheckChangeTrackerReady before touching changeTracker. The add and remove
 * paths build the same command type with its two delegates swapped, so one class reverses either
 * action. The modal-view methods only forward their arguments to the matching public events, and a
 * separate internal method re-enables the desktop toolbar items.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Themes;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Graphics;
using System.Collections.ObjectModel;
using System.Text.Json;
using System.Collections.Concurrent;
using Syncfusion.Maui.ListView;
using static Microsoft.Maui.ApplicationModel.Permissions;
using static Microsoft.Maui.ApplicationModel.Platform;
using Microsoft.Maui.ApplicationModel;
using Syncfusion.Maui.PdfToImageConverter;
using Microsoft.Maui.Storage;
using Syncfusion.Maui.Sliders;
using System.ComponentModel.DataAnnotations;
using System.Numerics;
using Syncfusion.Maui.TabView;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The SfPdfViewer provides support to view, navigate and search contents within an input PDF document. 
    /// </summary>
    public partial class SfPdfViewer : SfView, ITouchListener, IThemeElement
    {
        #region Private Methods

        /// <summary>
        /// Call back for Annotation loader's annotation deselected event.
        /// </summary>
        /// <param name="sender">Annotation loader's instance as sender.</param>
        /// <param name="e">Annotation event arguments as arg.</param>
        private void AnnotationsLoader_AnnotationDeselected(object? sender, AnnotationEventArgs e)
        {
            // Double-tap zoom is switched back on only when it is currently off. A missing
            // ScrollView or pan/zoom listener is skipped silently, so deselection still works
            // before the scroll view exists.
            if (this.ScrollView != null && this.ScrollView.m_panZoomListener != null && !this.ScrollView.m_panZoomListener.AllowDoubleTapZoom)
                this.ScrollView.m_panZoomListener.AllowDoubleTapZoom = true;
            // The pan mode call comes before the selection is cleared and before any toolbar is
            // touched, so the viewer's gesture state is settled first.
            DisableOrEnableSinglePagePanMode(true);
            // SelectedAnnotation is cleared before the public AnnotationDeselected event is raised
            // at the end. Handlers of that event therefore already see no selection.
            SelectedAnnotation = null;

            // The same enabling loop runs for every mobile edit toolbar below. A toolbar that was
            // never created, or has a null Items collection, is skipped. Null items and items
            // without a View are also passed over, so only existing item views are switched back
            // to enabled.
            if (InkEditToolbarViewMobile?.Items != null)
            {
                for (int i = 0; i < InkEditToolbarViewMobile.Items.Count; i++)
                {
                    var s = InkEditToolbarViewMobile.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (FreeTextEditToolbarViewMobile?.Items != null)
            {
                for (int i = 0; i < FreeTextEditToolbarViewMobile.Items.Count; i++)
                {
                    var s = FreeTextEditToolbarViewMobile.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (CircleEditToolbarViewMobile?.Items != null)
            {
                for (int i = 0; i < CircleEditToolbarViewMobile.Items.Count; i++)
                {
                    var s = CircleEditToolbarViewMobile.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (RectangleEditToolbarViewMobile?.Items != null)
            {
                for (int i = 0; i < RectangleEditToolbarViewMobile.Items.Count; i++)
                {
                    var s = RectangleEditToolbarViewMobile.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (LineEditToolbarViewMobile?.Items != null)
            {
                for (int i = 0; i < LineEditToolbarViewMobile.Items.Count; i++)
                {
                    var s = LineEditToolbarViewMobile.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (ArrowEditToolbarViewMobile?.Items != null)
            {
                for (int i = 0; i < ArrowEditToolbarViewMobile.Items.Count; i++)
                {
                    var s = ArrowEditToolbarViewMobile.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (PolygonEditToolbarViewMobile?.Items != null)
            {
                for (int i = 0; i < PolygonEditToolbarViewMobile.Items.Count; i++)
                {
                    var s = PolygonEditToolbarViewMobile.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (StickyNoteEditToolbarViewMobile?.Items != null)
            {
                for (int i = 0; i < StickyNoteEditToolbarViewMobile.Items.Count; i++)
                {
                    var s = StickyNoteEditToolbarViewMobile.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (StampEditToolbarViewMobile?.Items != null)
            {
                for (int i = 0; i < StampEditToolbarViewMobile.Items.Count; i++)
                {
                    var s = StampEditToolbarViewMobile.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            // The color picker is hidden and all its mode flags are reset, including the free-text
            // font color flag. The next time it opens, it starts from neither stroke nor fill nor
            // font color mode.
            if (ColorToolbarViewMobile?.FixedToolbarView != null)
            {
                ColorToolbarViewMobile.FixedToolbarView.IsVisible = false;
                ColorToolbarViewMobile.IsStrokeColorToolbarVisible = false;
                ColorToolbarViewMobile.IsFillColorToolbarVisible = false;
                ColorToolbarViewMobile.IsFreetextFontColorChanging = false;
            }

            // The slider toolbar is hidden and both its thickness and fill-opacity flags are
            // cleared. This keeps a later selection from reopening it in a stale mode.
            if (SliderToolbarViewMobile?.FixedToolbarView != null)
            {
                SliderToolbarViewMobile.FixedToolbarView.IsVisible = false;
                SliderToolbarViewMobile.IsThicknessToolbarVisible = false;
                SliderToolbarViewMobile.IsFillOpacityToolbarVisible = false;
            }
            // The sticky-note icon picker is hidden only when its scrollable toolbar exists.
            if (StickyNoteIconsViewMobile?.ScrollableToolbar != null)
            {
                StickyNoteIconsViewMobile.ScrollableToolbar.IsVisible = false;
            }

            // The ink toolbar's items are found by their Name strings, so these literals must
            // match the names given when the items were created. A name that does not match makes
            // FirstOrDefault return null, and that item keeps its current visibility. Here
            // AnnotationType, Thickness and StokeColor are shown and Signature is hidden.
            if (InkEditToolbarViewMobile != null)
            {
                var item = InkEditToolbarViewMobile.ScrollableToolbar?.LeadingItems?
        .FirstOrDefault(i => i.Name == "AnnotationType")?.View;
                if (item != null)
                {
                    item.IsVisible = true;
                }

                var item1 = InkEditToolbarViewMobile.ScrollableToolbar?.LeadingItems?
        .FirstOrDefault(i => i.Name == "Signature")?.View;
                if (item1 != null)
                {
                    item1.IsVisible = false;
                }

                var item2 = InkEditToolbarViewMobile.ScrollableToolbar?.TrailingItems?
        .FirstOrDefault(i => i.Name == "Thickness")?.View;
                if (item2 != null)
                {
                    item2.IsVisible = true;
                }

                var item3 = InkEditToolbarViewMobile.ScrollableToolbar?.TrailingItems?
        .FirstOrDefault(i => i.Name == "StokeColor")?.View;
                if (item3 != null)
                {
                    item3.IsVisible = true;
                }
            }

            // The stamp toolbar gets the same name-based treatment: AnnotationType and Opacity are
            // shown and Signature is hidden. Leading items and trailing items are searched
            // separately, so each name must sit in the collection it is looked up in.
            if (StampEditToolbarViewMobile != null)
            {
                var item = StampEditToolbarViewMobile.ScrollableToolbar?.LeadingItems?
        .FirstOrDefault(i => i.Name == "AnnotationType")?.View;
                if (item != null)
                {
                    item.IsVisible = true;
                }

                var item1 = StampEditToolbarViewMobile.ScrollableToolbar?.LeadingItems?
        .FirstOrDefault(i => i.Name == "Signature")?.View;
                if (item1 != null)
                {
                    item1.IsVisible = false;
                }

                var item2 = StampEditToolbarViewMobile.ScrollableToolbar?.TrailingItems?
        .FirstOrDefault(i => i.Name == "Opacity")?.View;
                if (item2 != null)
                {
                    item2.IsVisible = true;
                }
            }

            // The public event is raised last, after all toolbar state is reset. Subscribers
            // therefore observe the viewer in its deselected state.
            AnnotationDeselected?.Invoke(this, e);
        }

        /// <summary>
        /// Re-enables every item view in the main desktop annotations toolbar and in each per-type
        /// secondary toolbar, including the stamp toolbar. Each toolbar is null-checked on its own,
        /// so any subset may exist. Items or views that are null are skipped rather than throwing.
        /// </summary>
        internal void EnableAnnotationsEditToolbarDesktopItems()
        {
            if (this.AnnotationsToolbarViewDesktop != null && this.AnnotationsToolbarViewDesktop.Items != null)
            {
                for (int i = 0; i < this.AnnotationsToolbarViewDesktop.Items.Count; i++)
                {
                    var s = this.AnnotationsToolbarViewDesktop.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (this.InkSecondaryAnnotationToolbarViewDesktop != null && this.InkSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (int i = 0; i < this.InkSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                    var s = this.InkSecondaryAnnotationToolbarViewDesktop.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (this.FreeTextSecondaryAnnotationToolbarViewDesktop != null && this.FreeTextSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (int i = 0; i < this.FreeTextSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                    var s = this.FreeTextSecondaryAnnotationToolbarViewDesktop.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (this.CircleSecondaryAnnotationToolbarViewDesktop != null && this.CircleSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (int i = 0; i < this.CircleSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                    var s = this.CircleSecondaryAnnotationToolbarViewDesktop.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (this.RectangleSecondaryAnnotationToolbarViewDesktop != null && this.RectangleSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (int i = 0; i < this.RectangleSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                    var s = this.RectangleSecondaryAnnotationToolbarViewDesktop.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (this.LineSecondaryAnnotationToolbarViewDesktop != null && this.LineSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (int i = 0; i < this.LineSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                    var s = this.LineSecondaryAnnotationToolbarViewDesktop.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (this.ArrowSecondaryAnnotationToolbarViewDesktop != null && this.ArrowSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (int i = 0; i < this.ArrowSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                    var s = this.ArrowSecondaryAnnotationToolbarViewDesktop.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (this.PolygonSecondaryAnnotationToolbarViewDesktop != null && this.PolygonSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (int i = 0; i < this.PolygonSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                    var s = this.PolygonSecondaryAnnotationToolbarViewDesktop.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (this.StickyNoteSecondaryAnnotationToolbarViewDesktop != null && this.StickyNoteSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (int i = 0; i < this.StickyNoteSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                    var s = this.StickyNoteSecondaryAnnotationToolbarViewDesktop.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }

            if (this.StampAnnotationToolbarViewDesktop != null && this.StampAnnotationToolbarViewDesktop.Items != null)
            {
                for (int i = 0; i < this.StampAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                    var s = this.StampAnnotationToolbarViewDesktop.Items[i];
                    if (s != null && s.View != null)
                    {
                        s.View.IsEnabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Call back for Annotation removed command event.
        /// </summary>
        /// <param name="annotation">Annotation instance as Annotation.</param>
        /// <remarks>
        /// Annotation removed command callback.
        /// </remarks>
        private void OnAnnotationRemoved(Annotation annotation)
        {
            // FirstOrDefault takes only the first signature form field whose Signature is the
            // removed annotation. That field's Signature is cleared so it no longer points at an
            // annotation that has left the document. When no field matches, nothing changes.
            var field = FormFields.Where(field => (field is SignatureFormField signatureField) && (signatureField.Signature == annotation)).FirstOrDefault();
            if (field is SignatureFormField signatureField)
                signatureField.Signature = null;

            // CheckChangeTrackerReady runs before changeTracker is used. The null-conditional call
            // still guards the case where no tracker is available, so the removal then goes
            // unrecorded instead of failing.
            CheckChangeTrackerReady();
            // The delegates are passed in the opposite order from OnAnnotationAdded. For a removal
            // the command carries AddAnnotation first and RemoveAnnotation second, so this command
            // type can reverse whichever action was recorded.
            IChangeCommand command = new AnnotationAddRemoveCommand(annotation, AddAnnotation, RemoveAnnotation);
            changeTracker?.RegisterChange(command);

            // The public event fires before modificationMade is set and before the buttons are
            // refreshed. A handler that reads those states during the event still sees the
            // previous values.
            AnnotationRemoved?.Invoke(this, new AnnotationEventArgs(annotation));
            modificationMade = true;
            UpdateUndoRedoButtons();

            // Only wet ink that is still listed as unconfirmed gets this cleanup. It is dropped
            // from the list, and every page view on the ink's page has its ink canvas reset.
            // Children that are not PdfPageView are skipped. If DocumentView is null, the lifted
            // comparison against a null count is false and the loop does not run.
            if (annotation is InkAnnotation inkAnnotation && inkAnnotation.State == InkState.Wet && this.annotationsLoader != null && this.annotationsLoader.UnconfirmedInks != null && this.annotationsLoader.UnconfirmedInks.Contains(inkAnnotation))
            {
                this.annotationsLoader.UnconfirmedInks.Remove(inkAnnotation);
                for (int i = 0; i < this.DocumentView?.Children.Count; i++)
                {
                    var pageView = this.DocumentView.Children[i] as PdfPageView;
                    if (pageView != null && pageView.PageNumber == inkAnnotation.PageNumber)
                    {
                        pageView.ResetInkCanvas();
                    }
                }
            }
            // After a removal the color and slider pickers are hidden as on deselection. Unlike
            // that path, IsFreetextFontColorChanging is left as it is here.
            if (ColorToolbarViewMobile?.FixedToolbarView != null)
            {
                ColorToolbarViewMobile.FixedToolbarView.IsVisible = false;
                ColorToolbarViewMobile.IsStrokeColorToolbarVisible = false;
                ColorToolbarViewMobile.IsFillColorToolbarVisible = false;
            }

            if (SliderToolbarViewMobile?.FixedToolbarView != null)
            {
                SliderToolbarViewMobile.FixedToolbarView.IsVisible = false;
                SliderToolbarViewMobile.IsThicknessToolbarVisible = false;
                SliderToolbarViewMobile.IsFillOpacityToolbarVisible = false;
            }
            if (StickyNoteIconsViewMobile?.ScrollableToolbar != null)
            {
                StickyNoteIconsViewMobile.ScrollableToolbar.IsVisible = false;
            }
        }
        /// <summary>
        /// Raised when Freetext annotation modal view appearing.
        /// </summary>
        /// <param name="e">Arguments of the <see cref="AnnotationModalViewAppearingEventArgs"/>.</param>
        internal void OnFreeTextModalViewAppearing(AnnotationModalViewAppearingEventArgs e)
        {
            // Forwards the same argument object with the viewer as sender. Any value a subscriber
            // changes on e is visible to the caller once Invoke returns. With no subscribers,
            // nothing happens.
            FreeTextModalViewAppearing?.Invoke(this, e);

        }
        /// <summary>
        /// Raised when Sticky note annotation model view appearing.
        /// </summary>
        /// <param name="e">Arguments of the <see cref="AnnotationModalViewAppearingEventArgs"/>.</param>
        internal void OnStickyNoteModalViewAppearing(AnnotationModalViewAppearingEventArgs e)
        {
            // Same forwarding pattern as the free-text appearing event, applied to sticky notes.
            StickyNoteModalViewAppearing?.Invoke(this, e);
        }
        /// <summary>
        /// Raised when Signature modal view appearing.
        /// </summary>
        /// <param name="e">Arguments of the <see cref="FormFieldModalViewAppearingEventArgs"/>.</param>
        internal void OnSignatureModalViewAppearing(FormFieldModalViewAppearingEventArgs e)
        {
            // Forwards signature modal appearing notifications, which use the form-field argument
            // type rather than the annotation one.
            SignatureModalViewAppearing?.Invoke(this, e);
        }
        /// <summary>
        /// Raised when Custom stamp model view appearing.
        /// </summary>
        /// <param name="e">Arguments of the <see cref="AnnotationModalViewAppearingEventArgs"/>.</param>
        internal void OnCustomStampModalViewAppearing(AnnotationModalViewAppearingEventArgs e)
        {
            CustomStampModalViewAppearing?.Invoke(this, e);
        }
        /// <summary>
        /// Raised when Freetext annotation modal view disappearing.
        /// </summary>
        /// <param name="e">Arguments of the <see cref="EventArgs"/>.</param>
        internal void OnFreeTextModalViewDisappearing(System.EventArgs e)
        {
            // The disappearing notifications carry plain EventArgs, so subscribers get no details
            // from them beyond the sender.
            FreeTextModalViewDisappearing?.Invoke(this, e);
        }
        /// <summary>
        /// Raised when Sticky note annotation model view disappearing.
        /// </summary>
        /// <param name="e">Arguments of the <see cref="EventArgs"/>.</param>
        internal void OnStickyNoteModalViewDisappearing(System.EventArgs e)
        {
            StickyNoteModalViewDisappearing?.Invoke(this, e);
        }
        /// <summary>
        /// Raised when Signature modal view disappearing.
        /// </summary>
        /// <param name="e">Arguments of the <see cref="EventArgs"/>.</param>
        internal void OnSignatureModalViewDisappearing(System.EventArgs e)
        {
            SignatureModalViewDisappearing?.Invoke(this, e);
        }
        /// <summary>
        /// Raised when Custom stamp model view disappearing.
        /// </summary>
        /// <param name="e">Arguments of the <see cref="EventArgs"/>.</param>
        internal void OnCustomStampModalViewDisappearing(System.EventArgs e)
        {
            CustomStampModalViewDisappearing?.Invoke(this, e);
        }
        /// <summary>
        /// Call back for Annotation added command event.
        /// </summary>
        /// <param name="annotation">Annotation instance as Annotation.</param>
        private void OnAnnotationAdded(Annotation annotation)
        {
            // The lookup matches on AssociatedSignature rather than Signature. A field associated
            // with the added annotation has its Signature set back to that annotation. This
            // mirrors the clearing done in OnAnnotationRemoved.
            var field = FormFields.Where(field => (field is SignatureFormField signatureField) && (signatureField.AssociatedSignature == annotation)).FirstOrDefault();
            if (field is SignatureFormField signatureField)
                signatureField.Signature = annotation;

            CheckChangeTrackerReady();
            // Here RemoveAnnotation comes first and AddAnnotation second, the reverse of the
            // removal command. Reversing the order makes the recorded command undo the addition.
            IChangeCommand command = new AnnotationAddRemoveCommand(annotation, RemoveAnnotation, AddAnnotation);
            changeTracker?.RegisterChange(command);

            AnnotationAdded?.Invoke(this, new AnnotationEventArgs(annotation));
            modificationMade = true;
            UpdateUndoRedoButtons();
            // Placing one sticky note or free text ends its mode. For example, a sticky note added
            // while the mode is StickyNote sets the mode to None. An ink annotation added in Ink
            // mode leaves the mode unchanged, as does a sticky note added in any other mode.
            if (annotation is StickyNoteAnnotation && this.AnnotationMode == AnnotationMode.StickyNote)
                this.AnnotationMode = AnnotationMode.None;
            else if (annotation is FreeTextAnnotation && this.AnnotationMode == AnnotationMode.FreeText)
                this.AnnotationMode = AnnotationMode.None;
            // The previously shown toolbar is hidden only if the mode is None after the check
            // above. This also covers the case where the mode was already None before this
            // annotation was added.
            if (previousToolbar != null && this.AnnotationMode == AnnotationMode.None)
                previousToolbar.IsVisible = false;
        }

        /// <summary>
        /// Call back for Annotation loader's annotation added event.
        /// </summary>
        /// <param name="sender">Annotation loader's instance as sender.</param>
        /// <param name="e">Annotation event arguments as arg.</param>
        private void AnnotationsLoader_AnnotationAdded(object? sender, AnnotationEventArgs e)
        {
            // Annotations reported by the loader take this path instead of OnAnnotationAdded. The
            // modification flag and the buttons are updated even when e.Annotation is null.
            CheckChangeTrackerReady();

            modificationMade = true;
            UpdateUndoRedoButtons();
            // A command is registered only for a non-null annotation, using the same delegate
            // order as OnAnnotationAdded. Undo then removes it.
            if (e.Annotation != null)
            {
                IChangeCommand command = new AnnotationAddRemoveCommand(e.Annotation, RemoveAnnotation, AddAnnotation);
                changeTracker?.RegisterChange(command);
            }

            // In Ink mode with AggregateInkStrokes on, the change is recorded but the public
            // AnnotationAdded event is not raised. Subscribers are not notified for each
            // aggregated stroke.
            if (e.Annotation is InkAnnotation && this.AnnotationMode == AnnotationMode.Ink && this.AnnotationSettings.Ink.AggregateInkStrokes)
                return;

            // Every other case passes the loader's argument object through unchanged, with the
            // viewer as sender.
            AnnotationAdded?.Invoke(this, e);
        }

        #endregion
    }
}
