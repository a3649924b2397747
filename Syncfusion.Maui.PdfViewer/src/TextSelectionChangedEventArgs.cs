using Syncfusion.Drawing;
using System;
using System.Collections.Generic;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// Represents the event arguments to the <see cref="SfPdfViewer.TextSelectionChanged"/> event.
    /// </summary>
    public class TextSelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The text which was selected in the PDF document.
        /// </summary>
        public string? SelectedText { get; }

        /// <summary>
        /// Represents the page number of the PDF document in which text was selected.
        /// </summary>
        public int PageNumber { get; } = 0;

        /// <summary>
        /// Gets or sets a value indicating whether to handle the TextSelectionEnd event.
        /// </summary>
        /// <remarks>
        /// Set to <c>true</c> if you want to handle the TextSelectionEnd event; otherwise, set to <c>false</c>.
        /// The default value is <c>false</c>.
        /// </remarks>
        public bool Handled { get; set; } = false;


        /// <summary>
        /// Represents the bounds of the selected text line.
        /// </summary>
        /// <remarks>The selected text bounds represent the area that is selected in the PDF document.</remarks>
        public List<RectangleF> SelectedTextLineBounds { get; internal set; } = new List<RectangleF>();

        /// <summary>
        /// PageNumber is given by the caller and is not checked here. SelectedTextLineBounds starts
        /// empty and is filled in afterwards.
        /// </summary>
        internal TextSelectionChangedEventArgs(string selectedText, int pageNumber)
        {
            SelectedText = selectedText;
            PageNumber = pageNumber;
        }
    }
}
