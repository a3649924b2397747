using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Microsoft.Maui.Graphics;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the form field for the list box.
    /// </summary>
    public class ListBoxFormField : FormField
    {
        ObservableCollection<string>? selectedItems;
        /// <summary>
        /// Snapshot of the selection at the last notification, sent as the old value of the next
        /// change.
        /// </summary>
        ObservableCollection<string>? oldSelectedItems;

        /// <summary> 
        /// A collection of items associated with a list box form field.
        /// </summary>
        public List<string> Items { get; }

        internal bool IsInEditMode { get; set; }

        /// <summary>
        /// Represents the key down event of the <see cref="ListBoxFormField"/>.
        /// </summary>
        internal event EventHandler<KeyEventArgs>? KeyDown;

        /// <summary>
        /// Represents the key up event of the <see cref="ListBoxFormField"/>.
        /// </summary>
        internal event EventHandler<KeyEventArgs>? KeyUp;

        /// <summary>
        /// It gets or sets the selected item from the list box.
        /// </summary>
        public ObservableCollection<string>? SelectedItems
        {
            get
            {
                return selectedItems;
            }
            set
            {
                if (selectedItems != value && !ReadOnly)
                {
                    // Copied before the swap so the old value survives later edits. The handler is
                    // attached to the new collection but never removed from the replaced one, so
                    // that collection still raises events for this field. Assigning null stores an
                    // empty collection, so nothing is selected.
                    oldSelectedItems = new ObservableCollection<string>(selectedItems!);
                    selectedItems = value ?? new ObservableCollection<string>();
                    selectedItems!.CollectionChanged += SelectedItems_CollectionChanged;
                    OnPropertyChanged("SelectedItems", oldSelectedItems, selectedItems);
                }
            }
        }

        internal bool IsMultiSelect { get; set; }

        internal ListBoxFormField(PdfLoadedListBoxField loadedListBox, int pageIndex, CancellationToken cancellationToken) : base(loadedListBox, pageIndex)
        {
            Items = new List<string>();
            // Both collections start empty so the first notification has a non-null old value.
            selectedItems = new ObservableCollection<string>();
            oldSelectedItems = new ObservableCollection<string>();
            // Hooked up before the selection is loaded below, so filling it raises SelectedItems
            // change notifications, unless the field is read-only.
            this.SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;
            // Unlike the combo box, hidden state is set before the widgets, so a cancelled load
            // still keeps it.
            bool hidden = loadedListBox.Visibility == PdfFormFieldVisibility.Hidden || !loadedListBox.Visible;
            this.SetHidden(hidden);
            if (loadedListBox.Items.Count == 0)
            {
                RectF rect = new RectF(loadedListBox.Bounds.X, loadedListBox.Bounds.Y, loadedListBox.Bounds.Width, loadedListBox.Bounds.Height);
                rect = (RectF)ConversionUtil.AdjustForRotation(loadedListBox.Page.Size.Width, loadedListBox.Page.Size.Height, loadedListBox.Page.Rotation, rect);
                var widget = new Widget(this, rect, pageIndex);
                widget.SetBackgroundColor(new Color(loadedListBox.BackColor.R, loadedListBox.BackColor.G, loadedListBox.BackColor.B, loadedListBox.BackColor.A));
                widget.SetBorderColor(new Color(loadedListBox.BorderColor.R, loadedListBox.BorderColor.G, loadedListBox.BorderColor.B, loadedListBox.BorderColor.A));
                widget.SetForegroundColor(new Color(loadedListBox.ForeColor.R, loadedListBox.ForeColor.G, loadedListBox.ForeColor.B, loadedListBox.ForeColor.A));
                widget.SetBorderWidth(loadedListBox.BorderWidth);
                Widgets.Add(widget);
            }
            else
            {
                foreach (PdfLoadedListFieldItem item in loadedListBox.Items)
                {
                    // Returning here leaves Items and the selection empty and IsMultiSelect unset.
                    if (cancellationToken.IsCancellationRequested)
                        return;
                    RectF rect = new RectF(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
                    rect = (RectF)ConversionUtil.AdjustForRotation(item.Page.Size.Width, item.Page.Size.Height, item.Page.Rotation, rect);
                    var widget = new Widget(this, rect, item.PageIndex);
                    widget.SetBackgroundColor(new Color(loadedListBox.BackColor.R, loadedListBox.BackColor.G, loadedListBox.BackColor.B, loadedListBox.BackColor.A));
                    widget.SetBorderColor(new Color(loadedListBox.BorderColor.R, loadedListBox.BorderColor.G, loadedListBox.BorderColor.B, loadedListBox.BorderColor.A));
                    widget.SetForegroundColor(new Color(loadedListBox.ForeColor.R, loadedListBox.ForeColor.G, loadedListBox.ForeColor.B, loadedListBox.ForeColor.A));
                    widget.SetBorderWidth(item.BorderWidth);
                    Widgets.Add(widget);
                }
            }
            this.IsMultiSelect = loadedListBox.MultiSelect;
            for (int i = 0; i < loadedListBox.Values.Count; i++)
                Items.Add(loadedListBox.Values[i].Text);
            // Loops over the selected index count, which is expected to match the selected item
            // count.
            if (loadedListBox.SelectedItem.Count > 0)
            {
                for (int j = 0; j < loadedListBox.SelectedIndex.Length; j++)
                    selectedItems.Add(loadedListBox.SelectedItem[j].Text);
            }
        }

        private void SelectedItems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // In-place edits still change a read-only field's collection; only the notification
            // and the snapshot are skipped.
            if (!ReadOnly)
            {
                if (e.OldItems != null || e.NewItems != null)
                {
                    OnPropertyChanged("SelectedItems", this.oldSelectedItems, SelectedItems);
                    // Refreshed after each notification so the next event reports this state as
                    // old.
                    this.oldSelectedItems = new ObservableCollection<string>(SelectedItems!);
                }
            }
        }

        internal override void UpdateImportedValue()
        {
            base.UpdateImportedValue();
            var loadedListBox = LoadedField as PdfLoadedListBoxField;
            if (loadedListBox != null)
            {
                // Clear and each Add raise their own notification, so an import of two items
                // raises three changes.
                if (loadedListBox.SelectedItem.Count > 0)
                {
                    SelectedItems!.Clear();
                    for (int i = 0; i < loadedListBox.SelectedIndex.Length; i++)
                        SelectedItems!.Add(loadedListBox.SelectedItem[i].Text);
                }
            }
        }

        internal override void Reset()
        {
            base.Reset();
            // Replaces the collection with one holding the first item, even for multi-select
            // fields; the collection is empty when Items is empty.
            SelectedItems = this.Items.Count > 0 ? new ObservableCollection<string>() { this.Items[0] } : new ObservableCollection<string>();
        }

        internal override void Save()
        {
            base.Save();
            var loadedListBox = LoadedField as PdfLoadedListBoxField;
            if (loadedListBox != null)
            {
                //Text
                if (SelectedItems!.Count > 0)
                    loadedListBox.SelectedValue = SelectedItems.ToArray<string>();

                //Visibility
                loadedListBox.Visibility = IsHidden ? PdfFormFieldVisibility.Hidden : PdfFormFieldVisibility.Visible;

                // All widgets write the same field-level properties; the last widget's values are
                // saved.
                foreach (var widget in Widgets)
                {
                    loadedListBox.BorderWidth = widget.BorderWidth;
                    // A fully transparent black background skips the back colour write, so the
                    // original colour stays in the document.
                    if (!(widget.BackgroundColor.Red == 0 && widget.BackgroundColor.Green == 0 && widget.BackgroundColor.Blue == 0 && widget.BackgroundColor.Alpha == 0))
                    {
                        loadedListBox.BackColor = new PdfColor(widget.BackgroundColor.Red, widget.BackgroundColor.Green, widget.BackgroundColor.Blue);
                    }
                    loadedListBox.ForeColor = new PdfColor(widget.ForegroundColor.Red, widget.ForegroundColor.Green, widget.ForegroundColor.Blue);
                    loadedListBox.BorderColor = new PdfColor(widget.BorderColor.Red, widget.BorderColor.Green, widget.BorderColor.Blue);
                }
            }
        }

        /// <summary>
        /// Raises a key down event of the <see cref="ListBoxFormField"/>.
        /// </summary>
        /// <param name="args">Provides the event data for the event.</param>
        internal void OnKeyDown(KeyEventArgs args)
        {
            KeyDown?.Invoke(this, args);
        }

        /// <summary>
        /// Raises the key up event of the <see cref="ListBoxFormField"/>.
        /// </summary>
        /// <param name="args">Provides the event data for the event.</param>
        internal void OnKeyUp(KeyEventArgs args)
        {
            KeyUp?.Invoke(this,args);
        }
    }
}
