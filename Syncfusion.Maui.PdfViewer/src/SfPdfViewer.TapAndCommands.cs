using System;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Core;
#if ANDROID || IOS
using Syncfusion.Maui.PdfViewer.Platform;
using Syncfusion.Maui.Core.InternalDevice;
#endif
using Rect = Microsoft.Maui.Graphics.Rect;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
#if WINDOWS
using Microsoft.UI.Xaml;
#endif
#if IOS
using UIKit;
using Foundation;
#endif
using Syncfusion.Pdf.Interactive;
using Microsoft.Maui.Platform;
using Syncfusion.Maui.ListView;
using System.ComponentModel.DataAnnotations;
using Syncfusion.Pdf.Graphics;

#if !MACCATALYST
using Microsoft.Maui.Devices;
using FlowDirection = Microsoft.Maui.FlowDirection;
#endif

namespace Syncfusion.Maui.PdfViewer
{
    public partial class SfPdfViewer
    {
#region Implementation

        private void OnScrollViewTapped(object? sender, TapEventArgs e)
        {
            PointF tappedPoint = (PointF)e.TapPoint;
            GestureEventArgs gestureArgs = new();
            if (HorizontalOffset != null && VerticalOffset != null)
            {
                double horizontalOffset = (double)HorizontalOffset;
                double verticalOffset = (double)VerticalOffset;
                Size contentSize = new Size();
                if (PageLayoutMode == PageLayoutMode.Single)
                {
                    SinglePageScrollView? singlePageView = GetCurrentSinglePageView(PageNumber);
                    if (singlePageView is not null && singlePageView.ExtentSize != null && singlePageView.ViewportManager is not null && m_documentManager != null)
                    {
                        contentSize = (Size)singlePageView.ExtentSize;
                        horizontalOffset = singlePageView.ViewportManager.HorizontalOffset;
                        verticalOffset = singlePageView.ViewportManager.VerticalOffset;
                    }

                    if (verticalOffset > contentSize.Height)
                    {
                        verticalOffset = 0;
                    }
                }

                Point position = new Point(tappedPoint.X - horizontalOffset, tappedPoint.Y - verticalOffset);
                gestureArgs.Position = position;
            }

            var pageIndex = GetPageIndexFromScrollPoint(tappedPoint, out var clientPoint);
            if (pageIndex != -1)
            {
                if (m_documentManager != null)
                {
                    var pagePoint = new Syncfusion.Drawing.PointF((float)(clientPoint.X / m_documentManager.PageSizeMultiplier), (float)(clientPoint.Y / m_documentManager.PageSizeMultiplier));
                    gestureArgs.PagePosition = pagePoint;
                    gestureArgs.PageNumber = pageIndex + 1;
                }
            }

            Tapped?.Invoke(this, gestureArgs);

            float xPosition = (float)gestureArgs.PagePosition.X;

            if (StampViewDialogMobile != null && StampViewDialogMobile.IsVisible)
            {
                StampViewDialogMobile.IsVisible = false;
                AnnotationMode = AnnotationMode.None;
            }

            if (AnnotationMode == AnnotationMode.FreeText)
            {
                FreeTextAnnotation freeTextAnnotation = new FreeTextAnnotation("", gestureArgs.PageNumber, new RectF(xPosition, (float)gestureArgs.PagePosition.Y, 100, 28));
                freeTextAnnotation.IsConfirmed = false;

                AnnotationModalViewAppearingEventArgs freeTextModalViewAppearingEvent = new AnnotationModalViewAppearingEventArgs(freeTextAnnotation);
                OnFreeTextModalViewAppearing(freeTextModalViewAppearingEvent);

                if (!freeTextModalViewAppearingEvent.Cancel)
                {
                    ShowFreeTextDialog(freeTextAnnotation);
                    freeText = freeTextAnnotation;
                }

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

                freeTextAnnotation.IsNewlyAdded = true;
                AddAnnotation(freeTextAnnotation);
            }

            if (AnnotationMode == AnnotationMode.StickyNote)
            {
                StickyNoteAnnotation stickyNoteAnnotation = new StickyNoteAnnotation(AnnotationSettings.StickyNote.Icon, "", gestureArgs.PageNumber, new Point(xPosition, gestureArgs.PagePosition.Y));
                stickyNoteAnnotation.IsConfirmed = false;
                stickyNoteAnnotation.Author = AnnotationSettings.Author;
                AddAnnotation(stickyNoteAnnotation);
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

            if (AnnotationMode == AnnotationMode.Stamp)
            {
                if (StampViewDialogMobile?.StampType != null && !StampViewDialogMobile.CustomStamp)
                {
                    var stampType = StampViewDialogMobile.StampType;
                    StampAnnotation stampAnnotation = new StampAnnotation(stampType, gestureArgs.PageNumber, new Point(xPosition, gestureArgs.PagePosition.Y));
                    var adjustedBounds = new RectF(
                       stampAnnotation.Bounds.X - (stampAnnotation.Bounds.Width / 2),
                       stampAnnotation.Bounds.Y - (stampAnnotation.Bounds.Height / 2),
                       stampAnnotation.Bounds.Width,
                       stampAnnotation.Bounds.Height);
                    stampAnnotation.Bounds = adjustedBounds;
                    AddAnnotation(stampAnnotation);
                }

                if (StampViewDialogMobile != null && (StampViewDialogMobile.CustomStampData?.StampImageStream != null || CreatedCustomStamp != null) && StampViewDialogMobile.CustomStamp)
                {
                    if (StampViewDialogMobile.CustomStampData != null)
                    {
                        CreatedCustomStamp = StampViewDialogMobile.CustomStampData;
                        StampViewDialogMobile.CustomStampData = null;
                    }

                    if (CreatedCustomStamp != null && CreatedCustomStamp.StampImageStream != null
                        && CreatedCustomStamp.BorderWidth != null && CreatedCustomStamp.BorderHeight != null)
                    {
                        var customImageStream = CreatedCustomStamp.StampImageStream;
                        var customPageNumber = gestureArgs.PageNumber;
                        var customBounds = new RectF((float)(xPosition - CreatedCustomStamp.BorderWidth / 2), (float)(gestureArgs.PagePosition.Y - (CreatedCustomStamp.BorderHeight + 22) / 2), (float)(CreatedCustomStamp.BorderWidth), (float)(CreatedCustomStamp.BorderHeight + 22));
                        StampAnnotation customStampAnnotation = new StampAnnotation(customImageStream, customPageNumber, customBounds);
                        AddAnnotation(customStampAnnotation);
                    }

                    StampViewDialogMobile.CustomStamp = false;
                    CreatedCustomStamp = null;
                }

                AnnotationMode = AnnotationMode.None;
            }

            if (MoreOptionToolbarLayoutViewMobile != null && MoreOptionToolbarLayoutViewMobile.IsVisible == true)
            {
                MoreOptionToolbarLayoutViewMobile.IsVisible = false;
            }

            if (PageSettingsLayoutViewMobile != null && PageSettingsLayoutViewMobile.IsVisible == true)
            {
                PageSettingsLayoutViewMobile.IsVisible = false;
            }
            
            if(ZoomModeViewMobile != null && ZoomModeViewMobile.IsVisible == true)
            {
                ZoomModeViewMobile.IsVisible = false;
            }
            if (MatchCaseToolbarLayoutMobile != null && MatchCaseToolbarLayoutMobile.IsVisible == true)
            {
                MatchCaseToolbarLayoutMobile.IsVisible = false;
            }
        }

#region Single Page Scroll View

        internal SinglePageScrollView? GetCurrentSinglePageView(int pageNumber)
        {
            SinglePageScrollView? singlePageScrollView = null;
            if (PageLayoutMode == PageLayoutMode.Single)
            {
                for (int i = 0; i < SinglePageViewContainer?.Pages.Length; i++)
                {
                    SinglePageScrollView? pageView = SinglePageViewContainer?.Pages[i];
                    if (pageView != null)
                    {
                        var pageViewContent = pageView.Content as PdfPageView;
                        if (pageViewContent != null && pageViewContent.PageNumber == pageNumber)
                        {
                            return pageView;
                        }
                    }
                }
            }

            return singlePageScrollView;
        }
#endregion
        /// <summary>
        /// Small helper method to identify if tapped point restricted into single page point for the specified page number. 
        /// If so return the tapped scroll point as it is, else do it as like continuos layout.
        /// As single page layout depends on continuous layout while retrieving all the information except pageview we need to handle this too as alternative way.
        /// </summary>
        private int GetPageIndexFromScrollPoint(Point scrollPoint, out Point clientPagePoint)
        {
            clientPagePoint = new Point(-1, -1);
            if (m_viewportManager != null)
            {
                Point ponit = scrollPoint;
                if (m_viewportManager.PagesBoundsInfo != null && m_viewportManager.CurrentViewportInfo != null && m_viewportManager.CurrentViewportInfo.Count > 0)
                {
                    if (PageLayoutMode == PageLayoutMode.Single)
                    {
                        var pagePoint = GetTappedPointForCurrentSinglePageView(scrollPoint, clientPagePoint);
                        clientPagePoint = pagePoint;
                        var pageIndex = PageNumber - 1;
                        return pageIndex;
                    }

                    if (m_viewportManager.StartingPageNumber > 0)
                    {
                        int pageIndex = m_viewportManager.StartingPageNumber - 1;
                        for (int i = pageIndex; i < pageIndex + m_viewportManager.CurrentViewportInfo.Count; i++)
                        {
                            Rect rect = m_viewportManager.PagesBoundsInfo[i];
                            Size? measure = ScrollView?.ContentSize;
                            if (measure != null)
                            {
                                rect.Width *= ZoomFactor;
                                rect.Height *= ZoomFactor;
                                rect.X = ((Size)measure).Width - rect.Width;
                                rect.X /= 2;
                                if (DocumentView != null && ScrollView != null && DocumentView.Height * ZoomFactor < ScrollView.Height)
                                {
                                    var documentOffset = ((ScrollView.Height - (DocumentView.Height * ZoomFactor)) / 2);
                                    rect.Y += documentOffset;
                                }
                                else
                                {
                                    rect.Y *= ZoomFactor;
                                }

                                if (rect.Contains(ponit))
                                {
                                    clientPagePoint.Y = ((scrollPoint.Y - rect.Y) / ZoomFactor);
                                    clientPagePoint.X = ((scrollPoint.X - rect.X) / ZoomFactor);
                                    return i;
                                }
                            }
                        }
                    }
                }
            }

            return -1;
        }

        private Point GetTappedPointForCurrentSinglePageView(Point scrollPoint, Point clientPagePoint)
        {
            if (m_viewportManager?.PagesBoundsInfo != null && m_viewportManager.CurrentViewportInfo != null && m_viewportManager.CurrentViewportInfo.Count > 0)
            {
                Point ponit = scrollPoint;
                Rect rect = m_viewportManager.PagesBoundsInfo[PageNumber - 1];
                SinglePageScrollView? currentSinglePageView = GetCurrentSinglePageView(PageNumber);
                Size? measure = currentSinglePageView?.ContentSize;
                rect.Y = 0;
                if (measure != null)
                {
                    rect.Width *= ZoomFactor;
                    rect.Height *= ZoomFactor;
                    rect.X = ((Size)measure).Width - rect.Width;
                    rect.X /= 2;
                    if (currentSinglePageView != null && rect.Height < currentSinglePageView.Height)
                        rect.Y = (currentSinglePageView.Height - rect.Height) / 2;
                    if (rect.Contains(ponit))
                    {
                        clientPagePoint.Y = ((scrollPoint.Y - rect.Y) / ZoomFactor);
                        clientPagePoint.X = ((scrollPoint.X - rect.X) / ZoomFactor);
                        return clientPagePoint;
                    }
                }
            }
            return new Point(-1, -1);
        }

        private void InitializeCommands()
        {
            GoToPageCommand = new Command(OnGoToPageCommand);
            GoToPreviousPageCommand = new Command(GoToPreviousPage, () => m_isDocumentLoaded && PageNumber > 1);
            GoToNextPageCommand = new Command(GoToNextPage, () => m_isDocumentLoaded && PageNumber < PageCount);
            GoToFirstPageCommand = new Command(GoToFirstPage, () => m_isDocumentLoaded && PageNumber > 1);
            GoToLastPageCommand = new Command(GoToLastPage, () => m_isDocumentLoaded && PageNumber < PageCount);
            PrintDocumentCommand = new Command(PrintDocument);
            ScrollToOffsetCommand = new Command(OnScrollToOffsetCommand);
            LoadDocumentCommand = new Command(OnLoadDocumentCommand);
            SaveDocumentCommand = new Command(OnSaveDocumentCommand);
            SearchTextCommand = new Command(OnSearchTextCommand);
            UndoCommand = new Command(Undo, () => changeTracker != null && changeTracker.CanUndo);
            RedoCommand = new Command(Redo, () => changeTracker != null && changeTracker.CanRedo);
            RemoveAllAnnotationsCommand = new Command(RemoveAllAnnotations, () => Annotations.Count > 0);
        }

        private void UnloadPasswordEventArgs()
        {
            if (m_passwordRequestedEventArgs != null)
            {
                m_passwordRequestedEventArgs.Unload();
                m_passwordRequestedEventArgs = null;
            }
        }

        private void NotifyDocumentLoadingFailed(Exception exception, string message)
        {
            var loadedEventArgs = new DocumentLoadFailedEventArgs();
            loadedEventArgs.SetData(exception, message);
            DocumentLoadFailed?.Invoke(this, loadedEventArgs);
        }

        private void OnGoToPageCommand(object? destinationPage)
        {
            int pageNumber;
            bool isValidInput = int.TryParse(destinationPage?.ToString(), out pageNumber);
            if (isValidInput)
            {
                GoToPage(pageNumber);
            }
        }

        private void OnScrollToOffsetCommand(object? parameter)
        {
            if (parameter is double[] offset && offset.Length == 2)
            {
                double horizontalOffset = offset[0];
                double verticalOffset = offset[1];
                ScrollToOffset(horizontalOffset, verticalOffset);
            }
        }

#pragma warning disable CA1822 // Mark members as static
        private void OnSaveDocumentCommand(object? parameter)
        {
            if (parameter != null && parameter is Stream stream)
                SaveDocument(stream);
        }

        private void OnLoadDocumentCommand(object? parameter)
        {
            Stream? stream = null;
            string? password = null;
            FlattenOptions? flattenOptions = null;
            if (parameter != null && parameter is object[])
            {
                var parameterArray = (object[])parameter;
                foreach (var item in parameterArray)
                {
                    if (item is Stream)
                    {
                        stream = (Stream)item;
                    }
                    else if (item is string)
                    {
                        password = (string)item;
                    }
                    else if (item is FlattenOptions)
                    {
                        flattenOptions = (FlattenOptions)item;
                    }
                }
            }
            else if (parameter is Stream)
            {
                stream = (Stream)parameter;
            }

            if (stream != null && password == null && flattenOptions == null)
            {
                LoadDocument(stream, null, FlattenOptions.None);
            }
            else if (stream != null && password != null && flattenOptions != null)
            {
                LoadDocument(stream, password, flattenOptions);
            }
            else if (stream != null && password != null && flattenOptions == null)
            {
                LoadDocument(stream, password, FlattenOptions.None);
            }
            else if (stream != null && password == null && flattenOptions != null)
            {
                LoadDocument(stream, null, flattenOptions);
            }
        }

        private async void OnSearchTextCommand(object? text)
        {
            if (text is string searchText && !string.IsNullOrEmpty(searchText))
            {
                await SearchTextAsync(searchText, TextSearchOptions.None, null);
            }
        }

#endregion

        private void UnloadDocumentResources()
        {
            m_viewportManager?.Unload();
            annotationsLoader?.Unload();
            m_documentManager?.UnloadCurrentDocument();
        }

        private void CheckViewportManagerReady()
        {
            if (m_viewportManager is null)
            {
                m_viewportManager = new ViewportManager();
                m_viewportManager.PropertyChanged += OnViewportPropertyChanged;
                m_viewportManager.ScrollChanged += M_viewportManager_ScrollChanged;
                ScrollView?.AssignViewportManager(m_viewportManager);
            }
        }

        private void M_viewportManager_ScrollChanged(object? sender, EventArgs e)
        {
        }

        internal void CheckDocumentManagerReady()
        {
            if (m_documentManager is null)
            {
                m_documentManager = new PdfDocumentManager();
                m_documentManager.PropertyChanged += OnDocumentPropertyChanged;
                m_documentManager.DocumentLoadingCompleted += OnDocumentLoadingCompleted;
                m_documentManager.DocumentLoadingFailed += OnDocumentLoadingFailed;
                m_documentManager.PasswordRequested += OnPasswordRequested;
                m_documentManager.PasswordVerified += OnPasswordVerified;
            }
        }  

        internal void CheckAnnotationsLoaderReady()
        {
            if (annotationsLoader is null)
            {
                annotationsLoader = new AnnotationsLoader();
                annotationsLoader.EnableDocumentLinkNavigation = EnableDocumentLinkNavigation;
                annotationsLoader.EnableHyperlinkNavigation = EnableHyperlinkNavigation;
                annotationsLoader.PanModeChangeRequested += AnnotationsLoader_PanModeChangeRequested;
                annotationsLoader.AnnotationSelected += AnnotationsLoader_AnnotationSelected;
                annotationsLoader.AnnotationAdded += AnnotationsLoader_AnnotationAdded;
                annotationsLoader.AnnotationPropertyChanged += AnnotationsLoader_AnnotationPropertyChanged;
                annotationsLoader.FormFieldPropertyChanged += AnnotationsLoader_FormFieldPropertyChanged;
                annotationsLoader.FormWidgetPropertyChanged += AnnotationsLoader_FormFieldPropertyChanged;
                annotationsLoader.InkErased += AnnotationsLoader_InkErased;
                annotationsLoader.AnnotationPropertyChanging += AnnotationsLoader_AnnotationPropertyChanging;
                annotationsLoader.FormFieldFocusChanged += AnnotationsLoader_FormFieldFocusChanged;
                annotationsLoader.TextBoxKeyBoardAppeared += AnnotationsLoader_TextBoxKeyBoardAppeared;
                annotationsLoader.TextBoxKeyBoardDisappeared += AnnotationsLoader_TextBoxKeyBoardDisappeared;
                annotationsLoader.AnnotationDeselected += AnnotationsLoader_AnnotationDeselected;
                annotationsLoader.PageTapped += AnnotationsLoader_PageTapped;
                annotationsLoader.PageTappedToAddSignature += AnnotationsLoader_PageTappedToAddSignature;
                annotationsLoader.FreeTextAnnotationDoubleTapped += AnnotationsLoader_FreeTextAnnotationDoubleTapped;
                annotationsLoader.InkSessionEnded += AnnotationsLoader_InkSessionEnded;
                annotationsLoader.Settings = AnnotationSettings;
                CheckDocumentManagerReady();
                annotationsLoader.SetDocumentManager(m_documentManager);
                annotationsLoader.LinkTapped += AnnotationsLoader_LinkTapped;
                annotationsLoader.FormFieldTapped += AnnotationsLoader_FormFieldTapped;
                annotationsLoader.StickyNoteDoubleTapped += AnnotationsLoader_StickyNoteDoubleTapped;
                annotationsLoader.StickyNoteSelected += AnnotationsLoader_StickyNoteSelected;
                annotationsLoader.StickyNotePointerEntered += AnnotationsLoader_StickyNotePointerEntered;
                annotationsLoader.StickyNotePointerExited += AnnotationsLoader_StickyNotePointerExited;
                annotationsLoader.AnnotationContainerTapped += AnnotationsLoader_AnnotationContainerTapped;
                annotationsLoader.BackupAnnotation = BackupAnnotations;
            }
        }

        private void AnnotationsLoader_AnnotationContainerTapped(object? sender, EventArgs e)
        {
        }

        private void AnnotationsLoader_PageTappedToAddSignature(object? sender, AnnotationEventArgs e)
        {
            if (e.Annotation != null)
                AddAnnotation(e.Annotation);
        }

        private void AnnotationsLoader_StickyNoteSelected(object? sender, AnnotationEventArgs e)
        {
        }

        private void AnnotationsLoader_StickyNotePointerExited(object? sender, AnnotationEventArgs e)
        {
            //when cursor is away from the sticky note
            if (StickyNoteDialog != null && (StickyNoteDialog.StickyNoteEditor == null || !StickyNoteDialog.StickyNoteEditor.IsEnabled) && (StickyNoteDialog.EditButton == null || !StickyNoteDialog.EditButton.IsVisible))
            {
                CloseDialog(StickyNoteDialog, false);
                var stickyAnnotation = e.Annotation as StickyNoteAnnotation;
                if (stickyAnnotation != null)
                    stickyAnnotation.Unfocus();
            }
        }

        private void AnnotationsLoader_StickyNotePointerEntered(object? sender, AnnotationEventArgs e)
        {
            //When hover over the sticky notes
            if (e.Annotation != null && focusedStickyNote == null)
            {
                var stickyAnnotation = e.Annotation as StickyNoteAnnotation;
                if (stickyAnnotation != null && !string.IsNullOrEmpty(stickyAnnotation.Text))
                {
                    ShowStickyNoteDialog(e.Annotation, true);
                    stickyAnnotation.Focus();
                    focusedStickyNote = stickyAnnotation;
                }
            }
        }

        private void AnnotationsLoader_FreeTextAnnotationDoubleTapped(object? sender, AnnotationEventArgs e)
        {
            if (e.Annotation != null)
            {
                AnnotationModalViewAppearingEventArgs freeTextModalViewAppearingEvent = new AnnotationModalViewAppearingEventArgs(e.Annotation);
                OnFreeTextModalViewAppearing(freeTextModalViewAppearingEvent);

                if (!freeTextModalViewAppearingEvent.Cancel)
                    ShowFreeTextDialog(e.Annotation);
            }
        }

        private void AnnotationsLoader_FormFieldFocusChanged(object? sender, FormFieldFocusChangedEvenArgs e)
        {
            if (e.FormField is TextFormField)
                CloseComboBoxListView();
            FormFieldFocusChanged?.Invoke(this, e);
        }
    }
}
