using RoundRectangle = Microsoft.Maui.Controls.Shapes.RoundRectangle;
using Microsoft.Maui.Graphics.Text;
using Microsoft.Maui.Storage;
using System;
using System.Collections.Generic;
using System.IO;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Core.Localization;
using IList = System.Collections.IList;
using Syncfusion.Maui.DataSource;
using Syncfusion.Maui.DataSource.Extensions;
using Syncfusion.Maui.Themes;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;

#if __IOS__

using Syncfusion.Maui.PdfToImageConverter.iOS;
#endif

#if __ANDROID__
using Microsoft.Maui.Controls.Shapes;
using AndroidApp = Android.App.Application;
using Syncfusion.Maui.PdfToImageConverter;
#endif

#if __MACCATALYST__
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.PdfToImageConverter.MacCatalyst;
#endif

#if WINDOWS
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.PdfToImageConverter;
#endif

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a .NET MAUI PDF Viewer control, which displays PDF pages.
    /// </summary>
    public partial class SfPdfViewer : SfView, ITouchListener, IThemeElement
    {
        #region Methods

        #region Dispose

        private void DisposeViewerResources()
        {
            if (annotationsLoader != null)
            {
                annotationsLoader.PanModeChangeRequested -= AnnotationsLoader_PanModeChangeRequested;
                annotationsLoader.AnnotationSelected -= AnnotationsLoader_AnnotationSelected;
                annotationsLoader.AnnotationAdded -= AnnotationsLoader_AnnotationAdded;
                annotationsLoader.AnnotationPropertyChanged -= AnnotationsLoader_AnnotationPropertyChanged;
                annotationsLoader.FormFieldPropertyChanged -= AnnotationsLoader_FormFieldPropertyChanged;
                annotationsLoader.InkErased -= AnnotationsLoader_InkErased;
                annotationsLoader.AnnotationPropertyChanging -= AnnotationsLoader_AnnotationPropertyChanging;
                annotationsLoader.FormFieldFocusChanged -= AnnotationsLoader_FormFieldFocusChanged;
                annotationsLoader.TextBoxKeyBoardAppeared -= AnnotationsLoader_TextBoxKeyBoardAppeared;
                annotationsLoader.TextBoxKeyBoardDisappeared -= AnnotationsLoader_TextBoxKeyBoardDisappeared;
                annotationsLoader.AnnotationDeselected -= AnnotationsLoader_AnnotationDeselected;
                annotationsLoader.PageTapped -= AnnotationsLoader_PageTapped;
                annotationsLoader.PageTappedToAddSignature -= AnnotationsLoader_PageTappedToAddSignature;
                annotationsLoader.InkSessionEnded -= AnnotationsLoader_InkSessionEnded;
                annotationsLoader.FreeTextAnnotationDoubleTapped -= AnnotationsLoader_FreeTextAnnotationDoubleTapped;

                if (m_documentManager != null)
                {                
                    annotationsLoader.LinkTapped -= AnnotationsLoader_LinkTapped;
                    annotationsLoader.FormFieldTapped -= AnnotationsLoader_FormFieldTapped;
                    annotationsLoader.StickyNoteDoubleTapped -= AnnotationsLoader_StickyNoteDoubleTapped;
                    annotationsLoader.StickyNoteSelected -= AnnotationsLoader_StickyNoteSelected;
                    annotationsLoader.StickyNotePointerEntered -= AnnotationsLoader_StickyNotePointerEntered;
                    annotationsLoader.StickyNotePointerExited -= AnnotationsLoader_StickyNotePointerExited;
                    annotationsLoader.AnnotationContainerTapped -= AnnotationsLoader_AnnotationContainerTapped;
                }

                annotationsLoader.Dispose();
                annotationsLoader = null;
            }        

            m_viewportManager = null;
            m_documentManager?.Dispose();
            m_documentManager = null;
            DocumentView?.Dispose();
            DocumentView = null;
            SinglePageViewContainer?.Dispose();
            SinglePageViewContainer = null;

            if (m_textInfoManager != null)
            {
                m_textInfoManager.Unload();
                m_textInfoManager = null;
            }

            if (ScrollView != null)
            {
                ScrollView.Loaded -= OnScrollViewLoaded;
                if (ScrollView.PresentedContent != null)
                {
                    ScrollView.PresentedContent.Tapped -= OnScrollViewTapped;
                }
                ScrollView.ZoomChangingCompleted -= OnZoomChangingCompleted;
                ScrollView.PropertyChanged -= OnScrollViewPropertyChanged;
                ScrollView?.Unload();
                ScrollView?.Dispose();
            }

            if (m_keyboardGestureManager != null)
                m_keyboardGestureManager = null;

            if (LoadingIndicator != null)
            {
                Children.Remove(LoadingIndicator);
                LoadingIndicator = null;
            }

            if (BottomToolbarGridViewMobile != null)
            {
                BottomToolbarGridViewMobile?.Children?.Remove(ScrollableIndicatorStart);
                BottomToolbarGridViewMobile?.Children?.Remove(ScrollableIndicatorEnd);
                BottomToolbarGridViewMobile?.Children?.Remove(BottomToolbarViewMobile?.ScrollableToolbar);
            }

            if (ScrollViewGridMobile != null)
            {
                if (ScrollView != null)
                    ScrollViewGridMobile.Children?.Remove(ScrollView);
                if (ScrollHeadView != null)
                    ScrollViewGridMobile?.Remove(ScrollHeadView);
            }
            ScrollViewGridMobile?.Children?.Clear();
            ScrollViewGridMobile?.Clear();           
            BottomToolbarGridViewMobile?.Children.Clear();
            BottomToolbarGridViewMobile?.Clear();
            TopToolbarMobile?.DisposeItem();
            BottomToolbarViewMobile?.DisposeItem();
            HighlightEditToolbarViewMobile?.DisposeItem();
            UnderlineEditToolbarViewMobile?.DisposeItem();
            StrikeOutEditToolbarViewMobile?.DisposeItem();
            SquigglyEditToolbarViewMobile?.DisposeItem();
            ShapeAnnotationsToolbarViewMobile?.DisposeItem();
            StickyNoteIconsViewMobile?.DisposeItem();
            TextMarkupToolbarViewMobile?.DisposeItem();
            LineEditToolbarViewMobile?.DisposeItem();
            ArrowEditToolbarViewMobile?.DisposeItem();
            RectangleEditToolbarViewMobile?.DisposeItem();
            CircleEditToolbarViewMobile?.DisposeItem();
            PolygonEditToolbarViewMobile?.DisposeItem();
            PolylineEditToolbarViewMobile?.DisposeItem();
            FreeTextEditToolbarViewMobile?.DisposeItem();
            InkEditToolbarViewMobile?.DisposeItem();
            EraserEditToolbarViewMobile?.DisposeItem();
            StickyNoteEditToolbarViewMobile?.DisposeItem();
            StampViewDialogMobile?.DisposeItem();
            StampEditToolbarViewMobile?.DisposeItem();
            TopToolbarDesktop?.DisposeItem();
            AnnotationsToolbarViewDesktop?.DisposeItem();
            ShapeAnnotationsToolbarViewDesktop?.DisposeItem();
            FreeTextSecondaryAnnotationToolbarViewDesktop?.DisposeItem();
            InkSecondaryAnnotationToolbarViewDesktop?.DisposeItem();
            EraserSecondaryAnnotationToolbarViewDesktop?.DisposeItem();
            LineSecondaryAnnotationToolbarViewDesktop?.DisposeItem();
            ArrowSecondaryAnnotationToolbarViewDesktop?.DisposeItem();
            RectangleSecondaryAnnotationToolbarViewDesktop?.DisposeItem();
            CircleSecondaryAnnotationToolbarViewDesktop?.DisposeItem();
            PolygonSecondaryAnnotationToolbarViewDesktop?.DisposeItem();
            PolylineSecondaryAnnotationToolbarViewDesktop?.DisposeItem();
            HighlightAnnotationToolbarViewDesktop?.DisposeItem();
            StrikeOutAnnotationToolbarViewDesktop?.DisposeItem();
            UnderlineAnnotationToolbarViewDesktop?.DisposeItem();
            SquigglyAnnotationToolbarViewDesktop?.DisposeItem();
            StickyNoteSecondaryAnnotationToolbarViewDesktop?.DisposeItem();
            StampAnnotationToolbarViewDesktop?.DisposeItem();
            TextMarkupToolbarViewDesktop?.DisposeItem();
            ColorPalette?.DisposeItem();
            ColorPalette = null;
            StrokeAndFillColorPalette?.DisposeItem();
            StrokeAndFillColorPalette = null;
            ThicknessPalette?.DisposeItem();
            ThicknessPalette = null;
            OpacityPalette?.DisposeItem();
            OpacityPalette = null;
            FreeTextColorPalette?.DisposeItem();
            FreeTextColorPalette = null;
            TopToolbarGridViewMobile?.Children.Clear();
            TopToolbarGridViewMobile?.Clear();
            ScrollableIndicatorEnd?.Children.Clear();
            ScrollableIndicatorEnd?.Clear();
            ScrollableIndicatorStart?.Children.Clear();
            ScrollableIndicatorStart?.Clear();
            
            ScrollHeadView = null;
            SinglePageScrollHeadView = null;
            ScrollView = null;
            ToolbarGridView?.Children.Remove(TopToolbarGridViewMobile);
            ToolbarGridView?.Children.Remove(BottomToolbarGridViewMobile);
            ToolbarGridView?.Children.Remove(ScrollViewGridMobile);
            ToolbarGridView?.Children.Remove(ScrollableIndicatorEnd);
            ToolbarGridView?.Children.Remove(ScrollableIndicatorStart);
            if(BottomToolbarViewMobile != null && BottomToolbarViewMobile.ScrollableToolbar != null)
                BottomToolbarViewMobile.ScrollableToolbar.ScrollChanged -= ScrollView_ScrollChanged;
            if (ToolbarGridView != null)
            {
                for (int i = ToolbarGridView.Children.Count - 1; i >= 0; i--)
                {
                    ToolbarGridView.Children.RemoveAt(i);
                }
            }
           
            ToolbarGridView?.Children.Clear();
            ToolbarGridView?.Clear();
            if (Toolbars != null)
            {
                for (int i = 0; i < Toolbars.Count; i++)
                {
                    Toolbars[i] = null;
                }
            }

            if (HighlightEditToolbarViewMobile != null)
            {
                HighlightEditToolbarViewMobile = null;
            }
            UnderlineEditToolbarViewMobile = null;
            StrikeOutEditToolbarViewMobile = null;
            SquigglyEditToolbarViewMobile = null;
            ShapeAnnotationsToolbarViewMobile = null;
            StickyNoteIconsViewMobile = null;
            TextMarkupToolbarViewMobile = null;
            LineEditToolbarViewMobile = null;
            ArrowEditToolbarViewMobile = null;
            RectangleEditToolbarViewMobile = null;
            CircleEditToolbarViewMobile = null;
            PolygonEditToolbarViewMobile = null;
            PolylineEditToolbarViewMobile = null;
            FreeTextEditToolbarViewMobile = null;
            InkEditToolbarViewMobile = null;
            EraserEditToolbarViewMobile = null;
            StickyNoteEditToolbarViewMobile = null;
            StampEditToolbarViewMobile = null;
            StampViewDialogMobile = null;
            ShapeAnnotationListView?.DisposeItem();
            ShapeAnnotationListView = null;
            FontSizeListView?.DisposeItem();
            FontSizeListView = null;
            PageSizeListView?.DisposeItem();
            PageSizeListView = null;
            TextMarkupAnnotationListView?.DisposeItem();
            TextMarkupAnnotationListView = null;
            if (signatureViewOverlay != null)
            {
                signatureViewOverlay.CloseRequested -= SignatureViewOverlay_CloseRequested;
                signatureViewOverlay.SignatureCreated -= SignatureViewOverlay_SignatureCreated;
                signatureViewOverlay.IntegratedSignatureViewAppearning -= SignatureViewOverlay_SignatureDialogModalViewAppearning;
                signatureViewOverlay.Handler = null;
                signatureViewOverlay.DisposeItem();
                Children.Remove(signatureViewOverlay);
                signatureViewOverlay = null;
            }

            StandardStampListView?.DisposeItem();
            StandardStampListView = null;
            CustomStampListView?.DisposeItem();
            CustomStampListView = null;
            StampContextMenu?.DisposeItem();
            StampContextMenu = null;
            OutlineView?.DisposeItem();
            OutlineView = null;
            PrimaryToolbarGridViewDesktop = null;
            TopToolbarDesktop = null;
            SecondaryToolbarGridViewDesktop = null;
            AnnotationsToolbarViewDesktop = null;
            ScrollViewGridDesktop = null;
            MoreOptionToolbarLayoutViewDesktop = null;
            ShapeAnnotationsToolbarViewDesktop = null;
            FreeTextSecondaryAnnotationToolbarViewDesktop = null;
            InkSecondaryAnnotationToolbarViewDesktop = null;
            EraserSecondaryAnnotationToolbarViewDesktop = null;
            LineSecondaryAnnotationToolbarViewDesktop = null;
            ArrowSecondaryAnnotationToolbarViewDesktop = null;
            RectangleSecondaryAnnotationToolbarViewDesktop = null;
            CircleSecondaryAnnotationToolbarViewDesktop = null;
            PolygonSecondaryAnnotationToolbarViewDesktop = null;
            PolylineSecondaryAnnotationToolbarViewDesktop = null;
            HighlightAnnotationToolbarViewDesktop = null;
            StrikeOutAnnotationToolbarViewDesktop = null;
            UnderlineAnnotationToolbarViewDesktop = null;
            SquigglyAnnotationToolbarViewDesktop = null;
            StickyNoteSecondaryAnnotationToolbarViewDesktop = null;
            StampAnnotationToolbarViewDesktop = null;
            TextMarkupToolbarViewDesktop = null;
            ScrollViewGridMobile = null;
            BottomToolbarGridViewMobile = null;
            TopToolbarGridViewMobile = null;
            ScrollableIndicatorEnd = null;
            ScrollableIndicatorStart = null;
            TopToolbarMobile = null;
            BottomToolbarViewMobile = null;
            ToolbarGridView = null;
            m_documentManager = null;

            for (int i = Children.Count -1; i >= 0; i--)
            {
                Children.RemoveAt(i);
            }
            Children.Clear();
            Clear();
        }

        #endregion

        #region CreateAnnotations

        private async void OnCreateStamp(object sender, CustomStampEventArgs e)
        {
            var customStampLabel = e?.CustomStampLabel ?? new Label();
            var stampImageStream = new MemoryStream();
            var stampImage = new StampImage();
            var roundRect = new RoundRectangle()
            {
                CornerRadius = 0,
            };
            if (e?.StampView != null)
            {
                e.StampView.StrokeShape = roundRect;
            }
            if (e != null && e.StampView != null)
            {
                var screenshot = await e.StampView.CaptureAsync();
                if (screenshot != null)
                {
                    await screenshot.CopyToAsync(stampImageStream);
                    stampImageStream.Position = 0;
                    stampImage.ImageStream = stampImageStream;
                    var streamImage = await screenshot.OpenReadAsync();
                    var streamFromScreenshot = streamImage;
                    stampImage.Source = ImageSource.FromStream(() => streamFromScreenshot);
                    stampImage.HeightRequest = 50;
                    stampImage.Aspect = Aspect.AspectFit;
                    stampImage.Margin = new Thickness(5);
                    CreatedCustomStamp = new StandardStamps()
                {
                    BorderBackground = e?.StampView?.BackgroundColor,
                    LabelText = customStampLabel.Text,
                    LabelTextColor = customStampLabel.TextColor,
                    BorderHeight = 30,
                    BorderColor = customStampLabel.TextColor,
                    BorderWidth = e?.StampView?.Width,
                    StampImageStream = streamFromScreenshot,
                };
                StampViewDialogMobile?.StampsData?.CustomStampItems?.Add(CreatedCustomStamp);

                if (StampViewDialogMobile != null)
                    StampViewDialogMobile.CustomStamp = true;
                CustomStampListView?.StampsData?.CustomStampItems?.Add(CreatedCustomStamp);

                if (CustomStampListView != null)
                    CustomStampListView.CustomStamp = true;
                }

                if (sender is View customView)
                {
                    OnCustomStampModalViewDisappearing(EventArgs.Empty);
                    customView.IsVisible = false;
                }

                AnnotationMode = AnnotationMode.Stamp;
            }
        }

        #endregion

        #endregion
    }
}
