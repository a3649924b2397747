/*
 * Exposes a Java arrow-drawing tool class to C# through JNI, where each managed member forwards to
 * the Java field or method registered under the same name. Java overrides of the four virtual
 * members are routed back into managed code. The field properties read or write the Java object's
 * fields on every access, so no value is held on the managed side. Calls that start in Java arrive
 * in a static n_ method, which finds the managed peer for the Java handle and invokes the matching
 * C# member, so a C# subclass override runs even when Java makes the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	/// <summary>
	///  <para>Tool class for creating arrow. </para>
	/// </summary>
	/// <remarks>
	///  <para>Tool class for creating arrow. </para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/ArrowCreate", DoNotGenerateAcw=true)]
	public class ArrowCreate : global::pdftron.PDF.Tools.SimpleShapeCreate {
		/// <summary>
		/// Delegates that Java calls for the overridable members; each is built lazily by its
		/// Get...Handler method on the first request and reused after that.
		/// </summary>
		static Delegate cb_getCreateAnnotType;
		static Delegate cb_getToolMode;
		static Delegate cb_calculateEndingStyle;
		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;

		/// <summary>
		/// The Register name must match the Java field name, and the string passed to
		/// InstanceFields adds the JNI type descriptor after the dot.
		/// </summary>
		[Register ("mOnDrawPath")]
		protected global::Android.Graphics.Path MOnDrawPath {
			// Every get reads the Java field anew and wraps the returned local reference with
			// TransferLocalRef, so the wrapper takes over that reference.
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.Path> (_members.InstanceFields.GetObjectValue ("mOnDrawPath.Landroid/graphics/Path;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The value becomes a temporary local JNI reference only for the SetValue call;
				// the finally block deletes it even if the set throws, so repeated writes do not
				// pile up local references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("mOnDrawPath.Landroid/graphics/Path;", this, new JniObjectReference (native_value));
				} finally { JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		/// <summary>
		/// Same read-and-wrap pattern as MOnDrawPath; only the field name and the PointF descriptor
		/// differ.
		/// </summary>
		[Register ("mPt3")]
		protected global::Android.Graphics.PointF MPt3 {
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (_members.InstanceFields.GetObjectValue ("mPt3.Landroid/graphics/PointF;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("mPt3.Landroid/graphics/PointF;", this, new JniObjectReference (native_value));
				} finally { JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		[Register ("mPt4")]
		protected global::Android.Graphics.PointF MPt4 {
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (_members.InstanceFields.GetObjectValue ("mPt4.Landroid/graphics/PointF;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("mPt4.Landroid/graphics/PointF;", this, new JniObjectReference (native_value));
				} finally { JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		/// <summary>
		/// A primitive double field, read and written by direct JNI field access with no reference
		/// to create or delete.
		/// </summary>
		[Register ("mZoom")]
		protected double MZoom {
			get { return _members.InstanceFields.GetDoubleValue ("mZoom.D", this); }
			set { _members.InstanceFields.SetValue ("mZoom.D", this, value); }
		}

		/// <summary>
		/// Peer table shared by every member of this class: each "name.signature" string is
		/// resolved against the Java class named here, so a signature that does not match the Java
		/// declaration fails at run time, not at compile time.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/ArrowCreate", typeof (ArrowCreate));

		/// <summary>
		/// new hides the base class's class_ref, so code in this type gets this class's own JNI
		/// class handle.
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
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper stops at, so virtual calls from a managed subclass resolve through this class's
		/// members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the given reference.
		/// </summary>
		protected ArrowCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe ArrowCreate (global::ixratra.PDF.PDFViewCtrl p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, as when Java itself
			// constructs a managed subclass, so building a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// A null view control is passed as a null Java reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// StartCreateInstance creates the Java object for GetType(), so a managed subclass
			// gets its own Java class. SetHandle binds that object to this wrapper before
			// FinishCreateInstance runs the Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			// Keeps the view control's wrapper alive until the Java constructor has returned, so
			// its handle stays valid during the call.
			GC.KeepAlive (p0);
		}

		static Delegate GetGetCreateAnnotTypeHandler ()
		{
			// Lazy creation: the first Java request builds the delegate and later requests reuse
			// it.
			if (cb_getCreateAnnotType == null)
				cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
			return cb_getCreateAnnotType;
		}

		static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference belongs to the JNI call frame and the wrapper
			// must not delete it.
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ArrowCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateAnnotType;
		}

		#pragma warning disable 0169
		public override unsafe int CreateAnnotType {
			// The getter calls getCreateAnnotType virtually, so the most derived override decides
			// which annotation type integer is returned.
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getCreateAnnotType.()I", this, null); }
		}
		#pragma warning restore 0169

		static Delegate GetGetToolModeHandler ()
		{
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ArrowCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed result into a new local reference that Java receives as the return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.ToolMode);
		}

		#pragma warning disable 0169
		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			// The result is wrapped as the interface type with TransferLocalRef, so the wrapper
			// owns the returned reference.
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get { return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}
		#pragma warning restore 0169

		static Delegate GetCalculateEndingStyleHandler ()
		{
			if (cb_calculateEndingStyle == null)
				cb_calculateEndingStyle = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CalculateEndingStyle);
			return cb_calculateEndingStyle;
		}

		static void n_CalculateEndingStyle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ArrowCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's call lands here and runs the managed virtual method, so a C# override of
			// CalculateEndingStyle takes effect.
			__this.CalculateEndingStyle ();
		}

		[Register ("calculateEndingStyle", "()V", "GetCalculateEndingStyleHandler")]
		protected virtual unsafe void CalculateEndingStyle ()
		{
			// A virtual Java call with no arguments; the Java implementation or its most derived
			// override does the work.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("calculateEndingStyle.()V", this, null);
		}

		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ArrowCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are wrapped without taking ownership because the JNI frame still owns
			// these references.
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.CreateMarkup (p0, p1);
			// The managed Annot goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		#pragma warning disable 0169
		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
		{
			// __id pairs the Java method name with its JNI signature, which must match the Java
			// declaration exactly.
			const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Null arguments cross as null Java references.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the returned local reference to the Annot wrapper.
			var __r = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps both argument wrappers alive until the Java call has returned.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __r;
		}
		#pragma warning restore 0169

	}
}
