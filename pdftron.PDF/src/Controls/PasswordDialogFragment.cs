/*
 * Exposes a Java dialog fragment class and its listener interface to .NET through JNI. Managed
 * calls to NewInstance, SetListener and SetMessage are turned into Java method calls through the
 * shared _members peer table, and the static n_* methods let Java calls reach managed overrides.
 * The listener interface has two managed implementations. IPasswordDialogFragmentListenerInvoker
 * wraps a Java-side listener and forwards each call into Java.
 * IPasswordDialogFragmentListenerImplementor is itself a Java object whose callbacks raise .NET
 * EventHandler delegates, passing the callback arguments in the EventArgs classes. Strings become
 * JNI local references before each Java call and are deleted afterwards, and GC.KeepAlive holds
 * managed wrappers until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore
namespace pdftron.PDF.Controls {

	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper is produced for this type, because
	/// the Java class it binds already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/controls/PasswordDialogFragment", DoNotGenerateAcw=true)]
	public class PasswordDialogFragment : global::AndroidX.Fragment.App.DialogFragment {
		/// <summary>
		/// Holds the marshalling delegate for setListener; it is built on the first request and
		/// then reused.
		/// </summary>
		static Delegate? cb_setListener_Lcom_pdftron_pdf_controls_PasswordDialogFragment_PasswordDialogFragmentListener_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on SetListener names this method, so the runtime calls it when a
		/// managed subclass overrides SetListener and Java calls must reach that override.
		/// </summary>
		static Delegate GetSetListener_Lcom_pdftron_pdf_controls_PasswordDialogFragment_PasswordDialogFragmentListener_Handler ()
		{
			if (cb_setListener_Lcom_pdftron_pdf_controls_PasswordDialogFragment_PasswordDialogFragmentListener_ == null)
				cb_setListener_Lcom_pdftron_pdf_controls_PasswordDialogFragment_PasswordDialogFragmentListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_pdftron_pdf_controls_PasswordDialogFragment_PasswordDialogFragmentListener_);
			return cb_setListener_Lcom_pdftron_pdf_controls_PasswordDialogFragment_PasswordDialogFragmentListener_;
		}

		/// <summary>
		/// Runs when Java calls setListener on an object whose managed type overrides it.
		/// DoNotTransfer leaves ownership of both handles with the JNI caller, and a Java null
		/// listener arrives here as a null p0.
		/// </summary>
		static void n_SetListener_Lcom_pdftron_pdf_controls_PasswordDialogFragment_PasswordDialogFragmentListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PasswordDialogFragment __this = global::Java.Lang.Object.GetObject<PasswordDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::pdftron.PDF.Controls.PasswordDialogFragment.IPasswordDialogFragmentListener? p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PasswordDialogFragment.IPasswordDialogFragmentListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setMessage, filled lazily in the same way as the setListener one.
		/// </summary>
		static Delegate? cb_setMessage_I;
#pragma warning disable 0169
		static Delegate GetSetMessage_IHandler ()
		{
			if (cb_setMessage_I == null)
				cb_setMessage_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMessage_I);
			return cb_setMessage_I;
		}

		/// <summary>
		/// Finds the managed peer of the Java object and dispatches to the possibly overridden
		/// SetMessage.
		/// </summary>
		static void n_SetMessage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<PasswordDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetMessage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looks up the Java class by its JNI name. Every invocation below locates its method
		/// through an __id key of the form "name.signature".
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/PasswordDialogFragment", typeof (PasswordDialogFragment));

		/// <summary>
		/// Raw JNI handle of the bound Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>Get the JniPeerMembers associated with this instance.</summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Together with ThresholdType, lets the invoke helpers tell whether this instance is a
		/// managed subclass. For a subclass they call the Java method non-virtually, so the call
		/// does not loop back into the managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists, without creating a new
		/// one.
		/// </summary>
		protected PasswordDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PasswordDialogFragment']/constructor[@name='PasswordDialogFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PasswordDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived constructor or the runtime may already have attached a Java object;
			// creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing GetType() means a managed subclass gets an instance of its own Java wrapper
			// class rather than the base Java class.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be attached before FinishCreateInstance runs the Java constructor,
			// so callbacks made during construction can find this managed peer.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PasswordDialogFragment']/method[@name='newInstance' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.io.File'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("newInstance", "(ILjava/io/File;Ljava/lang/String;Ljava/lang/String;)Lcom/pdftron/pdf/controls/PasswordDialogFragment;", "")]
		public static unsafe global::pdftron.PDF.Controls.PasswordDialogFragment NewInstance (int p0, global::Java.IO.File? p1, string? p2, string? p3)
		{
			// Key matching the four-argument Java factory: an int, a File and two Strings,
			// returning the fragment.
			const string __id = "newInstance.(ILjava/io/File;Ljava/lang/String;Ljava/lang/String;)Lcom/pdftron/pdf/controls/PasswordDialogFragment;";
			// Java strings are created before the try block so the finally block can always delete
			// them.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// Argument slots must follow the JNI signature order exactly, because they are
				// passed by position.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				// A null File is sent as a null Java reference.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper. GetObject
				// reuses an existing managed peer for that Java object if there is one.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PasswordDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs even if the Java call throws, so the string local references are released
				// on every path.
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				// Keeps p1 reachable until its handle has been used by the Java call.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PasswordDialogFragment']/method[@name='newInstance' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='java.io.File'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register ("newInstance", "(ILjava/io/File;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/pdftron/pdf/controls/PasswordDialogFragment;", "")]
		public static unsafe global::pdftron.PDF.Controls.PasswordDialogFragment NewInstance (int p0, global::Java.IO.File? p1, string? p2, string? p3, string? p4)
		{
			// Same as the four-argument factory, with a third String passed in the last slot.
			const string __id = "newInstance.(ILjava/io/File;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/pdftron/pdf/controls/PasswordDialogFragment;";
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				// Five slots, in signature order: int, File, String, String, String.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PasswordDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The three local string references are released whether or not the call
				// succeeded.
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PasswordDialogFragment']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.PasswordDialogFragment.PasswordDialogFragmentListener']"
		[Register ("setListener", "(Lcom/pdftron/pdf/controls/PasswordDialogFragment$PasswordDialogFragmentListener;)V", "GetSetListener_Lcom_pdftron_pdf_controls_PasswordDialogFragment_PasswordDialogFragmentListener_Handler")]
		public virtual unsafe void SetListener (global::pdftron.PDF.Controls.PasswordDialogFragment.IPasswordDialogFragmentListener? p0)
		{
			// The Register attribute above ties this method to its handler, so Java calls reach
			// managed overrides and managed calls reach Java.
			const string __id = "setListener.(Lcom/pdftron/pdf/controls/PasswordDialogFragment$PasswordDialogFragmentListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passing null clears nothing on the managed side; the Java method receives a null
			// reference.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The virtual or non-virtual choice is made from ThresholdType, as described on
			// ThresholdClass.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener wrapper alive until its handle has crossed into Java.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PasswordDialogFragment']/method[@name='setMessage' and count(parameter)=1 and parameter[1][@type='int']"
		[Register ("setMessage", "(I)V", "GetSetMessage_IHandler")]
		public virtual unsafe void SetMessage (int p0)
		{
			// Key for the Java method that takes one int and returns void.
			const string __id = "setMessage.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Builds an event-raising listener whose sender is this fragment, so attached EventHandler
		/// delegates receive the fragment as sender.
		/// </summary>
		global::pdftron.PDF.Controls.PasswordDialogFragment.IPasswordDialogFragmentListenerImplementor __CreateIPasswordDialogFragmentListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.PasswordDialogFragment.IPasswordDialogFragmentListenerImplementor (this);
		}

		/// <summary>
		/// Carries the three arguments of a negative-click callback unchanged; the values are fixed
		/// at construction and exposed read-only.
		/// </summary>
		public class PasswordDialogNegativeClickEventArgs : global::System.EventArgs {
			public PasswordDialogNegativeClickEventArgs (int p0, global::Java.IO.File p1, string p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}
			int p0;
			public int P0 {
				get { return p0; }
			}

			global::Java.IO.File p1;
			public global::Java.IO.File P1 {
				get { return p1; }
			}

			string p2;
			public string P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// Carries the five arguments of a positive-click callback in the same order the Java
		/// callback receives them.
		/// </summary>
		public class PasswordDialogPositiveClickEventArgs : global::System.EventArgs {
			public PasswordDialogPositiveClickEventArgs (int p0, global::Java.IO.File p1, string p2, string p3, string p4)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
				this.p3 = p3;
				this.p4 = p4;
			}
			int p0;
			public int P0 {
				get { return p0; }
			}

			global::Java.IO.File p1;
			public global::Java.IO.File P1 {
				get { return p1; }
			}

			string p2;
			public string P2 {
				get { return p2; }
			}

			string p3;
			public string P3 {
				get { return p3; }
			}

			string p4;
			public string P4 {
				get { return p4; }
			}
		}

		/// <summary>
		/// Carries the single bool passed to the dismiss callback.
		/// </summary>
		public class PasswordDialogDismissEventArgs : global::System.EventArgs {
			public PasswordDialogDismissEventArgs (bool p0)
			{
				this.p0 = p0;
			}
			bool p0;
			public bool P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// The third argument names the invoker type the runtime uses to wrap a Java listener that
		/// has no managed peer.
		/// </summary>
		[Register ("com/pdftron/pdf/controls/PasswordDialogFragment$PasswordDialogFragmentListener", "", "pdftron.PDF.Controls.PasswordDialogFragment/IPasswordDialogFragmentListenerInvoker")]
		public interface IPasswordDialogFragmentListener : IJavaObject, IDisposable {

			/// <summary>
			/// Each handler string names the Invoker's static handler factory and the assembly that
			/// holds it.
			/// </summary>
			[Register ("onPasswordDialogDismiss", "(Z)V", "GetOnPasswordDialogDismiss_ZHandler:pdftron.PDF.Controls.PasswordDialogFragment/IPasswordDialogFragmentListenerInvoker, Tools")]
			void OnPasswordDialogDismiss (bool p0);

			[Register ("onPasswordDialogNegativeClick", "(ILjava/io/File;Ljava/lang/String;)V", "GetOnPasswordDialogNegativeClick_ILjava_io_File_Ljava_lang_String_Handler:pdftron.PDF.Controls.PasswordDialogFragment/IPasswordDialogFragmentListenerInvoker, Tools")]
			void OnPasswordDialogNegativeClick (int p0, global::Java.IO.File p1, string p2);

			[Register ("onPasswordDialogPositiveClick", "(ILjava/io/File;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnPasswordDialogPositiveClick_ILjava_io_File_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:pdftron.PDF.Controls.PasswordDialogFragment/IPasswordDialogFragmentListenerInvoker, Tools")]
			void OnPasswordDialogPositiveClick (int p0, global::Java.IO.File p1, string p2, string p3, string p4);

		}

		/// <summary>
		/// Wraps a Java object that implements the listener interface, so managed code can call it
		/// through IPasswordDialogFragmentListener.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/PasswordDialogFragment$PasswordDialogFragmentListener", DoNotGenerateAcw=true)]
		internal class IPasswordDialogFragmentListenerInvoker : global::Java.Lang.Object, IPasswordDialogFragmentListener {

			/// <summary>
			/// The `new` keyword hides the inherited member. Its lookups target the interface's
			/// Java type, which Validate uses for its instance check.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/PasswordDialogFragment$PasswordDialogFragmentListener", typeof (IPasswordDialogFragmentListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// Returns the concrete class of the wrapped Java object, not the interface class, so
			/// method IDs resolve against the real implementation.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference owned by this invoker; it is released only in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns an existing managed peer for the handle, or a new wrapper, typed as the
			/// interface.
			/// </summary>
			public static new IPasswordDialogFragmentListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IPasswordDialogFragmentListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle that does not implement the Java
			/// interface is rejected. The InvalidCastException names the object's actual class and
			/// is thrown before any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.PasswordDialogFragment.PasswordDialogFragmentListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and zeroes it, so a second Dispose does not
			/// delete it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IPasswordDialogFragmentListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid during the current
				// JNI call.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// Promoted to a global reference so class_ref stays valid across later calls and
				// threads; the local one is then deleted.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for the dismiss callback, created on first request.
			/// </summary>
			static Delegate? cb_onPasswordDialogDismiss_Z;
#pragma warning disable 0169
			static Delegate GetOnPasswordDialogDismiss_ZHandler ()
			{
				if (cb_onPasswordDialogDismiss_Z == null)
					cb_onPasswordDialogDismiss_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnPasswordDialogDismiss_Z);
				return cb_onPasswordDialogDismiss_Z;
			}

			/// <summary>
			/// Entry point for Java calling onPasswordDialogDismiss on a managed implementation; it
			/// finds that implementation and forwards the bool.
			/// </summary>
			static void n_OnPasswordDialogDismiss_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PasswordDialogFragment.IPasswordDialogFragmentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnPasswordDialogDismiss (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID looked up once per invoker, against its own class_ref, on the first call.
			/// </summary>
			IntPtr id_onPasswordDialogDismiss_Z;
			public unsafe void OnPasswordDialogDismiss (bool p0)
			{
				// Zero means not yet resolved, so the first call pays for the lookup and later
				// calls reuse the ID.
				if (id_onPasswordDialogDismiss_Z == IntPtr.Zero)
					id_onPasswordDialogDismiss_Z = JNIEnv.GetMethodID (class_ref, "onPasswordDialogDismiss", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPasswordDialogDismiss_Z, __args);
			}

			/// <summary>
			/// Cached delegate for the negative-click callback.
			/// </summary>
			static Delegate? cb_onPasswordDialogNegativeClick_ILjava_io_File_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnPasswordDialogNegativeClick_ILjava_io_File_Ljava_lang_String_Handler ()
			{
				if (cb_onPasswordDialogNegativeClick_ILjava_io_File_Ljava_lang_String_ == null)
					cb_onPasswordDialogNegativeClick_ILjava_io_File_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_OnPasswordDialogNegativeClick_ILjava_io_File_Ljava_lang_String_);
				return cb_onPasswordDialogNegativeClick_ILjava_io_File_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the JNI arguments into managed objects without taking ownership. A Java
			/// null File or String still reaches the implementation as null; the ! operators only
			/// silence nullable warnings.
			/// </summary>
			static void n_OnPasswordDialogNegativeClick_ILjava_io_File_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::pdftron.PDF.Controls.PasswordDialogFragment.IPasswordDialogFragmentListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PasswordDialogFragment.IPasswordDialogFragmentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.IO.File? p1 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p1, JniHandleOwnership.DoNotTransfer);
				string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnPasswordDialogNegativeClick (p0, p1!, p2!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache for the negative-click method ID.
			/// </summary>
			IntPtr id_onPasswordDialogNegativeClick_ILjava_io_File_Ljava_lang_String_;
			public unsafe void OnPasswordDialogNegativeClick (int p0, global::Java.IO.File p1, string p2)
			{
				if (id_onPasswordDialogNegativeClick_ILjava_io_File_Ljava_lang_String_ == IntPtr.Zero)
					id_onPasswordDialogNegativeClick_ILjava_io_File_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPasswordDialogNegativeClick", "(ILjava/io/File;Ljava/lang/String;)V");
				// The string becomes a local reference for the call and is deleted right after it.
				IntPtr native_p2 = JNIEnv.NewString (p2);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPasswordDialogNegativeClick_ILjava_io_File_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p2);
			}

			/// <summary>
			/// Cached delegate for the positive-click callback.
			/// </summary>
			static Delegate? cb_onPasswordDialogPositiveClick_ILjava_io_File_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnPasswordDialogPositiveClick_ILjava_io_File_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_onPasswordDialogPositiveClick_ILjava_io_File_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_onPasswordDialogPositiveClick_ILjava_io_File_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPasswordDialogPositiveClick_ILjava_io_File_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
				return cb_onPasswordDialogPositiveClick_ILjava_io_File_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the File and all three Strings; as with the negative callback, Java nulls
			/// pass through as null.
			/// </summary>
			static void n_OnPasswordDialogPositiveClick_ILjava_io_File_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
			{
				global::pdftron.PDF.Controls.PasswordDialogFragment.IPasswordDialogFragmentListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PasswordDialogFragment.IPasswordDialogFragmentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.IO.File? p1 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p1, JniHandleOwnership.DoNotTransfer);
				string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
				string? p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
				__this.OnPasswordDialogPositiveClick (p0, p1!, p2!, p3!, p4!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache for the positive-click method ID.
			/// </summary>
			IntPtr id_onPasswordDialogPositiveClick_ILjava_io_File_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			public unsafe void OnPasswordDialogPositiveClick (int p0, global::Java.IO.File p1, string p2, string p3, string p4)
			{
				if (id_onPasswordDialogPositiveClick_ILjava_io_File_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_onPasswordDialogPositiveClick_ILjava_io_File_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPasswordDialogPositiveClick", "(ILjava/io/File;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				// Each managed string gets its own local reference; all three are deleted after
				// the call.
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				IntPtr native_p4 = JNIEnv.NewString (p4);
				// Five slots in the JNI signature order: int, File, String, String, String.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				__args [4] = new JValue (native_p4);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPasswordDialogPositiveClick_ILjava_io_File_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
			}

		}

		/// <summary>
		/// The Register name places this type's Java class under a mono/ package path; each
		/// instance therefore pairs with a Java object that forwards interface calls here.
		/// </summary>
		[Register ("mono/com/pdftron/pdf/controls/PasswordDialogFragment_PasswordDialogFragmentListenerImplementor")]
		internal sealed class IPasswordDialogFragmentListenerImplementor : global::Java.Lang.Object, IPasswordDialogFragmentListener {

			/// <summary>
			/// Passed as the sender argument to every handler.
			/// </summary>
			object sender;

			/// <summary>
			/// Public delegate fields. Callers combine or remove handlers on them, and a null field
			/// means no one listens to that callback.
			/// </summary>
			public global::System.EventHandler<global::pdftron.PDF.Controls.PasswordDialogFragment.PasswordDialogDismissEventArgs>? OnPasswordDialogDismissHandler;
			public global::System.EventHandler<global::pdftron.PDF.Controls.PasswordDialogFragment.PasswordDialogNegativeClickEventArgs>? OnPasswordDialogNegativeClickHandler;
			public global::System.EventHandler<global::pdftron.PDF.Controls.PasswordDialogFragment.PasswordDialogPositiveClickEventArgs>? OnPasswordDialogPositiveClickHandler;

			/// <summary>
			/// Returns true only when all three handler fields are null, which tells a caller the
			/// implementor no longer serves any subscriber.
			/// </summary>
			internal static bool __IsEmpty (IPasswordDialogFragmentListenerImplementor value)
			{
				return value.OnPasswordDialogDismissHandler == null && value.OnPasswordDialogNegativeClickHandler == null && value.OnPasswordDialogPositiveClickHandler == null;
			}

			/// <summary>
			/// StartCreateInstance creates the Java object and FinishCreateInstance runs its
			/// constructor. Both must finish before the peer can receive callbacks.
			/// </summary>
			public IPasswordDialogFragmentListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/PasswordDialogFragment_PasswordDialogFragmentListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				// sender is set only after the Java object exists; a callback arriving during
				// construction would see a null sender.
				this.sender = sender;
			}

			public void OnPasswordDialogDismiss (bool p0)
			{
				// Copying the field first means a handler removed on another thread after the null
				// check is still invoked safely, not a null delegate.
				var __h = OnPasswordDialogDismissHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Controls.PasswordDialogFragment.PasswordDialogDismissEventArgs (p0));
			}

			public void OnPasswordDialogNegativeClick (int p0, global::Java.IO.File p1, string p2)
			{
				// Same copy-then-check pattern; a fresh EventArgs instance is built for each
				// callback.
				var __h = OnPasswordDialogNegativeClickHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Controls.PasswordDialogFragment.PasswordDialogNegativeClickEventArgs (p0, p1, p2));
			}

			public void OnPasswordDialogPositiveClick (int p0, global::Java.IO.File p1, string p2, string p3, string p4)
			{
				// Raises the positive-click event with all five arguments, or does nothing when no
				// handler is attached.
				var __h = OnPasswordDialogPositiveClickHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Controls.PasswordDialogFragment.PasswordDialogPositiveClickEventArgs (p0, p1, p2, p3, p4));
			}
		}
	}
}
