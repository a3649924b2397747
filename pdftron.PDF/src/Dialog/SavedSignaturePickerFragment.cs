/*
 * Binds the Java fragment class for picking saved signatures, exposing its constructor, the static
 * newInstance factory, and three instance methods that take a context, a listener or two toolbars.
 * Each method turns its arguments into JNI handles and invokes the Java method by signature
 * through the shared _members. A static n_ callback and a cached delegate let Java reach managed
 * overrides. The two C# events share one listener implementor, held through a weak reference and
 * registered through setOnSavedSignatureListener; removing the last handler passes null to clear
 * the Java listener.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JNI = Android.Runtime.JNIEnv;

namespace pdftron.PDF.Dialog {
	[global::Android.Runtime.Register ("com/pdftron/pdf/dialog/SavedSignaturePickerFragment", DoNotGenerateAcw=true)]
	public partial class SavedSignaturePickerFragment : global::AndroidX.Fragment.App.Fragment {
		/// <summary>
		/// Connector delegates, each built on first request by its Get…Handler method and reused
		/// afterwards.
		/// </summary>
		static Delegate? cb_resetToolbar_Landroid_content_Context_;
		static Delegate? cb_setOnSavedSignatureListener_Lcom_pdftron_pdf_interfaces_OnSavedSignatureListener_;
		static Delegate? cb_setToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_;

		/// <summary>
		/// Holds the Java class and method lookups that every constructor, static and instance call
		/// below goes through.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/SavedSignaturePickerFragment", typeof (SavedSignaturePickerFragment));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java object; transfer says whether this peer now owns the reference.
		/// </summary>
		protected SavedSignaturePickerFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a Java object through its no-argument constructor. If a Java instance is already
		/// attached, it returns at once so no second object is made.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe SavedSignaturePickerFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The instance is built in two steps with the handle set between them, so the managed
			// peer is bound before FinishCreateInstance completes construction. Passing GetType()
			// lets a managed subclass be created as its own type.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("newInstance", "()Lcom/pdftron/pdf/dialog/SavedSignaturePickerFragment;", "")]
		public static unsafe global::pdftron.PDF.Dialog.SavedSignaturePickerFragment NewInstance ()
		{
			try {
				// Calls the static Java factory; GetObject finds or creates the managed wrapper
				// and takes ownership of the returned local reference.
				JniObjectReference o = _members.StaticMethods.InvokeObjectMethod ("newInstance.()Lcom/pdftron/pdf/dialog/SavedSignaturePickerFragment;", null);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SavedSignaturePickerFragment> (o.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetResetToolbar_Landroid_content_Context_Handler ()
		{
			if (cb_resetToolbar_Landroid_content_Context_ == null)
				cb_resetToolbar_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ResetToolbar_Landroid_content_Context_);
			return cb_resetToolbar_Landroid_content_Context_;
		}

		/// <summary>
		/// Java enters here when resetToolbar runs on a managed subclass. The context is wrapped
		/// without taking ownership, since Java still holds that reference.
		/// </summary>
		static void n_ResetToolbar_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SavedSignaturePickerFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResetToolbar (p0);
		}

		[Register ("resetToolbar", "(Landroid/content/Context;)V", "GetResetToolbar_Landroid_content_Context_Handler")]
		public virtual unsafe void ResetToolbar (global::Android.Content.Context? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("resetToolbar.(Landroid/content/Context;)V", this, __args);
				// Keeps the context wrapper alive until the Java call has returned.
				GC.KeepAlive (p0);
			} finally {
			}
		}

		static Delegate GetSetOnSavedSignatureListener_Lcom_pdftron_pdf_interfaces_OnSavedSignatureListener_Handler ()
		{
			if (cb_setOnSavedSignatureListener_Lcom_pdftron_pdf_interfaces_OnSavedSignatureListener_ == null)
				cb_setOnSavedSignatureListener_Lcom_pdftron_pdf_interfaces_OnSavedSignatureListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSavedSignatureListener_Lcom_pdftron_pdf_interfaces_OnSavedSignatureListener_);
			return cb_setOnSavedSignatureListener_Lcom_pdftron_pdf_interfaces_OnSavedSignatureListener_;
		}

		/// <summary>
		/// The listener handle from Java is turned into a managed IOnSavedSignatureListener,
		/// without ownership, before the override is called.
		/// </summary>
		static void n_SetOnSavedSignatureListener_Lcom_pdftron_pdf_interfaces_OnSavedSignatureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SavedSignaturePickerFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Interfaces.IOnSavedSignatureListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnSavedSignatureListener (p0);
		}

		[Register ("setOnSavedSignatureListener", "(Lcom/pdftron/pdf/interfaces/OnSavedSignatureListener;)V", "GetSetOnSavedSignatureListener_Lcom_pdftron_pdf_interfaces_OnSavedSignatureListener_Handler")]
		public virtual unsafe void SetOnSavedSignatureListener (global::pdftron.PDF.Interfaces.IOnSavedSignatureListener? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object is needed to read the handle, so any non-null
				// listener passed here must derive from Java.Lang.Object or the cast throws.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnSavedSignatureListener.(Lcom/pdftron/pdf/interfaces/OnSavedSignatureListener;)V", this, __args);
				GC.KeepAlive (p0);
			} finally {
			}
		}

		static Delegate GetSetToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_Handler ()
		{
			if (cb_setToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_ == null)
				cb_setToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_);
			return cb_setToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_;
		}

		/// <summary>
		/// Both toolbars are wrapped without taking ownership and passed to the override in the
		/// same order as the Java signature.
		/// </summary>
		static void n_SetToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SavedSignaturePickerFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::AndroidX.AppCompat.Widget.Toolbar> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::AndroidX.AppCompat.Widget.Toolbar> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetToolbars (p0, p1);
		}

		[Register ("setToolbars", "(Landroidx/appcompat/widget/Toolbar;Landroidx/appcompat/widget/Toolbar;)V", "GetSetToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_Handler")]
		public virtual unsafe void SetToolbars (global::AndroidX.AppCompat.Widget.Toolbar? p0, global::AndroidX.AppCompat.Widget.Toolbar? p1)
		{
			try {
				// There is one argument slot per toolbar, filled in signature order; either one
				// may be a zero handle for null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setToolbars.(Landroidx/appcompat/widget/Toolbar;Landroidx/appcompat/widget/Toolbar;)V", this, __args);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			} finally {
			}
		}

		#pragma warning disable 0649
		/// <summary>
		/// Weak reference to the single listener implementor shared by both events; it stays null
		/// until the first handler is added.
		/// </summary>
		WeakReference? weak_implementor_SetOnSavedSignatureListener;
		#pragma warning restore 0649

		/// <summary>
		/// Adding a handler reuses the implementor from the weak reference or makes one with
		/// __CreateIOnSavedSignatureListenerImplementor. The implementor is registered with Java
		/// through SetOnSavedSignatureListener, and the handler is attached to its create-signature
		/// delegate.
		/// </summary>
		public event global::System.EventHandler CreateSignatureClicked {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Interfaces.IOnSavedSignatureListener, global::pdftron.PDF.Interfaces.IOnSavedSignatureListenerImplementor>(
						ref weak_implementor_SetOnSavedSignatureListener,
						__CreateIOnSavedSignatureListenerImplementor,
						SetOnSavedSignatureListener,
						__h => __h.OnCreateSignatureClickedHandler += value);
			}
			// Detaches the handler; when __IsEmpty reports that the implementor holds no handlers,
			// the Java listener is cleared by passing null.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Interfaces.IOnSavedSignatureListener, global::pdftron.PDF.Interfaces.IOnSavedSignatureListenerImplementor>(
						ref weak_implementor_SetOnSavedSignatureListener,
						global::pdftron.PDF.Interfaces.IOnSavedSignatureListenerImplementor.__IsEmpty,
						__v => SetOnSavedSignatureListener (null),
						__h => __h.OnCreateSignatureClickedHandler -= value);
			}
		}

		/// <summary>
		/// Uses the same implementor and weak reference as CreateSignatureClicked, so handlers of
		/// both events go through one Java listener.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Interfaces.SignatureSelectedEventArgs> SignatureSelected {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Interfaces.IOnSavedSignatureListener, global::pdftron.PDF.Interfaces.IOnSavedSignatureListenerImplementor>(
						ref weak_implementor_SetOnSavedSignatureListener,
						__CreateIOnSavedSignatureListenerImplementor,
						SetOnSavedSignatureListener,
						__h => __h.OnSignatureSelectedHandler += value);
			}
			// Same removal rule as above: the Java listener is cleared only when __IsEmpty reports
			// no handlers left on the implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Interfaces.IOnSavedSignatureListener, global::pdftron.PDF.Interfaces.IOnSavedSignatureListenerImplementor>(
						ref weak_implementor_SetOnSavedSignatureListener,
						global::pdftron.PDF.Interfaces.IOnSavedSignatureListenerImplementor.__IsEmpty,
						__v => SetOnSavedSignatureListener (null),
						__h => __h.OnSignatureSelectedHandler -= value);
			}
		}

		/// <summary>
		/// Factory that EventHelper calls when no live implementor is held; this fragment is passed
		/// to the implementor's constructor.
		/// </summary>
		global::pdftron.PDF.Interfaces.IOnSavedSignatureListenerImplementor __CreateIOnSavedSignatureListenerImplementor () {
			return new global::pdftron.PDF.Interfaces.IOnSavedSignatureListenerImplementor (this);
		}
	}
}
