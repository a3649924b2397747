namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Utility class for working with views.
    /// </summary>
    internal class ViewUtils
    {
        /// <summary>
        /// Method to preserve the quality of a view when zooming.
        /// </summary>
        /// <param name="view">The view to preserve the quality for.</param>
        /// <param name="zoomFactor">The zoom factor to apply.</param>
        internal static void PreserveQualityOnZoom(Microsoft.Maui.Controls.View view, double zoomFactor)
        {

        }
    }
}
