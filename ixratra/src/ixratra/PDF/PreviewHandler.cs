/*
 * Binds a Java preview-handler class and its callback interface, so managed code can construct the
 * handler with a callback, detach it, and receive callback calls. The outer class uses the shared
 * _members table for construction and for RemoveListener, while n_RemoveListener is the native
 * entry point registered when a managed subclass overrides that method.
 * IPreviewHandlerCallbackInvoker wraps a Java object that implements the callback: it checks the
 * object's class, holds a global reference to that class, and forwards PreviewHandlerProc through
 * a method ID looked up once. Its static n_ method runs the other way, turning JNI arguments into
 * managed values before calling the managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']"
	[Register ("com/pdftron/pdf/PreviewHandler", DoNotGenerateAcw=true)]
	public class PreviewHandler : Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']/field[@name='DOCUMENT_PREVIEW_RESULT_CANCEL']"
		[Register ("DOCUMENT_PREVIEW_RESULT_CANCEL")]
		public const int DocumentPreviewResultCancel = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']/field[@name='DOCUMENT_PREVIEW_RESULT_FAILURE']"
		[Register ("DOCUMENT_PREVIEW_RESULT_FAILURE")]
		public const int DocumentPreviewResultFailure = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']/field[@name='DOCUMENT_PREVIEW_RESULT_NOT_FOUNT']"
		[Register ("DOCUMENT_PREVIEW_RESULT_NOT_FOUNT")]
		public const int DocumentPreviewResultNotFount = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']/field[@name='DOCUMENT_PREVIEW_RESULT_PACKAGE_ERROR']"
		[Register ("DOCUMENT_PREVIEW_RESULT_PACKAGE_ERROR")]
		public const int DocumentPreviewResultPackageError = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']/field[@name='DOCUMENT_PREVIEW_RESULT_POSTPONED']"
		[Register ("DOCUMENT_PREVIEW_RESULT_POSTPONED")]
		public const int DocumentPreviewResultPostponed = 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']/field[@name='DOCUMENT_PREVIEW_RESULT_PREVIOUS_CRASH']"
		[Register ("DOCUMENT_PREVIEW_RESULT_PREVIOUS_CRASH")]
		public const int DocumentPreviewResultPreviousCrash = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']/field[@name='DOCUMENT_PREVIEW_RESULT_SECURITY_ERROR']"
		[Register ("DOCUMENT_PREVIEW_RESULT_SECURITY_ERROR")]
		public const int DocumentPreviewResultSecurityError = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']/field[@name='DOCUMENT_PREVIEW_RESULT_SUCCESS']"
		[Register ("DOCUMENT_PREVIEW_RESULT_SUCCESS")]
		public const int DocumentPreviewResultSuccess = 1;

		/// <summary>
		/// Class handle from the shared members table; `new` hides the inherited member of the same
		/// name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// reference is taken over.
		/// </summary>
		protected PreviewHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PreviewHandler", typeof (PreviewHandler));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']/constructor[@name='PreviewHandler' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PreviewHandler.PreviewHandlerCallback']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PreviewHandler$PreviewHandlerCallback;)V", "")]
		public unsafe PreviewHandler (global::ixratra.PDF.PreviewHandler.IPreviewHandlerCallback p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer already exists, so no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the callback's JNI handle, or a null reference when p0 is null; the cast
				// throws InvalidCastException if the implementation is not a Java.Lang.Object.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PreviewHandler$PreviewHandlerCallback;)V", ((object) this).GetType (), __args);
				// The new local reference is adopted before FinishCreateInstance, which uses this
				// object's Handle.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PreviewHandler$PreviewHandlerCallback;)V", this, __args);
				// Keeps p0 reachable until the Java constructor has received its handle, so its
				// peer cannot be finalized mid-call.
				GC.KeepAlive (p0);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']/method[@name='removeListener' and count(parameter)=0]"
		[Register ("removeListener", "()V", "GetRemoveListenerHandler")]
		public virtual unsafe void RemoveListener ()
		{
			// Dispatches through the Java virtual method, so a Java-side override runs; the key
			// joins the method name and its signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeListener.()V", this, null);
		}

		static Delegate cb_removeListener;
		/// <summary>
		/// Creates the native-entry delegate on first use and caches it in the static field, so
		/// every later call returns the same instance and it stays reachable.
		/// </summary>
		static Delegate GetRemoveListenerHandler ()
		{
			if (cb_removeListener == null)
				cb_removeListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveListener);
			return cb_removeListener;
		}

		static void n_RemoveListener (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the Java this pointer to its managed peer without taking over the reference,
			// then calls the virtual method so a managed override runs.
			Java.Lang.Object.GetObject<PreviewHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoveListener ();
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']/interface[@name='PreviewHandler.PreviewHandlerCallback']"
		[Register ("com/pdftron/pdf/PreviewHandler$PreviewHandlerCallback", "", "ixratra.PDF.PreviewHandler/IPreviewHandlerCallbackInvoker")]
		public interface IPreviewHandlerCallback : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PreviewHandler']/interface[@name='PreviewHandler.PreviewHandlerCallback']/method[@name='PreviewHandlerProc' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object']]"
			[Register ("PreviewHandlerProc", "(ILjava/lang/String;Ljava/lang/Object;)V", "GetPreviewHandlerProc_ILjava_lang_String_Ljava_lang_Object_Handler:ixratra.PDF.PreviewHandler/IPreviewHandlerCallbackInvoker, PDFNetAndroid")]
			void PreviewHandlerProc (int p0, string p1, Java.Lang.Object p2);

		}

		/// <summary>
		/// No Java-side class is produced for the invoker; it only wraps Java objects that already
		/// implement the interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/PreviewHandler$PreviewHandlerCallback", DoNotGenerateAcw=true)]
		internal class IPreviewHandlerCallbackInvoker : Java.Lang.Object, IPreviewHandlerCallback {

			/// <summary>
			/// Describes the callback interface itself; java_class_ref from it is what Validate
			/// checks handles against.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/PreviewHandler$PreviewHandlerCallback", typeof (IPreviewHandlerCallbackInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the per-instance class reference, the wrapped object's concrete class, not
			/// the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete class, set in the constructor and
			/// deleted in Dispose; method IDs are looked up against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer for handle, creating one if needed, with ownership set by
			/// transfer.
			/// </summary>
			public static IPreviewHandlerCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IPreviewHandlerCallback> (handle, transfer);
			}

			static IntPtr Validate(IntPtr handle)
			{
				// Rejects handles whose Java object does not implement the callback interface,
				// naming the actual class in the exception message.
				if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
					throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance(handle), "com.pdftron.pdf.PreviewHandler.PreviewHandlerCallback"));
				return handle;
			}

			protected override void Dispose(bool disposing)
			{
				// Deletes the global class reference only while it is nonzero; zeroing it
				// afterwards makes a repeated Dispose skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef(this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose(disposing);
			}

			/// <summary>
			/// Validate runs inside the base-constructor call, so an unsuitable handle throws
			/// before any field of this invoker is set.
			/// </summary>
			public IPreviewHandlerCallbackInvoker(IntPtr handle, JniHandleOwnership transfer)
				: base(Validate(handle), transfer)
			{
				// GetObjectClass returns a local reference valid only in the current JNI frame, so
				// it is promoted to a global reference and the local one freed.
				IntPtr local_ref = JNIEnv.GetObjectClass(base.Handle);
				this.class_ref = JNIEnv.NewGlobalRef(local_ref);
				JNIEnv.DeleteLocalRef(local_ref);
			}

			static Delegate cb_PreviewHandlerProc_ILjava_lang_String_Ljava_lang_Object_;
			static Delegate GetPreviewHandlerProc_ILjava_lang_String_Ljava_lang_Object_Handler ()
			{
				// The delegate is created once and kept in the static field for reuse by every
				// registration.
				if (cb_PreviewHandlerProc_ILjava_lang_String_Ljava_lang_Object_ == null)
					cb_PreviewHandlerProc_ILjava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_PreviewHandlerProc_ILjava_lang_String_Ljava_lang_Object_);
				return cb_PreviewHandlerProc_ILjava_lang_String_Ljava_lang_Object_;
			}

			static void n_PreviewHandlerProc_ILjava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
			{
				// Each handle is borrowed with DoNotTransfer, so the Java caller keeps ownership
				// of the object and its arguments.
				IPreviewHandlerCallback __this = global::Java.Lang.Object.GetObject<IPreviewHandlerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				Java.Lang.Object p2 = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.PreviewHandlerProc (p0, p1, p2);
			}

			IntPtr id_PreviewHandlerProc_ILjava_lang_String_Ljava_lang_Object_;
			public unsafe void PreviewHandlerProc (int p0, string p1, Java.Lang.Object p2)
			{
				// Looked up on the first call and reused after; it is cached per instance because
				// class_ref belongs to this object.
				if (id_PreviewHandlerProc_ILjava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
					id_PreviewHandlerProc_ILjava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "PreviewHandlerProc", "(ILjava/lang/String;Ljava/lang/Object;)V");
				// NewString makes a local reference that must be freed after the call; the object
				// argument passes its handle directly, or a null reference when p2 is null.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : p2.Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_PreviewHandlerProc_ILjava_lang_String_Ljava_lang_Object_, __args);
				// Frees the string's local reference, so repeated calls do not fill the JNI
				// local-reference table.
				JNIEnv.DeleteLocalRef (native_p1);
			}

		}
	}
}
