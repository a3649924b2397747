/*
 * Wraps NativeSearchToolbar under pdftron.PDF.Controls, adding only constructors that forward
 * context, attributes and default style to the base.
 */
using Android.Content;
using Android.OS;
using Android.Util;

namespace pdftron.PDF.Controls
{
    public class SearchToolbar : NativeSearchToolbar
    {
        public SearchToolbar(Context context) : base(context) { }

        public SearchToolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public SearchToolbar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }
}
