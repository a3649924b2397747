/*
 * Part of the viewer control that sets up its helper objects for a document load and replays work
 * requested before a document was ready. Load inputs are stored in fields by BackupLoadInputs, and
 * LoadDocument uses the stored asynchronous flag and the runtime type of the source to pick an
 * overload. CheckReadyToLoad unloads any current document, makes sure the managers exist and are
 * wired together, and dispatches CheckViewsAreReady, which creates the document view once and
 * hands it the same managers. ZoomTo and the zoom-mode, page and scroll request fields are
 * recorded while nothing is loaded, then applied later by ExecutePreloadRequests and
 * OnDocumentViewSizeChanged. The rest keeps the desktop annotation toolbars, flow direction,
 * orientation and text search in step with the viewer.
 */
namespace Syncfusion.Maui.PdfViewer
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Devices;
    using Microsoft.Maui.Graphics;
    using Syncfusion.Maui.Buttons;
    using Syncfusion.Maui.Core;
    using Syncfusion.Maui.Themes;

    using Syncfusion.Maui.Core.Internals;
    using Syncfusion.Pdf;
    using Syncfusion.Pdf.Parsing;
    using Syncfusion.Pdf.Security;
    using Syncfusion.Pdf.Interactive;

    /// <summary>
    /// PDF Viewer control to view PDF documents.
    /// </summary>
    public partial class SfPdfViewer : SfView, IThemeElement, ITouchListener
    {
        /// <summary>
        /// Disables the desktop editing toolbar that belongs to the type of SelectedAnnotation, and
        /// locks the main annotations toolbar when the selection is a signature. Only one branch of
        /// the type chain runs, and null toolbars, item lists, items or item views are skipped. If
        /// SelectedAnnotation is null or of any type not listed, no secondary toolbar is touched.
        /// </summary>
        internal void DisableAnnotationsEditToolbarDesktop()
        {
            if (SelectedAnnotation is InkAnnotation)
            {
              // Both the toolbar and its Items collection are checked before the loop, because
              // either may not have been built yet.
              if (InkSecondaryAnnotationToolbarViewDesktop != null && InkSecondaryAnnotationToolbarViewDesktop.Items != null)
              {
                 // Each item is disabled one by one rather than hiding the toolbar, so the
                 // controls stay visible but cannot be used.
                 for (var i = 0; i < InkSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                 {
                    var item = InkSecondaryAnnotationToolbarViewDesktop.Items[i];
                    if (item != null && item.View != null)
                       item.View.IsEnabled = false;
                 }
              }
            }

            else if (SelectedAnnotation is FreeTextAnnotation)
            {
            if (FreeTextSecondaryAnnotationToolbarViewDesktop != null && FreeTextSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (var i = 0; i < FreeTextSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                var item = FreeTextSecondaryAnnotationToolbarViewDesktop.Items[i];
                if (item != null && item.View != null)
                    item.View.IsEnabled = false;
                }
            }
            }

            else if (SelectedAnnotation is CircleAnnotation)
            {
            if (CircleSecondaryAnnotationToolbarViewDesktop != null && CircleSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (var i = 0; i < CircleSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                var item = CircleSecondaryAnnotationToolbarViewDesktop.Items[i];
                if (item != null && item.View != null)
                    item.View.IsEnabled = false;
                }
            }
            }

            else if (SelectedAnnotation is SquareAnnotation)
            {
            if (RectangleSecondaryAnnotationToolbarViewDesktop != null && RectangleSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (var i = 0; i < RectangleSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                var item = RectangleSecondaryAnnotationToolbarViewDesktop.Items[i];
                if (item != null && item.View != null)
                    item.View.IsEnabled = false;
                }
            }
            }

            else if (SelectedAnnotation is LineAnnotation)
            {
            // A line annotation disables two toolbars, the line toolbar and then the arrow
            // toolbar, so both share this branch.
            if (LineSecondaryAnnotationToolbarViewDesktop != null && LineSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (var i = 0; i < LineSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                var item = LineSecondaryAnnotationToolbarViewDesktop.Items[i];
                if (item != null && item.View != null)
                    item.View.IsEnabled = false;
                }
            }

            if (ArrowSecondaryAnnotationToolbarViewDesktop != null && ArrowSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (var i = 0; i < ArrowSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                var item = ArrowSecondaryAnnotationToolbarViewDesktop.Items[i];
                if (item != null && item.View != null)
                    item.View.IsEnabled = false;
                }
            }
            }

            else if (SelectedAnnotation is PolygonAnnotation)
            {
            if (PolygonSecondaryAnnotationToolbarViewDesktop != null && PolygonSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (var i = 0; i < PolygonSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                var item = PolygonSecondaryAnnotationToolbarViewDesktop.Items[i];
                if (item != null && item.View != null)
                    item.View.IsEnabled = false;
                }
            }
            }

            else if (SelectedAnnotation is StickyNoteAnnotation)
            {
            if (StickyNoteSecondaryAnnotationToolbarViewDesktop != null && StickyNoteSecondaryAnnotationToolbarViewDesktop.Items != null)
            {
                for (var i = 0; i < StickyNoteSecondaryAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                var item = StickyNoteSecondaryAnnotationToolbarViewDesktop.Items[i];
                if (item != null && item.View != null)
                    item.View.IsEnabled = false;
                }
            }
            }

            else if (SelectedAnnotation is StampAnnotation)
            {
            // Stamps use the stamp toolbar directly; no secondary stamp toolbar is used here.
            if (StampAnnotationToolbarViewDesktop != null && StampAnnotationToolbarViewDesktop.Items != null)
            {
                for (var i = 0; i < StampAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                var item = StampAnnotationToolbarViewDesktop.Items[i];
                if (item != null && item.View != null)
                    item.View.IsEnabled = false;
                }
            }
            }

            else if (SelectedAnnotation is HighlightAnnotation)
            {
            if (HighlightAnnotationToolbarViewDesktop != null && HighlightAnnotationToolbarViewDesktop.Items != null)
            {
                for (var i = 0; i < HighlightAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                var item = HighlightAnnotationToolbarViewDesktop.Items[i];
                if (item != null && item.View != null)
                    item.View.IsEnabled = false;
                }
            }
            }

            else if (SelectedAnnotation is UnderlineAnnotation)
            {
            if (UnderlineAnnotationToolbarViewDesktop != null && UnderlineAnnotationToolbarViewDesktop.Items != null)
            {
                for (var i = 0; i < UnderlineAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                var item = UnderlineAnnotationToolbarViewDesktop.Items[i];
                if (item != null && item.View != null)
                    item.View.IsEnabled = false;
                }
            }
            }

            else if (SelectedAnnotation is StrikeOutAnnotation)
            {
            if (StrikeOutAnnotationToolbarViewDesktop != null && StrikeOutAnnotationToolbarViewDesktop.Items != null)
            {
                for (var i = 0; i < StrikeOutAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                var item = StrikeOutAnnotationToolbarViewDesktop.Items[i];
                if (item != null && item.View != null)
                    item.View.IsEnabled = false;
                }
            }
            }

            else if (SelectedAnnotation is SquigglyAnnotation)
            {
            if (SquigglyAnnotationToolbarViewDesktop != null && SquigglyAnnotationToolbarViewDesktop.Items != null)
            {
                for (var i = 0; i < SquigglyAnnotationToolbarViewDesktop.Items.Count; i++)
                {
                var item = SquigglyAnnotationToolbarViewDesktop.Items[i];
                if (item != null && item.View != null)
                    item.View.IsEnabled = false;
                }
            }
            }

            // This check is outside the type chain, so an ink or stamp signature first has its own
            // toolbar disabled above and then also has the main annotations toolbar locked here.
            if ((SelectedAnnotation is InkAnnotation ink && ink.IsSignature) || (SelectedAnnotation is StampAnnotation stamp && stamp.IsSignature))
            {
               // Every item of the main desktop annotations toolbar is disabled while a signature
               // is selected.
               if (AnnotationsToolbarViewDesktop != null && AnnotationsToolbarViewDesktop.Items != null)
               {
                  for (var i = 0; i < AnnotationsToolbarViewDesktop.Items.Count; i++)
                  {
                     var item = AnnotationsToolbarViewDesktop.Items[i];
                     if (item != null && item.View != null)
                        item.View.IsEnabled = false;
                  }
               }

               // The signature-specific state below is applied only when the toolbar and its
               // signature button exist and the button reports itself enabled.
               if (AnnotationsToolbarViewDesktop != null && AnnotationsToolbarViewDesktop.SignatureButton != null && AnnotationsToolbarViewDesktop.SignatureButton.IsEnabled)
               {
                  // The signature button gets the pressed background color so it looks active
                  // while a signature is selected.
                  AnnotationsToolbarViewDesktop.SignatureButton.Background = (Brush)DesktopToolbarIconIsPressedColor;
                  // The color picker separator is found by its item name in the scrollable
                  // toolbar; each null-conditional step means a missing toolbar, item list or
                  // named item simply leaves colorPickerView null.
                  var colorPickerView = AnnotationsToolbarViewDesktop.ScrollableToolbar?.Items?.FirstOrDefault(i => i.Name == "ColorPickerSeparator")?.View;
                  if (colorPickerView != null)
                  {
                     // The separator is shown but disabled, so it is on screen without letting the
                     // signature's color change.
                     colorPickerView.IsVisible = true;
                     colorPickerView.IsEnabled = false;
                  }

                  if (AnnotationsToolbarViewDesktop != null && AnnotationsToolbarViewDesktop.DeleteButton != null)
                  {
                     // The delete button is likewise made visible but disabled for a selected
                     // signature.
                     AnnotationsToolbarViewDesktop.DeleteButton.IsVisible = true;
                     AnnotationsToolbarViewDesktop.DeleteButton.IsEnabled = false;
                  }
               }
            }
        }

        /// <summary>
        /// Passes the pan request on to scrolling and to text selection; text selection follows
        /// e.EnablePan even when ScrollView is null.
        /// </summary>
        private void AnnotationsLoader_PanModeChangeRequested(object sender, PanModeChangeRequestedEventArgs e)
        {
            if (this.ScrollView != null)
            {
                // EnablePan true turns scrolling on through
                // DisableOrEnableScrollOrientation(true); false turns it off.
                if (e.EnablePan)
                {
                    DisableOrEnableScrollOrientation(true);
                }
                else
                {
                    DisableOrEnableScrollOrientation(false);
                }
            }
            // Text selection is switched together with panning, so turning panning off also turns
            // text selection off.
            if (m_textInfoManager != null)
                m_textInfoManager.EnableTextSelection = e.EnablePan;
        }

        /// <summary>
        /// Prepares the viewer for a new load. A null password means a first attempt, so any open
        /// password dialog is closed; a retry with a password leaves the dialog alone.
        /// </summary>
        private void CheckReadyToLoad(string password = null)
        {
            if (password == null)
                ClosePasswordDialog();

            // A previous document is unloaded first, so state from it does not carry into the new
            // load.
            if (m_isDocumentLoaded)
                Unload();

            // The viewport, document and annotation helpers are ensured before the text manager
            // below, which needs m_documentManager to exist.
            this.CheckViewportManagerReady();
            this.CheckDocumentManagerReady();
            this.CheckAnnotationsLoaderReady();

            // The text selection manager is created only once; later loads reuse it and its event
            // subscriptions, so handlers are not attached twice.
            if (m_textInfoManager == null)
            {
                m_textInfoManager = new TextInfoManager();
                m_textInfoManager.AssignDocumentManager(m_documentManager);
                // Current selection settings and the EnableTextSelection flag are copied into the
                // new manager at creation time.
                m_textInfoManager.Settings = this.TextSelectionSettings;
                m_textInfoManager.EnableTextSelection = this.EnableTextSelection;
                m_textInfoManager.SelectionChanged += OnSelectionChanged;
                m_textInfoManager.TextMarkupRequested += OnTextMarkupRequested;
            }

            if (m_documentManager != null)
            {
                // The document manager is given the same annotations loader the viewer uses, so
                // both work on one set of annotations.
                m_documentManager.annotationsLoader = this.annotationsLoader;
                // View setup is dispatched through DispatcherUtils rather than called inline, and
                // it runs after this method has returned.
                DispatcherUtils.Dispatch(this, CheckViewsAreReady);

                // The device density is passed on only when it has been recorded; otherwise the
                // document manager keeps its own value.
                if (m_density.HasValue)
                {
                    m_documentManager.DeviceDensity = m_density.Value;
                }

                // The token source stored by BackupLoadInputs is passed on, so a load can be
                // cancelled through the source given by the caller.
                m_documentManager.CancellationTokenSource = this.m_cancellationTokenSource;
            }
        }

        /// <summary>
        /// Chooses how a pan request is applied based on the pointer. Mouse and pen input change
        /// the pan mode of the scroll view or single page view, while touch input changes scroll
        /// orientation.
        /// </summary>
        private void ExecutePanChnageRequest(PanModeChangeRequestedEventArgs e)
        {
            if (e.PointerType != PointerDeviceType.Touch)
            {
                // In continuous layout, EnablePan true sets PanMode.ZoomPan and false sets
                // PanMode.Pan on the scroll view's listener. If the listener is null, the
                // single-page path below runs instead.
                if (this.PageLayoutMode == PageLayoutMode.Continuous && this.ScrollView?.m_panZoomListener != null)
                    this.ScrollView.m_panZoomListener.PanMode = e.EnablePan ? Syncfusion.Maui.Core.Internals.PanMode.ZoomPan : Syncfusion.Maui.Core.Internals.PanMode.Pan;
                else
                {
                    DisableOrEnableSinglePagePanMode(e.EnablePan);
                }
            }
            else
            {
                // Touch input always goes through scroll orientation, whatever the page layout
                // mode.
                DisableOrEnableScrollOrientation(e.EnablePan);
            }
        }

        /// <summary>
        /// Maps the requested markup name to a markup type by comparing it with the localized
        /// resource strings, so the request carries display text rather than an enum. A name that
        /// matches none of the four strings adds nothing.
        /// </summary>
        private void OnTextMarkupRequested(object sender, TextMarkupRequestedEventArgs e)
        {
            if (e.TextMarkupAnnotationType == SfPdfViewerResources.GetLocalizedString("Highlight"))
                AddTextMarkupAnnotation(TextMarkupAnnotationType.Highlight);
            else if (e.TextMarkupAnnotationType == SfPdfViewerResources.GetLocalizedString("Underline"))
                AddTextMarkupAnnotation(TextMarkupAnnotationType.Underline);
            else if (e.TextMarkupAnnotationType == SfPdfViewerResources.GetLocalizedString("Strikeout"))
                AddTextMarkupAnnotation(TextMarkupAnnotationType.StrikeOut);
            else if (e.TextMarkupAnnotationType == SfPdfViewerResources.GetLocalizedString("Squiggly"))
                AddTextMarkupAnnotation(TextMarkupAnnotationType.Squiggly);
        }

        /// <summary>
        /// Adds a text markup annotation for the current text selection, taking color and opacity
        /// from the AnnotationSettings entry for that markup type. It returns at once when no text
        /// manager exists yet, that is before the first load has prepared one.
        /// </summary>
        private void AddTextMarkupAnnotation(TextMarkupAnnotationType textMarkupType)
        {
            if (m_textInfoManager == null)
                return;
            switch(textMarkupType)
            {
                case TextMarkupAnnotationType.Highlight:
                    // Every case passes the same selection data (the per-line pixel bounds, the
                    // overall bounding box and the selection page number) to the overload that
                    // builds the annotation; only the color and opacity source differ.
                    AddTextMarkupAnnotation(m_textInfoManager.SelectedTextLineBoundsInPixels,
                        m_textInfoManager.GetBoundingBox(), m_textInfoManager.CurrentSelectionPageNumber, textMarkupType, this.AnnotationSettings.Highlight.Color, this.AnnotationSettings.Highlight.Opacity);
                    break;
                case TextMarkupAnnotationType.Underline:
                    AddTextMarkupAnnotation(m_textInfoManager.SelectedTextLineBoundsInPixels,
                        m_textInfoManager.GetBoundingBox(), m_textInfoManager.CurrentSelectionPageNumber, textMarkupType, this.AnnotationSettings.Underline.Color, this.AnnotationSettings.Underline.Opacity);
                    break;
                case TextMarkupAnnotationType.Squiggly:
                    AddTextMarkupAnnotation(m_textInfoManager.SelectedTextLineBoundsInPixels,
                        m_textInfoManager.GetBoundingBox(), m_textInfoManager.CurrentSelectionPageNumber, textMarkupType, this.AnnotationSettings.Squiggly.Color, this.AnnotationSettings.Squiggly.Opacity);
                    break;
                case TextMarkupAnnotationType.StrikeOut:
                    AddTextMarkupAnnotation(m_textInfoManager.SelectedTextLineBoundsInPixels,
                        m_textInfoManager.GetBoundingBox(), m_textInfoManager.CurrentSelectionPageNumber, textMarkupType, this.AnnotationSettings.StrikeOut.Color, this.AnnotationSettings.StrikeOut.Opacity);
                    break;
            }
        }

        /// <summary>
        /// Runs on the dispatcher after CheckReadyToLoad. It activates the scroll view, listens for
        /// zoom ends, closes the message dialog and then makes sure the document view exists.
        /// </summary>
        private void CheckViewsAreReady()
        {
            this.ScrollView?.Activate();
            if (this.ScrollView != null)
                this.ScrollView.ZoomEnded += OnZoomEnded;
            CloseDialog(messageDialog);
            this.CheckDocumentViewIsReady();
        }

        /// <summary>
        /// After a zoom finishes, the extent dimensions are recalculated first and the annotations
        /// are refreshed afterwards, so they are laid out against the updated extent.
        /// </summary>
        private void OnZoomEnded(object sender, ZoomEventArgs e)
        {
            this.UpdateExtentDimensions();
            annotationsLoader?.RefreshAnnotations();
        }

        /// <summary>
        /// Creates the document view only on the first call; later calls leave the existing view
        /// and its assignments as they are.
        /// </summary>
        private void CheckDocumentViewIsReady()
        {
            if (this.DocumentView == null)
            {
                this.DocumentView = new PdfDocumentView();
                if (this.ScrollView != null)
                    this.ScrollView.Content = DocumentView;
                if (this.DocumentView != null)
                    this.DocumentView.SizeChanged += OnDocumentViewSizeChanged;
                // The view is given the same viewport, document, annotations and text managers
                // that CheckReadyToLoad prepared, so view and viewer share one state.
                this.DocumentView.AssignViewportManager(m_viewportManager);
                this.DocumentView.AssignDocumentManager(m_documentManager);
                this.DocumentView?.AssignAnnotationsLoader(annotationsLoader);
                this.DocumentView?.AssignTextInfoManager(m_textInfoManager);
            }
        }

        /// <summary>
        /// Applies a zoom mode that was requested before the document view had a size. The request
        /// is cleared after use, so it runs once and later size changes do not apply it again.
        /// </summary>
        private void OnDocumentViewSizeChanged(object sender, System.EventArgs e)
        {
            if (m_zoomModeRequest.HasValue)
            {
                this.AdjustZoomForZoomMode(m_zoomModeRequest.Value);
                m_zoomModeRequest = null;
            }
        }

        /// <summary>
        /// Creates the signature overlay once and subscribes to its close, created and
        /// modal-appearing events.
        /// </summary>
        private void CheckSignatureViewOverlayReady()
        {
            if (signatureViewOverlay == null)
            {
                signatureViewOverlay = new SignatureViewOverlay();
                // On phones and tablets with toolbars shown, the bottom margin is one less than
                // ToolbarConstants.BottomToolbarHeight. Desktop layouts, and layouts without
                // toolbars, keep the default margin.
                if (ShowToolbars && (DeviceInfo.Idiom == DeviceIdiom.Phone || DeviceInfo.Idiom == DeviceIdiom.Tablet))
                    signatureViewOverlay.Margin = new Thickness(0, 0, 0, ToolbarConstants.BottomToolbarHeight - 1);
                signatureViewOverlay.CloseRequested += SignatureViewOverlay_CloseRequested;
                signatureViewOverlay.SignatureCreated += SignatureViewOverlay_SignatureCreated;
                signatureViewOverlay.IntegratedSignatureViewAppearning += SignatureViewOverlay_SignatureDialogModalViewAppearning;
            }
        }

        /// <summary>
        /// Replays requests recorded while no document was loaded. Zoom runs first, so the later
        /// page or scroll request is applied at the requested zoom.
        /// </summary>
        private void ExecutePreloadRequests()
        {
            if (m_zoomToRequest.HasValue)
            {
                this.ZoomTo(m_zoomToRequest.Value);
                // Only the zoom request is cleared here; the page and scroll request values are
                // left in place by this method.
                m_zoomToRequest = null;
            }
        
            // A pending page request takes precedence over a pending scroll offset, so when both
            // exist the scroll offset is ignored.
            if (m_goToPageRequest.HasValue)
            {
                this.GoToPage(m_goToPageRequest.Value);
            }
            else if (m_scrollToRequest.HasValue)
            {
                this.ScrollToOffset(m_scrollToRequest.Value.X, m_scrollToRequest.Value.Y);
            }
        }

        /// <summary>
        /// The load inputs are stored so that a deferred or retried load can run with the same
        /// source, password, options and token. The caller loads the source itself, so storing
        /// it does not start a second load through the DocumentSource change handler.
        /// </summary>
        private void BackupLoadInputs(object documentSource, string password = null, FlattenOptions? flattenOptions = FlattenOptions.None, CancellationTokenSource cancellationTokenSource = null, bool isAsynchronousRequest = false)
        {
            // The flag is true only while DocumentSource is assigned and is reset right after, so
            // it covers just that one assignment.
            m_isBackingUpLoadInputs = true;
            this.DocumentSource = documentSource;
            m_isBackingUpLoadInputs = false;
            // Password, flatten options, token source and the asynchronous flag are kept in fields
            // so LoadDocument and CheckReadyToLoad can read them later.
            this.m_password = password;
            this.flattenOptions = flattenOptions;
            this.m_cancellationTokenSource = cancellationTokenSource;
            // The asynchronous flag decides which LoadDocument overload family runs; see
            // LoadDocument.
            this.m_isAsynchronousLoadRequest = isAsynchronousRequest;
        }

        /// <summary>
        /// Appends the annotation to BackupAnnotations without checking for duplicates, so adding
        /// the same annotation twice stores it twice.
        /// </summary>
        private void BackupAnnotation(Annotation annotation)
        {
            this.BackupAnnotations.Add(annotation);
        }

        /// <summary>
        /// Clears only the password, token source and asynchronous flag; DocumentSource and
        /// flattenOptions keep their stored values.
        /// </summary>
        private void ClearBackupLoadInputs()
        {
            // A null password here means the next CheckReadyToLoad call closes the password
            // dialog.
            this.m_password = null;
            this.m_cancellationTokenSource = null;
            // Setting false rather than null means a later LoadDocument call takes the synchronous
            // path until another backup sets the flag again.
            this.m_isAsynchronousLoadRequest = false;
        }

        /// <summary>
        /// Loads the document for viewing.
        /// </summary>
        /// <param name="documentSource">An argument represents input document either in byte array or stream.</param>
        /// <param name="password">Password for password protected document</param>
        /// <param name="flattenOptions">Form fields will be converted to annotations when the document is loaded.</param>
        private async void LoadDocument(object documentSource, string password = null, FlattenOptions? flattenOptions = FlattenOptions.None)
        {
            // A null source means no document should be shown, so the current document is
            // unloaded.
            if (documentSource == null)
                this.Unload();
            else
            {
                // A null flag, such as when no load request has set it, is treated as
                // asynchronous. Only an explicit false selects the synchronous overloads.
                if (!this.m_isAsynchronousLoadRequest.HasValue || this.m_isAsynchronousLoadRequest.Value)
                {
                    // Sources are dispatched by runtime type; anything that is neither a Stream
                    // nor a byte array is ignored without error.
                    if (documentSource is Stream)
                        await LoadDocumentAsync((Stream)documentSource, password, flattenOptions);
                    else if (documentSource is byte[])
                        await LoadDocumentAsync((byte[])documentSource, password, flattenOptions);
                }
                else
                {
                    // The synchronous overloads run on the calling thread and are not awaited.
                    if (documentSource is Stream)
                        this.LoadDocument((Stream)documentSource, password, flattenOptions);
                    else if (documentSource is byte[])
                        this.LoadDocument((byte[])documentSource, password, flattenOptions);
                }
            }
        }

        /// <summary>
        /// Zoom to the specified zoom factor.
        /// </summary>
        /// <param name="zoomFactor">Zoom percentage to be navigated.</param>
        private void ZoomTo(double zoomFactor)
        {
            // Before a document is loaded, the factor is stored in m_zoomToRequest and later
            // applied by ExecutePreloadRequests.
            if (m_isDocumentLoaded)
            {
                if (this.PageLayoutMode == PageLayoutMode.Continuous)
                {
                    // Continuous layout zooms the shared scroll view around its current scroll
                    // offset.
                    this.ScrollView?.ZoomTo(zoomFactor, new Point(ScrollView.ScrollX, ScrollView.ScrollY));
                }
                else
                {
                    if (this.SinglePageViewContainer != null)
                    {
                        // In single page layout only the view for the current PageNumber is
                        // zoomed.
                        var singlePageView = this.GetCurrentSinglePageView(PageNumber);

                        // The zoom is skipped when the page is already at that factor and ZoomMode
                        // is Default. For example, a page at 1.5 asked for 1.5 with ZoomMode
                        // Default does nothing, but with ZoomMode FitToWidth it is zoomed again so
                        // the explicit factor replaces the mode.
                        if (singlePageView != null && (singlePageView.ZoomFactor != zoomFactor || this.ZoomMode != ZoomMode.Default))
                        {
                            // The page zoom is dispatched, so it runs after this method returns
                            // and reads the page's scroll offset at that time.
                            DispatcherUtils.Dispatch(this, () =>
                            {
                                singlePageView.ZoomTo(zoomFactor, new Point(singlePageView.ScrollX, singlePageView.ScrollY));
                            });
                        }
                    }
                }
            }
            else
                m_zoomToRequest = zoomFactor;
        }

        /// <summary>
        /// Copies the viewer's FlowDirection to its child views and, for right-to-left, moves the
        /// toolbar scroll indicators. Other property changes are ignored.
        /// </summary>
        private void OnPdfViewerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(FlowDirection))
            {
                // Each child view is updated only if it has been created; views created later do
                // not get the value from this handler.
                if (this.ScrollHeadView != null)
                {
                    this.ScrollHeadView.FlowDirection = this.FlowDirection;
                }
                if (this.SinglePageScrollHeadView != null)
                {
                    this.SinglePageScrollHeadView.FlowDirection = this.FlowDirection;
                }
                if (this.ScrollView != null)
                {
                    this.ScrollView.FlowDirection = this.FlowDirection;
                }
                if (this.OutlineView != null)
                {
                    this.OutlineView.FlowDirection = this.FlowDirection;
                }
                // Only the RightToLeft case rearranges indicators; switching to another direction
                // leaves them as last set.
                if (this.FlowDirection == FlowDirection.RightToLeft)
                {
                    if (ScrollableIndicatorStart != null && ScrollableIndicatorEnd != null)
                    {
                        // In right-to-left layout the start indicator moves to the end and the end
                        // indicator to the start, and only the start indicator is shown.
                        ScrollableIndicatorStart.HorizontalOptions = LayoutOptions.End;
                        ScrollableIndicatorEnd.HorizontalOptions = LayoutOptions.Start;
                        ScrollableIndicatorEnd.IsVisible = false;
                        ScrollableIndicatorStart.IsVisible = true;
                    }
                    // The mobile shape toolbar's indicators are moved only while its overlay
                    // toolbar is visible.
                    if (this.ShapeAnnotationsToolbarViewMobile != null && this.ShapeAnnotationsToolbarViewMobile.OverlayToolbar != null && this.ShapeAnnotationsToolbarViewMobile.OverlayToolbar.IsVisible && this.ShapeAnnotationsToolbarViewMobile.ScrollableIndicatorStart != null && this.ShapeAnnotationsToolbarViewMobile.ScrollableIndicatorEnd != null)
                    {
                        this.ShapeAnnotationsToolbarViewMobile.ScrollableIndicatorStart.HorizontalOptions = LayoutOptions.End;
                        this.ShapeAnnotationsToolbarViewMobile.ScrollableIndicatorStart.IsVisible = true;
                        this.ShapeAnnotationsToolbarViewMobile.ScrollableIndicatorEnd.HorizontalOptions = LayoutOptions.Start;
                        this.ShapeAnnotationsToolbarViewMobile.ScrollableIndicatorEnd.Margin = new Thickness(53, 0, 0, 0);
                        this.ShapeAnnotationsToolbarViewMobile.ScrollableIndicatorEnd.IsVisible = false;

                    }
                    // For the sticky note icon view both indicators are aligned for right-to-left
                    // but left hidden.
                    if (this.StickyNoteIconsViewMobile != null && this.StickyNoteIconsViewMobile.ScrollableIndicatorStart != null && this.StickyNoteIconsViewMobile.ScrollableIndicatorEnd != null)
                    {
                        this.StickyNoteIconsViewMobile.ScrollableIndicatorStart.HorizontalOptions = LayoutOptions.End;
                        this.StickyNoteIconsViewMobile.ScrollableIndicatorStart.IsVisible = false;
                        this.StickyNoteIconsViewMobile.ScrollableIndicatorEnd.HorizontalOptions = LayoutOptions.Start;
                        this.StickyNoteIconsViewMobile.ScrollableIndicatorEnd.IsVisible = false;

                    }

                }
            }
        }

        /// <summary>
        /// Passes the new size on to the single page container and flags the document view for
        /// re-rendering when the device orientation has changed since the last allocation.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (this.SinglePageViewContainer != null)
            {
                this.SinglePageViewContainer.PdfViewerSizeAllocated(width, height);
            }
            var displayInfo = DeviceDisplay.Current.MainDisplayInfo;
            var displayOrientation = displayInfo.Orientation;
            // The first allocation compares against whatever previousDeviceOrientation already
            // holds. Without a document view no flag is set, but the orientation is still recorded
            // below.
            if (previousDeviceOrientation != displayOrientation && this.DocumentView != null)
            {
                this.DocumentView.RerenderRequiredOnOrientaitonChange = true;
            }
            // The orientation is stored on every call, so one rotation sets the flag at most once
            // and later same-orientation allocations do not set it again.
            previousDeviceOrientation = displayOrientation;
        }

        /// <summary>
        /// Create scrol head view as read-head scrollbar with current page number.
        /// </summary>
        private ScrollHeadView CreateScrollHeadView()
        {
            // Builds a scroll head that starts hidden and whose text is bound to the viewer's
            // PageNumber, so it follows page changes on its own.
            var scrollHeadView = new ScrollHeadView(this.PageLayoutMode, this);
            scrollHeadView.IsVisible = false;
            scrollHeadView.BindTextContent(nameof(PageNumber), this);
            // The scroll head tracks the scroll view in continuous layout and the single page
            // container otherwise, based on the layout mode at creation time.
            if (this.PageLayoutMode == PageLayoutMode.Continuous)
                scrollHeadView.AttachedScrollView = ScrollView;
            else
                scrollHeadView.AttachedView = this.SinglePageViewContainer;
            scrollHeadView.AttachedPdfViewerPageView = this;
            return scrollHeadView;
        }

        
        /// <summary>
        /// Searches the specified text in the document with the provided options.
        /// </summary>
        /// <param name="text">The text to be searched in the PDF document.</param>
        /// <param name="searchOption">Options to customize the search behavior in the PDF Document.</param>
        /// <param name="cancellationTokenSource">Used to cancel the search opeartion.</param>
        /// <returns>TextSearchReult holds a hash table that indicates the search operation is Successful/Cancelled/NotFound.
        /// <para>Successfull is returned when a match is found.</para>
        /// <para>Cancelled is returned when the token has requested cancellation.</para>
        /// <para>NotFound is returned when a match is not found in the document.</para>
        /// </returns>
        public async Task<TextSearchResult> SearchTextAsync(string text, TextSearchOptions searchOption = TextSearchOptions.None, CancellationTokenSource cancellationTokenSource = null)
        {
            // Any text selection is cleared before searching, in the manager and in the document
            // view.
            m_textInfoManager?.ClearSelectionInfo();
            this.DocumentView?.RemoveTextSelection();
            TextSearchResult results = null;

            // When no document is loaded the method returns null rather than a result object.
            if (m_isDocumentLoaded)
            {
                // The search runs on a thread-pool thread through Task.Run, and the method returns
                // after SearchText has finished.
                await Task.Run(() =>
                {
                    // The search manager is created on the first search and reused afterwards; it
                    // is attached to the document view or the single page container according to
                    // the layout mode at that first search.
                    if (m_textSearchManager == null)
                    {
                        m_textSearchManager = new TextSearchManager();
                        m_textSearchManager.SearchProgress += OnSearchProgress;
                        m_textSearchManager.AssignDocumentManager(m_documentManager);

                        if (this.PageLayoutMode == PageLayoutMode.Continuous)
                            this.DocumentView?.AssignTextSearchManager(m_textSearchManager);
                        else
                            this.SinglePageViewContainer?.AssignTextSearchManager(m_textSearchManager);
                    }

                    // Search settings are copied in on every search, so changes to
                    // TextSearchSettings apply to the next search.
                    m_textSearchManager.Settings = this.TextSearchSettings;
                    // StartingPageNumber is one-based and the index is zero-based, so a viewport
                    // starting at page 3 begins the search at index 2. When the number is not
                    // above zero, the manager's previous index is kept.
                    if (m_viewportManager != null && m_viewportManager.StartingPageNumber > 0)
                        m_textSearchManager.StartingPageIndex = m_viewportManager.StartingPageNumber - 1;

                    // With no token source from the caller a new one is created, so the search
                    // still receives a source; no other code here can cancel it.
                    if (cancellationTokenSource == null)
                        cancellationTokenSource = new CancellationTokenSource();

                    m_textSearchManager.SearchText(text, cancellationTokenSource, searchOption);

                    // Results are read only after SearchText returns, so they reflect the
                    // completed or cancelled search.
                    if (m_textSearchManager != null)
                        results = m_textSearchManager.SearchResults;
                });
            }

            return results;
        }

        /// <summary>
        /// Forwards search progress to the view for the current layout mode, then raises the public
        /// TextSearchProgress event with the same arguments.
        /// </summary>
        private void OnSearchProgress(object sender, TextSearchProgressEventArgs e)
        {
            if (this.PageLayoutMode == PageLayoutMode.Continuous)
                this.DocumentView?.OnSearchProgress(e);
            else
                this.SinglePageViewContainer?.OnSearchProgress(e);

            TextSearchProgress?.Invoke(this, e);
        }
    }
}
