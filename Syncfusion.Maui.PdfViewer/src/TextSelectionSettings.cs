namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the <see cref="TextSelectionSettings"/> which used to customize the text selection properties. 
    /// </summary>
    /// <remarks>This class is used to customize the text selection properties such as highlight color.</remarks>
    public class TextSelectionSettings
    {
        #region Properties

        /// <summary>
        /// Gets or sets the highlight color for text selection.
        /// </summary>
        public Microsoft.Maui.Graphics.Color HighlightColor { get; set; } = Microsoft.Maui.Graphics.Color.FromRgba(24, 80, 194, 89);

        #endregion
    }
}
