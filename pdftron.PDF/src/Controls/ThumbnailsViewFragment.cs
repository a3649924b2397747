/*
 * Wraps a Java thumbnails dialog fragment for managed code and lets managed subclasses override
 * its methods. Calls from C# look up the Java method by name and signature in a shared peer-member
 * table and invoke it on the wrapped Java object. Calls from Java into an overridden method arrive
 * at a static n_ entry point, found through the handler named in the Register attribute; it
 * resolves the managed peer and calls the virtual C# method. Three Java listener interfaces are
 * mirrored as C# interfaces, each with an invoker that wraps a Java-side implementation and an
 * implementor that turns Java callbacks into C# events. Each event keeps its implementor behind a
 * weak reference and installs it through the matching listener setter, so the first added handler
 * registers a listener and removing the last one clears it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls {
	/// <summary>
	/// ThumbnailsViewFragment is the Fragment based implementation to enable users to
	/// view page thumbnails and provides tools to manage document pages.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/controls/ThumbnailsViewFragment", DoNotGenerateAcw=true)]
	public class ThumbnailsViewFragment : global::AndroidX.Fragment.App.DialogFragment {

		/// <summary>
		/// Cached native-callback delegates, one per overridable Java method. Each stays null until
		/// its Get...Handler method is first asked for it, and is then reused for the life of the
		/// process.
		/// </summary>
		static Delegate cb_addDocPages;

		static Delegate cb_onPageMoved_II;

		/// <summary>
		/// The callback stored here receives the Java list as a raw handle and wraps it as an IList
		/// of Integer before calling the managed override.
		/// </summary>
		static Delegate cb_onPagesAdded_Ljava_util_List_;

		static Delegate cb_setItemChecked_I;

		static Delegate cb_setOnExportThumbnailsListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnExportThumbnailsListener_;

		static Delegate cb_setOnThumbnailsEditAttemptWhileReadOnlyListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsEditAttemptWhileReadOnlyListener_;

		static Delegate cb_setOnThumbnailsViewDialogDismissListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsViewDialogDismissListener_;

		/// <summary>
		/// Unlike the other callbacks this one is a Func, because the Java method returns the
		/// fragment and the entry point must hand a JNI handle back to Java.
		/// </summary>
		static Delegate cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;

		static Delegate cb_setTitle_Ljava_lang_String_;

		static Delegate cb_updateSpanCount_I;

		static Delegate cb_updateUndoRedoIcons;

		/// <summary>
		/// Weak references to the event implementors, one per listener event. Add and remove reuse
		/// the implementor while it is still alive, and create a fresh one once it has been
		/// collected.
		/// </summary>
		WeakReference weak_implementor_SetOnExportThumbnailsListener;

		WeakReference weak_implementor_SetOnThumbnailsEditAttemptWhileReadOnlyListener;

		WeakReference weak_implementor_SetOnThumbnailsViewDialogDismissListener;

		
		/// <summary>
		/// Peer-member table for the Java class. It resolves and caches method IDs under keys of
		/// the form "name.signature", which is why every call below passes such a string.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/ThumbnailsViewFragment", typeof (ThumbnailsViewFragment));

		/// <summary>
		/// Together with ThresholdType this tells the runtime which Java class and managed type
		/// this wrapper stands for. That lets it choose between a virtual and a non-virtual Java
		/// call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type the peer table was built for. For an instance of a managed
		/// subclass, GetType() differs from this value, and the runtime uses that difference to
		/// detect a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global JNI handle of the Java class, taken from the peer table, so no local reference
		/// has to be created or released here.
		/// </summary>
		internal 
			static IntPtr 
			class_ref {
			
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table lets the base class and the invocation helpers use the same
		/// method-ID cache as this class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value
		/// decides whether the new wrapper takes over the passed reference or leaves it with the
		/// caller.
		/// </summary>
		protected ThumbnailsViewFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/constructor[@name='ThumbnailsViewFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ThumbnailsViewFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance is already bound to this object, for example
			// when the Java side created it and the managed peer is being activated. Creating a
			// second Java object would then be wrong, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() rather than this class lets a managed subclass create an instance
			// of its own Java wrapper class instead of the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new local reference is handed to the wrapper, which converts and owns it from
			// here on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Running the Java constructor only after the handle is bound means that any
			// overridden method called by the Java constructor can already find its managed peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='addDocPages' and count(parameter)=0]"
		[Register ("addDocPages", "()V", "GetAddDocPagesHandler")]
		public virtual unsafe void AddDocPages ()
		{
			// InvokeVirtualVoidMethod compares the runtime type with the declaring type. For a
			// plain wrapper it calls the Java method virtually. For a managed subclass it calls
			// this class's Java implementation non-virtually, so an override that calls base does
			// not loop back into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("addDocPages.()V", this, null);
		}
		/// <summary>
		/// Named in the Register attribute above. The runtime asks for this delegate when it binds
		/// the Java method to managed code for a subclass that overrides AddDocPages.
		/// </summary>
		static Delegate GetAddDocPagesHandler ()
		{
			// The delegate is wrapped by JNINativeWrapper.CreateDelegate, which routes exceptions
			// thrown inside the managed override through the runtime's exception handling instead
			// of letting them cross into Java unhandled.
			if (cb_addDocPages == null)
				cb_addDocPages = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddDocPages);
			return cb_addDocPages;
		}

		/// <summary>
		/// Entry point Java calls when the method is overridden in managed code. jnienv is the
		/// calling thread's JNI environment, and native__this is the Java fragment.
		/// </summary>
		static void n_AddDocPages (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller's frame. The
			// lookup returns the existing managed peer rather than taking ownership of the handle.
			global::pdftron.PDF.Controls.ThumbnailsViewFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddDocPages ();
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='newInstance' and count(parameter)=0]"
		[Register ("newInstance", "()Lcom/pdftron/pdf/controls/ThumbnailsViewFragment;", "")]
		public static unsafe global::pdftron.PDF.Controls.ThumbnailsViewFragment NewInstance ()
		{
			// The key must match the Java method's name and JNI signature exactly, or the lookup
			// in the peer table fails at run time.
			const string __id = "newInstance.()Lcom/pdftron/pdf/controls/ThumbnailsViewFragment;";
		
			// A static call with no arguments. The result is a local reference to the new Java
			// fragment.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// TransferLocalRef lets the wrapper take the local reference and release it, so the
			// caller gets a managed object without leaking a JNI reference.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='newInstance' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("newInstance", "(Z)Lcom/pdftron/pdf/controls/ThumbnailsViewFragment;", "")]
		public static unsafe global::pdftron.PDF.Controls.ThumbnailsViewFragment NewInstance (bool p0)
		{
			const string __id = "newInstance.(Z)Lcom/pdftron/pdf/controls/ThumbnailsViewFragment;";
		
			// Arguments are built on the stack because they are needed only for the duration of
			// the JNI call that follows.
			var __args = stackalloc JniArgumentValue [1];
			// The bool goes to Java as a jboolean, matching the Z in the signature.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='newInstance' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[Register ("newInstance", "(ZZ)Lcom/pdftron/pdf/controls/ThumbnailsViewFragment;", "")]
		public static unsafe global::pdftron.PDF.Controls.ThumbnailsViewFragment NewInstance (bool p0, bool p1)
		{
			const string __id = "newInstance.(ZZ)Lcom/pdftron/pdf/controls/ThumbnailsViewFragment;";
		
			var __args = stackalloc JniArgumentValue [2];
			// Argument order has to follow the signature (ZZ): p0 fills the first slot and p1 the
			// second.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='onPageMoved' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onPageMoved", "(II)V", "GetOnPageMoved_IIHandler")]
		public virtual unsafe void OnPageMoved (int p0, int p1)
		{
			// The two ints go to Java unchanged and in the order given, p0 then p1, as the (II)
			// signature expects.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPageMoved.(II)V", this, __args);
		}
		static Delegate GetOnPageMoved_IIHandler ()
		{
			if (cb_onPageMoved_II == null)
				cb_onPageMoved_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnPageMoved_II);
			return cb_onPageMoved_II;
		}

		/// <summary>
		/// Receives the two ints straight from Java, with no conversion needed, and forwards them
		/// to the possibly overridden managed method.
		/// </summary>
		static void n_OnPageMoved_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::pdftron.PDF.Controls.ThumbnailsViewFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPageMoved (p0, p1);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='onPagesAdded' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[Register ("onPagesAdded", "(Ljava/util/List;)V", "GetOnPagesAdded_Ljava_util_List_Handler")]
		public virtual unsafe void OnPagesAdded (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? p0)
		{
			// Converts the managed list into a local reference to a Java list so it can be passed
			// as a java.util.List argument.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			// The try/finally ensures the local reference is deleted even if the Java call throws,
			// so repeated calls do not use up the JNI local reference table.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPagesAdded.(Ljava/util/List;)V", this, __args);
			} finally {
				// Keeps the managed list reachable until the Java call has finished, because the
				// native handle was derived from it.
				global::System.GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate GetOnPagesAdded_Ljava_util_List_Handler ()
		{
			if (cb_onPagesAdded_Ljava_util_List_ == null)
				cb_onPagesAdded_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPagesAdded_Ljava_util_List_);
			return cb_onPagesAdded_Ljava_util_List_;
		}

		static void n_OnPagesAdded_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.ThumbnailsViewFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list without taking ownership, since the reference belongs
			// to the Java caller.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer>? p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPagesAdded (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='setItemChecked' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setItemChecked", "(I)V", "GetSetItemChecked_IHandler")]
		public virtual unsafe void SetItemChecked (int p0)
		{
			// The int is passed through unchanged, with no range check on the managed side.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setItemChecked.(I)V", this, __args);
		}
		static Delegate GetSetItemChecked_IHandler ()
		{
			if (cb_setItemChecked_I == null)
				cb_setItemChecked_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetItemChecked_I);
			return cb_setItemChecked_I;
		}

		/// <summary>
		/// Forwards the int from Java to the possibly overridden managed method.
		/// </summary>
		static void n_SetItemChecked_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.ThumbnailsViewFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetItemChecked (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='setOnExportThumbnailsListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.ThumbnailsViewFragment.OnExportThumbnailsListener']]"
		[Register ("setOnExportThumbnailsListener", "(Lcom/pdftron/pdf/controls/ThumbnailsViewFragment$OnExportThumbnailsListener;)V", "GetSetOnExportThumbnailsListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnExportThumbnailsListener_Handler")]
		public virtual unsafe void SetOnExportThumbnailsListener (global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener? p0)
		{
			var __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as a null Java reference. Any other value is cast to
			// Java.Lang.Object, so an implementation of the interface that does not derive from it
			// throws InvalidCastException here.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnExportThumbnailsListener.(Lcom/pdftron/pdf/controls/ThumbnailsViewFragment$OnExportThumbnailsListener;)V", this, __args);
			// Keeps the listener's managed wrapper alive until Java has received its handle.
			GC.KeepAlive (p0);
		}
		static Delegate GetSetOnExportThumbnailsListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnExportThumbnailsListener_Handler ()
		{
			if (cb_setOnExportThumbnailsListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnExportThumbnailsListener_ == null)
				cb_setOnExportThumbnailsListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnExportThumbnailsListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnExportThumbnailsListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnExportThumbnailsListener_);
			return cb_setOnExportThumbnailsListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnExportThumbnailsListener_;
		}

		/// <summary>
		/// Entry point for a managed override of the setter that is called from Java.
		/// </summary>
		static void n_SetOnExportThumbnailsListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnExportThumbnailsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.ThumbnailsViewFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject for the interface type returns the existing managed peer when there is
			// one. Otherwise it wraps the Java listener in the invoker named by the interface's
			// Register attribute.
			global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener? p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnExportThumbnailsListener (p0);
		}
		/// <summary>
		/// C# event form of the export listener. Handlers are kept on one implementor object that
		/// is registered with the fragment through SetOnExportThumbnailsListener.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.ThumbnailsViewFragment.ExportThumbnailsEventArgs>? ExportThumbnails {
			add {
				// If the weakly held implementor is still alive it is reused. Otherwise the
				// factory creates one and the setter registers it, and then the last lambda
				// appends this handler to its delegate.
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListenerImplementor> (
						ref weak_implementor_SetOnExportThumbnailsListener,
						__CreateIOnExportThumbnailsListenerImplementor,
						SetOnExportThumbnailsListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removes the handler first. If __IsEmpty then reports no handlers left, the
				// listener is cleared by calling the setter with null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListenerImplementor> (
						ref weak_implementor_SetOnExportThumbnailsListener,
						global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListenerImplementor.__IsEmpty,
						__v => SetOnExportThumbnailsListener (null),
						__h => __h.Handler -= value);
			}
		}
		/// <summary>
		/// Factory for the event path. Passing this makes the fragment the sender seen by every
		/// event handler.
		/// </summary>
		global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListenerImplementor __CreateIOnExportThumbnailsListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListenerImplementor (this);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='setOnThumbnailsEditAttemptWhileReadOnlyListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.ThumbnailsViewFragment.OnThumbnailsEditAttemptWhileReadOnlyListener']]"
		[Register ("setOnThumbnailsEditAttemptWhileReadOnlyListener", "(Lcom/pdftron/pdf/controls/ThumbnailsViewFragment$OnThumbnailsEditAttemptWhileReadOnlyListener;)V", "GetSetOnThumbnailsEditAttemptWhileReadOnlyListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsEditAttemptWhileReadOnlyListener_Handler")]
		public virtual unsafe void SetOnThumbnailsEditAttemptWhileReadOnlyListener (global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener? p0)
		{
			// Passes the read-only-edit listener to Java, or a null reference when p0 is null, and
			// then keeps its wrapper alive until the call returns.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnThumbnailsEditAttemptWhileReadOnlyListener.(Lcom/pdftron/pdf/controls/ThumbnailsViewFragment$OnThumbnailsEditAttemptWhileReadOnlyListener;)V", this, __args);
			GC.KeepAlive (p0);
		}
		static Delegate GetSetOnThumbnailsEditAttemptWhileReadOnlyListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsEditAttemptWhileReadOnlyListener_Handler ()
		{
			if (cb_setOnThumbnailsEditAttemptWhileReadOnlyListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsEditAttemptWhileReadOnlyListener_ == null)
				cb_setOnThumbnailsEditAttemptWhileReadOnlyListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsEditAttemptWhileReadOnlyListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnThumbnailsEditAttemptWhileReadOnlyListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsEditAttemptWhileReadOnlyListener_);
			return cb_setOnThumbnailsEditAttemptWhileReadOnlyListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsEditAttemptWhileReadOnlyListener_;
		}

		/// <summary>
		/// Java-side entry for a managed override of this setter. It resolves both the fragment and
		/// the listener before delegating.
		/// </summary>
		static void n_SetOnThumbnailsEditAttemptWhileReadOnlyListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsEditAttemptWhileReadOnlyListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.ThumbnailsViewFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener? p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnThumbnailsEditAttemptWhileReadOnlyListener (p0);
		}
		/// <summary>
		/// A plain EventHandler is enough here because the Java callback carries no arguments.
		/// </summary>
		public event global::System.EventHandler? ThumbnailsEditAttemptWhileReadOnly {
			add {
				// Registration works like the export event, but stores its implementor in its own
				// weak reference.
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListenerImplementor> (
						ref weak_implementor_SetOnThumbnailsEditAttemptWhileReadOnlyListener,
						__CreateIOnThumbnailsEditAttemptWhileReadOnlyListenerImplementor,
						SetOnThumbnailsEditAttemptWhileReadOnlyListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListenerImplementor> (
						ref weak_implementor_SetOnThumbnailsEditAttemptWhileReadOnlyListener,
						global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListenerImplementor.__IsEmpty,
						__v => SetOnThumbnailsEditAttemptWhileReadOnlyListener (null),
						__h => __h.Handler -= value);
			}
		}
		global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListenerImplementor __CreateIOnThumbnailsEditAttemptWhileReadOnlyListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListenerImplementor (this);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='setOnThumbnailsViewDialogDismissListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.ThumbnailsViewFragment.OnThumbnailsViewDialogDismissListener']]"
		[Register ("setOnThumbnailsViewDialogDismissListener", "(Lcom/pdftron/pdf/controls/ThumbnailsViewFragment$OnThumbnailsViewDialogDismissListener;)V", "GetSetOnThumbnailsViewDialogDismissListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsViewDialogDismissListener_Handler")]
		public virtual unsafe void SetOnThumbnailsViewDialogDismissListener (global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener? p0)
		{
			// Same marshalling as the other listener setters: the listener's handle is passed, or
			// a null reference for null.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnThumbnailsViewDialogDismissListener.(Lcom/pdftron/pdf/controls/ThumbnailsViewFragment$OnThumbnailsViewDialogDismissListener;)V", this, __args);
			GC.KeepAlive (p0);
		}
		static Delegate GetSetOnThumbnailsViewDialogDismissListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsViewDialogDismissListener_Handler ()
		{
			if (cb_setOnThumbnailsViewDialogDismissListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsViewDialogDismissListener_ == null)
				cb_setOnThumbnailsViewDialogDismissListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsViewDialogDismissListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnThumbnailsViewDialogDismissListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsViewDialogDismissListener_);
			return cb_setOnThumbnailsViewDialogDismissListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsViewDialogDismissListener_;
		}

		static void n_SetOnThumbnailsViewDialogDismissListener_Lcom_pdftron_pdf_controls_ThumbnailsViewFragment_OnThumbnailsViewDialogDismissListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.ThumbnailsViewFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener? p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnThumbnailsViewDialogDismissListener (p0);
		}
		/// <summary>
		/// The dismiss event's handlers receive the callback's int and bool through
		/// ThumbnailsViewDialogDismissEventArgs.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.ThumbnailsViewFragment.ThumbnailsViewDialogDismissEventArgs>? ThumbnailsViewDialogDismiss {
			add {
				// The first handler added creates an implementor and registers it as the dismiss
				// listener.
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListenerImplementor> (
						ref weak_implementor_SetOnThumbnailsViewDialogDismissListener,
						__CreateIOnThumbnailsViewDialogDismissListenerImplementor,
						SetOnThumbnailsViewDialogDismissListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListenerImplementor> (
						ref weak_implementor_SetOnThumbnailsViewDialogDismissListener,
						global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListenerImplementor.__IsEmpty,
						__v => SetOnThumbnailsViewDialogDismissListener (null),
						__h => __h.Handler -= value);
			}
		}
		global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListenerImplementor __CreateIOnThumbnailsViewDialogDismissListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListenerImplementor (this);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='setPdfViewCtrl' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[Register ("setPdfViewCtrl", "(Lcom/pdftron/pdf/PDFViewCtrl;)Lcom/pdftron/pdf/controls/ThumbnailsViewFragment;", "GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler")]
		public virtual unsafe global::pdftron.PDF.Controls.ThumbnailsViewFragment? SetPdfViewCtrl (ixratra.PDF.PDFViewCtrl? p0)
		{
			// p0 is passed as a raw handle, or a null reference when p0 is null, just as the
			// listener setters do.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Unlike the void calls, this one returns a local reference to the fragment the Java
			// method hands back.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setPdfViewCtrl.(Lcom/pdftron/pdf/PDFViewCtrl;)Lcom/pdftron/pdf/controls/ThumbnailsViewFragment;", this, __args);
			// If Java returns this same fragment, the lookup yields the existing managed peer
			// rather than a second wrapper, and the local reference is released.
			global::pdftron.PDF.Controls.ThumbnailsViewFragment? __retval = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the view-control wrapper alive until after the Java call, since only its
			// handle was passed.
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler ()
		{
			if (cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ == null)
				cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_);
			return cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
		}

		/// <summary>
		/// Java expects a reference back, so the entry point returns a handle instead of void.
		/// </summary>
		static IntPtr n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.ThumbnailsViewFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			ixratra.PDF.PDFViewCtrl p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a new local reference for the Java caller, so the managed
			// result keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.SetPdfViewCtrl (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='setTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
		public virtual unsafe void SetTitle (string? p0)
		{
			// Creates a Java string as a local reference. It is released in the finally block
			// after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTitle.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even when the Java call throws, so the string reference never outlives this
				// call.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}

		static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.ThumbnailsViewFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string into a managed string. The reference still belongs to the
			// Java caller.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTitle (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='updateSpanCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateSpanCount", "(I)V", "GetUpdateSpanCount_IHandler")]
		public virtual unsafe void UpdateSpanCount (int p0)
		{
			// The int is forwarded unchanged; any check on its value happens in the Java method.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateSpanCount.(I)V", this, __args);
		}
		static Delegate GetUpdateSpanCount_IHandler ()
		{
			if (cb_updateSpanCount_I == null)
				cb_updateSpanCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateSpanCount_I);
			return cb_updateSpanCount_I;
		}

		/// <summary>
		/// Receives the int from Java and calls the managed override.
		/// </summary>
		static void n_UpdateSpanCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.ThumbnailsViewFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateSpanCount (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/method[@name='updateUndoRedoIcons' and count(parameter)=0]"
		[Register ("updateUndoRedoIcons", "()V", "GetUpdateUndoRedoIconsHandler")]
		public virtual unsafe void UpdateUndoRedoIcons ()
		{
			// Takes no arguments, so null is passed instead of an argument buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateUndoRedoIcons.()V", this, null);
		}
		static Delegate GetUpdateUndoRedoIconsHandler ()
		{
			if (cb_updateUndoRedoIcons == null)
				cb_updateUndoRedoIcons = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateUndoRedoIcons);
			return cb_updateUndoRedoIcons;
		}

		/// <summary>
		/// Entry point that reaches a managed override of UpdateUndoRedoIcons from Java.
		/// </summary>
		static void n_UpdateUndoRedoIcons (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.ThumbnailsViewFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateUndoRedoIcons ();
		}
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/interface[@name='ThumbnailsViewFragment.OnExportThumbnailsListener']"
		[Register ("com/pdftron/pdf/controls/ThumbnailsViewFragment$OnExportThumbnailsListener", DoNotGenerateAcw=true)]
		internal class IOnExportThumbnailsListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener {

			/// <summary>
			/// Peer table for the Java listener interface, used by Validate to check handles before
			/// wrapping them.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/ThumbnailsViewFragment$OnExportThumbnailsListener", typeof (IOnExportThumbnailsListenerInvoker));
			
			/// <summary>
			/// Handle of the interface's Java class. It is used only for the instance-of test and
			/// not for method lookup.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			/// <summary>
			/// Returns the runtime class of the wrapped object rather than the interface, because
			/// the object's real class is what implements the method.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete class. It is created in the
			/// constructor and deleted in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the base GetObject so that callers get the interface type. It finds an
			/// existing peer or makes a new invoker.
			/// </summary>
			public static new global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener> (handle, transfer);
			}
			
			/// <summary>
			/// Runs inside the base-constructor argument list, so a handle of the wrong type is
			/// rejected before any wrapper exists. The message names the real Java class of the
			/// handle and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.ThumbnailsViewFragment.OnExportThumbnailsListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference before base disposal. Zeroing it means a second Dispose
			/// does not try to delete the same global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Creates the wrapper around a Java object that implements the listener. The transfer
			/// value decides whether the wrapper owns the passed reference.
			/// </summary>
			public IOnExportThumbnailsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global one so it
				// stays valid after the current native frame, and the local copy is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for a managed implementation of onExportThumbnails, created on first
			/// request and then reused.
			/// </summary>
			static Delegate cb_onExportThumbnails_Landroid_util_SparseBooleanArray_;
#pragma warning disable 0169
			/// <summary>
			/// Reached only through the name written in the interface method's Register attribute.
			/// The runtime calls it when binding a Java callable wrapper of a managed
			/// implementation, such as the event implementor.
			/// </summary>
			static Delegate GetOnExportThumbnails_Landroid_util_SparseBooleanArray_Handler ()
			{
				if (cb_onExportThumbnails_Landroid_util_SparseBooleanArray_ == null)
					cb_onExportThumbnails_Landroid_util_SparseBooleanArray_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnExportThumbnails_Landroid_util_SparseBooleanArray_);
				return cb_onExportThumbnails_Landroid_util_SparseBooleanArray_;
			}

			/// <summary>
			/// Invoked when Java calls onExportThumbnails on an object implemented in managed code.
			/// It finds that managed object and forwards the call to it.
			/// </summary>
			static void n_OnExportThumbnails_Landroid_util_SparseBooleanArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the Java array without taking ownership; the result is null if Java passed
				// null.
				global::Android.Util.SparseBooleanArray? p0 = global::Java.Lang.Object.GetObject<global::Android.Util.SparseBooleanArray> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnExportThumbnails (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance. It is resolved against the object's concrete
			/// class on first use.
			/// </summary>
			IntPtr id_onExportThumbnails_Landroid_util_SparseBooleanArray_;
			public unsafe void OnExportThumbnails (global::Android.Util.SparseBooleanArray? p0)
			{
				// The method ID is looked up only on the first call. Later calls reuse it, because
				// a class's method IDs stay valid while that class is loaded.
				if (id_onExportThumbnails_Landroid_util_SparseBooleanArray_ == IntPtr.Zero)
					id_onExportThumbnails_Landroid_util_SparseBooleanArray_ = JNIEnv.GetMethodID (class_ref, "onExportThumbnails", "(Landroid/util/SparseBooleanArray;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java implementation directly on the wrapped object with the single
				// array argument.
				JNIEnv.CallVoidMethod  (Handle, id_onExportThumbnails_Landroid_util_SparseBooleanArray_, __args);
			}
		}

		
		/// <summary>
		/// Arguments of the ExportThumbnails event, holding the checked items as a <c>SparseBooleanArray</c>.
		/// </summary>
		public class ExportThumbnailsEventArgs : global::System.EventArgs {
			
			/// <summary>
			/// Holds the array passed to the event, as received from the listener callback.
			/// </summary>
			private global::Android.Util.SparseBooleanArray p0;
			
			public ExportThumbnailsEventArgs (global::Android.Util.SparseBooleanArray p0)
			{
				this.p0 = p0;
			}
			
			/// <summary>
			/// Returns the array passed to the constructor, unchanged.
			/// </summary>
			public global::Android.Util.SparseBooleanArray P0 {
				get { return p0; }
			}
		}
		
		/// <summary>
		/// Java class name of the implementor's wrapper. Java code sees an ordinary listener object
		/// whose callback reaches this managed instance.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/ThumbnailsViewFragment_OnExportThumbnailsListenerImplementor")]
		internal sealed class IOnExportThumbnailsListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener {
			/// <summary>
			/// The object reported as sender to handlers. The fragment's factory passes the
			/// fragment itself.
			/// </summary>
			object sender;
			/// <summary>
			/// Multicast delegate built up and torn down by the event accessors. A null value means
			/// no handler is attached.
			/// </summary>
			public EventHandler<global::pdftron.PDF.Controls.ThumbnailsViewFragment.ExportThumbnailsEventArgs>? Handler;
			
			/// <summary>
			/// Creates the backing Java object first, so the base constructor can bind it as this
			/// wrapper's handle.
			/// </summary>
			public IOnExportThumbnailsListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/ThumbnailsViewFragment_OnExportThumbnailsListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor only after the managed peer is bound to the handle.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			public void OnExportThumbnails (global::Android.Util.SparseBooleanArray? p0)
			{
				// Does nothing while no handler is attached. Otherwise it builds a new args object
				// for each callback and calls every attached handler in order.
				Handler?.Invoke (sender, new global::pdftron.PDF.Controls.ThumbnailsViewFragment.ExportThumbnailsEventArgs (p0));
			}
			/// <summary>
			/// Lets RemoveEventHandler decide whether to clear the Java listener after a handler is
			/// taken off.
			/// </summary>
			internal static bool __IsEmpty (global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
		
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/interface[@name='ThumbnailsViewFragment.OnThumbnailsEditAttemptWhileReadOnlyListener']"
		[Register ("com/pdftron/pdf/controls/ThumbnailsViewFragment$OnThumbnailsEditAttemptWhileReadOnlyListener", DoNotGenerateAcw=true)]
		internal class IOnThumbnailsEditAttemptWhileReadOnlyListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener {

			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/ThumbnailsViewFragment$OnThumbnailsEditAttemptWhileReadOnlyListener", typeof (IOnThumbnailsEditAttemptWhileReadOnlyListenerInvoker));
			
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

			IntPtr class_ref;

			public static new global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener> (handle, transfer);
			}
			
			/// <summary>
			/// Rejects handles whose Java object does not implement the read-only-edit listener
			/// interface, with an InvalidCastException naming both types.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.ThumbnailsViewFragment.OnThumbnailsEditAttemptWhileReadOnlyListener"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference once. Later Dispose calls see a zero handle and skip
			/// the deletion.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnThumbnailsEditAttemptWhileReadOnlyListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The concrete class is held as a global reference so the method lookup below can
				// use it on any later call.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onThumbnailsEditAttemptWhileReadOnly;
#pragma warning disable 0169
			static Delegate GetOnThumbnailsEditAttemptWhileReadOnlyHandler ()
			{
				if (cb_onThumbnailsEditAttemptWhileReadOnly == null)
					cb_onThumbnailsEditAttemptWhileReadOnly = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnThumbnailsEditAttemptWhileReadOnly);
				return cb_onThumbnailsEditAttemptWhileReadOnly;
			}

			/// <summary>
			/// Dispatches a no-argument Java callback to the managed implementation of the
			/// read-only-edit listener.
			/// </summary>
			static void n_OnThumbnailsEditAttemptWhileReadOnly (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnThumbnailsEditAttemptWhileReadOnly ();
			}
#pragma warning restore 0169

			IntPtr id_onThumbnailsEditAttemptWhileReadOnly;
			public void OnThumbnailsEditAttemptWhileReadOnly ()
			{
				// Resolved on first use against the concrete class, with the no-argument signature
				// ()V.
				if (id_onThumbnailsEditAttemptWhileReadOnly == IntPtr.Zero)
					id_onThumbnailsEditAttemptWhileReadOnly = JNIEnv.GetMethodID (class_ref, "onThumbnailsEditAttemptWhileReadOnly", "()V");
				// With no arguments, no argument buffer is passed.
				JNIEnv.CallVoidMethod  (Handle, id_onThumbnailsEditAttemptWhileReadOnly);
			}
		}

		
		
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/ThumbnailsViewFragment_OnThumbnailsEditAttemptWhileReadOnlyListenerImplementor")]
		internal sealed class IOnThumbnailsEditAttemptWhileReadOnlyListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener {
			object sender;
			/// <summary>
			/// Null until a handler is added through the ThumbnailsEditAttemptWhileReadOnly event.
			/// </summary>
			public EventHandler? Handler;
			
			public IOnThumbnailsEditAttemptWhileReadOnlyListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/ThumbnailsViewFragment_OnThumbnailsEditAttemptWhileReadOnlyListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Completes Java construction after the handle is bound, as for the other
				// implementors.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			public void OnThumbnailsEditAttemptWhileReadOnly ()
			{
				// Creates a new empty EventArgs for each callback, since the Java method carries
				// no data.
				Handler?.Invoke (sender, new global::System.EventArgs ());
			}
			/// <summary>
			/// Returns true once the last handler has been removed, which makes the event clear the
			/// Java listener.
			/// </summary>
			internal static bool __IsEmpty (global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
		
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='ThumbnailsViewFragment']/interface[@name='ThumbnailsViewFragment.OnThumbnailsViewDialogDismissListener']"
		[Register ("com/pdftron/pdf/controls/ThumbnailsViewFragment$OnThumbnailsViewDialogDismissListener", DoNotGenerateAcw=true)]
		internal class IOnThumbnailsViewDialogDismissListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener {

			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/ThumbnailsViewFragment$OnThumbnailsViewDialogDismissListener", typeof (IOnThumbnailsViewDialogDismissListenerInvoker));
			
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

			IntPtr class_ref;

			public static new global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener> (handle, transfer);
			}
			
			static IntPtr Validate (IntPtr handle)
			{
				// Same type check for the dismiss listener interface; a mismatched handle throws
				// before the wrapper is built.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.ThumbnailsViewFragment.OnThumbnailsViewDialogDismissListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Releases the concrete-class reference; the zeroing that follows keeps a repeated
				// Dispose harmless.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnThumbnailsViewDialogDismissListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Keeps a global reference to the object's class for the later GetMethodID call.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onThumbnailsViewDialogDismiss_IZ;
#pragma warning disable 0169
			static Delegate GetOnThumbnailsViewDialogDismiss_IZHandler ()
			{
				if (cb_onThumbnailsViewDialogDismiss_IZ == null)
					cb_onThumbnailsViewDialogDismiss_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_OnThumbnailsViewDialogDismiss_IZ);
				return cb_onThumbnailsViewDialogDismiss_IZ;
			}

			/// <summary>
			/// Hands the int and bool from Java to the managed listener unchanged.
			/// </summary>
			static void n_OnThumbnailsViewDialogDismiss_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
			{
				global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnThumbnailsViewDialogDismiss (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onThumbnailsViewDialogDismiss_IZ;
			public unsafe void OnThumbnailsViewDialogDismiss (int p0, bool p1)
			{
				if (id_onThumbnailsViewDialogDismiss_IZ == IntPtr.Zero)
					id_onThumbnailsViewDialogDismiss_IZ = JNIEnv.GetMethodID (class_ref, "onThumbnailsViewDialogDismiss", "(IZ)V");
				JValue* __args = stackalloc JValue [2];
				// The int goes in slot 0 and the bool in slot 1, matching the order in (IZ).
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onThumbnailsViewDialogDismiss_IZ, __args);
			}
		}

		
		/// <summary>
		/// Arguments of the event which is triggered when the dialog is dismissed.
		/// </summary>
		public class ThumbnailsViewDialogDismissEventArgs : global::System.EventArgs {
			
			/// <summary>
			/// Stores the int from the dismiss callback as received.
			/// </summary>
			private int p0;
			
			/// <summary>
			/// Stores the bool from the dismiss callback as received.
			/// </summary>
			private bool p1;
			
			public ThumbnailsViewDialogDismissEventArgs (int p0, bool p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}
			
			/// <summary>
			/// Returns the int given to the constructor.
			/// </summary>
			public int P0 {
				get { return p0; }
			}
			
			/// <summary>
			/// Returns the bool given to the constructor.
			/// </summary>
			public bool P1 {
				get { return p1; }
			}
		}
		
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/ThumbnailsViewFragment_OnThumbnailsViewDialogDismissListenerImplementor")]
		internal sealed class IOnThumbnailsViewDialogDismissListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener {
			object sender;
			/// <summary>
			/// Receives the dismiss callback's values through ThumbnailsViewDialogDismissEventArgs,
			/// with the fragment as sender.
			/// </summary>
			public EventHandler<global::pdftron.PDF.Controls.ThumbnailsViewFragment.ThumbnailsViewDialogDismissEventArgs>? Handler;
			
			public IOnThumbnailsViewDialogDismissListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/ThumbnailsViewFragment_OnThumbnailsViewDialogDismissListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			public void OnThumbnailsViewDialogDismiss (int p0, bool p1)
			{
				// Packs both callback values into a new args object for each dismiss and invokes
				// the attached handlers, if there are any.
				Handler?.Invoke (sender, new global::pdftron.PDF.Controls.ThumbnailsViewFragment.ThumbnailsViewDialogDismissEventArgs (p0, p1));
			}
			/// <summary>
			/// Reports when no handlers remain, so removal can unregister the dismiss listener.
			/// </summary>
			internal static bool __IsEmpty (global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
		
		/// <summary>
		/// Listener for the event when Export Thumbnails with a <c>SparseBooleanArray</c> Checked items is triggered.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/ThumbnailsViewFragment$OnExportThumbnailsListener", "", "pdftron.PDF.Controls.ThumbnailsViewFragment/IOnExportThumbnailsListenerInvoker")]
		public interface IOnExportThumbnailsListener : IJavaObject, IDisposable {
			/// <summary>
			/// The connector string names the handler getter on the invoker and the assembly that
			/// holds it. The runtime uses it to route Java calls to managed implementations of this
			/// interface.
			/// </summary>
			[global::Android.Runtime.Register ("onExportThumbnails", "(Landroid/util/SparseBooleanArray;)V", "GetOnExportThumbnails_Landroid_util_SparseBooleanArray_Handler:pdftron.PDF.Controls.ThumbnailsViewFragment/IOnExportThumbnailsListenerInvoker, Tools")]
			void OnExportThumbnails (global::Android.Util.SparseBooleanArray? p0);
			
		}
		
		/// <summary>
		/// Listener for the event when user accidentally attempted to edit thumbnail while readonly mode was enabled.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/ThumbnailsViewFragment$OnThumbnailsEditAttemptWhileReadOnlyListener", "", "pdftron.PDF.Controls.ThumbnailsViewFragment/IOnThumbnailsEditAttemptWhileReadOnlyListenerInvoker")]
		public interface IOnThumbnailsEditAttemptWhileReadOnlyListener : IJavaObject, IDisposable {
			/// <summary>
			/// Binds the no-argument Java callback to
			/// GetOnThumbnailsEditAttemptWhileReadOnlyHandler on the invoker class.
			/// </summary>
			[global::Android.Runtime.Register ("onThumbnailsEditAttemptWhileReadOnly", "()V", "GetOnThumbnailsEditAttemptWhileReadOnlyHandler:pdftron.PDF.Controls.ThumbnailsViewFragment/IOnThumbnailsEditAttemptWhileReadOnlyListenerInvoker, Tools")]
			void OnThumbnailsEditAttemptWhileReadOnly ();
			
		}
		
		/// <summary>
		/// Listener for the event when the Thumbnails View Dialog is dismissed.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/ThumbnailsViewFragment$OnThumbnailsViewDialogDismissListener", "", "pdftron.PDF.Controls.ThumbnailsViewFragment/IOnThumbnailsViewDialogDismissListenerInvoker")]
		public interface IOnThumbnailsViewDialogDismissListener : IJavaObject, IDisposable {
			/// <summary>
			/// Binds onThumbnailsViewDialogDismiss with signature (IZ)V to its handler. The int and
			/// bool reach implementations in that order.
			/// </summary>
			[global::Android.Runtime.Register ("onThumbnailsViewDialogDismiss", "(IZ)V", "GetOnThumbnailsViewDialogDismiss_IZHandler:pdftron.PDF.Controls.ThumbnailsViewFragment/IOnThumbnailsViewDialogDismissListenerInvoker, Tools")]
			void OnThumbnailsViewDialogDismiss (int p0, bool p1);
			
		}
	}
}
