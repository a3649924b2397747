using System;
using System.Collections.Generic;
using System.ComponentModel;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Syncfusion.Pdf.Graphics;


namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the form field.
    /// </summary>
    public class FormField : INotifyPropertyChanged
    {
        /// <summary>
        /// Not raised through PropertyChanged; setting it sends no notification.
        /// </summary>
        string customData;
        
        /// <summary>
        /// Represents the custom data associated with the form fields.
        /// </summary>
        public string CustomData
        {
            get
            {
                return customData;
            }
            set
            {
                if (customData != value)
                {
                    customData = value;
                }
            }
        }
        /// <summary>
        /// Represents the name of the form fields.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Represents the page number of the current form fields.
        /// </summary>
        public int PageNumber { get; }

        /// <summary>
        /// Seeded from the loaded field in the constructor without a notification; subclasses check
        /// it to block selection changes.
        /// </summary>
        bool readOnly = false;
        /// <summary>
        /// It is used to determine whether or not the current form field can be edited. 
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                if (readOnly != value)
                {
                    var oldValue = readOnly;
                    readOnly = value;
                    OnPropertyChanged("ReadOnly", oldValue, readOnly);
                }
            }
        }

        /// <summary>
        /// Initial value is set through SetHidden by subclasses so loading raises no IsHidden
        /// change.
        /// </summary>
        bool hidden = false;
        /// <summary>
        /// Gets or sets whether to hide the form field.
        /// </summary>
        public bool IsHidden
        {
            get
            {
                return this.hidden;
            }
            set
            {
                if (this.hidden != value)
                {
                    var oldValue = this.hidden;
                    this.hidden = value;
                    OnPropertyChanged("IsHidden", oldValue, this.hidden);
                }
            }
        }

        /// <summary>
        /// When <see cref="FlattenOnSave"/> is enabled, the form field is flattened during the save operation.
        /// </summary>
        /// <remarks>
        /// If <see cref="FlattenOnSave"/> is set to <see langword="true"/>, the form field will be flattened during the save operation.
        /// The default value of <see cref="FlattenOnSave"/> is <see langword="false"/>.
        /// </remarks>
        public bool FlattenOnSave { get; set; }

        /// <summary>
        /// Returns <see langword="true"/> when the <see cref="PdfField.Required"/> property of the actual pdf form field is set to <see langword="true"/>.
        /// </summary>
        internal bool IsRequired { get; set; }

        /// <summary>
        /// Returns <see langword="true"/> when the <see cref="PdfField.Visible"/> property of the actual pdf form field is set to <see langword="true"/>.
        /// </summary>
        internal bool IsVisible { get; set; }

        /// <summary>
        /// Represents the property changed event of the form fields.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Represents the widgets of the form field.
        /// </summary>
        public List<Widget> Widgets { get; }

        internal PdfLoadedField LoadedField { get; set; }

        internal event EventHandler<FormFieldFocusChangedEvenArgs> FormFieldFocusChanged;

        internal FormField(PdfLoadedField loadedField, int pageIndex)
        {
            Name = loadedField.Name;
            // Page numbers are one-based: page index 0 gives PageNumber 1.
            PageNumber = pageIndex + 1;
            IsRequired = loadedField.Required;
            readOnly = loadedField.ReadOnly;
            LoadedField = loadedField;
            Widgets = new List<Widget>();
        }

        /// <summary>
        /// Base form has no value to reset; subclasses restore their own selection.
        /// </summary>
        internal virtual void Reset()
        {

        }

        /// <summary>
        /// CustomData is read only when the dictionary holds the key, so an import without it keeps
        /// the current custom data.
        /// </summary>
        internal virtual void UpdateImportedValue()
        {
            if (LoadedField.Dictionary.ContainsKey("CustomData"))
            {
                CustomData = LoadedField.GetValue("CustomData");
            }
        }

        /// <summary>
        /// Sets the state without raising IsHidden, for use while a field is being built.
        /// </summary>
        internal void SetHidden(bool hidden)
        {
            this.hidden = hidden;
        }

        /// <summary>
        /// Subclasses call this first so read-only state and custom data are written before their
        /// own values.
        /// </summary>
        internal virtual void Save()
        {
            LoadedField.ReadOnly = ReadOnly;
            // Written on every save, even when CustomData was never set.
            LoadedField.SetValue("CustomData", CustomData);
        }

        /// <summary>
        /// Raises the event with old and new values; listeners can cast the arguments to
        /// FormFieldPropertyChangedEventArgs to read them.
        /// </summary>
        internal void OnPropertyChanged(string propertyName, object? oldValue = null, object? newValue = null)
        {
            var args = new FormFieldPropertyChangedEventArgs(propertyName, oldValue, newValue);
            PropertyChanged?.Invoke(this, args);
        }

        internal void OnFocusChanged(bool hasFocus)
        {
            FormFieldFocusChanged?.Invoke(this, new FormFieldFocusChangedEvenArgs(this, hasFocus));
        }
    }
}
