using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// A settings class that holds the settings for text search in the <see cref="SfPdfViewer"/>.
    /// </summary>
    public class TextSearchSettings
    {
        /// <summary>
        /// Gets or sets the highlight for the current search result. The default value is 'Orange'.
        /// </summary>
        public Color CurrentMatchHighlightColor{ get; set; } = Color.FromRgba(249, 125, 0, 80);

        /// <summary>
        /// Gets or sets the highlight for other search results. The default value is 'Yellow'.
        /// </summary>
        public Color OtherMatchesHighlightColor { get; set; } = Color.FromRgba(255, 255, 0, 50);
    }
}
