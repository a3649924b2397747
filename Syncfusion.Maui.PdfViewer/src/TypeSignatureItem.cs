/*
 * Copies a typed signature's text, font family and text color from a Label once, at construction,
 * and exposes them as read-only values on a signature item.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.PdfViewer
{
    internal class TypeSignatureItem :SignatureItem 
    {
        private string? text;

        private string? fontFamily;

        private Color? textColor;

        internal string? Text
        {
            get { return text; }
        }
        internal string? FontFamily
        {
            get { return fontFamily; }
        }

        internal Color? TextColor
        {
            get { return textColor; }
        }
        internal TypeSignatureItem(Label signatureView):base(signatureView)
        {                      
            // These are snapshots: later edits to the label's Text, FontFamily or TextColor do not
            // change what these properties return.
            text= signatureView.Text;
            fontFamily = signatureView.FontFamily;
            textColor = signatureView.TextColor;  
            View = signatureView;
        }
    }
}
