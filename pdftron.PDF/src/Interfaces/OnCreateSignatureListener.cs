/*
 * Lets managed code and Java exchange the three signature-creation callbacks. The interface binds
 * each callback to its Java name and JNI signature. The invoker wraps an existing Java object so
 * that managed calls reach it through JNI. The implementor is a Java-visible object that turns
 * incoming callbacks into managed events. When Java calls a managed implementation, the runtime
 * gets a delegate from the Get...Handler method named in the Register attribute, and that
 * delegate's n_ method rebuilds the managed arguments before calling the interface method; each
 * event args class holds one callback's arguments for the implementor's handlers.
 */
using System;
using System.Text;
using Android.Runtime;

using Android.Graphics;

namespace pdftron.PDF.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.interfaces']/interface[@name='OnCreateSignatureListener']"
	[Register ("com/pdftron/pdf/interfaces/OnCreateSignatureListener", DoNotGenerateAcw=true)]
	public partial interface IOnCreateSignatureListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.interfaces']/interface[@name='OnCreateSignatureListener']/method[@name='onAnnotStyleDialogFragmentDismissed' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.AnnotStyleDialogFragment']]"
		[Register ("onAnnotStyleDialogFragmentDismissed", "(Lcom/pdftron/pdf/controls/AnnotStyleDialogFragment;)V", "GetOnAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_Handler:pdftron.PDF.Interfaces.IOnCreateSignatureListenerInvoker, Tools")]
		 void OnAnnotStyleDialogFragmentDismissed (global::pdftron.PDF.Controls.AnnotStyleDialogFragment styleDialog);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.interfaces']/interface[@name='OnCreateSignatureListener']/method[@name='onSignatureCreated' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onSignatureCreated", "(Ljava/lang/String;)V", "GetOnSignatureCreated_Ljava_lang_String_Handler:pdftron.PDF.Interfaces.IOnCreateSignatureListenerInvoker, Tools")]
		 void OnSignatureCreated (string filepath);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.interfaces']/interface[@name='OnCreateSignatureListener']/method[@name='onSignatureFromImage' and count(parameter)=3 and parameter[1][@type='android.graphics.PointF'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Long']]"
		[Register ("onSignatureFromImage", "(Landroid/graphics/PointF;ILjava/lang/Long;)V", "GetOnSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_Handler:pdftron.PDF.Interfaces.IOnCreateSignatureListenerInvoker, Tools")]
		 void OnSignatureFromImage (global::Android.Graphics.PointF targetPoint, int targetPage, global::Java.Lang.Long widget);

	}

	/// <summary>
	/// Wraps a Java object that implements the listener so managed code can call its methods. It is
	/// also the type named in the interface's Register connectors, so its static handlers serve
	/// calls coming from Java into managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/interfaces/OnCreateSignatureListener", DoNotGenerateAcw=true)]
	internal class IOnCreateSignatureListenerInvoker : global::Java.Lang.Object, IOnCreateSignatureListener {

		/// <summary>
		/// Shared JNI lookup state for the interface's Java type; both java_class_ref and
		/// JniPeerMembers read from it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/pdftron/pdf/interfaces/OnCreateSignatureListener", typeof (IOnCreateSignatureListenerInvoker));

		/// <summary>
		/// Handle of the interface type itself, used only by Validate to check that a wrapped
		/// object implements it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's own runtime class, captured in the constructor, rather than
		/// the interface type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class; every method ID is looked up against it,
		/// and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a handle; transfer says whether the runtime takes over
		/// ownership of that reference.
		/// </summary>
		public static IOnCreateSignatureListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnCreateSignatureListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so an object that does not implement
		/// the interface is rejected before any wrapper exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.interfaces.OnCreateSignatureListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and then zeroes it, so a second Dispose does not
		/// delete it again; the base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only in the current JNI frame. It
		/// is promoted to a global one for later method lookups, and the local one is freed at
		/// once.
		/// </summary>
		public IOnCreateSignatureListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate built on the first request and reused for every later request of this
		/// callback's handler.
		/// </summary>
		static Delegate cb_onAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_;

		/// <summary>
		/// Named in the interface's Register attribute; the runtime calls it to get the native
		/// entry point for onAnnotStyleDialogFragmentDismissed.
		/// </summary>
		static Delegate GetOnAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_Handler ()
		{
			if (cb_onAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ == null)
				cb_onAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_);
			return cb_onAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_;
		}

		/// <summary>
		/// Entry point for calls from Java. Both references are borrowed from the caller, hence
		/// DoNotTransfer, and they become managed objects before the managed implementation runs.
		/// </summary>
		static void n_OnAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_styleDialog)
		{
			global::pdftron.PDF.Interfaces.IOnCreateSignatureListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Controls.AnnotStyleDialogFragment styleDialog = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AnnotStyleDialogFragment> (native_styleDialog, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotStyleDialogFragmentDismissed (styleDialog);
		}
		/// <summary>
		/// Method ID, zero until the first call looks it up against class_ref; later calls reuse
		/// it.
		/// </summary>
		IntPtr id_onAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_;
		public unsafe void OnAnnotStyleDialogFragmentDismissed (global::pdftron.PDF.Controls.AnnotStyleDialogFragment styleDialog)
		{
			if (id_onAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ == IntPtr.Zero)
				id_onAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ = JNIEnv.GetMethodID (class_ref, "onAnnotStyleDialogFragmentDismissed", "(Lcom/pdftron/pdf/controls/AnnotStyleDialogFragment;)V");
			// A null dialog is sent as IntPtr.Zero, which Java receives as null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (styleDialog == null ? IntPtr.Zero : ((global::Java.Lang.Object) styleDialog).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onAnnotStyleDialogFragmentDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_, __args);
		}

		/// <summary>
		/// Cached handler delegate for onSignatureCreated, built once on first request.
		/// </summary>
		static Delegate cb_onSignatureCreated_Ljava_lang_String_;

		static Delegate GetOnSignatureCreated_Ljava_lang_String_Handler ()
		{
			if (cb_onSignatureCreated_Ljava_lang_String_ == null)
				cb_onSignatureCreated_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSignatureCreated_Ljava_lang_String_);
			return cb_onSignatureCreated_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to a managed string; the caller keeps ownership of
		/// native_filepath.
		/// </summary>
		static void n_OnSignatureCreated_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filepath)
		{
			global::pdftron.PDF.Interfaces.IOnCreateSignatureListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string filepath = JNIEnv.GetString (native_filepath, JniHandleOwnership.DoNotTransfer);
			__this.OnSignatureCreated (filepath);
		}
		/// <summary>
		/// Method ID for onSignatureCreated, resolved on the first call and then reused.
		/// </summary>
		IntPtr id_onSignatureCreated_Ljava_lang_String_;
		public unsafe void OnSignatureCreated (string filepath)
		{
			if (id_onSignatureCreated_Ljava_lang_String_ == IntPtr.Zero)
				id_onSignatureCreated_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSignatureCreated", "(Ljava/lang/String;)V");
			// NewString creates a local Java string that must live through the call, so it is
			// deleted only after CallVoidMethod returns.
			IntPtr native_filepath = JNIEnv.NewString (filepath);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_filepath);
			JNIEnv.CallVoidMethod (Handle, id_onSignatureCreated_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_filepath);
		}

		/// <summary>
		/// Cached handler delegate for onSignatureFromImage; its Action type matches the two
		/// references plus point, int page and Long widget.
		/// </summary>
		static Delegate cb_onSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_;

		static Delegate GetOnSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_Handler ()
		{
			if (cb_onSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_ == null)
				cb_onSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_);
			return cb_onSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_;
		}

		/// <summary>
		/// The page number arrives as a plain JNI int and needs no conversion, while the point and
		/// the widget are references borrowed from the caller.
		/// </summary>
		static void n_OnSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_targetPoint, int targetPage, IntPtr native_widget)
		{
			global::pdftron.PDF.Interfaces.IOnCreateSignatureListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF targetPoint = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_targetPoint, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long widget = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_widget, JniHandleOwnership.DoNotTransfer);
			__this.OnSignatureFromImage (targetPoint, targetPage, widget);
		}
		/// <summary>
		/// Method ID for onSignatureFromImage, resolved on the first call and then reused.
		/// </summary>
		IntPtr id_onSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_;
		public unsafe void OnSignatureFromImage (global::Android.Graphics.PointF targetPoint, int targetPage, global::Java.Lang.Long widget)
		{
			if (id_onSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_ == IntPtr.Zero)
				id_onSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "onSignatureFromImage", "(Landroid/graphics/PointF;ILjava/lang/Long;)V");
			// Arguments go in the Java signature's order of point, page, widget; for example page
			// 3 with a null widget gives {point handle, 3, IntPtr.Zero}.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (targetPoint == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetPoint).Handle);
			__args [1] = new JValue (targetPage);
			__args [2] = new JValue (widget == null ? IntPtr.Zero : ((global::Java.Lang.Object) widget).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onSignatureFromImage_Landroid_graphics_PointF_ILjava_lang_Long_, __args);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.interfaces']/interface[@name='OnCreateSignatureListener']"
	[Register ("mono/com/pdftron/pdf/interfaces/OnCreateSignatureListenerImplementor")]
	internal sealed class IOnCreateSignatureListenerImplementor : global::Java.Lang.Object, IOnCreateSignatureListener {
		/// <summary>
		/// Holds the object passed as sender to every event this Java-visible forwarder raises.
		/// </summary>
		object sender;

		/// <summary>
		/// Creates the Java peer through its no-argument constructor. TransferLocalRef hands the
		/// new local reference to the base, and FinishCreateInstance completes construction before
		/// sender is stored.
		/// </summary>
		public IOnCreateSignatureListenerImplementor (object sender) :
			base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/interfaces/OnCreateSignatureListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// True only when all three handlers are null; for example, with just
		/// OnSignatureCreatedHandler set it returns false.
		/// </summary>
		internal static bool __IsEmpty (IOnCreateSignatureListenerImplementor value)
		{
			return value.OnAnnotStyleDialogFragmentDismissedHandler == null && value.OnSignatureCreatedHandler == null && value.OnSignatureFromImageHandler == null;
		}

		public EventHandler<AnnotStyleDialogFragmentDismissedEventArgs> OnAnnotStyleDialogFragmentDismissedHandler;
		public void OnAnnotStyleDialogFragmentDismissed (global::pdftron.PDF.Controls.AnnotStyleDialogFragment styleDialog)
		{
			// Copying the field first means a handler removed between the check and the call still
			// cannot be invoked as null; with no handler the callback does nothing.
			var __h = OnAnnotStyleDialogFragmentDismissedHandler;
			if (__h != null)
				__h (sender, new AnnotStyleDialogFragmentDismissedEventArgs (styleDialog));
		}

		public EventHandler<SignatureCreatedEventArgs> OnSignatureCreatedHandler;
		public void OnSignatureCreated (string filepath)
		{
			var __h = OnSignatureCreatedHandler;
			if (__h != null)
				__h (sender, new SignatureCreatedEventArgs (filepath));
		}

		public EventHandler<SignatureFromImageEventArgs> OnSignatureFromImageHandler;
		public void OnSignatureFromImage (global::Android.Graphics.PointF targetPoint, int targetPage, global::Java.Lang.Long widget)
		{
			var __h = OnSignatureFromImageHandler;
			if (__h != null)
				__h (sender, new SignatureFromImageEventArgs (targetPoint, targetPage, widget));
		}
	}

	/// <summary>
	/// Carries the dismissed dialog to OnAnnotStyleDialogFragmentDismissedHandler, stored as given.
	/// </summary>
	public class AnnotStyleDialogFragmentDismissedEventArgs : global::System.EventArgs {

		public AnnotStyleDialogFragmentDismissedEventArgs (global::pdftron.PDF.Controls.AnnotStyleDialogFragment styleDialog)
		{
			this.styleDialog = styleDialog;
		}
		global::pdftron.PDF.Controls.AnnotStyleDialogFragment styleDialog;
		public global::pdftron.PDF.Controls.AnnotStyleDialogFragment StyleDialog {
			get { return styleDialog; }
		}
	}

	/// <summary>
	/// Carries the path passed to onSignatureCreated, stored as given.
	/// </summary>
	public class SignatureCreatedEventArgs : global::System.EventArgs {

		public SignatureCreatedEventArgs (string filepath)
		{
			this.filepath = filepath;
		}
		string filepath;
		public string Filepath {
			get { return filepath; }
		}
	}

	/// <summary>
	/// Carries the three onSignatureFromImage arguments unchanged, in the same order.
	/// </summary>
	public class SignatureFromImageEventArgs : global::System.EventArgs {

		public SignatureFromImageEventArgs (global::Android.Graphics.PointF targetPoint, int targetPage, global::Java.Lang.Long widget)
		{
			this.targetPoint = targetPoint;
			this.targetPage = targetPage;
			this.widget = widget;
		}
		global::Android.Graphics.PointF targetPoint;
		public global::Android.Graphics.PointF TargetPoint {
			get { return targetPoint; }
		}

		int targetPage;
		public int TargetPage {
			get { return targetPage; }
		}

		global::Java.Lang.Long widget;
		public global::Java.Lang.Long Widget {
			get { return widget; }
		}
	}
}
