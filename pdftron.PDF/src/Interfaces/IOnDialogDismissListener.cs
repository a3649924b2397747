/*
 * Binds a Java dismissal listener with one callback, registered with JNI signature ()V, so it
 * takes and returns nothing.
 */
using Android.Runtime;

namespace pdftron.PDF.Interfaces
{
	[Register ("com/pdftron/pdf/interfaces/OnDialogDismissListener", "", "pdftron.PDF.Interfaces.IOnDialogDismissListenerInvoker")]
	public interface IOnDialogDismissListener : Android.Runtime.IJavaObject, System.IDisposable
	{

		[Register ("onDialogDismiss", "()V", "GetOnDialogDismissHandler:pdftron.PDF.Interfaces.IOnDialogDismissListenerInvoker, Tools")]
		void OnDialogDismiss ();
	}
}
