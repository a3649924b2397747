/*
 * Wraps a Java signature-creation dialog fragment so managed code can create it, call its toolbar
 * and listener methods, and subscribe to its callbacks as .NET events. Each managed call packs its
 * arguments into JNI values and invokes the Java method of the same signature through the shared
 * _members table. Each virtual method has a static entry point that Java can call back into, which
 * finds the managed peer and runs the managed override. The three events all share one listener
 * implementor, created on the first subscription and registered through
 * SetOnCreateSignatureListener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Dialog
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='CreateSignatureFragment']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/dialog/CreateSignatureFragment", DoNotGenerateAcw=true)]
	public class CreateSignatureFragment : global::AndroidX.Fragment.App.Fragment {
		/// <summary>
		/// Binds this managed type to its Java class once per process; every method below looks up
		/// its Java member through this table by the signature string it passes.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/CreateSignatureFragment", typeof (CreateSignatureFragment));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared member table rather than stored
		/// separately.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java handle to the base object so it can tell this exact class
		/// apart from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; the transfer value decides whether this wrapper takes
		/// over the JNI reference or leaves it with the caller.
		/// </summary>
		protected CreateSignatureFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='CreateSignatureFragment']/constructor[@name='CreateSignatureFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CreateSignatureFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so creating
			// a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// Creation runs in two phases around SetHandle, so the wrapper owns the new reference
			// before the Java constructor finishes.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='CreateSignatureFragment']/method[@name='newInstance' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='float']]"
		[Register ("newInstance", "(IF)Lcom/pdftron/pdf/dialog/CreateSignatureFragment;", "")]
		public static unsafe global::pdftron.PDF.Dialog.CreateSignatureFragment NewInstance (int p0, float p1)
		{
			// Both arguments go on the stack in the order of the Java signature (int, then float);
			// reordering them would break the "(IF)" match.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(IF)Lcom/pdftron/pdf/dialog/CreateSignatureFragment;", __args);
			// Takes ownership of the returned local reference and returns the managed peer for it.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.CreateSignatureFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='CreateSignatureFragment']/method[@name='resetToolbar' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("resetToolbar", "(Landroid/content/Context;)V", "GetResetToolbar_Landroid_content_Context_Handler")]
		public virtual unsafe void ResetToolbar (global::Android.Content.Context? p0)
		{
			// The name and signature string selects the Java overload, so it must match the
			// Register attribute above exactly.
			const string __id = "resetToolbar.(Landroid/content/Context;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the argument's wrapper reachable until the Java call returns, so its
				// handle cannot be released while Java is still reading it.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback, built once on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_resetToolbar_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ResetToolbar; the runtime calls it by name, which is
		/// why the unused-member warning is turned off.
		/// </summary>
		static Delegate GetResetToolbar_Landroid_content_Context_Handler ()
		{
			if (cb_resetToolbar_Landroid_content_Context_ == null)
				cb_resetToolbar_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ResetToolbar_Landroid_content_Context_);
			return cb_resetToolbar_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point when Java calls resetToolbar: it wraps both handles without taking
		/// ownership, since Java still owns them, then dispatches to the virtual method so managed
		/// overrides run.
		/// </summary>
		static void n_ResetToolbar_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Dialog.CreateSignatureFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResetToolbar (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='CreateSignatureFragment']/method[@name='setOnCreateSignatureListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.interfaces.OnCreateSignatureListener']]"
		[Register ("setOnCreateSignatureListener", "(Lcom/pdftron/pdf/interfaces/OnCreateSignatureListener;)V", "GetSetOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_Handler")]
		public virtual unsafe void SetOnCreateSignatureListener (global::pdftron.PDF.Interfaces.IOnCreateSignatureListener? p0)
		{
			// Passing null here sends a Java null, which the event remove accessors below use to
			// detach the listener.
			const string __id = "setOnCreateSignatureListener.(Lcom/pdftron/pdf/interfaces/OnCreateSignatureListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for setOnCreateSignatureListener, filled lazily by the handler
		/// getter below.
		/// </summary>
		static Delegate cb_setOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_;
#pragma warning disable 0169
		static Delegate GetSetOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_Handler ()
		{
			if (cb_setOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_ == null)
				cb_setOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_);
			return cb_setOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_;
		}

		/// <summary>
		/// Wraps the incoming listener handle as the managed interface type without taking
		/// ownership, then calls the virtual setter.
		/// </summary>
		static void n_SetOnCreateSignatureListener_Lcom_pdftron_pdf_interfaces_OnCreateSignatureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Dialog.CreateSignatureFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnCreateSignatureListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.dialog']/class[@name='CreateSignatureFragment']/method[@name='setToolbar' and count(parameter)=1 and parameter[1][@type='android.support.v7.widget.Toolbar']]"
		[Register ("setToolbar", "(Landroidx/appcompat/widget/Toolbar;)V", "GetSetToolbar_Landroid_support_v7_widget_Toolbar_Handler")]
		public virtual unsafe void SetToolbar (global::AndroidX.AppCompat.Widget.Toolbar? p0)
		{
			// The signature names the AndroidX Toolbar, while the handler and field names keep an
			// older form; only this string and the Register signature decide which Java method is
			// called.
			const string __id = "setToolbar.(Landroidx/appcompat/widget/Toolbar;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for setToolbar, created once and reused.
		/// </summary>
		static Delegate cb_setToolbar_Landroid_support_v7_widget_Toolbar_;
#pragma warning disable 0169
		static Delegate GetSetToolbar_Landroid_support_v7_widget_Toolbar_Handler ()
		{
			if (cb_setToolbar_Landroid_support_v7_widget_Toolbar_ == null)
				cb_setToolbar_Landroid_support_v7_widget_Toolbar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetToolbar_Landroid_support_v7_widget_Toolbar_);
			return cb_setToolbar_Landroid_support_v7_widget_Toolbar_;
		}

		/// <summary>
		/// Java-side entry for setToolbar; a null Java toolbar arrives here as a null managed
		/// argument.
		/// </summary>
		static void n_SetToolbar_Landroid_support_v7_widget_Toolbar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Dialog.CreateSignatureFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::AndroidX.AppCompat.Widget.Toolbar> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetToolbar (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the one listener implementor shared by all three events; because the reference is
		/// weak, a collected implementor is rebuilt on the next add.
		/// </summary>
		WeakReference? weak_implementor_SetOnCreateSignatureListener;

		/// <summary>
		/// Adding a handler creates or reuses the shared implementor, registers it through
		/// SetOnCreateSignatureListener, then attaches this delegate.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Interfaces.AnnotStyleDialogFragmentDismissedEventArgs> AnnotStyleDialogFragmentDismissed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor>(
					ref weak_implementor_SetOnCreateSignatureListener,
					__CreateIOnCreateSignatureListenerImplementor,
					SetOnCreateSignatureListener,
					__h => __h.OnAnnotStyleDialogFragmentDismissedHandler += value);
			}
			// After the delegate is removed, the listener is cleared on the Java side only once
			// the implementor reports no handlers left on any of its three callbacks.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor>(
					ref weak_implementor_SetOnCreateSignatureListener,
					global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor.__IsEmpty,
					__v => SetOnCreateSignatureListener (null),
					__h => __h.OnAnnotStyleDialogFragmentDismissedHandler -= value);
			}
		}

		/// <summary>
		/// Fed by the same implementor as the other two events, so subscribing here also installs
		/// the listener that delivers AnnotStyleDialogFragmentDismissed and SignatureFromImage.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Interfaces.SignatureCreatedEventArgs> SignatureCreated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor>(
					ref weak_implementor_SetOnCreateSignatureListener,
					__CreateIOnCreateSignatureListenerImplementor,
					SetOnCreateSignatureListener,
					__h => __h.OnSignatureCreatedHandler += value);
			}
			// Removing the last SignatureCreated handler keeps the listener in place while the
			// other events still have subscribers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor>(
					ref weak_implementor_SetOnCreateSignatureListener,
					global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor.__IsEmpty,
					__v => SetOnCreateSignatureListener (null),
					__h => __h.OnSignatureCreatedHandler -= value);
			}
		}

		/// <summary>
		/// Uses the same add and remove pattern as the two events above, attached to the
		/// image-signature callback.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Interfaces.SignatureFromImageEventArgs> SignatureFromImage {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor>(
					ref weak_implementor_SetOnCreateSignatureListener,
					__CreateIOnCreateSignatureListenerImplementor,
					SetOnCreateSignatureListener,
					__h => __h.OnSignatureFromImageHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Interfaces.IOnCreateSignatureListener, global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor>(
					ref weak_implementor_SetOnCreateSignatureListener,
					global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor.__IsEmpty,
					__v => SetOnCreateSignatureListener (null),
					__h => __h.OnSignatureFromImageHandler -= value);
			}
		}

		/// <summary>
		/// Factory handed to the event helper; it passes this fragment to the implementor, which
		/// receives the Java callbacks for it.
		/// </summary>
		global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor __CreateIOnCreateSignatureListenerImplementor ()
		{
			return new global::pdftron.PDF.Interfaces.IOnCreateSignatureListenerImplementor (this);
		}
	}
}
