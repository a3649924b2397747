/*
 * Bridges a single no-argument dismiss callback between Java and managed code. The invoker calls a
 * Java implementation, the static handler routes Java calls to a managed one, and the implementor
 * raises a plain EventHandler. Because the callback has no arguments, nothing is marshalled in
 * either direction.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.interfaces']/interface[@name='OnDialogDismissListener']"
	[Register ("com/pdftron/pdf/interfaces/OnDialogDismissListener", DoNotGenerateAcw=true)]
	public partial interface IOnDialogDismissListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.interfaces']/interface[@name='OnDialogDismissListener']/method[@name='onDialogDismiss' and count(parameter)=0]"
		[Register ("onDialogDismiss", "()V", "GetOnDialogDismissHandler:pdftron.PDF.Interfaces.IOnDialogDismissListenerInvoker, Tools")]
		 void OnDialogDismiss ();

	}

	/// <summary>
	/// Wraps a Java listener so managed calls reach it through JNI; its static handler serves calls
	/// from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/interfaces/OnDialogDismissListener", DoNotGenerateAcw=true)]
	internal class IOnDialogDismissListenerInvoker : global::Java.Lang.Object, IOnDialogDismissListener {

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/pdftron/pdf/interfaces/OnDialogDismissListener", typeof (IOnDialogDismissListenerInvoker));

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
		/// Global reference to the wrapped object's class; Dispose deletes it and zeroes it so it
		/// is freed once.
		/// </summary>
		IntPtr class_ref;

		public static IOnDialogDismissListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnDialogDismissListener> (handle, transfer);
		}

		/// <summary>
		/// Rejects, with InvalidCastException, a handle whose object does not implement the
		/// interface, before the base constructor takes it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.interfaces.OnDialogDismissListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class reference is promoted from local to global so later method lookups can use it
		/// after this frame.
		/// </summary>
		public IOnDialogDismissListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate built on the first request and reused afterwards.
		/// </summary>
		static Delegate cb_onDialogDismiss;
		static Delegate GetOnDialogDismissHandler ()
		{
			if (cb_onDialogDismiss == null)
				cb_onDialogDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDialogDismiss);
			return cb_onDialogDismiss;
		}

		/// <summary>
		/// Only the target object needs resolving, borrowed from the Java caller.
		/// </summary>
		static void n_OnDialogDismiss (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Interfaces.IOnDialogDismissListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Interfaces.IOnDialogDismissListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDialogDismiss ();
		}
		/// <summary>
		/// Zero until the first call looks up onDialogDismiss.
		/// </summary>
		IntPtr id_onDialogDismiss;
		public void OnDialogDismiss ()
		{
			if (id_onDialogDismiss == IntPtr.Zero)
				id_onDialogDismiss = JNIEnv.GetMethodID (class_ref, "onDialogDismiss", "()V");
			// No argument array is needed, so this overload of CallVoidMethod is used and the
			// method is not unsafe.
			JNIEnv.CallVoidMethod (Handle, id_onDialogDismiss);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.interfaces']/interface[@name='OnDialogDismissListener']"
	[Register ("mono/com/pdftron/pdf/interfaces/OnDialogDismissListenerImplementor")]
	internal sealed class IOnDialogDismissListenerImplementor : global::Java.Lang.Object, IOnDialogDismissListener {
		/// <summary>
		/// Passed as the sender of every raised event.
		/// </summary>
		object sender;

		public IOnDialogDismissListenerImplementor (object sender) :
			base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/interfaces/OnDialogDismissListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// True only when no handler is attached.
		/// </summary>
		internal static bool __IsEmpty (IOnDialogDismissListenerImplementor value)
		{
			return value.Handler == null;
		}

		public EventHandler Handler;
		/// <summary>
		/// Raises Handler with empty EventArgs, reading it once so a concurrent removal cannot make
		/// it null; with no handler it does nothing.
		/// </summary>
		public void OnDialogDismiss ()
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}
	}

}
