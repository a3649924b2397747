namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Provides the keyboard height when the soft keyboard appears or disappears.
    /// </summary>
    internal class AndroidKeyboardEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the height of the keyboard.
        /// </summary>
        internal int KeyboardHeight { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AndroidKeyboardEventArgs"/> class.
        /// </summary>
        /// <param name="keyboardHeight">The keyboard height.</param>
        public AndroidKeyboardEventArgs(int keyboardHeight)
        {
            // Height is in density-independent units as measured by LayoutListener.
            KeyboardHeight = keyboardHeight;
        }
    }
}
