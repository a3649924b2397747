/*
 * Wraps NativeFindTextOverlay under pdftron.PDF.Controls, adding only constructors that forward
 * context, attributes and default style to the base.
 */
using Android.Content;
using Android.OS;
using Android.Util;

namespace pdftron.PDF.Controls
{
    public class FindTextOverlay : NativeFindTextOverlay
    {
        public FindTextOverlay(Context context) : base(context) { }

        public FindTextOverlay(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public FindTextOverlay(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }
}
