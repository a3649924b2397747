using Microsoft.Maui.Controls.Shapes;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a command for editing a form field.
    /// </summary>
    internal class FormFieldEditCommand : IChangeCommand
    {
        /// <summary>
        /// The list of form field changes.
        /// </summary>
        private List<FormFieldChangeRecord> formFieldChanges;

        /// <summary>
        /// Gets a value indicating whether the edit operation is a bulk edit.
        /// </summary>
        internal bool IsBulkEdit { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormFieldEditCommand"/> class with a bulk edit.
        /// </summary>
        /// <param name="formFieldChanges">The list of form field changes.</param>
        internal FormFieldEditCommand(List<FormFieldChangeRecord> formFieldChanges)
        {
            this.formFieldChanges = formFieldChanges;
            this.IsBulkEdit = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormFieldEditCommand"/> class with a single form field change.
        /// </summary>
        /// <param name="formFieldChange">The form field change.</param>
        internal FormFieldEditCommand(FormFieldChangeRecord formFieldChange)
        {
            // IsBulkEdit stays false for a single change, so ChangeTracker does not flag it as
            // bulk.
            this.formFieldChanges = new List<FormFieldChangeRecord>() { formFieldChange };
        }

        /// <summary>
        /// Performs the redo operation by applying the new values.
        /// </summary>
        public void Redo()
        {
            this.SetPropertyValues(false);
        }

        /// <summary>
        /// Performs the undo operation by reverting to the old values.
        /// </summary>
        public void Undo()
        {
            this.SetPropertyValues(true);
        }

        /// <summary>
        /// Sets the property values based on the specified flag.
        /// </summary>
        /// <param name="sholdUseOldValue">A flag indicating whether to use the old value or the new value.</param>
        internal void SetPropertyValues(bool sholdUseOldValue)
        {
            // Records are applied in the same list order for undo and redo alike.
            foreach (var formFieldChange in this.formFieldChanges)
            {
                var value = sholdUseOldValue ? formFieldChange.OldValue : formFieldChange.NewValue;
                // IsHidden is checked first because a bool could otherwise be taken as a checkbox
                // state.
                if (value is bool boolValue && formFieldChange.PropertyName == nameof(formFieldChange.FormField.IsHidden))
                {
                    //Hide and Show property changes are common for all the form fields so directly handled here.
                    formFieldChange.FormField.IsHidden = boolValue;
                }
                else if (formFieldChange.FormField is TextFormField textFormField && value is string textValue)
                {
                    textFormField.Text = textValue;
                }
                else if (formFieldChange.FormField is CheckboxFormField checkboxFormField)
                {
                    // A checkbox value may be a bool state or an int checked index; values of
                    // other types are ignored.
                    if (value is bool isChecked && formFieldChange.PropertyName != nameof(formFieldChange.FormField.IsHidden))
                    {
                        checkboxFormField.IsChecked = isChecked;
                    }
                    else if (value is int index)
                    {
                        checkboxFormField.CheckedIndex = index;
                    }
                }
                else if (formFieldChange.FormField is RadioButtonFormField radioButtonFormField && value is string selectedItem)
                {
                    radioButtonFormField.SelectedItem = selectedItem;
                }
                else if (formFieldChange.FormField is ComboBoxFormField comboBoxFormField && value is string selectedItemValue)
                {
                    comboBoxFormField.SelectedItem = selectedItemValue;
                }
                else if (formFieldChange.FormField is ListBoxFormField listBoxFormField && value is ObservableCollection<string> selectedItemsCollection)
                {
                    listBoxFormField.SelectedItems = selectedItemsCollection;
                }
            }
        }
    }
}
