using Microsoft.Maui.Graphics;
using Syncfusion.Maui.PdfViewer;
using Syncfusion.Pdf;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.PdfViewer
{
    public partial class SfPdfViewer
    {
        /// <summary>
        ///  Thickness slider inactive fill color.
        /// </summary>
        internal Color DesktopToolbarStrokeSliderInActiveFillColor { get => (Color)GetValue(DesktopToolbarStrokeSliderInActiveFillColorProperty); set => SetValue(DesktopToolbarStrokeSliderInActiveFillColorProperty, value); }
        
        /// <summary>
        /// Lighter thickness slider thumb color.
        /// </summary>
        internal Color DesktopToolbarStrokeSliderThumbStyleColor { get => (Color)GetValue(DesktopToolbarStrokeSliderThumbStyleColorProperty); set => SetValue(DesktopToolbarStrokeSliderThumbStyleColorProperty, value); }
        
        /// <summary>
        /// Thickness slider thumb overlay color.
        /// </summary>
        internal Color DesktopToolbarStrokeSliderThumbOverlayStyleColor { get => (Color)GetValue(DesktopToolbarStrokeSliderThumbOverlayStyleColorProperty); set => SetValue(DesktopToolbarStrokeSliderThumbOverlayStyleColorProperty, value); }

        /// <summary>
        ///  Desktop toolbar icon color when pressed.
        /// </summary>
        internal Color DesktopToolbarIconIsPressedColor { get => (Color)GetValue(DesktopToolbarIconIsPressedColorProperty); set => SetValue(DesktopToolbarIconIsPressedColorProperty, value); }

        /// <summary>
        /// Desktop toolbar icon color when hovered.
        /// </summary>
        internal Color DesktopToolbarIconIsHoveredColor { get => (Color)GetValue(DesktopToolbarIconIsHoveredColorProperty); set => SetValue(DesktopToolbarIconIsHoveredColorProperty, value); }

        /// <summary>
        /// Gets or sets the background color for the stamp context menu.
        /// </summary>
        internal Color StampContextMenuBackgroundColor { get => (Color)GetValue(StampContextMenuBackgroundColorProperty); set => SetValue(StampContextMenuBackgroundColorProperty, value); }

        /// <summary>
        /// Gets or sets the color for the borders and icons when the stamp context menu is pressed.
        /// </summary>
        internal Color StampContextMenuIsPressedColor { get => (Color)GetValue(StampContextMenuIsPressedColorProperty); set => SetValue(StampContextMenuIsPressedColorProperty, value); }

        /// <summary>
        ///  Gets or sets the color for the borders and icons when the stamp context menu is hovered.
        /// </summary>
        internal Color StampContextMenuIsHoveredColor { get => (Color)GetValue(StampContextMenuIsHoveredColorProperty); set => SetValue(StampContextMenuIsHoveredColorProperty, value); }

        /// <summary>
        /// Gets or sets the color for the borders and icons when Mobile Toolbar  is pressed.
        /// </summary>
        internal Color MobileToolbarIconIsPressedColor { get => (Color)GetValue(MobileToolbarIconIsPressedColorProperty); set => SetValue(MobileToolbarIconIsPressedColorProperty, value); }

        /// <summary>
        ///  Gets or sets the color for the borders and icons when Mobile Toolbar  is hovered.
        /// </summary>
        internal Color MobileToolbarIconIsHoveredColor { get => (Color)GetValue(MobileToolbarIconIsHoveredColorProperty); set => SetValue(MobileToolbarIconIsHoveredColorProperty, value); }

        /// <summary>
        ///  Gets or sets the background color for the Mobile Toolbar.
        /// </summary>
        internal Color MobileToolbarBackgroundColor { get => (Color)GetValue(MobileToolbarBackgroundColorProperty); set => SetValue(MobileToolbarBackgroundColorProperty, value); }

        /// <summary>
        ///  Gets or sets the background color for the toast.
        /// </summary>
        internal Color ToastBackgroundColor { get => (Color)GetValue(ToastBackgroundColorProperty); set => SetValue(ToastBackgroundColorProperty, value); }

        /// <summary>
        ///  Gets or sets the text color for the toast.
        /// </summary>
        internal Color ToastTextColor { get => (Color)GetValue(ToastTextColorProperty); set => SetValue(ToastTextColorProperty, value); }

        /// <summary>
        ///  Gets or sets the color for the busy indicator.
        /// </summary>
        internal Color MobileSearchBusyIndicatorColor { get => (Color)GetValue(MobileSearchBusyIndicatorColorProperty); set => SetValue(MobileSearchBusyIndicatorColorProperty, value); }

        /// <summary>
        ///  Gets or sets the color for the flyout list separator.
        /// </summary>
        internal Color MobileSeparatorColor { get => (Color)GetValue(MobileSeparatorColorProperty); set => SetValue(MobileSeparatorColorProperty, value); }

        /// <summary>
        ///  Gets or sets the text color for the Mobile Toolbar.
        /// </summary>
        internal Color MobileToolbarTextColor { get => (Color)GetValue(MobileToolbarTextColorProperty); set => SetValue(MobileToolbarTextColorProperty, value); }
        
        /// <summary>
        ///  Lighter Stroke slider active fill color.
        /// </summary>
        internal Color MobileToolbarSliderActiveFillColor { get => (Color)GetValue(MobileToolbarSliderActiveFillColorProperty); set => SetValue(MobileToolbarSliderActiveFillColorProperty, value); }

        /// <summary>
        ///  Lighter Stroke slider inactive fill color.
        /// </summary>
        internal Color MobileToolbarSliderInActiveFillColor { get => (Color)GetValue(MobileToolbarSliderInActiveFillColorProperty); set => SetValue(MobileToolbarSliderInActiveFillColorProperty, value); }

        /// <summary>
        ///  Lighter stroke slider thumb color.
        /// </summary>
        internal Color MobileToolbarSliderThumbStyleColor { get => (Color)GetValue(MobileToolbarSliderThumbStyleColorProperty); set => SetValue(MobileToolbarSliderThumbStyleColorProperty, value); }

        /// <summary>
        /// Gets or sets the color when the page layout mode is selected.
        /// </summary>
        internal Color PageLayoutModeSelectionColor { get => (Color)GetValue(PageLayoutModeSelectionColorProperty); set => SetValue(PageLayoutModeSelectionColorProperty, value); }

        /// <summary>
        ///  Gets or sets the color for the zoom mode selection highlight.
        /// </summary>
        internal Color ZoomModeSelectionColor { get => (Color)GetValue(PageLayoutModeSelectionColorProperty); set => SetValue(PageLayoutModeSelectionColorProperty, value); }

        /// <summary>
        /// Gets or sets the color for scrollable indicators.
        /// </summary>
        internal Color ScrollableIndicatorColor { get => (Color)GetValue(ScrollableIndicatorColorProperty); set => SetValue(ScrollableIndicatorColorProperty, value); }

        /// <summary>
        ///  Tooltip background color.
        /// </summary>
        internal Color TooltipBackground
        {
            get { return (Color)GetValue(TooltipBackgroundProperty); }
            set { SetValue(TooltipBackgroundProperty, value); }
        }

        /// <summary>
        /// Tooltip text color.
        /// </summary>
        internal Color TooltipTextColor
        {
            get { return (Color)GetValue(TooltipTextColorProperty); }
            set { SetValue(TooltipTextColorProperty, value); }
        }

        /// <summary>
        /// Tooltip text size.
        /// </summary>
        internal double TooltipTextSize
        {
            get { return (double)GetValue(TooltipTextSizeProperty); }
            set { SetValue(TooltipTextSizeProperty, value); }
        }
        private Point LastTouchPoint { get; set; }

        #region Public Properties

        /// <summary>
        /// Gets or sets a value that indicates the document to be loaded. DocumentSource can be either a string path to a Pdf document or a Stream.  
        /// </summary>
        /// <value>The default value is null.</value>
        public object DocumentSource 
        { 
            get => GetValue(DocumentSourceProperty);
            set => SetValue(DocumentSourceProperty, value);
        }

        /// <summary>
        /// Gets or sets a value that indicates the annotation mode to be added in the document.
        /// </summary>
        public AnnotationMode AnnotationMode 
        { 
            get => (AnnotationMode)GetValue(AnnotationModeProperty);
            set => SetValue(AnnotationModeProperty, value);
        }

        /// <summary>
        /// Gets or sets a value that indicates the page layout mode of the document.
        /// </summary>
        /// <value>The default value is Continuous.</value>
        public PageLayoutMode PageLayoutMode 
        { 
            get => (PageLayoutMode)GetValue(PageLayoutModeProperty);
            set => SetValue(PageLayoutModeProperty, value);
        }

        /// <summary>
        /// Gets or sets a value that indicates the zoom mode of the PDF document.
        /// </summary>
        /// <value>The default value is Default zoom.</value>
        public ZoomMode ZoomMode
        {
            get => (ZoomMode)GetValue(ZoomModeProperty);
            set => SetValue(ZoomModeProperty, value);
        }

        /// <summary>
        /// Gets the annotations collection.
        /// </summary>
        public ReadOnlyObservableCollection<Annotation> Annotations
        {
            // Waits for annotation loading to finish and then stops the loading task before
            // reading the loader, so callers see a complete list instead of a partly filled one.
            // If the loader or its list is null, a new empty collection is returned, which callers
            // cannot use to add annotations.
            get
            {
                CheckAnnotationsLoaderReady();
                // Blocks the calling thread until annotation loading completes; reading this
                // property from the UI thread while loading is still running will stall that
                // thread.
                m_documentManager?.WaitForAnnotationLoading();
                m_documentManager?.CancelAnnotationsLoadingTask(false);
                // Each read wraps the loader's live collection in a new read-only view, so changes
                // made later by the loader still show through an earlier result.
                if (annotationsLoader != null && annotationsLoader.Annotations != null)
                    return new ReadOnlyObservableCollection<Annotation>(annotationsLoader.Annotations);
                else 
                    return new ReadOnlyObservableCollection<Annotation>(new ObservableCollection<Annotation>());
            }
        }

        /// <summary>
        /// Gets the form fields collection.
        /// </summary>
        public ReadOnlyObservableCollection<FormField> FormFields
        {
            get 
            {
                // Only form field loading is awaited here; unlike Annotations, the loading task is
                // not cancelled afterwards.
                CheckAnnotationsLoaderReady();
                m_documentManager?.WaitForFormFieldLoading();
                if (annotationsLoader != null && annotationsLoader.FormFields != null)
                    return new ReadOnlyObservableCollection<FormField>(annotationsLoader.FormFields);
                else
                    return new ReadOnlyObservableCollection<FormField>(new ObservableCollection<FormField>());
            }
        }

        /// <summary>
        /// Gets or sets the value indicates whether the toolbars are visible or not.
        /// </summary>
        /// <value>Default value is True.</value>
        public bool ShowToolbars 
        { 
            get 
            {
                return (bool)GetValue(ShowToolbarsProperty); 
            }

            set 
            {
                SetValue(ShowToolbarsProperty, value);
            }
        }

        /// <summary>
        /// Gets a collection of bookmarks.
        /// </summary>
        public ObservableCollection<Bookmark> CustomBookmarks
        {
            // Returns the loader's own collection, so items added to it stay with the document.
            // When no loader or list exists, a throwaway empty collection is returned, and
            // anything added to it is lost.
            get 
            {
                if (annotationsLoader != null && annotationsLoader.CustomBookmarks != null)
                    return annotationsLoader.CustomBookmarks;
                else
                    return new ObservableCollection<Bookmark>();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the outline view is visible.
        /// </summary>
        /// <value>Default value is False.</value>
        public bool IsOutlineViewVisible
        {
            get 
            {
                return(bool)GetValue(IsOutlineViewVisibleProperty); 
            }
            // The new value is dropped without notice until a document has loaded, so setting this
            // property before loading never opens the outline view.
            set
            {
                if(m_isDocumentLoaded)
                    SetValue(IsOutlineViewVisibleProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating the number of pages in the loaded document.
        /// </summary>
        public int PageCount 
        {
            get 
            {
                return (int)GetValue(PageCountProperty);
            }

            private set 
            {
                SetValue(PageCountProperty, value);
            }
        }

        /// <summary>
        /// Gets the page number of the PDF document.
        /// </summary>
        public int PageNumber
        {
            // The setter is internal so only the control moves the current page;
            // OnPageNumberChanged then updates the page entry and scroll head.
            get
            {
                return (int)GetValue(PageNumberProperty);
            }

            internal set
            {
                SetValue(PageNumberProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the zoom factor. 
        /// </summary>        
        /// <value>The default value is 1.0.</value>
        public double ZoomFactor
        {
            get
            {
                return (double)GetValue(ZoomFactorProperty);
            }

            set
            {
                SetValue(ZoomFactorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates the minimum zoom percentage.
        /// </summary>
        public double MinZoomFactor
        {
            get
            {
                return (double)GetValue(MinZoomFactorProperty);
            }

            set
            {
                SetValue(MinZoomFactorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates the maximum zoom percentage.
        /// </summary>
        public double MaxZoomFactor
        {
            get
            {
                return (double)GetValue(MaxZoomFactorProperty);
            }

            set
            {
                SetValue(MaxZoomFactorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value that indicates the vertical offset of the pdf document.
        /// </summary>
        public double? VerticalOffset
        {
            // The getter unboxes the stored value as a non-nullable double, so the nullable return
            // type never yields null here and an unset value would fail the cast.
            get
            {
                return (double)GetValue(VerticalOffsetProperty);
            }

            private set
            {
                SetValue(VerticalOffsetProperty, value);
            }
        }

        /// <summary>
        /// Gets a value that indicates the horizontal offset of the pdf document.
        /// </summary>
        public double? HorizontalOffset
        {
            get
            {
                return (double)GetValue(HorizontalOffsetProperty);
            }

            private set
            {
                SetValue(HorizontalOffsetProperty, value);
            }
        }

        /// <summary>
        /// Gets a Rectangle that describes the part of the viewing area that is visible.
        /// </summary>
        public Rect ClientRectangle 
        {
            // When the viewport height is still 0, which happens before layout has measured it,
            // the scroll view's own Height is used as the visible height. With no scroll view the
            // rectangle is empty.
            get 
            {
                if(ScrollView != null && ScrollView.ViewportHeight != 0)
                    return new Rect(0, 0, ScrollView.ViewportWidth, ScrollView.ViewportHeight);
                else if(ScrollView != null && ScrollView.ViewportHeight == 0)
                    return new Rect(0, 0, ScrollView.ViewportWidth, ScrollView.Height);
                else 
                    return Rect.Zero;
            }
        }

        /// <summary>
        /// Gets a value that indicates the ExtentHeight of the pdf document.
        /// </summary>
        public double ExtentHeight
        {
            // The stored extent is rounded down to whole units when read, so 1234.7 reads as 1234;
            // the setter keeps the unrounded value.
            get
            {
                return Math.Floor((double)GetValue(ExtentHeightProperty));
            }

            // The change is raised by name in addition to SetValue so that listeners to the plain
            // property name are notified.
            private set
            {
                SetValue(ExtentHeightProperty, value);
                OnPropertyChanged("ExtentHeight");
            }
        }

        /// <summary>
        /// Gets a value that indicates the ExtentWidth of the Pdf document.
        /// </summary>
        public double ExtentWidth
        {
            get
            {
                return Math.Floor((double)GetValue(ExtentWidthProperty));
            }

            private set
            {
                SetValue(ExtentWidthProperty, value);
                OnPropertyChanged("ExtentWidth");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the scroll head.
        /// </summary>
        public bool ShowScrollHead
        {
            get
            {
                return (bool)GetValue(ShowScrollHeadProperty);
            }

            set
            {
                SetValue(ShowScrollHeadProperty, value);
            }
        }

        /// <summary>
        /// Gets the TextSearchSettings object.
        /// </summary>
        public TextSearchSettings TextSearchSettings
        {
            get
            {
                return (TextSearchSettings)GetValue(TextSearchSettingsProperty);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to support for document links navigation.
        /// </summary>
        public bool EnableDocumentLinkNavigation
        {
            get
            {
                return (bool)GetValue(EnableDocumentLinkNavigationProperty);
            }

            set
            {
                SetValue(EnableDocumentLinkNavigationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to support for Hyperlink navigation.
        /// </summary>
        public bool EnableHyperlinkNavigation
        {
            get
            {
                return (bool)GetValue(EnableHyperlinkNavigationProperty);
            }

            set
            {
                SetValue(EnableHyperlinkNavigationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the TextSelectionSettings object.
        /// </summary>
        public TextSelectionSettings TextSelectionSettings
        {
            get
            {
                return (TextSelectionSettings)GetValue(TextSelectionSettingsProperty);
            }

            set
            {
                SetValue(TextSelectionSettingsProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the text selection is enabled or not.
        /// </summary>
        public bool EnableTextSelection
        {
            get
            {
                return (bool)GetValue(EnableTextSelectionProperty);
            }

            set
            {
                SetValue(EnableTextSelectionProperty, value);
            }
        }

        /// <summary>
        /// Gets the outline collection of the loaded PDF document.
        /// </summary>
        public IReadOnlyList<OutlineElement> DocumentOutline 
        { 
            // The outline is built lazily from the loaded document's bookmarks on first read, and
            // built again while it is still empty. A document without bookmarks is therefore
            // walked again on every read.
            get 
            { 
                if (m_documentManager != null && m_documentManager.LoadedDocument != null &&
                    (documentOutline == null || documentOutline.Count == 0))
                {
                    PopulateDocumentOutline(m_documentManager.LoadedDocument.Bookmarks);
                }

                // Callers never receive null; a new empty list is returned when no outline exists.
                if (documentOutline == null)
                    return new List<OutlineElement>(); 
                else 
                    return documentOutline; 
            } 
        }

        /// <summary>
        /// Gets a command that handles the navigation to a specific page number.
        /// </summary>
        public ICommand GoToPageCommand { get; private set; }

        /// <summary>
        /// Gets a command that handles the navigation to the previous page.
        /// </summary>
        public ICommand GoToPreviousPageCommand { get; private set; }

        /// <summary>
        /// Gets a command that handles the navigation to the next page.
        /// </summary>
        public ICommand GoToNextPageCommand { get; private set; }

        /// <summary>
        /// Gets a command that handles the navigation to the first page.
        /// </summary>
        public ICommand GoToFirstPageCommand { get; private set; }

        /// <summary>
        /// Gets a command that handles the navigation to the last page.
        /// </summary>
        public ICommand GoToLastPageCommand { get; private set; }

        /// <summary>
        /// Gets a command that handles the printing of the document.
        /// </summary>
        public ICommand PrintDocumentCommand { get; private set; }

        /// <summary>
        /// Gets a command that handles the scrolling to specific offset value.
        /// </summary>
        public ICommand ScrollToOffsetCommand { get; private set; }

        /// <summary>
        /// Gets a command that handles the loading of document.
        /// </summary>
        public ICommand LoadDocumentCommand { get; private set; }

        /// <summary>
        /// Gets a command that handles the saving of document.
        /// </summary>
        public ICommand SaveDocumentCommand { get; private set; }

        /// <summary>
        /// Gets a command that handles the undo operation of annotation.
        /// </summary>
        public ICommand UndoCommand { get; private set; }

        /// <summary>
        /// Gets a command that handles the redo operation of annotation.
        /// </summary>
        public ICommand RedoCommand { get; private set; }

        /// <summary>
        /// Gets a command that handles the remove operation of all annotation.
        /// </summary>
        public ICommand RemoveAllAnnotationsCommand { get; private set; }

        /// <summary>
        /// Gets a command that handles the text search operation.
        /// </summary>
        public ICommand SearchTextCommand { get; private set; }
        #endregion
    }
}
