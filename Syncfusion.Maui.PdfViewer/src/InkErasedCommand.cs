/*
 * Undo/redo command for an eraser action over ink annotations. It keeps each affected annotation's
 * point collection from before and after erasing, and Undo and Redo swap between them. The three
 * lists are parallel by index: entry i of oldValues and of newValues belongs to the i-th
 * annotation. When the collection being replaced has no strokes, the matching callback is invoked
 * with that annotation.
 */
using System;
using System.Collections.Generic;

namespace Syncfusion.Maui.PdfViewer
{
    internal class InkErasedCommand : IChangeCommand
    {
        #region Fields

        private System.Collections.Generic.List<InkAnnotation>? inkAnnotations;

        /// <summary>
        /// Point collections from before erasing, in the same order as inkAnnotations; it must have
        /// at least as many entries as that list, or the indexing below throws.
        /// </summary>
        private System.Collections.Generic.List<List<List<float>>> oldValues;

        private System.Collections.Generic.List<List<List<float>>> newValues;

        private Action<Annotation>? annotationUndoCallBack;

        private Action<Annotation>? annotationRedoCallBack;

        #endregion

        #region Constructor

        public InkErasedCommand(System.Collections.Generic.List<InkAnnotation>? annotations, List<List<List<float>>> oldValues, List<List<List<float>>> newValues, Action<Annotation>? annotationUndoCallBack, Action<Annotation>? annotationRedoCallBack)
        {
            inkAnnotations = annotations;
            this.oldValues = oldValues;
            this.newValues = newValues;
            this.annotationUndoCallBack = annotationUndoCallBack;
            this.annotationRedoCallBack = annotationRedoCallBack;
        }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public void Redo()
        {
            // The counter advances with the foreach so that each annotation reads its own entry.
            int count = 0;
            if (inkAnnotations != null)
            {
                foreach (InkAnnotation annot in inkAnnotations)
                {
                    annot.PointsCollection = this.newValues[count];
                    // For example, if oldValues[0] is empty and newValues[0] holds two strokes,
                    // Redo assigns the two strokes and invokes the redo callback.
                    if (this.oldValues[count].Count == 0)
                    {
                        this.annotationRedoCallBack?.Invoke(annot);
                    }

                    count++;
                }
            }
        }

        /// <inheritdoc/>
        public void Undo()
        {
            int count = 0;

            if (inkAnnotations != null)
            {
                foreach (InkAnnotation annot in inkAnnotations)
                {
                    // In the same example, Undo assigns the empty list but skips the undo
                    // callback, because newValues[0] has two strokes.
                    annot.PointsCollection = this.oldValues[count];
                    if (this.newValues[count].Count == 0)
                    {
                        this.annotationUndoCallBack?.Invoke(annot);
                    }

                    count++;
                }
            }
        }

        #endregion
    }
}
