/*
 * Resolves UI text keys to display strings for the PDF viewer. GetLocalizedString first tries the
 * inherited resource lookup with the current UI culture. It falls back to GetDefaultString, a
 * fixed chain of English strings, whenever no ResourceManager exists or the lookup yields an empty
 * result. A key unknown to both sources gives an empty string, never the key itself.
 */
using Syncfusion.Maui.Core.Localization;
using System;
using System.Globalization;

namespace Syncfusion.Maui.PdfViewer
{
    /// <summary>
    /// This class locates the resource assembly and gets the localized string.
    /// </summary>
    public class SfPdfViewerResources : LocalizationResourceAccessor
    {
        /// <summary>
        /// Returns the localized string for the specific text.
        /// </summary>
        /// <param name="text">The text to get the equivalent localized string.</param>
        /// <returns>Localized string.</returns>
        internal static new string GetLocalizedString(string text)
        {
            // Starts empty, so with no ResourceManager the resource step is skipped and the
            // English fallback alone decides the result.
            string localizedText = string.Empty;
            if (ResourceManager != null)
            {
                // Culture is reassigned from CurrentUICulture on every call, before GetString
                // runs, so each lookup follows the UI culture in effect at that moment.
                Culture = CultureInfo.CurrentUICulture;
                // The key is passed through unchanged; the result is kept only if it is non-empty,
                // as checked below.
                localizedText = GetString(text);
            }

            // Null and empty lookup results both count as missing. For example, a resource entry
            // for "Print" that exists but is empty still yields "Print" from the fallback.
            if (string.IsNullOrEmpty(localizedText))
            {
                localizedText = GetDefaultString(text);
            }

            // Empty only when neither the resources nor the English table knows the key.
            return localizedText;
        }

        /// <summary>
        /// Returns the default string when the translation of the string fails.
        /// </summary>
        /// <param name="text">The text to get the translated string.</param>
        /// <returns>Translated string.</returns>
        private static string GetDefaultString(string text)
        {
            // Unmatched keys keep this empty value, and GetLocalizedString then returns it
            // unchanged.
            string localizedText = string.Empty;
            // This method is done to provide the translation for the strings when the translation fails.
            if (text == "EnterPassword")
            {
                // Keys are compared with ordinal, case-sensitive equality, and the first matching
                // branch wins. So "enterpassword", or "EnterPassword" with a trailing space,
                // matches nothing and yields an empty string.
                localizedText = "Enter Password";
            } else if (text == "RequestPassword")
            {
                // Full sentences keep their own closing punctuation, so this text is returned with
                // its final period.
                localizedText = "This PDF file is protected. Please enter the password to open it.";
            }else if (text == "Ok")
            {
                // The key is "Ok" but the returned text is upper-case "OK"; key spelling and
                // display spelling are independent throughout the chain.
                localizedText = "OK";
            }else if (text == "PasswordErrorHint")
            {
                localizedText = "Check your password";
            } else if (text == "PageNumberHint")
            {
                // Input hints such as this one are returned without closing punctuation.
                localizedText = "Enter page number here";
            }else if (text == "Cancel")
            {
                localizedText = "Cancel";
            }else if (text == "Error")
            {
                localizedText = "Error";
            }else if (text == "DocumentLoadFailed")
            {
                localizedText = "Failed to load the PDF document";
            }else if (text == "Close")
            {
                // Returned fully upper-case as "CLOSE", unlike the title-case key.
                localizedText = "CLOSE";
            }else if (text == "OpenWebPage")
            {
                localizedText = "Open Web Page";
            }else if (text == "CanOpenWebPage")
            {
                // The phrase is returned bare, with no trailing space, question mark or target
                // text; anything shown after it is not part of this string.
                localizedText = "Do you want to open";
            }else if (text == "Open")
            {
                localizedText= "Open";
            }else if (text == "Outline")
            {
                localizedText = "Outline";
            }else if (text == "NoOutline")
            {
                localizedText = "No Outline";
            }else if (text == "NoBookmarks")
            {
                // Keys in this chain are plain identifiers, so adding a new string means adding
                // one more branch before the final return.
                localizedText = "No Bookmarks";
            }
            // Annotations
            else if (text == "Copy")
            {
                localizedText = "Copy";
            }else if (text == "Underline")
            {
                localizedText = "Underline";
            }else if (text == "Highlight")
            {
                localizedText = "Highlight";
            }else if (text == "Squiggly")
            {
                localizedText = "Squiggly";
            }else if (text == "Strikeout")
            {
                localizedText = "Strikeout";
            }else if (text == "Save")
            {
                localizedText = "Save";
            }else if (text == "StickyNoteEditorPlaceholder")
            {
                // The placeholder ends with three periods rather than a single ellipsis character,
                // and the result contains exactly those characters.
                localizedText = "Write Your Note...";

            }else if (text == "Draw your signature")
            {
                // Here the key is the English sentence itself, so the fallback returns its own
                // input.
                localizedText = "Draw your signature";
            }else if (text == "Color")
            {
                localizedText = "Color";
            }else if (text == "Clear")
            {
                localizedText = "Clear";
            }else if (text == "FreeTextEditorPlaceHolder")
            {
                localizedText = "Text...";
            }else if (text == "AddFreeTextToastMessage")
            {
                // The toast keys from here to the signature toast all end in "ToastMessage" and
                // map to short instructions with no closing punctuation.
                localizedText = "Tap to add a free text";
            }else if (text == "AddHighlightToastMessage")
            {
                localizedText = "Drag over a text to highlight it";
            }else if (text == "AddUnderlineToastMessage")
            {
                localizedText = "Drag over a text to underline it";
            }else if (text == "AddStrikeoutToastMessage")
            {
                localizedText = "Drag over a text to strike it through";
            }else if (text == "AddSquigglyToastMessage")
            {
                localizedText = "Drag over a text to add a squiggly underline";
            }else if (text == "DrawSquareToastMessage")
            {
                localizedText = "Drag to draw a square";
            }else if (text == "DrawCircleToastMessage")
            {
                localizedText = "Drag to draw a circle";
            }else if (text == "DrawLineToastMessage")
            {
                localizedText = "Drag to drawn a line";
            }else if (text == "DrawArrowToastMessage")
            {
                localizedText = "Drag to draw an arrow";
            }else if (text == "DrawPolygonToastMessage")
            {
                localizedText = "Tap to begin drawing a polygon";
            }else if (text == "DrawPolylineToastMessage")
            {
                localizedText = "Tap to begin drawing a polyline";
            }else if (text == "DrawCloudToastMessage")
            {
                localizedText = "Tap to begin drawing a cloud";
            }else if (text == "DrawInkToastMessage")
            {
                localizedText = "Drag to draw an ink";
            }else if (text == "EraseInkToastMessage")
            {
                localizedText = "Drag over an ink to erase it";
            }else if (text == "AddStickyNoteToastMessage")
            {
                localizedText = "Tap to add a sticky note";
            }else if (text == "AddStampToastMessage")
            {
                localizedText = "Tap to add the stamp";
            }else if (text == "AddSignatureToastMessage")
            {
                localizedText = "Tap to add the signature";
            }
            // Thumbnail
            else if (text == "Rename")
            {
                // Thumbnail menu labels are single words returned exactly as the key.
                localizedText = "Rename";
            }else if(text == "Delete")
            {
                localizedText = "Delete";
            }
            // Signature
            else if (text == "AddSignature")
            {
                localizedText = "Add Signature";
            }else if (text == "SaveSignature")
            {
                localizedText = "Save Signature";
            }else if (text == "Clear")
            {
                localizedText = "Clear";
            }else if (text == "Draw")
            {
                localizedText = "Draw";
            }else if (text == "Type")
            {
                localizedText = "Type";
            }else if (text == "Upload")
            {
                localizedText = "Upload";
            }else if (text == "TypeSignaturePlaceHolder")
            {
                // Placeholder text for the typed signature field, returned without punctuation.
                localizedText = "Type your signature";
            }else if (text == "Signature")
            {
                localizedText = "Signature";
            }else if (text == "Create")
            {
                localizedText = "Create";
            }else if (text == "Insert")
            {
                localizedText = "Insert";
            }else if (text == "UploadImage")
            {
                localizedText = "Upload an image";
            }else if (text == "DragAndDropImage")
            {
                // This instruction is returned with its closing period included.
                localizedText = "Drag and drop an image here.";
            }
            // GoToPage Dialog
            else if (text == "GoToPage")
            {
                localizedText = "Go to Page";
            }
            // Create Stamp Dialog
            else if (text == "CreateStamps")
            {
                // Dialog titles such as this one use title case, e.g. "Create Stamps".
                localizedText = "Create Stamps";
            }else if (text == "Apply")
            {
                localizedText = "Apply";
            }else if(text == "Bookmarks")
            {
                localizedText = "Bookmarks";
            }else if (text == "Save")
            {
                localizedText = "Save";
            }else if (text == "StandardStamps")
            {
                localizedText = "Standard Stamps";
            }else if (text == "CustomStamps")
            {
                localizedText = "Custom Stamps";
            } 
            else if (text == "Enter")
            {
                localizedText = "Enter";
            }
            // Search
            else if (text == "SearchPlaceholder")
            {
                // Placeholder for the search box, returned without punctuation.
                localizedText = "Find in the document";
            }else if (text == "NoMatchesWereFoundToastMessage")
            {
                // This toast text is returned with its closing period included.
                localizedText = "No matches were found.";
            }else if (text == "MatchCase")
            {
                localizedText = "Match Case";
            }
           // Annotations
            else if (text == "Stroke")
            {
                localizedText = "Stroke";
            }else if (text == "Print")
            {
                localizedText = "Print";
            }else if (text == "ContinuousPage")
            {
                // Layout mode labels use sentence case, e.g. "Continuous page" and "Page by page".
                localizedText = "Continuous page";
            }else if (text == "PageByPage")
            {
                localizedText = "Page by page";
            } else if (text == "Line")
            {
                localizedText = "Line";
            }
            else if (text == "Arrow")
            {
                localizedText = "Arrow";
            }
            else if (text == "Square")
            {
                localizedText = "Square";
            }
            else if (text == "Circle")
            {
                localizedText = "Circle";
            }
            else if (text == "Polyline")
            {
                localizedText = "Polyline";
            }
            else if (text == "Polygon")
            {
                localizedText = "Polygon";
            }
            else if (text == "FitToPage")
            {
                // Zoom labels use title case, e.g. "Fit to Page" and "Fit to Width".
                localizedText = "Fit to Page";
            }
            else if (text == "FitToWidth")
            {
                localizedText = "Fit to Width";
            }
            else if (text == "Cloud")
            {
                localizedText = "Cloud";
            }
            else if (text == "InvalidPageNumber")
            {
                localizedText = "Invalid page number";
            }
            else if (text == "CreateSignature")
            {
                localizedText = "Create Signature";
            }else if (text == "Thickness")
            {
                localizedText = "Thickness";
            }else if(text == "Opacity")
            {
                localizedText = "Opacity";
            }else if (text == "NoColor")
            {
                localizedText = "No Color";
            }else if (text == "Text")
            {
                localizedText = "Text";
            }else if (text == "Border")
            {
                localizedText = "Border";
            }else if (text == "Fill")
            {
                localizedText = "Fill";
            }else if (text == "Note")
            {
                localizedText = "Note";
            }else if (text == "Comment")
            {
                localizedText = "Comment";
            }else if (text == "Key")
            {
                localizedText = "Key";
            }else if (text == "Help")
            {
                localizedText = "Help";
            }else if (text == "Paragraph")
            {
                localizedText = "Paragraph";
            }else if (text == "NewParagraph")
            {
                localizedText = "New Paragraph";
            }else if (text == "NoMoreMatchesWereFoundToastMessage")
            {
                // This toast text is returned without a closing period.
                localizedText = "No more matches were found";
            }else if (text == "PreviousPage")
            {
                localizedText = "Previous page";
            }else if (text == "NextPage")
            {
                localizedText = "Next page";
            }
            else if (text == "Annotations")
            {
                // From here on, most labels turn a PascalCase key into sentence-case text, e.g.
                // "PageLayoutMode" becomes "Page layout mode" and "StickyNote" becomes "Sticky
                // note".
                localizedText = "Annotations";
            }else if(text == "Search")
            {
                localizedText = "Search";
            }else if (text == "PageLayoutMode")
            {
                localizedText = "Page layout mode";
            }else if(text == "TextMarkups")
            {
                localizedText = "Text markups";
            }else if (text == "FreeText")
            {
                localizedText = "Free text";
            }else if(text == "Ink")
            {
                localizedText = "Ink";
            }else if (text == "InkEraser")
            {
                localizedText = "Ink eraser";
            }else if(text == "Shapes")
            {
                localizedText = "Shapes";
            }else if (text == "Stamps")
            {
                localizedText = "Stamps";
            }else if(text == "StickyNote")
            {
                localizedText = "Sticky note";
            }else if (text == "ColorPicker")
            {
                localizedText = "Color picker";
            }
            else if(text == "Undo")
            {
                localizedText = "Undo";
            }
            else if (text == "Redo")
            {
                localizedText = "Redo";
            }
            else if (text == "StickyNoteIcons")
            {
                localizedText = "Sticky note icons";
            }
            else if(text == "PageNumberEntry")
            {
                localizedText = "Page number entry";
            }
            else if (text == "ZoomMode")
            {
                localizedText = "Zoom mode";
            }
            else if(text == "PageCount")
            {
                localizedText = "Page count";
            }
            else if(text == "FontSize")
            {
                localizedText = "Font size";
            }
            else if (text == "MoreItems")
            {
                localizedText = "More items";
            }
            else if(text == "Back")
            {
                localizedText = "Back";
            }
            else if (text == "TextFillColor")
            {
                localizedText = "Text fill color";
            }
            else if (text == "TextColor")
            {
                localizedText = "Text color";
            }
            else if (text == "of")
            {
                // The lower-case key "of" is matched exactly; "Of" would fall through to the empty
                // result.
                localizedText = "of";
            }
            else if (text == "AddBookmark")
            {
                localizedText = "Add bookmark";
            }
            // A null text also reaches this point with an empty result, because no comparison in
            // the chain matches null.
            return localizedText;
        }
    }
}
