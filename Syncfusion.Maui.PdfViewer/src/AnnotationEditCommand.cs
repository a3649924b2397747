using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Command class to track the modification of annotations properties.
    /// </summary>
    internal class AnnotationEditCommand : IChangeCommand
    {
        #region Fields

        /// <summary>
        /// The name of the property being changed.
        /// </summary>
        private string propertyName;

        /// <summary>
        /// The Current annotation object to track the undo redo changes
        /// </summary>
        private Annotation annotation;

        /// <summary>
        ///  The value of the property before the change.
        /// </summary>
        private object oldValue;

        /// <summary>
        ///  The value of the property after the change.
        /// </summary>
        private object newValue;
        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="AnnotationEditCommand"/> class.
        /// </summary>
        /// <param name="annotation">The current annotation</param>
        /// <param name="propertyName">The name of the property being changed.</param>
        /// <param name="oldValue">The old value of the property.</param>
        /// <param name="newValue">The new value of the property.</param>
        public AnnotationEditCommand(Annotation annotation, string propertyName, object oldValue, object newValue)
        {
            this.annotation = annotation;
            this.propertyName = propertyName;
            this.oldValue = oldValue;
            this.newValue = newValue;
        }

        /// <summary>
        /// Performs the redo operation by applying the new values.
        /// </summary>
        public void Redo()
        {
            // A null value is skipped rather than applied, so a property can never be restored to
            // null through this command.
            if (newValue != null)
                SetPropertyValue(newValue);
        }

        /// <summary>
        /// Performs the undo operation by reverting to the old values.
        /// </summary>
        public void Undo()
        {
            if (oldValue != null)
                SetPropertyValue(oldValue);
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Set the property values  to the existing annotation.
        /// </summary>
        /// <param name="propertyValue">The expected value to be set to the current annotation.</param>
        internal void SetPropertyValue(object propertyValue)
        {
            //Revert back the old value or new value based on the undo redo operation.
            if (this.annotation != null)
            {
                // Bounds has its own setter on each annotation type, so each type is matched
                // explicitly. Other annotation types ignore a Bounds change.
                if (this.propertyName == "Bounds")
                {
                    RectF propertyBounds = (RectF)propertyValue;
                    if (this.annotation is InkAnnotation inkAnnotation)
                        inkAnnotation.Bounds = propertyBounds;
                    else if (this.annotation is ShapeAnnotation shapeAnnotation)
                        shapeAnnotation.Bounds = propertyBounds;
                    else if (this.annotation is StampAnnotation stampAnnotation)
                        stampAnnotation.Bounds = propertyBounds;
                    else if (this.annotation is StickyNoteAnnotation stickyNoteAnnotation)
                        stickyNoteAnnotation.Bounds = propertyBounds;
                    else if (this.annotation is FreeTextAnnotation freeTextAnnotation)
                        freeTextAnnotation.Bounds = propertyBounds;
                }
                else if (this.propertyName == "FillColor")
                {
                    if (this.annotation is ShapeAnnotation shapeAnnotation)
                        shapeAnnotation.FillColor = (Color)propertyValue;
                    else if (this.annotation is FreeTextAnnotation freeTextAnnotation)
                        freeTextAnnotation.FillColor = (Color)propertyValue;
                }
                else if (this.propertyName == "BorderWidth")
                {
                    if (this.annotation is ShapeAnnotation shapeAnnotation)
                        shapeAnnotation.BorderWidth = (float)propertyValue;
                    else if (this.annotation is InkAnnotation inkAnnotation)
                        inkAnnotation.BorderWidth = (float)propertyValue;
                    else if (this.annotation is FreeTextAnnotation freeTextAnnotation)
                        freeTextAnnotation.BorderWidth = (float)propertyValue;
                }
                else if (this.propertyName == "Text")
                {
                    if (this.annotation is FreeTextAnnotation freeTextAnnotation)
                        freeTextAnnotation.Text = (string)propertyValue;
                    if (this.annotation is StickyNoteAnnotation stickyNoteAnnotation)
                        stickyNoteAnnotation.Text = (string)propertyValue;
                }
                else if (this.propertyName == "FontSize")
                {
                    // FontSize only applies when the value was recorded as a double; any other
                    // boxed number is ignored without an error.
                    if (this.annotation is FreeTextAnnotation freeTextAnnotation)
                        if (propertyValue is double size)
                            freeTextAnnotation.FontSize = (float)size;
                }
                else if (this.propertyName == "BorderColor")
                {
                    if (this.annotation is FreeTextAnnotation freeTextAnnotation)
                        freeTextAnnotation.BorderColor = (Color)propertyValue;
                }
                else if (!string.IsNullOrEmpty(this.propertyName))
                    this.annotation?.GetType()?.GetProperty(this.propertyName)?.SetValue(this.annotation, propertyValue);
            }
        }
        #endregion
    }
}
