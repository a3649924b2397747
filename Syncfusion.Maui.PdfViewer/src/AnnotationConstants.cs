using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>Shared scale factors and sizes of the annotation layer.</summary>
    internal static class AnnotationConstants
    {
        /// <summary>Layout units per page point of the current document (set when its pages are laid out).</summary>
        internal static double PageSizeMultiplier { get; set; } = 1;

        /// <summary>The viewer's current zoom factor.</summary>
        internal static double ZoomFactor { get; set; } = 1;

        internal const int SelectionBorderMargin = 10;
        internal const int SelectionBorderThickness = 2;
        internal const float MaximumFreeHandSignatureDimension = 150;
        internal const float ArcSizeOfCloud = 10;
        internal const float SignatureFontSize = 24;
        internal const float SignatureInkStrokeSize = 2;
        internal static readonly Size DefaultMinimumSize = new Size(10, 10);
        internal static readonly Size DefaultMaximumSize = new Size(double.MaxValue, double.MaxValue);

        internal static readonly Size ApprovedStampSize = new Size(149, 35);
        internal static readonly Size AsIsStampSize = new Size(93, 35);
        internal static readonly Size CompletedStamSize = new Size(159, 35);
        internal static readonly Size ConfidentialStampSize = new Size(173, 35);
        internal static readonly Size DepartmentalStampSize = new Size(183, 35);
        internal static readonly Size DraftStampSize = new Size(113, 35);
        internal static readonly Size ExpiredStampSize = new Size(136, 35);
        internal static readonly Size FinalStampSize = new Size(100, 35);
        internal static readonly Size ForCommentStampSize = new Size(173, 35);
        internal static readonly Size ForPublicReleaseStampSize = new Size(244, 35);
        internal static readonly Size InformationOnlyStampSize = new Size(230, 35);
        internal static readonly Size NotApprovedStampSize = new Size(194, 35);
        internal static readonly Size NotForPublicReleaseStamSize = new Size(276, 35);
        internal static readonly Size PreliminaryResultsStampSize = new Size(251, 35);
        internal static readonly Size VoidStampSize = new Size(93, 35);
    }

    /// <summary>Glyphs of the viewer's icon font used by the toolbars.</summary>
    internal static class ToolbarMaterialFontName
    {
        internal const string Annotation = "\uE700";
        internal const string Arrow = "\uE701";
        internal const string BackIcon = "\uE702";
        internal const string Bookmark = "\uE703";
        internal const string Circle = "\uE704";
        internal const string Close = "\uE70B";
        internal const string Cloud = "\uE705";
        internal const string ColorPicker = "\uE706";
        internal const string ContinuousPage = "\uE707";
        internal const string Delete = "\uE708";
        internal const string Eraser = "\uE709";
        internal const string FitToPage = "\uE70A";
        internal const string FitToWidth = "\uE70D";
        internal const string FreeText = "\uE70E";
        internal const string Highlight = "\uE70F";
        internal const string Ink = "\uE710";
        internal const string LeftArrow = "\uE711";
        internal const string Line = "\uE712";
        internal const string MoreOption = "\uE713";
        internal const string NextPage = "\uE714";
        internal const string Notes = "\uE715";
        internal const string Opacity = "\uE716";
        internal const string PageSettings = "\uE717";
        internal const string Plus = "\uE718";
        internal const string Polygon = "\uE719";
        internal const string Polyline = "\uE71A";
        internal const string PreviousPage = "\uE71B";
        internal const string Print = "\uE71C";
        internal const string Rectangle = "\uE71D";
        internal const string Redo = "\uE71E";
        internal const string RightArrow = "\uE71F";
        internal const string Search = "\uE720";
        internal const string Shape = "\uE721";
        internal const string Signature = "\uE722";
        internal const string SinglePage = "\uE723";
        internal const string Squiggly = "\uE724";
        internal const string Stamp = "\uE725";
        internal const string StickyNoteIcons = "\uE726";
        internal const string StrikeThrough = "\uE727";
        internal const string TextMarkup = "\uE728";
        internal const string Thickness = "\uE729";
        internal const string Underline = "\uE72A";
        internal const string Undo = "\uE72B";
        internal const string ZoomMode = "\uE72C";
    }

    /// <summary>Check mark styles of check box fields.</summary>
    internal enum CheckBoxStyle
    {
        Check,
        Circle,
        Cross,
        Diamond,
        Square,
        Star,
    }

    /// <summary>An undoable change.</summary>
    internal interface IChangeCommand
    {
        void Undo();

        void Redo();
    }

    /// <summary>A view that shows an annotation.</summary>
    internal interface IAnnotationView
    {
        Annotation Annotation { get; set; }
    }

    /// <summary>A signature the user created and is about to place on a page.</summary>
    internal abstract class SignatureItem
    {
        protected SignatureItem(View view) => View = view;

        internal View View { get; set; }

        /// <summary>The annotation made from the item once placed (reused when the item is placed again).</summary>
        internal Annotation Annotation { get; set; }
    }

    /// <summary>A hand-drawn signature: ink strokes and their colour.</summary>
    internal class DrawSignatureItem : SignatureItem
    {
        internal DrawSignatureItem(View view, List<List<float>> inkPoints, Color color) : base(view)
        {
            InkPoints = inkPoints;
            Color = color;
        }

        internal List<List<float>> InkPoints { get; }

        internal Color Color { get; }
    }

    /// <summary>A signature image and the size it is placed at.</summary>
    internal class ImageSignatureItem : SignatureItem
    {
        internal ImageSignatureItem(View view, Stream imageStream, Size imageSize) : base(view)
        {
            ImageStream = imageStream;
            ImageSize = imageSize;
        }

        internal Stream ImageStream { get; }

        internal Size ImageSize { get; }
    }

    /// <summary>Holds the signature that the next tap on a page places.</summary>
    internal static class SignatureHelper
    {
        internal static SignatureItem CurrentSignatureItem { get; set; }
    }

    /// <summary>A stamp shown in the stamp lists (standard or custom).</summary>
    internal class StandardStamps : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string LabelText { get; set; }
        public Color LabelTextColor { get; set; }
        public Color BorderColor { get; set; }
        public Brush BorderBackground { get; set; }
        public double BorderHeight { get; set; }
        public double? BorderWidth { get; set; }
        public Stream StampImageStream { get; set; }
        public Color SelectionBorderColor { get; set; } = Colors.Transparent;
        public double SelectionStrokeWidth { get; set; }
        public StampType StampType { get; set; }

        internal StampType GetStampType() => StampType;

        /// <summary>The standard stamp type a label names ("Not Approved" is NotApproved); custom labels keep the current type.</summary>
        internal StampType GetStampType(string labelText)
            => Enum.TryParse((labelText ?? string.Empty).Replace(" ", string.Empty), true, out StampType type) ? type : StampType;

        internal void Select(bool selected, Color selectionColor)
        {
            SelectionBorderColor = selected ? selectionColor : Colors.Transparent;
            SelectionStrokeWidth = selected ? 2 : 0;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectionBorderColor)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectionStrokeWidth)));
        }
    }

    /// <summary>The standard and custom stamps the stamp lists show.</summary>
    internal class StampsData
    {
        public StampsData()
        {
            foreach (StampType type in Enum.GetValues<StampType>())
                StandardStampItems.Add(new StandardStamps { StampType = type, LabelText = type.ToString(), BorderHeight = 30 });
        }

        public System.Collections.ObjectModel.ObservableCollection<StandardStamps> StandardStampItems { get; set; } = new();

        public System.Collections.ObjectModel.ObservableCollection<StandardStamps> CustomStampItems { get; set; } = new();
    }

    /// <summary>An option in the combo box and list box dialogs.</summary>
    internal class FormListItem : INotifyPropertyChanged
    {
        private bool isChecked;

        internal FormListItem(string title, bool isChecked)
        {
            Title = title;
            this.isChecked = isChecked;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Title { get; }

        public bool IsChecked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChecked)));
            }
        }
    }
}

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// The viewer's theme resources: an app merges it (or a copy with its own colours) into its resources; the
    /// viewer's parts read their colours from these keys through dynamic resources.
    /// </summary>
    internal class SfPdfViewerTheme : ResourceDictionary
    {
        internal SfPdfViewerTheme()
        {
            Add("SfPdfViewerNormalDialogCancelButtonCornerRadius", 20d);
        }
    }
}
