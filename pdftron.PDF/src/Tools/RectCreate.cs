/*
 * Managed peer for the Java rectangle-drawing tool com/pdftron/pdf/tools/RectCreate, a subclass of
 * SimpleShapeCreate. Calls from C# go out through _members, which looks up each Java method by its
 * name and JNI signature string and dispatches it virtually. Calls from Java come back in through
 * the static n_ methods: each Register attribute names a handler getter, which creates and caches
 * a delegate to one n_ method. That method finds the managed wrapper for the Java this and calls
 * the C# member, so a managed subclass override can answer Java.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/RectCreate", DoNotGenerateAcw=true)]
	public class RectCreate : global::pdftron.PDF.Tools.SimpleShapeCreate {
		/// <summary>
		/// Hides SimpleShapeCreate's class_ref so that this type resolves its own Java class.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's own Java class and managed type, which the runtime compares with
		/// an instance's actual type when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the given
		/// reference.
		/// </summary>
		protected RectCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/RectCreate", typeof (RectCreate));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='RectCreate']/constructor[@name='RectCreate' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe RectCreate (ixratra.PDF.PDFViewCtrl p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer already exists, so no second Java object is
			// built.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null viewer is passed to Java as a null reference (IntPtr.Zero).
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Passing the runtime type, not typeof(RectCreate), lets a managed subclass have its
			// own Java peer built.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback of getCreateAnnotType; it starts null
		/// and is set on the first request.
		/// </summary>
		static Delegate cb_getCreateAnnotType;
#pragma warning disable 0169
		static Delegate GetGetCreateAnnotTypeHandler ()
		{
			if (cb_getCreateAnnotType == null)
				cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
			return cb_getCreateAnnotType;
		}

		/// <summary>
		/// Entry point from Java: maps the raw this pointer to its managed wrapper without taking
		/// ownership, then reads the C# property so an override is used.
		/// </summary>
		static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.RectCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.RectCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateAnnotType;
		}
#pragma warning restore 0169

		public override unsafe int CreateAnnotType {
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				const string __id = "getCreateAnnotType.()I";

				// The id is the method name joined by a dot to its JNI signature "()I", which is
				// how _members finds the Java method to call.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getToolMode;
#pragma warning disable 0169
		static Delegate GetGetToolModeHandler ()
		{
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		/// <summary>
		/// Like n_GetCreateAnnotType, but the result is an object, so it is turned into a new local
		/// JNI reference for the Java caller.
		/// </summary>
		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.RectCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.RectCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToolMode);
		}
#pragma warning restore 0169

		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference over to the wrapper, which
				// then owns it.
				return global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Converts both raw Java arguments to their managed wrappers without taking ownership,
		/// calls CreateMarkup, and gives the annotation back to Java as a local reference.
		/// </summary>
		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.RectCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.RectCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot __ret = __this.CreateMarkup (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so it is reachable from subclasses and through the Java callback; the result
		/// is whatever annotation the Java or overriding code creates for the given document and
		/// rectangle.
		/// </summary>
		[global::Android.Runtime.Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (ixratra.PDF.PDFDoc p0, ixratra.PDF.Rect p1)
		{
			const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __ret = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Both arguments are kept alive until after the Java call, so their handles stay valid
			// while Java uses them.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __ret;
		}

	}
}
