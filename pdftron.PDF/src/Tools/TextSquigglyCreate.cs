/*
 * Binds a Java text-markup tool and overrides two members of TextMarkupCreate: the tool mode, and
 * the creation of a markup annotation from a document and a rectangle. Calls from C# reach the
 * Java methods through JNI by name and signature. When a managed subclass overrides either member,
 * Java reaches that override through the static n_ callbacks, whose connectors are named by the
 * Register attributes. State lives in the Java object, which the public constructor creates for a
 * given view.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	/// <java-name>
	/// com/pdftron/pdf/tools/TextSquigglyCreate
	/// </java-name>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/TextSquigglyCreate", DoNotGenerateAcw=true)]
	public class TextSquigglyCreate : global::pdftron.PDF.Tools.TextMarkupCreate {

		/// <summary>
		/// Cached JNI wrapper for the tool-mode callback, created on first request by the connector
		/// below.
		/// </summary>
		static Delegate cb_getToolMode;
#pragma warning disable 0169
		static Delegate GetGetToolModeHandler ()
		{
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		/// <summary>
		/// Finds the managed peer without taking ownership of Java's reference and returns its
		/// ToolMode as a new local reference, or null.
		/// </summary>
		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			pdftron.PDF.Tools.TextSquigglyCreate __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextSquigglyCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToolMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Returns the tool's mode. This mode is used to categorize the tool.</para>
		/// </summary>
		/// <returns>
		///  the mode of this Tool.
		///  </returns>
		/// <java-name>
		/// getToolMode
		/// </java-name>
		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
				// Called with no arguments; when a managed override calls base, the Java
				// implementation runs rather than the override again.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0169

		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on CreateMarkup; it wraps the callback once
		/// and returns the cached wrapper afterwards.
		/// </summary>
		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			pdftron.PDF.Tools.TextSquigglyCreate __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextSquigglyCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are wrapped without taking ownership, because Java still owns the
			// references it passed in.
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Whatever Annot the managed override returns goes back to Java as a fresh local
			// reference; a null result becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateMarkup (p0, p1));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// <para><para> * Creates a TextSquiggly Markup in the rect given. Called internally. For use by subclasses. </para></para>
		/// </summary>
		/// <java-name>
		/// createMarkup
		/// </java-name>
		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
		{
			const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null document or rectangle is passed to Java as a null reference, in the slot
			// order of the signature.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned wrapper takes over the local reference; a null annotation from Java
			// comes back as null.
			var __return = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Only raw handles went to Java, so both argument wrappers are kept alive until the
			// call has returned.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __return;
		}
#pragma warning restore 0169
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Dispatch boundary for managed subclasses of this tool.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java tool that already exists; transfer says whether the wrapper owns the
		/// reference.
		/// </summary>
		protected TextSquigglyCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Per-class table of Java members keyed by this class's JNI name; every id string above
		/// resolves through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/TextSquigglyCreate", typeof (TextSquigglyCreate));

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe TextSquigglyCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when Java constructed the object and activated this
			// peer, so no second Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Allocates the Java object for the runtime type, takes over its local reference, then
			// runs the Java constructor with the view.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			// Keeps the view's wrapper alive until Java has finished using its raw handle.
			GC.KeepAlive (p0);
		}
	}
}
