/*
 * Builds the viewer's visual tree and tears it down again when the platform handler is removed.
 * Setup places a three-row grid in the viewer, with 64-unit top and bottom rows and a star-sized
 * middle row. The top row holds the mobile top toolbar, the middle holds the scroll view and
 * scroll head, and the bottom holds the bottom toolbar with its scroll indicators. A tooltip is
 * drawn on the viewer's own canvas. When Handler becomes null, one dispatched callback detaches
 * event handlers, disposes helpers and toolbar views, clears every grid and nulls the shared
 * fields in a fixed order.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Annotations;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.DataSource;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.ListView.Helpers;
using Syncfusion.Maui.PdfViewer;
using Syncfusion.Maui.Themes;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Dispatching;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The <see cref="SfPdfViewer"/> control provides and gives an excellent support for annotations.
    /// </summary>
    /// <seealso cref="SfView" />
    /// <seealso cref="ITouchListener"/>
    /// <seealso cref="IThemeElement"/>
    public partial class SfPdfViewer : SfView, ITouchListener, IThemeElement
    {
        #region Private field

        /// <summary>
        /// Created in InitializeComponent with this viewer as its owner, and only dropped, not
        /// disposed, when the handler is removed.
        /// </summary>
        KeyboardGestureManager? m_keyboardGestureManager = null;

        /// <summary>
        /// Acts only when Handler turns null. The whole teardown runs as one callback handed to
        /// DispatcherUtils.Dispatch instead of inline. The fields it nulls are the ones
        /// InitializeComponent and the layout methods fill.
        /// </summary>
        private void SfPdfViewer_HandlerChanged(object? sender, EventArgs e)
        {
            if (Handler == null)
            {
                DispatcherUtils.Dispatch(this, () =>
                {
                    // Handlers are removed before Dispose so that the loader's event lists no
                    // longer hold delegates that point back at this viewer.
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

                        // These seven handlers are removed only while m_documentManager is still
                        // set; if it is already null, they stay attached when the loader is
                        // disposed below.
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
                    // The viewport manager is only dropped. The document manager, DocumentView and
                    // SinglePageViewContainer are disposed first and then nulled.
                    m_viewportManager = null;
                    m_documentManager?.Dispose();
                    m_documentManager = null;
                    DocumentView?.Dispose();
                    DocumentView = null;
                    SinglePageViewContainer?.Dispose();
                    SinglePageViewContainer = null;
                    // The text info manager is unloaded rather than disposed.
                    if (m_textInfoManager != null)
                    {
                        m_textInfoManager.Unload();
                        m_textInfoManager = null;
                    }

                    // Events are detached before Unload and Dispose. The ScrollView field is
                    // nulled further down, because removing it from ScrollViewGridMobile still
                    // needs the reference.
                    if (ScrollView != null)
                    {
                        ScrollView.Loaded -= OnScrollViewLoaded;
                        // PresentedContent can be null, so the Tapped handler is only removed when
                        // it exists.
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

                    // The loading indicator is a direct child of the viewer, so it is removed from
                    // Children before the field is cleared.
                    if (LoadingIndicator != null)
                    {
                        this.Children.Remove(LoadingIndicator);
                        LoadingIndicator = null;
                    }
                    // The indicators and the bottom scrollable toolbar are taken out of the bottom
                    // grid before that grid is cleared.
                    if (BottomToolbarGridViewMobile != null)
                    {
                        BottomToolbarGridViewMobile?.Children?.Remove(ScrollableIndicatorStart);
                        BottomToolbarGridViewMobile?.Children?.Remove(ScrollableIndicatorEnd);
                        BottomToolbarGridViewMobile?.Children?.Remove(BottomToolbarViewMobile?.ScrollableToolbar);
                    }
                    if (ScrollViewGridMobile != null)
                    {
                        // Still valid here because ScrollView is nulled only after this block.
                        if (ScrollView != null)
                            ScrollViewGridMobile.Children?.Remove(ScrollView);

                        if (ScrollHeadView != null)
                            ScrollViewGridMobile?.Remove(ScrollHeadView);
                    }
                    // Each layout gets both its Children cleared and its own Clear call.
                    ScrollViewGridMobile?.Children?.Clear();
                    ScrollViewGridMobile?.Clear();
                    BottomToolbarGridViewMobile?.Children.Clear();
                    BottomToolbarGridViewMobile?.Clear();
                    // Each mobile and desktop toolbar view gets DisposeItem now. Its field is
                    // nulled later, after CloseHighlightEditToolbarView and the ScrollChanged
                    // unsubscription, which still read some of these fields.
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
                    // Unlike the toolbar views, each palette is disposed and nulled straight away.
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
                    // Nulled only now, after their removal from ScrollViewGridMobile above.
                    ScrollHeadView = null;
                    SinglePageScrollHeadView = null;
                    ScrollView = null;
                    // Detaches the three row grids and both indicators from the root toolbar grid.
                    ToolbarGridView?.Children.Remove(TopToolbarGridViewMobile);
                    ToolbarGridView?.Children.Remove(BottomToolbarGridViewMobile);
                    ToolbarGridView?.Children.Remove(ScrollViewGridMobile);
                    ToolbarGridView?.Children.Remove(ScrollableIndicatorEnd);
                    ToolbarGridView?.Children.Remove(ScrollableIndicatorStart);

                    // Removes the handler that ScrollableIndicator attached.
                    // BottomToolbarViewMobile is still set at this point because it is nulled near
                    // the end.
                    if (BottomToolbarViewMobile != null && BottomToolbarViewMobile.ScrollableToolbar != null)
                        BottomToolbarViewMobile.ScrollableToolbar.ScrollChanged -= ScrollView_ScrollChanged;
                    if (ToolbarGridView != null)
                    {
                        // Removes any remaining children from the last index down, so removals
                        // never shift an index still to be visited.
                        for (var i = ToolbarGridView.Children.Count - 1; i >= 0; i--)
                        {
                            ToolbarGridView.Children.RemoveAt(i);
                        }
                    }
                    ToolbarGridView?.Children.Clear();
                    ToolbarGridView?.Clear();
                    // Each slot is set to null, but the list keeps its Count; the list itself is
                    // not emptied.
                    if (Toolbars != null)
                    {
                        for (int i = 0; i < Toolbars.Count; i++)
                        {
                            Toolbars[i] = null;
                        }
                    }
                    // The return value of the close call is discarded, so the field is nulled
                    // without waiting on it.
                    if (HighlightEditToolbarViewMobile != null)
                    {
                        _ = CloseHighlightEditToolbarView();
                        HighlightEditToolbarViewMobile = null;
                    }
                    // These mobile edit toolbars were already given DisposeItem above; here only
                    // the references are dropped.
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
                    // Each list view is disposed and its field nulled in pairs.
                    ShapeAnnotationListView?.DisposeItem();
                    ShapeAnnotationListView = null;
                    FontSizeListView?.DisposeItem();
                    FontSizeListView = null;
                    PageSizeListView?.DisposeItem();
                    PageSizeListView = null;
                    TextMarkupAnnotationListView?.DisposeItem();
                    TextMarkupAnnotationListView = null;

                    // The overlay's three handlers are removed and its Handler set to null. It is
                    // then disposed, removed from the viewer's Children and nulled.
                    if (signatureViewOverlay != null)
                    {
                        signatureViewOverlay.CloseRequested -= SignatureViewOverlay_CloseRequested;
                        signatureViewOverlay.SignatureCreated -= SignatureViewOverlay_SignatureCreated;
                        signatureViewOverlay.IntegratedSignatureViewAppearning -= SignatureViewOverlay_SignatureDialogModalViewAppearning;
                        signatureViewOverlay.Handler = null;
                        signatureViewOverlay.DisposeItem();
                        this.Children.Remove(signatureViewOverlay);
                        signatureViewOverlay = null;
                    }
                    // The stamp lists, stamp context menu and outline view are disposed and nulled
                    // in pairs.
                    StandardStampListView?.DisposeItem();
                    StandardStampListView = null;
                    CustomStampListView?.DisposeItem();
                    CustomStampListView = null;
                    StampContextMenu?.DisposeItem();
                    StampContextMenu = null;
                    OutlineView?.DisposeItem();
                    OutlineView = null;
                    // The desktop grids and the more-option layout are only nulled here; the
                    // desktop toolbar views among these fields were given DisposeItem earlier.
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
                    // The mobile containers are dropped last, after every use above that reads
                    // them.
                    ScrollViewGridMobile = null;
                    BottomToolbarGridViewMobile = null;
                    TopToolbarGridViewMobile = null;
                    ScrollableIndicatorEnd = null;
                    ScrollableIndicatorStart = null;
                    TopToolbarMobile = null;
                    BottomToolbarViewMobile = null;
                    ToolbarGridView = null;
                    m_documentManager = null;
                    // The viewer's own children are stripped from the last index down. Clear then
                    // runs on what should already be empty.
                    for (int i = this.Children.Count - 1; i >= 0; i--)
                    {
                        this.Children.RemoveAt(i);
                    }
                    this.Children.Clear();
                    this.Clear();
                });
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Initializes the components of the <see cref="SfPdfViewer"/>.
        /// </summary>
        void InitializeComponent()
        {
            ApplyDynamicStyles();
            BackgroundColor = ControlBackgroundColor;
            // ScrollView and ScrollableContent must be initialized before setting the PdfDocument
            AddScrollView();
            this.PropertyChanged += OnPdfViewerPropertyChanged;
            this.SizeChanged += SfPdfViewer_SizeChanged;
            // Initialize Keyboard Manager
            this.m_keyboardGestureManager = new KeyboardGestureManager(this);
            // To initialize the ToolbarGridView  
            ToolbarGridView = new Grid();
            ToolbarGridView.RowDefinitions.Add(new RowDefinition { Height = new GridLength(64) });
            ToolbarGridView.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            ToolbarGridView.RowDefinitions.Add(new RowDefinition { Height = new GridLength(64) });
            // To initialize the ScrollHeadView for Mobile
            this.ScrollHeadView = CreateScrollHeadView();
            // To Initialize for User Interface in Mobile
            InitializeMobileToolbarLayout();
            // To Initialize AnnotationToolbar in Mobile
            InitializeAnnotationToolbarViewMobile();
            // The default value is 1d as required for PdfViewer SDK.
            MinZoomFactor = 1d;
            // Adding the LoadingIndicator to initialize before the DocumentView added to support on full load of the document
            AddLoadingIndicator();
            InitializeCommands();
            this.AnnotationSettings.Ink.PropertyChanged += InkSettings_PropertyChanged;
            this.AnnotationSettings.InkEraser.PropertyChanged += InkEraserSettings_PropertyChanged;
            //To initialize a custom toast border and label.
            CreateToast();
        }

        /// <summary>
        /// Caps the visible stamp lists at two-thirds of the viewer's height. For example, a height
        /// of 900 gives a cap of 600.
        /// </summary>
        private void SfPdfViewer_SizeChanged(object? sender, EventArgs e)
        {
            if (CustomStampListView != null && CustomStampListView.IsVisible)
            {
                var listView = CustomStampListView?.Content as SfListView;

                // With a 900 height: HeightRequest 400 and a 700-high visual container set
                // HeightRequest to 600, while a container of 500 leaves it at 400. If the content
                // is not an SfListView, the nullable comparison is false and nothing changes.
                if (CustomStampListView.HeightRequest < this.Bounds.Height / 1.5 && (listView != null ? SfListViewHelper.GetVisualContainer(listView).Bounds.Height : (double?)null) > (this.Bounds.Height / 1.5))
                {
                    CustomStampListView.HeightRequest = this.Bounds.Height / 1.5;
                }
            }

            if (StandardStampListView != null && StandardStampListView.IsVisible)
            {
                // The standard stamp list is always set to the cap while visible, with no check on
                // its content height.
                StandardStampListView.HeightRequest = this.Bounds.Height / 1.5;
            }
        }

        /// <summary>
        /// Loads the theme resources registered under the "SfPdfViewerTheme" key into this viewer.
        /// </summary>
        void ApplyDynamicStyles()
        {
            ThemeElement.InitializeThemeResources(this, "SfPdfViewerTheme");
        }

        /// <summary>
        /// Innitializes mobileToolbarLayout.
        /// </summary>
        void InitializeMobileToolbarLayout()
        {
            //To initialize the TopToolbarGridView  
            TopToolbarGridViewMobile = new Grid();
            // The top toolbar is registered in Toolbars only if that list exists, and its grid
            // goes in row 0, the first 64-unit row.
            TopToolbarMobile = new TopToolbarView(this);
            Toolbars?.Add(TopToolbarMobile);
            Grid.SetRow(TopToolbarGridViewMobile, 0);
            TopToolbarMobile.IsAddedInView = true;
            // The grid hosts the toolbar's ScrollableToolbar, not the toolbar view itself.
            TopToolbarGridViewMobile.Children.Add(TopToolbarMobile.ScrollableToolbar);
            ToolbarGridView?.Children.Add(TopToolbarGridViewMobile);

            //To initialize the ScrollViewGridMobile
            ScrollViewGridMobile = new ScrollableViewContainer();
            // Row 1 is the star-sized row, so the document area takes all height left after the
            // two 64-unit rows.
            Grid.SetRow(ScrollViewGridMobile, 1);
            // InitializeComponent calls AddScrollView and CreateScrollHeadView before this method,
            // so both are normally set. The head view is added after the scroll view, so it
            // renders above it.
            if (ScrollView != null)
                ScrollViewGridMobile.Children?.Add(ScrollView);
            if (ScrollHeadView != null)
                ScrollViewGridMobile.Children?.Add(ScrollHeadView);
            ToolbarGridView?.Children.Add(ScrollViewGridMobile);

            //To initialize the BottomToolbarGridView  
            BottomToolbarGridViewMobile = new Grid();
            // Registered in Toolbars the same way as the top toolbar.
            BottomToolbarViewMobile = new BottomToolbarView(this);
            Toolbars?.Add(BottomToolbarViewMobile);
            BottomToolbarViewMobile.IsAddedInView = true;
            if (BottomToolbarViewMobile.ScrollableToolbar != null)
            {
                // End pins the toolbar to the bottom of its 64-unit row.
                BottomToolbarViewMobile.ScrollableToolbar.VerticalOptions = LayoutOptions.End;
                BottomToolbarGridViewMobile.Children.Add(BottomToolbarViewMobile.ScrollableToolbar);
            }
            // Added to Initialize Indicator
            ScrollableIndicator();

            // Row 2 is the bottom 64-unit row. The indicators were already added to this grid by
            // ScrollableIndicator.
            Grid.SetRow(BottomToolbarGridViewMobile, 2);
            ToolbarGridView?.Children.Add(BottomToolbarGridViewMobile);
            // The toolbar grid joins the viewer's Children here. InitializeComponent adds the
            // loading indicator later, so it comes after this grid.
            if (ToolbarGridView != null)
                Children?.Add(ToolbarGridView);

            //To initialize the tooltip.
            InitializeTooltip();
        }

        /// <summary>
        /// The helper's callback invalidates this view so the tooltip is redrawn. AboveContent
        /// makes OnDraw paint over the child views.
        /// </summary>
        void InitializeTooltip()
        {
            tooltipHelper = new TooltipHelper(() => { this.InvalidateDrawable(); });
            this.DrawingOrder = DrawingOrder.AboveContent;
            tooltipHelper.Background = TooltipBackground;
            tooltipHelper.TextColor = TooltipTextColor;
            tooltipHelper.FontSize = TooltipTextSize;
            tooltipHelper.Padding = new Thickness(8);
        }

        /// <summary>
        /// Method to perform custom drawing on the canvas.
        /// </summary>
        /// <param name="canvas">An object used to draw.</param>
        /// <param name="dirtyRect">Specifies the area that needs to be updated.</param>
        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            // The viewer's own canvas draws nothing but the tooltip, and only once
            // InitializeTooltip has created the helper.
            tooltipHelper?.Draw(canvas);
        }

        /// <summary>
        /// Shows the tooltip for a toolbar item.
        /// </summary>
        /// <param name="toolbarItem">The text to show in the tooltip.</param>
        /// <param name="targetRect">The bounds of the item the tooltip points to.</param>
        /// <param name="position">The position of the tooltip relative to the item.</param>
        internal void ShowToolTip(string toolbarItem, Rect targetRect, TooltipPosition position)
        {
            // Calls made before InitializeTooltip has run are ignored.
            if (tooltipHelper == null)
                return;
            tooltipHelper.Position = position;
            tooltipHelper.Text = toolbarItem;
            // The target rectangle is placed against the viewer's Frame.
            tooltipHelper.Show(this.Frame, targetRect, true);
        }

        /// <summary>
        /// Added to Initiaze the Scrollable Indicator.
        /// </summary>
        void ScrollableIndicator()
        {
            // The end indicator is visible from the start and sits at the bottom right. It is a 64
            // by 64 fade from ScrollableIndicatorColor at x 0.7 to transparent at x 0, which
            // darkens the right edge.
            ScrollableIndicatorEnd = new Grid
            {
                WidthRequest = 64,
                HeightRequest = 64,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                Background = new LinearGradientBrush
                {
                    StartPoint = new Point(0.7, 0),
                    EndPoint = new Point(0, 0),
                    GradientStops =
                    [
                        new GradientStop { Color = ScrollableIndicatorColor, Offset = 0.0f },
                        new GradientStop { Color = Colors.Transparent, Offset = 1.0f }
                    ]
                }
            };
            // The start indicator is the mirror image: hidden at first, aligned left, and fading
            // from x 0.3 toward transparent at x 1.
            ScrollableIndicatorStart = new Grid
            {
                WidthRequest = 64,
                HeightRequest = 64,
                IsVisible = false,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start,
                Background = new LinearGradientBrush
                {
                    StartPoint = new Point(0.3, 0),
                    EndPoint = new Point(1, 0),
                    GradientStops =
                    [
                        new GradientStop { Color = ScrollableIndicatorColor, Offset = 0.0f },
                        new GradientStop { Color = Colors.Transparent, Offset = 1.0f }
                    ]
                }
            };
            // Indicators are added and scroll tracking is wired only when the bottom toolbar
            // exists and is visible. Because they are added after the scrollable toolbar, they
            // draw on top of it.
            if (BottomToolbarViewMobile != null && BottomToolbarViewMobile.IsVisible)
            {
                // The ScrollChanged subscription is deferred through the Dispatcher. The handler
                // teardown removes it again.
                Dispatcher.Dispatch(() =>
                {
                    if (BottomToolbarViewMobile.ScrollableToolbar != null)
                        BottomToolbarViewMobile.ScrollableToolbar.ScrollChanged += ScrollView_ScrollChanged;
                });
                BottomToolbarGridViewMobile?.Children?.Add(ScrollableIndicatorStart);
                BottomToolbarGridViewMobile?.Children?.Add(ScrollableIndicatorEnd);
            }
        }
        #endregion
    }
}
