namespace IxroTra.Mobile.Common.Services.Navigation
{
    /// <summary>
    /// Used for Drawing related navigation params
    /// </summary>
    public struct DrawingNavParams
    {
        /// <summary>
        /// The last visited drawing
        /// </summary>
        public static readonly string LastVisitedDrawing = "LastVisitedDrawing";

        /// <summary>
        /// A drawing
        /// </summary>
        public static readonly string Drawing = "Drawing";

        /// <summary>
        /// A list of drawings
        /// </summary>
        public static readonly string ChosenDrawings = "ChosenDrawings";
    }
}
