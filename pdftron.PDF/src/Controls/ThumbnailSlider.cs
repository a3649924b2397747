/*
 * Wraps NativeThumbnailSlider under pdftron.PDF.Controls, adding only constructors that forward
 * context, attributes and default style to the base.
 */
using Android.Content;
using Android.OS;
using Android.Util;

namespace pdftron.PDF.Controls
{
    public class ThumbnailSlider : NativeThumbnailSlider
    {
        public ThumbnailSlider(Context context) : base(context) { }

        public ThumbnailSlider(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ThumbnailSlider(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }
}
