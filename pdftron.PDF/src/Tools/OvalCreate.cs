/*
 * Binds the Java class com/pdftron/pdf/tools/OvalCreate, a subclass of the SimpleShapeCreate
 * binding, and forwards its three overridden members to Java. CreateAnnotType and ToolMode are
 * read-only properties whose getters call the Java getters. CreateMarkup calls the Java method
 * that builds an annotation from a document and a rectangle. Java reaches managed overrides of
 * these members through the n_ entry points, whose delegates the Get...Handler methods create on
 * first use and then reuse.
 */
using System;
using Android.Runtime;
using Java.Interop;
using ixratra.PDF;
using Android.Views;
using ixratra.PDF.Annots;

namespace pdftron.PDF.Tools {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='OvalCreate']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/OvalCreate", DoNotGenerateAcw=true)]
	public class OvalCreate : global::pdftron.PDF.Tools.SimpleShapeCreate {
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java OvalCreate without running a Java constructor. The reference and
		/// ownership flag are passed on to SimpleShapeCreate.
		/// </summary>
		protected OvalCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='OvalCreate']/constructor[@name='OvalCreate' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe OvalCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when the Java object already exists and only its managed peer is
			// being built.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The viewer control is passed as a raw handle; null becomes a zero handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
			// Same three-step creation as the layout binding: obtain the object, take ownership of
			// its local reference, then finish construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			global::System.GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='OvalCreate']/method[@name='getCreateAnnotType' and count(parameter)=0]"
		public override unsafe int CreateAnnotType {
			// The Register attribute sits on the getter because Java exposes this value as
			// getCreateAnnotType. The handler name points at GetGetCreateAnnotTypeHandler below.
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				const string __id = "getCreateAnnotType.()I";
				// Returns the Java method's int unchanged; no mapping to a managed type happens
				// here.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='OvalCreate']/method[@name='getToolMode' and count(parameter)=0]"
		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the wrapper ownership of the local reference the call
				// returned. A Java null comes back as null.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='OvalCreate']/method[@name='createMarkup' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFDoc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
		{
			const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The returned local reference is handed to GetObject with TransferLocalRef, so it is
			// released there rather than here.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::ixratra.PDF.Annot __ret = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// The KeepAlive calls come after the invocation so the document and rectangle handles
			// stay valid for the whole call.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
			return __ret;
		}

		static Delegate cb_getCreateAnnotType;
#pragma warning disable 0169
		static Delegate GetGetCreateAnnotTypeHandler ()
		{
			if (cb_getCreateAnnotType == null)
				cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
			return cb_getCreateAnnotType;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides CreateAnnotType. The int result goes
		/// back to Java directly.
		/// </summary>
		static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.OvalCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.OvalCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateAnnotType;
		}
#pragma warning restore 0169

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
			global::pdftron.PDF.Tools.OvalCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.OvalCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for Java to receive; a null mode
			// becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.ToolMode);
		}
#pragma warning restore 0169

		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.OvalCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.OvalCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The arguments are looked up without taking ownership. The managed result goes back
			// to Java as a new local reference, or as zero for null.
			return JNIEnv.ToLocalJniHandle (__this.CreateMarkup (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// OvalCreate has its own member table, separate from SimpleShapeCreate's, so its ids are
		/// resolved against the OvalCreate Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/OvalCreate", typeof (OvalCreate));
	}
}
