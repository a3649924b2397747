/*
 * Holds shared layout sizes, in device-independent units, for the PDF viewer's toolbars, dialogs,
 * popups and list views, plus the string names of the bottom toolbar items. Where sizes differ by
 * device, separate values exist for mobile, tablet and desktop.
 */
namespace Syncfusion.Maui.PdfViewer
{
    internal static class ToolbarConstants
    {
        internal static double BottomToolbarHeight = 64;

        internal static double MoreOptionToolbarWidth = 177;

        internal static double MoreOptionToolbarTopMargin = 52;

        internal static double StampListViewToolbarWidth = 196; 

        internal static double ListViewToolbarTopMargin = 105;

        /// <summary>
        /// The tablet values, 398 high with a top margin of 30, are larger than the mobile values
        /// of 349 and 21.
        /// </summary>
        internal static double StampTabViewHeightMobile = 349;

        internal static double StampTabViewHeightTablet = 398;

        internal static double StampTabViewTopMarginMobile = 21;

        internal static double StampTabViewTopMarginTablet = 30;

        internal static double StampTabBarHeight = 48;

        internal static double MatchCaseMenuWidth = 155;

        internal static double MatchCaseMenuHeight = 56;

        internal static double SearchDialogWidth = 437;

        internal static double TopToolbarDesktopHeight = 57;

        internal static double StampListViewHeightDesktop = 196;

        internal static double StampListViewItemHeightDesktop = 196;

        internal static double SignatureViewWidthDesktop = 230;

        internal static double ListViewWidthDesktop = 176;

        internal static double ColorPickerDesktop = 316;

        internal static double FontSizeListView = 88;

        internal static double StampListViewHeightMobilePortrait = 260;

        internal static double StickyNoteIconListView = 177;

        internal static double OutlineLabelWidthRequest = 284;

        internal static double SearchDialogLabelWidthRequest = 304;

        internal static double SignaturePadDialogWidthRequest = 280;

        internal static double IntegratedSignatureViewlabelWidthRequest = 270;

        internal static double SignatureSwipeViewLabelWidthRequest = 230;

        internal static double PageListViewLabelItemsWidthRequest = 126;
        
        internal static double StickyNoteIconListViewLabelItemsWidthRequest = 127;

        internal static double ViewModeOptionsLabelItemsWidthRequest = 147;

        internal static double ShapeAnnotationListViewLabelItemsWidthRequest = 120;

        internal static double TextMarkupAnnotationListViewLabelItemsWidthRequest = 120;

        /// <summary>
        /// Read by ToolbarButtonIcon as the width of the name label in its icon-and-name layout,
        /// which sits in a 184-unit grid.
        /// </summary>
        internal static double ToolBarButtonIconLabelWidthRequest = 143;

        /// <summary>
        /// Unlike the other sizes, this one is an int; its value of 40 matches the height that
        /// ToolbarButtonIcon gives its buttons.
        /// </summary>
        internal static int IconSize = 40;
    
        /// <summary>Extra top offset of list popups under the desktop toolbar.</summary>
        internal static double TopMarginOffset = 8;

        /// <summary>Names of the bottom toolbar items (and the resource keys of their tooltips).</summary>
        internal const string TextMarkup = "TextMarkup";
        /// <summary>
        /// Unlike the sizes above, these are const, so they are compile-time values that can serve
        /// as switch case labels. Singular and plural names such as Shape and Shapes are distinct
        /// strings.
        /// </summary>
        internal const string TextMarkups = "TextMarkups";
        internal const string FreeText = "FreeText";
        internal const string Ink = "Ink";
        internal const string Eraser = "Eraser";
        internal const string InkEraser = "InkEraser";
        internal const string Shape = "Shape";
        internal const string Shapes = "Shapes";
        internal const string Stamp = "Stamp";
        internal const string Stamps = "Stamps";
        internal const string Signature = "Signature";
        internal const string StickyNote = "StickyNote";
    }
}
