/*
 * Binds a Java listener interface so C# code can receive three signature-related callbacks. Each
 * Register attribute ties a member to its Java method name and JNI signature. It also gives a
 * connector that names the handler getter on the invoker type in the Tools assembly.
 */
using Android.Runtime;

namespace pdftron.PDF.Interfaces
{
	[Register ("com/pdftron/pdf/interfaces/OnCreateSignatureListener", "", "pdftron.PDF.Interfaces.IOnCreateSignatureListenerInvoker")]
	public interface IOnCreateSignatureListener : Android.Runtime.IJavaObject, System.IDisposable
	{

		[Register ("onAnnotStyleDialogFragmentDismissed", "(Lcom/pdftron/pdf/controls/AnnotStyleDialogFragment;)V", "GetOnAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_Handler:pdftron.PDF.Interfaces.IOnCreateSignatureListenerInvoker, Tools")]
		void OnAnnotStyleDialogFragmentDismissed (pdftron.PDF.Controls.AnnotStyleDialogFragment styleDialog);

		[Register ("onSignatureCreated", "(Ljava/lang/String;)V", "GetOnSignatureCreated_Ljava_lang_String_Handler:pdftron.PDF.Interfaces.IOnCreateSignatureListenerInvoker, Tools")]
		void OnSignatureCreated (string filepath);

		/// <summary>
		/// The widget argument is typed Ljava/lang/Long; in the JNI signature, a boxed object
		/// reference, so unlike the primitive int page it can arrive as null.
		/// </summary>
		[Register ("onSignatureFromImage", "(Landroid/graphics/PointF;ILjava/lang/Long;)V", "GetOnSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_Handler:pdftron.PDF.Interfaces.IOnCreateSignatureListenerInvoker, Tools")]
		void OnSignatureFromImage (global::Android.Graphics.PointF targetPoint, int targetPage, global::Java.Lang.Long widget);
	}
}
