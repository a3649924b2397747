/*
 * Binds a Java listener for a recorded-sound callback. Its JNI signature
 * (Landroid/graphics/PointF;ILjava/lang/String;)V fixes the argument order as point, primitive
 * int, then string, matching p0, p1 and p2.
 */
using Android.Runtime;

namespace pdftron.PDF.Interfaces
{

	[Register ("com/pdftron/pdf/interfaces/OnSoundRecordedListener", "", "pdftron.PDF.Interfaces.IOnSoundRecordedListenerInvoker")]
	public interface IOnSoundRecordedListener : Android.Runtime.IJavaObject, System.IDisposable
	{
		[Register ("onSoundRecorded", "(Landroid/graphics/PointF;ILjava/lang/String;)V", "GetOnSoundRecorded_Landroid_graphics_PointF_ILjava_lang_String_Handler:pdftron.PDF.Interfaces.IOnSoundRecordedListenerInvoker, Tools")]
		void OnSoundRecorded (global::Android.Graphics.PointF p0, int p1, string p2);
	}
}
