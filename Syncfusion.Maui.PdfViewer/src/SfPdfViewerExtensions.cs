/*
 * Adds a chainable helper that sets a view's screen-reader description, hint and heading level,
 * skipping any of them left at its default.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

#nullable disable

namespace Syncfusion.Maui.PdfViewer
{
    internal static class SfPdfViewerExtensions
    {
        internal static View SetAccessibility(this View view, string description = "", string hint = "",
           SemanticHeadingLevel headingLevel = SemanticHeadingLevel.None)
        {
            // An explicit description is used first. Otherwise a view that implements IText uses
            // its own Text, and with neither the description is not set.
            if (!string.IsNullOrEmpty(description))
            {
                SemanticProperties.SetDescription(view, description);
            }
            else if (view is IText text)
            {
                SemanticProperties.SetDescription(view, text.Text);
            }

            if (!string.IsNullOrEmpty(hint))
            {
                SemanticProperties.SetHint(view, hint);
            }

            if (headingLevel != SemanticHeadingLevel.None)
            {
                SemanticProperties.SetHeadingLevel(view, headingLevel);
            }

            return view;
        }
    }
}
