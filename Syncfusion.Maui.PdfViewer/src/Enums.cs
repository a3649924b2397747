namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>The annotation the user draws or places next; None is plain viewing.</summary>
    public enum AnnotationMode
    {
        None,
        Highlight,
        Underline,
        StrikeOut,
        Squiggly,
        Ink,
        InkEraser,
        Line,
        Arrow,
        Square,
        Circle,
        Polygon,
        Polyline,
        FreeText,
        StickyNote,
        Stamp,
        Signature,
    }

    /// <summary>How pages are laid out: one scrolling column, or one page at a time.</summary>
    public enum PageLayoutMode
    {
        Continuous,
        Single,
    }

    /// <summary>How the zoom follows the view: kept as set, or fitted to the page or its width.</summary>
    public enum ZoomMode
    {
        Default,
        FitToPage,
        FitToWidth,
    }

    /// <summary>The standard stamps offered by the stamp toolbar.</summary>
    public enum StampType
    {
        // The values are those of the PDF rubber stamp icons, so a stamp type converts to its icon by value.
        Approved = 0,
        AsIs = 1,
        Confidential = 2,
        Departmental = 3,
        Draft = 4,
        Expired = 6,
        Final = 7,
        ForComment = 8,
        ForPublicRelease = 9,
        NotApproved = 10,
        NotForPublicRelease = 11,
        Completed = 14,
        Void = 15,
        InformationOnly = 16,
        PreliminaryResults = 17,
    }

    /// <summary>Icons of sticky notes.</summary>
    public enum StickyNoteIcon
    {
        // The values are those of the PDF note icons, so an icon converts by value.
        Note = 0,
        Comment = 1,
        Help = 2,
        Insert = 3,
        Key = 4,
        NewParagraph = 5,
        Paragraph = 6,
    }

    /// <summary>Border style of shape annotations.</summary>
    public enum BorderStyle
    {
        Solid,
        Cloudy,
    }

    /// <summary>Kind of text markup.</summary>
    public enum TextMarkupAnnotationType
    {
        Highlight,
        Underline,
        StrikeOut,
        Squiggly,
    }

    /// <summary>Which end of a text selection is moved.</summary>
    public enum SelectionEnd
    {
        Start,
        End,
        Both,
    }

    /// <summary>Where a target rectangle is placed in the viewport when the viewer scrolls to it.</summary>
    public enum DisplayPosition
    {
        Auto,
        Start,
        Center,
        End,
    }

    /// <summary>Line end of line and arrow annotations.</summary>
    public enum LineEndingStyle
    {
        None,
        Open,
    }

    /// <summary>Which parts of a document are flattened when it is loaded.</summary>
    public enum FlattenOptions
    {
        None,
        Unsupported,
    }

    /// <summary>Which pointers draw ink.</summary>
    public enum TouchScreenInputMode
    {
        FingerAndStylus,
        Stylus,
    }

    /// <summary>State of an ink stroke being drawn: still being drawn (wet) or finished (dry).</summary>
    internal enum InkState
    {
        Wet,
        Dry,
    }

    public class AnnotationEventArgs : EventArgs
    {
        public AnnotationEventArgs(Annotation annotation) => Annotation = annotation;

        public Annotation Annotation { get; }
    }

    /// <summary>Raised before an annotation property changes; setting Cancel keeps the old value.</summary>
    internal class AnnotationPropertyChangingEventArgs : EventArgs
    {
        internal AnnotationPropertyChangingEventArgs(string propertyName) => PropertyName = propertyName;

        internal string PropertyName { get; }

        internal bool Cancel { get; set; }
    }

    /// <summary>Asks for a text markup over the selection; the type is the menu's (localised) text.</summary>
    internal class TextMarkupRequestedEventArgs : EventArgs
    {
        internal TextMarkupRequestedEventArgs(string textMarkupAnnotationType) => TextMarkupAnnotationType = textMarkupAnnotationType;

        internal string TextMarkupAnnotationType { get; }
    }
}
