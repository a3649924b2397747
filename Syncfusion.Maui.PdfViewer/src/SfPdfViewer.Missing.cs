using System.ComponentModel;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Maui.Core.Internals;
using PointerEventArgs = Syncfusion.Maui.Core.Internals.PointerEventArgs;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Members of the viewer the other parts call: loading and unloading, navigation, zoom modes, undo and redo,
    /// the dialogs, toasts and toolbars, and the handlers of the annotation loader and signature overlay.
    /// </summary>
    public partial class SfPdfViewer
    {
        /// <summary>Adds a text markup annotation over the selected text lines (the mobile part implements it).</summary>
        partial void AddTextMarkupAnnotation(List<Rect> lineBounds, Rect boundingBox, int pageNumber, TextMarkupAnnotationType annotationType, Color color, float opacity);

        #region Loading and unloading

        /// <summary>Loads a PDF from a stream (synchronously).</summary>
        public void LoadDocument(Stream documentStream, string password = null, FlattenOptions? flattenOptions = null)
        {
            BackupLoadInputs(documentStream, password, flattenOptions, null, false);
            if (!m_isControlLoaded)
                return;
            CheckReadyToLoad(password);
            m_documentManager?.LoadNewDocument(documentStream, password, flattenOptions ?? FlattenOptions.None, ScrollView?.ViewportWidth);
        }

        /// <summary>Loads a PDF from bytes (synchronously).</summary>
        public void LoadDocument(byte[] documentBytes, string password = null, FlattenOptions? flattenOptions = null)
        {
            BackupLoadInputs(documentBytes, password, flattenOptions, null, false);
            if (!m_isControlLoaded)
                return;
            CheckReadyToLoad(password);
            m_documentManager?.LoadNewDocument(documentBytes, password, flattenOptions ?? FlattenOptions.None, ScrollView?.ViewportWidth);
        }

        /// <summary>Loads a PDF from a stream on a background task; the cancellation token source can stop it.</summary>
        public async Task LoadDocumentAsync(Stream documentStream, string password = null, FlattenOptions? flattenOptions = null, CancellationTokenSource cancellationTokenSource = null)
        {
            BackupLoadInputs(documentStream, password, flattenOptions, cancellationTokenSource, true);
            if (!m_isControlLoaded)
                return;
            CheckReadyToLoad(password);
            double? screenSpace = ScrollView?.ViewportWidth;
            var manager = m_documentManager;
            if (manager != null)
                await Task.Run(() => manager.LoadNewDocument(documentStream, password, flattenOptions ?? FlattenOptions.None, screenSpace));
        }

        /// <summary>Loads a PDF from bytes on a background task; the cancellation token source can stop it.</summary>
        public async Task LoadDocumentAsync(byte[] documentBytes, string password = null, FlattenOptions? flattenOptions = null, CancellationTokenSource cancellationTokenSource = null)
        {
            BackupLoadInputs(documentBytes, password, flattenOptions, cancellationTokenSource, true);
            if (!m_isControlLoaded)
                return;
            CheckReadyToLoad(password);
            double? screenSpace = ScrollView?.ViewportWidth;
            var manager = m_documentManager;
            if (manager != null)
                await Task.Run(() => manager.LoadNewDocument(documentBytes, password, flattenOptions ?? FlattenOptions.None, screenSpace));
        }

        /// <summary>Closes the loaded document and clears the view; a dialog left open (an error, the password) closes with it.</summary>
        public void UnloadDocument()
        {
            foreach (var dialog in Children.OfType<DialogBase>().ToList())
                CloseDialog(dialog);
            DocumentSource = null;
            Unload();
        }

        /// <summary>Releases the current document: its pages, annotations, form fields, search and selection.</summary>
        internal void Unload()
        {
            m_isDocumentLoaded = false;
            SelectedAnnotation = null;
            m_goToPageRequest = null;
            m_scrollToRequest = null;
            DocumentView?.Unload();
            UnloadDocumentResources();
            changeTracker?.ClearStacks();
            PageCount = 0;
            PageNumber = 0;
            ExtentWidth = 0;
            ExtentHeight = 0;
            ScrollView?.UpdateContentSize(0, 0);
        }

        #endregion

        #region Navigation

        /// <summary>Scrolls to the page (1-based); before the document is loaded the request waits for it.</summary>
        public void GoToPage(int pageNumber)
        {
            if (!m_isDocumentLoaded)
            {
                m_goToPageRequest = pageNumber;
                return;
            }
            m_goToPageRequest = null;
            if (pageNumber < 1 || pageNumber > PageCount)
                return;
            // The viewport manager scrolls the continuous view, or tells the single page view which page to show.
            m_viewportManager?.GoToPage(pageNumber - 1);
            if (PageNumber != pageNumber)
                PageNumber = pageNumber;
        }

        /// <summary>Scrolls the view to the offsets; before the document is loaded the request waits for it.</summary>
        public void ScrollToOffset(double horizontalOffset, double verticalOffset)
        {
            if (!m_isDocumentLoaded)
            {
                m_scrollToRequest = new Point(horizontalOffset, verticalOffset);
                return;
            }
            m_scrollToRequest = null;
            if (PageLayoutMode == PageLayoutMode.Single && SinglePageViewContainer != null)
            {
                var singlePageView = GetCurrentSinglePageView(PageNumber);
                _ = singlePageView?.ScrollToAsync(horizontalOffset, verticalOffset, false);
                return;
            }
            if (ScrollView == null)
                return;
            _ = ScrollView.ScrollToAsync(horizontalOffset, verticalOffset, false);
            m_viewportManager?.UpdateScrollData(ScrollView.ScrollX, ScrollView.ScrollY, ScrollView.ViewportWidth, ScrollView.ViewportHeight, false);
        }

        /// <summary>Scrolls so that a point of a page (0-based index; points from the page's top-left) is at the top-left of the view.</summary>
        internal void ScrollToLocation(int pageIndex, Point location)
        {
            if (PageLayoutMode == PageLayoutMode.Single)
            {
                GoToPage(pageIndex + 1);
                return;
            }
            if (m_viewportManager?.PagesBoundsInfo == null || !m_viewportManager.PagesBoundsInfo.TryGetValue(pageIndex, out Rect pageBounds))
                return;
            double zoom = ZoomFactor;
            double factor = m_documentManager?.PageSizeMultiplier ?? 1;
            ScrollToOffset((pageBounds.X + location.X * factor) * zoom, (pageBounds.Y + location.Y * factor) * zoom);
        }

        /// <summary>Scrolls the continuous view so that a search match (page layout units) is in view, centred.</summary>
        internal void ShowSearchMatch(int pageIndex, Rect match)
        {
            if (ScrollView == null || m_viewportManager?.PagesBoundsInfo == null || !m_viewportManager.PagesBoundsInfo.TryGetValue(pageIndex, out Rect pageBounds))
                return;
            double zoom = ZoomFactor;
            double left = (pageBounds.X + match.X) * zoom, right = (pageBounds.X + match.Right) * zoom;
            double top = (pageBounds.Y + match.Y) * zoom, bottom = (pageBounds.Y + match.Bottom) * zoom;
            double x = ScrollView.ScrollX, y = ScrollView.ScrollY;
            double width = ScrollView.ViewportWidth, height = ScrollView.ViewportHeight;
            if (top < y || bottom > y + height)
                y = Math.Max(0, (top + bottom - height) / 2);
            if (left < x || right > x + width)
                x = Math.Max(0, (left + right - width) / 2);
            ScrollToOffset(x, y);
            if (PageNumber != pageIndex + 1)
                PageNumber = pageIndex + 1;
        }

        /// <summary>Sets the zoom for the zoom mode: the page width fills the view, or the whole page fits.</summary>
        internal void AdjustZoomForZoomMode(ZoomMode zoomMode)
        {
            if (zoomMode == ZoomMode.Default || ScrollView == null)
                return;
            if (!m_isDocumentLoaded || m_viewportManager?.PagesBoundsInfo == null || ScrollView.ViewportWidth <= 0)
            {
                m_zoomModeRequest = zoomMode;
                return;
            }
            m_zoomModeRequest = null;
            int index = Math.Clamp(PageNumber - 1, 0, Math.Max(0, m_viewportManager.PagesBoundsInfo.Count - 1));
            if (!m_viewportManager.PagesBoundsInfo.TryGetValue(index, out Rect page) || page.Width <= 0 || page.Height <= 0)
                return;
            double zoom = ScrollView.ViewportWidth / page.Width;
            if (zoomMode == ZoomMode.FitToPage && ScrollView.ViewportHeight > 0)
                zoom = Math.Min(zoom, ScrollView.ViewportHeight / page.Height);
            zoom = Math.Clamp(zoom, MinZoomFactor, MaxZoomFactor);
            if (Math.Abs(ZoomFactor - zoom) > 0.0001)
                ZoomFactor = zoom;
            if (zoomMode == ZoomMode.FitToPage)
                GoToPage(index + 1);
        }

        #endregion

        #region Mode changes

        /// <summary>The annotation mode changed: the pages' annotation layers and toolbars follow it.</summary>
        private void OnAnnotationModeChanged(AnnotationMode annotationMode)
        {
            if (annotationsLoader != null)
                annotationsLoader.AnnotationMode = annotationMode;
            if (annotationMode == AnnotationMode.None && SelectedAnnotation != null)
                DeselectAnnotation(SelectedAnnotation);
            DocumentView?.ChangeAnnotationMode(annotationMode);
        }

        /// <summary>The page layout changed: the pages are shown in one scrolling column or one at a time.</summary>
        private void OnPageLayoutModeChanged(PageLayoutMode pageLayoutMode)
        {
            if (annotationsLoader != null)
                annotationsLoader.PageLayoutMode = pageLayoutMode;
            if (pageLayoutMode == PageLayoutMode.Single)
                SwitchToSinglePageViewMode();
            else
                SwitchToContinousPageViewMode();
        }

        private void OnZoomModeChanged(ZoomMode zoomMode) => AdjustZoomForZoomMode(zoomMode);

        /// <summary>Imports form field values (the format's data) into the fields.</summary>
        private void ImportFormData(Stream stream, DataFormat dataFormat, bool continueImportOnError, CancellationToken cancellationToken)
            => annotationsLoader?.ImportFormData(stream, dataFormat, continueImportOnError, cancellationToken);

        #endregion

        #region Undo and redo

        private void CheckChangeTrackerReady()
        {
            if (changeTracker != null)
                return;
            changeTracker = new ChangeTracker();
            changeTracker.PropertyChanged += (s, e) => RefreshPageCommandCanExecutes();
        }

        /// <summary>Undoes the last annotation or form field change.</summary>
        public void Undo()
        {
            changeTracker?.Undo();
            RefreshPageCommandCanExecutes();
        }

        /// <summary>Redoes the last undone change.</summary>
        public void Redo()
        {
            changeTracker?.Redo();
            RefreshPageCommandCanExecutes();
        }

        private void RefreshPageCommandCanExecutes()
        {
            (UndoCommand as Command)?.ChangeCanExecute();
            (RedoCommand as Command)?.ChangeCanExecute();
        }

        /// <summary>An annotation is about to change: a handler may cancel it (a locked annotation cannot change).</summary>
        private void OnAnnotationPropertyChanging(object sender, AnnotationPropertyChangingEventArgs e)
        {
            if (sender is Annotation annotation && e.PropertyName != nameof(Annotation.IsLocked) && e.PropertyName != nameof(Annotation.Hidden)
                && (annotation.IsLocked || AnnotationSettings.IsLocked))
                e.Cancel = true;
        }

        /// <summary>An annotation changed: the change is recorded for undo, the view is updated and AnnotationEdited is raised.</summary>
        private void OnAnnotationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is not Annotation annotation)
                return;
            if (e is AnnotationPropertyChangedEventArgs change && changeTracker != null && !changeTracker.UndoRedoOperationInProgress)
            {
                changeTracker.RegisterChange(new AnnotationEditCommand(annotation, change.PropertyName, change.OldValue, change.NewValue));
                RefreshPageCommandCanExecutes();
            }
            DocumentView?.UpdateAnnotationView(annotation, e.PropertyName);
            if (e is AnnotationPropertyChangedEventArgs)
                AnnotationEdited?.Invoke(this, new AnnotationEventArgs(annotation));
        }

        #endregion

        #region Annotation loader handlers

        private void AnnotationsLoader_AnnotationPropertyChanging(object sender, AnnotationPropertyChangingEventArgs e) => OnAnnotationPropertyChanging(sender, e);

        private void AnnotationsLoader_AnnotationPropertyChanged(object sender, PropertyChangedEventArgs e) => OnAnnotationPropertyChanged(sender, e);

        /// <summary>A form field value changed: the change is recorded for undo and FormFieldValueChanged is raised.</summary>
        private void AnnotationsLoader_FormFieldPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is FormField formField && e is FormFieldPropertyChangedEventArgs args)
            {
                if (changeTracker != null && !changeTracker.UndoRedoOperationInProgress)
                {
                    changeTracker.RegisterChange(new FormFieldEditCommand(new FormFieldChangeRecord(formField, args.OldValue, args.NewValue, args.PropertyName)));
                    RefreshPageCommandCanExecutes();
                }
                if (args.PropertyName != nameof(FormField.IsHidden) && args.PropertyName != nameof(FormField.ReadOnly))
                    FormFieldValueChanged?.Invoke(this, new FormFieldValueChangedEventArgs(formField, args.OldValue, args.NewValue));
            }
        }

        /// <summary>Ink was erased: the old and new strokes are recorded for undo.</summary>
        private void AnnotationsLoader_InkErased(object sender, Syncfusion.Maui.Core.Annotations.InkErasedEventArgs e)
        {
            if (e.View is IAnnotationView { Annotation: InkAnnotation ink } && changeTracker != null && !changeTracker.UndoRedoOperationInProgress)
            {
                double factor = AnnotationConstants.PageSizeMultiplier;
                List<List<float>> ToPage(List<List<float>> points) => points.Select(s => s.Select(v => (float)(v / factor)).ToList()).ToList();
                changeTracker.RegisterChange(new InkErasedCommand(new List<InkAnnotation> { ink }, new List<List<List<float>>> { ToPage(e.OldPointsCollection) },
                    new List<List<List<float>>> { ToPage(e.NewPointsCollection) }, null, null));
                RefreshPageCommandCanExecutes();
            }
        }

        /// <summary>The ink session ended: the unconfirmed strokes become part of the document.</summary>
        private void AnnotationsLoader_InkSessionEnded(object sender, InkSessionEndedEventArgs e)
        {
            if (e?.UnconfirmedInks == null)
                return;
            foreach (var ink in e.UnconfirmedInks.ToList())
            {
                ink.State = InkState.Dry;
                ink.SetMarkAnnotationViewDirty(true);
            }
        }

        private void AnnotationsLoader_PageTapped(object sender, EventArgs e)
        {
            CloseOverlayToolbar(false);
            UnfocusFormFields();
        }

        private void AnnotationsLoader_StickyNoteDoubleTapped(object sender, AnnotationEventArgs e) => ShowStickyNoteDialog(e.Annotation, true);

        /// <summary>How far the view was scrolled to keep a field above the keyboard, and where that left it.</summary>
        private double keyboardScrollAdjustment;
        private double keyboardScrollTarget;

        /// <summary>
        /// The keyboard of a text field opened (continuous layout): when it covers the field, the view scrolls so the
        /// field sits just above it.
        /// </summary>
        private void AnnotationsLoader_TextBoxKeyBoardAppeared(object sender, AndroidKeyboardEventArgs e)
        {
            if (sender is not Widget widget || e == null || e.KeyboardHeight <= 0 || ScrollView == null || PageLayoutMode != PageLayoutMode.Continuous)
                return;
            if (m_viewportManager?.PagesBoundsInfo == null || !m_viewportManager.PagesBoundsInfo.TryGetValue(widget.PageIndex, out Rect pageBounds))
                return;
            const double margin = 8;
            double factor = m_documentManager?.PageSizeMultiplier ?? 1;
            double fieldBottom = (pageBounds.Y + widget.Bounds.Bottom * factor) * ZoomFactor - ScrollView.ScrollY;
            double visibleHeight = ScrollView.ViewportHeight - e.KeyboardHeight;
            if (visibleHeight <= 0 || fieldBottom + margin <= visibleHeight)
                return;
            keyboardScrollAdjustment = fieldBottom + margin - visibleHeight;
            keyboardScrollTarget = ScrollView.ScrollY + keyboardScrollAdjustment;
            ScrollToOffset(ScrollView.ScrollX, keyboardScrollTarget);
        }

        /// <summary>The keyboard closed: a scroll made for it is taken back, unless the user has scrolled since.</summary>
        private void AnnotationsLoader_TextBoxKeyBoardDisappeared(object sender, AndroidKeyboardEventArgs e)
        {
            if (ScrollView != null && keyboardScrollAdjustment > 0 && Math.Abs(ScrollView.ScrollY - keyboardScrollTarget) < 1)
                ScrollToOffset(ScrollView.ScrollX, Math.Max(0, ScrollView.ScrollY - keyboardScrollAdjustment));
            keyboardScrollAdjustment = 0;
        }

        #endregion

        #region Signature overlay handlers

        private void SignatureViewOverlay_CloseRequested(object sender, EventArgs e) => CloseSignatureDialog();

        /// <summary>A signature was created: it is placed where the user taps next.</summary>
        private void SignatureViewOverlay_SignatureCreated(object sender, SignatureCreatedEventArgs e)
        {
            SignatureCreated?.Invoke(this, e);
            if (e.Signature is SignatureItem item)
                SignatureHelper.CurrentSignatureItem = item;
            CloseSignatureDialog();
            ShowToast(SfPdfViewerResources.GetLocalizedString("AddSignatureToastMessage") is { Length: > 0 } text ? text : "Tap to place the signature", LayoutOptions.Center);
        }

        private void SignatureViewOverlay_SignatureDialogModalViewAppearning(object sender, FormFieldModalViewAppearingEventArgs e) => OnSignatureModalViewAppearing(e);

        /// <summary>Shows or hides the signature panel.</summary>
        internal void ToggleSignatureViewVisibility()
        {
            CheckSignatureViewOverlayReady();
            if (signatureViewOverlay.Parent == null)
                ScrollViewGridMobile?.Children.Add(signatureViewOverlay);
            else
                CloseSignatureDialog();
        }

        internal void ShowSignatureListDialog() => ToggleSignatureViewVisibility();

        internal void SetSignatureListDialogMargin(double left)
        {
            CheckSignatureViewOverlayReady();
            signatureViewOverlay.Margin = new Thickness(Math.Max(0, left), signatureViewOverlay.Margin.Top, 0, signatureViewOverlay.Margin.Bottom);
        }

        internal void CloseSignatureDialog()
        {
            if (signatureViewOverlay?.Parent is Layout parent)
            {
                parent.Children.Remove(signatureViewOverlay);
                OnSignatureModalViewDisappearing(EventArgs.Empty);
            }
        }

        /// <summary>Opens the signing pad for a signature field; the signature is placed on the field.</summary>
        private void ShowSignatureDialog(SignatureFormField signatureFormField)
        {
            var dialog = new SignaturePadDialog(signatureFormField);
            dialog.CloseRequested += (s, e) => CloseDialog(dialog);
            dialog.SignatureCreated += (s, e) =>
            {
                if (e.Signature is DrawSignatureItem item && signatureFormField.Widgets.FirstOrDefault() is Widget widget)
                {
                    var bounds = widget.Bounds;
                    var strokes = item.InkPoints.Select(stroke => stroke.Select((v, i) => i % 2 == 0 ? (float)(bounds.X + v) : (float)(bounds.Y + v)).ToList()).ToList();
                    var ink = new InkAnnotation(strokes, widget.PageIndex + 1) { IsSignature = true, IsFormFieldSignature = true, Color = item.Color };
                    signatureFormField.Signature = ink;
                }
                else if (e.Signature is TypeSignatureItem typed && signatureFormField.Widgets.FirstOrDefault() is Widget typedWidget)
                {
                    // A typed name is put in the field as a text stamp, centred on it.
                    var bounds = typedWidget.Bounds;
                    var center = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
                    signatureFormField.Signature = new StampAnnotation(typedWidget.PageIndex + 1, center, typed.Text, typed.FontFamily, typed.TextColor ?? Colors.Black) { IsFormFieldSignature = true };
                }
                CloseDialog(dialog);
            };
            ShowDialog(dialog);
        }

        #endregion

        #region Dialogs

        private void ShowPasswordDialog()
        {
            if (passwordDialog == null)
            {
                passwordDialog = new PasswordDialog();
                passwordDialog.PasswordDialogSettings = new PasswordDialogThemeSettings();
                passwordDialog.ApplyStyleForButtons();
                passwordDialog.CloseRequested += PasswordDialog_CloseRequested;
                passwordDialog.PasswordSubmitted += PasswordDialog_OnSubmitted;
            }
            ShowDialog(passwordDialog);
        }

        private void ClosePasswordDialog()
        {
            if (passwordDialog != null)
                CloseDialog(passwordDialog);
        }

        private void ShowMessageDialog(string title, string message)
        {
            if (messageDialog == null)
                CreateMessageDialog();
            messageDialog.SetContent(title, message);
            ShowDialog(messageDialog);
        }

        internal void ShowPageNagivationErrorDialog(string title, string message)
        {
            CreatePageNavigationErrorDialog();
            pageNavigationErrorMessage.SetContent(title, message);
            ShowDialog(pageNavigationErrorMessage);
        }

        /// <summary>Asks before opening a web link; opening it hands the address to the system browser.</summary>
        private void ShowHyperlinkDialog(string title, string uri)
        {
            if (hyperlinkDialog == null)
            {
                hyperlinkDialog = new HyperlinkDialog();
                hyperlinkDialog.HyperlinkSettings = new HyperlinkThemeSettings();
                hyperlinkDialog.ApplyStyleForButtons();
                hyperlinkDialog.CloseRequested += (s, e) => CloseDialog(hyperlinkDialog);
            }
            hyperlinkDialog.Uri = uri;
            hyperlinkDialog.SetContent(title, uri);
            ShowDialog(hyperlinkDialog);
        }

        private bool CanInvokeHyperlinkClickedEvent() => EnableHyperlinkNavigation && !DialogBase.IsAnyDialogOpen;

        private void ShowListBoxDialog(ListBoxFormField listboxField)
        {
            CreateListBoxDialog(listboxField);
            ShowDialog(listBoxFormFieldListDialog);
        }

        private void ShowComboBoxlistDialog(ComboBoxFormField comboBoxField)
        {
            CreateComboBoxListDialog(comboBoxField);
            ShowDialog(comboBoxFormFieldListDialog);
        }

        private void CloseComboBoxListView()
        {
            if (comboBoxFormFieldListDialog != null)
                CloseDialog(comboBoxFormFieldListDialog);
        }

        /// <summary>Opens the free text editor for a free text annotation; OK sets its text.</summary>
        private void ShowFreeTextDialog(Annotation annotation)
        {
            if (annotation is not FreeTextAnnotation freeText)
                return;
            freeTextDialog = new FreeTextDialog(freeText);
            freeTextDialog.OkClicked += (s, text) =>
            {
                freeText.Text = text;
                CloseDialog(freeTextDialog);
            };
            freeTextDialog.CancelClicked += (s, e) => CloseDialog(freeTextDialog);
            ShowDialog(freeTextDialog);
        }

        /// <summary>Opens the note editor of a sticky note.</summary>
        private void ShowStickyNoteDialog(Annotation annotation, bool isEditable, bool focusEditor = true)
        {
            if (annotation is not StickyNoteAnnotation note)
                return;
            if (StickyNoteDialog == null)
            {
                StickyNoteDialog = new StickyNoteDialog(AnnotationSettings);
                StickyNoteDialog.CloseRequested += (s, e) => CloseDialog(StickyNoteDialog);
                StickyNoteDialog.StickNoteTextSubmitted += (s, e) => CloseDialog(StickyNoteDialog, false);
            }
            StickyNoteDialog.StickyAnnotation = note;
            StickyNoteDialog.StickyNoteEditor.Text = note.Text;
            StickyNoteDialog.StickyNoteEditor.IsReadOnly = !isEditable || !AnnotationSettings.CanEdit(note);
            focusedStickyNote = note;
            note.Focus();
            ShowDialog(StickyNoteDialog);
            if (focusEditor)
                StickyNoteDialog.StickyNoteEditor.Focus();
        }

        /// <summary>A custom stamp was created: it becomes the stamp placed by the next tap.</summary>
        private void OnCustomStampCreated(object sender, CustomStampEventArgs e)
        {
            if (e?.StampView == null)
                return;
            AnnotationMode = AnnotationMode.Stamp;
        }

        /// <summary>Takes focus from the form field being edited (the focused input view inside the pages).</summary>
        private void UnfocusFormFields()
        {
            foreach (var input in DocumentView?.GetVisualTreeDescendants().OfType<InputView>().Where(v => v.IsFocused).ToList() ?? new List<InputView>())
                input.Unfocus();
        }

        #endregion

        #region Views, toasts and toolbars

        /// <summary>Creates the scroll view that shows the pages.</summary>
        private void AddScrollView()
        {
            ScrollView = CreateScrollView();
            ScrollView.PropertyChanged += OnScrollViewPropertyChanged;
            ScrollView.PresentedContent.Tapped += OnScrollViewTapped;
            ScrollView.ZoomChangingCompleted += OnZoomChangingCompleted;
            ScrollView.ScrollChanged += ScrollView.OnScrollChanged;
        }

        /// <summary>Creates the busy indicator shown while a document loads.</summary>
        private void AddLoadingIndicator()
        {
            LoadingIndicator = new BusyIndicator { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            Children.Add(LoadingIndicator);
        }

        /// <summary>Creates the toast (a rounded label near the bottom) used for short hints.</summary>
        private void CreateToast()
        {
            toastText = new Label { TextColor = ToastTextColor ?? Colors.White, FontSize = 14, HorizontalTextAlignment = TextAlignment.Center };
            toast = new Microsoft.Maui.Controls.Border
            {
                Content = toastText,
                BackgroundColor = ToastBackgroundColor ?? Color.FromArgb("#FF313033"),
                Padding = new Thickness(16, 10),
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 4 },
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(16, 0, 16, ToolbarConstants.BottomToolbarHeight + 16),
                IsVisible = false,
                InputTransparent = true,
            };
        }

        /// <summary>Shows a hint for a few seconds.</summary>
        internal void ShowToast(string message, LayoutOptions horizontalOptions)
        {
            if (toast == null)
                CreateToast();
            toastText.Text = message;
            toast.HorizontalOptions = horizontalOptions;
            if (toast.Parent == null)
                Children.Add(toast);
            toast.IsVisible = true;
            Dispatcher?.StartTimer(TimeSpan.FromSeconds(3), () =>
            {
                if (toastText?.Text == message)
                    toast.IsVisible = false;
                return false;
            });
        }

        /// <summary>Closes the open overlay toolbars (text markup, shapes) and the palettes they opened.</summary>
        internal void CloseOverlayToolbar(bool resetAnnotationMode)
        {
            for (int i = 0; i < Toolbars.Count; i++)
            {
                if (Toolbars[i]?.OverlayToolbar is { IsVisible: true } overlay)
                    overlay.IsVisible = false;
            }
            if (ColorToolbarViewMobile?.FixedToolbarView != null)
                ColorToolbarViewMobile.FixedToolbarView.IsVisible = false;
            if (SliderToolbarViewMobile?.FixedToolbarView != null)
                SliderToolbarViewMobile.FixedToolbarView.IsVisible = false;
            if (resetAnnotationMode)
                AnnotationMode = AnnotationMode.None;
        }

        /// <summary>Closes the highlight edit toolbar; returns whether it was open.</summary>
        private bool CloseHighlightEditToolbarView()
        {
            if (HighlightEditToolbarViewMobile?.ScrollableToolbar is { IsVisible: true } toolbar)
            {
                toolbar.IsVisible = false;
                return true;
            }
            return false;
        }

        /// <summary>Shows the top and bottom toolbars around the pages.</summary>
        internal void ShowToolbar() => SetToolbarsVisible(true);

        /// <summary>Hides the top and bottom toolbars; the pages take their room.</summary>
        internal void HideToolbar() => SetToolbarsVisible(false);

        private void SetToolbarsVisible(bool visible)
        {
            if (TopToolbarGridViewMobile != null)
                TopToolbarGridViewMobile.IsVisible = visible;
            if (BottomToolbarGridViewMobile != null)
                BottomToolbarGridViewMobile.IsVisible = visible;
            if (ToolbarGridView?.RowDefinitions.Count >= 3)
            {
                ToolbarGridView.RowDefinitions[0].Height = visible ? new GridLength(64) : new GridLength(0);
                ToolbarGridView.RowDefinitions[2].Height = visible ? new GridLength(64) : new GridLength(0);
            }
        }

        /// <summary>
        /// Shows the outline pane over the pages (made on first use): the document's outline and the custom bookmarks;
        /// tapping an entry goes to its place.
        /// </summary>
        internal void ShowOutlineView()
        {
            if (!IsOutlineViewVisible)
            {
                // Setting the property comes back here through its changed handler.
                IsOutlineViewVisible = true;
                return;
            }
            if (OutlineView == null)
            {
                OutlineView = new OutlineView { FlowDirection = FlowDirection };
                OutlineView.OutlineListViewItemTapped += OnOutlineItemTapped;
                OutlineView.CustomBookmarkItemTapped += OnCustomBookmarkItemTapped;
                OutlineView.AddCustomBookmarkPressed += OnAddCustomBookmarkPressed;
                OutlineView.AssignCustomBookmarkCollection(CustomBookmarks);
            }
            if (m_documentManager?.LoadedDocument != null)
            {
                OutlineView.PopulateInitialBookmarks(m_documentManager.LoadedDocument.Bookmarks);
                OutlineView.PopulateCustomBookmarks();
                OutlineView.UpdateOutlineViewPageNumber(PageNumber);
            }
            if (!Children.Contains(OutlineView))
                Children.Add(OutlineView);
        }

        private void OnOutlineItemTapped(object sender, EventArgs e)
        {
            if (sender is BookmarkPaneBindingContext entry)
                ScrollToLocation(entry.PageIndex, new Point(entry.Destination.X, entry.Destination.Y));
        }

        private void OnCustomBookmarkItemTapped(object sender, EventArgs e)
        {
            if (sender is CustomBookmarkBindingContext entry)
                GoToBookmark(entry.Bookmark);
        }

        /// <summary>The add button of the bookmarks tab bookmarks the page in view.</summary>
        private void OnAddCustomBookmarkPressed(object sender, EventArgs e)
        {
            if (m_isDocumentLoaded && PageNumber > 0)
                Bookmark(PageNumber, $"Page {PageNumber}");
        }

        /// <summary>After a zoom: the open note dialog is closed when its sticky note is no longer in view (continuous layout).</summary>
        internal void PositionStickyNoteOnZoom()
        {
            if (focusedStickyNote == null || StickyNoteDialog?.Parent == null || ScrollView == null || PageLayoutMode != PageLayoutMode.Continuous)
                return;
            if (m_viewportManager?.PagesBoundsInfo == null || !m_viewportManager.PagesBoundsInfo.TryGetValue(focusedStickyNote.PageNumber - 1, out Rect pageBounds))
                return;
            double factor = m_documentManager?.PageSizeMultiplier ?? 1;
            var note = focusedStickyNote.Bounds;
            var onScreen = new Rect((pageBounds.X + note.X * factor) * ZoomFactor - ScrollView.ScrollX, (pageBounds.Y + note.Y * factor) * ZoomFactor - ScrollView.ScrollY,
                note.Width * factor * ZoomFactor, note.Height * factor * ZoomFactor);
            if (!onScreen.IntersectsWith(new Rect(0, 0, ScrollView.ViewportWidth, ScrollView.ViewportHeight)))
            {
                CloseDialog(StickyNoteDialog, false);
                focusedStickyNote.Unfocus();
                focusedStickyNote = null;
            }
        }

        /// <summary>Gives the page views the text selection manager.</summary>
        private void SetTextInfoManager()
        {
            if (m_textInfoManager != null)
                DocumentView?.AssignTextInfoManager(m_textInfoManager);
        }

        /// <summary>Allows or stops scrolling while annotating with touch.</summary>
        private void DisableOrEnableScrollOrientation(bool enable)
        {
            if (ScrollView?.m_panZoomListener != null)
                ScrollView.m_panZoomListener.PanMode = enable ? Syncfusion.Maui.Core.Internals.PanMode.Both : Syncfusion.Maui.Core.Internals.PanMode.TouchDown;
        }

        private void DisableOrEnableSinglePagePanMode(bool enable)
        {
            var singlePageView = SinglePageViewContainer == null ? null : GetCurrentSinglePageView(PageNumber);
            if (singlePageView?.m_panZoomListener != null)
                singlePageView.m_panZoomListener.PanMode = enable ? Syncfusion.Maui.Core.Internals.PanMode.ZoomPan : Syncfusion.Maui.Core.Internals.PanMode.TouchDown;
        }

        #endregion

        /// <summary>A press anywhere on the viewer hides the toolbar tooltip.</summary>
        public void OnTouch(PointerEventArgs e)
        {
            if (e.Action == PointerActions.Pressed)
                tooltipHelper?.Hide();
        }
    }
}
