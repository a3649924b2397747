/*
 * Binds a Java listener for saved-signature events to C#; Register maps each method to its Java
 * name and JNI signature.
 */
using Android.Runtime;

namespace pdftron.PDF.Interfaces
{

	[Register ("com/pdftron/pdf/interfaces/OnSavedSignatureListener", "", "pdftron.PDF.Interfaces.IOnSavedSignatureListenerInvoker")]
	public interface IOnSavedSignatureListener : Android.Runtime.IJavaObject, System.IDisposable
	{

		[Register ("onCreateSignatureClicked", "()V", "GetOnCreateSignatureClickedHandler:pdftron.PDF.Interfaces.IOnSavedSignatureListenerInvoker, Tools")]
		void OnCreateSignatureClicked ();

		/// <summary>
		/// p0 crosses JNI as java.lang.String, an object reference, so it may be null.
		/// </summary>
		[Register ("onSignatureSelected", "(Ljava/lang/String;)V", "GetOnSignatureSelected_Ljava_lang_String_Handler:pdftron.PDF.Interfaces.IOnSavedSignatureListenerInvoker, Tools")]
		void OnSignatureSelected (string p0);
	}
}
