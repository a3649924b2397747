/*
 * Exposes view properties of the Java PDFViewCtrl to managed code through JNI, and lets managed
 * subclasses override them. Each managed getter or setter calls the Java method named in its
 * Register attribute through _members. Returned Java references become managed wrappers that own
 * the local reference, and managed arguments go out as raw handles. For calls coming from Java,
 * each Get...Handler builds a delegate around an n_ method on first request and caches it in a
 * static cb_ field. The n_ method finds the managed peer of the Java object and forwards to the
 * virtual managed member, so an override in a subclass runs instead of the Java code.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Graphics;
using Java.Interop;

namespace ixratra.PDF
{
	public partial class PDFViewCtrl : ViewGroup
	{

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on PageSlidingCanvasTransform; the runtime
		/// calls it by that name when a managed subclass overrides the property and the Java method
		/// must be routed back into managed code.
		/// </summary>
		static Delegate GetGetPageSlidingCanvasTransformHandler ()
		{
			// Lazy creation: the first call wraps n_GetPageSlidingCanvasTransform and stores it,
			// and later calls return the same delegate instead of building a new wrapper.
			if (cb_getPageSlidingCanvasTransform == null)
				cb_getPageSlidingCanvasTransform = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPageSlidingCanvasTransform);
			return cb_getPageSlidingCanvasTransform;
		}

		/// <summary>
		/// Entry point called from Java with the JNI environment and the Java object; it returns a
		/// JNI handle to a Matrix that Java can use.
		/// </summary>
		static IntPtr n_GetPageSlidingCanvasTransform (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the handle belongs to the calling Java frame; the wrapper
			// looked up here must not delete or take over that reference.
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed property, which may be an override, and hands Java a new local
			// reference, since the managed Matrix keeps its own handle.
			return JNIEnv.ToLocalJniHandle (__this.PageSlidingCanvasTransform);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here: only the Java getter is bound, and there is no managed setter or set
		/// connector for the canvas transform.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Matrix PageSlidingCanvasTransform {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getPageSlidingCanvasTransform' and count(parameter)=0]"
			[Register ("getPageSlidingCanvasTransform", "()Landroid/graphics/Matrix;", "GetGetPageSlidingCanvasTransformHandler")]
			get {
				// The Java call returns a local reference; TransferLocalRef gives it to the
				// resulting Matrix wrapper, which then owns and releases it. If Java returns null,
				// the handle is zero and the property yields null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPageSlidingCanvasTransform.()Landroid/graphics/Matrix;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the PageViewMode getter, used only when Java calls getPageViewMode on an
		/// object whose managed type overrides the property.
		/// </summary>
		static Delegate GetGetPageViewModeHandler ()
		{
			if (cb_getPageViewMode == null)
				cb_getPageViewMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPageViewMode);
			return cb_getPageViewMode;
		}

		/// <summary>
		/// Forwards a Java call to getPageViewMode to the managed getter of the peer and returns
		/// the mode object as a fresh local JNI reference.
		/// </summary>
		static IntPtr n_GetPageViewMode (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The mode is a Java object, not a primitive, so it travels back to Java as a
			// reference handle, like the Matrix above.
			return JNIEnv.ToLocalJniHandle (__this.PageViewMode);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Setter connector for PageViewMode; it is cached separately from the getter connector
		/// because Java registers the two methods independently.
		/// </summary>
		static Delegate GetSetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler ()
		{
			if (cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ == null)
				cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_);
			return cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_;
		}

		/// <summary>
		/// native_p0 is the Java mode object passed to setPageViewMode, or a zero handle when Java
		/// passed null.
		/// </summary>
		static void n_SetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming mode without taking ownership; a zero handle gives a null p0,
			// which the managed setter then sends back to Java as null.
			PDFViewCtrl.PageViewModes p0 = global::Java.Lang.Object.GetObject<PDFViewCtrl.PageViewModes> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PageViewMode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Current page view mode, read from and written to Java on each access; nothing is cached
		/// on the managed side, so two reads can differ if Java changes the mode in between.
		/// </summary>
		public virtual unsafe PDFViewCtrl.PageViewModes PageViewMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getPageViewMode' and count(parameter)=0]"
			[Register ("getPageViewMode", "()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;", "GetGetPageViewModeHandler")]
			get {
				// Same ownership rule as the other object getters: the returned local reference
				// moves into the PageViewModes wrapper.
				return global::Java.Lang.Object.GetObject<PDFViewCtrl.PageViewModes> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPageViewMode.()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setPageViewMode' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PageViewMode']]"
			[Register ("setPageViewMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)V", "GetSetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler")]
			set {
				// Holds the single argument on the stack for the duration of the call; it is not
				// valid after the setter returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null mode becomes a zero handle, so Java receives null; any other value passes
				// its existing handle without creating a new reference.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPageViewMode.(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)V", this, __args);
				// Keeps the managed wrapper reachable until Java has returned, so its handle
				// cannot be collected and released while setPageViewMode still uses it.
				GC.KeepAlive (value);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the PreferredViewMode getter; it follows the same lazy, cached pattern as
		/// the PageViewMode connectors.
		/// </summary>
		static Delegate GetGetPreferredViewModeHandler ()
		{
			if (cb_getPreferredViewMode == null)
				cb_getPreferredViewMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreferredViewMode);
			return cb_getPreferredViewMode;
		}

		/// <summary>
		/// Forwards getPreferredViewMode from Java to the managed peer and returns the result as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetPreferredViewMode (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PreferredViewMode);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Setter connector for PreferredViewMode; the delegate takes the JNI environment, the
		/// object and one object handle, and returns nothing.
		/// </summary>
		static Delegate GetSetPreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler ()
		{
			if (cb_setPreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ == null)
				cb_setPreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_);
			return cb_setPreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_;
		}

		/// <summary>
		/// Called when Java invokes setPreferredViewMode on an object with a managed override; the
		/// argument handle is borrowed, not owned.
		/// </summary>
		static void n_SetPreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			PDFViewCtrl.PageViewModes p0 = global::Java.Lang.Object.GetObject<PDFViewCtrl.PageViewModes> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PreferredViewMode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Preferred view mode, held separately from PageViewMode by Java; both use the same
		/// PageViewModes type, and each access is a fresh JNI call.
		/// </summary>
		public virtual unsafe PDFViewCtrl.PageViewModes PreferredViewMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getPreferredViewMode' and count(parameter)=0]"
			[Register ("getPreferredViewMode", "()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;", "GetGetPreferredViewModeHandler")]
			get {
				// The returned reference is adopted by the wrapper; a null result from Java gives
				// a null managed value.
				return global::Java.Lang.Object.GetObject<PDFViewCtrl.PageViewModes> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPreferredViewMode.()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setPreferredViewMode' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PageViewMode']]"
			[Register ("setPreferredViewMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)V", "GetSetPreferredViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is allowed and is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPreferredViewMode.(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)V", this, __args);
				// Needed for the same reason as in the PageViewMode setter: the handle in __args
				// stays valid only while value is reachable.
				GC.KeepAlive (value);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the ProgressiveRendering getter; its delegate returns bool directly, so no
		/// JNI handle conversion is needed on the way back.
		/// </summary>
		static Delegate GetGetProgressiveRenderingHandler ()
		{
			if (cb_getProgressiveRendering == null)
				cb_getProgressiveRendering = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetProgressiveRendering);
			return cb_getProgressiveRendering;
		}

		/// <summary>
		/// Primitive result: the managed bool is returned to Java as is, with no reference to
		/// create or release.
		/// </summary>
		static bool n_GetProgressiveRendering (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ProgressiveRendering;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Setter connector for ProgressiveRendering; the _Z suffix follows the JNI signature
		/// letter for a boolean parameter.
		/// </summary>
		static Delegate GetSetProgressiveRendering_ZHandler ()
		{
			if (cb_setProgressiveRendering_Z == null)
				cb_setProgressiveRendering_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetProgressiveRendering_Z);
			return cb_setProgressiveRendering_Z;
		}

		/// <summary>
		/// p0 arrives as a bool value, so unlike the object setters there is no wrapper lookup for
		/// the argument.
		/// </summary>
		static void n_SetProgressiveRendering_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ProgressiveRendering = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean switch kept on the Java side; the property reads and writes it through
		/// getProgressiveRendering and setProgressiveRendering.
		/// </summary>
		public virtual unsafe bool ProgressiveRendering {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getProgressiveRendering' and count(parameter)=0]"
			[Register ("getProgressiveRendering", "()Z", "GetGetProgressiveRenderingHandler")]
			get {
				// Calls the Java getter and returns its boolean; there is no handle to convert or
				// release.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getProgressiveRendering.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setProgressiveRendering' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setProgressiveRendering", "(Z)V", "GetSetProgressiveRendering_ZHandler")]
			set {
				// One slot is enough because the Java setter takes a single boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is stored by value in the argument slot; for example, true is passed to
				// setProgressiveRendering(Z)V as a JNI boolean of 1.
				__args [0] = new JniArgumentValue (value);
				// No GC.KeepAlive is needed here because no managed object's handle is passed,
				// only a value copied into __args.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setProgressiveRendering.(Z)V", this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the RightToLeftLanguage getter; its shape matches the ProgressiveRendering
		/// connector, with a bool return.
		/// </summary>
		static Delegate GetGetRightToLeftLanguageHandler ()
		{
			if (cb_getRightToLeftLanguage == null)
				cb_getRightToLeftLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetRightToLeftLanguage);
			return cb_getRightToLeftLanguage;
		}

		static bool n_GetRightToLeftLanguage (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RightToLeftLanguage;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetRightToLeftLanguage_ZHandler ()
		{
			if (cb_setRightToLeftLanguage_Z == null)
				cb_setRightToLeftLanguage_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRightToLeftLanguage_Z);
			return cb_setRightToLeftLanguage_Z;
		}

		static void n_SetRightToLeftLanguage_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RightToLeftLanguage = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Right-to-left flag stored by Java; like the other boolean properties it passes values
		/// directly, without handles or KeepAlive.
		/// </summary>
		public virtual unsafe bool RightToLeftLanguage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getRightToLeftLanguage' and count(parameter)=0]"
			[Register ("getRightToLeftLanguage", "()Z", "GetGetRightToLeftLanguageHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getRightToLeftLanguage.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setRightToLeftLanguage' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setRightToLeftLanguage", "(Z)V", "GetSetRightToLeftLanguage_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRightToLeftLanguage.(Z)V", this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the SelectionBeginPage getter; there is no set connector because the
		/// property has no setter.
		/// </summary>
		static Delegate GetGetSelectionBeginPageHandler ()
		{
			if (cb_getSelectionBeginPage == null)
				cb_getSelectionBeginPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSelectionBeginPage);
			return cb_getSelectionBeginPage;
		}

		static int n_GetSelectionBeginPage (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SelectionBeginPage;
		}
#pragma warning restore 0169

		/// <summary>
		/// Page where the current selection begins, as an int reported by Java; it can only be read
		/// from managed code.
		/// </summary>
		public virtual unsafe int SelectionBeginPage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getSelectionBeginPage' and count(parameter)=0]"
			[Register ("getSelectionBeginPage", "()I", "GetGetSelectionBeginPageHandler")]
			get {
				// Returns the Java int unchanged; the managed side does no range checking on the
				// page number.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getSelectionBeginPage.()I", this, null);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetSelectionEndPageHandler ()
		{
			if (cb_getSelectionEndPage == null)
				cb_getSelectionEndPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSelectionEndPage);
			return cb_getSelectionEndPage;
		}

		static int n_GetSelectionEndPage (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SelectionEndPage;
		}
#pragma warning restore 0169

		/// <summary>
		/// Page where the current selection ends, read-only like SelectionBeginPage and fetched on
		/// each access.
		/// </summary>
		public virtual unsafe int SelectionEndPage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getSelectionEndPage' and count(parameter)=0]"
			[Register ("getSelectionEndPage", "()I", "GetGetSelectionEndPageHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getSelectionEndPage.()I", this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the SlidingScrollY getter, built and cached like the other int-returning
		/// connectors.
		/// </summary>
		static Delegate GetGetSlidingScrollYHandler ()
		{
			if (cb_getSlidingScrollY == null)
				cb_getSlidingScrollY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSlidingScrollY);
			return cb_getSlidingScrollY;
		}

		static int n_GetSlidingScrollY (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SlidingScrollY;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only vertical scroll value in sliding mode; compare VScrollPos below, which can
		/// also be set.
		/// </summary>
		public virtual unsafe int SlidingScrollY {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getSlidingScrollY' and count(parameter)=0]"
			[Register ("getSlidingScrollY", "()I", "GetGetSlidingScrollYHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getSlidingScrollY.()I", this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the ToolManager getter; the tool manager is an interface type, but it is
		/// still returned to Java as an object handle.
		/// </summary>
		static Delegate GetGetToolManagerHandler ()
		{
			if (cb_getToolManager == null)
				cb_getToolManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolManager);
			return cb_getToolManager;
		}

		static IntPtr n_GetToolManager (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to whatever object the managed getter produces; this
			// works only if that object is backed by a Java instance.
			return JNIEnv.ToLocalJniHandle (__this.ToolManager);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Setter connector for ToolManager; it receives the Java tool manager as a borrowed
		/// handle.
		/// </summary>
		static Delegate GetSetToolManager_Lcom_pdftron_pdf_PDFViewCtrl_ToolManager_Handler ()
		{
			if (cb_setToolManager_Lcom_pdftron_pdf_PDFViewCtrl_ToolManager_ == null)
				cb_setToolManager_Lcom_pdftron_pdf_PDFViewCtrl_ToolManager_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetToolManager_Lcom_pdftron_pdf_PDFViewCtrl_ToolManager_);
			return cb_setToolManager_Lcom_pdftron_pdf_PDFViewCtrl_ToolManager_;
		}

		static void n_SetToolManager_Lcom_pdftron_pdf_PDFViewCtrl_ToolManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gets a managed IToolManager view of the Java object; a zero handle gives null.
			PDFViewCtrl.IToolManager p0 = global::Java.Lang.Object.GetObject<PDFViewCtrl.IToolManager> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ToolManager = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Tool manager attached to the view, stored by Java; setting null is passed on to Java as
		/// null.
		/// </summary>
		public virtual unsafe PDFViewCtrl.IToolManager ToolManager {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getToolManager' and count(parameter)=0]"
			[Register ("getToolManager", "()Lcom/pdftron/pdf/PDFViewCtrl$ToolManager;", "GetGetToolManagerHandler")]
			get {
				// Converts the returned Java reference to the IToolManager interface wrapper and
				// takes over the local reference.
				return global::Java.Lang.Object.GetObject<PDFViewCtrl.IToolManager> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getToolManager.()Lcom/pdftron/pdf/PDFViewCtrl$ToolManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setToolManager' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.ToolManager']]"
			[Register ("setToolManager", "(Lcom/pdftron/pdf/PDFViewCtrl$ToolManager;)V", "GetSetToolManager_Lcom_pdftron_pdf_PDFViewCtrl_ToolManager_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value is cast through object to Java.Lang.Object, so an IToolManager
				// implementation that does not derive from Java.Lang.Object throws
				// InvalidCastException here, before Java is called.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) (object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setToolManager.(Lcom/pdftron/pdf/PDFViewCtrl$ToolManager;)V", this, __args);
				// Keeps the tool manager's managed wrapper alive until setToolManager has returned
				// in Java.
				GC.KeepAlive (value);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the VScrollPos getter; together with the set connector it lets a managed
		/// override handle both directions.
		/// </summary>
		static Delegate GetGetVScrollPosHandler ()
		{
			if (cb_getVScrollPos == null)
				cb_getVScrollPos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVScrollPos);
			return cb_getVScrollPos;
		}

		static int n_GetVScrollPos (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VScrollPos;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetVScrollPos_IHandler ()
		{
			if (cb_setVScrollPos_I == null)
				cb_setVScrollPos_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVScrollPos_I);
			return cb_setVScrollPos_I;
		}

		static void n_SetVScrollPos_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.VScrollPos = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Vertical scroll position in the units Java uses; writing it calls setVScrollPos each
		/// time, and nothing is stored in managed code.
		/// </summary>
		public virtual unsafe int VScrollPos {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getVScrollPos' and count(parameter)=0]"
			[Register ("getVScrollPos", "()I", "GetGetVScrollPosHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getVScrollPos.()I", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setVScrollPos' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setVScrollPos", "(I)V", "GetSetVScrollPos_IHandler")]
			set {
				// For example, assigning 250 places the int 250 in this single slot, and
				// setVScrollPos(I)V receives it unchanged.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setVScrollPos.(I)V", this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the ViewCanvasHeight getter; it returns the int from the managed property
		/// directly.
		/// </summary>
		static Delegate GetGetViewCanvasHeightHandler ()
		{
			if (cb_getViewCanvasHeight == null)
				cb_getViewCanvasHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetViewCanvasHeight);
			return cb_getViewCanvasHeight;
		}

		static int n_GetViewCanvasHeight (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ViewCanvasHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Canvas height reported by Java; read-only, and fetched on every access rather than
		/// cached.
		/// </summary>
		public virtual unsafe int ViewCanvasHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getViewCanvasHeight' and count(parameter)=0]"
			[Register ("getViewCanvasHeight", "()I", "GetGetViewCanvasHeightHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getViewCanvasHeight.()I", this, null);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetViewCanvasWidthHandler ()
		{
			if (cb_getViewCanvasWidth == null)
				cb_getViewCanvasWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetViewCanvasWidth);
			return cb_getViewCanvasWidth;
		}

		static int n_GetViewCanvasWidth (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ViewCanvasWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Canvas width reported by Java; paired with ViewCanvasHeight and likewise read-only.
		/// </summary>
		public virtual unsafe int ViewCanvasWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getViewCanvasWidth' and count(parameter)=0]"
			[Register ("getViewCanvasWidth", "()I", "GetGetViewCanvasWidthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getViewCanvasWidth.()I", this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the Zoom getter; the delegate returns double, which matches the D in the
		/// JNI signature.
		/// </summary>
		static Delegate GetGetZoomHandler ()
		{
			if (cb_getZoom == null)
				cb_getZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetZoom);
			return cb_getZoom;
		}

		/// <summary>
		/// Returns the managed zoom value to Java as a double, with no conversion.
		/// </summary>
		static double n_GetZoom (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Zoom;
		}
#pragma warning restore 0169

		/// <summary>
		/// Current zoom factor as a double from getZoom; it has no setter, so it cannot be changed
		/// through this property.
		/// </summary>
		public virtual unsafe double Zoom {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getZoom' and count(parameter)=0]"
			[Register ("getZoom", "()D", "GetGetZoomHandler")]
			get {
				// Uses the double variant of the invoke call so the JNI return type matches the
				// Java method signature ()D.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getZoom.()D", this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the ZoomEnabled getter, one of a pair with the set connector below.
		/// </summary>
		static Delegate GetGetZoomEnabledHandler ()
		{
			if (cb_getZoomEnabled == null)
				cb_getZoomEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetZoomEnabled);
			return cb_getZoomEnabled;
		}

		static bool n_GetZoomEnabled (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ZoomEnabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetZoomEnabled_ZHandler ()
		{
			if (cb_setZoomEnabled_Z == null)
				cb_setZoomEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetZoomEnabled_Z);
			return cb_setZoomEnabled_Z;
		}

		static void n_SetZoomEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean flag for whether zoom is enabled, read and written through the Java
		/// getZoomEnabled and setZoomEnabled methods.
		/// </summary>
		public virtual unsafe bool ZoomEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getZoomEnabled' and count(parameter)=0]"
			[Register ("getZoomEnabled", "()Z", "GetGetZoomEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getZoomEnabled.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setZoomEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setZoomEnabled", "(Z)V", "GetSetZoomEnabled_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setZoomEnabled.(Z)V", this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the ZoomingInAddingAnnotationEnabled getter; the Java method it serves is
		/// named isZooming..., not getZooming..., and the connector name follows that.
		/// </summary>
		static Delegate GetIsZoomingInAddingAnnotationEnabledHandler ()
		{
			if (cb_isZoomingInAddingAnnotationEnabled == null)
				cb_isZoomingInAddingAnnotationEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsZoomingInAddingAnnotationEnabled);
			return cb_isZoomingInAddingAnnotationEnabled;
		}

		static bool n_IsZoomingInAddingAnnotationEnabled (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ZoomingInAddingAnnotationEnabled;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Setter connector for ZoomingInAddingAnnotationEnabled; it takes a bool, like the other
		/// _Z connectors.
		/// </summary>
		static Delegate GetSetZoomingInAddingAnnotationEnabled_ZHandler ()
		{
			if (cb_setZoomingInAddingAnnotationEnabled_Z == null)
				cb_setZoomingInAddingAnnotationEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetZoomingInAddingAnnotationEnabled_Z);
			return cb_setZoomingInAddingAnnotationEnabled_Z;
		}

		static void n_SetZoomingInAddingAnnotationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomingInAddingAnnotationEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean flag passed straight to Java; the getter binds
		/// isZoomingInAddingAnnotationEnabled and the setter binds
		/// setZoomingInAddingAnnotationEnabled.
		/// </summary>
		public virtual unsafe bool ZoomingInAddingAnnotationEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='isZoomingInAddingAnnotationEnabled' and count(parameter)=0]"
			[Register ("isZoomingInAddingAnnotationEnabled", "()Z", "GetIsZoomingInAddingAnnotationEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isZoomingInAddingAnnotationEnabled.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setZoomingInAddingAnnotationEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setZoomingInAddingAnnotationEnabled", "(Z)V", "GetSetZoomingInAddingAnnotationEnabled_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setZoomingInAddingAnnotationEnabled.(Z)V", this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for AddDocumentDownloadListener, so Java calls to addDocumentDownloadListener
		/// reach a managed override.
		/// </summary>
		static Delegate GetAddDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_Handler ()
		{
			if (cb_addDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_ == null)
				cb_addDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_);
			return cb_addDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_;
		}

		/// <summary>
		/// Receives the listener as a borrowed Java handle and forwards it to the virtual managed
		/// method.
		/// </summary>
		static void n_AddDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gets the managed interface view of the Java listener; a zero handle becomes null and
			// is passed on as null.
			PDFViewCtrl.IDocumentDownloadListener p0 = global::Java.Lang.Object.GetObject<PDFViewCtrl.IDocumentDownloadListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddDocumentDownloadListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='addDocumentDownloadListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.DocumentDownloadListener']]"
		[Register ("addDocumentDownloadListener", "(Lcom/pdftron/pdf/PDFViewCtrl$DocumentDownloadListener;)V", "GetAddDocumentDownloadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentDownloadListener_Handler")]
		public virtual unsafe void AddDocumentDownloadListener (PDFViewCtrl.IDocumentDownloadListener p0)
		{
			// One argument slot for the listener, valid only during the Java call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// As with ToolManager, the listener must be a Java.Lang.Object; any other
			// implementation fails at this cast, and null is sent as a zero handle.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) (object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("addDocumentDownloadListener.(Lcom/pdftron/pdf/PDFViewCtrl$DocumentDownloadListener;)V", this, __args);
			// Keeps the listener's managed wrapper alive until addDocumentDownloadListener has
			// returned in Java.
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for AddDocumentLoadListener; it is built and cached the same way as the
		/// download-listener connector above.
		/// </summary>
		static Delegate GetAddDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_Handler ()
		{
			// Creates the delegate only while the cached field is still null, and reuses it on
			// later calls.
			if (cb_addDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_ == null)
				cb_addDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_);
			// Returns the cached delegate, so repeated registration gets the same wrapper.
			return cb_addDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_;
		}
#pragma warning restore 0169
	}
}
