/*
 * Connects a PDF viewer control to its document loader, viewport manager, annotation loader and
 * password dialog. Loader events run in a fixed order: a password request stops the load and
 * either shows the dialog or reloads with a supplied password. A completed load sizes the scroll
 * content, runs queued requests, calls OnDocumentLoaded to reset the toolbars, and then fills the
 * outline. A failure is routed by its exact message text to the invalid-password notice, the
 * cancellation path or the load-failed event. Page changes from the viewport update the page
 * number, the outline and the desktop previous/next buttons. Helper methods create the popup lists
 * and palettes as hidden children and later toggle their visibility.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Themes;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;
using System;
using System.ComponentModel;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Timers;
using System.Xml.Linq;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The SfPdfViewer is a control that is used to display PDF documents.
    /// </summary>
    public partial class SfPdfViewer : SfView, ITouchListener, IThemeElement
    {
#region Event handler

        /// <summary>
        /// Mirrors viewport page changes into this control. Other viewport properties are ignored.
        /// </summary>
        private void OnViewportPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewportManager.CurrentPageNumber))
            {
                // PageNumber is only copied when a viewport manager exists; otherwise the outline
                // and buttons below are updated with the current value.
                if (m_viewportManager != null)
                    this.PageNumber = m_viewportManager!.CurrentPageNumber;
                this.OutlineView?.UpdateOutlineViewPageNumber(this.PageNumber);

                RefreshPageCommandCanExecutes();

                // Enables or disables the desktop previous/next buttons on the UI thread. For 5
                // pages: page 1 gives previous off and next on, page 5 gives next off and previous
                // on, page 3 gives both on. A value outside 1..PageCount matches no branch and
                // leaves the buttons unchanged.
                if (this.TopToolbarDesktop is not null && this.TopToolbarDesktop.PreviousPage is not null && this.TopToolbarDesktop!.NextPage is not null)
                {
                    if(this.PageNumber == 1)
                    {
                        // For a 1-page document only previous is disabled. The PageCount > 1 guard
                        // stops next from being enabled, so it keeps whatever state it had.
                        DispatcherUtils.Dispatch(this, () =>
                        {
                            this.TopToolbarDesktop!.PreviousPage!.IsEnabled = false;
                            if (this.TopToolbarDesktop!.NextPage is not null && this.PageCount > 1)
                            {
                                this.TopToolbarDesktop!.NextPage!.IsEnabled = true;
                            }
                        });
                    }
                    else if (this.PageNumber == this.PageCount)
                    {
                        DispatcherUtils.Dispatch(this, () =>
                        {
                            this.TopToolbarDesktop!.NextPage!.IsEnabled = false;
                            if (this.TopToolbarDesktop!.PreviousPage is not null && this.PageCount > 1)
                            {
                                this.TopToolbarDesktop!.PreviousPage!.IsEnabled = true;
                            }

                        });
                    }
                    else if(this.PageNumber > 1 && this.PageNumber < this.PageCount)
                    {
                        DispatcherUtils.Dispatch(this, () =>
                        {
                            this.TopToolbarDesktop!.PreviousPage!.IsEnabled = true;
                            this.TopToolbarDesktop!.NextPage!.IsEnabled = true;
                        });
                    }
                }

            }
        }

        /// <summary>
        /// Keeps the control's PageCount in step with the document manager's PageCount; other
        /// property changes are ignored.
        /// </summary>
        private void OnDocumentPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PdfDocumentManager.PageCount))
            {
                if (this.m_documentManager != null)
                    this.PageCount = this.m_documentManager!.PageCount;
            }
        }

        /// <summary>
        /// Bindable-property callback that unboxes the new value and forwards it to the instance
        /// overload.
        /// </summary>
        private static void OnPageLayoutModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfPdfViewer pdfViewer)
            {
                pdfViewer.OnPageLayoutModeChanged((PageLayoutMode)newValue);
            }
        }

        /// <summary>
        /// Bindable-property callback that unboxes the new ZoomMode and forwards it to the instance
        /// overload.
        /// </summary>
        private static void OnZoomModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is SfPdfViewer pdfViewer)
                pdfViewer.OnZoomModeChanged((ZoomMode)newValue);
        }

        /// <summary>
        /// Handles a tap on a form field. List boxes and combo boxes open their selection dialogs.
        /// The checks below are separate ifs, so they run after those two.
        /// </summary>
        private void AnnotationsLoader_FormFieldTapped(object? sender, FormFieldEventArgs e)
        {
            if (e.FormField is ListBoxFormField listboxField)
            {
                ShowListBoxDialog(listboxField);
            }
            else if (e.FormField is ComboBoxFormField comboBoxField)
            {
                ShowComboBoxlistDialog(comboBoxField);
            }

            // A button with a destination scrolls to that destination's page index and point.
            if (e.FormField is ButtonFormField buttonFormField && buttonFormField.Destination != null)
            {
                int number = buttonFormField.Destination.PageIndex;
                PointF location = new PointF(buttonFormField.Destination.Location.X, buttonFormField.Destination.Location.Y);
                this.ScrollToLocation(number, location);
            }

            // Only an unsigned signature field gets focus and opens the signature dialog; a signed
            // one does nothing here.
            if (e.FormField is SignatureFormField signatureFormField && signatureFormField.Signature == null)
            {
                signatureFormField.OnFocusChanged(true);
                ShowSignatureDialog(signatureFormField);
            }
        }

        /// <summary>
        /// Handles a tap on a link. Taps are ignored while a sticky note dialog is attached to the
        /// visual tree.
        /// </summary>
        private async void AnnotationsLoader_LinkTapped(object? sender, LinkTappedEventArgs e)
        {
            bool isStickyNoteDialogVisible = this.StickyNoteDialog != null && this.StickyNoteDialog.Parent != null;

            if (e.LinkView != null && !isStickyNoteDialogVisible)
            {
                LinkView linkView = e.LinkView;

                // An empty Uri means a link inside the document. It is followed only when document
                // link navigation is enabled. When that is disabled, the else branch runs, and it
                // acts only on a non-empty Uri, so the tap does nothing.
                if (string.IsNullOrEmpty(linkView.Uri) && this.EnableDocumentLinkNavigation)
                {
                    if (linkView.Destination != null && m_documentManager != null && m_documentManager.PagesBoundsInfo != null)
                    {
                        // The link is tinted for 50 ms before the scroll and reset to transparent
                        // afterwards, so the tap gives visible feedback.
                        linkView.BackgroundColor = Color.FromArgb("#D0BCFF");
                        await Task.Delay(50);
                        // The destination point is scaled by the zoom and the page size
                        // multiplier. The page's top-left bounds are scaled by ZoomFactor alone.
                        var zoomFactor = this.ZoomFactor * m_documentManager.PageSizeMultiplier;
                        double x;
                        double y;
                        var bounds = Rect.Zero;
                        // DestinationPageNumber is 1-based while PagesBoundsInfo keys are 0-based.
                        // A missing key leaves bounds at Rect.Zero, so the point is measured from
                        // the document origin.
                        if (m_documentManager.PagesBoundsInfo.ContainsKey(linkView.DestinationPageNumber - 1))
                        {
                            bounds = m_documentManager.PagesBoundsInfo[linkView.DestinationPageNumber - 1];
                        }

                        var top = bounds.Top * ZoomFactor;

                        var left = bounds.Left * ZoomFactor;

                        // With ZoomFactor 2, multiplier 0.5, destination (100, 200) and page
                        // bounds top 1000, left 0: x = 100, y = 200, and the scroll target is
                        // (100, 2200). Negative coordinates are clamped to 0 first.
                        x = linkView.Destination.Value.X * zoomFactor;
                        y = linkView.Destination.Value.Y * zoomFactor;
                        x = x < 0 ? 0 : x;
                        y = y < 0 ? 0 : y;
                        if (this.PageLayoutMode == PageLayoutMode.Continuous)
                            ScrollToOffset(x + left, y + top);
                        else
                        {
                            // In single page mode only the page is changed; the destination point
                            // within the page is not used.
                            if (this.SinglePageViewContainer is not null)
                                GoToPage(linkView.DestinationPageNumber);
                        }

                        linkView.BackgroundColor = Colors.Transparent;
                    }
                }
                else
                {
                    // Reached when the Uri is set or document navigation is off. A web link is
                    // opened only with hyperlink navigation enabled and a non-empty Uri.
                    if (this.EnableHyperlinkNavigation && !string.IsNullOrEmpty(linkView.Uri))
                    {
                        if (CanInvokeHyperlinkClickedEvent())
                        {
                            // Handlers can set Handled to suppress the built-in dialog. The dialog
                            // is shown with the Uri read back from the event args after the
                            // handlers ran.
                            var eventArgs = new HyperlinkClickedEventArgs(linkView.Uri);
                            this.HyperlinkClicked?.Invoke(this, eventArgs);

                            if (!eventArgs.Handled)
                            {
                                this.ShowHyperlinkDialog(SfPdfViewerResources.GetLocalizedString("OpenWebPage")!, eventArgs.Uri);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the display density on the UI thread once the scroll view loads, then
        /// unsubscribes, so it runs once per subscription.
        /// </summary>
        private void OnScrollViewLoaded(object? sender, EventArgs e)
        {
            DispatcherUtils.Dispatch(this, () => m_density = DeviceDisplay.MainDisplayInfo.Density);

            if (this.ScrollView is not null)
                this.ScrollView.Loaded -= this.OnScrollViewLoaded;
        }

        /// <summary>
        /// Re-renders the pages once a zoom gesture or change has finished.
        /// </summary>
        private void OnZoomChangingCompleted(object? sender, EventArgs e)
        {
            this.DocumentView?.RefreshPages();
        }

        /// <summary>
        /// Unloads and hides the busy indicator before deciding how to report the failure.
        /// </summary>
        private void OnDocumentLoadingFailed(object? sender, DocumentLoadFailedEventArgs? e)
        {
            Unload();
            LoadingIndicator?.CanShowBusy(false);
            // A wrong password while the dialog is open keeps the pending password request and
            // only tells the dialog, so the user can try again.
            if (e is not null && e.Message == "Can't open an encrypted document. The password is invalid." && passwordDialog != null && passwordDialog.IsOpen)
            {
                // handling invalid password
                passwordDialog.NotifyInvalidPassword();
            }
            else
            {
                // Any other failure drops the pending password request and the backup load inputs,
                // so a later submit cannot reload the failed source.
                UnloadPasswordEventArgs();

                ClearBackupLoadInputs();

                // The cancellation message goes through the same notification used when the
                // password dialog is closed or a load is cancelled, rather than the load-failed
                // event.
                if (e is not null && e.Message == "Document loading has been cancelled")
                    this.NotifyDocumentLoadingFailed(null, e.Message);
                else
                    this.InvokeDocumentLoadFailed(e);
            }
        }

        /// <summary>
        /// The dialog is reset and closed on the UI thread, since verification can be reported from
        /// another thread.
        /// </summary>
        private void OnPasswordVerified(object? sender, EventArgs e)
        {
            DispatcherUtils.Dispatch(this, () =>
            {
                passwordDialog?.Reset();
                this.ClosePasswordDialog();
            });
        }

        /// <summary>
        /// Closing the password dialog is treated as cancelling the load and reported with the same
        /// cancellation message as the other cancel paths.
        /// </summary>
        private void PasswordDialog_CloseRequested(object? sender, EventArgs e)
        {
            this.ClosePasswordDialog();
            this.NotifyDocumentLoadingFailed(null, "Document loading has been cancelled");
        }

        /// <summary>
        /// Reloads the source saved by OnPasswordRequested with the typed password and the current
        /// flatten options. Nothing happens if no request is pending.
        /// </summary>
        private void PasswordDialog_OnSubmitted(object? sender, EventArgs e)
        {
            if (m_passwordRequestedEventArgs != null && this.passwordDialog != null)
                this.LoadDocument(m_passwordRequestedEventArgs.DocumentSource, this.passwordDialog.Password, flattenOptions);
        }

#endregion

#region Internal methods

        /// <summary>
        /// Refreshes the page count label's current-page text; a no-op if the label has not been
        /// created yet.
        /// </summary>
        internal void UpdatePageNumberLabel()
        {
            this.PageCountLabelView?.SetPageNumberLabelText(this.PageNumber);
        }

        /// <summary>
        /// Called on the UI thread once page sizes are known. It resets the toolbars and annotation
        /// mode for the new document, and sets the annotations' shared zoom value (static) to this
        /// viewer's zoom, which another viewer may have left changed.
        /// </summary>
        internal void OnDocumentLoaded(DocumentLoadedEventArgs e)
        {
            // The pending password request is cleared because the document has opened.
            this.UnloadPasswordEventArgs();
            AnnotationConstants.ZoomFactor = ZoomFactor;

            if (m_viewportManager != null && ScrollView != null)
            {
                // In single page mode, a queued request to switch to single page mode is carried
                // out once and then reset to Continuous. Otherwise the existing single page
                // container is re-initialized at the viewport's current page.
                if (this.PageLayoutMode == PageLayoutMode.Single)
                {
                    if(m_pageLayoutModeRequest == PageLayoutMode.Single)
                    {
                        this.SwitchToSinglePageViewMode();
                        m_pageLayoutModeRequest = PageLayoutMode.Continuous;
                    }
                    else
                        this.SinglePageViewContainer?.Intialize(m_viewportManager.CurrentPageNumber, false);
                    if(this.SinglePageScrollHeadView != null)
                    {
                        this.SinglePageScrollHeadView?.ChangeScrollHeadX();
                        this.SinglePageScrollHeadView?.CanShow(this.ShowScrollHead);
                    }
                }
                    
                // Without a pending go-to-page or scroll request, the viewport is reset to offset
                // (0, 0) with the current viewport size. If either was pending, both are cleared
                // here: OnDocumentLoadingCompleted runs ExecutePreloadRequests before calling this
                // method.
                if (!m_goToPageRequest.HasValue && !m_scrollToRequest.HasValue)
                {
                    m_viewportManager.UpdateScrollData(0, 0, ScrollView.ViewportWidth, ScrollView.ViewportHeight, false, false);
                }
                else
                {
                    m_goToPageRequest = null;
                    m_scrollToRequest = null;
                }
            }


            this.ScrollHeadView?.CanShow(this.ShowScrollHead);
            this.TopToolbarMobile?.EnableTopToolbarIcons();

            // Undo and redo start hidden for a new document; UpdateUndoRedoButtons shows them
            // after a modification.
            if (this.TopToolbarMobile?.UndoView?.View != null)
                this.TopToolbarMobile.UndoView.View.IsVisible = false;

            if (this.TopToolbarMobile?.RedoView?.View != null)
                this.TopToolbarMobile.RedoView.View.IsVisible = false;

            this.BottomToolbarViewMobile?.EnableBottomToolbarIcons();

            // A new page count label is created hidden, holding the new count and current page,
            // and is later shown by ShowPageCountLabelView.
            this.PageCountLabelView = new PageCountLabelView();
            Children.Add(this.PageCountLabelView);
            this.PageCountLabelView.SetPageCountLabelText(this.PageCount);
            this.PageCountLabelView.SetPageNumberLabelText(this.PageNumber);
            this.PageCountLabelView.IsVisible = false;

            if(this.SliderToolbarViewMobile?.FixedToolbarView != null)
                this.SliderToolbarViewMobile.FixedToolbarView.IsVisible = false;
            
            if (this.ColorToolbarViewMobile != null)
            {
                this.ColorToolbarViewMobile.IsStrokeColorToolbarVisible = false;
                this.ColorToolbarViewMobile.IsFillColorToolbarVisible = false;
            }

            // Any active annotation mode from the previous document is turned off.
            this.AnnotationMode = AnnotationMode.None;

            this.LoadingIndicator?.CanShowBusy(false);

            // If the load was cancelled while it ran, DocumentLoaded is not raised; the document
            // is unloaded and cancellation is reported instead. With no token source, the load
            // counts as not cancelled.
            if (m_cancellationTokenSource == null ||
                !m_cancellationTokenSource.IsCancellationRequested)
            {
                DocumentLoaded?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                Unload();
                this.NotifyDocumentLoadingFailed(null, "Document loading has been cancelled");
            }

            // Applies the current zoom mode to the new page sizes; OnDocumentLoadingCompleted also
            // calls this after dispatching.
            AdjustZoomForZoomMode(this.ZoomMode);

        }

        /// <summary>
        /// Runs only after a modification. On the UI thread it enables undo and disables redo, and
        /// shows each button only if its toolbar item named "Undo" or "Redo" is visible.
        /// </summary>
        private void UpdateUndoRedoButtons()
        {
            if (modificationMade)
            {
                if (TopToolbarMobile?.UndoView?.View != null && TopToolbarMobile?.RedoView?.View != null && TopToolbarMobile.Name != null)
                {
                    DispatcherUtils.Dispatch(this, () =>
                    {
                        var undoItem = Toolbars.GetByName(TopToolbarMobile.Name)?.Items?.GetByName("Undo");
                        if (undoItem != null && undoItem.IsVisible)
                        {
                            TopToolbarMobile.UndoView.View.IsVisible = true;
                        }
                        // Enabling depends only on the item existing, so a hidden undo button is
                        // still enabled.
                        if (undoItem != null)
                        {
                            TopToolbarMobile.UndoView.View.IsEnabled = true;
                        }

                        var redoItem = Toolbars.GetByName(TopToolbarMobile.Name)?.Items?.GetByName("Redo");
                        if (redoItem != null && redoItem.IsVisible)
                        {
                            TopToolbarMobile.RedoView.View.IsVisible = true;
                        }
                        if (redoItem != null)
                        {
                            TopToolbarMobile.RedoView.View.IsEnabled = false;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Each Create method below builds a popup view, adds it as a child and hides it. The
        /// matching Show and Close methods only toggle IsVisible and do nothing before creation.
        /// </summary>
        internal void CreateViewModeListViewDesktop()
        {
            this.ViewModeOptionsDesktop = new ViewModeOptions(this);
            this.Children.Add(this.ViewModeOptionsDesktop);
            this.ViewModeOptionsDesktop.IsVisible = false;
        }

        internal void CloseViewModeListViewDesktop()
        {
            if (ViewModeOptionsDesktop is not null)
                this.ViewModeOptionsDesktop.IsVisible = false;
        }

        internal void CreatePageSizeListView()
        {
            this.PageSizeListView = new PageSizeListView(this);
            this.Children.Add(this.PageSizeListView);
            this.PageSizeListView.IsVisible = false;
        }

        internal void ClosePageSizeListView()
        {
            if (this.PageSizeListView is not null)
                this.PageSizeListView.IsVisible = false;
        }

        internal void CreateFileOperationListView()
        {
            this.FileOperationListView = new FileOperationListView(this);
            this.Children.Add(this.FileOperationListView);
            this.FileOperationListView.IsVisible = false;
        }

        internal void CloseFileOperationListView()
        {
            if (this.FileOperationListView is not null)
                this.FileOperationListView.IsVisible = false;
        }

        internal void CreateColorPalette()
        {
            this.ColorPalette = new ColorPalette(this);
            this.Children.Add(this.ColorPalette);
            this.ColorPalette.IsVisible = false;
        }

        internal void CreateFontSizeListView()
        {
            this.FontSizeListView = new FontSizeListView(this);
            this.Children.Add(this.FontSizeListView);
            this.FontSizeListView.IsVisible = false;
        }

        internal void CloseFontSizeListView()
        {
            if (this.FontSizeListView is not null)
            {
                this.FontSizeListView.IsVisible = false;
            }
        }


        internal void CreateOpacityPalette()
        {
            this.OpacityPalette = new OpacityPalette(this);
            this.Children.Add(this.OpacityPalette);
            this.OpacityPalette.IsVisible = false;
        }

        internal void CreateFreeTextColorPalette()
        {
            this.FreeTextColorPalette = new FreeTextColorPalette(this);
            this.Children.Add(this.FreeTextColorPalette);
            this.FreeTextColorPalette.IsVisible = false;
        }

        internal void CreateThicknessPalette()
        {
            this.ThicknessPalette = new ThicknessPalette(this);
            this.Children.Add(this.ThicknessPalette);
            this.ThicknessPalette.IsVisible = false;
        }

        /// <summary>
        /// Unlike the other lists, this one is not added to Children here.
        /// </summary>
        internal void CreateStickyNoteIconListViewDesktop()
        {
            this.StickyNoteIconListView = new StickyNoteIconListView(this);
            this.StickyNoteIconListView.IsVisible = false;          
        }

        /// <summary>
        /// Created at most once, so the CustomStampCreated handler is attached only once.
        /// </summary>
        internal void CreateCustomStampDialog()
        {
            if (this.CustomStampViewDialog == null)
            {
                this.CustomStampViewDialog = new CustomStampDialog(this);
                
                CustomStampViewDialog.CustomStampCreated += OnCustomStampCreated;
            }
        }

        internal void CloseStickyNoteIconsListViewDesktop()
        {
            if (this.StickyNoteIconListView != null)
                this.StickyNoteIconListView.IsVisible = false;
        }

        internal void ShowColorPalette()
        {
            if (this.ColorPalette is not null)
                this.ColorPalette.IsVisible = true;
        }

        internal void CloseColorPalette()
        {
            if (this.ColorPalette is not null)
                this.ColorPalette.IsVisible = false;
        }

        internal void CloseOpacityPalette()
        {
            if (this.OpacityPalette is not null)
                this.OpacityPalette.IsVisible = false;
        }

     
        internal void CloseFreeTextColorPalette()
        {
            if (this.FreeTextColorPalette is not null)
                this.FreeTextColorPalette.IsVisible = false;
        }

        internal void CloseThicknessPalette()
        {
            if (this.ThicknessPalette is not null)
                this.ThicknessPalette.IsVisible = false;
        }

        internal void CreateStrokeAndFillColorPalette()
        {
            this.StrokeAndFillColorPalette = new StrokeAndFillColorPalette(this);
            this.Children.Add(this.StrokeAndFillColorPalette);
            this.StrokeAndFillColorPalette.IsVisible = false;
        }

        internal void ShowStrokeAndFillColorPalette()
        {
            if (this.StrokeAndFillColorPalette is not null)
                this.StrokeAndFillColorPalette.IsVisible = true;
        }

        internal void CloseStrokeAndFillColorPalette()
        {
            if (this.StrokeAndFillColorPalette is not null)
                this.StrokeAndFillColorPalette.IsVisible = false;
        }

        internal void CreateTextMarkupAnnotationDialog()
        {
            this.TextMarkupAnnotationListView = new TextMarkupAnnotationListView(this);
            this.Children.Add(this.TextMarkupAnnotationListView);
            this.TextMarkupAnnotationListView.IsVisible = false;
        }

        /// <summary>
        /// After the list is shown, DisappearHighlight is called on it.
        /// </summary>
        internal void ShowTextMarkupAnnotationDialog()
        {
            if (this.TextMarkupAnnotationListView is not null)
                this.TextMarkupAnnotationListView.IsVisible = true;
            this.TextMarkupAnnotationListView?.DisappearHighlight();
        }

        internal void HideTextMarkupAnnotationDialog()
        {
            if (this.TextMarkupAnnotationListView is not null)
                this.TextMarkupAnnotationListView.IsVisible = false;
        }

        internal void CreateShapeAnnotationDialog()
        {
            this.ShapeAnnotationListView = new ShapeAnnotationListView(this);
            this.Children.Add(this.ShapeAnnotationListView);
            this.ShapeAnnotationListView.IsVisible = false;
        }

        /// <summary>
        /// After the list is shown, DisappearHighlight is called on it.
        /// </summary>
        internal void ShowShapeAnnotationDialog()
        {
            if (this.ShapeAnnotationListView is not null)
                this.ShapeAnnotationListView.IsVisible = true;
            this.ShapeAnnotationListView?.DisappearHighlight();
        }

        internal void HideShapeAnnotationDialog()
        {
            if (this.ShapeAnnotationListView is not null)
                this.ShapeAnnotationListView.IsVisible = false;
        }

        /// <summary>
        /// The search box and match counter are forced to left-to-right flow whatever the
        /// surrounding flow direction. The dialog calls back into this control through
        /// SearchHelper, and its no-match event is wired to its own notice.
        /// </summary>
        internal void CreateSearchDialog()
        {
            this.SearchDialog = new SearchDialog();
            this.Children.Add(this.SearchDialog);

            if(this.SearchDialog.SearchCount is not null && this.SearchDialog.SearchView is not null)
            {
                this.SearchDialog.SearchView.FlowDirection = Microsoft.Maui.FlowDirection.LeftToRight;
                this.SearchDialog.SearchCount.FlowDirection = FlowDirection.LeftToRight;
            }
           
            this.SearchDialog.IsVisible = false;
            this.SearchDialog.NoMatchesFound += this.SearchDialog_NoMatchesFound;
            this.SearchDialog.SearchHelper = this;
        }

        internal void ShowSearchDialog()
        {
            if (this.SearchDialog is not null)
                this.SearchDialog.IsVisible = true;
        }

        /// <summary>
        /// A tap on the viewer closes the search dialog only when a search has not started; with no
        /// annotations loader it is not closed. Any other caller closes it unconditionally.
        /// </summary>
        internal void CloseSearchDialog(bool isPdfViewerTapped = false)
        {
            if (isPdfViewerTapped)
            {
                if (this.annotationsLoader != null && !this.annotationsLoader.IsSearchStarted)
                    this.SearchDialog?.Close();
            }
            else
                this.SearchDialog?.Close();
        }

        internal void ShowPageCountLabelView()
        {
            if (this.PageCountLabelView is not null)
                this.PageCountLabelView.IsVisible = true;
        }

        internal void HidePageCountLabelView()
        {
            if (this.PageCountLabelView is not null)
                this.PageCountLabelView.IsVisible = false;
        }

        /// <summary>
        /// Hides every stamp-related popup that exists, without removing any of them.
        /// </summary>
        internal void CloseStampDialogs()
        {
            if (CustomStampViewDialog != null)
                CustomStampViewDialog.IsVisible = false;

            if (this.StampContextMenu != null)
                this.StampContextMenu.IsVisible = false;

            if (this.StandardStampListView != null)
                this.StandardStampListView.IsVisible = false;

            if(this.CustomStampListView != null)
                this.CustomStampListView.IsVisible = false;

            if(this.StampMoreOptionLayoutViewDesktop != null)
                this.StampMoreOptionLayoutViewDesktop.IsVisible = false;
        }

        #endregion

#region Private methods

        /// <summary>
        /// Routes the dialog's no-match event back into the dialog so it shows its notice.
        /// </summary>
        private void SearchDialog_NoMatchesFound(object? sender, EventArgs e)
        {
            this.SearchDialog?.NotifyNoMatchesFound();
        }

        /// <summary>
        /// The partial load is unloaded and the busy indicator hidden before the app is asked for a
        /// password.
        /// </summary>
        private void OnPasswordRequested(object? sender, PasswordRequestedEventArgs e)
        {
            this.Unload();
            LoadingIndicator?.CanShowBusy(false);

            // Handlers run before the args are stored. Afterwards, PasswordDialog_OnSubmitted uses
            // the stored args to reload the same source.
            this.PasswordRequested?.Invoke(this, e);
             this.m_passwordRequestedEventArgs = e;
            
            
            if (e != null)
            {
                if (m_documentManager != null)
                    m_documentManager.IsLoadingInProgress = false;

                // Unhandled requests show the built-in dialog on the UI thread. A handled request
                // with a password reloads at once. A handled request without a password leaves the
                // load stopped.
                if (!e.Handled)
                {
                    DispatcherUtils.Dispatch(this, this.ShowPasswordDialog);
                    
                }
                else if (!string.IsNullOrEmpty(e.Password))
                {
                    this.LoadDocument(e.DocumentSource, e.Password, this.flattenOptions);
                }
            }
        }

        /// <summary>
        /// Runs when parsing finishes. It sets the page count and page bounds, then finishes UI
        /// setup on the UI thread.
        /// </summary>
        private void OnDocumentLoadingCompleted(object? sender, DocumentLoadedEventArgs e)
        {
            if (e == null) return;

            if (m_viewportManager != null && m_documentManager != null)
            {
                m_viewportManager.PageCount = e.TotalPagesParsed;

                // Page bounds from the document manager are only copied when the viewport has none
                // yet.
                if (m_viewportManager.PagesBoundsInfo == null)
                    m_viewportManager.PagesBoundsInfo = m_documentManager.PagesBoundsInfo;

                DispatcherUtils.Dispatch(this, () =>
                {
                    // The document view and scroll content are sized to the full document before
                    // the extents are updated.
                    this.DocumentView?.SizeTo(e.DocumentWidth, e.DocumentHeight);
                    this.ScrollView?.UpdateContentSize(e.DocumentWidth, e.DocumentHeight);

                    UpdateExtentDimensions();

                    // The loaded flag is set before queued requests run. Those requests must run
                    // before OnDocumentLoaded, which clears any pending go-to-page or scroll
                    // request.
                    m_isDocumentLoaded = true;
                    ExecutePreloadRequests();
                    annotationsLoader?.GetLoadedCustomBookmarks();

                    PrimaryToolbarToolTipSetting();

                    this.OnDocumentLoaded(e);

                    // The outline gets the document's own bookmarks first and then the custom
                    // ones.
                    if (this.m_documentManager.LoadedDocument != null && this.OutlineView != null)
                    {
                        this.OutlineView.PopulateInitialBookmarks(this.m_documentManager.LoadedDocument.Bookmarks);
                        this.OutlineView.PopulateCustomBookmarks();
                    }

                    // Backup load inputs are cleared only after the whole load has succeeded.
                    this.ClearBackupLoadInputs();
                });
            }

            AdjustZoomForZoomMode(this.ZoomMode);
            m_newDocumentLoad = false;
        }

        /// <summary>
        /// Sets tooltips on the desktop toolbar items matched by exact name. Each text is localized
        /// and falls back to the English name when the resource lookup returns null. Items with
        /// other names get no tooltip.
        /// </summary>
        private void PrimaryToolbarToolTipSetting()
        {
            var toolbars = TopToolbarDesktop?.Items?.toolbarItems;

            if (toolbars is not null)
            {
                foreach (var ToolbarItem in toolbars)
                {
                    if (ToolbarItem is not null && ToolbarItem.View is not null)
                    {

                        if (ToolbarItem.Name == "Undo")
                        {
                            var undoToolTip = SfPdfViewerResources.GetLocalizedString("Undo") ?? "Undo";
                            ToolTipProperties.SetText(ToolbarItem.View, undoToolTip);
                        }
                        else if (ToolbarItem.Name == "Redo")
                        {
                            var redoToolTip = SfPdfViewerResources.GetLocalizedString("Redo") ?? "Redo";
                            ToolTipProperties.SetText(ToolbarItem.View, redoToolTip);
                        }
                        else if (ToolbarItem.Name == "Previous page")
                        {
                            var prevToolTip = SfPdfViewerResources.GetLocalizedString("PreviousPage") ?? "Previous page";
                            ToolTipProperties.SetText(ToolbarItem.View, prevToolTip);
                        }
                        else if (ToolbarItem.Name == "Next page")
                        {
                            var nextToolTip = SfPdfViewerResources.GetLocalizedString("NextPage") ?? "Next page";
                            ToolTipProperties.SetText(ToolbarItem.View, nextToolTip);
                        }
                        else if (ToolbarItem.Name == "Page number entry")
                        {
                            var pageNumberEntryToolTip = SfPdfViewerResources.GetLocalizedString("PageNumberEntry") ?? "Page number entry";
                            ToolTipProperties.SetText(ToolbarItem.View, pageNumberEntryToolTip);
                        }
                        else if (ToolbarItem.Name == "Page count")
                        {
                            var pageCountToolTip = SfPdfViewerResources.GetLocalizedString("PageCount") ?? "Page count";
                            ToolTipProperties.SetText(ToolbarItem.View, pageCountToolTip);
                        }
                        else if (ToolbarItem.Name == "Zoom mode")
                        {
                            var zoomModeToolTip = SfPdfViewerResources.GetLocalizedString("ZoomMode") ?? "Zoom mode";
                            ToolTipProperties.SetText(ToolbarItem.View, zoomModeToolTip);
                        }
                        else if (ToolbarItem.Name == "Annotations")
                        {
                            var annotationsToolTip = SfPdfViewerResources.GetLocalizedString("Annotations") ?? "Annotations";
                            ToolTipProperties.SetText(ToolbarItem.View, annotationsToolTip);
                        }
                        else if (ToolbarItem.Name == "Print")
                        {
                            var printToolTip = SfPdfViewerResources.GetLocalizedString("Print") ?? "Print";
                            ToolTipProperties.SetText(ToolbarItem.View, printToolTip);
                        }
                        else if (ToolbarItem.Name == "Outline")
                        {
                            var outlineToolTip = SfPdfViewerResources.GetLocalizedString("Outline") ?? "Outline";
                            ToolTipProperties.SetText(ToolbarItem.View, outlineToolTip);
                        }
                        else if (ToolbarItem.Name == "Search")
                        {
                            var searchToolTip = SfPdfViewerResources.GetLocalizedString("Search") ?? "Search";
                            ToolTipProperties.SetText(ToolbarItem.View, searchToolTip);
                        }
                        else if (ToolbarItem.Name == "Page layout mode")
                        {
                            var pageLayoutToolTip = SfPdfViewerResources.GetLocalizedString("PageLayoutMode") ?? "Page layout mode";
                            ToolTipProperties.SetText(ToolbarItem.View, pageLayoutToolTip);
                        }
                    }
                }
            }
        }

#endregion
   }
}
