/*
 * Binds a Java foreground layout contract to C#. It maps the getForeground/setForeground and
 * getForegroundGravity/setForegroundGravity pairs onto two read-write properties, with Register
 * attributes giving each Java name and JNI signature.
 */
using Android.Runtime;

namespace pdftron.PDF.Widget
{

	[Register ("com/pdftron/pdf/widget/ForegroundLayout", "", "pdftron.PDF.Widget.IForegroundLayoutInvoker")]
	public interface IForegroundLayout : Android.Runtime.IJavaObject, System.IDisposable
	{
		global::Android.Graphics.Drawables.Drawable Foreground {
			[Register ("getForeground", "()Landroid/graphics/drawable/Drawable;", "GetGetForegroundHandler:pdftron.PDF.Widget.IForegroundLayoutInvoker, Tools")]
			get;
			[Register ("setForeground", "(Landroid/graphics/drawable/Drawable;)V", "GetSetForeground_Landroid_graphics_drawable_Drawable_Handler:pdftron.PDF.Widget.IForegroundLayoutInvoker, Tools")]
			set;
		}

		/// <summary>
		/// Gravity travels as a plain Java int (JNI I) with no enum wrapping, so any combined
		/// integer value passes through unchanged in both directions.
		/// </summary>
		int ForegroundGravity {
			[Register ("getForegroundGravity", "()I", "GetGetForegroundGravityHandler:pdftron.PDF.Widget.IForegroundLayoutInvoker, Tools")]
			get;
			[Register ("setForegroundGravity", "(I)V", "GetSetForegroundGravity_IHandler:pdftron.PDF.Widget.IForegroundLayoutInvoker, Tools")]
			set;
		}
	}

}
