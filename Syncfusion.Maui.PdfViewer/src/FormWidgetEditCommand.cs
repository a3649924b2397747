/*
 * Undo/redo command for one recorded change to a form widget's appearance. Undo writes the
 * record's old value back to the widget, and Redo writes the new one; both go through
 * SetPropertyValues, which picks the widget property by the record's property name. Only
 * BackgroundColor, BorderColor, ForegroundColor and BorderWidth are handled, and any other name
 * leaves the widget unchanged.
 */
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    internal class FormWidgetEditCommand : IChangeCommand
    {
        /// <summary>
        /// Holds the widget, the property name and the old and new values; when null, Undo and Redo
        /// do nothing.
        /// </summary>
        internal FormWidgetChangeRecord? FormWidgetChanges;

        internal FormWidgetEditCommand(FormWidgetChangeRecord formWidgetChangeRecord)
        {
            FormWidgetChanges = formWidgetChangeRecord;
        }

        /// <inheritdoc/>
        public void Redo()
        {
            this.SetPropertyValues(false);
        }

        /// <inheritdoc/>
        public void Undo()
        {
            this.SetPropertyValues(true);
        }

        internal void SetPropertyValues(bool shouldUseOldValue)
        {
            if (FormWidgetChanges != null)
            {
                // True restores OldValue for undo; false applies NewValue for redo.
                object? value = shouldUseOldValue ? this.FormWidgetChanges.OldValue : this.FormWidgetChanges.NewValue;
                Widget widget = this.FormWidgetChanges.FieldWidget;
                Color? color;
                // A color property is set only when the value is a Color; a null or non-Color
                // value is skipped, so the widget keeps its current color.
                if (this.FormWidgetChanges.PropertyName == "BackgroundColor" && (color = value as Color) != null)
                {
                    widget.BackgroundColor = color;
                }
                else if (this.FormWidgetChanges.PropertyName == "BorderColor" && (color = value as Color) != null)
                {
                    widget.BorderColor = color;
                }
                else if (this.FormWidgetChanges.PropertyName == "ForegroundColor" && (color = value as Color) != null)
                {
                    widget.ForegroundColor = color;
                }

                float? f;
                // This check runs on its own after the color chain; a value that is not a boxed
                // float, such as a double, is skipped.
                if (this.FormWidgetChanges.PropertyName == "BorderWidth" && (value is float))
                {
                    f = (float)value;
                    widget.BorderWidth = (float)f;
                }
            }
        }
    }
}
