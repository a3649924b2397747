/*
 * Exposes a Java listener for custom stamp changes to C#; the Register attributes map each method
 * to its Java name and JNI signature.
 */
using Android.Runtime;

namespace pdftron.PDF.Interfaces
{

	[Register ("com/pdftron/pdf/interfaces/OnCustomStampChangedListener", "", "pdftron.PDF.Interfaces.IOnCustomStampChangedListenerInvoker")]
	public interface IOnCustomStampChangedListener : Android.Runtime.IJavaObject, System.IDisposable
	{
		[Register ("onCustomStampCreated", "(Landroid/graphics/Bitmap;)V", "GetOnCustomStampCreated_Landroid_graphics_Bitmap_Handler:pdftron.PDF.Interfaces.IOnCustomStampChangedListenerInvoker, Tools")]
		void OnCustomStampCreated (global::Android.Graphics.Bitmap p0);

		/// <summary>
		/// The JNI signature (Landroid/graphics/Bitmap;I)V adds a primitive int after the bitmap,
		/// so p1 cannot be null while p0 can.
		/// </summary>
		[Register ("onCustomStampUpdated", "(Landroid/graphics/Bitmap;I)V", "GetOnCustomStampUpdated_Landroid_graphics_Bitmap_IHandler:pdftron.PDF.Interfaces.IOnCustomStampChangedListenerInvoker, Tools")]
		void OnCustomStampUpdated (global::Android.Graphics.Bitmap p0, int p1);
	}
}
