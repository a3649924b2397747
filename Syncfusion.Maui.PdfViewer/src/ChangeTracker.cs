using System.Collections.Generic;
using System.ComponentModel;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Used to track the UI changes of annotation.
    /// </summary>
    internal class ChangeTracker : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// The bool value that indicates whether the undo can be done.
        /// </summary>
        bool canUndo;

        /// <summary>
        /// The bool value that indicates whether the redo can be done.
        /// </summary>
        bool canRedo;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether an undo-redo operation is currently in progress.
        /// </summary>
        internal bool UndoRedoOperationInProgress { get; set; }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Gets or sets whether an undo operation can be done based on the existing collection in UndoStack.
        /// </summary>
        internal bool CanUndo
        {
            get
            {
                return this.canUndo;
            }
            set
            {
                if (this.canUndo != value)
                {
                    this.canUndo = value;
                    OnPropertyChanged(nameof(this.CanUndo));
                }
            }
        }

        /// <summary>
        /// Gets or sets whether a redo operation can be done based on the existing collection in RedoStack.
        /// </summary>
        internal bool CanRedo
        {
            get
            {
                return this.canRedo;
            }
            set
            {
                if (this.canRedo != value)
                {
                    this.canRedo = value;
                    OnPropertyChanged(nameof(this.CanRedo));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a bulk form field change operation is in progress.
        /// </summary>
        internal bool IsBulkFormChangeInProgress { get; private set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Notifies clients that a property value has changed.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        private void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region override Methods

        /// <summary>
        /// Perform the undo operation based on the collection present in undostack.
        /// </summary>
        internal void Undo()
        {
            if (this.CanUndo)
            {
                // The flag stops the callbacks run by change.Undo() from registering new commands,
                // which would push onto the undo stack and clear the redo stack.
                this.UndoRedoOperationInProgress = true;
                var change = this.UndoStack.Pop();
                // Set before the change runs, so handlers can tell a bulk form edit from a single
                // one while the values are applied.
                this.IsBulkFormChangeInProgress = change is FormFieldEditCommand formChange && formChange.IsBulkEdit;
                change.Undo();
                this.RedoStack.Push(change);
                this.UndoRedoOperationInProgress = false;
                // Can-flags are refreshed only after the flag is cleared, so PropertyChanged
                // listeners see a finished operation.
                this.UpdateCanUndo();
                this.UpdateCanRedo();
                this.IsBulkFormChangeInProgress = false;
            }
        }

        /// <summary>
        /// Perform the redo operation based on the collection present in RedoStack.
        /// </summary>
        internal void Redo()
        {
            if (this.CanRedo)
            {
                this.UndoRedoOperationInProgress = true;
                // Peek is used so the flag is set before the command is removed; the order differs
                // from Undo but has the same effect.
                this.IsBulkFormChangeInProgress = this.RedoStack.Peek() is FormFieldEditCommand formChange && formChange.IsBulkEdit;
                var change = this.RedoStack.Pop();
                change.Redo();
                this.UndoStack.Push(change);
                this.UndoRedoOperationInProgress = false;
                this.UpdateCanRedo();
                this.UpdateCanUndo();
                this.IsBulkFormChangeInProgress = false;
            }
        }

        /// <summary>
        /// Update the CanUndo based on the UndoStack.
        /// </summary>
        private void UpdateCanUndo()
        {
            this.CanUndo = this.UndoStack.Count > 0;
        }

        /// <summary>
        /// Update the CanRedo based on the RedoStack.
        /// </summary>
        private void UpdateCanRedo()
        {
            this.CanRedo = this.RedoStack.Count > 0;
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Register a change command for single annotation and bulk annotations and clear the redo stack.
        /// </summary>
        /// <param name="command">The command to register.</param>
        internal void RegisterChange(IChangeCommand command)
        {
            // Changes raised while undo or redo applies values are ignored; otherwise replaying a
            // change would clear the redo stack.
            if (!this.UndoRedoOperationInProgress)
            {
                this.UndoStack.Push(command);
                // Any new edit removes the redo history, in the usual linear undo model.
                this.RedoStack.Clear();
                this.UpdateCanUndo();
                this.UpdateCanRedo();
            }
        }

        /// <summary>
        /// Clears both the undo and redo stacks.
        /// </summary>
        internal void ClearStacks()
        {
            this.UndoStack.Clear();
            this.RedoStack.Clear();
            this.UpdateCanUndo();
            this.UpdateCanRedo();
        }
        #endregion

        #region fields

        /// <summary>
        /// A stack to track the change commands for undo operation.
        /// </summary>
        internal Stack<IChangeCommand> UndoStack = new Stack<IChangeCommand>();

        /// <summary>
        /// A stack to track the change commands for redo operation.
        /// </summary>
        internal Stack<IChangeCommand> RedoStack = new Stack<IChangeCommand>();
        #endregion
    }
}
