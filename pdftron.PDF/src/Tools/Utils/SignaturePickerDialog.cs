/*
 * Exposes a Java dialog class to managed code as an AlertDialog subclass. Each managed call is
 * forwarded over JNI by a "name.signature" string looked up through the shared _members table.
 * Each static n_ method receives a call coming from Java, finds the managed peer and runs the
 * matching virtual member, so a managed subclass can override it. Its delegate is built lazily by
 * the Get...Handler method named in the Register attribute. The nested listener interface is
 * paired with an invoker, which wraps a Java object implementing that listener and forwards each
 * call to it through method IDs it caches per instance.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Java.Interop;
using Java.Util;

namespace pdftron.PDF.Tools.Utils
{
	///<summary>This class is obsoleted in this android platform</summary>
	///
	///<java-name>com/pdftron/pdf/utils/SignaturePickerDialog</java-name>
	[global::Android.Runtime.Register ("com/pdftron/pdf/utils/SignaturePickerDialog", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	public class SignaturePickerDialog : global::Android.App.AlertDialog {
		/// <summary>
		/// Holds the delegate for the getPaths callback once it is built, so every later request
		/// reuses the same delegate instead of wrapping n_GetPaths again.
		/// </summary>
		static Delegate cb_getPaths;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in the Register attribute on the Paths
		/// getter, so renaming it without changing that string breaks the link from Java to the
		/// override.
		/// </summary>
		static Delegate GetGetPathsHandler ()
		{
			if (cb_getPaths == null)
				cb_getPaths = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPaths);
			return cb_getPaths;
		}

		/// <summary>
		/// Runs when Java calls getPaths on an object with a managed peer. DoNotTransfer leaves the
		/// caller's reference alone. The result of the possibly overridden Paths getter is handed
		/// back as a new local JNI reference for Java to own.
		/// </summary>
		static IntPtr n_GetPaths (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Utils.SignaturePickerDialog __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Paths);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java getPaths method. A null Java result comes back as a null managed
		/// reference.
		/// </summary>
		public virtual unsafe global::Java.Util.LinkedList Paths {
			[Register ("getPaths", "()Ljava/util/LinkedList;", "GetGetPathsHandler")]
			get {
				const string __id = "getPaths.()Ljava/util/LinkedList;";
				// The id must match the Java method's name and descriptor exactly, or the lookup
				// fails at run time rather than at build time.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the local reference returned by the call to the wrapper,
				// which then releases it, so the caller frees nothing.
				return global::Java.Lang.Object.GetObject<global::Java.Util.LinkedList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lazily built delegate for the getSignatureBoundingBox callback, cached the same way as
		/// cb_getPaths.
		/// </summary>
		static Delegate cb_getSignatureBoundingBox;
#pragma warning disable 0169
		static Delegate GetGetSignatureBoundingBoxHandler ()
		{
			if (cb_getSignatureBoundingBox == null)
				cb_getSignatureBoundingBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSignatureBoundingBox);
			return cb_getSignatureBoundingBox;
		}

		/// <summary>
		/// Java-to-managed entry for getSignatureBoundingBox. It resolves the peer without taking
		/// its reference and returns the managed RectF as a new local handle.
		/// </summary>
		static IntPtr n_GetSignatureBoundingBox (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Utils.SignaturePickerDialog __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SignatureBoundingBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java RectF through the shared members table. The returned wrapper owns the
		/// local reference taken from the call.
		/// </summary>
		public virtual unsafe global::Android.Graphics.RectF SignatureBoundingBox {
			[Register ("getSignatureBoundingBox", "()Landroid/graphics/RectF;", "GetGetSignatureBoundingBoxHandler")]
			get {
				const string __id = "getSignatureBoundingBox.()Landroid/graphics/RectF;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_setDialogListener_Lcom_pdftron_pdf_utils_SignaturePickerDialog_SignaturePickerDialogListener_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the connector string on SetDialogListener. It creates the Action delegate only
		/// on the first request.
		/// </summary>
		static Delegate GetSetDialogListener_Lcom_pdftron_pdf_utils_SignaturePickerDialog_SignaturePickerDialogListener_Handler ()
		{
			if (cb_setDialogListener_Lcom_pdftron_pdf_utils_SignaturePickerDialog_SignaturePickerDialogListener_ == null)
				cb_setDialogListener_Lcom_pdftron_pdf_utils_SignaturePickerDialog_SignaturePickerDialogListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDialogListener_Lcom_pdftron_pdf_utils_SignaturePickerDialog_SignaturePickerDialogListener_);
			return cb_setDialogListener_Lcom_pdftron_pdf_utils_SignaturePickerDialog_SignaturePickerDialogListener_;
		}

		/// <summary>
		/// Both handles arrive borrowed from Java, hence DoNotTransfer. For a listener implemented
		/// in Java, the wrapper comes from the invoker type named on the interface's Register
		/// attribute.
		/// </summary>
		static void n_SetDialogListener_Lcom_pdftron_pdf_utils_SignaturePickerDialog_SignaturePickerDialogListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Utils.SignaturePickerDialog __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDialogListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the listener to Java. A null listener is sent as IntPtr.Zero, so Java receives
		/// null.
		/// </summary>
		[Register ("setDialogListener", "(Lcom/pdftron/pdf/utils/SignaturePickerDialog$SignaturePickerDialogListener;)V", "GetSetDialogListener_Lcom_pdftron_pdf_utils_SignaturePickerDialog_SignaturePickerDialogListener_Handler")]
		public virtual unsafe void SetDialogListener (global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener p0)
		{
			const string __id = "setDialogListener.(Lcom/pdftron/pdf/utils/SignaturePickerDialog$SignaturePickerDialogListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener wrapper reachable until the Java call returns, so its handle
			// cannot be collected while Java is still reading it.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cache for the setMakeDefaultCheckboxVisibility callback delegate, filled on first use.
		/// </summary>
		static Delegate cb_setMakeDefaultCheckboxVisibility_I;
#pragma warning disable 0169
		static Delegate GetSetMakeDefaultCheckboxVisibility_IHandler ()
		{
			if (cb_setMakeDefaultCheckboxVisibility_I == null)
				cb_setMakeDefaultCheckboxVisibility_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMakeDefaultCheckboxVisibility_I);
			return cb_setMakeDefaultCheckboxVisibility_I;
		}

		/// <summary>
		/// The int arrives unchanged from Java and is passed on to the virtual method, which may be
		/// overridden.
		/// </summary>
		static void n_SetMakeDefaultCheckboxVisibility_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.Utils.SignaturePickerDialog __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMakeDefaultCheckboxVisibility (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes p0 to Java as a plain int with no range check on this side, so any value reaches
		/// the Java method.
		/// </summary>
		[Register ("setMakeDefaultCheckboxVisibility", "(I)V", "GetSetMakeDefaultCheckboxVisibility_IHandler")]
		public virtual unsafe void SetMakeDefaultCheckboxVisibility (int p0)
		{
			const string __id = "setMakeDefaultCheckboxVisibility.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cache for the boolean-returning shouldOverwriteOldSignature callback delegate.
		/// </summary>
		static Delegate cb_shouldOverwriteOldSignature;
#pragma warning disable 0169
		static Delegate GetShouldOverwriteOldSignatureHandler ()
		{
			if (cb_shouldOverwriteOldSignature == null)
				cb_shouldOverwriteOldSignature = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldOverwriteOldSignature);
			return cb_shouldOverwriteOldSignature;
		}

		/// <summary>
		/// Returns the managed result straight back to Java as a JNI boolean.
		/// </summary>
		static bool n_ShouldOverwriteOldSignature (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Utils.SignaturePickerDialog __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldOverwriteOldSignature ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes no arguments, so null is passed for the argument array, and returns the Java
		/// boolean as is.
		/// </summary>
		[Register ("shouldOverwriteOldSignature", "()Z", "GetShouldOverwriteOldSignatureHandler")]
		public virtual unsafe bool ShouldOverwriteOldSignature ()
		{
			const string __id = "shouldOverwriteOldSignature.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cache for the updateLayout callback delegate.
		/// </summary>
		static Delegate cb_updateLayout;
#pragma warning disable 0169
		static Delegate GetUpdateLayoutHandler ()
		{
			if (cb_updateLayout == null)
				cb_updateLayout = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateLayout);
			return cb_updateLayout;
		}

		/// <summary>
		/// Java-to-managed entry for updateLayout. It only resolves the peer and calls the virtual
		/// method.
		/// </summary>
		static void n_UpdateLayout (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Utils.SignaturePickerDialog __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateLayout ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java dialog to run updateLayout. No values are passed either way.
		/// </summary>
		[Register ("updateLayout", "()V", "GetUpdateLayoutHandler")]
		public virtual unsafe void UpdateLayout ()
		{
			const string __id = "updateLayout.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Hides the base AlertDialog member table with one bound to this Java class. Every id
		/// string above is resolved against this class, so the class path must stay the same as in
		/// the Register attribute.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/utils/SignaturePickerDialog", typeof (global::pdftron.PDF.Tools.Utils.SignaturePickerDialog));

		/// <summary>
		/// JNI handle of the Java class object, read from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class used, together with ThresholdType, to decide whether a call may go
		/// straight to the Java implementation or must be dispatched virtually for a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type bound to this Java class. A runtime type different from it marks a
		/// managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance. transfer states whether the wrapper takes over the
		/// given reference or only borrows it.
		/// </summary>
		protected SignaturePickerDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Builds a new Java dialog from p0, p1 and p2. The base call starts with no handle so that
		/// the Java object can be created here.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;IF)V", "")]
		public unsafe SignaturePickerDialog (global::Android.Content.Context p0, int p1, float p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java-side constructor created this object and is
			// activating its managed peer. Creating a second Java instance here would split the
			// object in two.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			// Passes GetType(), so for a managed subclass the Java class created is the one tied
			// to that subclass rather than the plain dialog class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;IF)V", GetType (), __args);
			// The handle is stored before FinishCreateInstance runs the Java constructor, so
			// callbacks made during construction can reach this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;IF)V", this, __args);
			// Only p0 is a reference that could be collected during the call. The int and float
			// are copied into the argument array by value.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Same creation sequence as the three-argument constructor, with an extra int. The
		/// argument order must match the "(Landroid/content/Context;IIF)V" descriptor.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;IIF)V", "")]
		public unsafe SignaturePickerDialog (global::Android.Content.Context p0, int p1, int p2, float p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;IIF)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;IIF)V", this, __args);
			GC.KeepAlive (p0);
		}
		
		/// <summary>
		/// The third Register value names the invoker type used to wrap Java objects that implement
		/// this interface. Because it extends IOnAnnotStyleChangeListener, an implementer must also
		/// handle the annotation style callbacks, which the invoker forwards as well.
		/// </summary>
		[Register ("com/pdftron/pdf/utils/SignaturePickerDialog$SignaturePickerDialogListener", "", "pdftron.PDF.Tools.Utils.SignaturePickerDialog/ISignaturePickerDialogListenerInvoker")]
		public interface ISignaturePickerDialogListener : global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, IJavaObject, IDisposable
		{
			/// <summary>
			/// The connector includes the invoker type and the Tools assembly, so the handler for
			/// this method is found on the invoker, not on the interface.
			/// </summary>
			[Register ("popupDismissed", "(Lcom/pdftron/pdf/controls/AnnotStyleDialogFragment;)V", "GetPopupDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_Handler:pdftron.PDF.Tools.Utils.SignaturePickerDialog/ISignaturePickerDialogListenerInvoker, Tools")]
			void PopupDismissed (global::pdftron.PDF.Controls.AnnotStyleDialogFragment p0);

			[Register ("signatureDone", "(Z)V", "GetSignatureDone_ZHandler:pdftron.PDF.Tools.Utils.SignaturePickerDialog/ISignaturePickerDialogListenerInvoker, Tools")]
			void SignatureDone (bool p0);

		}


		[global::Android.Runtime.Register ("com/pdftron/pdf/utils/SignaturePickerDialog$SignaturePickerDialogListener", DoNotGenerateAcw=true)]
		internal class ISignaturePickerDialogListenerInvoker : global::Java.Lang.Object, ISignaturePickerDialogListener {
			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object. Method IDs are
			/// looked up against it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the listener interface class, used only to check in Validate that a handle
			/// implements it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the wrapped object's own class rather than the interface class, so threshold
			/// checks see the real implementing type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			
			/// <summary>
			/// Returns the managed peer for a handle, reusing an existing wrapper or building one
			/// through the registered invoker.
			/// </summary>
			public static ISignaturePickerDialogListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ISignaturePickerDialogListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle. A Java object that does not
			/// implement the listener is rejected at once, before any method ID is looked up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.utils.SignaturePickerDialog.SignaturePickerDialogListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference only while it is non-zero and then clears it. A
			/// second Dispose therefore cannot free the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that is valid only for the current JNI
			/// frame. It is promoted to a global reference kept for the wrapper's lifetime, then
			/// the local copy is released.
			/// </summary>
			public ISignaturePickerDialogListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr __ret = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (__ret);
				JNIEnv.DeleteLocalRef (__ret);
			}

			static Delegate cb_popupDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the PopupDismissed callback delegate once and reuses it.
			/// </summary>
			static Delegate GetPopupDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_Handler ()
			{
				if (cb_popupDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ == null)
					cb_popupDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PopupDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_);
				return cb_popupDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_;
			}

			/// <summary>
			/// Converts both incoming handles without taking ownership and calls the managed
			/// implementation of PopupDismissed.
			/// </summary>
			static void n_PopupDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::pdftron.PDF.Controls.AnnotStyleDialogFragment p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AnnotStyleDialogFragment> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.PopupDismissed (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance. Zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_popupDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_;
			/// <summary>
			/// Resolves the method ID on first use against class_ref, then calls popupDismissed on
			/// the wrapped Java object with p0's handle.
			/// </summary>
			public unsafe void PopupDismissed (global::pdftron.PDF.Controls.AnnotStyleDialogFragment p0)
			{
				if (id_popupDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ == IntPtr.Zero)
					id_popupDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_ = JNIEnv.GetMethodID (class_ref, "popupDismissed", "(Lcom/pdftron/pdf/controls/AnnotStyleDialogFragment;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_popupDismissed_Lcom_pdftron_pdf_controls_AnnotStyleDialogFragment_, __args);
			}

			/// <summary>
			/// Cache for the signatureDone callback delegate.
			/// </summary>
			static Delegate cb_signatureDone_Z;
#pragma warning disable 0169
			static Delegate GetSignatureDone_ZHandler ()
			{
				if (cb_signatureDone_Z == null)
					cb_signatureDone_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SignatureDone_Z);
				return cb_signatureDone_Z;
			}

			/// <summary>
			/// Passes the JNI boolean through unchanged to the managed SignatureDone.
			/// </summary>
			static void n_SignatureDone_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SignatureDone (p0);
			}
#pragma warning restore 0169

			IntPtr id_signatureDone_Z;
			/// <summary>
			/// Looks up signatureDone "(Z)V" on first call and reuses the ID on later calls.
			/// </summary>
			public unsafe void SignatureDone (bool p0)
			{
				if (id_signatureDone_Z == IntPtr.Zero)
					id_signatureDone_Z = JNIEnv.GetMethodID (class_ref, "signatureDone", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_signatureDone_Z, __args);
			}

			/// <summary>
			/// Cache for the onChangeAnnotFillColor callback delegate.
			/// </summary>
			static Delegate cb_onChangeAnnotFillColor_I;
#pragma warning disable 0169
			static Delegate GetOnChangeAnnotFillColor_IHandler ()
			{
				if (cb_onChangeAnnotFillColor_I == null)
					cb_onChangeAnnotFillColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnChangeAnnotFillColor_I);
				return cb_onChangeAnnotFillColor_I;
			}

			static void n_OnChangeAnnotFillColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnChangeAnnotFillColor (p0);
			}
#pragma warning restore 0169

			IntPtr id_onChangeAnnotFillColor_I;
			/// <summary>
			/// Forwards the int unchanged to the Java onChangeAnnotFillColor on the wrapped object.
			/// </summary>
			public unsafe void OnChangeAnnotFillColor (int p0)
			{
				if (id_onChangeAnnotFillColor_I == IntPtr.Zero)
					id_onChangeAnnotFillColor_I = JNIEnv.GetMethodID (class_ref, "onChangeAnnotFillColor", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onChangeAnnotFillColor_I, __args);
			}

			static Delegate cb_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_;
#pragma warning disable 0169
			static Delegate GetOnChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_Handler ()
			{
				if (cb_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_ == null)
					cb_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_);
				return cb_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_;
			}

			/// <summary>
			/// Wraps the FontResource handle as borrowed before passing it to the managed
			/// OnChangeAnnotFont.
			/// </summary>
			static void n_OnChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::pdftron.PDF.Model.FontResource p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FontResource> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnChangeAnnotFont (p0);
			}
#pragma warning restore 0169

			IntPtr id_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_;
			/// <summary>
			/// Sends the FontResource handle to Java. The ID is looked up once per invoker
			/// instance.
			/// </summary>
			public unsafe void OnChangeAnnotFont (global::pdftron.PDF.Model.FontResource p0)
			{
				if (id_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_ == IntPtr.Zero)
					id_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_ = JNIEnv.GetMethodID (class_ref, "onChangeAnnotFont", "(Lcom/pdftron/pdf/model/FontResource;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_, __args);
			}

			static Delegate cb_onChangeAnnotIcon_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnChangeAnnotIcon_Ljava_lang_String_Handler ()
			{
				if (cb_onChangeAnnotIcon_Ljava_lang_String_ == null)
					cb_onChangeAnnotIcon_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChangeAnnotIcon_Ljava_lang_String_);
				return cb_onChangeAnnotIcon_Ljava_lang_String_;
			}

			static void n_OnChangeAnnotIcon_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a managed string. The incoming reference stays owned
				// by the Java caller.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnChangeAnnotIcon (p0);
			}
#pragma warning restore 0169

			IntPtr id_onChangeAnnotIcon_Ljava_lang_String_;
			/// <summary>
			/// Builds a Java string from p0 for the call.
			/// </summary>
			public unsafe void OnChangeAnnotIcon (string p0)
			{
				if (id_onChangeAnnotIcon_Ljava_lang_String_ == IntPtr.Zero)
					id_onChangeAnnotIcon_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onChangeAnnotIcon", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_onChangeAnnotIcon_Ljava_lang_String_, __args);
				// The Java string was created only for this call. Deleting its local reference
				// afterwards keeps repeated calls from filling the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static Delegate cb_onChangeAnnotOpacity_FZ;
#pragma warning disable 0169
			static Delegate GetOnChangeAnnotOpacity_FZHandler ()
			{
				if (cb_onChangeAnnotOpacity_FZ == null)
					cb_onChangeAnnotOpacity_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, bool>) n_OnChangeAnnotOpacity_FZ);
				return cb_onChangeAnnotOpacity_FZ;
			}

			/// <summary>
			/// Both values arrive in descriptor order "(FZ)V": the float first, then the boolean.
			/// </summary>
			static void n_OnChangeAnnotOpacity_FZ (IntPtr jnienv, IntPtr native__this, float p0, bool p1)
			{
				global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnChangeAnnotOpacity (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onChangeAnnotOpacity_FZ;
			/// <summary>
			/// The two JValue slots must follow the "(FZ)V" order. Swapping them would pass the
			/// boolean where Java expects the float.
			/// </summary>
			public unsafe void OnChangeAnnotOpacity (float p0, bool p1)
			{
				if (id_onChangeAnnotOpacity_FZ == IntPtr.Zero)
					id_onChangeAnnotOpacity_FZ = JNIEnv.GetMethodID (class_ref, "onChangeAnnotOpacity", "(FZ)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onChangeAnnotOpacity_FZ, __args);
			}

			static Delegate cb_onChangeAnnotStrokeColor_I;
#pragma warning disable 0169
			static Delegate GetOnChangeAnnotStrokeColor_IHandler ()
			{
				if (cb_onChangeAnnotStrokeColor_I == null)
					cb_onChangeAnnotStrokeColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnChangeAnnotStrokeColor_I);
				return cb_onChangeAnnotStrokeColor_I;
			}

			static void n_OnChangeAnnotStrokeColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnChangeAnnotStrokeColor (p0);
			}
#pragma warning restore 0169

			IntPtr id_onChangeAnnotStrokeColor_I;
			/// <summary>
			/// Forwards the stroke color int with a cached method ID, in the same way as
			/// OnChangeAnnotFillColor.
			/// </summary>
			public unsafe void OnChangeAnnotStrokeColor (int p0)
			{
				if (id_onChangeAnnotStrokeColor_I == IntPtr.Zero)
					id_onChangeAnnotStrokeColor_I = JNIEnv.GetMethodID (class_ref, "onChangeAnnotStrokeColor", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onChangeAnnotStrokeColor_I, __args);
			}

			static Delegate cb_onChangeAnnotTextColor_I;
#pragma warning disable 0169
			static Delegate GetOnChangeAnnotTextColor_IHandler ()
			{
				if (cb_onChangeAnnotTextColor_I == null)
					cb_onChangeAnnotTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnChangeAnnotTextColor_I);
				return cb_onChangeAnnotTextColor_I;
			}

			static void n_OnChangeAnnotTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnChangeAnnotTextColor (p0);
			}
#pragma warning restore 0169

			IntPtr id_onChangeAnnotTextColor_I;
			/// <summary>
			/// Forwards the text color int to the Java onChangeAnnotTextColor.
			/// </summary>
			public unsafe void OnChangeAnnotTextColor (int p0)
			{
				if (id_onChangeAnnotTextColor_I == IntPtr.Zero)
					id_onChangeAnnotTextColor_I = JNIEnv.GetMethodID (class_ref, "onChangeAnnotTextColor", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onChangeAnnotTextColor_I, __args);
			}

			static Delegate cb_onChangeAnnotTextSize_FZ;
#pragma warning disable 0169
			static Delegate GetOnChangeAnnotTextSize_FZHandler ()
			{
				if (cb_onChangeAnnotTextSize_FZ == null)
					cb_onChangeAnnotTextSize_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, bool>) n_OnChangeAnnotTextSize_FZ);
				return cb_onChangeAnnotTextSize_FZ;
			}

			static void n_OnChangeAnnotTextSize_FZ (IntPtr jnienv, IntPtr native__this, float p0, bool p1)
			{
				global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnChangeAnnotTextSize (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onChangeAnnotTextSize_FZ;
			/// <summary>
			/// Same float-then-boolean argument layout as OnChangeAnnotOpacity, sent to
			/// onChangeAnnotTextSize.
			/// </summary>
			public unsafe void OnChangeAnnotTextSize (float p0, bool p1)
			{
				if (id_onChangeAnnotTextSize_FZ == IntPtr.Zero)
					id_onChangeAnnotTextSize_FZ = JNIEnv.GetMethodID (class_ref, "onChangeAnnotTextSize", "(FZ)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onChangeAnnotTextSize_FZ, __args);
			}

			static Delegate cb_onChangeAnnotThickness_FZ;
#pragma warning disable 0169
			static Delegate GetOnChangeAnnotThickness_FZHandler ()
			{
				if (cb_onChangeAnnotThickness_FZ == null)
					cb_onChangeAnnotThickness_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, bool>) n_OnChangeAnnotThickness_FZ);
				return cb_onChangeAnnotThickness_FZ;
			}

			static void n_OnChangeAnnotThickness_FZ (IntPtr jnienv, IntPtr native__this, float p0, bool p1)
			{
				global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnChangeAnnotThickness (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onChangeAnnotThickness_FZ;
			/// <summary>
			/// Sends the float and boolean to onChangeAnnotThickness in descriptor order.
			/// </summary>
			public unsafe void OnChangeAnnotThickness (float p0, bool p1)
			{
				if (id_onChangeAnnotThickness_FZ == IntPtr.Zero)
					id_onChangeAnnotThickness_FZ = JNIEnv.GetMethodID (class_ref, "onChangeAnnotThickness", "(FZ)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onChangeAnnotThickness_FZ, __args);
			}

			static Delegate cb_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_;
#pragma warning disable 0169
			static Delegate GetOnChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_Handler ()
			{
				if (cb_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_ == null)
					cb_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_);
				return cb_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_;
			}

			/// <summary>
			/// Wraps the RulerItem handle as borrowed and passes it to the managed handler.
			/// </summary>
			static void n_OnChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::pdftron.PDF.Model.RulerItem p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.RulerItem> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnChangeRulerProperty (p0);
			}
#pragma warning restore 0169

			IntPtr id_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_;
			/// <summary>
			/// Passes the RulerItem handle to the Java onChangeRulerProperty. Its method ID is
			/// cached like the others.
			/// </summary>
			public unsafe void OnChangeRulerProperty (global::pdftron.PDF.Model.RulerItem p0)
			{
				if (id_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_ == IntPtr.Zero)
					id_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_ = JNIEnv.GetMethodID (class_ref, "onChangeRulerProperty", "(Lcom/pdftron/pdf/model/RulerItem;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_, __args);
			}

			/// <summary>
			/// Member table for the listener interface's Java type. java_class_ref and Validate use
			/// it to read the interface class handle.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/utils/SignaturePickerDialog$SignaturePickerDialogListener", typeof (global::pdftron.PDF.Tools.Utils.SignaturePickerDialog.ISignaturePickerDialogListenerInvoker));
		}
	}
}
