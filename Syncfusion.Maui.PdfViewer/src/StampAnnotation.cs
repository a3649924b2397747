/*
 * Builds the on-screen view of a stamp annotation in one of three ways: a predefined stamp type
 * becomes a bold label with fixed text inside a bordered box whose size and colors depend on the
 * type; a signature becomes a label with the caller's text, font and color in a transparent
 * border; an image stamp becomes an Image over an in-memory copy of the given stream. Each
 * constructor sets bounds and colors before calling SetView, because the label's font size is
 * worked out from BoundingBox and the color strings. Imported rubber stamps first turn their PDF
 * icon into a StampType through GetStampType. After creation, a SizeChanged handler on the label
 * rescales its font as the stamp is resized.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf.Interactive;
using System;
using System.Collections.Generic;
using System.IO;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the stamp annotation with a user-defined appearance in a PDF document,
    /// providing properties and methods to manage and display it.
    /// </summary>
    public class StampAnnotation : Annotation
    {
        #region Fields
        /// <summary>
        /// Text, color and font family are only read by SetView when IsSignature is true;
        /// predefined stamps take their text from StampTextFromStampType instead.
        /// </summary>
        private string text = string.Empty;
        private Color textColor = Colors.Transparent;
        private string fontFamily = string.Empty;
        /// <summary>
        /// Filled by StampSizeFromStampType; stays at default (zero width and height) for a type
        /// that method does not list.
        /// </summary>
        private Size stampSize;
        /// <summary>
        /// Hex color strings set by SetStampColors and parsed with Color.FromArgb in SetView.
        /// Signature constructors never set them, which works because SetView's conditionals only
        /// evaluate the parse branch when IsSignature is false.
        /// </summary>
        private string strokeColorUTF;
        private string backGroundColorUTF;
        /// <summary>
        /// Lets SetAspectRatio keep only the first ratio it is given.
        /// </summary>
        private bool isInitialAspectRatioAssigned = false;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets or sets the type of the stamp annotation.
        /// </summary>
        public StampType StampType { get; set; }

        /// <summary>The view that shows the stamp (a label in a border, or an image).</summary>
        internal View View { get; set; }

        /// <summary>The stamp's image (PNG), for image and custom stamps.</summary>
        internal Stream Stream { get; set; }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Set to true by the signature and stream constructors; stays false for predefined and
        /// imported rubber stamps.
        /// </summary>
        internal bool IsCustomStamp { get; set; }

        /// <summary>
        /// Only the signature constructors set this; they do not call SetBounds, so their placement
        /// is carried here.
        /// </summary>
        internal Point Position { get; set; } = Point.Zero;

        internal bool IsOnReadOnlySignatureField { get; set; }

        /// <summary>
        /// Written once, by the first call to SetAspectRatio.
        /// </summary>
        internal float AspectRatio { get; set; }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets a value that indicates whether the stamp is a signature.
        /// This is true if stamp is draw signature and false if stamp is custom stamp or it has been created throug any stamp types.
        /// </summary>
        public bool IsSignature { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this annotation is form field signature or not.
        /// This is true if the stamp is form field signature otherwise false.
        /// </summary>
        internal bool IsFormFieldSignature { get; set; }
        #endregion Public properties

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="StampAnnotation"/> class.
        /// </summary>
        /// <param name="stampType">The type of the stamp annotation.</param>
        /// <param name="pageNumber">The page number of the PDF page.</param>
        /// <param name="position">The position of the stamp annotation.</param>
        public StampAnnotation(StampType stampType, int pageNumber, PointF position)
        {
            // The order matters: the type picks the size, the size and position make the bounds,
            // the type picks the colors, and SetView needs both bounds and colors. For example,
            // position (100, 200) with a 150 x 50 stamp size gives bounds (100, 200, 150, 50).
            this.StampType = stampType;
            StampSizeFromStampType(this.StampType);
            RectF bounds = new RectF(position.X, position.Y, (float)stampSize.Width, (float)stampSize.Height);
            SetBounds(bounds);
            PageNumber = pageNumber;
            SetStampColors(stampType);
            SetView();
        }

        /// <summary>
        /// IsSignature is set before SetView so the label takes the given text, font and color and
        /// the border is drawn transparent.
        /// </summary>
        internal StampAnnotation(int pageNumber, Point position, string text, string fontFamily, Color textColor)
        {
            IsSignature = true;
            IsCustomStamp = true;
            PageNumber = pageNumber;
            Position = position;
            this.text = text;
            this.fontFamily = fontFamily;
            this.textColor = textColor;
            SetView();
        }

        /// <summary>
        /// Same as the signature constructor above, without a page number.
        /// </summary>
        internal StampAnnotation(Point position, string text, string fontFamily, Color textColor)
        {
            IsSignature = true;
            IsCustomStamp = true;
            Position = position;
            this.text = text;
            this.fontFamily = fontFamily;
            this.textColor = textColor;
            SetView();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="StampAnnotation"/> class.
        /// </summary>
        /// <param name="stamp">The stamp <see cref="Stream"/>.</param>
        /// <param name="pageNumber">The page number of the PDF page.</param>
        /// <param name="bounds">The bounds of the stamp annotation.</param>        
        public StampAnnotation(Stream stamp, int pageNumber, RectF bounds)
        {
            // Bounds come from the caller; the stream reference is kept in Stream, while the Image
            // shows a copy made in SetView(Stream).
            SetBounds(bounds);
            PageNumber = pageNumber;
            Stream = stamp;
            SetView(stamp);
            IsCustomStamp = true;
        }

        /// <summary>
        /// Same as the public stream constructor, without a page number.
        /// </summary>
        internal StampAnnotation(Stream stamp, RectF bounds)
        {
            SetBounds(bounds);
            Stream = stamp;
            SetView(stamp);
            IsCustomStamp = true;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the boundaries of annotation.
        /// </summary>
        public RectF Bounds
        {
            get
            {
                return BoundingBox;
            }

            set
            {
                // Assigning equal bounds raises no events; a cancelled changing event leaves
                // BoundingBox as it was.
                if (BoundingBox != value)
                {
                    // Notify the property changing event.
                    bool cancel = OnPropertyChanging(nameof(Bounds));

                    // If the event is not cancelled
                    if (!cancel)
                    {
                        RectF oldValue = BoundingBox;
                        BoundingBox = value;
                        OnPropertyChanged(nameof(Bounds), oldValue, BoundingBox);
                    }
                }
            }
        }

        /// <summary>
        /// Write-only setter that skips the changing event and any equality check, then raises a
        /// changed event with null old and new values.
        /// </summary>
        internal RectF SignatureBounds
        {
            set
            {
                SetBounds(value);
                OnPropertyChanged(nameof(SignatureBounds), null, null);
            }
        }
        #endregion
         
        #region Internal Methods
        /// <summary>
        /// Bounds come from the loaded PDF annotation rather than the size table, so
        /// StampSizeFromStampType is not called here.
        /// </summary>
        internal StampAnnotation(RectF bounds, int pageNumber, PdfLoadedRubberStampAnnotation loadedStampAnnotation)
        {
            SetBounds(bounds);
            PageNumber = pageNumber;
            this.StampType = GetStampType(loadedStampAnnotation.Icon);
            SetStampColors(this.StampType);
            SetView();
        }

        /// <summary>
        /// Copies the annotation's Opacity onto the shown view; does nothing before a view exists.
        /// </summary>
        internal void UpdateStampOpacity()
        {
            if (View != null)
            {
                View.Opacity = (double)this.Opacity;
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Maps each listed PDF icon to the StampType of the same name; any other icon becomes
        /// Draft.
        /// </summary>
        private StampType GetStampType(PdfRubberStampAnnotationIcon icon)
        {
            switch (icon)
            {
                case PdfRubberStampAnnotationIcon.Approved:
                    return StampType.Approved;
                case PdfRubberStampAnnotationIcon.AsIs:
                    return StampType.AsIs;
                case PdfRubberStampAnnotationIcon.Departmental:
                    return StampType.Departmental;
                case PdfRubberStampAnnotationIcon.Expired:
                    return StampType.Expired;
                case PdfRubberStampAnnotationIcon.Draft:
                    return StampType.Draft;
                case PdfRubberStampAnnotationIcon.Confidential:
                    return StampType.Confidential;
                case PdfRubberStampAnnotationIcon.Void:
                    return StampType.Void;
                case PdfRubberStampAnnotationIcon.Final:
                    return StampType.Final;
                case PdfRubberStampAnnotationIcon.NotApproved:
                    return StampType.NotApproved;
                case PdfRubberStampAnnotationIcon.Completed:
                    return StampType.Completed;
                case PdfRubberStampAnnotationIcon.ForPublicRelease:
                    return StampType.ForPublicRelease;
                case PdfRubberStampAnnotationIcon.NotForPublicRelease:
                    return StampType.NotForPublicRelease;
                case PdfRubberStampAnnotationIcon.ForComment:
                    return StampType.ForComment;
                case PdfRubberStampAnnotationIcon.PreliminaryResults:
                    return StampType.PreliminaryResults;
                case PdfRubberStampAnnotationIcon.InformationOnly:
                    return StampType.InformationOnly;
                default:
                    return StampType.Draft;
            }
        }

        /// <summary>
        /// Three groups of types share a stroke and background pair; types outside the listed cases
        /// fall to the default pair.
        /// </summary>
        private void SetStampColors(StampType icon)
        {
            switch (icon)
            {
                case StampType.Approved:
                case StampType.Final:
                case StampType.Completed:
                    strokeColorUTF = "#416a1c";
                    backGroundColorUTF = "#ecf3e5";
                    break;
                case StampType.AsIs:
                case StampType.Confidential:
                case StampType.Departmental:
                case StampType.Draft:
                case StampType.Expired:
                case StampType.ForComment:
                case StampType.ForPublicRelease:
                case StampType.NotForPublicRelease:
                case StampType.InformationOnly:
                case StampType.PreliminaryResults:
                    strokeColorUTF = "#182564";
                    backGroundColorUTF = "#dde5f2";
                    break;
                case StampType.NotApproved:
                case StampType.Void:
                    strokeColorUTF = "#910f05";
                    backGroundColorUTF = "#fce2e0";
                    break;
                default:
                    strokeColorUTF = "#116DF9";
                    backGroundColorUTF = "#D9E5F6";
                    break;
            }
        }

        /// <summary>
        /// Builds a label inside a Border and stores the border in View, replacing any earlier
        /// view.
        /// </summary>
        private void SetView()
        {
            //This label will serve as a content of the border that represents the stamp.
            Label label = new Label()
            {
                Text = IsSignature ? text : StampTextFromStampType(this.StampType),
                TextColor = IsSignature ? textColor : Color.FromArgb(strokeColorUTF),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold
            };

            // Factor applied to every computed font size, for both signature and predefined
            // stamps.
            float maxScale = (float)AnnotationConstants.PageSizeMultiplier;
            // Usable area of the stamp after the selection margin is taken from both width and
            // height; only the non-signature branch below uses it.
            float area = (float)(((BoundingBox.Width - AnnotationConstants.SelectionBorderMargin) * (BoundingBox.Height - AnnotationConstants.SelectionBorderMargin)));

            if (IsSignature)
            {
                //In signature the text and the preferred font family are the ones given when the stamp is created.
                if (!string.IsNullOrEmpty(fontFamily))
                    label.FontFamily = fontFamily;
                // Signature font size is a fixed constant times maxScale and does not depend on
                // the bounds.
                label.FontSize = AnnotationConstants.SignatureFontSize * maxScale;
            }
            else
            {
                // Empty text, such as the default from StampTextFromStampType, skips sizing and
                // leaves the Label's own font size.
                if (!string.IsNullOrEmpty(label.Text))
                {
                    // Gives each character a square cell of equal share of the area. For example,
                    // an area of 4000 with "DRAFT" (5 characters) gives sqrt(800), about 28.3,
                    // before multiplying by maxScale.
                    float fontSize = (float)Math.Sqrt(area / label.Text.Length);
                    label.FontSize = fontSize * maxScale;
                }
            }

            //The font size of the text is determined by the width of the annotation.
            double fontToWidthFactor = -1;

            //These variables are used to maintain the stamp text aspect ratio. 
            double widthRatio = 1;
            // These locals and fontToWidthFactor are captured by the handler below, so values
            // recorded on the first SizeChanged carry over to later calls.
            double heightRatio = 1;

            //The Label will be resized each time the width of the stamp is changed.
            label.SizeChanged += (s, e) =>
            {
                // The -1 sentinel marks that no baseline has been recorded yet; the first
                // SizeChanged records it.
                if (IsSignature)
                {
                    // Signature: the first size becomes the baseline, and later sizes scale the
                    // baseline font by the smaller of the width and height ratios so the text fits
                    // both ways. For example, baseline 200 x 50 at font 24, resized to 300 x 60,
                    // gives ratios 1.5 and 1.2, so the font becomes 24 x 1.2 = 28.8.
                    if (fontToWidthFactor == -1)
                    {
                        fontToWidthFactor = label.FontSize;
                        widthRatio = label.Width;
                        heightRatio = label.Height;
                    }

                    double smallerAspectRartio = Math.Min(label.Width / widthRatio, label.Height / heightRatio);
                    label.FontSize = smallerAspectRartio * fontToWidthFactor;
                }
                else
                {
                    // Predefined stamp: the first font-to-width ratio is kept, and the font then
                    // follows width alone. For example, font 20 at width 100 gives 0.2, so a width
                    // of 150 gives font 30.
                    if (fontToWidthFactor == -1)
                        fontToWidthFactor = label.FontSize / label.Width;
                    label.FontSize = label.Width * fontToWidthFactor;
                }
            };

            // Border around the label; a signature gets transparent stroke and background, other
            // stamps the colors chosen by SetStampColors, with square corners and no padding so
            // the label fills the box.
            Border ContentBorder = new Border()
            {
                Stroke = IsSignature ? Colors.Transparent : Color.FromArgb(strokeColorUTF),
                BackgroundColor = IsSignature ? Colors.Transparent : Color.FromArgb(backGroundColorUTF),
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle
                {
                    CornerRadius = new CornerRadius(0),
                },
                Padding = 0,
                Content = label,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
            };

            // View is what UpdateStampOpacity later adjusts.
            View = ContentBorder;
        }

        internal void SetAspectRatio(float aspectRatio)
        {
            // Later calls are ignored, so AspectRatio keeps the first value passed in.
            if (!isInitialAspectRatioAssigned)
            {
                AspectRatio = aspectRatio;
                isInitialAspectRatioAssigned = true;
            }
        }

        private void SetView(Stream stream)
        {
            // The source is rewound to 0 so the whole stream is copied whatever the caller's
            // position was; the copy is rewound too so the image reads it from the start.
            Stream imageStream = stream;
            imageStream.Position = 0;
            MemoryStream streamImage = new MemoryStream();

            imageStream.CopyTo(streamImage);
            streamImage.Position = 0;
            // The ImageSource factory returns the same MemoryStream each time it is invoked;
            // Aspect.Fill stretches the image to the view's bounds.
            Image img = new Image()
            {
                Source = ImageSource.FromStream(() => streamImage),
                Aspect = Aspect.Fill
            };
            View = img;
        }

        /// <summary>
        /// Returns the label text for each listed type and an empty string otherwise, which makes
        /// SetView skip font sizing.
        /// </summary>
        private string StampTextFromStampType(StampType stampType)
        {
            switch (stampType)
            {
                case StampType.Approved:
                    return "APPROVED";
                case StampType.AsIs:
                    return "AS IS";
                case StampType.Departmental:
                    return "DEPARTMENTAL";
                case StampType.Expired:
                    return "EXPIRED";
                case StampType.Draft:
                    return "DRAFT";
                case StampType.Confidential:
                    return "CONFIDENTIAL";
                case StampType.Void:
                    return "VOID";
                case StampType.Final:
                    return "FINAL";
                case StampType.NotApproved:
                    return "NOT APPROVED";
                case StampType.Completed:
                    return "COMPLETED";
                case StampType.ForPublicRelease:
                    return "FOR PUBLIC RELEASE";
                case StampType.NotForPublicRelease:
                    return "NOT FOR PUBLIC RELEASE";
                case StampType.ForComment:
                    return "FOR COMMENT";
                case StampType.PreliminaryResults:
                    return "PRELIMINARY RESULTS";
                case StampType.InformationOnly:
                    return "INFORMATION ONLY";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Sets stampSize from a per-type constant; an unlisted type gets a zero size, so the
        /// public constructor's bounds get zero width and height.
        /// </summary>
        private void StampSizeFromStampType(StampType stampType)
        {
            switch (stampType)
            {
                case StampType.Approved:
                    stampSize = AnnotationConstants.ApprovedStampSize;
                    break;
                case StampType.AsIs:
                    stampSize = AnnotationConstants.AsIsStampSize;
                    break;
                case StampType.Departmental:
                    stampSize = AnnotationConstants.DepartmentalStampSize;
                    break;
                case StampType.Expired:
                    stampSize = AnnotationConstants.ExpiredStampSize;
                    break;
                case StampType.Draft:
                    stampSize = AnnotationConstants.DraftStampSize;
                    break;
                case StampType.Confidential:
                    stampSize = AnnotationConstants.ConfidentialStampSize;
                    break;
                case StampType.Void:
                    stampSize = AnnotationConstants.VoidStampSize;
                    break;
                case StampType.Final:
                    stampSize = AnnotationConstants.FinalStampSize;
                    break;
                case StampType.NotApproved:
                    stampSize = AnnotationConstants.NotApprovedStampSize;
                    break;
                case StampType.Completed:
                    stampSize = AnnotationConstants.CompletedStamSize;
                    break;
                case StampType.ForPublicRelease:
                    stampSize = AnnotationConstants.ForPublicReleaseStampSize;
                    break;
                case StampType.NotForPublicRelease:
                    stampSize = AnnotationConstants.NotForPublicReleaseStamSize;
                    break;
                case StampType.ForComment:
                    stampSize = AnnotationConstants.ForCommentStampSize;
                    break;
                case StampType.PreliminaryResults:
                    stampSize = AnnotationConstants.PreliminaryResultsStampSize;
                    break;
                case StampType.InformationOnly:
                    stampSize = AnnotationConstants.InformationOnlyStampSize;
                    break;
                default:
                    stampSize = default;
                    break;
            }
        }
        #endregion
    }
}
