/*
 * Builds a viewer-side button field from a loaded PDF button field. It creates one widget per
 * widget item, or one widget from the field's own bounds, each with rotation-adjusted bounds and
 * converted colours, and it records a go-to destination taken from the button's mouse actions.
 * Save writes back only when LoadedField is a PdfLoadedButtonField, copying visibility and every
 * widget's border and colours onto that one field.
 */
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the button field in a PDF form.
    /// </summary>
    /// <seealso cref="FormField" />
    public class ButtonFormField : FormField
    {
        #region Internal Properties

        /// <summary>
        /// Gets the button text.
        /// </summary>
        internal string Text { get; }

        /// <summary>
        /// Gets the font size.
        /// </summary>
        internal float FontSize { get; }

        /// <summary>
        /// Gets the PDF destination.
        /// </summary>
        internal PdfDestination Destination { get; }

        /// <summary>
        /// Gets the back brush.
        /// </summary>
        internal PdfBrush BackBrush { get; }

        #endregion
        #region Constructor

        /// <summary>
        /// Text and BackBrush are kept as loaded. FontSize is scaled by
        /// AnnotationConstants.PageSizeMultiplier. Widgets are created before Destination is read,
        /// and a cancelled load still reaches the destination lookup.
        /// </summary>
        internal ButtonFormField(PdfLoadedButtonField loadedButton, int pageIndex, CancellationToken cancellationToken)
            : base(loadedButton, pageIndex)
        {
            Text = loadedButton.Text;
            BackBrush = loadedButton.BackBrush;
            FontSize = (float)(loadedButton.Font.Size * AnnotationConstants.PageSizeMultiplier);
            // Either flag hides the field; for example, Visibility set to Visible with Visible
            // false still counts as hidden.
            SetHidden(loadedButton.Visibility == PdfFormFieldVisibility.Hidden || !loadedButton.Visible);
            // A field with no widget items gets one widget from its own Bounds on the pageIndex
            // passed in. Otherwise each item supplies its own bounds, page index and border width.
            if (loadedButton.Items.Count == 0)
            {
                RectF rectF = new RectF(loadedButton.Bounds.X, loadedButton.Bounds.Y, loadedButton.Bounds.Width, loadedButton.Bounds.Height);
                // The PDF bounds are passed through AdjustForRotation with the page's width,
                // height and rotation before the widget is created.
                rectF = (RectF)ConversionUtil.AdjustForRotation(loadedButton.Page.Size.Width, loadedButton.Page.Size.Height, loadedButton.Page.Rotation, rectF);
                Widget widget = new Widget(this, rectF, pageIndex);
                if (loadedButton.BackBrush is PdfSolidBrush backBrush)
                {
                    // The brush channels are in the 0–255 range and are divided by 255.0 into 0–1
                    // floats; for example, R=255 and G=128 become 1.0 and about 0.502. Only a
                    // solid brush sets a background, so any other brush kind leaves it unset.
                    widget.SetBackgroundColor(new Microsoft.Maui.Graphics.Color((float)(backBrush.Color.R / 255.0), (float)(backBrush.Color.G / 255.0), (float)(backBrush.Color.B / 255.0), (float)(backBrush.Color.A / 255.0)));
                }
                widget.SetBorderColor(new Microsoft.Maui.Graphics.Color(loadedButton.BorderColor.R, loadedButton.BorderColor.G, loadedButton.BorderColor.B, loadedButton.BorderColor.A));
                widget.SetForegroundColor(new Microsoft.Maui.Graphics.Color(loadedButton.ForeColor.R, loadedButton.ForeColor.G, loadedButton.ForeColor.B, loadedButton.ForeColor.A));
                widget.SetBorderWidth(loadedButton.BorderWidth);
                Widgets.Add(widget);
            }
            else
            {
                foreach (PdfLoadedButtonItem item in loadedButton.Items)
                {
                    // Cancellation stops adding widgets but does not leave the constructor, so a
                    // cancelled field can end up with fewer widgets than items.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }
                    RectF rect = new RectF(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
                    rect = (RectF)ConversionUtil.AdjustForRotation(item.Page.Size.Width, item.Page.Size.Height, item.Page.Rotation, rect);
                    var widget = new Widget(this, rect, item.PageIndex);
                    if (loadedButton.BackBrush is PdfSolidBrush backBrush)
                    {
                        widget.SetBackgroundColor(new Microsoft.Maui.Graphics.Color((float)(backBrush.Color.R / 255.0), (float)(backBrush.Color.G / 255.0), (float)(backBrush.Color.B / 255.0), (float)(backBrush.Color.A / 255.0)));
                    }
                    // The colours come from the parent field and are the same for every widget.
                    // Only the border width differs per item.
                    widget.SetBorderColor(new Microsoft.Maui.Graphics.Color(loadedButton.BorderColor.R, loadedButton.BorderColor.G, loadedButton.BorderColor.B, loadedButton.BorderColor.A));
                    widget.SetForegroundColor(new Microsoft.Maui.Graphics.Color(loadedButton.ForeColor.R, loadedButton.ForeColor.G, loadedButton.ForeColor.B, loadedButton.ForeColor.A));
                    widget.SetBorderWidth(item.BorderWidth);
                    Widgets.Add(widget);
                }
            }
            if (loadedButton.MouseUp != null || loadedButton.MouseDown != null)
            {
                // MouseUp takes precedence, and MouseDown is used only when MouseUp is null. Only
                // a PdfGoToAction sets Destination; any other action kind leaves it null.
                var action = loadedButton.MouseUp != null ? loadedButton.MouseUp : loadedButton.MouseDown;
                if (action != null && action is PdfGoToAction pdfGoToAction)
                {
                    Destination = pdfGoToAction.Destination;
                }
            }
        }

        #endregion
        #region Internal methods

        internal override void Save()
        {
            base.Save();

            if (LoadedField is PdfLoadedButtonField loadedButton)
            {
                loadedButton.Visibility = IsHidden ? PdfFormFieldVisibility.Hidden : PdfFormFieldVisibility.Visible;

                // Every widget writes to the same field-level properties, so with several widgets
                // the last non-null value stays. For example, border widths 1 then 3 leave the
                // field's BorderWidth at 3.
                foreach (Widget widget in Widgets)
                {
                    loadedButton.BorderWidth = widget.BorderWidth;
                    // The background is written when any channel is non-zero; a colour with all
                    // four channels zero keeps the existing brush.
                    if (widget.BackgroundColor != null && (widget.BackgroundColor.Red != 0 || widget.BackgroundColor.Green != 0 || widget.BackgroundColor.Blue != 0 || widget.BackgroundColor.Alpha != 0))
                    {
                        // Only red, green and blue are passed to PdfColor, so the widget colour's
                        // alpha is not carried onto the brush.
                        loadedButton.BackBrush = new PdfSolidBrush(new PdfColor(widget.BackgroundColor.Red, widget.BackgroundColor.Green, widget.BackgroundColor.Blue));
                    }
                    if (widget.BorderColor != null)
                    {
                        loadedButton.BorderColor = new PdfColor(widget.BorderColor.Red, widget.BorderColor.Green, widget.BorderColor.Blue);
                    }
                    if (widget.ForegroundColor != null)
                    {
                        loadedButton.ForeColor = new PdfColor(widget.ForegroundColor.Red, widget.ForegroundColor.Green, widget.ForegroundColor.Blue);
                    }
                }
            }

        }
        #endregion
    }
}
