using System.ComponentModel;

#nullable disable
namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Event which is throw on property changed in FormField.
    /// </summary>
    internal class FormFieldPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        #region Internal Properties

        /// <summary>
        /// Gets an old value.
        /// </summary>
        internal object OldValue { get; }

        /// <summary>
        /// Gets a new value.
        /// </summary>
        internal object NewValue { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FormFieldPropertyChangedEventArgs"/> class.
        /// </summary>
        /// <param name="propertyName">Name of the property that value changed.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        internal FormFieldPropertyChangedEventArgs(string propertyName, object oldValue, object newValue)
            : base(propertyName)
        {
            // Old and new values are boxed objects; receivers must cast them by the property name
            // given to the base.
            OldValue = oldValue;
            NewValue = newValue;
        }

        #endregion
    }
}
