using System;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Annotations;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents annotation for modifying with Sticky notes.
    /// </summary>
    public class StickyNoteAnnotation : Annotation
    {
        #region Fields

        /// <summary>
        /// Indicates the icon of the sticky note.
        /// </summary>
        private StickyNoteIcon icon;

        /// <summary>
        /// Top-left corner of the note. It is kept in step with BoundingBox through Position and
        /// Bounds, so each setter moves the other.
        /// </summary>
        private PointF position;

        #endregion

        #region Properties

        /// <summary>
        /// Offset used when placing the icon path inside the view.
        /// </summary>
        internal Point PathMargin { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when sticky note is focused.
        /// </summary>
        internal event EventHandler? Focused;

        /// <summary>
        /// Occurs when sticky note is not focused.
        /// </summary>
        internal event EventHandler? Unfocused;

        #endregion

        /// <summary>
        /// Indicates whether the annotation is in edit mode or not.
        /// </summary>
        internal bool IsConfirmed { get; set; } = true;

        #region Properties

        /// <summary>
        /// Get or set the text of the sticky note annotation.
        /// </summary>
        private string text = string.Empty;

        /// <summary>
        /// Indicates the newly added annotation.
        /// </summary>
        internal bool IsNewlyAdded = true;
        
        /// <summary>
        /// Changes go through OnPropertyChanging first, so a handler can veto them. Assigning the
        /// same text raises neither event.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }

            set
            {
                if (this.text != value)
                {
                    bool cancel = this.OnPropertyChanging("Text");
                    if (!cancel)
                    {
                        string oldValue = this.text;
                        this.text = value;
                        this.OnPropertyChanged("Text", oldValue, this.text);
                    }
                }
            }
        }

        /// <summary>
        /// Get or set the icon of the sticky note annotation.
        /// </summary>
        public StickyNoteIcon Icon
        {
            get
            {
                return this.icon;
            }

            set
            {
                if (this.icon != value)
                {
                    bool cancel = this.OnPropertyChanging("Icon");
                    if (!cancel)
                    {
                        StickyNoteIcon oldValue = this.icon;
                        this.icon = value;
                        this.OnPropertyChanged("Icon", oldValue, this.icon);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the position of the sticky note annotation.
        /// </summary>
        public PointF Position
        {
            get => position;
            set
            {
                if(position != value)
                {
                    bool cancel = OnPropertyChanging(nameof(Position));
                    if (!cancel)
                    {
                        PointF oldValue = position;
                        position = value;
                        // Only the origin moves; width and height come from the current
                        // BoundingBox, so the note keeps its size.
                        SetBounds(new RectF(position.X, position.Y, BoundingBox.Width, BoundingBox.Height));
                        OnPropertyChanged(nameof(Position), oldValue, position);
                    }
                }
            }
        }

        /// <summary>
        /// Get or set bounds of the sticky note annotation.
        /// </summary>
        internal RectF Bounds
        {
            get => BoundingBox;
            set
            {
                if(BoundingBox != value)
                {
                    bool cancel = OnPropertyChanging(nameof(Bounds));
                    if(!cancel)
                    {
                        RectF oldValue = BoundingBox;
                        BoundingBox = value;
                        // Setting Position re-enters SetBounds with the same origin and size. A
                        // Position change notification can therefore come before the Bounds one.
                        Position = new PointF(BoundingBox.X, BoundingBox.Y);
                        OnPropertyChanged(nameof(Bounds),oldValue, BoundingBox);
                    }
                }
            }
        }

        #endregion

        #region Constructor

        internal StickyNoteAnnotation(int pageNumber, RectF bounds, string text, StickyNoteIcon icon)
        {
            // Bounds are set first so that Position, assigned last, keeps the width and height
            // passed in.
            this.SetBounds(bounds);
            this.PageNumber = pageNumber;
            this.Text = text;
            this.Icon = icon;
            this.Position = new PointF(bounds.X, bounds.Y);
            // Notes built from existing document data are not treated as newly added.
            this.IsNewlyAdded = false;
        }

        /// <summary>
        /// Initializes the C# instance of the <see cref="StickyNoteAnnotation" /> class.
        /// </summary>
        /// <param name="icon">The Icon.</param>
        /// <param name="text">The text.</param>
        /// <param name="pageNumber">The pageNumber.</param>
        /// <param name="position">The position.</param>
        public StickyNoteAnnotation(StickyNoteIcon icon, string text, int pageNumber, PointF position)
        {
            this.PageNumber = pageNumber;
            this.Text = text;
            this.Icon = icon;
            this.Position = position;
            // The default size depends on Icon and on the Position just set, so both must be
            // assigned before this call.
            this.SetBounds(this.GetDefualtStickyNoteSize());
            // The size is known only after the call above, so the note is re-centred here on the
            // tapped point.
            this.Position = this.GetUnscaledPosition(position);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the unscaled position of the sticky note.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <returns>Returns unscaled position of the sticky note.</returns>
        internal PointF GetUnscaledPosition(PointF position)
        {
            // The point is divided by the zoom, half the note size is taken off, and the result is
            // multiplied back. With zoom 2, point (100,100) and a 24x24 note: (50-6, 50-6)*2 =
            // (88,88). That is the same as position minus half the width and height.
            double zoomFactor = 1 / AnnotationConstants.ZoomFactor;
            var rolledOffPosition = new PointF((float)(position.X * zoomFactor), (float)(position.Y * zoomFactor)); // Unscaled position

            float justification = (float)(this.Bounds.Width * zoomFactor * .5);
            float height = (float)(this.Bounds.Height * zoomFactor * .5);

            position = new PointF((float)((rolledOffPosition.X - justification) * AnnotationConstants.ZoomFactor),
                (float)((rolledOffPosition.Y - height) * AnnotationConstants.ZoomFactor));
            return position;
        }

        /// <summary>
        /// Invoked when sticky note text is changed.
        /// </summary>
        /// <param name="text">Indicates the text of a sticky note.</param>
        internal void SetText(string text)
        {
            // While the note is unconfirmed, the field is written directly, so no change events
            // fire and no handler can cancel the edit. Either way the note ends up confirmed.
            if(this.IsConfirmed)
                this.Text = text;
            else
                this.text = text;
            this.IsConfirmed = true;
        }

        /// <summary>
        /// Focused the sticky note textbox.
        /// </summary>
        internal void Focus()
        {
            Focused?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unfocused the sticky note textbox.
        /// </summary>
        internal void Unfocus()
        {
            Unfocused?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gets the boundary of sticky note annotation.
        /// </summary>
        internal RectF GetDefualtStickyNoteSize()
        {
            // Icon sizes in page units. An unknown icon falls back to the Comment size.
            switch (this.Icon)
            {
                case StickyNoteIcon.Comment:
                    return new RectF(this.Position.X, this.Position.Y, 24.000397f, 24);
                case StickyNoteIcon.Note:
                   return new RectF(this.Position.X, this.Position.Y, 18, 20.00003f);
                case StickyNoteIcon.Help:
                   return new RectF(this.Position.X, this.Position.Y, 20, 20);
                case StickyNoteIcon.Insert:
                   return new RectF(this.Position.X, this.Position.Y, 17, 20);
                case StickyNoteIcon.Key:
                   return new RectF(this.Position.X, this.Position.Y, 13, 18);
                case StickyNoteIcon.NewParagraph:
                   return new RectF(this.Position.X, this.Position.Y, 12.999992f, 20);
                case StickyNoteIcon.Paragraph:
                   return new RectF(this.Position.X, this.Position.Y, 20, 20);
                default:
                   return new RectF(this.Position.X, this.Position.Y, 24.000397f, 24);
            }
        }
        #endregion
    }
}
