/*
 * Wraps NativeReflowControl, keeping the document converted in Setup until CleanUp closes and
 * drops it.
 */
using Android.Content;
using Android.OS;
using Android.Util;
using ixratra.PDF;

namespace pdftron.PDF.Controls
{
    public class ReflowControl : NativeReflowControl
    {
        ixratra.PDF.PDFDoc mDoc;

        public ReflowControl(Context context) : base(context) { }

        public ReflowControl(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public virtual void Setup(PDFDoc doc)
        {
            // Kept in mDoc so CleanUp closes the instance given to the base.
            this.mDoc = TypeConvertHelper.ConvPDFDocToNative(doc);
            base.Setup(this.mDoc);
        }

        public override void CleanUp ()
        {
            base.CleanUp();
            if (mDoc != null) {
                mDoc.Close();
            }
            // Clearing it makes a second CleanUp skip Close.
            mDoc = null;
        }
    }
}
