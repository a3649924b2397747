using System.ComponentModel;
using System.Runtime.CompilerServices;
using Syncfusion.Pdf.Interactive;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents a custom bookmark binding context to handle property changes and events.
    /// </summary>
    internal class CustomBookmarkBindingContext : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Property change event.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Represents the custom bookmark associated with this instance.
        /// </summary>
        private Bookmark customBookmark;

        /// <summary>
        /// Allow edit
        /// </summary>
        private bool isAllowEdit = false;

        #endregion

        #region Properties

        /// <summary>
        /// Gets bookmark item
        /// </summary>
        public Bookmark Bookmark
        {
            get => customBookmark;
            set
            {
                // Reassigning the same bookmark raises no PropertyChanged, so listeners only hear
                // about a real change of instance.
                if (customBookmark != value)
                {
                    customBookmark = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Bookmark)));
                }
            }
        }

        /// <summary>
        /// Gets allow edit
        /// </summary>
        public bool IsAllowEdit
        {
            get => isAllowEdit;
            set
            {
                // The edit entry reacts to IsAllowEdit changes. Setting the current value again
                // raises nothing, so focus and selection are not reapplied.
                if (isAllowEdit != value)
                {
                    isAllowEdit = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAllowEdit)));
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBookmarkBindingContext"/> class with the specified custom bookmark.
        /// </summary>
        /// <param name="customBookmark">The custom bookmark to be associated with this instance.</param>
        public CustomBookmarkBindingContext(Bookmark customBookmark)
        {
            // The field is assigned directly, so construction raises no PropertyChanged.
            // IsAllowEdit starts as false.
            this.customBookmark = customBookmark;
        }

        #endregion
    }
}
