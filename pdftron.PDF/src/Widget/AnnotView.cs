/*
 * Exposes the Java AnnotView widget, a RelativeLayout subclass, to .NET code. Managed code can
 * construct it, read its drawing and text child views, and push style, zoom, permission, control
 * points and property updates into it. Each public member converts its arguments to JNI values and
 * calls the matching Java method through one static member table, using a "name.signature" key.
 * Calls also run the other way: each Register attribute names a static handler that builds and
 * caches a delegate once, and that delegate's n_ callback finds the managed wrapper for the Java
 * object and calls the virtual member, so a managed subclass override runs when Java calls the
 * method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Widget {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/widget/AnnotView", DoNotGenerateAcw=true)]
	public class AnnotView : global::Android.Widget.RelativeLayout {
		/// <summary>
		/// Cached callback delegates, one for each Java method that can call back into managed
		/// code. Each stays null until its Get...Handler first runs and is then reused for every
		/// later request.
		/// </summary>
		static Delegate cb_isDelayViewRemoval;
		static Delegate cb_setDelayViewRemoval_Z;
		static Delegate cb_getDrawingView;
		static Delegate cb_getTextView;
		static Delegate cb_setAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_;
		static Delegate cb_setCtrlPts_arrayLandroid_graphics_PointF_;
		static Delegate cb_setHasPermission_Z;
		static Delegate cb_setZoom_D;
		static Delegate cb_updateColor_I;
		static Delegate cb_updateFillColor_I;
		static Delegate cb_updateFont_Lcom_pdftron_pdf_model_FontResource_;
		static Delegate cb_updateIcon_Ljava_lang_String_;
		static Delegate cb_updateOpacity_F;
		static Delegate cb_updateRulerItem_Lcom_pdftron_pdf_model_RulerItem_;
		static Delegate cb_updateTextColor_I;
		static Delegate cb_updateTextSize_F;
		static Delegate cb_updateThickness_F;

		/// <summary>
		/// Ties the Java class name to this managed type. Every constructor, property and method
		/// below looks up its JNI method through this table by its __id key, so the class string
		/// and every __id must match the Java class exactly or the lookup fails at runtime.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/widget/AnnotView", typeof (AnnotView));

		/// <summary>
		/// Raw JNI class handle for the Java AnnotView class, read from the same member table that
		/// the instance calls use.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's member table instead of the layout base's. Invoke calls
		/// compare the object's actual type with this table's managed type: an exact AnnotView is
		/// called virtually, while a managed subclass gets this class's Java method non-virtually,
		/// so a subclass override that calls base reaches Java instead of calling itself again.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class as the wrapper's own Java class to the base layout machinery, keeping
		/// its calls aimed at AnnotView rather than RelativeLayout.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Must name the same class as ThresholdClass above; the two are read as a pair.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example native__this in the callbacks below
		/// when no wrapper exists yet. The transfer argument decides whether this wrapper takes
		/// over the passed JNI reference or leaves it with the caller.
		/// </summary>
		protected AnnotView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/constructor[@name='AnnotView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe AnnotView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when Java created the object first and is now activating
			// its managed peer; returning here keeps a second Java object from being made.
			if (Handle != IntPtr.Zero)
				return;

			// The JNI signature picks the Java constructor taking a Context, an AttributeSet and
			// an int; it must match one that exists on the Java class.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
			// The argument block lives on the stack for this call only, so nothing needs freeing
			// afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null context or attribute set is not rejected here; it reaches Java as a null
			// reference.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			// Passing GetType() instead of the declared type lets a managed subclass get its own
			// Java peer class, so Java calls on that object later reach the subclass's overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// TransferLocalRef: the wrapper takes over the local reference returned by creation
			// and keeps a lasting one in its place, so the local reference does not leak.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same arguments. SetHandle comes first so the
			// wrapper is already tied to the Java object while the constructor runs.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the arguments from being collected and finalized before this point, since Java
			// was handed only their raw handles and the collector cannot see that use.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/constructor[@name='AnnotView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe AnnotView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the three-argument form: a peer that is already activated keeps
			// its existing Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Two-argument form; the steps and their order match the three-argument constructor.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/constructor[@name='AnnotView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AnnotView (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Context-only form, with the same create, SetHandle, finish and keep-alive sequence
			// as the constructors above.
			const string __id = "(Landroid/content/Context;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (p0);
		}


		/// <summary>
		/// The DelayViewRemoval getter's Register attribute names this method. It creates the
		/// delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetIsDelayViewRemovalHandler ()
		{
			if (cb_isDelayViewRemoval == null)
				cb_isDelayViewRemoval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDelayViewRemoval);
			return cb_isDelayViewRemoval;
		}

		/// <summary>
		/// Runs when Java calls isDelayViewRemoval on an object backed by a managed subclass.
		/// DoNotTransfer leaves the caller's reference with Java, and the virtual property then
		/// runs either the override or the base getter.
		/// </summary>
		static bool n_IsDelayViewRemoval (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DelayViewRemoval;
		}

		static Delegate GetSetDelayViewRemoval_ZHandler ()
		{
			if (cb_setDelayViewRemoval_Z == null)
				cb_setDelayViewRemoval_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDelayViewRemoval_Z);
			return cb_setDelayViewRemoval_Z;
		}

		/// <summary>
		/// Setter counterpart: the Java boolean arrives as a bool and goes through the virtual
		/// property, so a managed override sees every write made from Java.
		/// </summary>
		static void n_SetDelayViewRemoval_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DelayViewRemoval = p0;
		}

		/// <summary>
		/// Both accessors go to Java on every use, and no value is held on the managed side, so a
		/// read always reflects the Java object's current state.
		/// </summary>
		public virtual unsafe bool DelayViewRemoval {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='isDelayViewRemoval' and count(parameter)=0]"
			[Register ("isDelayViewRemoval", "()Z", "GetIsDelayViewRemovalHandler")]
			get {
				const string __id = "isDelayViewRemoval.()Z";
				try {
					// The null argument block matches the getter's empty parameter list.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='setDelayViewRemoval' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDelayViewRemoval", "(Z)V", "GetSetDelayViewRemoval_ZHandler")]
			set {
				const string __id = "setDelayViewRemoval.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The DrawingView getter's Register attribute names this handler; it builds the delegate
		/// once and reuses it.
		/// </summary>
		static Delegate GetGetDrawingViewHandler ()
		{
			if (cb_getDrawingView == null)
				cb_getDrawingView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDrawingView);
			return cb_getDrawingView;
		}

		static IntPtr n_GetDrawingView (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to return; a null view becomes a
			// null handle.
			return JNIEnv.ToLocalJniHandle (__this.DrawingView);
		}

		/// <summary>
		/// Only a getter is bound, so managed code can read this child view but not replace it.
		/// </summary>
		public virtual unsafe global::pdftron.PDF.Widget.AnnotDrawingView DrawingView {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='getDrawingView' and count(parameter)=0]"
			[Register ("getDrawingView", "()Lcom/pdftron/pdf/widget/AnnotDrawingView;", "GetGetDrawingViewHandler")]
			get {
				const string __id = "getDrawingView.()Lcom/pdftron/pdf/widget/AnnotDrawingView;";
				try {
					// The Java call returns a local reference. TransferLocalRef lets GetObject
					// take it over, reuse or create the managed wrapper and release the local
					// reference; a Java null comes back as null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotDrawingView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for the TextView getter, cached the same way as the others.
		/// </summary>
		static Delegate GetGetTextViewHandler ()
		{
			if (cb_getTextView == null)
				cb_getTextView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTextView);
			return cb_getTextView;
		}

		static IntPtr n_GetTextView (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TextView);
		}

		/// <summary>
		/// Same read-only pattern as DrawingView, applied to the text child view.
		/// </summary>
		public virtual unsafe global::pdftron.PDF.Widget.AnnotTextView TextView {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='getTextView' and count(parameter)=0]"
			[Register ("getTextView", "()Lcom/pdftron/pdf/widget/AnnotTextView;", "GetGetTextViewHandler")]
			get {
				const string __id = "getTextView.()Lcom/pdftron/pdf/widget/AnnotTextView;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotTextView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The SetAnnotStyle method's Register attribute names this handler; it builds its delegate
		/// on the first request.
		/// </summary>
		static Delegate GetSetAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_Handler ()
		{
			if (cb_setAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_ == null)
				cb_setAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_);
			return cb_setAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_;
		}

		/// <summary>
		/// Both Java arguments are wrapped without taking ownership of their references, and a Java
		/// null becomes a managed null before the virtual SetAnnotStyle runs.
		/// </summary>
		static void n_SetAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The control type is bound in the ixratra namespace, although its Java class
			// is com.pdftron.pdf.PDFViewCtrl.
			global::ixratra.PDF.PDFViewCtrl p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.AnnotStyle p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotStyle> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetAnnotStyle (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='setAnnotStyle' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl'] and parameter[2][@type='com.pdftron.pdf.model.AnnotStyle']]"
		[Register ("setAnnotStyle", "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/model/AnnotStyle;)V", "GetSetAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_Handler")]
		public virtual unsafe void SetAnnotStyle (global::ixratra.PDF.PDFViewCtrl p0, global::pdftron.PDF.Model.AnnotStyle p1)
		{
			// Either argument may be null; it reaches Java as a null reference instead of raising
			// an error on this side.
			const string __id = "setAnnotStyle.(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/model/AnnotStyle;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Holds both wrappers alive until the Java call has returned, since only their handles
			// went into the argument block.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		/// <summary>
		/// Handler for SetCtrlPts; the delegate is created once and cached in its field.
		/// </summary>
		static Delegate GetSetCtrlPts_arrayLandroid_graphics_PointF_Handler ()
		{
			if (cb_setCtrlPts_arrayLandroid_graphics_PointF_ == null)
				cb_setCtrlPts_arrayLandroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCtrlPts_arrayLandroid_graphics_PointF_);
			return cb_setCtrlPts_arrayLandroid_graphics_PointF_;
		}

		static void n_SetCtrlPts_arrayLandroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a separate managed array from the Java array, so nothing the
			// override does to it reaches Java until it is copied back below.
			global::Android.Graphics.PointF[] p0 = (global::Android.Graphics.PointF[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Android.Graphics.PointF));
			__this.SetCtrlPts (p0);
			// Writes the managed elements back into the Java array so element replacements made by
			// the override reach the Java caller. A null array has nothing to copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='setCtrlPts' and count(parameter)=1 and parameter[1][@type='android.graphics.PointF[]']]"
		[Register ("setCtrlPts", "([Landroid/graphics/PointF;)V", "GetSetCtrlPts_arrayLandroid_graphics_PointF_Handler")]
		public virtual unsafe void SetCtrlPts (global::Android.Graphics.PointF[] p0)
		{
			const string __id = "setCtrlPts.([Landroid/graphics/PointF;)V";
			// NewArray builds a Java array holding the same PointF elements; Java works on this
			// array, not on the managed one.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The copy-back and release happen only for a non-null array. For example, if Java
				// replaces entry 1 of a two-point array, the caller's array holds that new point
				// at index 1 afterwards.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Sits in the finally block, so the array stays reachable until the Java call ends
				// even if it throws.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetHasPermission_ZHandler ()
		{
			if (cb_setHasPermission_Z == null)
				cb_setHasPermission_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHasPermission_Z);
			return cb_setHasPermission_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the virtual SetHasPermission, so a managed override handles
		/// calls from Java.
		/// </summary>
		static void n_SetHasPermission_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHasPermission (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='setHasPermission' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setHasPermission", "(Z)V", "GetSetHasPermission_ZHandler")]
		public virtual unsafe void SetHasPermission (bool p0)
		{
			// The boolean goes to Java unchanged; only a setter is bound, so managed code cannot
			// read the permission back.
			const string __id = "setHasPermission.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetZoom_DHandler ()
		{
			if (cb_setZoom_D == null)
				cb_setZoom_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetZoom_D);
			return cb_setZoom_D;
		}

		/// <summary>
		/// Java's double reaches the virtual SetZoom unchanged.
		/// </summary>
		static void n_SetZoom_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetZoom (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='setZoom' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setZoom", "(D)V", "GetSetZoom_DHandler")]
		public virtual unsafe void SetZoom (double p0)
		{
			// The managed side does no range checking; any zoom value, including zero or negative,
			// goes straight to the Java method.
			const string __id = "setZoom.(D)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetUpdateColor_IHandler ()
		{
			if (cb_updateColor_I == null)
				cb_updateColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateColor_I);
			return cb_updateColor_I;
		}

		/// <summary>
		/// The int colour from Java reaches the virtual UpdateColor unchanged.
		/// </summary>
		static void n_UpdateColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateColor (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='updateColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateColor", "(I)V", "GetUpdateColor_IHandler")]
		public virtual unsafe void UpdateColor (int p0)
		{
			// The colour int goes to Java unchanged; it is not converted or validated here.
			const string __id = "updateColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetUpdateFillColor_IHandler ()
		{
			if (cb_updateFillColor_I == null)
				cb_updateFillColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateFillColor_I);
			return cb_updateFillColor_I;
		}

		/// <summary>
		/// Forwards the fill colour int from Java to the virtual UpdateFillColor.
		/// </summary>
		static void n_UpdateFillColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateFillColor (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='updateFillColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateFillColor", "(I)V", "GetUpdateFillColor_IHandler")]
		public virtual unsafe void UpdateFillColor (int p0)
		{
			// Fill colour is a plain int passed through unchanged, like UpdateColor.
			const string __id = "updateFillColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetUpdateFont_Lcom_pdftron_pdf_model_FontResource_Handler ()
		{
			if (cb_updateFont_Lcom_pdftron_pdf_model_FontResource_ == null)
				cb_updateFont_Lcom_pdftron_pdf_model_FontResource_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateFont_Lcom_pdftron_pdf_model_FontResource_);
			return cb_updateFont_Lcom_pdftron_pdf_model_FontResource_;
		}

		static void n_UpdateFont_Lcom_pdftron_pdf_model_FontResource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The font object is wrapped without taking ownership; a Java null becomes a managed
			// null.
			global::pdftron.PDF.Model.FontResource p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FontResource> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateFont (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='updateFont' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.FontResource']]"
		[Register ("updateFont", "(Lcom/pdftron/pdf/model/FontResource;)V", "GetUpdateFont_Lcom_pdftron_pdf_model_FontResource_Handler")]
		public virtual unsafe void UpdateFont (global::pdftron.PDF.Model.FontResource p0)
		{
			const string __id = "updateFont.(Lcom/pdftron/pdf/model/FontResource;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null font is passed to Java as a null reference; the keep-alive below holds the
			// wrapper until the call returns.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		static Delegate GetUpdateIcon_Ljava_lang_String_Handler ()
		{
			if (cb_updateIcon_Ljava_lang_String_ == null)
				cb_updateIcon_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateIcon_Ljava_lang_String_);
			return cb_updateIcon_Ljava_lang_String_;
		}

		static void n_UpdateIcon_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string and leaves the reference with
			// Java.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateIcon (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='updateIcon' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateIcon", "(Ljava/lang/String;)V", "GetUpdateIcon_Ljava_lang_String_Handler")]
		public virtual unsafe void UpdateIcon (string p0)
		{
			const string __id = "updateIcon.(Ljava/lang/String;)V";
			// NewString creates a local reference that this method owns. The finally block deletes
			// it even when the Java call throws, so repeated calls do not pile up local
			// references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetUpdateOpacity_FHandler ()
		{
			if (cb_updateOpacity_F == null)
				cb_updateOpacity_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_UpdateOpacity_F);
			return cb_updateOpacity_F;
		}

		static void n_UpdateOpacity_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's float opacity reaches the virtual UpdateOpacity unchanged.
			__this.UpdateOpacity (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='updateOpacity' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("updateOpacity", "(F)V", "GetUpdateOpacity_FHandler")]
		public virtual unsafe void UpdateOpacity (float p0)
		{
			const string __id = "updateOpacity.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The float goes to Java as is; no range is enforced on the managed side.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetUpdateRulerItem_Lcom_pdftron_pdf_model_RulerItem_Handler ()
		{
			if (cb_updateRulerItem_Lcom_pdftron_pdf_model_RulerItem_ == null)
				cb_updateRulerItem_Lcom_pdftron_pdf_model_RulerItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateRulerItem_Lcom_pdftron_pdf_model_RulerItem_);
			return cb_updateRulerItem_Lcom_pdftron_pdf_model_RulerItem_;
		}

		static void n_UpdateRulerItem_Lcom_pdftron_pdf_model_RulerItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ruler item is wrapped without taking ownership of the Java reference, and a Java
			// null stays null.
			global::pdftron.PDF.Model.RulerItem p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.RulerItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateRulerItem (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='updateRulerItem' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.RulerItem']]"
		[Register ("updateRulerItem", "(Lcom/pdftron/pdf/model/RulerItem;)V", "GetUpdateRulerItem_Lcom_pdftron_pdf_model_RulerItem_Handler")]
		public virtual unsafe void UpdateRulerItem (global::pdftron.PDF.Model.RulerItem p0)
		{
			const string __id = "updateRulerItem.(Lcom/pdftron/pdf/model/RulerItem;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null ruler item reaches Java as a null reference, and the wrapper is kept alive
			// until the call completes.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		static Delegate GetUpdateTextColor_IHandler ()
		{
			if (cb_updateTextColor_I == null)
				cb_updateTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateTextColor_I);
			return cb_updateTextColor_I;
		}

		static void n_UpdateTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the text colour int from Java to the virtual UpdateTextColor.
			__this.UpdateTextColor (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='updateTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateTextColor", "(I)V", "GetUpdateTextColor_IHandler")]
		public virtual unsafe void UpdateTextColor (int p0)
		{
			const string __id = "updateTextColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The text colour int is passed through unchanged, separate from the stroke and fill
			// colours above.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetUpdateTextSize_FHandler ()
		{
			if (cb_updateTextSize_F == null)
				cb_updateTextSize_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_UpdateTextSize_F);
			return cb_updateTextSize_F;
		}

		static void n_UpdateTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's float text size reaches the virtual UpdateTextSize unchanged.
			__this.UpdateTextSize (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='updateTextSize' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("updateTextSize", "(F)V", "GetUpdateTextSize_FHandler")]
		public virtual unsafe void UpdateTextSize (float p0)
		{
			const string __id = "updateTextSize.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// No unit conversion or bounds check happens here; the float reaches Java exactly as
			// given.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetUpdateThickness_FHandler ()
		{
			if (cb_updateThickness_F == null)
				cb_updateThickness_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_UpdateThickness_F);
			return cb_updateThickness_F;
		}

		static void n_UpdateThickness_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::pdftron.PDF.Widget.AnnotView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.AnnotView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's float thickness reaches the virtual UpdateThickness, so a managed override
			// sees it.
			__this.UpdateThickness (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='AnnotView']/method[@name='updateThickness' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("updateThickness", "(F)V", "GetUpdateThickness_FHandler")]
		public virtual unsafe void UpdateThickness (float p0)
		{
			const string __id = "updateThickness.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The thickness float goes to Java unchanged. Like every update method here, it
			// returns nothing and reports no result back to managed code.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
