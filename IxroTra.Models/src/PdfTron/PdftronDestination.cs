namespace IxroTra.Models.PdfTron
{
    /// <summary>
    /// Describes a PDF bookmark target: page, position and magnification, as defined in the
    /// property comments below.
    /// </summary>
    public class PdftronDestination
    {
        /// <summary>
        /// destination type , which can be "XYZ"
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Page number of destination.
        /// </summary>
        public int PageNumber { get; set; }

        /// <summary>
        /// x-coordinate position relative to the left edge of the page, based on a page size measured in a 72 dpi space.
        /// </summary>
        public double Left { get; set; }

        /// <summary>
        /// x-coordinate of the right edge of the page, based on a page size measured in a 72 dpi space.
        /// </summary>
        public double Right { get; set; }

        /// <summary>
        /// y-coordinate position relative to the top of the page, based on a page size measured in a 72 dpi space.
        /// </summary>
        public double Top { get; set; }

        /// <summary>
        /// y-coordinate of the bottom of the page, based on a page size measured in a 72 dpi space.
        /// </summary>
        public double Bottom { get; set; }

        /// <summary>
        /// 1.0 means 1.0:1 or 100% magnification, i.e. 1 pdf unit equals 1 screen pixel.
        /// </summary>
        public double Zoom { get; set; }
    }
}
