using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Devices;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Core.Localization;
using Syncfusion.Maui.Themes;
using Color = Microsoft.Maui.Graphics.Color;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the PDF Viewer control that allows you to view and interact with PDF documents.
    /// </summary>
    public partial class SfPdfViewer : SfView, ITouchListener, IThemeElement
    {
        #region Fields

        internal const string PrimaryBackgroundColor = "#F3EDF7";

        internal const string PrimaryForegroundColor = "#1C1B1F";

        internal bool IsDialogCreated { get; set; } = false;

        internal SecondaryAnnotationToolbarViewModel SecondaryAnnotationToolbarViewModel { get; set; } = new SecondaryAnnotationToolbarViewModel();

        internal List<Annotation> BackupAnnotations { get; set; } = new List<Annotation>();

        internal SfToolbar previousToolbar;

        PasswordDialog passwordDialog;

        MessageDialog messageDialog;

        PageNavigationErrorDialog pageNavigationErrorMessage;

        HyperlinkDialog hyperlinkDialog;

        ListBoxFormFieldListDialog listBoxFormFieldListDialog;

        ComboBoxFormFieldListDialog comboBoxFormFieldListDialog;

        FreeTextDialog freeTextDialog;

        bool m_isDocumentLoaded = false;

        StickyNoteAnnotation focusedStickyNote;

        bool m_isControlLoaded;

        ViewportManager m_viewportManager;

        PdfDocumentManager m_documentManager;

        TextSearchManager m_textSearchManager;

        TextInfoManager m_textInfoManager;

        AnnotationsLoader annotationsLoader;

        ChangeTracker changeTracker;


        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SfPdfViewer"/> class.
        /// </summary>
        public SfPdfViewer()
        {
            // The toolbar and view members declared in this partial class are created by this
            // call, so it has to run before anything that reads them.
            InitializeComponent();
            // The starting orientation is captured here so a later orientation change can be
            // detected by comparing against this value.
            previousDeviceOrientation = DeviceDisplay.MainDisplayInfo.Orientation;
            LicenseHelper.ValidateLicense(this, false);
            // The default localized strings must be registered before any toolbar or dialog text
            // is resolved, or those lookups would have no resource to read from.
            LocalizationResourceAccessor.InitializeDefaultResource("Syncfusion.Maui.PdfViewer.Resources.SfPdfViewer");
            // Work that needs the platform handler is deferred to this event, because the native
            // view does not exist yet while the constructor runs.
            HandlerChanged += SfPdfViewer_HandlerChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the toolbars collection.
        /// </summary>
        public ToolbarCollection Toolbars { get; } = new ToolbarCollection();

        /// <summary>
        /// Gets or sets a value indicating whether to show text search page navigation dialog.
        /// </summary>
        public bool EnablePageNavigationDialog { get; set; } = true;

        /// <summary>
        /// Provides a inline settings on annotation creation and editing.
        /// </summary>
        public AnnotationSettings AnnotationSettings { get; private set; } = new AnnotationSettings();

        #endregion

        internal SfInteractiveScrollViewExt ScrollView { get; set; }

        internal BusyIndicator LoadingIndicator { set; get; }

        internal PdfDocumentView DocumentView { get; set; }

        internal OutlineView OutlineView { get; set; }

        internal Microsoft.Maui.Controls.Grid ToolbarGridView { get; set; }

        internal SinglePageViewContainer SinglePageViewContainer { get; set; }

        internal StandardStamps CreatedCustomStamp { get; set; }

        internal ScrollHeadView ScrollHeadView { get; set; }

        internal ScrollHeadView SinglePageScrollHeadView { get; set; }

        internal bool IsZoomModeChanging { get; set; } = false;

        internal bool IsSinglePageScrollViewInitializing { get; set; } = false;

        #region New Phase Mobile

        internal Microsoft.Maui.Controls.Grid ScrollableIndicatorEnd { get; set; }

        internal Microsoft.Maui.Controls.Grid ScrollableIndicatorStart { get; set; }

        internal TopToolbarView TopToolbarMobile { get; set; }

        internal BottomToolbarView BottomToolbarViewMobile { get; set; }

        internal ScrollableViewContainer ScrollViewGridMobile { get; set; }

        internal Microsoft.Maui.Controls.Grid TopToolbarGridViewMobile { get; set; }

        internal Microsoft.Maui.Controls.Grid BottomToolbarGridViewMobile { get; set; }

        internal Microsoft.Maui.Controls.Border MoreOptionToolbarLayoutViewMobile { get; set; }

        internal Microsoft.Maui.Controls.Border StampMoreOptionLayoutViewDesktop { get; set; }

        internal ShapeAnnotationsToolbarView ShapeAnnotationsToolbarViewMobile { get; set; }

        internal StickyNoteIconsToolbarView StickyNoteIconsViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView FreeTextEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView InkEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView EraserEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView LineEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView ArrowEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView RectangleEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView CircleEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView PolygonEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView PolylineEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView HighlightEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView StrikeOutEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView UnderlineEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView SquigglyEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView StickyNoteEditToolbarViewMobile { get; set; }

        internal SecondaryAnnotationToolbarView StampEditToolbarViewMobile { get; set; }

        internal TextMarkupToolbarView TextMarkupToolbarViewMobile { get; set; }

        internal Toolbar MoreOptionToolbarViewMobile { get; set; }

        internal MoreOptionToolbarLayout MatchCaseToolbarLayoutMobile { get; set; }

        internal StampViewDialog StampViewDialogMobile { get; set; }

        internal CustomStampDialog CustomStampViewDialog { get; set; }

        internal CustomStampDialogMobile CustomStampViewDialogMobile { get; set; }

        internal Toolbar SearchToolbarViewMobile { get; set; }

        internal SliderToolbarView SliderToolbarViewMobile { get; set; }

        internal ColorToolbarView ColorToolbarViewMobile { get; set; }

        internal PageCountLabelView PageCountLabelView { get; set; }

        internal PageSettingsLayoutView PageSettingsLayoutViewMobile { get; set; }

        internal ZoomModeView ZoomModeViewMobile { get; set; }

        internal PageLayoutModeToolbar PageSettingsLayoutMobile { get; set; }

        internal ZoomToolbar ZoomModeToolbarMobile { get; set; }

        #endregion

        #region New Phase Desktop

        internal Microsoft.Maui.Controls.Grid PrimaryToolbarGridViewDesktop { get; set; }

        internal PrimaryToolbarViewDesktop TopToolbarDesktop { get; set; }

        internal Microsoft.Maui.Controls.Grid SecondaryToolbarGridViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop AnnotationsToolbarViewDesktop { get; set; }

        internal ScrollableViewContainer ScrollViewGridDesktop { get; set; }

        internal Microsoft.Maui.Controls.Border MoreOptionToolbarLayoutViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop ShapeAnnotationsToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop FreeTextSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop InkSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop EraserSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop LineSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop ArrowSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop RectangleSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop CircleSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop PolygonSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop PolylineSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop HighlightAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop StrikeOutAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop UnderlineAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop SquigglyAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop StickyNoteSecondaryAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop StampAnnotationToolbarViewDesktop { get; set; }

        internal AnnotationsToolbarViewDesktop TextMarkupToolbarViewDesktop { get; set; }

        internal Toolbar MoreOptionToolbarViewDesktop { get; set; }

        internal StampListView StandardStampListView { get; set; }

        internal CustomStampListView CustomStampListView { get; set; }

        internal StampContextMenu StampContextMenu { get; set; }

        internal TextMarkupAnnotationListView TextMarkupAnnotationListView { get; set; }

        internal ShapeAnnotationListView ShapeAnnotationListView { get; set; }

        internal SearchDialog SearchDialog { get; set; }

        internal FontSizeListView FontSizeListView { get; set; }

        internal ColorPalette ColorPalette { get; set; }

        internal OpacityPalette OpacityPalette { get; set; }

        internal FreeTextColorPalette FreeTextColorPalette { get; set; }

        internal ThicknessPalette ThicknessPalette { get; set; }

        internal StrokeAndFillColorPalette StrokeAndFillColorPalette { get; set; }

        internal FileOperationListView FileOperationListView { get; set; }

        internal ViewModeOptions ViewModeOptionsDesktop { get; set; }

        internal PageSizeListView PageSizeListView { get; set; }

        internal StickyNoteIconListView StickyNoteIconListView { get; set; }

        internal StickyNoteDialog StickyNoteDialog { get; set; }
        #endregion

        #region New Phase General

        Microsoft.Maui.Controls.Border toast;

        Label toastText;

        DisplayOrientation previousDeviceOrientation;
        /// <summary>
        /// A zoom request recorded before the document or viewport is ready; null means nothing is
        /// pending.
        /// </summary>
        double? m_zoomToRequest = null;

        /// <summary>
        /// A scroll position requested before layout could honour it; null means no pending scroll.
        /// </summary>
        Point? m_scrollToRequest = null;

        /// <summary>
        /// A zoom mode requested ahead of readiness; null means none is waiting, which is distinct
        /// from ZoomMode.Default.
        /// </summary>
        ZoomMode? m_zoomModeRequest = null;

        /// <summary>
        /// A page requested before navigation is possible; null means no pending page jump.
        /// </summary>
        int? m_goToPageRequest = null;

        /// <summary>
        /// Password held for the document being opened; null when none has been supplied.
        /// </summary>
        string m_password = null;

        /// <summary>
        /// Flatten setting for the current load; nullable, so null stays distinct from
        /// FlattenOptions.None.
        /// </summary>
        FlattenOptions? flattenOptions = FlattenOptions.None;

        /// <summary>
        /// Cancels an in-flight document load; null while no load is running.
        /// </summary>
        CancellationTokenSource m_cancellationTokenSource = null;

        /// <summary>
        /// Whether the pending load is asynchronous; null means no load has been requested.
        /// </summary>
        bool? m_isAsynchronousLoadRequest = null;

        /// <summary>
        /// True while BackupLoadInputs stores the source being loaded in DocumentSource.
        /// </summary>
        bool m_isBackingUpLoadInputs;

#if ANDROID
        PrintService printService;
#endif

        Syncfusion.Maui.Core.Annotations.InkEraserView eraserPointer;

        bool eraserPressed = false;

        SignatureViewOverlay signatureViewOverlay;

        List<InkAnnotation> BackUpAnnotations = new List<InkAnnotation>();

        bool modificationMade = false;

        PasswordRequestedEventArgs m_passwordRequestedEventArgs;

        /// <summary>
        /// Display density, cached once read; null means it has not been read yet.
        /// </summary>
        double? m_density = null;

        ObservableCollection<OutlineElement> documentOutline;

        /// <summary>
        /// Layout mode asked for by the caller, defaulting to Continuous to match
        /// PageLayoutModeProperty.
        /// </summary>
        PageLayoutMode m_pageLayoutModeRequest = PageLayoutMode.Continuous;

        FreeTextAnnotation freeText;

        internal TooltipHelper tooltipHelper = null;
        #endregion 


        /// <summary>
        /// Set while a fresh document is being opened, so first-load handling can be told apart
        /// from updates to an already loaded one.
        /// </summary>
        bool m_newDocumentLoad = false;

        #region Private methods

        void ScrollViewGridDesktop_SizeChanged(object sender, EventArgs e)
        {
            // A null sender is skipped, because the cast below would give a null container and the
            // width and height reads would then throw.
            if (sender != null)
            {
                // A hard cast, so this handler must only be attached to a ScrollableViewContainer
                // or it throws.
                ScrollableViewContainer container = (ScrollableViewContainer)sender;
                // The single-page container exists only in single-page layout, so it is null
                // otherwise and must be checked before use.
                if (SinglePageViewContainer != null)
                {
                    // Passes the outer container's new size so the single-page view can size
                    // itself to the space now available.
                    SinglePageViewContainer.PdfViewerSizeAllocated(container.Width, container.Height);
                }
            }
        }

        #endregion
    }
}
