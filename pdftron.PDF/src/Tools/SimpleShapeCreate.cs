/*
 * Exposes an abstract Java shape-drawing tool to managed code as an abstract C# class. Its
 * protected Java fields become properties, and its overridable Java methods become virtual
 * members. Property accessors read and write the Java object's fields directly through JNI lookups
 * keyed by name and type descriptor, so no managed copy of this state exists. Calls from managed
 * code to Java go through _members. Calls from Java into managed code enter through the static n_
 * methods, which are reached through the handler getters named in each Register attribute.
 * SimpleShapeCreateInvoker supplies concrete forwarders for the abstract members, so a Java
 * instance with no managed subclass can still be wrapped.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	/// <summary>
	/// <para>Base tool class for shape creation. </para>
	/// </summary>
	/// <remarks>
	///   <para>Base tool class for shape creation. </para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/SimpleShapeCreate", DoNotGenerateAcw=true)]
	public abstract class SimpleShapeCreate : global::pdftron.PDF.Tools.Tool {
		/// <summary>
		/// Delegate cache with one field per overridable Java method signature. Each field stays
		/// null until its handler getter below first builds the delegate.
		/// </summary>
		static Delegate cb_getDefaultNextTool;
		static Delegate cb_getShapeBBox;
		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		static Delegate cb_onCreateMarkupFailed_Ljava_lang_Exception_;
		static Delegate cb_resetPts;
		static Delegate cb_setNextToolModeHelper;
		static Delegate cb_setStyle_Lcom_pdftron_pdf_Annot_;
		static Delegate cb_setStyle_Lcom_pdftron_pdf_Annot_Z;
		#pragma warning disable 1591

		/// <summary>
		/// This getter stays abstract, so each managed subclass must return its own annotation type
		/// code. The invoker forwards the call to Java for instances that were wrapped rather than
		/// subclassed.
		/// </summary>
		public abstract override int CreateAnnotType { 
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]get;
		}

		/// <summary>
		/// Subclasses receive a document and a rectangle and return the new annotation. Java
		/// reaches an override through the callback handler named in this attribute.
		/// </summary>
		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected abstract global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1);

		[Register ("START_DRAWING_THRESHOLD")]
		protected int StartDrawingThreshold {
			get {
				return _members.InstanceFields.GetInt32Value ("START_DRAWING_THRESHOLD.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("START_DRAWING_THRESHOLD.I", this, value);
			}
		}

		[Register ("mDownPageNum")]
		protected int MDownPageNum {
			get {
				return _members.InstanceFields.GetInt32Value ("mDownPageNum.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mDownPageNum.I", this, value);
			}
		}

		[Register ("mFillColor")]
		protected int MFillColor {
			get {
				return _members.InstanceFields.GetInt32Value ("mFillColor.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mFillColor.I", this, value);
			}
		}

		[Register ("mFillPaint")]
		protected global::Android.Graphics.Paint MFillPaint {
			get {
				// The local reference returned for the field is handed to the wrapper with
				// TransferLocalRef, so the wrapper owns and releases it. Each read goes back to
				// the Java field, so changes made on the Java side are seen.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (_members.InstanceFields.GetObjectValue ("mFillPaint.Landroid/graphics/Paint;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle creates a new local reference for the value, or zero for null,
				// which is then wrapped as the JniObjectReference that SetValue expects.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mFillPaint.Landroid/graphics/Paint;", this, new JniObjectReference (native_value));
				} finally {
					// The finally releases that temporary local reference even if SetValue throws.
					// The Java field holds its own reference to the object, so deleting this one
					// does not clear the field.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("mHasFill")]
		protected bool MHasFill {
			get {
				// Z is the JNI descriptor for boolean.
				return _members.InstanceFields.GetBooleanValue ("mHasFill.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mHasFill.Z", this, value);
			}
		}

		[Register ("mIsAllPointsOutsidePage")]
		protected bool MIsAllPointsOutsidePage {
			get {
				return _members.InstanceFields.GetBooleanValue ("mIsAllPointsOutsidePage.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mIsAllPointsOutsidePage.Z", this, value);
			}
		}

		[Register ("mOpacity")]
		protected float MOpacity {
			get {
				// F is the JNI descriptor for a 32-bit float, hence GetSingleValue.
				return _members.InstanceFields.GetSingleValue ("mOpacity.F", this);
			}
			set {
				_members.InstanceFields.SetValue ("mOpacity.F", this, value);
			}
		}

		[Register ("mPageCropOnClientF")]
		protected global::Android.Graphics.RectF MPageCropOnClientF {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (_members.InstanceFields.GetObjectValue ("mPageCropOnClientF.Landroid/graphics/RectF;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mPageCropOnClientF.Landroid/graphics/RectF;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("mPaint")]
		protected global::Android.Graphics.Paint MPaint {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (_members.InstanceFields.GetObjectValue ("mPaint.Landroid/graphics/Paint;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mPaint.Landroid/graphics/Paint;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("mPt1")]
		protected global::Android.Graphics.PointF MPt1 {
			get {
				// The result wraps the same Java PointF the field points at, not a copy. Changing
				// its coordinates changes the point stored on the tool.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (_members.InstanceFields.GetObjectValue ("mPt1.Landroid/graphics/PointF;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mPt1.Landroid/graphics/PointF;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("mPt2")]
		protected global::Android.Graphics.PointF MPt2 {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (_members.InstanceFields.GetObjectValue ("mPt2.Landroid/graphics/PointF;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mPt2.Landroid/graphics/PointF;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("mStrokeColor")]
		protected int MStrokeColor {
			get {
				return _members.InstanceFields.GetInt32Value ("mStrokeColor.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mStrokeColor.I", this, value);
			}
		}

		[Register ("mThickness")]
		protected float MThickness {
			get {
				return _members.InstanceFields.GetSingleValue ("mThickness.F", this);
			}
			set {
				_members.InstanceFields.SetValue ("mThickness.F", this, value);
			}
		}

		[Register ("mThicknessDraw")]
		protected float MThicknessDraw {
			get {
				return _members.InstanceFields.GetSingleValue ("mThicknessDraw.F", this);
			}
			set {
				_members.InstanceFields.SetValue ("mThicknessDraw.F", this, value);
			}
		}

		/// <summary>
		/// The handle of the Java class object. It hides the base type's class_ref, so lookups made
		/// from this class resolve against SimpleShapeCreate rather than Tool.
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
		/// Together with ThresholdType, this identifies this binding level to the Java.Lang.Object
		/// base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object: the handle and its ownership pass to the
		/// base, and no Java constructor runs.
		/// </summary>
		protected SimpleShapeCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This is the single member table shared by every field accessor and method call in the
		/// class. It binds the Java class name to the managed type and resolves the JNI ids they
		/// use.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/pdftron/pdf/tools/SimpleShapeCreate", typeof (SimpleShapeCreate));

		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe SimpleShapeCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the Java side created the object first and is now
			// activating this managed peer. In that case no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null view is passed to Java as a zero handle.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Allocates the Java object for the runtime type from GetType(). Because this class is
			// abstract, that type is always a subclass.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
			// The handle is set before FinishCreateInstance runs the Java constructor, so
			// callbacks Java makes during construction can find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
		}

		static Delegate GetGetDefaultNextToolHandler ()
		{
			// Each handler getter builds its delegate on first use and stores it in the matching
			// static field, so later requests reuse the same delegate.
			if (cb_getDefaultNextTool == null)
				cb_getDefaultNextTool = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultNextTool);
			return cb_getDefaultNextTool;
		}

		static IntPtr n_GetDefaultNextTool (IntPtr jnienv, IntPtr native__this)
		{
			// Java's entry point for the property. It resolves the managed peer with DoNotTransfer
			// because Java still owns that reference, reads the possibly overridden
			// DefaultNextTool, and returns a new local reference to the result.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<SimpleShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DefaultNextTool);
		}

		protected virtual unsafe global::pdftron.PDF.Tools.ToolManager.ToolMode DefaultNextTool {
			[Register ("getDefaultNextTool", "()Lcom/pdftron/pdf/tools/ToolManager$ToolMode;", "GetGetDefaultNextToolHandler")]
			get {
				// The base body calls the Java getter. InvokeVirtual chooses between virtual and
				// non-virtual dispatch, so a managed override that calls base reaches the Java
				// implementation instead of looping back into itself.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDefaultNextTool.()Lcom/pdftron/pdf/tools/ToolManager$ToolMode;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetShapeBBoxHandler ()
		{
			if (cb_getShapeBBox == null)
				cb_getShapeBBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetShapeBBox);
			return cb_getShapeBBox;
		}

		static IntPtr n_GetShapeBBox (IntPtr jnienv, IntPtr native__this)
		{
			// Lets a managed override of ShapeBBox supply the Rect that Java receives. Without an
			// override, the base getter below reads it back from Java.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<SimpleShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShapeBBox);
		}

		protected virtual unsafe global::ixratra.PDF.Rect ShapeBBox {
			[Register ("getShapeBBox", "()Lcom/pdftron/pdf/Rect;", "GetGetShapeBBoxHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getShapeBBox.()Lcom/pdftron/pdf/Rect;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Bridges Java's call into the managed subclass's CreateMarkup.
		/// </summary>
		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.SimpleShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SimpleShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The document and rectangle are references borrowed from the Java caller, so
			// DoNotTransfer leaves their release to Java.
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The annotation is returned to Java as a new local reference, which Java then owns.
			return JNIEnv.ToLocalJniHandle (__this.CreateMarkup (p0, p1));
		}

		static Delegate GetOnCreateMarkupFailed_Ljava_lang_Exception_Handler ()
		{
			if (cb_onCreateMarkupFailed_Ljava_lang_Exception_ == null)
				cb_onCreateMarkupFailed_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreateMarkupFailed_Ljava_lang_Exception_);
			return cb_onCreateMarkupFailed_Ljava_lang_Exception_;
		}

		static void n_OnCreateMarkupFailed_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves the peer and the exception wrapper, then calls the overridable
			// OnCreateMarkupFailed, so a managed override can react to the failure.
			global::pdftron.PDF.Tools.SimpleShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SimpleShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCreateMarkupFailed (p0);
		}

		[Register ("onCreateMarkupFailed", "(Ljava/lang/Exception;)V", "GetOnCreateMarkupFailed_Ljava_lang_Exception_Handler")]
		protected virtual unsafe void OnCreateMarkupFailed (global::Java.Lang.Exception p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null exception is sent to Java as a zero handle.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
			// Without a managed override, the Java implementation handles the failure.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onCreateMarkupFailed.(Ljava/lang/Exception;)V", this, __args);
		}

		static Delegate GetResetPtsHandler ()
		{
			if (cb_resetPts == null)
				cb_resetPts = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetPts);
			return cb_resetPts;
		}

		static void n_ResetPts (IntPtr jnienv, IntPtr native__this)
		{
			// Java's call enters here and is routed to the managed ResetPts, which may be
			// overridden.
			global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SimpleShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResetPts ();
		}

		[Register ("resetPts", "()V", "GetResetPtsHandler")]
		protected virtual unsafe void ResetPts ()
		{
			// Takes no arguments, so null is passed instead of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resetPts.()V", this, null);
		}

		static Delegate GetSetNextToolModeHelperHandler ()
		{
			if (cb_setNextToolModeHelper == null)
				cb_setNextToolModeHelper = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetNextToolModeHelper);
			return cb_setNextToolModeHelper;
		}

		static void n_SetNextToolModeHelper (IntPtr jnienv, IntPtr native__this)
		{
			// Routes Java's call to the managed SetNextToolModeHelper, so an override replaces the
			// Java behavior for this instance.
			global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SimpleShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetNextToolModeHelper ();
		}

		[Register ("setNextToolModeHelper", "()V", "GetSetNextToolModeHelperHandler")]
		protected virtual unsafe void SetNextToolModeHelper ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setNextToolModeHelper.()V", this, null);
		}

		static Delegate GetSetStyle_Lcom_pdftron_pdf_Annot_Handler ()
		{
			if (cb_setStyle_Lcom_pdftron_pdf_Annot_ == null)
				cb_setStyle_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStyle_Lcom_pdftron_pdf_Annot_);
			return cb_setStyle_Lcom_pdftron_pdf_Annot_;
		}

		static void n_SetStyle_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.SimpleShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SimpleShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Routes the one-argument Java overload to the matching managed overload.
			__this.SetStyle (p0);
		}

		[Register ("setStyle", "(Lcom/pdftron/pdf/Annot;)V", "GetSetStyle_Lcom_pdftron_pdf_Annot_Handler")]
		protected virtual unsafe void SetStyle (global::ixratra.PDF.Annot p0)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null annotation becomes a zero handle.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setStyle.(Lcom/pdftron/pdf/Annot;)V", this, __args);
		}

		static Delegate GetSetStyle_Lcom_pdftron_pdf_Annot_ZHandler ()
		{
			// This overload has a different Java signature, so it has its own cached delegate and
			// handler, separate from the one-argument version.
			if (cb_setStyle_Lcom_pdftron_pdf_Annot_Z == null)
				cb_setStyle_Lcom_pdftron_pdf_Annot_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SetStyle_Lcom_pdftron_pdf_Annot_Z);
			return cb_setStyle_Lcom_pdftron_pdf_Annot_Z;
		}

		static void n_SetStyle_Lcom_pdftron_pdf_Annot_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::pdftron.PDF.Tools.SimpleShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.SimpleShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetStyle (p0, p1);
		}

		[Register ("setStyle", "(Lcom/pdftron/pdf/Annot;Z)V", "GetSetStyle_Lcom_pdftron_pdf_Annot_ZHandler")]
		protected virtual unsafe void SetStyle (global::ixratra.PDF.Annot p0, bool p1)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The bool is passed to the Java method as a JNI boolean argument.
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setStyle.(Lcom/pdftron/pdf/Annot;Z)V", this, __args);
		}

		#pragma warning restore 1591
	}

	/// <summary>
	/// Concrete class the runtime can instantiate to wrap a Java SimpleShapeCreate that has no
	/// managed subclass, since the abstract class itself cannot be created.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/SimpleShapeCreate", DoNotGenerateAcw=true)]
	internal class SimpleShapeCreateInvoker : SimpleShapeCreate {

		/// <summary>
		/// Adopts an existing Java handle under the given ownership. No Java object is created
		/// here.
		/// </summary>
		public SimpleShapeCreateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the invoker type rather than SimpleShapeCreate, matching the member table
		/// declared below.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		#pragma warning disable 1591

		/// <summary>
		/// Has no managed body of its own, so it calls the Java object's getCreateAnnotType through
		/// an abstract-method invocation.
		/// </summary>
		public override unsafe int CreateAnnotType {
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get { return _members.InstanceMethods.InvokeAbstractInt32Method ("getCreateAnnotType.()I", this, null); }
		}

		/// <summary>
		/// Satisfies Tool's abstract ToolMode the same way. The returned local reference is owned
		/// by the interface wrapper.
		/// </summary>
		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get { return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Hides the base table, so the forwarders in this class resolve their JNI ids against a
		/// table registered for the invoker type.
		/// </summary>
		internal static new readonly JniPeerMembers _members =  new JniPeerMembers ("com/pdftron/pdf/tools/SimpleShapeCreate", typeof (SimpleShapeCreateInvoker));

		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Only raw handles were placed in the argument array, so the wrappers themselves are
			// not referenced during the Java call.
			var __rm = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (_members.InstanceMethods.InvokeAbstractObjectMethod ("createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			// GC.KeepAlive keeps p0 and p1 reachable until the Java call has returned. Otherwise a
			// collection during the call could finalize the wrappers and release references Java
			// is still using.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __rm;
		}

		#pragma warning restore 1591
	}
}
