/*
 * Defines an editor action listener that consumes no IME action, so the native text view keeps its
 * default handling.
 */
using Android.Runtime;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Views;


namespace Syncfusion.Maui.PdfViewer
{
    internal class CusotmOnEditorActionListiner : Java.Lang.Object, TextView.IOnEditorActionListener
    {
        public bool OnEditorAction(TextView? v, [GeneratedEnum] ImeAction actionId, KeyEvent? e)
        {
            return false;
        }
    }
}
