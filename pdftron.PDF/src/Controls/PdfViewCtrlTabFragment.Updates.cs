/*
 * Binds a group of Java methods on com/pdftron/pdf/controls/PdfViewCtrlTabFragment to managed
 * virtual methods, and exposes two Java listener interfaces as .NET events. A call made from C#
 * goes through a public or protected wrapper. The wrapper packs any argument into a
 * JniArgumentValue buffer and asks the shared _members table to invoke the Java method by name and
 * JNI signature. A call made from Java into a managed override goes the other way: the Register
 * attribute names a static Get...Handler connector, which builds and caches a delegate to a static
 * n_ method, and that method finds the managed peer and calls the virtual wrapper. The events
 * share one lazily created listener implementor per interface, registered with Java on first
 * subscription and removed when its last handler is gone.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls {
	partial class PdfViewCtrlTabFragment {

		/// <summary>
		/// Register gives the Java method name, the JNI signature (Z)V, meaning one boolean
		/// argument and a void return, and the name of the connector the runtime looks up when a
		/// managed subclass overrides this method.
		/// </summary>
		[Register ("undo", "(Z)V", "GetUndo_ZHandler")]
		protected virtual unsafe void Undo (bool p0)
		{
			// The id has the form name.signature. _members resolves it to a JNI method ID on first
			// use and reuses that ID afterwards, so the string must match the Java declaration
			// exactly.
			const string __id = "undo.(Z)V";
			// A one-slot argument buffer on the stack avoids a heap allocation. It is only valid
			// for the duration of this call, which is why the method is marked unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualVoidMethod makes a virtual JNI call when this is exactly the bound type
			// and a non-virtual call otherwise. This lets a managed override that calls base reach
			// the Java body instead of looping back into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in UpdateColorMode's Register attribute, used when natives
		/// are registered for a managed subclass. The delegate is built once and held in a static
		/// field, which keeps it from being collected while Java holds the native pointer to it.
		/// </summary>
		static Delegate GetUpdateColorModeHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_UpdateColorMode so that a managed exception
			// is handled by the runtime rather than unwinding through the calling Java frame.
			if (cb_updateColorMode == null)
				cb_updateColorMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateColorMode);
			return cb_updateColorMode;
		}

		/// <summary>
		/// Java enters here through JNI. jnienv is the calling thread's environment and
		/// native__this is a reference to the Java object whose method was invoked.
		/// </summary>
		static void n_UpdateColorMode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the JNI reference with the caller. GetObject
			// returns the managed peer for it, and the null-forgiving operator reflects that a
			// Java instance call always has a receiver.
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Because this is a virtual call, a managed subclass override runs here. Without an
			// override, the base wrapper forwards straight back into Java.
			__this.UpdateColorMode ();
		}
#pragma warning restore 0169

		[Register ("updateColorMode", "()V", "GetUpdateColorModeHandler")]
		public virtual unsafe void UpdateColorMode ()
		{
			const string __id = "updateColorMode.()V";
			// The method takes no arguments, so null is passed in place of an argument buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning disable 0169
		/// <summary>
		/// This connector has the same lazy, cached shape as GetUpdateColorModeHandler, but binds
		/// n_UpdateCurrentPageInfo.
		/// </summary>
		static Delegate GetUpdateCurrentPageInfoHandler ()
		{
			if (cb_updateCurrentPageInfo == null)
				cb_updateCurrentPageInfo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateCurrentPageInfo);
			return cb_updateCurrentPageInfo;
		}

		static void n_UpdateCurrentPageInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateCurrentPageInfo ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature ()V means no arguments and no return value. The id below repeats it after
		/// the method name.
		/// </summary>
		[Register ("updateCurrentPageInfo", "()V", "GetUpdateCurrentPageInfoHandler")]
		public virtual unsafe void UpdateCurrentPageInfo ()
		{
			const string __id = "updateCurrentPageInfo.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning disable 0169
		static Delegate GetUpdatePageIndicatorHandler ()
		{
			if (cb_updatePageIndicator == null)
				cb_updatePageIndicator = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdatePageIndicator);
			return cb_updatePageIndicator;
		}

		/// <summary>
		/// Java calls this bridge when it dispatches updatePageIndicator to an object with a
		/// managed peer. It forwards to the protected virtual so subclasses can intercept it.
		/// </summary>
		static void n_UpdatePageIndicator (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdatePageIndicator ();
		}
#pragma warning restore 0169

		[Register ("updatePageIndicator", "()V", "GetUpdatePageIndicatorHandler")]
		protected virtual unsafe void UpdatePageIndicator ()
		{
			const string __id = "updatePageIndicator.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning disable 0169
		static Delegate GetUpdatePrintAnnotationsMode_ZHandler ()
		{
			if (cb_updatePrintAnnotationsMode_Z == null)
				cb_updatePrintAnnotationsMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UpdatePrintAnnotationsMode_Z);
			return cb_updatePrintAnnotationsMode_Z;
		}

		static void n_UpdatePrintAnnotationsMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 is passed on unchanged. For example, Java calling
			// updatePrintAnnotationsMode(true) reaches the managed override with true.
			__this.UpdatePrintAnnotationsMode (p0);
		}
#pragma warning restore 0169

		[Register ("updatePrintAnnotationsMode", "(Z)V", "GetUpdatePrintAnnotationsMode_ZHandler")]
		public virtual unsafe void UpdatePrintAnnotationsMode (bool p0)
		{
			const string __id = "updatePrintAnnotationsMode.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// JniArgumentValue(bool) fills the slot as a JNI boolean, which lines up with the Z in
			// the signature string.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
#pragma warning disable 0169
		static Delegate GetUpdatePrintDocumentMode_ZHandler ()
		{
			if (cb_updatePrintDocumentMode_Z == null)
				cb_updatePrintDocumentMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UpdatePrintDocumentMode_Z);
			return cb_updatePrintDocumentMode_Z;
		}

		static void n_UpdatePrintDocumentMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdatePrintDocumentMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This method uses the same single-boolean wrapper pattern as UpdatePrintAnnotationsMode;
		/// only the method id differs.
		/// </summary>
		[Register ("updatePrintDocumentMode", "(Z)V", "GetUpdatePrintDocumentMode_ZHandler")]
		public virtual unsafe void UpdatePrintDocumentMode (bool p0)
		{
			const string __id = "updatePrintDocumentMode.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
#pragma warning disable 0169
		static Delegate GetUpdatePrintSummaryMode_ZHandler ()
		{
			if (cb_updatePrintSummaryMode_Z == null)
				cb_updatePrintSummaryMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UpdatePrintSummaryMode_Z);
			return cb_updatePrintSummaryMode_Z;
		}

		static void n_UpdatePrintSummaryMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdatePrintSummaryMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This method also uses the single-boolean pattern. Keeping the three print-mode wrappers
		/// identical apart from their ids means a change to one usually applies to all three.
		/// </summary>
		[Register ("updatePrintSummaryMode", "(Z)V", "GetUpdatePrintSummaryMode_ZHandler")]
		public virtual unsafe void UpdatePrintSummaryMode (bool p0)
		{
			const string __id = "updatePrintSummaryMode.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
#pragma warning disable 0169
		static Delegate GetUpdateRecentFile_Lcom_pdftron_pdf_model_FileInfo_Handler ()
		{
			if (cb_updateRecentFile_Lcom_pdftron_pdf_model_FileInfo_ == null)
				cb_updateRecentFile_Lcom_pdftron_pdf_model_FileInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateRecentFile_Lcom_pdftron_pdf_model_FileInfo_);
			return cb_updateRecentFile_Lcom_pdftron_pdf_model_FileInfo_;
		}

		static void n_UpdateRecentFile_Lcom_pdftron_pdf_model_FileInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the receiver, p0 stays nullable: a zero handle from Java yields null, and
			// UpdateRecentFile receives that null unchanged.
			global::pdftron.PDF.Model.FileInfo? p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateRecentFile (p0);
		}
#pragma warning restore 0169

		[Register ("updateRecentFile", "(Lcom/pdftron/pdf/model/FileInfo;)V", "GetUpdateRecentFile_Lcom_pdftron_pdf_model_FileInfo_Handler")]
		protected virtual unsafe void UpdateRecentFile (global::pdftron.PDF.Model.FileInfo? p0)
		{
			const string __id = "updateRecentFile.(Lcom/pdftron/pdf/model/FileInfo;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null maps to IntPtr.Zero, which Java sees as null. Otherwise the wrapper's JNI
			// handle is passed, and Java receives the same underlying object, not a copy.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// This keeps p0 reachable until the Java call has returned. Without it, the GC could
			// finalize the wrapper and release its handle while Java is still using it.
			GC.KeepAlive (p0);
		}
#pragma warning disable 0169
		static Delegate GetUpdateRecentListHandler ()
		{
			if (cb_updateRecentList == null)
				cb_updateRecentList = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateRecentList);
			return cb_updateRecentList;
		}

		static void n_UpdateRecentList (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This is the same no-argument bridge as the others: it resolves the peer and calls
			// the virtual UpdateRecentList.
			__this.UpdateRecentList ();
		}
#pragma warning restore 0169

		[Register ("updateRecentList", "()V", "GetUpdateRecentListHandler")]
		public virtual unsafe void UpdateRecentList ()
		{
			const string __id = "updateRecentList.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning disable 0169
		static Delegate GetUpdateReflowColorModeHandler ()
		{
			if (cb_updateReflowColorMode == null)
				cb_updateReflowColorMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateReflowColorMode);
			return cb_updateReflowColorMode;
		}

		static void n_UpdateReflowColorMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateReflowColorMode ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Like UpdatePageIndicator and UpdateZoomLimits, this wrapper is protected, so it can be
		/// called or overridden only from this class and its subclasses.
		/// </summary>
		[Register ("updateReflowColorMode", "()V", "GetUpdateReflowColorModeHandler")]
		protected virtual unsafe void UpdateReflowColorMode ()
		{
			const string __id = "updateReflowColorMode.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning disable 0169
		static Delegate GetUpdateViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_Handler ()
		{
			if (cb_updateViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_ == null)
				cb_updateViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_);
			return cb_updateViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_;
		}

		static void n_UpdateViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is resolved to the managed wrapper for the Java enum value named in the
			// signature, using the type as it is declared here.
			global::ixratra.PDF.PDFViewCtrl.PagePresentationModes? p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PagePresentationModes> (native_p0, JniHandleOwnership.DoNotTransfer);
			// UpdateViewMode declares a non-nullable parameter, so the ! passes the lookup result
			// through. A zero handle from Java therefore reaches the override as null.
			__this.UpdateViewMode (p0!);
		}
#pragma warning restore 0169

		[Register ("updateViewMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;)V", "GetUpdateViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_Handler")]
		public virtual unsafe void UpdateViewMode (global::ixratra.PDF.PDFViewCtrl.PagePresentationModes p0)
		{
			const string __id = "updateViewMode.(Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// This uses the same null-to-zero-handle mapping as UpdateRecentFile even though the
			// parameter is not nullable, so a null passed from C# still reaches Java as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// This holds the enum wrapper alive across the JNI call for the same reason as in
			// UpdateRecentFile.
			GC.KeepAlive (p0);
		}
#pragma warning disable 0169
		static Delegate GetUpdateZoomLimitsHandler ()
		{
			if (cb_updateZoomLimits == null)
				cb_updateZoomLimits = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateZoomLimits);
			return cb_updateZoomLimits;
		}

		static void n_UpdateZoomLimits (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateZoomLimits ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The wrapper takes no arguments and forwards to Java through the shared _members table.
		/// </summary>
		[Register ("updateZoomLimits", "()V", "GetUpdateZoomLimitsHandler")]
		protected virtual unsafe void UpdateZoomLimits ()
		{
			const string __id = "updateZoomLimits.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning disable 0169
		static Delegate GetUserCropDialogDismissHandler ()
		{
			if (cb_userCropDialogDismiss == null)
				cb_userCropDialogDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UserCropDialogDismiss);
			return cb_userCropDialogDismiss;
		}

		static void n_UserCropDialogDismiss (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UserCropDialogDismiss ();
		}
#pragma warning restore 0169

		/// <summary>
		/// This is a public virtual with a no-argument signature. A managed override can run its
		/// own logic and then call base to reach the Java implementation.
		/// </summary>
		[Register ("userCropDialogDismiss", "()V", "GetUserCropDialogDismissHandler")]
		public virtual unsafe void UserCropDialogDismiss ()
		{
			const string __id = "userCropDialogDismiss.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning disable 0169
		static Delegate GetZoomInOutReflow_ZHandler ()
		{
			if (cb_zoomInOutReflow_Z == null)
				cb_zoomInOutReflow_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ZoomInOutReflow_Z);
			return cb_zoomInOutReflow_Z;
		}

		static void n_ZoomInOutReflow_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ZoomInOutReflow (p0);
		}
#pragma warning restore 0169

		[Register ("zoomInOutReflow", "(Z)V", "GetZoomInOutReflow_ZHandler")]
		public virtual unsafe void ZoomInOutReflow (bool p0)
		{
			// The id's (Z)V matches the Register attribute above. If the two disagree, Java calls
			// and managed calls would target different methods.
			const string __id = "zoomInOutReflow.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Subscribing adds value to one handler field of a single listener implementor. That
		/// implementor is shared with AnnotationToolbarShown and ShowAnnotationToolbarByShortcut
		/// and tracked through the weak_implementor_AddAnnotationToolbarListener reference.
		/// </summary>
		public event global::System.EventHandler AnnotationToolbarClosed {
			add {
				// If no live implementor exists, EventHelper creates one with
				// __CreateIAnnotationToolbarListenerImplementor and passes it to
				// AddAnnotationToolbarListener to register it with Java. It then attaches the
				// handler.
				global::Java.Interop.EventHelper.AddEventHandler<NativeAnnotationToolbar.IAnnotationToolbarListener, NativeAnnotationToolbar.IAnnotationToolbarListenerImplementor> (ref weak_implementor_AddAnnotationToolbarListener, __CreateIAnnotationToolbarListenerImplementor, AddAnnotationToolbarListener, __h => __h.OnAnnotationToolbarClosedHandler += value);
			}
			remove {
				// After detaching, EventHelper checks __IsEmpty. Once no handler of any of the
				// three toolbar events remains, it unregisters the implementor with
				// RemoveAnnotationToolbarListener and clears the weak reference.
				global::Java.Interop.EventHelper.RemoveEventHandler<NativeAnnotationToolbar.IAnnotationToolbarListener, NativeAnnotationToolbar.IAnnotationToolbarListenerImplementor> (ref weak_implementor_AddAnnotationToolbarListener, NativeAnnotationToolbar.IAnnotationToolbarListenerImplementor.__IsEmpty, RemoveAnnotationToolbarListener, __h => __h.OnAnnotationToolbarClosedHandler -= value);
			}
		}

		public event global::System.EventHandler AnnotationToolbarShown {
			add {
				// This differs from AnnotationToolbarClosed only in the handler field it touches.
				// Subscribing to both reuses the one registered implementor rather than
				// registering a second.
				global::Java.Interop.EventHelper.AddEventHandler<NativeAnnotationToolbar.IAnnotationToolbarListener, NativeAnnotationToolbar.IAnnotationToolbarListenerImplementor> (ref weak_implementor_AddAnnotationToolbarListener, __CreateIAnnotationToolbarListenerImplementor, AddAnnotationToolbarListener, __h => __h.OnAnnotationToolbarShownHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<NativeAnnotationToolbar.IAnnotationToolbarListener, NativeAnnotationToolbar.IAnnotationToolbarListenerImplementor> (ref weak_implementor_AddAnnotationToolbarListener, NativeAnnotationToolbar.IAnnotationToolbarListenerImplementor.__IsEmpty, RemoveAnnotationToolbarListener, __h => __h.OnAnnotationToolbarShownHandler -= value);
			}
		}

		public event global::System.EventHandler<NativeAnnotationToolbar.ShowAnnotationToolbarByShortcutEventArgs> ShowAnnotationToolbarByShortcut {
			add {
				// Handlers of this event receive ShowAnnotationToolbarByShortcutEventArgs instead
				// of plain EventArgs. Registration follows the same shared-implementor path.
				global::Java.Interop.EventHelper.AddEventHandler<NativeAnnotationToolbar.IAnnotationToolbarListener, NativeAnnotationToolbar.IAnnotationToolbarListenerImplementor> (ref weak_implementor_AddAnnotationToolbarListener, __CreateIAnnotationToolbarListenerImplementor, AddAnnotationToolbarListener, __h => __h.OnShowAnnotationToolbarByShortcutHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<NativeAnnotationToolbar.IAnnotationToolbarListener, NativeAnnotationToolbar.IAnnotationToolbarListenerImplementor> (ref weak_implementor_AddAnnotationToolbarListener, NativeAnnotationToolbar.IAnnotationToolbarListenerImplementor.__IsEmpty, RemoveAnnotationToolbarListener, __h => __h.OnShowAnnotationToolbarByShortcutHandler -= value);
			}
		}

		/// <summary>
		/// This is the factory EventHelper calls when a new implementor is needed. It hands the
		/// implementor this fragment.
		/// </summary>
		NativeAnnotationToolbar.IAnnotationToolbarListenerImplementor __CreateIAnnotationToolbarListenerImplementor ()
		{
			return new NativeAnnotationToolbar.IAnnotationToolbarListenerImplementor (this);
		}

		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.QuickMenuClickedEventArgs> QuickMenuClicked {
			add {
				// The quick menu events form a second group with their own implementor and weak
				// reference, registered through AddQuickMenuListener. Subscribing here does not
				// affect the toolbar listener.
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor> (ref weak_implementor_AddQuickMenuListener, __CreateIQuickMenuListenerImplementor, AddQuickMenuListener, __h => __h.OnQuickMenuClickedHandler += value);
			}
			remove {
				// The quick menu implementor is unregistered with RemoveQuickMenuListener only
				// when all four quick menu handler fields are empty, as judged by its __IsEmpty
				// check.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor> (ref weak_implementor_AddQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor.__IsEmpty, RemoveQuickMenuListener, __h => __h.OnQuickMenuClickedHandler -= value);
			}
		}

		public event global::System.EventHandler QuickMenuDismissed {
			add {
				// QuickMenuDismissed attaches to OnQuickMenuDismissedHandler on the shared quick
				// menu implementor. Its order of subscription relative to the other three events
				// does not matter.
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor> (ref weak_implementor_AddQuickMenuListener, __CreateIQuickMenuListenerImplementor, AddQuickMenuListener, __h => __h.OnQuickMenuDismissedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor> (ref weak_implementor_AddQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor.__IsEmpty, RemoveQuickMenuListener, __h => __h.OnQuickMenuDismissedHandler -= value);
			}
		}

		public event global::System.EventHandler QuickMenuShown {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor> (ref weak_implementor_AddQuickMenuListener, __CreateIQuickMenuListenerImplementor, AddQuickMenuListener, __h => __h.OnQuickMenuShownHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor> (ref weak_implementor_AddQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor.__IsEmpty, RemoveQuickMenuListener, __h => __h.OnQuickMenuShownHandler -= value);
			}
		}

		public event global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.ShowQuickMenuEventArgs> ShowQuickMenu {
			add {
				// ShowQuickMenu carries ShowQuickMenuEventArgs. It is added and removed through
				// the same shared quick menu implementor as the other three events.
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor> (ref weak_implementor_AddQuickMenuListener, __CreateIQuickMenuListenerImplementor, AddQuickMenuListener, __h => __h.OnShowQuickMenuHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor> (ref weak_implementor_AddQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor.__IsEmpty, RemoveQuickMenuListener, __h => __h.OnShowQuickMenuHandler -= value);
			}
		}

		/// <summary>
		/// This is the quick menu counterpart of __CreateIAnnotationToolbarListenerImplementor. It
		/// is called only when no live quick menu implementor exists.
		/// </summary>
		global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor __CreateIQuickMenuListenerImplementor ()
		{
			return new global::pdftron.PDF.Tools.ToolManager.IQuickMenuListenerImplementor (this);
		}

		/// <summary>
		/// This ties the managed type to the Java class name. Every wrapper in this class resolves
		/// its method IDs through it, so the class path must match the Java class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/PdfViewCtrlTabFragment", typeof (PdfViewCtrlTabFragment));
	}
}
