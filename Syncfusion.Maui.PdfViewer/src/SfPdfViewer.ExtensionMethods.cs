/*
 * Extends the viewer with theme resource binding, dialog display and removal, document outline
 * building, and switching between the continuous scroll layout and the single-page layout. Dialogs
 * are hosted either in the viewer's own children or in the mobile scroll grid. Each show and close
 * goes through OnDialogVisibilityChange, which keeps the shared open-dialog flag, the document
 * view's accessibility and form-field focus in step. Close operations are dispatched, so the
 * removal happens after the call returns. A layout switch swaps which content view and which
 * scroll head sit in the mobile grid, moves selection and search wiring to the active view, and
 * replays existing search results so highlights carry over.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Themes;
using Syncfusion.Pdf.Interactive;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Provides extension methods for Pdf viewer. 
    /// </summary>
    public partial class SfPdfViewer : IThemeElement
    {
        #region Interface members

        /// <inheritdoc/>
        void IThemeElement.OnControlThemeChanged(string oldTheme, string newTheme)
        {
            // Each property is bound to a named theme resource rather than given a fixed value, so
            // later changes to the resource dictionary reach the control without another call.
            // Several properties share one key; for example, the four separator-related properties
            // all use SfPdfViewerSeparatorColor.
            this.SetDynamicResource(ControlBackgroundColorProperty, "SfPdfViewerControlBackgroundColor");
            this.SetDynamicResource(ToolbarDesktopBackgroundColorProperty, "SfPdfViewerToolbarBackgroundColor");
            this.SetDynamicResource(ToolbarDesktopTextColorProperty, "SfPdfViewerToolbarTextColor");
            this.SetDynamicResource(PrimaryToolbarViewDesktopEntryViewBackgroundColorProperty, "SfPdfViewerPageNumberEntryViewBackgroundColor");
            this.SetDynamicResource(PrimaryToolbarViewDesktopEntryViewTextColorProperty, "SfPdfViewerPageNumberEntryViewTextColor");
            this.SetDynamicResource(PrimaryToolbarViewDesktopEntryViewFocusedColorProperty, "SfPdfViewerPageNumberEntryViewFocusedStrokeColor");
            this.SetDynamicResource(PrimaryToolbarViewDesktopEntryViewUnFocusedColorProperty, "SfPdfViewerPageNumberEntryViewUnFocusedStrokeColor");
            this.SetDynamicResource(PrimaryToolbarViewDesktopSeparatorColorProperty, "SfPdfViewerSeparatorColor");
            this.SetDynamicResource(StampContextMenuSeparatorColorProperty, "SfPdfViewerSeparatorColor");
            this.SetDynamicResource(PrimaryToolbarViewEntryViewStrokeColorProperty, "SfPdfViewerPageNumberEntryViewUnFocusedStrokeColor");
            this.SetDynamicResource(DesktopToolbarStrokeSliderActiveFillColorProperty, "SfPdfViewerSliderTrackStyleActiveFillColor");
            this.SetDynamicResource(DesktopToolbarStrokeSliderInActiveFillColorProperty, "SfPdfViewerSliderTrackStyleInActiveFillColor");
            this.SetDynamicResource(DesktopToolbarStrokeSliderThumbStyleColorProperty, "SfPdfViewerSliderThumbStyleColor");
            this.SetDynamicResource(DesktopToolbarStrokeSliderThumbOverlayStyleColorProperty, "SfPdfViewerSliderThumbOverlayStyleColor");
            this.SetDynamicResource(DesktopToolbarIconIsPressedColorProperty, "SfPdfViewerToolbarIconIsPressedColor");
            this.SetDynamicResource(DesktopToolbarIconIsHoveredColorProperty, "SfPdfViewerToolbarIconIsHoveredColor");
            this.SetDynamicResource(StampContextMenuBackgroundColorProperty, "SfPdfViewerStampContextMenuBackgroundColor");
            this.SetDynamicResource(StampContextMenuIsPressedColorProperty, "SfPdfViewerStampContextMenuItemIsPressedColor");
            this.SetDynamicResource(StampContextMenuIsHoveredColorProperty, "SfPdfViewerStampContextMenuItemIsHoveredColor");
            this.SetDynamicResource(MobileToolbarIconIsPressedColorProperty, "SfPdfViewerToolbarIconIsPressedColor");
            this.SetDynamicResource(MobileToolbarIconIsHoveredColorProperty, "SfPdfViewerToolbarIconIsHoveredColor");
            this.SetDynamicResource(MobileToolbarBackgroundColorProperty, "SfPdfViewerToolbarBackgroundColor");
            this.SetDynamicResource(MobileToolbarTextColorProperty, "SfPdfViewerToolbarTextColor");
            this.SetDynamicResource(MobileToolbarSliderActiveFillColorProperty, "SfPdfViewerSliderTrackStyleActiveFillColor");
            this.SetDynamicResource(MobileToolbarSliderInActiveFillColorProperty, "SfPdfViewerSliderTrackStyleInActiveFillColor");
            this.SetDynamicResource(MobileToolbarSliderThumbStyleColorProperty, "SfPdfViewerSliderThumbStyleColor");
            this.SetDynamicResource(PageLayoutModeSelectionColorProperty, "SfPdfViewerPageLayoutModeSelectionColor");
            this.SetDynamicResource(MobileSearchBusyIndicatorColorProperty, "SfPdfViewerSearchDialogSearchBusyIndicatorColor");
            this.SetDynamicResource(MobileSeparatorColorProperty, "SfPdfViewerSeparatorColor");
            this.SetDynamicResource(ToastBackgroundColorProperty, "SfPdfViewerToastBackgroundColor");
            this.SetDynamicResource(ToastTextColorProperty, "SfPdfViewerToastTextColor");
            this.SetDynamicResource(ScrollableIndicatorColorProperty, "SfPdfViewerScrollableIndicatorColor");
            this.SetDynamicResource(ToolbarBorderColorProperty, "SfPdfViewerSeparatorColor");
        }

        /// <inheritdoc/>
        void IThemeElement.OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        #endregion

        #region Private methods      

        /// <summary>
        /// Updates the extent dimensions of the PDF document view when the size of the ScrollView changes.
        /// </summary>
        private void UpdateExtentDimensions()
        {
            // ExtentSize is nullable, and without a value the previous extents are kept. Flooring
            // drops fractional units, so an extent width of 812.7 becomes 812.
            if (ScrollView is not null && ScrollView.ExtentSize.HasValue)
            {
                ExtentWidth = Math.Floor(ScrollView.ExtentSize.Value.Width);
                ExtentHeight = Math.Floor(ScrollView.ExtentSize.Value.Height);
            }
        }

        /// <summary>
        /// Invoke documentloaf failed event when loading fails.
        /// </summary>
        /// <param name="e">The reason for the failure.</param>
        private void InvokeDocumentLoadFailed(DocumentLoadFailedEventArgs e)
        {
            // Subscribers run first and can set Handled to true to suppress the built-in error
            // dialog shown below.
            DocumentLoadFailed?.Invoke(this, e);
            if (e is not null && !e.Handled)
            {
                // Showing the dialog is queued on the dispatcher rather than done inside the event
                // invocation.
                DispatcherUtils.Dispatch(this, () =>
                {
                    // These two specific parser messages are replaced with the localized generic
                    // load-failure text; any other message is shown as it is.
                    if (e.Message == "Invalid cross reference table." || e.Message == "The value of the key 'Parent' is incorrect or missing.")
                        ShowMessageDialog(SfPdfViewerResources.GetLocalizedString("Error"), SfPdfViewerResources.GetLocalizedString("DocumentLoadFailed"));
                    else
                        ShowMessageDialog(SfPdfViewerResources.GetLocalizedString("Error"), e.Message);
                });
            }
        }

        /// <summary>
        /// Populate the document outlines.
        /// </summary>
        internal void PopulateDocumentOutline(PdfBookmarkBase bookmarkBase)
        {
            // A new collection replaces any previous outline, so repeated calls do not pile up
            // entries. The loop wraps bookmarkBase[0] through bookmarkBase[Count-1] in
            // OutlineElement objects in order, and a Count of zero leaves the collection empty.
            documentOutline = new ObservableCollection<OutlineElement>();
            for (int i = 0; i < bookmarkBase.Count; i++)
            {
                PdfBookmark tempItem = bookmarkBase[i];
                OutlineElement outline = new OutlineElement(tempItem);
                documentOutline?.Add(outline);
            }
        }

        /// <summary>
        /// Called when a dialog’s visibility changes to notify the application of the state change.
        /// </summary>
        /// <param name="isOpening">Indicates whether the dialog is being opened (true) or closed (false).</param>
        private void OnDialogVisibilityChange(bool isOpening)
        {
            // The flag is set through the type name, so its value is shared across dialogs rather
            // than held per viewer.
            DialogBase.IsAnyDialogOpen = isOpening;

            // While a dialog is open, the document view is taken out of the accessibility tree so
            // assistive navigation stays on the dialog. Closing the dialog puts it back.
            if (DocumentView is not null)
                AutomationProperties.SetIsInAccessibleTree(DocumentView, !isOpening);

            // Form fields lose focus on both opening and closing, so no field keeps input behind
            // the dialog.
            UnfocusFormFields();
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="dialog">The message dialog.</param>
        internal void ShowDialog(DialogBase? dialog)
        {
            // A dialog that is already open is skipped, so the visibility change and the Add
            // happen only once per opening.
            if (dialog is not null && !dialog.IsOpen)
            {
                OnDialogVisibilityChange(true);
                Children.Add(dialog);
            }
        }

        /// <summary>
        /// Shows the combo box dialog.
        /// </summary>
        /// <param name="dialog">The combo box dialog.</param>
        private void ShowDialog(ComboBoxFormFieldListDialog? dialog)
        {
            // Unlike the DialogBase overload, this form-field dialog has no IsOpen check and is
            // hosted in the mobile scroll grid, not in the viewer's own children. If
            // ScrollViewGridMobile is null, the visibility state still changes even though nothing
            // is added.
            if (dialog is not null)
            {
                OnDialogVisibilityChange(true);
                ScrollViewGridMobile?.Children.Add(dialog);
            }
        }

        /// <summary>
        /// Shows the list box dialog.
        /// </summary>
        /// <param name="dialog">The list box dialog.</param>
        private void ShowDialog(ListBoxFormFieldListDialog? dialog)
        {
            // Follows the same pattern as the combo box overload: it is hosted in the mobile
            // scroll grid and has no open check.
            if (dialog is not null)
            {
                OnDialogVisibilityChange(true);
                ScrollViewGridMobile?.Children.Add(dialog);
            }
        }

        /// <summary>
        /// Shows the signature pad dialog.
        /// </summary>
        /// <param name="dialog">The signature dialog.</param>
        private void ShowDialog(SignaturePadDialog? dialog)
        {
            // The signature pad is also hosted in the mobile grid. The visibility state is flagged
            // before the grid add, and the add is skipped when the grid is null.
            if (dialog is not null)
            {
                OnDialogVisibilityChange(true);
                ScrollViewGridMobile?.Children.Add(dialog);
            }
        }

        /// <summary>
        /// Shows the stickynote dialog.
        /// </summary>
        /// <param name="dialog">The stickynote dialog.</param>
        private void ShowDialog(StickyNoteDialog? dialog)
        {
            // Sticky note dialogs are checked for IsOpen and added to the viewer's own children,
            // like the DialogBase overload.
            if (dialog is not null && !dialog.IsOpen)
            {
                OnDialogVisibilityChange(true);
                Children.Add(dialog);
            }
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        /// <param name="dialog">The message dialog.</param>
        internal void CloseDialog(DialogBase? dialog)
        {
            // The removal is queued on the dispatcher, so the dialog is still in Children when
            // this method returns. The IsOpen check is evaluated when the queued action runs, not
            // at call time.
            DispatcherUtils.Dispatch(this, () =>
            {
                if (dialog is not null && dialog.IsOpen)
                {
                    Children.Remove(dialog);
                    OnDialogVisibilityChange(false);
                }
            });
        }

        /// <summary>
        /// Closes the comboBox dialog.
        /// </summary>
        /// <param name="dialog">The combo box dialog.</param>
        private void CloseDialog(ComboBoxFormFieldListDialog? dialog)
        {
            // The queued action works on the dialog reference captured when this method is called.
            // If comboBoxFormFieldListDialog is reassigned afterwards, that does not change which
            // dialog is removed.
            DispatcherUtils.Dispatch(this, () =>
            {
                if (dialog is not null)
                {
                    ScrollViewGridMobile?.Children.Remove(dialog);
                    OnDialogVisibilityChange(false);
                }
            });
        }

        /// <summary>
        /// Closes the list box dialog.
        /// </summary>
        /// <param name="dialog">The list box dialog.</param>
        private void CloseDialog(ListBoxFormFieldListDialog? dialog)
        {
            // Mirrors the combo box close: the captured reference is removed from the mobile grid
            // on the dispatcher, and then the visibility state is reset.
            DispatcherUtils.Dispatch(this, () =>
            {
                if (dialog is not null)
                {
                    ScrollViewGridMobile?.Children.Remove(dialog);
                    OnDialogVisibilityChange(false);
                }
            });
        }

        /// <summary>
        /// Closes the signature pad dialog.
        /// </summary>
        /// <param name="dialog">The signature dialog.</param>
        private void CloseDialog(SignaturePadDialog? dialog)
        {
            // Same dispatched removal from the mobile grid as the other form-field dialogs, with
            // the null check done when the action runs.
            DispatcherUtils.Dispatch(this, () =>
            {
                if (dialog is not null)
                {
                    ScrollViewGridMobile?.Children.Remove(dialog);
                    OnDialogVisibilityChange(false);
                }
            });
        }

        /// <summary>
        /// Closes the sticky note dialog.
        /// </summary>
        /// <param name="dialog">The stickynote dialog.</param>
        private void CloseDialog(StickyNoteDialog? dialog, bool keepAnnotationSelected = false)
        {
            // Focus and selection cleanup runs immediately, before the dispatched removal, so the
            // sticky note loses focus even when the dialog is not open.
            focusedStickyNote?.Unfocus();
            focusedStickyNote = null;
            // Pass keepAnnotationSelected as true to close the note while keeping its annotation
            // selected; by default the current selection is cleared.
            if (!keepAnnotationSelected && SelectedAnnotation is not null)
                DeselectAnnotation(SelectedAnnotation);

            DispatcherUtils.Dispatch(this, () =>
            {
                if (dialog is not null && dialog.IsOpen)
                {
                    // The disappearing notification is raised while the dialog is still attached,
                    // before it leaves Children.
                    OnStickyNoteModalViewDisappearing(EventArgs.Empty);
                    Children.Remove(dialog);
                    Children.Remove(dialog);
                    OnDialogVisibilityChange(false);
                }
            });
        }

        /// <summary>
        /// Create the message dialog.
        /// </summary>
        private void CreateMessageDialog()
        {
            // Each call builds a new dialog. Theme settings are assigned first, then button
            // styling is applied, then the close event is routed to MessageDialog_CloseRequested,
            // which calls CloseDialog with the current messageDialog.
            this.messageDialog = new MessageDialog();
            this.messageDialog.MessageDialogSettings = new MessageDialogThemeSettings();
            this.messageDialog.ApplyStyleForButtons();
            this.messageDialog.CloseRequested += MessageDialog_CloseRequested;
        }

        /// <summary>
        /// Create the page navigation error dialog.
        /// </summary>
        private void CreatePageNavigationErrorDialog()
        {
            // Unlike the message dialog, this dialog is created only once. The null guard also
            // prevents the close handler from being subscribed more than once.
            if (pageNavigationErrorMessage is null)
            {
                this.pageNavigationErrorMessage = new PageNavigationErrorDialog();
                this.pageNavigationErrorMessage.MessageDialogSettings = new MessageDialogThemeSettings();
                this.pageNavigationErrorMessage.ApplyStyleForButtons();
                this.pageNavigationErrorMessage.CloseRequested += PageNavigationErrorMessageDialog_CloseRequested;
            }
        }

        /// <summary>
        /// Each call creates a new list box dialog, passing the viewer's Height as it is at
        /// creation time, and subscribes the handler that closes it.
        /// </summary>
        private void CreateListBoxDialog(ListBoxFormField listBoxField)
        {
            this.listBoxFormFieldListDialog = new ListBoxFormFieldListDialog(listBoxField, this.Height);
            this.listBoxFormFieldListDialog.CloseRequested += ListBoxItemMobile_CloseRequested;
        }

        /// <summary>
        /// Same as the list box creation: a new dialog gets the current Height, and its close
        /// request is routed to the combo box close handler.
        /// </summary>
        private void CreateComboBoxListDialog(ComboBoxFormField comboBoxField)
        {
            this.comboBoxFormFieldListDialog = new ComboBoxFormFieldListDialog(comboBoxField, this.Height);
            this.comboBoxFormFieldListDialog.CloseRequested += ComboBoxItemMobile_CloseRequested;
        }
        #endregion

        #region Mode change INternal implementation

        /// <summary>
        /// Switch to Continuous page view mode.
        /// </summary>
        internal void SwitchToContinousPageViewMode()
        {
            // Does nothing unless both the viewport manager and the document view exist.
            if (m_viewportManager is not null && DocumentView is not null)
            {
                m_viewportManager.IsSinglePageView = false;
                // The zoom mode is captured before the zoom reset below and reapplied after the
                // page is rendered, so a non-default mode carries over to the continuous layout.
                ZoomMode zoomMode = ZoomMode.Default;
                if (ZoomMode != ZoomMode.Default)
                    zoomMode = ZoomMode;
                // The zoom data is reset to 1, and the viewer's ZoomFactor is read back from the
                // manager so both agree before the scroll view's zoom is compared with them.
                m_viewportManager.UpdateZoomData(1);
                this.ZoomFactor = m_viewportManager.ZoomFactor;
                m_viewportManager.CurrentPageNumber = this.PageNumber;
                // ZoomTo is called only when the scroll view's zoom differs, which avoids a
                // redundant zoom.
                if (ScrollView is not null && ScrollView.ZoomFactor != this.ZoomFactor)
                {
                    this.ZoomTo(this.ZoomFactor);
                }

                // Any text selection is cleared before the views are swapped.
                m_textInfoManager?.ClearSelectionInfo();
                DocumentView.RemoveTextSelection();
                // The scroll view goes back into the grid before the current page is rendered.
                // Selection events are then wired to DocumentView and unwired from the single-page
                // container, so only the visible layout responds.
                this.AddExistingScrollView();
                this.RenderCurrentPage();
                if (zoomMode != ZoomMode.Default)
                    ZoomMode = zoomMode;
                DocumentView?.WireSelectionEvents();
                SinglePageViewContainer?.UnwireSelectionAndTextSearchEvents();
                PreserveSearchedTextInContinousLayout();
            }
        }

        /// <summary>
        /// Adding Existing scroll view.
        /// </summary>
        private void AddExistingScrollView()
        {
            // The container is removed and the scroll view re-added only when all three views
            // exist. The single-page container object itself is kept, so a later switch back can
            // reuse it.
            if (this.SinglePageViewContainer != null && this.ScrollView != null && this.DocumentView != null)
            {
                this.ScrollViewGridMobile?.Children?.Remove(this.SinglePageViewContainer);
                this.ScrollViewGridMobile?.Children?.Add(this.ScrollView);
                this.UnLoadAndReloadScrollView();
                if (this.SinglePageScrollHeadView != null)
                    this.ScrollViewGridMobile?.Children?.Remove(this.SinglePageScrollHeadView);
                // The scroll heads are swapped the same way as the content views, and the
                // continuous head's visibility follows ShowScrollHead.
                if (this.ScrollHeadView != null)
                    this.ScrollViewGridMobile?.Children?.Add(this.ScrollHeadView);
                this.ScrollHeadView?.CanShow(ShowScrollHead);
            }
        }

        /// <summary>
        /// To unload and reload scrollview on document view.
        /// </summary>
        private void UnLoadAndReloadScrollView()
        {
            // The document view is unloaded first and then resized on the dispatcher to the
            // document size. Without a document manager the size stays 0 by 0.
            this.DocumentView?.Unload();
            Microsoft.Maui.Graphics.Size documentSize = new Microsoft.Maui.Graphics.Size();
            if (m_documentManager != null)
                documentSize = m_documentManager.GetDocumentSize();

            DispatcherUtils.Dispatch(this, () =>
            {
                this.DocumentView?.SizeTo(documentSize.Width, documentSize.Height);
                this.ScrollView?.UpdateContentSize(documentSize.Width, documentSize.Height);
                // The extents are refreshed after the content size update, so they match the new
                // size.
                UpdateExtentDimensions();
            });
        }

        /// <summary>
        /// To render current page.
        /// </summary>
        private void RenderCurrentPage()
        {
            if (m_viewportManager != null)
            {
                // A PageNumber of 0 is not a usable target, so navigation goes to page 1 instead.
                // For example, 0 goes to page 1 and 5 stays at page 5.
                if (PageNumber == 0)
                    this.GoToPage(this.PageNumber + 1);
                else
                    this.GoToPage(this.PageNumber);

                // Re-subscribes the scroll handler that AddSinglePageViewContainer removed when
                // single-page mode was entered.
                if (this.ScrollView != null)
                    this.ScrollView.ScrollChanged += this.ScrollView.OnScrollChanged;
            }
        }

        /// <summary>
        /// To preserve searched text.
        /// </summary>
        private void PreserveSearchedTextInContinousLayout()
        {
            // The search manager is handed to the document view. If results exist, matching text
            // is refreshed and each page is told its content was rendered, so highlights made in
            // the single-page layout show again.
            if (m_textSearchManager is not null)
            {
                DocumentView?.AssignTextSearchManager(m_textSearchManager);
                if (m_textSearchManager.SearchResults is not null)
                {
                    DocumentView?.InvokeMatchingTextChanged();
                    // The condition uses DocumentView?, so a null view makes the comparison false
                    // and ends the loop. Only PdfPageView children are notified.
                    for (int i = 0; i < DocumentView?.Children.Count; i++)
                    {
                        if (DocumentView.Children[i] is PdfPageView child)
                        {
                            child.InvokeContentRendered();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// To trigger events.
        /// </summary>
        private void TriggerEvents()
        {
            // Subscribes OnScrollViewTapped to the presented content of each page slot, skipping
            // null slots and null content. It is called only on the branch that first creates the
            // container.
            if (this.SinglePageViewContainer != null)
            {
                for (int i = 0; i < this.SinglePageViewContainer.Pages.Length; i++)
                {
                    SinglePageScrollView scrollView = this.SinglePageViewContainer.Pages[i];
                    if (scrollView != null)
                    {
                        if (scrollView.PresentedContent != null)
                        {
                            scrollView.PresentedContent.Tapped += OnScrollViewTapped;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Switch to single page view mode.
        /// </summary>
        private void SwitchToSinglePageViewMode()
        {
            // Three cases. The first switch after load, with no container yet, creates, wires and
            // activates one. A later switch reuses the existing container. Otherwise the request
            // is stored in m_pageLayoutModeRequest.
            if (m_isControlLoaded && this.ScrollView != null && this.DocumentView != null && this.SinglePageViewContainer == null)
            {
                m_textInfoManager?.ClearSelectionInfo();
                DocumentView.RemoveTextSelection();
                AddSinglePageViewContainer();
                TriggerEvents();
                AddScrollHeadForSinglePageLayout();
                // The new container receives the viewport, document and text managers and is
                // activated before pages are requested from it.
                InitiateSinglePage();
                RequestPagesAndRenderContent();
            }
            else if (this.SinglePageViewContainer != null && this.m_viewportManager != null)
            {
                // When the container is reused, the viewport manager is switched to single-page
                // mode here.
                this.m_viewportManager.IsSinglePageView = true;
                AddSinglePageViewContainer();
                AddScrollHeadForSinglePageLayout();
                RequestPagesAndRenderContent();
            }
            else
            {
                this.m_pageLayoutModeRequest = PageLayoutMode.Single;
            }

            // These lines run in every branch, including the deferred one, where the
            // null-conditional calls skip any view that is missing.
            SinglePageScrollHeadView?.ChangeScrollHeadX();
            DocumentView?.UnwireSelectionAndTextSearchEvents();
            this.SinglePageViewContainer?.WireSelectionEvents();
            PreserveSearchedTextInSinglePageLayout();

        }

        /// <summary>
        /// To Request pages and Render content.
        /// </summary>
        private void RequestPagesAndRenderContent()
        {
            if (m_viewportManager != null)
            {
                // The scroll data starts at offset 0,0. The scroll view's viewport size is used
                // when it exists; otherwise the single-page reset is used. The container is then
                // initialized at the viewport manager's current page.
                if (this.ScrollView != null)
                    this.m_viewportManager.UpdateScrollData(0, 0, this.ScrollView.ViewportWidth, this.ScrollView.ViewportHeight, false, false);
                else
                    this.m_viewportManager.SetScrollDataForSinglePageView(0.0, 0.0);
                this.SinglePageViewContainer?.Intialize(m_viewportManager.CurrentPageNumber, false);
            }
        }

        /// <summary>
        /// To Preserve Searched Text.
        /// </summary>
        private void PreserveSearchedTextInSinglePageLayout()
        {
            // Mirrors the continuous-layout version, but targets the single-page container.
            if (m_textSearchManager is not null)
            {
                this.SinglePageViewContainer?.AssignTextSearchManager(m_textSearchManager);
                if (m_textSearchManager.SearchResults is not null)
                {
                    this.SinglePageViewContainer?.InvokeMatchingTextChanged();
                    // Each page slot is a SinglePageScrollView. Only slots whose Content is a
                    // PdfPageView are told to re-render, and a null container ends the loop at
                    // once.
                    for (int i = 0; i < this.SinglePageViewContainer?.Pages.Length; i++)
                    {
                        PdfPageView? child;
                        SinglePageScrollView child1 = this.SinglePageViewContainer.Pages[i];
                        if (child1 is not null)
                        {
                            child = child1.Content as PdfPageView;
                            if (child is not null)
                                child.InvokeContentRendered();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// To Add Scroll head.
        /// </summary>
        private void AddScrollHeadForSinglePageLayout()
        {
            // The continuous head is removed before the single-page head is added. The single-page
            // head is created on first use and reused after that.
            if (this.ScrollHeadView != null)
                ScrollViewGridMobile?.Remove(this.ScrollHeadView);

            if (this.SinglePageScrollHeadView == null)
            {
                SinglePageScrollHeadView = CreateScrollHeadView();
                ScrollViewGridMobile?.Children?.Add(SinglePageScrollHeadView);
            }
            else
                ScrollViewGridMobile?.Children?.Add(SinglePageScrollHeadView);

            SinglePageScrollHeadView?.CanShow(ShowScrollHead);
        }

        /// <summary>
        /// To add single page view container.
        /// </summary>
        private void AddSinglePageViewContainer()
        {
            // The scroll handler is detached before the scroll view leaves the grid, and
            // RenderCurrentPage re-attaches it on the way back. When first built, the container
            // takes the scroll view's current width and height and the viewer's zoom limits.
            if (this.ScrollView != null)
            {
                this.ScrollView.ScrollChanged -= this.ScrollView.OnScrollChanged;
                ScrollViewGridMobile?.Children?.Remove(this.ScrollView);
                if (this.SinglePageViewContainer == null)
                {
                    this.SinglePageViewContainer = new SinglePageViewContainer(this.ScrollView.Width, this.ScrollView.Height, this.MinZoomFactor, this.MaxZoomFactor, this);
                    ScrollViewGridMobile?.Children?.Add(this.SinglePageViewContainer);
                }
                else
                    ScrollViewGridMobile?.Children?.Add(this.SinglePageViewContainer);
                this.WirePanZoomListernerOnTouch();
            }
        }

        /// <summary>
        /// To wire pan zoom listerner.
        /// </summary>
        private void WirePanZoomListernerOnTouch()
        {
        }

        /// <summary>
        /// To initiate single page.
        /// </summary>
        private void InitiateSinglePage()
        {
            // Requires both the container and the document view. The managers are assigned before
            // Activate is called.
            if (this.SinglePageViewContainer != null && this.DocumentView != null)
            {
                this.SinglePageViewContainer.AssignViewportManager(m_viewportManager);
                this.SinglePageViewContainer.AssignDocumentManager(m_documentManager);
                this.SinglePageViewContainer?.AssignTextInfoManager(m_textInfoManager);
                this.SinglePageViewContainer?.Activate();
            }
        }

        #endregion

        #region EventHandling
        /// <summary>
        /// Each close handler passes the current dialog field to the CloseDialog overload that
        /// matches its type.
        /// </summary>
        private void ComboBoxItemMobile_CloseRequested(object? sender, EventArgs e) => this.CloseDialog(this.comboBoxFormFieldListDialog);

        private void MessageDialog_CloseRequested(object? sender, EventArgs e) => this.CloseDialog(this.messageDialog);

        private void PageNavigationErrorMessageDialog_CloseRequested(object? sender, EventArgs e) => this.CloseDialog(this.pageNavigationErrorMessage);

        private void ListBoxItemMobile_CloseRequested(object? sender, EventArgs e) => this.CloseDialog(this.listBoxFormFieldListDialog);

        /// <summary>
        /// Create a interactive drag and zoom scrollview.
        /// </summary>
        private SfInteractiveScrollViewExt CreateScrollView()
        {
            // The new scroll view takes the viewer's minimum and maximum zoom factors.
            var scrollView = new SfInteractiveScrollViewExt()
            {
                MinZoomFactor = this.MinZoomFactor,
                MaxZoomFactor = this.MaxZoomFactor,
            };

            // The viewer's VerticalOffset and HorizontalOffset are bound to the scroll view's
            // ScrollY and ScrollX, so scrolling is reflected on the viewer.
            var verticalScroll = new Binding("ScrollY", BindingMode.Default, source: scrollView);
            this.SetBinding(VerticalOffsetProperty, verticalScroll);

            var horizontalScroll = new Binding("ScrollX", BindingMode.Default, source: scrollView);
            this.SetBinding(HorizontalOffsetProperty, horizontalScroll);

            // Here the direction is reversed: the scroll view's background follows the viewer's
            // BackgroundColor.
            var binding = new Binding("BackgroundColor", BindingMode.Default, source: this);
            scrollView.SetBinding(VisualElement.BackgroundColorProperty, binding);

            // Places the scroll view at the origin with automatic width and height when its parent
            // is an AbsoluteLayout.
            AbsoluteLayout.SetLayoutBounds(scrollView, new Microsoft.Maui.Graphics.Rect(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            return scrollView;
        }
        #endregion
    }
}
