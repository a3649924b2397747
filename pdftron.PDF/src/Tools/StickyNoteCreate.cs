/*
 * Wraps a Java sticky-note creation tool so managed code can construct it and call its members,
 * and so Java can call back into managed overrides. Each managed member packs its arguments into a
 * stack-allocated JniArgumentValue array and invokes the Java method with the same signature
 * through the shared _members table. Any returned handle is turned into a managed wrapper. In the
 * other direction, each Register attribute names a static Get...Handler connector. The connector
 * lazily builds and caches a delegate to an n_ method, which resolves the managed instance from
 * the native this pointer, converts the arguments and calls the virtual member, so a managed
 * subclass override runs when Java invokes that method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	/// <summary>
	/// Sticky note tool to enable annotation markup.
	/// 
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/StickyNoteCreate", DoNotGenerateAcw=true)]
	public class StickyNoteCreate : global::pdftron.PDF.Tools.SimpleShapeCreate, global::pdftron.PDF.Model.AnnotStyle.IOnAnnotStyleChangeListener, global::pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListener {
		/// <summary>
		/// Raw JNI class handle of the bound Java class, read from the same _members table that
		/// every other member of this class uses.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own member table makes the base invocation helpers resolve method
		/// ids on this Java class rather than on the parent tool's class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the base binding together with ThresholdType to mark this class as the dispatch
		/// threshold; both come from _members so they stay consistent with each other.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered in _members, which is typeof(StickyNoteCreate) as passed at
		/// its construction.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle instead of creating a new one; transfer states
		/// whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected StickyNoteCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java tool bound to the given view; passing IntPtr.Zero to the base leaves
		/// the wrapper without a handle so the body can create and attach the Java object itself.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe StickyNoteCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, a Java peer exists and creating a second Java
			// object would orphan one of them, so the body is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A null view reaches Java as a null reference (IntPtr.Zero) rather than failing
				// on the managed side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Creation is split so that the new handle can be bound to this wrapper by
				// SetHandle before FinishCreateInstance completes construction with the same
				// signature; GetType() lets a managed subclass be created as its own runtime type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
				// TransferLocalRef hands ownership of the local reference returned by the creation
				// call to this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			} finally {
				// Only the raw handle of p0 went into the argument array, so the wrapper is kept
				// reachable until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegates, one per overridable Java method; each stays null until its
		/// Get...Handler first runs, and is then reused for every later registration.
		/// </summary>
		static Delegate cb_getCreateAnnotType;
		static Delegate cb_getToolMode;
		static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		static Delegate cb_onAnnotButtonPressed_I;
		static Delegate cb_onChangeAnnotFillColor_I;
		static Delegate cb_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_;
		static Delegate cb_onChangeAnnotIcon_Ljava_lang_String_;
		static Delegate cb_onChangeAnnotOpacity_FZ;
		static Delegate cb_onChangeAnnotStrokeColor_I;
		static Delegate cb_onChangeAnnotTextColor_I;
		static Delegate cb_onChangeAnnotTextSize_FZ;
		static Delegate cb_onChangeAnnotThickness_FZ;
		static Delegate cb_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_;
		static Delegate cb_setTargetPoint_Landroid_graphics_PointF_;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on CreateAnnotType: wraps n_GetCreateAnnotType
		/// with JNINativeWrapper.CreateDelegate on first use and returns the cached delegate
		/// afterwards.
		/// </summary>
		static Delegate GetGetCreateAnnotTypeHandler ()
		{
			if (cb_getCreateAnnotType == null)
				cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
			return cb_getCreateAnnotType;
		}

		/// <summary>
		/// Entry point for Java calls to getCreateAnnotType; the instance is looked up from
		/// native__this without taking over that reference, and its CreateAnnotType property is
		/// read, which may be a managed override.
		/// </summary>
		static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateAnnotType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the annotation type code from Java's getCreateAnnotType; the int comes back
		/// unchanged, with no mapping on the managed side.
		/// </summary>
		public override unsafe int CreateAnnotType {
			[global::Android.Runtime.Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				const string __id = "getCreateAnnotType.()I";
				
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for ToolMode, built and cached the same way as the other handlers in this
		/// class.
		/// </summary>
		static Delegate GetGetToolModeHandler ()
		{
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		/// <summary>
		/// Resolves the instance, reads ToolMode, and hands the result back to Java as a newly made
		/// local reference via ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToolMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Tool mode reported by the Java tool, returned as the ToolManager.IToolModeBase interface
		/// wrapper.
		/// </summary>
		public override unsafe pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			[global::Android.Runtime.Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
				
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes the resulting wrapper take over the local reference
					// returned by the Java call; a null Java result yields null.
					return global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for CreateMarkup; the delegate takes the JNI env, this, the document and the
		/// rectangle, and returns a handle.
		/// </summary>
		static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
				cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
			return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Java keeps ownership of both argument references (DoNotTransfer) while they are wrapped;
		/// the managed result is returned to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMarkup (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java tool to build the markup annotation in the given document within the given
		/// rectangle. Because it is protected and overrides the base version, it is reached from
		/// inside the tool hierarchy, including Java calls routed through n_CreateMarkup.
		/// </summary>
		[global::Android.Runtime.Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
		protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
		{
			const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null document or rectangle wrappers are passed to Java as null references.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers stay alive until the Java call returns, because only their raw
				// handles were placed in the argument array.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for OnAnnotButtonPressed, following the same lazy build-and-cache pattern.
		/// </summary>
		static Delegate GetOnAnnotButtonPressed_IHandler ()
		{
			if (cb_onAnnotButtonPressed_I == null)
				cb_onAnnotButtonPressed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnAnnotButtonPressed_I);
			return cb_onAnnotButtonPressed_I;
		}

		/// <summary>
		/// Java entry for onAnnotButtonPressed; the int button value passes through without
		/// conversion.
		/// </summary>
		static void n_OnAnnotButtonPressed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotButtonPressed (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the pressed-button value to Java's onAnnotButtonPressed; the value is not
		/// checked on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("onAnnotButtonPressed", "(I)V", "GetOnAnnotButtonPressed_IHandler")]
		public virtual unsafe void OnAnnotButtonPressed (int p0)
		{
			const string __id = "onAnnotButtonPressed.(I)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Primitive arguments carry no handle to keep alive, which is why the finally
				// block is empty.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for OnChangeAnnotFillColor.
		/// </summary>
		static Delegate GetOnChangeAnnotFillColor_IHandler ()
		{
			if (cb_onChangeAnnotFillColor_I == null)
				cb_onChangeAnnotFillColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnChangeAnnotFillColor_I);
			return cb_onChangeAnnotFillColor_I;
		}

		/// <summary>
		/// Java entry for onChangeAnnotFillColor; the colour int is passed to the managed method
		/// exactly as received.
		/// </summary>
		static void n_OnChangeAnnotFillColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotFillColor (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards a fill colour, packed as an int, to Java; this layer does no colour conversion.
		/// </summary>
		[global::Android.Runtime.Register ("onChangeAnnotFillColor", "(I)V", "GetOnChangeAnnotFillColor_IHandler")]
		public virtual unsafe void OnChangeAnnotFillColor (int p0)
		{
			const string __id = "onChangeAnnotFillColor.(I)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for OnChangeAnnotFont.
		/// </summary>
		static Delegate GetOnChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_Handler ()
		{
			if (cb_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_ == null)
				cb_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_);
			return cb_onChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_;
		}

		/// <summary>
		/// Wraps the Java FontResource without taking over its reference, then calls the possibly
		/// overridden OnChangeAnnotFont.
		/// </summary>
		static void n_OnChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.FontResource p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FontResource> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotFont (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the chosen font resource to Java's onChangeAnnotFont.
		/// </summary>
		[global::Android.Runtime.Register ("onChangeAnnotFont", "(Lcom/pdftron/pdf/model/FontResource;)V", "GetOnChangeAnnotFont_Lcom_pdftron_pdf_model_FontResource_Handler")]
		public virtual unsafe void OnChangeAnnotFont (global::pdftron.PDF.Model.FontResource p0)
		{
			const string __id = "onChangeAnnotFont.(Lcom/pdftron/pdf/model/FontResource;)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null font is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the font wrapper reachable until Java has used its handle.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for OnChangeAnnotIcon.
		/// </summary>
		static Delegate GetOnChangeAnnotIcon_Ljava_lang_String_Handler ()
		{
			if (cb_onChangeAnnotIcon_Ljava_lang_String_ == null)
				cb_onChangeAnnotIcon_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChangeAnnotIcon_Ljava_lang_String_);
			return cb_onChangeAnnotIcon_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed string before calling OnChangeAnnotIcon; the Java
		/// reference remains owned by the caller.
		/// </summary>
		static void n_OnChangeAnnotIcon_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotIcon (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the icon name to Java's onChangeAnnotIcon as a Java string.
		/// </summary>
		[global::Android.Runtime.Register ("onChangeAnnotIcon", "(Ljava/lang/String;)V", "GetOnChangeAnnotIcon_Ljava_lang_String_Handler")]
		public virtual unsafe void OnChangeAnnotIcon (string p0)
		{
			const string __id = "onChangeAnnotIcon.(Ljava/lang/String;)V";
			// Unlike the object-parameter methods, a string needs a new Java string local
			// reference, which this method itself owns and must release.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releasing in finally frees the reference even if the Java call throws, so
				// repeated calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for OnChangeAnnotOpacity; the delegate signature carries a float and a bool,
		/// matching the Java descriptor FZ.
		/// </summary>
		static Delegate GetOnChangeAnnotOpacity_FZHandler ()
		{
			if (cb_onChangeAnnotOpacity_FZ == null)
				cb_onChangeAnnotOpacity_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, bool>) n_OnChangeAnnotOpacity_FZ);
			return cb_onChangeAnnotOpacity_FZ;
		}

		/// <summary>
		/// Java entry for onChangeAnnotOpacity; the float and the boolean pass through as
		/// primitives.
		/// </summary>
		static void n_OnChangeAnnotOpacity_FZ (IntPtr jnienv, IntPtr native__this, float p0, bool p1)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotOpacity (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the new opacity and its accompanying flag to Java; no range check is applied to
		/// the float on this side.
		/// </summary>
		[global::Android.Runtime.Register ("onChangeAnnotOpacity", "(FZ)V", "GetOnChangeAnnotOpacity_FZHandler")]
		public virtual unsafe void OnChangeAnnotOpacity (float p0, bool p1)
		{
			const string __id = "onChangeAnnotOpacity.(FZ)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for OnChangeAnnotStrokeColor.
		/// </summary>
		static Delegate GetOnChangeAnnotStrokeColor_IHandler ()
		{
			if (cb_onChangeAnnotStrokeColor_I == null)
				cb_onChangeAnnotStrokeColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnChangeAnnotStrokeColor_I);
			return cb_onChangeAnnotStrokeColor_I;
		}

		/// <summary>
		/// Java entry for onChangeAnnotStrokeColor; forwards the int unchanged.
		/// </summary>
		static void n_OnChangeAnnotStrokeColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotStrokeColor (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards a stroke colour int to Java's onChangeAnnotStrokeColor.
		/// </summary>
		[global::Android.Runtime.Register ("onChangeAnnotStrokeColor", "(I)V", "GetOnChangeAnnotStrokeColor_IHandler")]
		public virtual unsafe void OnChangeAnnotStrokeColor (int p0)
		{
			const string __id = "onChangeAnnotStrokeColor.(I)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for OnChangeAnnotTextColor.
		/// </summary>
		static Delegate GetOnChangeAnnotTextColor_IHandler ()
		{
			if (cb_onChangeAnnotTextColor_I == null)
				cb_onChangeAnnotTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnChangeAnnotTextColor_I);
			return cb_onChangeAnnotTextColor_I;
		}

		/// <summary>
		/// Java entry for onChangeAnnotTextColor; forwards the int unchanged.
		/// </summary>
		static void n_OnChangeAnnotTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotTextColor (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards a text colour int to Java's onChangeAnnotTextColor.
		/// </summary>
		[global::Android.Runtime.Register ("onChangeAnnotTextColor", "(I)V", "GetOnChangeAnnotTextColor_IHandler")]
		public virtual unsafe void OnChangeAnnotTextColor (int p0)
		{
			const string __id = "onChangeAnnotTextColor.(I)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for OnChangeAnnotTextSize, with the same float-and-bool shape as the opacity
		/// and thickness handlers.
		/// </summary>
		static Delegate GetOnChangeAnnotTextSize_FZHandler ()
		{
			if (cb_onChangeAnnotTextSize_FZ == null)
				cb_onChangeAnnotTextSize_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, bool>) n_OnChangeAnnotTextSize_FZ);
			return cb_onChangeAnnotTextSize_FZ;
		}

		/// <summary>
		/// Java entry for onChangeAnnotTextSize; passes the size and the flag to the managed
		/// method.
		/// </summary>
		static void n_OnChangeAnnotTextSize_FZ (IntPtr jnienv, IntPtr native__this, float p0, bool p1)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotTextSize (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a text size and its flag to Java; any validation of the size happens on the Java
		/// side, if at all.
		/// </summary>
		[global::Android.Runtime.Register ("onChangeAnnotTextSize", "(FZ)V", "GetOnChangeAnnotTextSize_FZHandler")]
		public virtual unsafe void OnChangeAnnotTextSize (float p0, bool p1)
		{
			const string __id = "onChangeAnnotTextSize.(FZ)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for OnChangeAnnotThickness.
		/// </summary>
		static Delegate GetOnChangeAnnotThickness_FZHandler ()
		{
			if (cb_onChangeAnnotThickness_FZ == null)
				cb_onChangeAnnotThickness_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, bool>) n_OnChangeAnnotThickness_FZ);
			return cb_onChangeAnnotThickness_FZ;
		}

		/// <summary>
		/// Java entry for onChangeAnnotThickness; passes the thickness and the flag to the managed
		/// method.
		/// </summary>
		static void n_OnChangeAnnotThickness_FZ (IntPtr jnienv, IntPtr native__this, float p0, bool p1)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeAnnotThickness (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a line thickness and its flag to Java's onChangeAnnotThickness.
		/// </summary>
		[global::Android.Runtime.Register ("onChangeAnnotThickness", "(FZ)V", "GetOnChangeAnnotThickness_FZHandler")]
		public virtual unsafe void OnChangeAnnotThickness (float p0, bool p1)
		{
			const string __id = "onChangeAnnotThickness.(FZ)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for OnChangeRulerProperty.
		/// </summary>
		static Delegate GetOnChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_Handler ()
		{
			if (cb_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_ == null)
				cb_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_);
			return cb_onChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_;
		}

		/// <summary>
		/// Wraps the Java RulerItem without taking over its reference before calling the managed
		/// method.
		/// </summary>
		static void n_OnChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.RulerItem p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.RulerItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChangeRulerProperty (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards a ruler item to Java's onChangeRulerProperty; null becomes a Java null
		/// reference.
		/// </summary>
		[global::Android.Runtime.Register ("onChangeRulerProperty", "(Lcom/pdftron/pdf/model/RulerItem;)V", "GetOnChangeRulerProperty_Lcom_pdftron_pdf_model_RulerItem_Handler")]
		public virtual unsafe void OnChangeRulerProperty (global::pdftron.PDF.Model.RulerItem p0)
		{
			const string __id = "onChangeRulerProperty.(Lcom/pdftron/pdf/model/RulerItem;)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for SetTargetPoint.
		/// </summary>
		static Delegate GetSetTargetPoint_Landroid_graphics_PointF_Handler ()
		{
			if (cb_setTargetPoint_Landroid_graphics_PointF_ == null)
				cb_setTargetPoint_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTargetPoint_Landroid_graphics_PointF_);
			return cb_setTargetPoint_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// Wraps the incoming Android PointF without taking ownership of it and passes it to
		/// SetTargetPoint.
		/// </summary>
		static void n_SetTargetPoint_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.StickyNoteCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.StickyNoteCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTargetPoint (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a target point to Java's setTargetPoint; the managed PointF is kept alive until
		/// the call returns because only its handle is sent.
		/// </summary>
		[global::Android.Runtime.Register ("setTargetPoint", "(Landroid/graphics/PointF;)V", "GetSetTargetPoint_Landroid_graphics_PointF_Handler")]
		public virtual unsafe void SetTargetPoint (global::Android.Graphics.PointF p0)
		{
			const string __id = "setTargetPoint.(Landroid/graphics/PointF;)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Per-class member table behind every invocation and class-handle property above; being
		/// static readonly, it is created once for the type before its first use.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/StickyNoteCreate", typeof (StickyNoteCreate));
	}
}
