/*
 * Wraps a Java alert dialog built from a view control, an annotation and an int, which also serves
 * as its own click, dismiss and focus-change listener and takes item selections by index. Managed
 * calls go through the shared _members table to the Java method matching each JNI signature. Each
 * static n_ method handles a call coming from Java, wraps its arguments and dispatches to the
 * managed method, so overrides in subclasses run. The Get...Handler methods create those delegates
 * on first use and keep them in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace pdftron.PDF.Tools {
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/DialogFormFillChoice", DoNotGenerateAcw=true)]
	public class DialogFormFillChoice : global::Android.App.AlertDialog, global::Android.Content.IDialogInterfaceOnDismissListener, global::Android.Views.View.IOnClickListener, global::Android.Views.View.IOnFocusChangeListener {
		/// <summary>
		/// One cached delegate per callback, shared by every instance and built lazily by its
		/// Get...Handler.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;
		static Delegate cb_onDismiss_Landroid_content_DialogInterface_;
		static Delegate cb_onFocusChange_Landroid_view_View_Z;
		static Delegate cb_onItemSelected_I;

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
		/// Used by the runtime to wrap an existing Java dialog; transfer sets who owns the
		/// reference.
		/// </summary>
		protected DialogFormFillChoice (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Annot;I)V", "")]
		public unsafe DialogFormFillChoice (global::ixratra.PDF.PDFViewCtrl p0, global::ixratra.PDF.Annot p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Construction that began in a subclass may already have bound a Java object; in that
			// case a second one must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// A null view control or annotation goes to Java as a null reference; the int goes by
			// value.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			// Allocate, bind with SetHandle, then run the Java constructor, so that callbacks made
			// during construction find this managed wrapper.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Annot;I)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Annot;I)V", this, __args);
			// Keeps both wrapped arguments alive until the Java constructor has used their
			// handles.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}


		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		/// <summary>
		/// Java click callback: both the dialog and the clicked view are wrapped with
		/// DoNotTransfer, because Java owns the incoming references, and OnClick is then called on
		/// the managed object.
		/// </summary>
		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.DialogFormFillChoice __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogFormFillChoice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogFormFillChoice']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[global::Android.Runtime.Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View p0)
		{
			const string __id = "onClick.(Landroid/view/View;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null view is passed as a null reference; KeepAlive below holds the wrapper until
			// the call ends.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
		}

		static Delegate GetOnDismiss_Landroid_content_DialogInterface_Handler ()
		{
			if (cb_onDismiss_Landroid_content_DialogInterface_ == null)
				cb_onDismiss_Landroid_content_DialogInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDismiss_Landroid_content_DialogInterface_);
			return cb_onDismiss_Landroid_content_DialogInterface_;
		}

		static void n_OnDismiss_Landroid_content_DialogInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.DialogFormFillChoice __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogFormFillChoice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The dismissing dialog comes in as a DialogInterface reference and is wrapped as a
			// managed IDialogInterface before OnDismiss is called.
			global::Android.Content.IDialogInterface p0 = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDismiss (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogFormFillChoice']/method[@name='onDismiss' and count(parameter)=1 and parameter[1][@type='android.content.DialogInterface']]"
		[global::Android.Runtime.Register ("onDismiss", "(Landroid/content/DialogInterface;)V", "GetOnDismiss_Landroid_content_DialogInterface_Handler")]
		public virtual unsafe void OnDismiss (global::Android.Content.IDialogInterface p0)
		{
			const string __id = "onDismiss.(Landroid/content/DialogInterface;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
		}

		static Delegate GetOnFocusChange_Landroid_view_View_ZHandler ()
		{
			if (cb_onFocusChange_Landroid_view_View_Z == null)
				cb_onFocusChange_Landroid_view_View_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnFocusChange_Landroid_view_View_Z);
			return cb_onFocusChange_Landroid_view_View_Z;
		}

		/// <summary>
		/// The focus flag arrives as a plain bool next to the view reference and is passed on
		/// unchanged.
		/// </summary>
		static void n_OnFocusChange_Landroid_view_View_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::pdftron.PDF.Tools.DialogFormFillChoice __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogFormFillChoice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFocusChange (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogFormFillChoice']/method[@name='onFocusChange' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("onFocusChange", "(Landroid/view/View;Z)V", "GetOnFocusChange_Landroid_view_View_ZHandler")]
		public virtual unsafe void OnFocusChange (global::Android.Views.View p0, bool p1)
		{
			const string __id = "onFocusChange.(Landroid/view/View;Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
		}

		static Delegate GetOnItemSelected_IHandler ()
		{
			if (cb_onItemSelected_I == null)
				cb_onItemSelected_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnItemSelected_I);
			return cb_onItemSelected_I;
		}

		/// <summary>
		/// Java item-selection callback; the int index passes straight through to the managed
		/// OnItemSelected.
		/// </summary>
		static void n_OnItemSelected_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.DialogFormFillChoice __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogFormFillChoice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnItemSelected (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogFormFillChoice']/method[@name='onItemSelected' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onItemSelected", "(I)V", "GetOnItemSelected_IHandler")]
		public virtual unsafe void OnItemSelected (int p0)
		{
			const string __id = "onItemSelected.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The index is a primitive, so no reference needs freeing or keeping alive after the
			// call.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Peer table tying the Java dialog class to this managed type for every method lookup
		/// above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/DialogFormFillChoice", typeof (DialogFormFillChoice));
	}
}
#pragma warning restore 1591
