using System;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Provides data for the custom stamp created event.
    /// </summary>
    internal class CustomStampEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the view of the stamp.
        /// </summary>
        internal Border StampView { get; set; }

        /// <summary>
        /// Gets or sets the label of the custom stamp.
        /// </summary>
        internal Label CustomStampLabel { get; set; }

        /// <summary>
        /// The label is passed along with the border so handlers can read the stamp text.
        /// </summary>
        internal CustomStampEventArgs(Border stampView, Label customStampLabel)
        {
            StampView = stampView;
            CustomStampLabel = customStampLabel;
        }

        /// <summary>
        /// With this overload, CustomStampLabel stays null, so handlers must check it before use.
        /// </summary>
        internal CustomStampEventArgs(Border stampView)
        {
            StampView = stampView;
        }
    }
}
