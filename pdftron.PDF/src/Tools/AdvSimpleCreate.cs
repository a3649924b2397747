/*
 * Exposes a Java shape-annotation tool class to .NET so managed code can call it and subclass it.
 * Each wrapped Java method has a managed wrapper that calls into Java through _members, and a
 * static n_ callback plus a lazily cached delegate that let Java call back into a managed
 * override; the Register attribute links each pair by name and JNI signature. The abstract
 * CreateMarkup overload and DrawMarkup are reached from Java only through those callbacks. Two
 * Java listener slots appear as .NET events through implementor objects, and a nested invoker
 * wraps listeners that live on the Java side.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Java.Interop;

using pdftron.PDF.Controls;

namespace pdftron.PDF.Tools {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AdvancedShapeCreate']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/AdvancedShapeCreate", DoNotGenerateAcw=true)]
	public abstract class AdvancedShapeCreate : global::pdftron.PDF.Tools.SimpleShapeCreate {

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one; transfer decides
        /// whether this peer takes over the given reference.
        /// </summary>
        protected AdvancedShapeCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Java class handle taken from _members; `new` hides the base class's value so lookups use
		/// this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Reports this class's Java handle and managed type as the threshold, so the runtime ties
		/// these members to this level of the hierarchy rather than to the base class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (global::pdftron.PDF.Tools.AdvancedShapeCreate); }
		}

		/// <summary>
		/// Creates the Java object in two steps. SetHandle runs between StartCreateInstance and
		/// FinishCreateInstance, so this peer already owns the handle when creation finishes. The
		/// local reference is handed over with TransferLocalRef, so it must not be freed here.
		/// </summary>
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public AdvancedShapeCreate (global::ixratra.PDF.PDFViewCtrl p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means this instance is already bound to a Java object, as when Java
			// created it; creating another would leave two Java objects for one peer.
			if (Handle != IntPtr.Zero)
				return;

			unsafe {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is passed to Java as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				SetHandle (_members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args).Handle,
				           JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			}
		}
		/// <summary>
		/// Delegate cache: the handler builds it on first request and returns the same instance
		/// afterwards.
		/// </summary>
		static Delegate cb_getPageNum;
		/// <summary>
		/// Named in the Register attribute on PageNum, so a Java call to an overridden getPageNum
		/// is routed through this handler.
		/// </summary>
		static Delegate GetGetPageNumHandler ()
		{
			if (cb_getPageNum == null)
				cb_getPageNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageNum);
			return cb_getPageNum;
		}

		/// <summary>
		/// Java-to-managed entry: finds the managed peer for native__this without taking ownership
		/// of the reference, then reads PageNum, so a managed override answers Java callers.
		/// </summary>
		static int n_GetPageNum (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PageNum;
		}

		public virtual int PageNum {
			[Register ("getPageNum", "()I", "GetGetPageNumHandler")]
			get {
				unsafe {
					// The id string is the Java method name plus its JNI signature; null arguments
					// because getPageNum takes none.
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageNum.()I", this, null);
				}
			}
		}

		static Delegate cb_canClear;
		static Delegate GetCanClearHandler ()
		{
			if (cb_canClear == null)
				cb_canClear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanClear);
			return cb_canClear;
		}

		/// <summary>
		/// Lets Java reach a managed CanClear override; the bool result goes back to Java as its
		/// boolean.
		/// </summary>
		static bool n_CanClear (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanClear ();
		}

		[Register ("canClear", "()Z", "GetCanClearHandler")]
		public virtual bool CanClear ()
		{
			unsafe {
				// For a managed subclass this call goes to the Java implementation non-virtually,
				// so an override that calls base.CanClear does not loop back through n_CanClear.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canClear.()Z", this, null);
			}
		}

		static Delegate cb_canRedo;
		static Delegate GetCanRedoHandler ()
		{
			if (cb_canRedo == null)
				cb_canRedo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanRedo);
			return cb_canRedo;
		}

		/// <summary>
		/// Same routing as n_CanClear, for canRedo.
		/// </summary>
		static bool n_CanRedo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanRedo ();
		}

		[Register ("canRedo", "()Z", "GetCanRedoHandler")]
		public virtual bool CanRedo ()
		{
			unsafe {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canRedo.()Z", this, null);
			}
		}

		static Delegate cb_canUndo;
		static Delegate GetCanUndoHandler ()
		{
			if (cb_canUndo == null)
				cb_canUndo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanUndo);
			return cb_canUndo;
		}

		/// <summary>
		/// Same routing as n_CanClear, for canUndo.
		/// </summary>
		static bool n_CanUndo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanUndo ();
		}

		[Register ("canUndo", "()Z", "GetCanUndoHandler")]
		public virtual bool CanUndo ()
		{
			unsafe {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canUndo.()Z", this, null);
			}
		}

		static Delegate cb_clear;
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Void callback: no value goes back to Java, only the side effects of Clear.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}

		[Register ("clear", "()V", "GetClearHandler")]
		public virtual void Clear ()
		{
			unsafe {
				// No arguments, so null is passed in place of an argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("clear.()V", this, null);
			}
		}

		static Delegate cb_commit;
		static Delegate GetCommitHandler ()
		{
			if (cb_commit == null)
				cb_commit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Commit);
			return cb_commit;
		}

		/// <summary>
		/// Lets Java trigger a managed Commit override.
		/// </summary>
		static void n_Commit (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Commit ();
		}

		[Register ("commit", "()V", "GetCommitHandler")]
		public virtual void Commit ()
		{
			unsafe {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("commit.()V", this, null);
			}
		}

		/// <summary>
		/// The field name spells out the JNI signature so the PDFDoc+Rect overload of createMarkup
		/// keeps a cache separate from the ArrayList overload.
		/// </summary>
		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;

		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Wraps both Java arguments without taking ownership, calls the managed CreateMarkup
		/// (which a subclass may override), and returns the result as a new local reference for
		/// Java; a null Annot gives a zero handle.
		/// </summary>
		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot __ret = __this.CreateMarkup (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
		{
			// Name plus full signature selects this overload among the Java createMarkup methods.
			const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The returned local reference is taken over with TransferLocalRef, so the Annot
			// wrapper owns it and it must not be freed separately.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_;
		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// The Java ArrayList arrives as a handle and is wrapped as IList&lt;Point&gt; before the
		/// managed overload runs; the returned Annot goes back as a local reference.
		/// </summary>
		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::ixratra.PDF.Point> p1 = global::Android.Runtime.JavaList<global::ixratra.PDF.Point>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot __ret = __this.CreateMarkup (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		/// <summary>
		/// Abstract, so every concrete subclass must supply it; Java reaches it only through the
		/// handler named in Register.
		/// </summary>
		[Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Ljava/util/ArrayList;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_Handler")]
		protected abstract global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::System.Collections.Generic.IList<global::ixratra.PDF.Point> p1);

		static Delegate cb_drawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_;
		static Delegate GetDrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_Handler ()
		{
			if (cb_drawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_ == null)
				cb_drawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_);
			return cb_drawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Wraps the Java Canvas, Matrix and ArrayList of PointF without taking ownership, then
		/// calls the managed DrawMarkup; nothing is returned to Java.
		/// </summary>
		static void n_DrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Matrix p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p2 = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.DrawMarkup (p0, p1, p2);
		}

		/// <summary>
		/// Abstract, so every concrete subclass must draw the markup itself; Java reaches it only
		/// through the handler named in Register.
		/// </summary>
		[Register ("drawMarkup", "(Landroid/graphics/Canvas;Landroid/graphics/Matrix;Ljava/util/ArrayList;)V", "GetDrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_Handler")]
		protected abstract void DrawMarkup (global::Android.Graphics.Canvas p0, global::Android.Graphics.Matrix p1, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p2);

		static Delegate cb_redo;
		static Delegate GetRedoHandler ()
		{
			if (cb_redo == null)
				cb_redo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Redo);
			return cb_redo;
		}

		/// <summary>
		/// Lets Java trigger a managed Redo override.
		/// </summary>
		static void n_Redo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Redo ();
		}

		[Register ("redo", "()V", "GetRedoHandler")]
		public virtual void Redo ()
		{
			unsafe {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("redo.()V", this, null);
			}
		}

		static Delegate cb_setOnEditToolbarListener_Lcom_pdftron_pdf_tools_AdvancedShapeCreate_OnEditToolbarListener_;
		#pragma warning disable 0169
		static Delegate GetSetOnEditToolbarListener_Lcom_pdftron_pdf_tools_AdvancedShapeCreate_OnEditToolbarListener_Handler ()
		{
			if (cb_setOnEditToolbarListener_Lcom_pdftron_pdf_tools_AdvancedShapeCreate_OnEditToolbarListener_ == null)
				cb_setOnEditToolbarListener_Lcom_pdftron_pdf_tools_AdvancedShapeCreate_OnEditToolbarListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnEditToolbarListener_Lcom_pdftron_pdf_tools_AdvancedShapeCreate_OnEditToolbarListener_);
			return cb_setOnEditToolbarListener_Lcom_pdftron_pdf_tools_AdvancedShapeCreate_OnEditToolbarListener_;
		}

		/// <summary>
		/// Wraps the incoming Java listener as the managed interface and passes it to
		/// SetOnEditToolbarListener, so a managed override sees Java's calls.
		/// </summary>
		static void n_SetOnEditToolbarListener_Lcom_pdftron_pdf_tools_AdvancedShapeCreate_OnEditToolbarListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnEditToolbarListener (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// The CloseEditToolbar and ShowEditToolbar events install their implementor through this
		/// same setter, so direct calls and event subscriptions both change which listener Java was
		/// last given.
		/// </summary>
		[Register ("setOnEditToolbarListener", "(Lcom/pdftron/pdf/tools/AdvancedShapeCreate$OnEditToolbarListener;)V", "GetSetOnEditToolbarListener_Lcom_pdftron_pdf_tools_AdvancedShapeCreate_OnEditToolbarListener_Handler")]
		public virtual unsafe void SetOnEditToolbarListener (global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener p0)
		{
			const string __id = "setOnEditToolbarListener.(Lcom/pdftron/pdf/tools/AdvancedShapeCreate$OnEditToolbarListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as a zero handle, which Java receives as null; the remove
			// accessors rely on this to detach.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Adding a handler reuses the implementor in weak_implementor_SetOnEditToolbarListener if
		/// it is still alive; otherwise one is made by __CreateIOnEditToolbarListenerImplementor
		/// and passed to SetOnEditToolbarListener. The handler is then added to
		/// CloseEditToolbarHandler.
		/// </summary>
		public event EventHandler CloseEditToolbar {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener, global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListenerImplementor>(
						ref weak_implementor_SetOnEditToolbarListener,
						__CreateIOnEditToolbarListenerImplementor,
						SetOnEditToolbarListener,
						__h => __h.CloseEditToolbarHandler += value);
			}
			// After the handler is removed, __IsEmpty checks whether both handler lists are empty;
			// only then is SetOnEditToolbarListener(null) called to detach from Java.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener, global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListenerImplementor>(
						ref weak_implementor_SetOnEditToolbarListener,
						global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListenerImplementor.__IsEmpty,
						__v => SetOnEditToolbarListener (null),
						__h => __h.CloseEditToolbarHandler -= value);
			}
		}

		/// <summary>
		/// Shares one implementor and one weak reference with CloseEditToolbar, so the Java
		/// listener stays installed until neither event has handlers.
		/// </summary>
		public event EventHandler<ShowEditToolbarEventArgs> ShowEditToolbar {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener, global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListenerImplementor>(
						ref weak_implementor_SetOnEditToolbarListener,
						__CreateIOnEditToolbarListenerImplementor,
						SetOnEditToolbarListener,
						__h => __h.ShowEditToolbarHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener, global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListenerImplementor>(
						ref weak_implementor_SetOnEditToolbarListener,
						global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListenerImplementor.__IsEmpty,
						__v => SetOnEditToolbarListener (null),
						__h => __h.ShowEditToolbarHandler -= value);
			}
		}

		/// <summary>
		/// The tool itself becomes the sender that the implementor passes to every handler it
		/// raises.
		/// </summary>
		global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListenerImplementor __CreateIOnEditToolbarListenerImplementor ()
		{
			return new global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListenerImplementor (this);
		}

		static Delegate cb_setOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_;
#pragma warning disable 0169
		static Delegate GetSetOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_Handler ()
		{
			if (cb_setOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_ == null)
				cb_setOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_);
			return cb_setOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_;
		}

		/// <summary>
		/// Wraps the incoming Java listener and passes it to SetOnToolbarStateUpdateListener.
		/// </summary>
		static void n_SetOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Controls.IOnToolbarStateUpdateListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.IOnToolbarStateUpdateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnToolbarStateUpdateListener (p0);
		}
#pragma warning restore 0169

		[Register ("setOnToolbarStateUpdateListener", "(Lcom/pdftron/pdf/controls/OnToolbarStateUpdateListener;)V", "GetSetOnToolbarStateUpdateListener_Lcom_pdftron_pdf_controls_OnToolbarStateUpdateListener_Handler")]
		public virtual unsafe void SetOnToolbarStateUpdateListener (global::pdftron.PDF.Controls.IOnToolbarStateUpdateListener p0)
		{
			const string __id = "setOnToolbarStateUpdateListener.(Lcom/pdftron/pdf/controls/OnToolbarStateUpdateListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A null listener clears the Java-side slot; the ToolbarStateUpdate remove accessor
			// relies on this.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Same add and remove pattern as CloseEditToolbar, with its own weak reference;
		/// SetOnToolbarStateUpdateListener(null) is called once the implementor's Handler list is
		/// empty.
		/// </summary>
		public event EventHandler ToolbarStateUpdate {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.IOnToolbarStateUpdateListener, global::pdftron.PDF.Controls.IOnToolbarStateUpdateListenerImplementor>(
						ref weak_implementor_SetOnToolbarStateUpdateListener,
						__CreateIOnToolbarStateUpdateListenerImplementor,
						SetOnToolbarStateUpdateListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.IOnToolbarStateUpdateListener, global::pdftron.PDF.Controls.IOnToolbarStateUpdateListenerImplementor>(
						ref weak_implementor_SetOnToolbarStateUpdateListener,
						global::pdftron.PDF.Controls.IOnToolbarStateUpdateListenerImplementor.__IsEmpty,
						__v => SetOnToolbarStateUpdateListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// The tool itself becomes the sender passed to ToolbarStateUpdate handlers.
		/// </summary>
		global::pdftron.PDF.Controls.IOnToolbarStateUpdateListenerImplementor __CreateIOnToolbarStateUpdateListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.IOnToolbarStateUpdateListenerImplementor (this);
		}

		static Delegate cb_undo;
		static Delegate GetUndoHandler ()
		{
			if (cb_undo == null)
				cb_undo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Undo);
			return cb_undo;
		}

		/// <summary>
		/// Lets Java trigger a managed Undo override.
		/// </summary>
		static void n_Undo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.AdvancedShapeCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Undo ();
		}

		[Register ("undo", "()V", "GetUndoHandler")]
		public virtual void Undo ()
		{
			unsafe {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("undo.()V", this, null);
			}
		}

		/// <summary>
		/// Held weakly; if the implementor has been collected, the next handler added creates and
		/// installs a new one.
		/// </summary>
		global::System.WeakReference weak_implementor_SetOnEditToolbarListener;

		global::System.WeakReference weak_implementor_SetOnToolbarStateUpdateListener;

		/// <summary>
		/// Member table for the Java class that every wrapper call in this class resolves names and
		/// signatures against; `new` hides the base class's table.
		/// </summary>
		internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/pdf/tools/AdvancedShapeCreate", typeof (global::pdftron.PDF.Tools.AdvancedShapeCreate));

		/// <summary>
		/// Wraps the Java field mPath. The getter takes over the local reference it reads. The
		/// setter makes a local reference for the value, writes it, and frees it in finally, even
		/// if SetValue throws; a null value stores Java null.
		/// </summary>
		[Register ("mPath")]
		protected global::Android.Graphics.Path MPath {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Path> (_members.InstanceFields.GetObjectValue ("mPath.Landroid/graphics/Path;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mPath.Landroid/graphics/Path;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Carries the two arguments of a showEditToolbar call, in the same order, to
		/// ShowEditToolbar handlers.
		/// </summary>
		public class ShowEditToolbarEventArgs : global::System.EventArgs {

			public ShowEditToolbarEventArgs (global::pdftron.PDF.Tools.ToolManager.ToolMode p0, global::ixratra.PDF.Annot p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::pdftron.PDF.Tools.ToolManager.ToolMode p0;
			public global::pdftron.PDF.Tools.ToolManager.ToolMode P0 {
				get { return p0; }
			}

			global::ixratra.PDF.Annot p1;
			public global::ixratra.PDF.Annot P1 {
				get {
					return p1;
				}
			}
		}


		/// <summary>
		/// Java object that implements the listener; Java calls on it arrive in its methods, which
		/// forward them to the managed handler lists with the owning tool as sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/tools/AdvancedShapeCreate_OnEditToolbarListenerImplementor")]
		internal sealed class IOnEditToolbarListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener {

			object sender;

			/// <summary>
			/// Creates the Java instance through its no-argument constructor and takes over the
			/// returned local reference.
			/// </summary>
			public IOnEditToolbarListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/tools/AdvancedShapeCreate_OnEditToolbarListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public EventHandler CloseEditToolbarHandler;

			public void CloseEditToolbar ()
			{
				// Copying the delegate to a local first means a handler removed between the null
				// check and the call cannot cause a null invocation.
				var __h = CloseEditToolbarHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			public EventHandler<global::pdftron.PDF.Tools.AdvancedShapeCreate.ShowEditToolbarEventArgs> ShowEditToolbarHandler;

			public void ShowEditToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0, global::ixratra.PDF.Annot p1)
			{
				var __h = ShowEditToolbarHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Tools.AdvancedShapeCreate.ShowEditToolbarEventArgs (p0, p1));
			}

			/// <summary>
			/// Used by the remove accessors: true only when both handler lists are empty, which is
			/// when the Java listener is cleared.
			/// </summary>
			internal static bool __IsEmpty (IOnEditToolbarListenerImplementor value)
			{
				return value.CloseEditToolbarHandler == null && value.ShowEditToolbarHandler == null;
			}
		}

		/// <summary>
		/// The Java listener contract; Register names the invoker class the runtime uses when a
		/// Java object implementing it reaches managed code.
		/// </summary>
		[Register ("com/pdftron/pdf/tools/AdvancedShapeCreate$OnEditToolbarListener", "", "pdftron.PDF.Tools.AdvancedShapeCreate/IOnEditToolbarListenerInvoker")]
		public interface IOnEditToolbarListener : IJavaObject, IDisposable {
			[Register ("closeEditToolbar", "()V", "GetCloseEditToolbarHandler:pdftron.PDF.Tools.AdvancedShapeCreate/IOnEditToolbarListenerInvoker, Tools")]
			void CloseEditToolbar ();

			[Register ("showEditToolbar", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;Lcom/pdftron/pdf/Annot;)V", "GetShowEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Lcom_pdftron_pdf_Annot_Handler:pdftron.PDF.Tools.AdvancedShapeCreate/IOnEditToolbarListenerInvoker, Tools")]
			void ShowEditToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0, global::ixratra.PDF.Annot p1);

		}

		/// <summary>
		/// Wraps a Java object that implements the listener, so managed calls on the interface
		/// become JNI calls on that object.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/AdvancedShapeCreate$OnEditToolbarListener", DoNotGenerateAcw = true)]
		internal class IOnEditToolbarListenerInvoker : global::Java.Lang.Object, IOnEditToolbarListener {
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/AdvancedShapeCreate$OnEditToolbarListener", typeof (IOnEditToolbarListenerInvoker));

			/// <summary>
			/// Handle of the interface itself, used by Validate; class_ref below is the concrete
			/// class of each wrapped object.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			global::System.IntPtr class_ref;

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException when the handle is not an instance of the listener
				// interface. It runs inside the base constructor call, before any state is set.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.AdvancedShapeCreate.OnEditToolbarListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global class reference is freed once and zeroed, so a second Dispose does
				// not free it again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnEditToolbarListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The object's class arrives as a local reference; it is promoted to a global
				// reference so it outlives the current JNI frame, then the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_closeEditToolbar;
			static Delegate GetCloseEditToolbarHandler ()
			{
				if (cb_closeEditToolbar == null)
					cb_closeEditToolbar = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseEditToolbar);
				return cb_closeEditToolbar;
			}

			/// <summary>
			/// Java-to-managed entry for closeEditToolbar on a managed listener.
			/// </summary>
			static void n_CloseEditToolbar (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.CloseEditToolbar ();
			}

			/// <summary>
			/// Method ID cached per instance, looked up lazily on the object's concrete class on
			/// the first call.
			/// </summary>
			IntPtr id_closeEditToolbar;
			public void CloseEditToolbar ()
			{
				if (id_closeEditToolbar == IntPtr.Zero)
					id_closeEditToolbar = JNIEnv.GetMethodID (class_ref, "closeEditToolbar", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_closeEditToolbar);
			}

			static Delegate cb_showEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Lcom_pdftron_pdf_Annot_;
			static Delegate GetShowEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Lcom_pdftron_pdf_Annot_Handler ()
			{
				if (cb_showEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Lcom_pdftron_pdf_Annot_ == null)
					cb_showEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ShowEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Lcom_pdftron_pdf_Annot_);
				return cb_showEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Lcom_pdftron_pdf_Annot_;
			}

			static void n_ShowEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// Wraps the listener, the ToolMode and the Annot without taking ownership, then
				// forwards the call.
				global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AdvancedShapeCreate.IOnEditToolbarListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::pdftron.PDF.Tools.ToolManager.ToolMode p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::ixratra.PDF.Annot p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.ShowEditToolbar (p0, p1);
			}

			IntPtr id_showEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Lcom_pdftron_pdf_Annot_;
			public unsafe void ShowEditToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0, global::ixratra.PDF.Annot p1)
			{
				// Looked up once per instance by name and signature, like id_closeEditToolbar.
				if (id_showEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Lcom_pdftron_pdf_Annot_ == IntPtr.Zero)
					id_showEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Lcom_pdftron_pdf_Annot_ = JNIEnv.GetMethodID (class_ref, "showEditToolbar", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;Lcom/pdftron/pdf/Annot;)V");
				JValue* __args = stackalloc JValue [2];
				// Null arguments are sent as zero handles, which Java receives as null.
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_showEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Lcom_pdftron_pdf_Annot_, __args);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AdvancedShapeCreate.Snapshot']"
		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/AdvancedShapeCreate$Snapshot", DoNotGenerateAcw=true)]
		public class Snapshot : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Wraps an existing Java Snapshot handle; protected, so only subclasses and the
			/// runtime use it.
			/// </summary>
			protected Snapshot (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Member table for the Java Snapshot class; `new` hides the one inherited from
			/// Java.Lang.Object.
			/// </summary>
			internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/AdvancedShapeCreate$Snapshot", typeof (Snapshot));
		}

	}
}
