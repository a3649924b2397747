using Syncfusion.Pdf.Graphics;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a command for adding or removing an annotation.
    /// </summary>
    internal class AnnotationAddRemoveCommand : IChangeCommand
    {
        /// <summary>
        /// Current Annotation to track the undo redo.
        /// </summary>
        private Annotation annotation;

        /// <summary>
        /// Collection of annotation to track the undo redo.
        /// </summary>
        private List<Annotation> annotations;

        /// <summary>
        /// Gets or sets an instance to handle action done on undo for a single annotation undo operatons.
        /// </summary>
        private System.Action<Annotation> annotationUndoCallBack;

        /// <summary>
        /// Gets or sets an instance to handle action done on redo for a single annotation undo operatons.
        /// </summary>
        private System.Action<Annotation> annotationRedoCallBack;

        /// <summary>
        /// Gets or sets an instance to handle action for the bulk annotation undo operations.
        /// </summary>
        private System.Action<List<Annotation>> annotationsUndoCallBack;

        /// <summary>
        /// Gets or sets an instance to handle action for the bulk annotation redo operations.
        /// </summary>
        private System.Action<List<Annotation>> annotationsRedoCallBack;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnnotationAddRemoveCommand"/> class.
        /// </summary>
        /// <param name="annotation">The annotation to track the undo or redo operation</param>
        /// <param name="undoCallBack">The action to handle undo operation for the single annotation.</param>
        /// <param name="redoCallBack">The action to handle redo operation for the single annotation.</param>
        internal AnnotationAddRemoveCommand(Annotation annotation, Action<Annotation> undoCallBack, Action<Annotation> redoCallBack)
        {
            this.annotation = annotation;
            this.annotationUndoCallBack = undoCallBack;
            this.annotationRedoCallBack = redoCallBack;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AnnotationAddRemoveCommand"/> class.
        /// </summary>
        /// <param name="annotations">The annotation list to track the undo or redo operation</param>
        /// <param name="undoCallBack">The action to handle undo operation for the bulk annotation.</param>
        /// <param name="redoCallBack">The action to handle redo operation for the bulk annotation.</param>
        internal AnnotationAddRemoveCommand(List<Annotation> annotations, Action<List<Annotation>> undoCallBack, Action<List<Annotation>> redoCallBack)
        {
            // The list is stored by reference, so later changes to it change what undo and redo
            // act on.
            this.annotations = annotations;
            this.annotationsUndoCallBack = undoCallBack;
            this.annotationsRedoCallBack = redoCallBack;
        }

        /// <summary>
        /// Performs the redo operation by applying the new values.
        /// </summary>
        public void Redo()
        {
            // Exactly one constructor sets its fields, so only one branch can ever run; the
            // single-annotation pair is checked first.
            if (this.annotation != null && this.annotationRedoCallBack != null)
                this.annotationRedoCallBack(this.annotation);
            else if (this.annotations != null && this.annotationsRedoCallBack != null)
                this.annotationsRedoCallBack(this.annotations);
        }

        /// <summary>
        /// Performs the undo operation by reverting to the old values.
        /// </summary>
        public void Undo()
        {
            if (this.annotation != null && this.annotationUndoCallBack != null)
                this.annotationUndoCallBack(this.annotation);
            else if (this.annotations != null && this.annotationsUndoCallBack != null)
                this.annotationsUndoCallBack(this.annotations);
        }
    }
}
