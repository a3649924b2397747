/*
 * Declares the viewer's public events and the callbacks that react when its bindable properties
 * change, plus a handler for property changes raised by the continuous scroll view. Zoom values
 * are coerced by the scroll view when there is one. New values are pushed either to that scroll
 * view or to each page of the single-page container, and other settings go to the toolbars,
 * outline view, annotations loader or text info manager. The scroll view handler also starts a
 * pending document load on the first viewport width change. Because it copies the scroll view's
 * zoom back into ZoomFactor, OnZoomChanged skips ZoomTo whenever the two values already match.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.PdfViewer;
using Syncfusion.Maui.Themes;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using System;
using System.ComponentModel;
using System.Linq;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the Pdf Viewer control.You can view with the control by simply calling the LoadDocument method.
    /// </summary>
    public partial class SfPdfViewer : SfView, ITouchListener, IThemeElement
    {

        /// <summary>
        /// Occurrs when the document is unloaded.
        /// </summary>
        public event EventHandler<EventArgs>? DocumentUnloaded;

        /// <summary>
        /// Occurrs when an annotation is selected in pdf viewer.
        /// </summary>
        public event EventHandler<AnnotationEventArgs>? AnnotationSelected;

        /// <summary>
        /// Occurrs when an annotation is deselected in pdf viewer.
        /// </summary>
        public event EventHandler<AnnotationEventArgs>? AnnotationDeselected;

        /// <summary>
        /// Occurrs when an annotation is changed.
        /// </summary>
        public event EventHandler<AnnotationEventArgs>? AnnotationEdited;

        /// <summary>
        /// Occurrs when an annotation is added.
        /// </summary>
        public event EventHandler<AnnotationEventArgs>? AnnotationAdded;

        /// <summary>
        /// Occurrs when an annotation is removed.
        /// </summary>
        public event EventHandler<AnnotationEventArgs>? AnnotationRemoved;

        /// <summary>
        /// Event raised after the document is loaded successfully.
        /// </summary>
        public event EventHandler<EventArgs>? DocumentLoaded;
        
        /// <summary>
        /// Occurs when the document fails to load.
        /// </summary>
        public event EventHandler<DocumentLoadFailedEventArgs>? DocumentLoadFailed;

        /// <summary>
        /// Occurs when the password is requested for a password-protected document.
        /// </summary>
        public event EventHandler<PasswordRequestedEventArgs>? PasswordRequested;

        /// <summary>
        /// Occurs when a hyperlink annotation is clicked.
        /// </summary>
        public event EventHandler<HyperlinkClickedEventArgs>? HyperlinkClicked;

        /// <summary>
        /// Event raised while document is searching text.
        /// </summary>
        public event EventHandler<TextSearchProgressEventArgs>? TextSearchProgress;

        /// <summary>
        /// Occurs when the text selection is changed.
        /// </summary>
        public event EventHandler<TextSelectionChangedEventArgs>? TextSelectionChanged;

        /// <summary>
        /// Occurs when the PdfViewer is tapped.
        /// </summary>
        public event EventHandler<GestureEventArgs>? Tapped;

        /// <summary>
        /// Occurs when the form field value is changed.
        /// </summary>
        public event EventHandler<FormFieldValueChangedEventArgs>? FormFieldValueChanged;

        /// <summary>
        /// Occurs when form field is focus changed.
        /// </summary>
        public event EventHandler<FormFieldFocusChangedEvenArgs>? FormFieldFocusChanged;

        /// <summary>
        /// Occurs when a new signature is created.
        /// </summary>
        public event EventHandler<SignatureCreatedEventArgs>? SignatureCreated;

        /// <summary>
        /// Event raised when free text annotation modal view is going to appear.
        /// </summary>
        public event EventHandler<AnnotationModalViewAppearingEventArgs>? FreeTextModalViewAppearing;

        /// <summary>
        /// Event raised when free text annotation modal view is going to disappear.
        /// </summary>
        public event EventHandler<EventArgs>? FreeTextModalViewDisappearing;

        /// <summary>
        /// Event raised when sticky note annotation modal dialog is appearing.
        /// </summary>
        public event EventHandler<AnnotationModalViewAppearingEventArgs>? StickyNoteModalViewAppearing;

        /// <summary>
        /// Event raised when sticky note annotation modal view is going to disappear.
        /// </summary>
        public event EventHandler<EventArgs>? StickyNoteModalViewDisappearing;

        /// <summary>
        /// Event raised when custom annotation modal view is going to appear.
        /// </summary>
        public event EventHandler<AnnotationModalViewAppearingEventArgs>? CustomStampModalViewAppearing;

        /// <summary>
        /// Event raised when custom annotation modal view is going to disappear.
        /// </summary>
        public event EventHandler<EventArgs>? CustomStampModalViewDisappearing;
    
        /// <summary>
        /// Event raised when signature modal dialog is appearing.
        /// </summary>
        public event EventHandler<FormFieldModalViewAppearingEventArgs>? SignatureModalViewAppearing;

        /// <summary>
        /// Event raised when signature modal view is going to disappear.
        /// </summary>
        public event EventHandler<EventArgs>? SignatureModalViewDisappearing;

        /// <summary>
        /// Coercion is handed to the scroll view. Without one, the value is kept as given.
        /// </summary>
        private static object CoerceMinZoom(BindableObject bindable, object value)
        {
            if (bindable is SfPdfViewer pdfViewer)
            {
                value = pdfViewer.ScrollView?.GetCoercedMinZoom(value) ?? value;
            }

            return value;
        }

        /// <summary>
        /// Asks the scroll view to coerce a requested zoom value. When there is no scroll view the
        /// value is returned unchanged, so no range is enforced here.
        /// </summary>
        private static object CoerceZoom(BindableObject bindable, object value)
        {
            if (bindable is SfPdfViewer pdfViewer)
            {
                value = pdfViewer.ScrollView?.GetCoercedZoom(value) ?? value;
            }

            return value;
        }

        /// <summary>
        /// Coerces a requested maximum zoom through the scroll view in the same way as the minimum
        /// and current zoom; without a scroll view the value passes through as given.
        /// </summary>
        private static object CoerceMaxZoom(BindableObject bindable, object value)
        {
            if (bindable is SfPdfViewer pdfViewer)
            {
                value = pdfViewer.ScrollView?.GetCoercedMaxZoom(value) ?? value;
            }

            return value;
        }

        /// <summary>
        /// The continuous scroll view takes priority: the single-page container's pages are updated
        /// only when ScrollView is null. Null page slots are skipped. The cast expects a boxed
        /// double, so any other value type throws InvalidCastException.
        /// </summary>
        private static void OnMinZoomChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfPdfViewer pdfViewer)
            {
                if (pdfViewer.ScrollView != null)
                    pdfViewer.ScrollView.MinZoomFactor = (double)newValue;
                else if (pdfViewer.SinglePageViewContainer != null)
                {
                    for (int pageIndex = 0; pageIndex < pdfViewer.SinglePageViewContainer.Pages.Length; pageIndex++)
                    {
                        var pageScrollView = pdfViewer.SinglePageViewContainer.Pages[pageIndex];
                        if (pageScrollView != null)
                            pageScrollView.MinZoomFactor = (double)newValue;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the new value is a bool. The IsOutlineViewVisible setter ignores
        /// assignments until a document is loaded, so this normally runs with a document present.
        /// False closes the outline view only if one exists.
        /// </summary>
        private static void OnIsOutlineViewVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfPdfViewer pdfViewer && newValue is bool visible)
            {
                if (visible)
                {
                    pdfViewer.ShowOutlineView();
                }
                else
                {
                    pdfViewer.OutlineView?.Close();
                }
            }
        }

        /// <summary>
        /// Shows or hides the toolbars to match the new bool. Any non-bool value is ignored.
        /// </summary>
        private static void ShowToolbarsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfPdfViewer pdfViewer && newValue is bool showToolbars)
            {
                if(showToolbars)
                {
                    pdfViewer.ShowToolbar();
                }
                else
                {
                    pdfViewer.HideToolbar();
                }
            }
        }

        /// <summary>
        /// Mirrors OnMinZoomChanged for the maximum. The scroll view wins when present, and
        /// otherwise every non-null page of the single-page container receives the new factor.
        /// </summary>
        private static void OnMaxZoomChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfPdfViewer pdfViewer)
            {
                if(pdfViewer.ScrollView != null)
                    pdfViewer.ScrollView.MaxZoomFactor = (double)newValue;
                else if(pdfViewer.SinglePageViewContainer != null)
                {
                    for (int pageIndex = 0; pageIndex < pdfViewer.SinglePageViewContainer.Pages.Length; pageIndex++)
                    {
                        var pageScrollView = pdfViewer.SinglePageViewContainer.Pages[pageIndex];
                        if (pageScrollView != null)
                            pageScrollView.MaxZoomFactor = (double)newValue;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the new mode to the instance handler, then closes the sticky note dialog, so
        /// every mode change dismisses that dialog.
        /// </summary>
        private static void OnAnnotationModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfPdfViewer pdfViewer)
            {
                pdfViewer.OnAnnotationModeChanged((AnnotationMode)newValue);
                pdfViewer.CloseDialog(pdfViewer.StickyNoteDialog, false);
            }
        }

        /// <summary>
        /// A non-null source is loaded at once only after the control is loaded and when no load
        /// inputs are being backed up. Otherwise the source is left in DocumentSource, and the
        /// first ViewportWidth change in OnScrollViewPropertyChanged loads it. Setting the source
        /// to null unloads the current document.
        /// </summary>
        private static void OnDocumentSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfPdfViewer pdfViewer)
            {
                if (newValue != null)
                {
                    // Flags the request as asynchronous before LoadDocument runs, and reuses the
                    // stored password and flatten options for the new source.
                    if (pdfViewer.m_isControlLoaded && !pdfViewer.m_isBackingUpLoadInputs)
                    {
                        pdfViewer.m_isAsynchronousLoadRequest = true;
                        pdfViewer.LoadDocument(newValue, pdfViewer.m_password, pdfViewer.flattenOptions);
                    }
                }
                else
                {
                    pdfViewer.Unload();
                }
            }
        }

        /// <summary>
        /// Updates both scroll heads, whichever of them exist, so the setting holds in either
        /// layout.
        /// </summary>
        private static void OnShowScrollHeadPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfPdfViewer pdfViewer)
            {
                pdfViewer.ScrollHeadView?.CanShow((bool)newValue);
                pdfViewer.SinglePageScrollHeadView?.CanShow((bool)newValue);
            }
        }

        /// <summary>
        /// The new value reaches the annotations loader only when the loader exists. Otherwise
        /// nothing is changed here.
        /// </summary>
        private static void OnEnableDocumentLinkAnnotationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfPdfViewer view && view.annotationsLoader != null)
            {
                view.annotationsLoader.EnableDocumentLinkNavigation = (bool)newValue;
            }
        }

        /// <summary>
        /// Same pattern as document link navigation: the value is applied only when an annotations
        /// loader exists.
        /// </summary>
        private static void OnEnableHyperlinkNavigationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if(bindable is SfPdfViewer view && view.annotationsLoader != null)
            {
                view.annotationsLoader.EnableHyperlinkNavigation = (bool)newValue;
            }
        }

        /// <summary>
        /// Stores the flag on the text info manager and then calls SetTextInfoManager so the change
        /// takes effect. Without a manager the call does nothing.
        /// </summary>
        private static void OnEnableTextSelectionPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfPdfViewer view && view.m_textInfoManager != null)
            {
                view.m_textInfoManager.EnableTextSelection = (bool)newValue;
                view.SetTextInfoManager();
            }
        }

        private static void OnPageNumberChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                if (bindable is SfPdfViewer pdfViewer)
                {
                    // Refreshes the page number shown in the desktop toolbar's page entry.
                    pdfViewer.TopToolbarDesktop?.UpdatePageEntry();
                    // When the scroll head moved the page itself, its position is left alone to
                    // avoid moving it back. The flag is reset on every page change.
                    if (pdfViewer.SinglePageViewContainer != null && pdfViewer.SinglePageScrollHeadView != null && !pdfViewer.SinglePageViewContainer.IsMovedByScrollHead)
                    {
                        pdfViewer.SinglePageScrollHeadView.ChangeScrollHeadX();
                        pdfViewer.SinglePageViewContainer.IsMovedByScrollHead = false;
                    }
                    else if (pdfViewer.SinglePageViewContainer != null)
                        pdfViewer.SinglePageViewContainer.IsMovedByScrollHead = false;
                    // In single-page layout with a non-default zoom mode, the current zoom factor
                    // is reapplied so the newly shown page gets the same zoom.
                    if(pdfViewer.SinglePageViewContainer != null && pdfViewer.PageLayoutMode == PageLayoutMode.Single && pdfViewer.ZoomMode != ZoomMode.Default )
                        pdfViewer.ZoomTo(pdfViewer.ZoomFactor);
                }
            }
        }

        /// <summary>
        /// Applies a new zoom factor to the active layout. In continuous mode ZoomTo runs only when
        /// the scroll view's factor differs, so a value copied from the scroll view is not zoomed
        /// twice. In single-page mode the current page's view is checked. When neither view exists
        /// ZoomTo is called directly. Reading FormFields waits for form field loading, so each zoom
        /// change may block until that finishes.
        /// </summary>
        private static void OnZoomChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfPdfViewer pdfViewer)
            {
                var value = (double)newValue;
                if (pdfViewer.PageLayoutMode == PageLayoutMode.Continuous)
                {
                    if (pdfViewer.ScrollView != null)
                    {
                        if (pdfViewer.ScrollView.ZoomFactor != value)
                            pdfViewer.ZoomTo(value);

                        // Auto scroll is suppressed while the zoom is above 1 and the document has
                        // form fields; at 1 or below, or with no fields, it is allowed again. For
                        // example, 1.5 with two fields suppresses it, and 1.0 does not.
                        if (value > 1 && pdfViewer.FormFields.Any())
                        {
                            pdfViewer.ScrollView.SuppressAutoScroll = true;
                        }
                        else
                        {
                            pdfViewer.ScrollView.SuppressAutoScroll = false;
                        }
                    }
                    else
                        pdfViewer.ZoomTo((double)newValue);
                }
                else
                {
                    if (pdfViewer.SinglePageViewContainer != null)
                    {
                        var singlePageview =  pdfViewer.GetCurrentSinglePageView(pdfViewer.PageNumber);
                        if (singlePageview != null)
                        {
                            if (value > 1 && pdfViewer.FormFields.Any())
                            {
                                singlePageview.SuppressAutoScroll = true;
                            }
                            else
                            {
                                singlePageview.SuppressAutoScroll = false;
                            }
                            if (singlePageview.ZoomFactor != value)
                                pdfViewer.ZoomTo(value);
                        }
                    }
                    else 
                        pdfViewer.ZoomTo((double)newValue);
                }
                // Records the zoom in AnnotationConstants.ZoomFactor, then repositions the sticky
                // note so it follows the zoomed page.
                AnnotationConstants.ZoomFactor = value;
                pdfViewer?.PositionStickyNoteOnZoom();
                if (pdfViewer != null)
                {
                    // A zoom that does not come from a zoom mode change, single-page view
                    // initialization or a new document load switches ZoomMode back to Default. A
                    // manual zoom therefore cancels any fit mode.
                    if (!pdfViewer.IsZoomModeChanging && !pdfViewer.IsSinglePageScrollViewInitializing && !pdfViewer.m_newDocumentLoad)
                        pdfViewer.ZoomMode = ZoomMode.Default;
                    // The mobile zoom view's inner view is shown only when the zoom view itself is
                    // visible and the mode is Default. It is hidden whenever the mode is not
                    // Default.
                    if (pdfViewer.TopToolbarMobile != null && pdfViewer.TopToolbarMobile.ZoomView?.View != null && pdfViewer.TopToolbarMobile.ZoomView.IsVisible && pdfViewer.ZoomMode == ZoomMode.Default)
                    {
                        pdfViewer.TopToolbarMobile.ZoomView.View.IsVisible = true;
                    }
                    if (pdfViewer.TopToolbarMobile != null && pdfViewer.TopToolbarMobile.ZoomView?.View != null && pdfViewer.ZoomMode != ZoomMode.Default)
                    {
                        pdfViewer.TopToolbarMobile.ZoomView.View.IsVisible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Handles property changes raised by the continuous scroll view. After the
        /// property-specific work, it refreshes the desktop toolbar's previous and next buttons
        /// from the current page number and page count.
        /// </summary>
        private void OnScrollViewPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ScrollView.ViewportHeight):
                    {
                        // Viewport height changes before a document is loaded are ignored.
                        if (!m_isDocumentLoaded)
                            return;
                        // Passes the current scroll offsets and viewport size to the viewport
                        // manager, and moves the scroll head to the new vertical scroll
                        // proportion.
                        if (ScrollView != null)
                            m_viewportManager?.UpdateScrollData(ScrollView.ScrollX, ScrollView.ScrollY, ScrollView.ViewportWidth, ScrollView.ViewportHeight, false, false);
                        if (ScrollView != null)
                            this.ScrollHeadView?.TranslateYTo(ScrollView.ScrollYProportion);
                        // The viewport size changed, so the zoom is adjusted again to keep the
                        // current zoom mode fitting.
                        AdjustZoomForZoomMode(this.ZoomMode);
                        break;
                    }
                case nameof(ScrollView.ViewportWidth):
                    {
                        // The first viewport width change marks the control as loaded, and any
                        // source set earlier, which OnDocumentSourceChanged did not load, is
                        // loaded now with the stored password and flatten options.
                        if (!m_isControlLoaded)
                        {
                            m_isControlLoaded = true;
                            if (DocumentSource != null)
                                LoadDocument(DocumentSource, m_password, flattenOptions);
                        }
                        AdjustZoomForZoomMode(this.ZoomMode);
                        break;
                    }
                case nameof(ScrollView.ScrollYProportion):
                    // Keeps the scroll head in step with the vertical scroll position.
                    if (ScrollView != null)
                        this.ScrollHeadView?.TranslateYTo(ScrollView.ScrollYProportion);
                    break;
                case nameof(ScrollView.ZoomFactor):
                    // Copies the scroll view's zoom into ZoomFactor. OnZoomChanged compares the
                    // two values and skips ZoomTo when they are equal.
                    if (ScrollView != null)
                        ZoomFactor = ScrollView.ZoomFactor;
                    break;
            }

            // On the first page, previous is disabled and next is enabled only when there is more
            // than one page. The button updates go through the dispatcher.
            if(TopToolbarDesktop != null && TopToolbarDesktop.PreviousPage != null && PageNumber == 1)
            {
                DispatcherUtils.Dispatch(this, () =>
                {
                    TopToolbarDesktop.PreviousPage.IsEnabled = false;
                    if(TopToolbarDesktop.NextPage != null && PageCount > 1)
                    {
                        TopToolbarDesktop.NextPage.IsEnabled = true;
                    }
                });
            }

            // On the last page, next is disabled and previous is enabled when there is more than
            // one page. Pages between the first and last match none of these blocks, so the
            // buttons keep their state.
            if(TopToolbarDesktop != null && TopToolbarDesktop.NextPage != null && PageNumber == PageCount)
            {
                DispatcherUtils.Dispatch(this, () =>
                {
                    TopToolbarDesktop.NextPage.IsEnabled = false;
                    if (TopToolbarDesktop.PreviousPage != null && PageCount > 1)
                    {
                        TopToolbarDesktop.PreviousPage.IsEnabled = true;
                    }
                });
            }

            // A one-page document disables both buttons. With PageCount 1 and PageNumber 1 all
            // three blocks match, and this one turns off both buttons.
            if(TopToolbarDesktop != null && TopToolbarDesktop.PreviousPage != null && TopToolbarDesktop.NextPage != null && PageCount == 1)
            {
                DispatcherUtils.Dispatch(this, () =>
                {
                    TopToolbarDesktop.PreviousPage.IsEnabled = false;
                    TopToolbarDesktop.NextPage.IsEnabled = false;
                });
            }
        }
    }
}
