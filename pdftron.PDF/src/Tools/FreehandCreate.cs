/*
 * Exposes a Java freehand ink-drawing tool to C# through JNI. Managed code can create the tool,
 * query and drive stroke undo, redo and erase, commit the annotation, and convert strokes between
 * page and drawing coordinates. Every call forwards to the Java object through the shared _members
 * table, which finds each Java method by a "name.signature" key and converts arguments and results
 * between managed wrappers and JNI handles. Each overridable member is paired with a static n_
 * callback and a lazily built delegate, so that when Java calls it on a managed subclass, control
 * comes back into the managed override. A toolbar-state event sits over the single listener
 * setter, and three nested types only wrap existing Java objects.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	/// <summary>
	/// Maps this type to the named Java class; DoNotGenerateAcw means no Java wrapper class is
	/// emitted for this type, because the Java class already exists.
	/// </summary>
	[Register ("com/pdftron/pdf/tools/FreehandCreate", DoNotGenerateAcw = true)]
	public class FreehandCreate : SimpleShapeCreate
	{
		/// <summary>
		/// One table per Java class, shared by all instances. Each call below looks up its Java
		/// method here by an exact name-plus-signature key, so a key that does not match the Java
		/// method fails at run time on first use, not at build time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/FreehandCreate", typeof (FreehandCreate));

		/// <summary>
		/// Raw JNI reference to the Java class, owned by the _members table, so callers must not
		/// release it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning this class's own table, rather than SimpleShapeCreate's, makes calls on this
		/// type resolve against this Java class.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, marks the Java class and managed type this binding stands
		/// for; an instance whose runtime type differs is treated as a managed subclass when the
		/// runtime chooses how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered in _members, i.e. FreehandCreate itself.
		/// </summary>
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether this wrapper takes over the JNI
		/// reference it is given and later releases it, or leaves it with the caller; the runtime
		/// uses this when a Java object reaches C# without a wrapper.
		/// </summary>
		protected FreehandCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java tool bound to pdfViewCtrl; a null view reaches Java as null.
		/// </summary>
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe FreehandCreate (ixratra.PDF.PDFViewCtrl pdfViewCtrl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI constructor signature: one PDFViewCtrl argument and a void return.
			const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";

			// A handle is already present when the runtime builds this object for an instance that
			// Java created, so a second Java object must not be made here.
			if (Handle != IntPtr.Zero)
				return;

			// The argument buffer is stack memory, valid only for the calls in this constructor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((pdfViewCtrl == null) ? IntPtr.Zero : ((Java.Lang.Object) pdfViewCtrl).Handle);
			// Passing GetType() lets a managed subclass get an instance of its own Java wrapper
			// class instead of the plain Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// The new object arrives as a local reference; TransferLocalRef makes this wrapper
			// take it over, so it is not deleted separately.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object allocated above. The wrapper is bound to its
			// handle first, so calls the Java constructor makes back into managed overrides find
			// this instance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps pdfViewCtrl from being collected before the Java call returns; otherwise its
			// handle could be freed while Java still uses it.
			GC.KeepAlive (pdfViewCtrl);
		}

		/// <summary>
		/// Delegate cached for the life of the process and handed to the runtime when a managed
		/// subclass overrides CreateAnnotType.
		/// </summary>
		static Delegate cb_getCreateAnnotType;
		/// <summary>
		/// Found by name: the third string of the Register attribute on CreateAnnotType names this
		/// method.
		/// </summary>
		static Delegate GetGetCreateAnnotTypeHandler ()
		{
			if (cb_getCreateAnnotType == null)
				cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
			return cb_getCreateAnnotType;
		}

		/// <summary>
		/// Java entry point. It looks up the managed wrapper for native__this without taking the
		/// reference, which Java still owns, then reads the virtual property so any override runs.
		/// </summary>
		static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateAnnotType;
		}

		/// <summary>
		/// Reads the annotation type code from the Java object as a JNI int; what each code means
		/// is defined on the Java side.
		/// </summary>
		public override unsafe int CreateAnnotType {
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				// Uses virtual or non-virtual JNI dispatch depending on whether this instance is a
				// managed subclass, so an override that calls base reaches the Java implementation
				// instead of calling itself again.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCreateAnnotType.()I", this, null);
			}
		}

		/// <summary>
		/// Cached handler for ToolMode overrides, built on first request like the one above.
		/// </summary>
		static Delegate cb_getToolMode;
		static Delegate GetGetToolModeHandler ()
		{
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value must go back to Java as a fresh local reference, which the Java caller
			// then owns; a null tool mode becomes a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.ToolMode);
		}

		public override unsafe ToolManager.IToolModeBase ToolMode {
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				// Returns the Java tool mode as a JNI object reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this, null);
				// TransferLocalRef gives the returned reference to the wrapper. If a wrapper for
				// that Java object already exists, it is reused and the extra reference is
				// released; a Java null gives null.
				return Java.Lang.Object.GetObject<ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handler for CanEraseStroke overrides, created once and reused.
		/// </summary>
		static Delegate cb_canEraseStroke;
		static Delegate GetCanEraseStrokeHandler ()
		{
			if (cb_canEraseStroke == null)
				cb_canEraseStroke = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanEraseStroke);
			return cb_canEraseStroke;
		}

		static bool n_CanEraseStroke (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's bool goes back to Java as a JNI boolean.
			return __this.CanEraseStroke ();
		}

		/// <summary>
		/// Checks whether strokes can be erased
		/// </summary>
		[Register ("canEraseStroke", "()Z", "GetCanEraseStrokeHandler")]
		public virtual unsafe bool CanEraseStroke ()
		{
			// Nothing is cached in C#: each call crosses JNI and reports the Java object's current
			// state.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canEraseStroke.()Z", this, null);
		}

		/// <summary>
		/// Handler for CanRedoStroke overrides, created on first request.
		/// </summary>
		static Delegate cb_canRedoStroke;
		static Delegate GetCanRedoStrokeHandler ()
		{
			if (cb_canRedoStroke == null)
				cb_canRedoStroke = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanRedoStroke);
			return cb_canRedoStroke;
		}

		static bool n_CanRedoStroke (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards a Java call into the virtual method, so a managed override answers.
			return __this.CanRedoStroke ();
		}

		/// <summary>
		/// Checks whether there are previously undone strokes
		/// </summary>
		[Register ("canRedoStroke", "()Z", "GetCanRedoStrokeHandler")]
		public virtual unsafe bool CanRedoStroke ()
		{
			// Reads the Java tool's current redo state on every call.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canRedoStroke.()Z", this, null);
		}

		/// <summary>
		/// Handler for CanUndoStroke overrides, created on first request.
		/// </summary>
		static Delegate cb_canUndoStroke;
		static Delegate GetCanUndoStrokeHandler ()
		{
			if (cb_canUndoStroke == null)
				cb_canUndoStroke = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanUndoStroke);
			return cb_canUndoStroke;
		}

		static bool n_CanUndoStroke (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanUndoStroke ();
		}

		/// <summary>
		/// Checks whether there are previous strokes
		/// </summary>
		[Register ("canUndoStroke", "()Z", "GetCanUndoStrokeHandler")]
		public virtual unsafe bool CanUndoStroke ()
		{
			// Reads the Java tool's current undo state on every call.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canUndoStroke.()Z", this, null);
		}

		/// <summary>
		/// Handler for ClearStrokes overrides; its Action type matches a void Java method with no
		/// arguments.
		/// </summary>
		static Delegate cb_clearStrokes;
		static Delegate GetClearStrokesHandler ()
		{
			if (cb_clearStrokes == null)
				cb_clearStrokes = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearStrokes);
			return cb_clearStrokes;
		}

		static void n_ClearStrokes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearStrokes ();
		}

		/// <summary>
		/// Clear all the current stored strokes
		/// </summary>
		[Register ("clearStrokes", "()V", "GetClearStrokesHandler")]
		public virtual unsafe void ClearStrokes ()
		{
			// The method takes no arguments, so null is passed instead of an argument buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("clearStrokes.()V", this, null);
		}

		/// <summary>
		/// Handler for CommitAnnotation overrides, created once.
		/// </summary>
		static Delegate cb_commitAnnotation;
		static Delegate GetCommitAnnotationHandler ()
		{
			if (cb_commitAnnotation == null)
				cb_commitAnnotation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CommitAnnotation);
			return cb_commitAnnotation;
		}

		static void n_CommitAnnotation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CommitAnnotation ();
		}

		/// <summary>
		/// Commit the annotation on hand
		/// </summary>
		[Register ("commitAnnotation", "()V", "GetCommitAnnotationHandler")]
		public virtual unsafe void CommitAnnotation ()
		{
			// A Java exception thrown while committing reaches the caller as a managed exception
			// from this call.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("commitAnnotation.()V", this, null);
		}

		/// <summary>
		/// Convert page point to drawing point
		/// </summary>
		[Register ("convPagePtToDrawingPt", "(Lcom/pdftron/pdf/PDFViewCtrl;FFILandroid/graphics/PointF;FF)Landroid/graphics/PointF;", "")]
		public static unsafe Android.Graphics.PointF ConvPagePtToDrawingPt (ixratra.PDF.PDFViewCtrl pdfViewCtrl, float pageX, float pageY, int strokeIndex, Android.Graphics.PointF simpleTransPt, float drawingTransX, float drawingTransY)
		{
			// Seven arguments in Java order: view, page x, page y, stroke index, the
			// simple-transform point, then the two drawing offsets. Order and types must match the
			// signature string exactly.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue ((pdfViewCtrl == null) ? IntPtr.Zero : ((Java.Lang.Object) pdfViewCtrl).Handle);
			__args [1] = new JniArgumentValue (pageX);
			__args [2] = new JniArgumentValue (pageY);
			__args [3] = new JniArgumentValue (strokeIndex);
			// A null simpleTransPt is sent as Java null; how the Java method treats it is decided
			// there.
			__args [4] = new JniArgumentValue ((simpleTransPt == null) ? IntPtr.Zero : ((Java.Lang.Object) simpleTransPt).Handle);
			__args [5] = new JniArgumentValue (drawingTransX);
			__args [6] = new JniArgumentValue (drawingTransY);
			// Static call, so there is no instance and no choice between virtual and non-virtual
			// dispatch.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("convPagePtToDrawingPt.(Lcom/pdftron/pdf/PDFViewCtrl;FFILandroid/graphics/PointF;FF)Landroid/graphics/PointF;", __args);
			// The returned point is a local reference taken over by the wrapper; a Java null
			// result gives a null PointF.
			var __ret = Java.Lang.Object.GetObject<Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Both object arguments stay alive until the Java call has returned.
			GC.KeepAlive (pdfViewCtrl);
			GC.KeepAlive (simpleTransPt);
			return __ret;
		}

		/// <summary>
		/// Convert page strokes to drawing view strokes
		/// </summary>
		[Register ("createDrawingStrokesFromPageStrokes", "(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/util/ArrayList;ZI)Ljava/util/ArrayList;", "")]
		public static unsafe IList<IList<Android.Graphics.PointF>> CreateDrawingStrokesFromPageStrokes (ixratra.PDF.PDFViewCtrl pdfViewCtrl, IList<IList<Android.Graphics.PointF>> strokes, bool simpleTrans, int rotation)
		{
			// Turns the nested managed list into a Java ArrayList local reference. The finally
			// below deletes it even when the Java call throws, so repeated calls do not pile up
			// local references.
			IntPtr native_strokes = JavaList<IList<Android.Graphics.PointF>>.ToLocalJniHandle (strokes);
			IList<IList<Android.Graphics.PointF>> __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((pdfViewCtrl == null) ? IntPtr.Zero : ((Java.Lang.Object) pdfViewCtrl).Handle);
				__args [1] = new JniArgumentValue (native_strokes);
				// simpleTrans and rotation travel as a JNI boolean and int; the Java method
				// decides which rotation values it accepts.
				__args [2] = new JniArgumentValue (simpleTrans);
				__args [3] = new JniArgumentValue (rotation);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createDrawingStrokesFromPageStrokes.(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/util/ArrayList;ZI)Ljava/util/ArrayList;", __args);
				// Wraps the returned Java list and takes over its local reference; a Java null
				// gives null.
				__ret = JavaList<IList<Android.Graphics.PointF>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_strokes);
			}
			// strokes is kept alive past the finally, so the managed list is not collected while
			// its converted form is still in use.
			GC.KeepAlive (pdfViewCtrl);
			GC.KeepAlive (strokes);
			return __ret;
		}

		/// <summary>
		/// Convert page strokes to drawing view strokes
		/// </summary>
		[Register ("createDrawingStrokesFromPageStrokes", "(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/util/ArrayList;ZILandroid/graphics/PointF;FF)Ljava/util/ArrayList;", "")]
		public static unsafe IList<IList<Android.Graphics.PointF>> CreateDrawingStrokesFromPageStrokes (ixratra.PDF.PDFViewCtrl pdfViewCtrl, IList<IList<Android.Graphics.PointF>> strokes, bool simpleTrans, int rotation, Android.Graphics.PointF simpleTransPt, float drawingTransX, float drawingTransY)
		{
			// Same marshaling as the four-argument overload, plus the transform point and two
			// drawing offsets. Java picks the method by its full signature string, not by argument
			// count.
			IntPtr native_strokes = JavaList<IList<Android.Graphics.PointF>>.ToLocalJniHandle (strokes);
			IList<IList<Android.Graphics.PointF>> __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue ((pdfViewCtrl == null) ? IntPtr.Zero : ((Java.Lang.Object) pdfViewCtrl).Handle);
				__args [1] = new JniArgumentValue (native_strokes);
				__args [2] = new JniArgumentValue (simpleTrans);
				__args [3] = new JniArgumentValue (rotation);
				__args [4] = new JniArgumentValue ((simpleTransPt == null) ? IntPtr.Zero : ((Java.Lang.Object) simpleTransPt).Handle);
				__args [5] = new JniArgumentValue (drawingTransX);
				__args [6] = new JniArgumentValue (drawingTransY);
				// The seven-argument signature key selects the Java overload taking PointF and two
				// floats.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createDrawingStrokesFromPageStrokes.(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/util/ArrayList;ZILandroid/graphics/PointF;FF)Ljava/util/ArrayList;", __args);
				__ret = JavaList<IList<Android.Graphics.PointF>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_strokes);
			}
			GC.KeepAlive (pdfViewCtrl);
			GC.KeepAlive (strokes);
			GC.KeepAlive (simpleTransPt);
			return __ret;
		}

		/// <summary>
		/// Handler for CreateMarkup overrides; its name encodes the parameter types to tell it
		/// apart from other overloads.
		/// </summary>
		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Java calls this with a document and a bounding box. Both are wrapped without taking
		/// their references, and the override's annotation goes back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, IntPtr native_bbox)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var doc = Java.Lang.Object.GetObject<ixratra.PDF.PDFDoc> (native_doc, JniHandleOwnership.DoNotTransfer);
			var bbox = Java.Lang.Object.GetObject<ixratra.PDF.Rect> (native_bbox, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMarkup (doc, bbox));
		}

		/// <summary>
		/// Create markup with specific attributes
		/// </summary>
		/// <returns>Associated annotation</returns>
		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe ixratra.PDF.Annot CreateMarkup (ixratra.PDF.PDFDoc doc, ixratra.PDF.Rect bbox)
		{
			// Overrides the base tool's markup factory; null doc or bbox reaches Java as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue ((bbox == null) ? IntPtr.Zero : ((Java.Lang.Object) bbox).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", this, __args);
			// The created annotation's local reference is taken over by the returned wrapper.
			var __ret = Java.Lang.Object.GetObject<ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (doc);
			GC.KeepAlive (bbox);
			return __ret;
		}

		/// <summary>
		/// Handler for RedoStroke overrides, created on first request.
		/// </summary>
		static Delegate cb_redoStroke;
		static Delegate GetRedoStrokeHandler ()
		{
			if (cb_redoStroke == null)
				cb_redoStroke = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RedoStroke);
			return cb_redoStroke;
		}

		static void n_RedoStroke (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RedoStroke ();
		}

		/// <summary>
		/// Redo previously undone ink stroke
		/// </summary>
		[Register ("redoStroke", "()V", "GetRedoStrokeHandler")]
		public virtual unsafe void RedoStroke ()
		{
			// The Java tool updates its own stroke state; nothing is tracked in C#.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("redoStroke.()V", this, null);
		}

		/// <summary>
		/// Static Java method, so it has no override handler: the last Register argument is empty.
		/// </summary>
		[Register ("setDebug", "(Z)V", "")]
		public static unsafe void SetDebug (bool debug)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag is passed as a JNI boolean.
			__args [0] = new JniArgumentValue (debug);
			_members.StaticMethods.InvokeVoidMethod ("setDebug.(Z)V", __args);
		}

		static Delegate cb_setInitInkItem_Lcom_pdftron_pdf_Annot_;
		static Delegate GetSetInitInkItem_Lcom_pdftron_pdf_Annot_Handler ()
		{
			if (cb_setInitInkItem_Lcom_pdftron_pdf_Annot_ == null)
				cb_setInitInkItem_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInitInkItem_Lcom_pdftron_pdf_Annot_);
			return cb_setInitInkItem_Lcom_pdftron_pdf_Annot_;
		}

		/// <summary>
		/// Wraps the incoming annotation without taking its reference, then calls the virtual
		/// method so an override receives it.
		/// </summary>
		static void n_SetInitInkItem_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_annot)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var annot = Java.Lang.Object.GetObject<ixratra.PDF.Annot> (native_annot, JniHandleOwnership.DoNotTransfer);
			__this.SetInitInkItem (annot);
		}

		/// <summary>
		/// Set ink item to be the initial item for the create tool
		/// </summary>
		[Register ("setInitInkItem", "(Lcom/pdftron/pdf/Annot;)V", "GetSetInitInkItem_Lcom_pdftron_pdf_Annot_Handler")]
		public virtual unsafe void SetInitInkItem (ixratra.PDF.Annot annot)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null annot reaches Java as null.
			__args [0] = new JniArgumentValue ((annot == null) ? IntPtr.Zero : ((Java.Lang.Object) annot).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setInitInkItem.(Lcom/pdftron/pdf/Annot;)V", this, __args);
			// Keeps annot alive until the Java call has returned, so its handle stays valid.
			GC.KeepAlive (annot);
		}

		static Delegate cb_setMultiStrokeMode_Z;
		static Delegate GetSetMultiStrokeMode_ZHandler ()
		{
			if (cb_setMultiStrokeMode_Z == null)
				cb_setMultiStrokeMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMultiStrokeMode_Z);
			return cb_setMultiStrokeMode_Z;
		}

		/// <summary>
		/// The JNI boolean arrives already converted to a C# bool and is forwarded as is.
		/// </summary>
		static void n_SetMultiStrokeMode_Z (IntPtr jnienv, IntPtr native__this, bool isMulti)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMultiStrokeMode (isMulti);
		}

		/// <summary>
		/// Set whether this tool should be used in multi-stroke mode
		/// </summary>
		[Register ("setMultiStrokeMode", "(Z)V", "GetSetMultiStrokeMode_ZHandler")]
		public virtual unsafe void SetMultiStrokeMode (bool isMulti)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isMulti);
			// Sends isMulti to the Java tool as a JNI boolean.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setMultiStrokeMode.(Z)V", this, __args);
		}

		static Delegate cb_setOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_;
		static Delegate GetSetOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_Handler ()
		{
			if (cb_setOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_ == null)
				cb_setOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_);
			return cb_setOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_;
		}

		/// <summary>
		/// Java hands over a listener; GetObject returns its existing managed form or wraps the
		/// Java object as the interface.
		/// </summary>
		static void n_SetOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_updateListener)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var updateListener = Java.Lang.Object.GetObject<pdftron.PDF.Controls.IOnToolbarStateUpdateListener> (native_updateListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnToolbarStateUpdateListener (updateListener);
		}

		/// <summary>
		/// Set the listener for toolbar state updates
		/// </summary>
		[Register ("setOnToolbarStateUpdateListener", "(Lcom/pdftron/pdf/controls/OnToolbarStateUpdateListener;)V", "GetSetOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_Handler")]
		public virtual unsafe void SetOnToolbarStateUpdateListener (pdftron.PDF.Controls.IOnToolbarStateUpdateListener updateListener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The interface value is cast to Java.Lang.Object to reach its handle, so an
			// implementation must derive from Java.Lang.Object, or the cast throws.
			__args [0] = new JniArgumentValue ((updateListener == null) ? IntPtr.Zero : ((Java.Lang.Object) updateListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnToolbarStateUpdateListener.(Lcom/pdftron/pdf/controls/OnToolbarStateUpdateListener;)V", this, __args);
			// Keeps the listener alive until Java has received it.
			GC.KeepAlive (updateListener);
		}

		static Delegate cb_setTimedModeEnabled_Z;
		static Delegate GetSetTimedModeEnabled_ZHandler ()
		{
			if (cb_setTimedModeEnabled_Z == null)
				cb_setTimedModeEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTimedModeEnabled_Z);
			return cb_setTimedModeEnabled_Z;
		}

		/// <summary>
		/// Forwards Java's call into the virtual method so an override sees the new flag.
		/// </summary>
		static void n_SetTimedModeEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTimedModeEnabled (enabled);
		}

		/// <summary>
		/// Set whether timed mode is enabled
		/// </summary>
		[Register ("setTimedModeEnabled", "(Z)V", "GetSetTimedModeEnabled_ZHandler")]
		public virtual unsafe void SetTimedModeEnabled (bool enabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			// Sends the flag to the Java tool as a JNI boolean.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTimedModeEnabled.(Z)V", this, __args);
		}

		static Delegate cb_setupEraserProperty_F;
		static Delegate GetSetupEraserProperty_FHandler ()
		{
			if (cb_setupEraserProperty_F == null)
				cb_setupEraserProperty_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetupEraserProperty_F);
			return cb_setupEraserProperty_F;
		}

		/// <summary>
		/// Handler target for SetupEraserProperty; the float arrives already converted from JNI.
		/// </summary>
		static void n_SetupEraserProperty_F (IntPtr jnienv, IntPtr native__this, float toolDimen)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupEraserProperty (toolDimen);
		}

		/// <summary>
		/// Set the eraser property
		/// </summary>
		[Register ("setupEraserProperty", "(F)V", "GetSetupEraserProperty_FHandler")]
		public virtual unsafe void SetupEraserProperty (float toolDimen)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (toolDimen);
			// toolDimen travels as a JNI float; its units are defined by the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setupEraserProperty.(F)V", this, __args);
		}

		/// <summary>
		/// Set ink item setting for floating annotation
		/// </summary>
		[Register ("setupInkItem", "(Lcom/pdftron/pdf/annots/Ink;Lcom/pdftron/pdf/model/InkItem;)V", "")]
		public static unsafe void SetupInkItem (ixratra.PDF.Annots.Ink ink, pdftron.PDF.Model.InkItem inkItem)
		{
			// Static call with two object arguments, in Java order: the ink annotation, then the
			// item settings.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((ink == null) ? IntPtr.Zero : ((Java.Lang.Object) ink).Handle);
			// inkItem is a class with its own Handle, so no cast is needed here, unlike ink; null
			// reaches Java as null.
			__args [1] = new JniArgumentValue ((inkItem == null) ? IntPtr.Zero : inkItem.Handle);
			_members.StaticMethods.InvokeVoidMethod ("setupInkItem.(Lcom/pdftron/pdf/annots/Ink;Lcom/pdftron/pdf/model/InkItem;)V", __args);
			GC.KeepAlive (ink);
			GC.KeepAlive (inkItem);
		}

		static Delegate cb_undoStroke;
		static Delegate GetUndoStrokeHandler ()
		{
			if (cb_undoStroke == null)
				cb_undoStroke = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UndoStroke);
			return cb_undoStroke;
		}

		/// <summary>
		/// Handler target for UndoStroke; resolves the wrapper and calls the virtual method.
		/// </summary>
		static void n_UndoStroke (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FreehandCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UndoStroke ();
		}

		/// <summary>
		/// Undo previous ink stroke
		/// </summary>
		[Register ("undoStroke", "()V", "GetUndoStrokeHandler")]
		public virtual unsafe void UndoStroke ()
		{
			// Void call with no arguments; the Java tool changes its stroke state.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("undoStroke.()V", this, null);
		}

		/// <summary>
		/// Weak reference to the listener implementor behind ToolbarStateUpdate, so this field
		/// alone does not keep the implementor alive.
		/// </summary>
		WeakReference weak_implementor_SetOnToolbarStateUpdateListener;

		public event EventHandler ToolbarStateUpdate {
			add {
				// On the first subscription, or after the implementor has been collected, creates
				// a new implementor, registers it with Java through
				// SetOnToolbarStateUpdateListener, then adds the handler; later subscriptions only
				// add to the existing implementor's Handler.
				EventHelper.AddEventHandler<pdftron.PDF.Controls.IOnToolbarStateUpdateListener, pdftron.PDF.Controls.IOnToolbarStateUpdateListenerImplementor> (
						ref weak_implementor_SetOnToolbarStateUpdateListener,
						__CreateIOnToolbarStateUpdateListenerImplementor,
						SetOnToolbarStateUpdateListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removes the handler, and once the implementor reports __IsEmpty, clears the Java
				// listener by passing null.
				EventHelper.RemoveEventHandler<pdftron.PDF.Controls.IOnToolbarStateUpdateListener, pdftron.PDF.Controls.IOnToolbarStateUpdateListenerImplementor> (
						ref weak_implementor_SetOnToolbarStateUpdateListener,
						pdftron.PDF.Controls.IOnToolbarStateUpdateListenerImplementor.__IsEmpty,
						__v => SetOnToolbarStateUpdateListener (null),
						__h => __h.Handler -= value);
			}
		}

		pdftron.PDF.Controls.IOnToolbarStateUpdateListenerImplementor __CreateIOnToolbarStateUpdateListenerImplementor ()
		{
			// Passes this tool to the implementor that the event machinery registers with Java.
			return new pdftron.PDF.Controls.IOnToolbarStateUpdateListenerImplementor (this);
		}

		/// <summary>
		/// Wraps the Java nested class EraserItem, a subclass of InkItem; only wrapping is bound,
		/// so its usable members are those inherited from InkItem.
		/// </summary>
		[Register ("com/pdftron/pdf/tools/FreehandCreate$EraserItem", DoNotGenerateAcw = true)]
		public class EraserItem : pdftron.PDF.Model.InkItem
		{
			/// <summary>
			/// Each nested type keeps its own table keyed by the Java binary name, where $
			/// separates outer and inner class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/FreehandCreate$EraserItem", typeof (EraserItem));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only a protected wrapping constructor is bound; no public constructor exists, so
			/// instances come from existing Java objects.
			/// </summary>
			protected EraserItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		/// <summary>
		/// Wraps the Java nested class StrokeSnapshot; apart from wrapping, only its nested InkInfo
		/// type is bound.
		/// </summary>
		[Register ("com/pdftron/pdf/tools/FreehandCreate$StrokeSnapshot", DoNotGenerateAcw = true)]
		public class StrokeSnapshot : Java.Lang.Object
		{
			/// <summary>
			/// Table keyed by the binary name of StrokeSnapshot inside FreehandCreate.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/FreehandCreate$StrokeSnapshot", typeof (StrokeSnapshot));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java StrokeSnapshot; transfer sets who owns the reference.
			/// </summary>
			protected StrokeSnapshot (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Wraps the Java class InkInfo, nested two levels deep, hence two $ separators in its
			/// name.
			/// </summary>
			[Register ("com/pdftron/pdf/tools/FreehandCreate$StrokeSnapshot$InkInfo", DoNotGenerateAcw = true)]
			public class InkInfo : Java.Lang.Object
			{
				/// <summary>
				/// Separate table for InkInfo, so its calls never resolve against StrokeSnapshot.
				/// </summary>
				internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/FreehandCreate$StrokeSnapshot$InkInfo", typeof (InkInfo));

				internal static IntPtr class_ref {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				public override JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing Java InkInfo object; no public constructor is bound.
				/// </summary>
				protected InkInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}
			}
		}
	}
}
