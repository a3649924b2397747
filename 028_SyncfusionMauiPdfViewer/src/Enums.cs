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
        Approved,
        NotApproved,
        Draft,
        Final,
        Completed,
        Confidential,
        ForPublicRelease,
        NotForPublicRelease,
        ForComment,
        Void,
        PreliminaryResults,
        InformationOnly,
        AsIs,
        Departmental,
        Expired,
    }

    /// <summary>Icons of sticky notes.</summary>
    public enum StickyNoteIcon
    {
        Comment,
        Help,
        Insert,
        Key,
        NewParagraph,
        Note,
        Paragraph,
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

    /// <summary>Shapes drawn by the shape canvas.</summary>
    internal enum ShapeType
    {
        Square,
        Circle,
        Line,
        Arrow,
        Polygon,
        Polyline,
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

    internal class TextMarkupRequestedEventArgs : EventArgs
    {
        internal TextMarkupRequestedEventArgs(TextMarkupAnnotationType textMarkupAnnotationType) => TextMarkupAnnotationType = textMarkupAnnotationType;

        internal TextMarkupAnnotationType TextMarkupAnnotationType { get; }
    }
}
