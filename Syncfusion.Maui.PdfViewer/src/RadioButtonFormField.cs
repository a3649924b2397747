/*
 * Wraps a loaded PDF radio button list field for the viewer. The constructor builds one
 * RadioButtonWidget per PDF item and adds each item's value to Items at the same position, so
 * Items and Widgets stay index-aligned. SelectedItem is the field's value: it changes only while
 * the field is not read-only, and each change raises a property change. UpdateImportedValue and
 * Reset set it through that setter. Save writes it back to the loaded field as an index, together
 * with visibility and widget colors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a radio button form field in a PDF document.
    /// </summary>
    public class RadioButtonFormField : FormField
    {
        /// <summary>
        /// Gets the list of items used to populate the field.
        /// </summary>
        public List<string> Items { get; internal set; } = new List<string>();

        /// <summary>
        /// Gets or sets the selected item of the field.
        /// </summary>
        public string SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // Equal values and read-only fields are ignored, so no change event fires in
                // either case; the old value is kept so the notification carries both.
                if (selectedItem != value && this.ReadOnly == false)
                {
                    var oldSelectedValue = selectedItem;
                    selectedItem = value;
                    this.OnPropertyChanged(nameof(SelectedItem), oldSelectedValue, this.selectedItem);
                }
            }
        }

        /// <summary>
        /// Starts empty, which matches no item, so Save writes nothing until an item is chosen or
        /// loaded as selected.
        /// </summary>
        private string selectedItem = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadioButtonFormField"/> class.
        /// </summary>
        /// <param name="loadedRadioButton">Existing radiobutton field object</param>
        /// <param name="pageIndex">Page Index</param>
        /// <param name="cancellationToken">Cancellation token</param>
        internal RadioButtonFormField(PdfLoadedRadioButtonListField loadedRadioButton, int pageIndex, CancellationToken cancellationToken) : base(loadedRadioButton, pageIndex)
        {
            // The field counts as hidden if either its visibility is Hidden or its Visible flag is
            // off.
            this.SetHidden(loadedRadioButton.Visibility == PdfFormFieldVisibility.Hidden || !loadedRadioButton.Visible);

            for (int i = 0; i < loadedRadioButton.Items.Count; i++)
            {
                // Cancellation returns at once, leaving Widgets and Items holding only the items
                // read so far.
                if (cancellationToken.IsCancellationRequested)
                    return;
                PdfLoadedRadioButtonItem item = loadedRadioButton.Items[i];

                var rect = new RectF(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
                // Item bounds are remapped for the page's size and rotation before the widget is
                // created.
                rect = ConversionUtil.AdjustForRotation(item.Page.Size.Width, item.Page.Size.Height, item.Page.Rotation, rect);

                var radioButtonWidget = new RadioButtonWidget(this, item.Value, rect, item.PageIndex);

                // Only a solid back brush is copied, with its 0–255 channels divided by 255 for
                // the MAUI color; any other brush leaves the widget background unset here.
                var backColor = loadedRadioButton.BackBrush as PdfSolidBrush;
                if (backColor != null)
                {
                    radioButtonWidget.SetBackgroundColor(new Color((float)(backColor.Color.R / 255d), (float)(backColor.Color.G / 255d), (float)(backColor.Color.B / 255d), (float)(backColor.Color.A / 255d)));
                }
                radioButtonWidget.SetBorderColor(new Color(loadedRadioButton.BorderColor.R, loadedRadioButton.BorderColor.G, loadedRadioButton.BorderColor.B, loadedRadioButton.BorderColor.A));
                radioButtonWidget.SetForegroundColor(new Color(loadedRadioButton.ForeColor.R, loadedRadioButton.ForeColor.G, loadedRadioButton.ForeColor.B, loadedRadioButton.ForeColor.A));
                radioButtonWidget.SetBorderWidth(loadedRadioButton.BorderWidth);

                this.Widgets.Add(radioButtonWidget);
                this.Items.Add(item.Value);
                // Assigned to the backing field so loading bypasses the read-only check and raises
                // no change; if several items report Selected, the last one wins.
                if (item.Selected)
                {
                    selectedItem = item.Value;
                }
            }
        }

        /// <summary>
        /// Updates the imported value in the loaded form field.
        /// </summary>
        internal override void UpdateImportedValue()
        {
            base.UpdateImportedValue();
            // Copies the imported selection only when SelectedIndex names an existing item; a
            // negative index leaves SelectedItem unchanged, and the setter keeps a read-only
            // field's value.
            if (this.LoadedField is PdfLoadedRadioButtonListField loadedRadioButton && loadedRadioButton.SelectedIndex >= 0 && (loadedRadioButton.SelectedIndex < loadedRadioButton.Items.Count))
            {
                SelectedItem = loadedRadioButton.Items[loadedRadioButton.SelectedIndex].Value;
            }
        }

        /// <summary>
        /// Used to reset the form field's value.
        /// </summary>
        internal override void Reset()
        {
            base.Reset();
            // Selects the first item rather than clearing, which needs Items to be non-empty; a
            // read-only field is left as is by the setter.
            SelectedItem = this.Items[0];
        }

        /// <summary>
        /// Saves the customizations for the form field.
        /// </summary>
        internal override void Save()
        {
            base.Save();
            if (this.LoadedField is PdfLoadedRadioButtonListField field)
            {
                // A selection not found in Items, such as the initial empty string, ends the save
                // before visibility and colors are written.
                if (this.Items.IndexOf(SelectedItem) < 0)
                    return;
                field.SelectedIndex = this.Items.IndexOf(SelectedItem);
                field.Visibility = this.IsHidden ? PdfFormFieldVisibility.Hidden : PdfFormFieldVisibility.Visible;
                // The loop writes field-level properties, so with several widgets the values of
                // the last widget are the ones kept.
                for (int i = 0; i < this.Widgets.Count; i++)
                {
                    Widget widget = this.Widgets[i];
                    field.BorderWidth = widget.BorderWidth;
                    field.BorderColor = new PdfColor(widget.BorderColor.Red, widget.BorderColor.Green, widget.BorderColor.Blue);
                    // A background whose four channels are all zero is taken as unset and leaves
                    // the back brush untouched; alpha is dropped because PdfColor is built from
                    // red, green and blue only.
                    if (widget.BackgroundColor.Red != 0 || widget.BackgroundColor.Green != 0 || widget.BackgroundColor.Blue != 0 || widget.BackgroundColor.Alpha != 0)
                    {
                        field.BackBrush = new PdfSolidBrush(new PdfColor(widget.BackgroundColor.Red, widget.BackgroundColor.Green, widget.BackgroundColor.Blue));
                    }
                    field.ForeColor = new PdfColor(widget.ForegroundColor.Red, widget.ForegroundColor.Green, widget.ForegroundColor.Blue);
                }
            }
        }
    }
}
