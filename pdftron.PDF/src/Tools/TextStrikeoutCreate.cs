/*
 * Binds a Java text-markup tool that overrides two TextMarkupCreate members: its tool mode, and
 * building a markup annotation for a document and a rectangle. Managed calls go to Java through
 * JNI using name-and-signature ids. Java calls into managed overrides through the static n_
 * callbacks, which the connectors hand over as cached delegates. All state belongs to the Java
 * object, which the constructor creates for a view.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	/// <java-name>
	/// com/pdftron/pdf/tools/TextStrikeoutCreate
	/// </java-name>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/TextStrikeoutCreate", DoNotGenerateAcw=true)]
	public class TextStrikeoutCreate : global::pdftron.PDF.Tools.TextMarkupCreate {

		/// <summary>
		/// Holds the JNI-callable wrapper for the tool-mode callback once the connector has created
		/// it.
		/// </summary>
		static Delegate cb_getToolMode;
#pragma warning disable 0169
		static Delegate GetGetToolModeHandler ()
		{
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without owning Java's reference so that a managed ToolMode
			// override answers Java's call.
			pdftron.PDF.Tools.TextStrikeoutCreate __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextStrikeoutCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
				// A call with no arguments; a base call from a managed override reaches the Java
				// implementation instead of recursing.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0169

		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for CreateMarkup: it wraps the callback on first use and reuses the cached
		/// wrapper afterwards.
		/// </summary>
		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			pdftron.PDF.Tools.TextStrikeoutCreate __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.TextStrikeoutCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java keeps ownership of the incoming document and rectangle references, hence
			// DoNotTransfer.
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The override's Annot is returned to Java as a new local reference, or a null
			// reference if it is null.
			return JNIEnv.ToLocalJniHandle (__this.CreateMarkup (p0, p1));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// <para>Creates a TextStrikeout Markup in the rect given.</para>
		/// </summary>
		/// <java-name>
		/// createMarkup
		/// </java-name>
		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
		{
			const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Null arguments become null Java references; the slot order must match the (PDFDoc,
			// Rect) signature.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper owns the local reference the call returns; a null result from Java comes
			// back as null.
			var __return = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps both argument wrappers alive until Java has finished with their raw handles.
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
		/// Tells the base object where this binding's Java class sits when it chooses virtual or
		/// non-virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer sets whether the wrapper owns the handle.
		/// </summary>
		protected TextStrikeoutCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Member lookup table for this Java class; every id string used above is resolved through
		/// it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/TextStrikeoutCreate", typeof (TextStrikeoutCreate));

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe TextStrikeoutCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when Java already built the object and this managed peer was
			// activated for it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Allocates the Java object for the runtime type, so a managed subclass gets its own
			// Java class. SetHandle then owns the reference before the Java constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			// The view's wrapper must outlive the constructor call, since Java received only its
			// raw handle.
			GC.KeepAlive (p0);
		}


	}
}
