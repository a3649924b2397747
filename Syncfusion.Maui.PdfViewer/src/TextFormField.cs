using System;
using System.Threading;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a text field in a PDF document.
    /// </summary>
    public class TextFormField : FormField
    {
        /// <summary>
        /// Gets or sets the text of the field.
        /// </summary>
        public string Text
        {
            get { return text; }
            set
            {
                // Ignored when the text is unchanged or the field is read-only.
                if (text != value && this.ReadOnly == false)
                {
                    var oldText = text;
                    text = value;
                    // Committing a value also overwrites any in-progress IntermediateText.
                    IntermediateText = value;
                    this.OnPropertyChanged(nameof(Text), oldText, text);
                }
            }
        }

        /// <summary>
        /// Gets the text alignment of the text.
        /// </summary>
        internal PdfTextAlignment TextAlignment { get; }

        /// <summary>
        /// Gets a value indicating whether the text field supports multiline.
        /// </summary>
        internal bool IsMultiLine { get; }

        /// <summary>
        /// Gets the maximum number of characters that can be entered into a text field.
        /// </summary>
        internal int MaxLength { get; }

        /// <summary>
        /// Gets a value indicating whether the text field supports password.
        /// </summary>
        internal bool IsPassword { get; }

        /// <summary>
        /// Gets the size of the font.
        /// </summary>
        internal float FontSize { get; }

        /// <summary>
        /// Gets a value indicating whether the text can exceed the bounding box of the field.
        /// </summary>
        internal bool IsScrollable { get; }

        private string text;
        private string defaultValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextFormField"/> class.
        /// </summary>
        /// <param name="loadedTextBoxField">Existing text box field object</param>
        /// <param name="pageIndex">Page Index</param>
        /// <param name="cancellationToken">Cancellation token</param>
        internal TextFormField(PdfLoadedTextBoxField loadedTextBoxField, int pageIndex, CancellationToken cancellationToken) : base(loadedTextBoxField, pageIndex)
        {
            this.TextAlignment = loadedTextBoxField.TextAlignment;
            text = loadedTextBoxField.Text;
            // IntermediateText starts equal to the stored text, and it is IntermediateText, not
            // Text, that Save writes back.
            this.IntermediateText = loadedTextBoxField.Text;
            // A null or empty default is normalised to an empty string, so Reset always assigns a
            // non-null value.
            defaultValue = string.IsNullOrEmpty(loadedTextBoxField.DefaultValue) ? string.Empty : loadedTextBoxField.DefaultValue;
            this.FontSize = loadedTextBoxField.Font.Size;
            this.IsMultiLine = loadedTextBoxField.Multiline;
            this.IsPassword = loadedTextBoxField.Password;
            this.MaxLength = loadedTextBoxField.MaxLength;
            this.IsScrollable = loadedTextBoxField.Scrollable;
            this.SetHidden(loadedTextBoxField.Visibility == PdfFormFieldVisibility.Hidden || !loadedTextBoxField.Visible);

            // A field with no items gets one widget built from the field-level bounds, using the
            // constructor's page index.
            if (loadedTextBoxField.Items.Count == 0)
            {
                var rect = new RectF(loadedTextBoxField.Bounds.X, loadedTextBoxField.Bounds.Y, loadedTextBoxField.Bounds.Width, loadedTextBoxField.Bounds.Height);
                rect = ConversionUtil.AdjustForRotation(loadedTextBoxField.Page.Size.Width, loadedTextBoxField.Page.Size.Height, loadedTextBoxField.Page.Rotation, rect);
                var widget = new Widget(this, rect, pageIndex);
                widget.SetBorderColor(new Color(loadedTextBoxField.BorderColor.R, loadedTextBoxField.BorderColor.G, loadedTextBoxField.BorderColor.B, loadedTextBoxField.BorderColor.A));
                widget.SetBorderWidth(loadedTextBoxField.BorderWidth);
                widget.SetBackgroundColor(new Color(loadedTextBoxField.BackColor.R, loadedTextBoxField.BackColor.G, loadedTextBoxField.BackColor.B, loadedTextBoxField.BackColor.A));
                widget.SetForegroundColor(new Color(loadedTextBoxField.ForeColor.R, loadedTextBoxField.ForeColor.G, loadedTextBoxField.ForeColor.B, loadedTextBoxField.ForeColor.A));
                this.Widgets.Add(widget);
            }
            else
            {
                foreach (PdfLoadedTexBoxItem item in loadedTextBoxField.Items)
                {
                    // On cancellation the field is returned partly built, holding only the widgets
                    // read so far.
                    if (cancellationToken.IsCancellationRequested)
                        return;
                    var rect = new RectF(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
                    // Bounds are mapped into the page's rotated coordinate space to match the
                    // displayed page.
                    rect = ConversionUtil.AdjustForRotation(item.Page.Size.Width, item.Page.Size.Height, item.Page.Rotation, rect);

                    var widget = new Widget(this, rect, item.PageIndex);
                    widget.SetBorderColor(new Color(loadedTextBoxField.BorderColor.R, loadedTextBoxField.BorderColor.G, loadedTextBoxField.BorderColor.B, loadedTextBoxField.BorderColor.A));
                    widget.SetBorderWidth(loadedTextBoxField.BorderWidth);
                    widget.SetBackgroundColor(new Color(loadedTextBoxField.BackColor.R, loadedTextBoxField.BackColor.G, loadedTextBoxField.BackColor.B, loadedTextBoxField.BackColor.A));
                    widget.SetForegroundColor(new Color(loadedTextBoxField.ForeColor.R, loadedTextBoxField.ForeColor.G, loadedTextBoxField.ForeColor.B, loadedTextBoxField.ForeColor.A));
                    this.Widgets.Add(widget);
                }
            }
        }

        /// <summary>
        /// Updates the imported value in the loaded form field.
        /// </summary>
        internal override void UpdateImportedValue()
        {
            base.UpdateImportedValue();
            if (this.LoadedField is PdfLoadedTextBoxField loadedTextBoxField)
                Text = loadedTextBoxField.Text;
        }

        internal override void Reset()
        {
            base.Reset();
            // Goes through the setter, so a read-only field is not reset.
            Text = defaultValue;
        }

        /// <summary>
        /// Saves the customizations for the form field.
        /// </summary>
        internal override void Save()
        {
            base.Save();
            if (this.LoadedField is PdfLoadedTextBoxField field)
            {
                // Saves the in-progress text, which may differ from the committed Text.
                field.Text = IntermediateText;
                field.Visibility = this.IsHidden ? PdfFormFieldVisibility.Hidden : PdfFormFieldVisibility.Visible;
                // Each widget overwrites the same field-level values, so the last widget's styling
                // is the one saved.
                foreach (Widget widget in this.Widgets)
                {
                    field.BorderWidth = widget.BorderWidth;
                    if (widget.BackgroundColor.Red != 0 || widget.BackgroundColor.Green != 0 || widget.BackgroundColor.Blue != 0 || widget.BackgroundColor.Alpha != 0)
                    {
                        field.BackColor = new PdfColor(widget.BackgroundColor.Red, widget.BackgroundColor.Green, widget.BackgroundColor.Blue);
                    }
                    field.ForeColor = new PdfColor(widget.ForegroundColor.Red, widget.ForegroundColor.Green, widget.ForegroundColor.Blue);
                    field.BorderColor = new PdfColor(widget.BorderColor.Red, widget.BorderColor.Green, widget.BorderColor.Blue);
                }
            }
        }

        /// <summary>
        /// Gets or sets the intermediate text of the field.
        /// </summary>
        internal string IntermediateText { get; set; }
    }
}
