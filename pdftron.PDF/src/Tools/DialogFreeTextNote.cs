/*
 * Wraps a Java free-text note dialog as a managed subclass of DialogAnnotNote, exposing its
 * constructor and two instance methods. Calls from C# go out through the static _members table,
 * using ids built from each method's name and signature. Calls from Java into the overridable
 * methods come back through the n_ callbacks. The Get...Handler methods named in each Register
 * attribute build the delegates for those callbacks lazily. The constructor turns its string
 * argument into a Java string and releases that local reference afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/DialogFreeTextNote", DoNotGenerateAcw=true)]
	public class DialogFreeTextNote : global::pdftron.PDF.Tools.DialogAnnotNote
	{
		internal new static IntPtr class_ref {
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
		/// Wraps an existing Java object; transfer controls whether this peer takes ownership of
		/// javaReference.
		/// </summary>
		protected DialogFreeTextNote (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.pdf.tools']/class[@name='DialogFreeTextNote']/constructor[@name='DialogFreeTextNote' and count(parameter)=3 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/lang/String;Z)V", "")]
		public unsafe DialogFreeTextNote (ixratra.PDF.PDFViewCtrl p0, string p1, bool p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// p1 becomes a JNI local string reference that lives only until the finally block
			// deletes it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/lang/String;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/lang/String;Z)V", this, __args);
			} finally {
				// Runs even if construction throws, so the local string reference is freed on
				// every path; p0 stays alive until here because its raw handle was passed in
				// __args.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Cached delegate for the Java-to-managed addTextWatcher callback; it stays null until its
		/// handler is first requested.
		/// </summary>
		static Delegate cb_addTextWatcher_Landroid_text_TextWatcher_;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once, wrapping n_AddTextWatcher through JNINativeWrapper, and
		/// returns that same instance on later calls.
		/// </summary>
		static Delegate GetAddTextWatcher_Landroid_text_TextWatcher_Handler ()
		{
			if (cb_addTextWatcher_Landroid_text_TextWatcher_ == null)
				cb_addTextWatcher_Landroid_text_TextWatcher_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddTextWatcher_Landroid_text_TextWatcher_);
			return cb_addTextWatcher_Landroid_text_TextWatcher_;
		}

		static void n_AddTextWatcher_Landroid_text_TextWatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Maps the raw Java references to managed peers without taking ownership, then calls
			// the virtual method so a C# override receives the call.
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogFreeTextNote> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Text.ITextWatcher> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddTextWatcher (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.tools']/class[@name='DialogFreeTextNote']/method[@name='addTextWatcher' and count(parameter)=1 and parameter[1][@type='android.text.TextWatcher']]"
		[Register ("addTextWatcher", "(Landroid/text/TextWatcher;)V", "GetAddTextWatcher_Landroid_text_TextWatcher_Handler")]
		public virtual unsafe void AddTextWatcher (global::Android.Text.ITextWatcher p0)
		{
			// The id joins the Java method name and its JNI signature, which is the key _members
			// uses to find the method.
			const string __id = "addTextWatcher.(Landroid/text/TextWatcher;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null watcher is passed to Java as a null reference.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		static Delegate cb_disableToggleButton;
		#pragma warning disable 0169
		static Delegate GetDisableToggleButtonHandler ()
		{
			if (cb_disableToggleButton == null)
				cb_disableToggleButton = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableToggleButton);
			return cb_disableToggleButton;
		}

		/// <summary>
		/// Entry point from Java for disableToggleButton; like n_AddTextWatcher, it resolves the
		/// managed peer and dispatches to the virtual method.
		/// </summary>
		static void n_DisableToggleButton (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogFreeTextNote> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableToggleButton ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf.tools']/class[@name='DialogFreeTextNote']/method[@name='disableToggleButton' and count(parameter)=0]"
		[Register ("disableToggleButton", "()V", "GetDisableToggleButtonHandler")]
		public virtual unsafe void DisableToggleButton ()
		{
			const string __id = "disableToggleButton.()V";
			// The method takes no arguments, so a null argument pointer is passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Per-class JNI metadata shared by every member above, built from the Java class name and
		/// this managed type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/DialogFreeTextNote", typeof (DialogFreeTextNote));
	}
}
