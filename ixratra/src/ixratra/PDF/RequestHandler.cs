/*
 * Wraps a Java request-handler class, its nested result enum and its callback interface for .NET.
 * A RequestHandler is built around an IRequestHandlerCallback. When Java calls RequestHandlerProc
 * on a managed callback, n_RequestHandlerProc turns the raw handles into a JobRequestResult, a
 * string and an object, then calls the managed implementation. IRequestHandlerCallbackInvoker
 * works the other way, letting managed code call a callback that exists only as a Java object.
 * JobRequestResult values are read from Java static fields on each access, while RequestHandler's
 * integer constants are fixed values held in managed code.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF
{
	[global::Android.Runtime.Register ("com/pdftron/pdf/RequestHandler", DoNotGenerateAcw=true)]
	public class RequestHandler : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/RequestHandler", typeof (RequestHandler));

		/// <summary>
		/// These constants are compile-time values and never read Java. None of them has the value
		/// 6, 7 or 8, so code indexing by them must not assume a contiguous 0 to 9 range.
		/// </summary>
		[Register ("JOB_REQUEST_RESULT_CANCEL")]
		public const int JobRequestResultCancel = (int) 3;

		[Register ("JOB_REQUEST_RESULT_FAILURE")]
		public const int JobRequestResultFailure = (int) 0;

		[Register ("JOB_REQUEST_RESULT_PACKAGE_ERROR")]
		public const int JobRequestResultPackageError = (int) 4;

		[Register ("JOB_REQUEST_RESULT_POSTPONED")]
		public const int JobRequestResultPostponed = (int) 9;

		[Register ("JOB_REQUEST_RESULT_PREVIOUS_CRASH")]
		public const int JobRequestResultPreviousCrash = (int) 5;

		[Register ("JOB_REQUEST_RESULT_SECURITY_ERROR")]
		public const int JobRequestResultSecurityError = (int) 2;

		[Register ("JOB_REQUEST_RESULT_SUCCESS")]
		public const int JobRequestResultSuccess = (int) 1;

		/// <summary>
		/// <para> contains job request result values. </para>
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/RequestHandler$JobRequestResult", DoNotGenerateAcw=true)]
		public sealed class JobRequestResult : global::Java.Lang.Enum {
			/// <summary>
			/// The nested enum gets its own _members, keyed by the nested Java class name with its
			/// $ separator. Its field and method lookups therefore resolve on that class rather
			/// than on RequestHandler.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/RequestHandler$JobRequestResult", typeof (JobRequestResult));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler.JobRequestResult']/field[@name='CANCELLED']"
			[Register ("CANCELLED")]
			public static global::ixratra.PDF.RequestHandler.JobRequestResult Cancelled {
				get {
					// Each get reads the Java static field anew through JNI. TransferLocalRef
					// hands the returned local reference to GetObject, which takes ownership and
					// releases it after wrapping.
					const string __id = "CANCELLED.Lcom/pdftron/pdf/RequestHandler$JobRequestResult;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.RequestHandler.JobRequestResult> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler.JobRequestResult']/field[@name='FAILED']"
			[Register ("FAILED")]
			public static global::ixratra.PDF.RequestHandler.JobRequestResult Failed {
				get {
					// Same pattern as Cancelled. The field name and type in __id must match the
					// Java field exactly, or the lookup fails at runtime.
					const string __id = "FAILED.Lcom/pdftron/pdf/RequestHandler$JobRequestResult;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.RequestHandler.JobRequestResult> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler.JobRequestResult']/field[@name='FINISHED']"
			[Register ("FINISHED")]
			public static global::ixratra.PDF.RequestHandler.JobRequestResult Finished {
				get {
					const string __id = "FINISHED.Lcom/pdftron/pdf/RequestHandler$JobRequestResult;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.RequestHandler.JobRequestResult> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler.JobRequestResult']/field[@name='PACKAGE_ERROR']"
			[Register ("PACKAGE_ERROR")]
			public static global::ixratra.PDF.RequestHandler.JobRequestResult PackageError {
				get {
					const string __id = "PACKAGE_ERROR.Lcom/pdftron/pdf/RequestHandler$JobRequestResult;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.RequestHandler.JobRequestResult> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler.JobRequestResult']/field[@name='POSTPONED']"
			[Register ("POSTPONED")]
			public static global::ixratra.PDF.RequestHandler.JobRequestResult Postponed {
				get {
					const string __id = "POSTPONED.Lcom/pdftron/pdf/RequestHandler$JobRequestResult;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.RequestHandler.JobRequestResult> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler.JobRequestResult']/field[@name='PREVIOUS_CRASH']"
			[Register ("PREVIOUS_CRASH")]
			public static global::ixratra.PDF.RequestHandler.JobRequestResult PreviousCrash {
				get {
					const string __id = "PREVIOUS_CRASH.Lcom/pdftron/pdf/RequestHandler$JobRequestResult;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.RequestHandler.JobRequestResult> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler.JobRequestResult']/field[@name='SECURITY_ERROR']"
			[Register ("SECURITY_ERROR")]
			public static global::ixratra.PDF.RequestHandler.JobRequestResult SecurityError {
				get {
					const string __id = "SECURITY_ERROR.Lcom/pdftron/pdf/RequestHandler$JobRequestResult;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.RequestHandler.JobRequestResult> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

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
			/// Internal, so instances arise only when a Java handle is wrapped through GetObject,
			/// never from managed construction.
			/// </summary>
			internal JobRequestResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler.JobRequestResult']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					const string __id = "getValue.()I";

					// Calls getValue nonvirtually on this peer. The returned int is not checked
					// against the RequestHandler integer constants.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler.JobRequestResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("valueOf", "(I)Lcom/pdftron/pdf/RequestHandler$JobRequestResult;", "")]
			public static unsafe global::ixratra.PDF.RequestHandler.JobRequestResult ValueOf (int p0)
			{
				const string __id = "valueOf.(I)Lcom/pdftron/pdf/RequestHandler$JobRequestResult;";

				var __args = stackalloc JniArgumentValue [1];
				// The int is passed by value. If Java returns a null reference, GetObject yields
				// null rather than a wrapper.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.RequestHandler.JobRequestResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler.JobRequestResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/pdf/RequestHandler$JobRequestResult;", "")]
			public static unsafe global::ixratra.PDF.RequestHandler.JobRequestResult ValueOf (string p0)
			{
				// The managed string is copied into a new Java local reference. The finally block
				// deletes it even when the Java call throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/pdftron/pdf/RequestHandler$JobRequestResult;";

					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.RequestHandler.JobRequestResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler.JobRequestResult']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/pdftron/pdf/RequestHandler$JobRequestResult;", "")]
			public static unsafe global::ixratra.PDF.RequestHandler.JobRequestResult[] Values ()
			{
				const string __id = "values.()[Lcom/pdftron/pdf/RequestHandler$JobRequestResult;";

				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a managed array of wrappers from the Java array and takes
				// ownership of the returned local reference. Later edits to the managed array do
				// not reach Java.
				return (global::ixratra.PDF.RequestHandler.JobRequestResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::ixratra.PDF.RequestHandler.JobRequestResult));
			}

		}
		/// <summary>
		/// Used when a Java object implementing the callback interface arrives in managed code.
		/// Calls to RequestHandlerProc are forwarded back to that Java object through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/RequestHandler$RequestHandlerCallback", DoNotGenerateAcw=true)]
		internal class IRequestHandlerCallbackInvoker : Java.Lang.Object, IRequestHandlerCallback {

			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/RequestHandler$RequestHandlerCallback", typeof (IRequestHandlerCallbackInvoker));

			/// <summary>
			/// This is the interface's class, used only by Validate. The instance field class_ref
			/// below holds the wrapped object's concrete class, which is used for method lookup.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// A global reference owned by this invoker, created in the constructor and released in
			/// Dispose.
			/// </summary>
			IntPtr class_ref;

			public static IRequestHandlerCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IRequestHandlerCallback> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Validate runs inside the base-constructor argument, so a handle whose object
				// does not implement the Java interface throws InvalidCastException before any
				// wrapper is set up.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.RequestHandler.RequestHandlerCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global class reference is deleted once and then zeroed, so repeated Dispose
				// calls skip it. The base then releases the object handle.
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IRequestHandlerCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only for the current
				// native frame. It is promoted to a global reference so later calls can use it,
				// and the local one is deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static, so one delegate is shared by every invoker.
			/// </summary>
			static Delegate cb_RequestHandlerProc_Lcom_pdftron_pdf_RequestHandler_JobRequestResult_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetRequestHandlerProc_Lcom_pdftron_pdf_RequestHandler_JobRequestResult_Ljava_lang_String_Ljava_lang_Object_Handler ()
			{
				// Built on first request and reused afterwards. It wraps n_RequestHandlerProc as
				// the native method that Java calls for managed implementations of the callback.
				if (cb_RequestHandlerProc_Lcom_pdftron_pdf_RequestHandler_JobRequestResult_Ljava_lang_String_Ljava_lang_Object_ == null)
					cb_RequestHandlerProc_Lcom_pdftron_pdf_RequestHandler_JobRequestResult_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RequestHandlerProc_Lcom_pdftron_pdf_RequestHandler_JobRequestResult_Ljava_lang_String_Ljava_lang_Object_);
				return cb_RequestHandlerProc_Lcom_pdftron_pdf_RequestHandler_JobRequestResult_Ljava_lang_String_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java calls in here with references it still owns, so every handle uses DoNotTransfer
			/// and no wrapper may delete them. Parameter order is the target object, then result,
			/// then job string, then user data, matching the Java signature.
			/// </summary>
			static void n_RequestHandlerProc_Lcom_pdftron_pdf_RequestHandler_JobRequestResult_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::ixratra.PDF.RequestHandler.IRequestHandlerCallback __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.RequestHandler.IRequestHandlerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ixratra.PDF.RequestHandler.JobRequestResult p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.RequestHandler.JobRequestResult> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a managed string; a null handle gives null.
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.RequestHandlerProc (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_RequestHandlerProc_Lcom_pdftron_pdf_RequestHandler_JobRequestResult_Ljava_lang_String_Ljava_lang_Object_;
			public unsafe void RequestHandlerProc (global::ixratra.PDF.RequestHandler.JobRequestResult p0, string p1, global::Java.Lang.Object p2)
			{
				// The method ID is looked up against class_ref on the first call and cached in
				// this instance field for later calls.
				if (id_RequestHandlerProc_Lcom_pdftron_pdf_RequestHandler_JobRequestResult_Ljava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
					id_RequestHandlerProc_Lcom_pdftron_pdf_RequestHandler_JobRequestResult_Ljava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "RequestHandlerProc", "(Lcom/pdftron/pdf/RequestHandler$JobRequestResult;Ljava/lang/String;Ljava/lang/Object;)V");
				// Only the string needs a new Java reference. The two objects pass their existing
				// handles, with null mapped to a Java null.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_RequestHandlerProc_Lcom_pdftron_pdf_RequestHandler_JobRequestResult_Ljava_lang_String_Ljava_lang_Object_, __args);
				// Releases the temporary string reference once the Java call has returned.
				JNIEnv.DeleteLocalRef (native_p1);
			}

		}

		/// <summary>
		/// Register links the Java interface to the invoker type, so a Java callback object
		/// reaching managed code is wrapped with IRequestHandlerCallbackInvoker. Managed
		/// implementers must also satisfy IJavaObject, which supplies the handle passed to Java.
		/// </summary>
		[Register ("com/pdftron/pdf/RequestHandler$RequestHandlerCallback", "", "ixratra.PDF.RequestHandler/IRequestHandlerCallbackInvoker")]
		public interface IRequestHandlerCallback : IJavaObject, IDisposable {
			/// <summary>
			/// <para> called when a request is completed </para>
			/// </summary>
			/// <param name="p0">the result of job</param>
			/// <param name="p1">the type of job</param>
			/// <param name="p2">the user data passed in when this request was requested as a background job.</param>
			///  <java-name>
			/// RequestHandlerProc
			/// </java-name>
			[Register ("RequestHandlerProc", "(Lcom/pdftron/pdf/RequestHandler$JobRequestResult;Ljava/lang/String;Ljava/lang/Object;)V", "GetRequestHandlerProc_Lcom_pdftron_pdf_RequestHandler_JobRequestResult_Ljava_lang_String_Ljava_lang_Object_Handler:ixratra.PDF.RequestHandler/IRequestHandlerCallbackInvoker, PDFNetAndroid")]
			void RequestHandlerProc (global::ixratra.PDF.RequestHandler.JobRequestResult p0, string p1, global::Java.Lang.Object p2);
		}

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

		protected RequestHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler']/constructor[@name='RequestHandler' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.RequestHandler.RequestHandlerCallback']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/RequestHandler$RequestHandlerCallback;)V", "")]
		public unsafe RequestHandler (global::ixratra.PDF.RequestHandler.IRequestHandlerCallback p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already bound, the constructor returns so that a second Java
			// object is not created.
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// Only the callback's handle is passed to Java. KeepAlive at the end keeps p0 from
			// collection only until construction has finished.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/RequestHandler$RequestHandlerCallback;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/RequestHandler$RequestHandlerCallback;)V", this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cached delegate that lets Java's removeListener reach a managed override on a subclass
		/// peer.
		/// </summary>
		static Delegate cb_removeListener;
#pragma warning disable 0169
		static Delegate GetRemoveListenerHandler ()
		{
			if (cb_removeListener == null)
				cb_removeListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveListener);
			return cb_removeListener;
		}

		static void n_RemoveListener (IntPtr jnienv, IntPtr native__this)
		{
			// Java keeps ownership of its reference, hence DoNotTransfer. The virtual call then
			// dispatches to any managed override of RemoveListener.
			global::ixratra.PDF.RequestHandler __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.RequestHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveListener ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='RequestHandler']/method[@name='removeListener' and count(parameter)=0]"
		[Register ("removeListener", "()V", "GetRemoveListenerHandler")]
		public virtual unsafe void RemoveListener ()
		{
			const string __id = "removeListener.()V";

			// Virtual invocation dispatches on the Java object's runtime class, so an override of
			// removeListener on that class is the one that runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);

		}

	}
}
