using System.IO;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// An image that keeps the stream it was created from.
    /// </summary>
    internal class StampImage : Image
    {
        /// <summary>
        /// Gets or sets the stream of the image.
        /// </summary>
        public Stream ImageStream { get; set; }

        internal StampImage()
        {
            // Centering keeps the stamp image aligned in its parent when it is narrower than the
            // available width.
            HorizontalOptions = LayoutOptions.Center;
        }
    }
}
