/*
 * Models a PDF check box field in the viewer. It loads one CheckBoxWidget per widget item, or one
 * from the field's own bounds, and decides from the items' export values whether they form a
 * mutually exclusive group. A plain box keeps its state in IsChecked, while an exclusive group
 * keeps the selected widget in CheckedIndex, whose setter also updates each widget's check mark
 * and IsChecked. Reset, UpdateImportedValue and Save each choose which state to use by
 * IsMutuallyExclusive. Both setters ignore writes while ReadOnly and raise OnPropertyChanged with
 * the old and new values.
 */
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the check box field in a PDF form.
    /// </summary>
    /// <seealso cref="FormField" />
    public class CheckboxFormField : FormField
    {

        #region Private Field

        /// <summary>
        /// Backing state for IsChecked; it is set directly in the constructor, so loading raises no
        /// change notification.
        /// </summary>
        bool isChecked;
        /// <summary>
        /// Widget position of the selected box in an exclusive group, where -1 means none is
        /// selected.
        /// </summary>
        int checkedIndex;

        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets or sets the style of the check box field.
        /// </summary>
        internal CheckBoxStyle Style { get; set; }

        /// <summary>
        /// Gets checkboxes are mutually exclusive or not.
        /// </summary>
        internal bool IsMutuallyExclusive { get; }

        /// <summary>
        /// Gets or sets the index of the checked item in a collection of checkbox items.
        /// </summary>
        internal int CheckedIndex
        {
            get
            {
                return checkedIndex;
            }

            set
            {
                // Assigning the current value, or any value while ReadOnly, does nothing and
                // raises no notification.
                if (checkedIndex != value && !ReadOnly)
                {
                    int oldValue = checkedIndex;
                    checkedIndex = value;
                    // -1 gives false and any other index gives true. The value goes through the
                    // IsChecked setter, so its notification fires before the CheckedIndex one.
                    IsChecked = checkedIndex == -1 ? false : true;

                    // for setting the Checked for all the CheckBoxWidget
                    for (int i = 0; i < Widgets.Count; i++)
                    {
                        if (Widgets[i] is CheckBoxWidget checkBoxWidget)
                        {
                            // The index counts positions in Widgets. For example, with three
                            // widgets a value of 1 gives unchecked, checked, unchecked, and -1
                            // unchecks all of them.
                            checkBoxWidget.IsChecked = i == checkedIndex ? true : false;
                        }
                    }
                    OnPropertyChanged(nameof(CheckedIndex), oldValue, checkedIndex);
                }
            }
        }

        #endregion

        #region Public Property

        /// <summary>
        /// Gets or sets checked option of the check box field.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return isChecked;
            }

            set
            {
                // This changes only the flag and raises the notification. Widget check marks are
                // left as they are.
                if (isChecked != value && !ReadOnly)
                {
                    bool oldValue = isChecked;
                    isChecked = value;

                    OnPropertyChanged(nameof(IsChecked), oldValue, isChecked);
                }
            }
        }

        #endregion
        #region Constructor

        internal CheckboxFormField(PdfLoadedCheckBoxField loadedCheckBox, int pageIndex, CancellationToken cancellationToken) : base(loadedCheckBox, pageIndex)
        {
            // Starts with nothing selected; only the exclusive-group detection below can pick an
            // index during loading.
            checkedIndex = -1;
            isChecked = loadedCheckBox.Checked;
            // A direct cast of the loaded style's numeric value to CheckBoxStyle.
            Style = (CheckBoxStyle)loadedCheckBox.Style;
            SetHidden(loadedCheckBox.Visibility == PdfFormFieldVisibility.Hidden || !loadedCheckBox.Visible);
            // The single-widget case takes its check mark from the field's own Checked.
            if (loadedCheckBox.Items.Count == 0)
            {
                RectF rectF = new RectF(loadedCheckBox.Bounds.X, loadedCheckBox.Bounds.Y, loadedCheckBox.Bounds.Width, loadedCheckBox.Bounds.Height);
                rectF = (RectF)ConversionUtil.AdjustForRotation(loadedCheckBox.Page.Size.Width, loadedCheckBox.Page.Size.Height, loadedCheckBox.Page.Rotation, rectF);

                CheckBoxWidget widget = new CheckBoxWidget(this, rectF, pageIndex);
                widget.SetBackgroundColor(new Microsoft.Maui.Graphics.Color(loadedCheckBox.BackColor.R, loadedCheckBox.BackColor.G, loadedCheckBox.BackColor.B, loadedCheckBox.BackColor.A));
                widget.SetBorderColor(new Microsoft.Maui.Graphics.Color(loadedCheckBox.BorderColor.R, loadedCheckBox.BorderColor.G, loadedCheckBox.BorderColor.B, loadedCheckBox.BorderColor.A));
                widget.SetForegroundColor(new Microsoft.Maui.Graphics.Color(loadedCheckBox.ForeColor.R, loadedCheckBox.ForeColor.G, loadedCheckBox.ForeColor.B, loadedCheckBox.ForeColor.A));
                widget.SetBorderWidth(loadedCheckBox.BorderWidth);
                widget.IsChecked = loadedCheckBox.Checked;
                Widgets.Add(widget);
            }
            else
            {
                // Items is non-empty in this branch, so Items[0] exists. Its export value is the
                // reference that every item is compared against.
                var exportValue = loadedCheckBox.Items[0].ExportValue;
                foreach (PdfLoadedCheckBoxItem each in loadedCheckBox.Items)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        // Cancellation returns from the whole constructor, which skips the
                        // exclusive-group selection below and leaves CheckedIndex at -1.
                        return;
                    }
                    RectF rectF = new RectF(each.Bounds.X, each.Bounds.Y, each.Bounds.Width, each.Bounds.Height);
                    rectF = (RectF)ConversionUtil.AdjustForRotation(each.Page.Size.Width, each.Page.Size.Height, each.Page.Rotation, rectF);
                    CheckBoxWidget widget = new CheckBoxWidget(this, rectF, each.PageIndex);
                    widget.IsChecked = each.Checked;
                    widget.SetBackgroundColor(new Microsoft.Maui.Graphics.Color(loadedCheckBox.BackColor.R, loadedCheckBox.BackColor.G, loadedCheckBox.BackColor.B, loadedCheckBox.BackColor.A));
                    widget.SetBorderColor(new Microsoft.Maui.Graphics.Color(loadedCheckBox.BorderColor.R, loadedCheckBox.BorderColor.G, loadedCheckBox.BorderColor.B, loadedCheckBox.BorderColor.A));
                    widget.SetForegroundColor(new Microsoft.Maui.Graphics.Color(loadedCheckBox.ForeColor.R, loadedCheckBox.ForeColor.G, loadedCheckBox.ForeColor.B, loadedCheckBox.ForeColor.A));
                    widget.SetBorderWidth(each.BorderWidth);
                    Widgets.Add(widget);
                    // A single item whose export value differs from the first is enough to mark
                    // the field mutually exclusive. If every item shares the first value, the
                    // items behave as one box.
                    if (each.ExportValue != exportValue)
                        IsMutuallyExclusive = true;
                }

                if (IsMutuallyExclusive)
                {
                    // The first checked widget is chosen. Because the assignment goes through the
                    // setter, other widgets lose their marks; for example, if items 0 and 2 were
                    // checked, CheckedIndex becomes 0 and widget 2 is unchecked. With no checked
                    // widget, CheckedIndex stays -1.
                    var seletedWidget = Widgets.Where(x => x is CheckBoxWidget checkBox && checkBox.IsChecked).FirstOrDefault();
                    if (seletedWidget is CheckBoxWidget checkBoxWidget)
                        CheckedIndex = Widgets.IndexOf(seletedWidget);
                }
            }
        }

        #endregion
        #region Internal Methods

        internal override void Reset()
        {
            base.Reset();
            // Both assignments go through the setters, so a ReadOnly field keeps its current
            // state.
            IsChecked = false;
            if (IsMutuallyExclusive)
                CheckedIndex = -1;
        }
        internal override void UpdateImportedValue()
        {
            base.UpdateImportedValue();
            if (LoadedField is PdfLoadedCheckBoxField loadedCheckBox)
            {
                if (IsMutuallyExclusive)
                {
                    // The first checked item in the loaded field is taken. If no item is checked,
                    // nothing is assigned and CheckedIndex keeps its current value.
                    for (int i = 0; i < loadedCheckBox.Items.Count; i++)
                    {
                        if (loadedCheckBox.Items[i].Checked)
                        {
                            CheckedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    IsChecked = loadedCheckBox.Checked;
                }
            }
        }
        internal override void Save()
        {
            base.Save();
            if (LoadedField is PdfLoadedCheckBoxField loadedCheckBox)
            {
                if (IsMutuallyExclusive)
                {
                    for (int i = 0; i < loadedCheckBox.Items.Count; i++)
                    {
                        // Item i is checked only when i equals CheckedIndex, so -1 unchecks every
                        // item.
                        loadedCheckBox.Items[i].Checked = i == CheckedIndex;
                    }
                }
                else
                {
                    loadedCheckBox.Checked = IsChecked;
                }
                loadedCheckBox.Visibility = IsHidden ? PdfFormFieldVisibility.Hidden : PdfFormFieldVisibility.Visible;
                // As with buttons, every widget writes to the same field-level properties, so the
                // last widget's non-null values are the ones kept.
                foreach (Widget widget in Widgets)
                {
                    loadedCheckBox.BorderWidth = widget.BorderWidth;
                    // The background is written when any channel is non-zero; a colour with all
                    // four channels zero leaves BackColor unchanged.
                    if (widget.BackgroundColor != null && (widget.BackgroundColor.Red != 0 || widget.BackgroundColor.Green != 0 || widget.BackgroundColor.Blue != 0 || widget.BackgroundColor.Alpha != 0))
                    {
                        loadedCheckBox.BackColor = new PdfColor(widget.BackgroundColor.Red, widget.BackgroundColor.Green, widget.BackgroundColor.Blue);
                    }
                    if (widget.ForegroundColor != null)
                    {
                        loadedCheckBox.ForeColor = new PdfColor(widget.ForegroundColor.Red, widget.ForegroundColor.Green, widget.ForegroundColor.Blue);
                    }
                    if (widget.BorderColor != null)
                    {
                        loadedCheckBox.BorderColor = new PdfColor(widget.BorderColor.Red, widget.BorderColor.Green, widget.BorderColor.Blue);
                    }
                }
            }

        }
        #endregion
    }
}
