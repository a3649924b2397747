/*
 * Connects two Java classes to managed code over JNI: a dialog that holds three boolean
 * text-search options, and a tool type for digital signatures. Each managed member forwards its
 * call into Java through the class's static _members table, keyed by method name plus JNI
 * signature. Each static n_ method is the reverse path: Java calls it, it finds the managed peer
 * for the Java object, and it runs the managed member, so managed overrides take effect. The
 * Get...Handler methods create these callback delegates on first request and cache them.
 * Constructors create the Java object only when the instance has no handle yet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	
	/// <summary>
	/// Binds this managed type to the named Java class; DoNotGenerateAcw=true means no Java wrapper
	/// class is emitted for it, so the Java class must already exist with that exact path.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/DialogTextSearchOption", DoNotGenerateAcw=true)]
	public class DialogTextSearchOption : global::Android.App.AlertDialog {

		/// <summary>
		/// Returns the JNI class handle held by _members; the new modifier hides the base dialog's
		/// class_ref, so code in this type resolves its own Java class rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's own Java class and managed type,
		/// which lets the runtime tell an instance of this exact type from a managed subclass when
		/// it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:RemoveUnusedParameter", Justification = "<Pending>")]
		protected DialogTextSearchOption (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The base is called with a zero handle, so the Java object is created in the body,
		/// matched to the Java constructor that takes one Context.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DialogTextSearchOption (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set if the peer was created from the Java side; returning
			// here keeps a second Java object from being made for the same managed instance.
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// A null context is passed to Java as a null reference rather than throwing here.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// StartCreateInstance builds the Java object for the runtime type, SetHandle makes the
			// returned local reference this object's handle, and FinishCreateInstance then runs
			// with the same signature and arguments; this order has to be kept.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			// Only the raw handle of p0 went to Java, so this keeps the managed wrapper from being
			// collected before the constructor call finishes.
			global::System.GC.KeepAlive (p0);
		}

		/// <summary>
		/// Holds the callback that Java uses for getCaseSensitive; the getter's Register attribute
		/// names GetGetCaseSensitiveHandler, which builds it on first request and returns the same
		/// delegate after that.
		/// </summary>
		static Delegate cb_getCaseSensitive;
		static Delegate GetGetCaseSensitiveHandler ()
		{
			if (cb_getCaseSensitive == null)
				cb_getCaseSensitive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCaseSensitive);
			return cb_getCaseSensitive;
		}

		/// <summary>
		/// Runs when Java calls getCaseSensitive on a managed peer: the JNI this pointer is
		/// resolved to its existing managed object without taking ownership, and that object's
		/// virtual property is read, so a managed override answers Java.
		/// </summary>
		static bool n_GetCaseSensitive (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.DialogTextSearchOption __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogTextSearchOption> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CaseSensitive;
		}

		static Delegate cb_setCaseSensitive_Z;
		static Delegate GetSetCaseSensitive_ZHandler ()
		{
			if (cb_setCaseSensitive_Z == null)
				cb_setCaseSensitive_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCaseSensitive_Z);
			return cb_setCaseSensitive_Z;
		}

		/// <summary>
		/// Reverse path of the setter: Java passes the boolean straight through as p0, and it is
		/// assigned to the managed property.
		/// </summary>
		static void n_SetCaseSensitive_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Tools.DialogTextSearchOption __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogTextSearchOption> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CaseSensitive = p0;
		}

		/// <summary>
		/// Getter calls the Java method with no arguments; in the signature "()Z", the empty
		/// parentheses mean no parameters and Z means a boolean result.
		/// </summary>
		public virtual unsafe bool CaseSensitive {
			[Register ("getCaseSensitive", "()Z", "GetGetCaseSensitiveHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getCaseSensitive.()Z", this, null);
			}
			[Register ("setCaseSensitive", "(Z)V", "GetSetCaseSensitive_ZHandler")]
			set {
				// The setter packs the value into a one-slot stack array matching "(Z)V": one
				// boolean parameter and no return value.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCaseSensitive.(Z)V", this, __args);
			}
		}

		static Delegate cb_getRegExps;
		static Delegate GetGetRegExpsHandler ()
		{
			if (cb_getRegExps == null)
				cb_getRegExps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetRegExps);
			return cb_getRegExps;
		}

		/// <summary>
		/// Same route as the case-sensitive callback, but it reads RegExps on the resolved managed
		/// object.
		/// </summary>
		static bool n_GetRegExps (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.DialogTextSearchOption __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogTextSearchOption> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RegExps;
		}

		static Delegate cb_setRegExps_Z;
		static Delegate GetSetRegExps_ZHandler ()
		{
			if (cb_setRegExps_Z == null)
				cb_setRegExps_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRegExps_Z);
			return cb_setRegExps_Z;
		}

		static void n_SetRegExps_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Tools.DialogTextSearchOption __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogTextSearchOption> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RegExps = p0;
		}

		/// <summary>
		/// Read and write both go to Java's getRegExps and setRegExps, so the value is kept on the
		/// Java side and never cached in managed code.
		/// </summary>
		public virtual unsafe bool RegExps {
			[Register ("getRegExps", "()Z", "GetGetRegExpsHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getRegExps.()Z", this, null);
			}
			[Register ("setRegExps", "(Z)V", "GetSetRegExps_ZHandler")]
			set {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRegExps.(Z)V", this, __args);
			}
		}

		static Delegate cb_getWholeWord;
		static Delegate GetGetWholeWordHandler ()
		{
			if (cb_getWholeWord == null)
				cb_getWholeWord = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetWholeWord);
			return cb_getWholeWord;
		}

		/// <summary>
		/// Java's getWholeWord call lands here and returns the managed WholeWord value.
		/// </summary>
		static bool n_GetWholeWord (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.DialogTextSearchOption __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogTextSearchOption> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WholeWord;
		}

		static Delegate cb_setWholeWord_Z;
		static Delegate GetSetWholeWord_ZHandler ()
		{
			if (cb_setWholeWord_Z == null)
				cb_setWholeWord_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetWholeWord_Z);
			return cb_setWholeWord_Z;
		}

		static void n_SetWholeWord_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Tools.DialogTextSearchOption __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogTextSearchOption> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WholeWord = p0;
		}

		/// <summary>
		/// WholeWord follows the same Java round trip as the other two options, with its own cached
		/// callback pair.
		/// </summary>
		public virtual unsafe bool WholeWord {
			[Register ("getWholeWord", "()Z", "GetGetWholeWordHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getWholeWord.()Z", this, null);
			}
			[Register ("setWholeWord", "(Z)V", "GetSetWholeWord_ZHandler")]
			set {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setWholeWord.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// One member table shared by every instance; its class path must match the Register
		/// attribute, because every Invoke call above looks up methods through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/DialogTextSearchOption", typeof (DialogTextSearchOption));
	}
}

namespace pdftron.PDF.Tools {

	/// <summary>
	/// Binds the managed signature tool to its Java class and derives from the bound Tool, so it
	/// inherits the base tool's Java behaviour.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/DigitalSignature", DoNotGenerateAcw=true)]
	public class DigitalSignature : pdftron.PDF.Tools.Tool {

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

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:RemoveUnusedParameter", Justification = "<Pending>")]
		protected DigitalSignature (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates the Java object through its one-argument constructor that takes the view
		/// control, with the same handle check, create order and keep-alive as the dialog
		/// constructor.
		/// </summary>
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe DigitalSignature (global::ixratra.PDF.PDFViewCtrl p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			global::System.GC.KeepAlive (p0);
		}

		static Delegate cb_getCreateAnnotType;
		static Delegate GetGetCreateAnnotTypeHandler ()
		{
			if (cb_getCreateAnnotType == null)
				cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
			return cb_getCreateAnnotType;
		}

		/// <summary>
		/// Java's getCreateAnnotType comes here and returns the managed CreateAnnotType value as a
		/// plain int.
		/// </summary>
		static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.DigitalSignature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DigitalSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateAnnotType;
		}

		/// <summary>
		/// Read-only override: only a getter is registered, so Java has no managed setter to call
		/// back into.
		/// </summary>
		public override unsafe int CreateAnnotType {
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCreateAnnotType.()I", this, null);
			}
		}

		static Delegate cb_getToolMode;
		static Delegate GetGetToolModeHandler ()
		{
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.DigitalSignature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DigitalSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed tool mode is turned into a new JNI local reference, which is what Java
			// receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.ToolMode);
		}

		public override unsafe pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				// The object handle returned by Java is wrapped with TransferLocalRef, so the
				// managed wrapper takes that local reference over and no separate delete is needed
				// here.
				return global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IToolModeBase> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The two applyAppearance overloads differ only in their third JNI parameter type, so each
		/// has its own delegate field and handler, keyed by the full signature.
		/// </summary>
		static Delegate cb_applyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetApplyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_lang_String_Handler ()
		{
			if (cb_applyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_lang_String_ == null)
				cb_applyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ApplyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_lang_String_);
			return cb_applyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_lang_String_;
		}

		static void n_ApplyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::pdftron.PDF.Tools.DigitalSignature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DigitalSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The document and annotation handles are wrapped without taking ownership, because
			// Java still owns the references it passed in.
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string; the native reference stays with the
			// caller.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ApplyAppearance (p0, p1, p2);
		}
#pragma warning restore 0169

		[Register ("applyAppearance", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Annot;Ljava/lang/String;)V", "GetApplyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_lang_String_Handler")]
		protected virtual unsafe void ApplyAppearance (ixratra.PDF.PDFDoc p0, ixratra.PDF.Annot p1, string p2)
		{
			// A new Java string local reference is made for p2, so it must be released whatever
			// the outcome of the call.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("applyAppearance.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Annot;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate cb_applyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_util_LinkedList_;
#pragma warning disable 0169
		static Delegate GetApplyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_util_LinkedList_Handler ()
		{
			if (cb_applyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_util_LinkedList_ == null)
				cb_applyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_util_LinkedList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ApplyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_util_LinkedList_);
			return cb_applyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_util_LinkedList_;
		}

		/// <summary>
		/// Same callback route as the string overload, except that the third argument becomes a
		/// bound Java LinkedList instead of a copied managed string.
		/// </summary>
		static void n_ApplyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_util_LinkedList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::pdftron.PDF.Tools.DigitalSignature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DigitalSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.LinkedList p2 = global::Java.Lang.Object.GetObject<global::Java.Util.LinkedList> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ApplyAppearance (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// No temporary JNI reference is created here, since all three arguments are existing Java
		/// objects, so no try/finally is needed to clean up.
		/// </summary>
		[Register ("applyAppearance", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Annot;Ljava/util/LinkedList;)V", "GetApplyAppearance_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Annot_Ljava_util_LinkedList_Handler")]
		protected virtual unsafe void ApplyAppearance (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Annot p1, global::Java.Util.LinkedList p2)
		{
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("applyAppearance.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Annot;Ljava/util/LinkedList;)V", this, __args);
			// These keep-alives run only after the Java call returns; the wrappers stay reachable
			// for its whole length.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
		}

		static Delegate cb_showSignatureInfo;
#pragma warning disable 0169
		static Delegate GetShowSignatureInfoHandler ()
		{
			if (cb_showSignatureInfo == null)
				cb_showSignatureInfo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowSignatureInfo);
			return cb_showSignatureInfo;
		}

		/// <summary>
		/// Java's showSignatureInfo arrives here with no arguments and runs the managed virtual, so
		/// a subclass override replaces the Java behaviour.
		/// </summary>
		static void n_ShowSignatureInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.DigitalSignature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DigitalSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowSignatureInfo ();
		}
#pragma warning restore 0169

		[Register ("showSignatureInfo", "()V", "GetShowSignatureInfoHandler")]
		protected virtual unsafe void ShowSignatureInfo ()
		{
			// Passing null as the argument pointer matches the "()V" signature: no parameters and
			// no return value.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("showSignatureInfo.()V", this, null);
		}

		static Delegate cb_signPdf;
#pragma warning disable 0169
		static Delegate GetSignPdfHandler ()
		{
			if (cb_signPdf == null)
				cb_signPdf = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SignPdf);
			return cb_signPdf;
		}

		/// <summary>
		/// The callback for signPdf resolves the managed peer and runs its SignPdf, which by
		/// default calls straight back into Java.
		/// </summary>
		static void n_SignPdf (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.DigitalSignature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DigitalSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SignPdf ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected and virtual, so only subclasses can start signing or change how it is done;
		/// without an override it simply forwards to Java's signPdf.
		/// </summary>
		[Register ("signPdf", "()V", "GetSignPdfHandler")]
		protected virtual unsafe void SignPdf ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("signPdf.()V", this, null);
		}

		/// <summary>
		/// The member table for the signature tool; every invoke and class lookup in this type
		/// depends on the class path given here.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/DigitalSignature", typeof (DigitalSignature));
	}
}
