/*
 * Wraps a loaded PDF combo box field as a viewer form field. The constructor builds one Widget per
 * widget item, or a single widget from the field's own bounds when there are none, with
 * rotation-adjusted rectangles and the field's colors, then fills Items and picks the initial
 * selection. SelectedItem raises a change through the base class only when the value differs and
 * the field is writable. UpdateImportedValue and Reset go through that setter, and Save writes the
 * selection, visibility and widget appearance back to the loaded field.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Interactive;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the combo box form field.
    /// </summary>
    public class ComboBoxFormField : FormField
    {
        /// <summary>
        /// Starts empty, so the selection stays empty when there is no selected index and
        /// SelectedValue matches no item.
        /// </summary>
        string selectedItem = string.Empty;

        /// <summary> 
        /// A list of items associated with a combo box form field.
        /// </summary>
        public List<string> Items { get; }

        /// <summary>
        /// It gets or sets the selected item in the combo box form field.
        /// </summary>
        public string SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                // Writes to a read-only field are ignored, including those made by Reset and
                // UpdateImportedValue.
                if (selectedItem != value && !ReadOnly)
                {
                    var oldValue = selectedItem;
                    selectedItem = value;
                    OnPropertyChanged("SelectedItem", oldValue, selectedItem);
                }
            }
        }

        internal ComboBoxFormField(PdfLoadedComboBoxField loadedComboBox, int pageIndex, CancellationToken cancellationToken)
            : base(loadedComboBox, pageIndex)
        {
            Items = new List<string>();
            // A field with no widget items is drawn from its own bounds on the page at pageIndex.
            if (loadedComboBox.Items.Count == 0)
            {
                RectF rect = new RectF(loadedComboBox.Bounds.X, loadedComboBox.Bounds.Y, loadedComboBox.Bounds.Width, loadedComboBox.Bounds.Height);
                // Page size and rotation are applied so the rectangle lines up with the page as it
                // is displayed.
                rect = (RectF)ConversionUtil.AdjustForRotation(loadedComboBox.Page.Size.Width, loadedComboBox.Page.Size.Height, loadedComboBox.Page.Rotation, rect);
                var widget = new Widget(this, rect, pageIndex);
                widget.SetBackgroundColor(new Color(loadedComboBox.BackColor.R, loadedComboBox.BackColor.G, loadedComboBox.BackColor.B, loadedComboBox.BackColor.A));
                widget.SetBorderColor(new Color(loadedComboBox.BorderColor.R, loadedComboBox.BorderColor.G, loadedComboBox.BorderColor.B, loadedComboBox.BorderColor.A));
                widget.SetForegroundColor(new Color(loadedComboBox.ForeColor.R, loadedComboBox.ForeColor.G, loadedComboBox.ForeColor.B, loadedComboBox.ForeColor.A));
                widget.SetBorderWidth(loadedComboBox.BorderWidth);
                Widgets.Add(widget);
            }
            else
            {
                foreach (PdfLoadedComboBoxItem item in loadedComboBox.Items)
                {
                    // Returning here skips the rest of the constructor, so Items, the hidden state
                    // and the selection are not read.
                    if (cancellationToken.IsCancellationRequested)
                        return;
                    RectF rect = new RectF(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
                    rect = (RectF)ConversionUtil.AdjustForRotation(item.Page.Size.Width, item.Page.Size.Height, item.Page.Rotation, rect);
                    // Each item uses its own page index, so the widgets of one field can lie on
                    // different pages.
                    var widget = new Widget(this, rect, item.PageIndex);
                    widget.SetBackgroundColor(new Color(loadedComboBox.BackColor.R, loadedComboBox.BackColor.G, loadedComboBox.BackColor.B, loadedComboBox.BackColor.A));
                    widget.SetBorderColor(new Color(loadedComboBox.BorderColor.R, loadedComboBox.BorderColor.G, loadedComboBox.BorderColor.B, loadedComboBox.BorderColor.A));
                    widget.SetForegroundColor(new Color(loadedComboBox.ForeColor.R, loadedComboBox.ForeColor.G, loadedComboBox.ForeColor.B, loadedComboBox.ForeColor.A));
                    widget.SetBorderWidth(item.BorderWidth);
                    Widgets.Add(widget);
                }
            }
            bool hidden = loadedComboBox.Visibility == PdfFormFieldVisibility.Hidden || !loadedComboBox.Visible;
            // SetHidden writes the backing field directly, so no IsHidden change is raised during
            // construction.
            SetHidden(hidden);

            // Items keeps the order of Values, so a non-negative SelectedIndex selects the
            // matching text. With a negative index, SelectedValue is used only when it exactly
            // matches an item.
            for (int i = 0; i < loadedComboBox.Values.Count; i++)
                Items.Add(loadedComboBox.Values[i].Text);

            //Text
            if (loadedComboBox.SelectedIndex >= 0)
                this.selectedItem = loadedComboBox.Values[loadedComboBox.SelectedIndex].Text;
            else if (Items.Contains(loadedComboBox.SelectedValue))
                this.selectedItem = loadedComboBox.SelectedValue;
        }

        internal override void UpdateImportedValue()
        {
            base.UpdateImportedValue();
            var loadedComboBox = LoadedField as PdfLoadedComboBoxField;

            if (loadedComboBox != null)
            {
                // A negative index leaves the current selection unchanged.
                if (loadedComboBox.SelectedIndex >= 0)
                {
                    SelectedItem = loadedComboBox.Values[loadedComboBox.SelectedIndex].Text;
                }
            }
        }

        /// <summary>
        /// Selects the first item as the reset state; a field with no items is reset to empty.
        /// </summary>
        internal override void Reset()
        {
            base.Reset();
            // Because this goes through the setter, it raises a change only when the value differs
            // from the current selection.
            SelectedItem = Items.Count > 0 ? Items[0] : string.Empty;
        }

        internal override void Save()
        {
            base.Save();
            var loadedComboBox = LoadedField as PdfLoadedComboBoxField;
            if (loadedComboBox!=null)
            {
                // An empty selection is not written, so the field keeps its stored value.
                if (!string.IsNullOrEmpty(SelectedItem))
                    loadedComboBox.SelectedValue = SelectedItem;
                //Visibility
                loadedComboBox.Visibility = IsHidden ? PdfFormFieldVisibility.Hidden : PdfFormFieldVisibility.Visible;

                // Each widget overwrites the field-level properties, so with several widgets the
                // last widget's values win.
                foreach (var widget in Widgets)
                {
                    loadedComboBox.BorderWidth = widget.BorderWidth;
                    // A background with all four channels at zero leaves BackColor unchanged.
                    // Alpha is not passed to any PdfColor.
                    if (!(widget.BackgroundColor.Red == 0 && widget.BackgroundColor.Green == 0 && widget.BackgroundColor.Blue == 0 && widget.BackgroundColor.Alpha == 0))
                    {
                        loadedComboBox.BackColor = new PdfColor(widget.BackgroundColor.Red, widget.BackgroundColor.Green, widget.BackgroundColor.Blue);
                    }
                    loadedComboBox.ForeColor = new PdfColor(widget.ForegroundColor.Red, widget.ForegroundColor.Green, widget.ForegroundColor.Blue);
                    loadedComboBox.BorderColor = new PdfColor(widget.BorderColor.Red, widget.BorderColor.Green, widget.BorderColor.Blue);
                }
            }
        }
    }
}
