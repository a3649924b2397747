/*
 * Wraps NativeAnnotationToolbar under pdftron.PDF.Controls, adding only constructors that forward
 * the Android context, attributes and default style to the base.
 */
using Android.Content;
using Android.OS;
using Android.Util;

namespace pdftron.PDF.Controls
{
    public class AnnotationToolbar : NativeAnnotationToolbar
    {
        public AnnotationToolbar(Context context) : base(context) { }

        public AnnotationToolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public AnnotationToolbar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }
}
