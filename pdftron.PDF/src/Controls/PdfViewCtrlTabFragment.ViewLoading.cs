/*
 * Connects Java methods of the fragment to managed virtual methods through JNI, in both
 * directions. These methods cover save failures, key-up events, failures to open documents, hiding
 * toolbars and indicators, search highlighting, placing signatures and stamps, and loading the
 * layout, overlay, password, progress and reflow views. Most bound methods come as a trio of
 * members. A static Get…Handler builds and caches a delegate, and the runtime finds it through the
 * third argument of the Register attribute. A static n_ callback is what Java calls: it turns raw
 * JNI handles into managed objects and calls the virtual method, so managed overrides run. The
 * virtual method itself packs its arguments and calls the Java implementation through _members,
 * using an id string of the form name.(signature)return.
 */
using System;
using Android.Runtime;
using Java.Interop;
using pdftron.PDF.Tools;
using AndroidX.Fragment.App;

namespace pdftron.PDF.Controls
{
	public partial class PdfViewCtrlTabFragment : Fragment, global::ixratra.PDF.PDFViewCtrl.IDocumentDownloadListener, global::ixratra.PDF.PDFViewCtrl.IDocumentLoadListener, global::ixratra.PDF.PDFViewCtrl.IPageChangeListener, global::ixratra.PDF.PDFViewCtrl.IRenderingListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener, NativeReflowControl.IOnReflowTapListener, NativeThumbnailSlider.IOnThumbnailSliderTrackingListener, UndoRedoPopupWindow.IOnUndoRedoListener, ToolManager.IAdvancedAnnotationListener, ToolManager.IAnnotationModificationListener, ToolManager.IBasicAnnotationListener, ToolManager.IOnGenericMotionEventListener, ToolManager.IPdfDocModificationListener, ToolManager.IPreToolManagerListener, ToolManager.IQuickMenuListener, ToolManager.IToolChangedListener
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='handleFailedSave' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("handleFailedSave", "(ZLjava/lang/Exception;)V", "GetHandleFailedSave_ZLjava_lang_Exception_Handler")]
		protected virtual unsafe void HandleFailedSave (bool p0, global::Java.Lang.Exception p1)
		{
			// The id must match the Register attribute's name and JNI signature exactly. Here
			// (ZLjava/lang/Exception;)V means a boolean and an Exception in and nothing back. If
			// it doesn't match, the Java method lookup fails when the call is made, not at build
			// time.
			const string __id = "handleFailedSave.(ZLjava/lang/Exception;)V";
			try {
				// The argument block is stack memory sized to the parameter count. It only lives
				// until this method returns, which is enough because the Java call below is
				// synchronous and keeps no pointer to it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A C# bool is passed as a JNI boolean primitive, so no object reference is made
				// and nothing has to be freed afterwards.
				__args [0] = new JniArgumentValue (p0);
				// A null exception becomes a null JNI reference (IntPtr.Zero). Otherwise the raw
				// handle of the wrapper is passed, and no new reference is created, so nothing is
				// freed for it in the finally block.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The void variant is used because the signature ends in V, and the call passes
				// this so that Java runs the method on this fragment's Java peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The handle passed to Java is only valid while the managed wrapper exists.
				// KeepAlive keeps p1 reachable until the Java call has returned, so a collection
				// in the middle of the call can't release it.
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on the first request and stored in a static field. Later
		/// requests return the same instance, and the static reference keeps it reachable while
		/// native code holds a pointer to it.
		/// </summary>
		static Delegate GetHandleKeyUp_ILandroid_view_KeyEvent_Handler ()
		{
			// Only the null check guards creation, so the first request builds the delegate and
			// any later one reuses it. The Func type arguments are the JNI environment, this
			// object, the int, the KeyEvent handle, and the bool result.
			if (cb_handleKeyUp_ILandroid_view_KeyEvent_ == null)
				cb_handleKeyUp_ILandroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool>) n_HandleKeyUp_ILandroid_view_KeyEvent_);
			return cb_handleKeyUp_ILandroid_view_KeyEvent_;
		}

		/// <summary>
		/// Java calls this native entry point for handleKeyUp. Both handles arrive as plain IntPtr
		/// values and are turned into managed objects before the virtual method can be called.
		/// </summary>
		static bool n_HandleKeyUp_ILandroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			// The fragment is looked up from its Java handle. DoNotTransfer means this callback
			// doesn't take ownership of the reference, which remains Java's to release when the
			// native call returns.
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The KeyEvent is wrapped the same way, without taking ownership. The int key code
			// needs no conversion.
			global::Android.Views.KeyEvent p1 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Because HandleKeyUp is virtual, a managed subclass's override runs here. Its bool
			// result goes straight back to the Java caller as the return value of handleKeyUp.
			return __this.HandleKeyUp (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='handleKeyUp' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.KeyEvent']]"
		[Register ("handleKeyUp", "(ILandroid/view/KeyEvent;)Z", "GetHandleKeyUp_ILandroid_view_KeyEvent_Handler")]
		public virtual unsafe bool HandleKeyUp (int p0, global::Android.Views.KeyEvent p1)
		{
			// The trailing Z in the signature marks a boolean return, which is why a Boolean
			// invoke is used below rather than a void one.
			const string __id = "handleKeyUp.(ILandroid/view/KeyEvent;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The Java boolean comes back as a C# bool, and the finally block still runs after
				// the return to keep the KeyEvent alive.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Java handleOnlineShare takes no arguments, so the delegate type only carries the
		/// environment and this handles.
		/// </summary>
		static Delegate GetHandleOnlineShareHandler ()
		{
			if (cb_handleOnlineShare == null)
				cb_handleOnlineShare = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HandleOnlineShare);
			return cb_handleOnlineShare;
		}

		/// <summary>
		/// The callback only needs to resolve the fragment before forwarding; there are no
		/// arguments to convert.
		/// </summary>
		static void n_HandleOnlineShare (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HandleOnlineShare ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='handleOnlineShare' and count(parameter)=0]"
		[Register ("handleOnlineShare", "()V", "GetHandleOnlineShareHandler")]
		public virtual unsafe void HandleOnlineShare ()
		{
			// With no parameters there is no argument block, so null is passed in its place. The
			// empty finally block has nothing to release.
			const string __id = "handleOnlineShare.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The first of two handleOpeningDocumentFailed overloads is the int-only form. Its handler
		/// name ends in _I, which keeps it apart from the int-and-String form below.
		/// </summary>
		static Delegate GetHandleOpeningDocumentFailed_IHandler ()
		{
			if (cb_handleOpeningDocumentFailed_I == null)
				cb_handleOpeningDocumentFailed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_HandleOpeningDocumentFailed_I);
			return cb_handleOpeningDocumentFailed_I;
		}

		/// <summary>
		/// The int comes across JNI as a primitive and is passed on unchanged.
		/// </summary>
		static void n_HandleOpeningDocumentFailed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HandleOpeningDocumentFailed (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='handleOpeningDocumentFailed' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("handleOpeningDocumentFailed", "(I)V", "GetHandleOpeningDocumentFailed_IHandler")]
		protected virtual unsafe void HandleOpeningDocumentFailed (int p0)
		{
			// The id's (I)V signature is what tells this overload apart from the
			// (ILjava/lang/String;)V one. Both share the Java name handleOpeningDocumentFailed.
			const string __id = "handleOpeningDocumentFailed.(I)V";
			try {
				// One slot is enough for the single int argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The handler for the int-and-String overload has its own cached delegate field, separate
		/// from the int-only handler above.
		/// </summary>
		static Delegate GetHandleOpeningDocumentFailed_ILjava_lang_String_Handler ()
		{
			if (cb_handleOpeningDocumentFailed_ILjava_lang_String_ == null)
				cb_handleOpeningDocumentFailed_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_HandleOpeningDocumentFailed_ILjava_lang_String_);
			return cb_handleOpeningDocumentFailed_ILjava_lang_String_;
		}

		/// <summary>
		/// The String arrives as a raw Java string handle and must be copied into a managed string
		/// before the override can use it.
		/// </summary>
		static void n_HandleOpeningDocumentFailed_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java characters into a new managed string. DoNotTransfer leaves
			// the incoming reference to Java to free.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.HandleOpeningDocumentFailed (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='handleOpeningDocumentFailed' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("handleOpeningDocumentFailed", "(ILjava/lang/String;)V", "GetHandleOpeningDocumentFailed_ILjava_lang_String_Handler")]
		protected virtual unsafe void HandleOpeningDocumentFailed (int p0, string p1)
		{
			// Unlike object parameters, a managed string has no Java handle, so a Java string has
			// to be created for the call.
			const string __id = "handleOpeningDocumentFailed.(ILjava/lang/String;)V";
			// NewString creates a local JNI reference. That reference belongs to this method and
			// has to be deleted in the finally block below.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The new Java string's handle is passed directly, not p1 itself.
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference in finally frees it even when the Java call throws.
				// Without this, each call would leave a reference in the current frame's local
				// reference table.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Java handlePrintAnnotationSummary has no arguments, so its delegate is an Action over
		/// just the environment and this handles.
		/// </summary>
		static Delegate GetHandlePrintAnnotationSummaryHandler ()
		{
			if (cb_handlePrintAnnotationSummary == null)
				cb_handlePrintAnnotationSummary = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HandlePrintAnnotationSummary);
			return cb_handlePrintAnnotationSummary;
		}

		/// <summary>
		/// The callback resolves the fragment and forwards to the virtual method, so a managed
		/// override of HandlePrintAnnotationSummary is what Java ends up running.
		/// </summary>
		static void n_HandlePrintAnnotationSummary (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HandlePrintAnnotationSummary ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='handlePrintAnnotationSummary' and count(parameter)=0]"
		[Register ("handlePrintAnnotationSummary", "()V", "GetHandlePrintAnnotationSummaryHandler")]
		protected virtual unsafe void HandlePrintAnnotationSummary ()
		{
			// No argument block is built; null stands for the empty argument list.
			const string __id = "handlePrintAnnotationSummary.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter is for the no-argument handleSpecialFile. The boolean overload below has a
		/// separate handler whose name ends in _Z.
		/// </summary>
		static Delegate GetHandleSpecialFileHandler ()
		{
			if (cb_handleSpecialFile == null)
				cb_handleSpecialFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HandleSpecialFile);
			return cb_handleSpecialFile;
		}

		/// <summary>
		/// The callback returns the override's bool straight to Java as the result of
		/// handleSpecialFile.
		/// </summary>
		static bool n_HandleSpecialFile (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HandleSpecialFile ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='handleSpecialFile' and count(parameter)=0]"
		[Register ("handleSpecialFile", "()Z", "GetHandleSpecialFileHandler")]
		public virtual unsafe bool HandleSpecialFile ()
		{
			// The ()Z signature selects the Java overload with no parameters and a boolean return.
			const string __id = "handleSpecialFile.()Z";
			try {
				// The result is read as a Java boolean and returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The handler for the (Z)Z overload takes a bool and returns one, hence the Func type with
		/// two bool type arguments after the handles.
		/// </summary>
		static Delegate GetHandleSpecialFile_ZHandler ()
		{
			if (cb_handleSpecialFile_Z == null)
				cb_handleSpecialFile_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_HandleSpecialFile_Z);
			return cb_handleSpecialFile_Z;
		}

		/// <summary>
		/// The bool argument arrives as a JNI boolean and is passed to the protected overload as a
		/// C# bool.
		/// </summary>
		static bool n_HandleSpecialFile_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HandleSpecialFile (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='handleSpecialFile' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("handleSpecialFile", "(Z)Z", "GetHandleSpecialFile_ZHandler")]
		protected virtual unsafe bool HandleSpecialFile (bool p0)
		{
			// This overload is protected while the no-argument one is public. Both are Java
			// handleSpecialFile and differ only by the signature in the id.
			const string __id = "handleSpecialFile.(Z)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The single bool fills the one argument slot.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Java hideAnnotationToolbar has no arguments, so this getter produces an Action that only
		/// receives the handles.
		/// </summary>
		static Delegate GetHideAnnotationToolbarHandler ()
		{
			if (cb_hideAnnotationToolbar == null)
				cb_hideAnnotationToolbar = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideAnnotationToolbar);
			return cb_hideAnnotationToolbar;
		}

		/// <summary>
		/// The callback forwards to the public virtual method, so an override decides what hiding
		/// the toolbar does when Java triggers it.
		/// </summary>
		static void n_HideAnnotationToolbar (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideAnnotationToolbar ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='hideAnnotationToolbar' and count(parameter)=0]"
		[Register ("hideAnnotationToolbar", "()V", "GetHideAnnotationToolbarHandler")]
		public virtual unsafe void HideAnnotationToolbar ()
		{
			// A call from managed code runs the Java implementation named by this id with no
			// arguments.
			const string __id = "hideAnnotationToolbar.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The cached delegate field for hideBackAndForwardButtons is set once, on the first
		/// request.
		/// </summary>
		static Delegate GetHideBackAndForwardButtonsHandler ()
		{
			if (cb_hideBackAndForwardButtons == null)
				cb_hideBackAndForwardButtons = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideBackAndForwardButtons);
			return cb_hideBackAndForwardButtons;
		}

		/// <summary>
		/// The fragment is resolved without taking ownership of its handle, and the call is
		/// forwarded.
		/// </summary>
		static void n_HideBackAndForwardButtons (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideBackAndForwardButtons ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='hideBackAndForwardButtons' and count(parameter)=0]"
		[Register ("hideBackAndForwardButtons", "()V", "GetHideBackAndForwardButtonsHandler")]
		public virtual unsafe void HideBackAndForwardButtons ()
		{
			// The signature ()V means no arguments and no result, so a void invoke with a null
			// argument block is used.
			const string __id = "hideBackAndForwardButtons.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The getter for hidePageNumberIndicator follows the same lazy caching as the other
		/// no-argument handlers.
		/// </summary>
		static Delegate GetHidePageNumberIndicatorHandler ()
		{
			if (cb_hidePageNumberIndicator == null)
				cb_hidePageNumberIndicator = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HidePageNumberIndicator);
			return cb_hidePageNumberIndicator;
		}

		/// <summary>
		/// Java reaches the protected virtual method through this callback even though managed
		/// callers outside the class hierarchy can't.
		/// </summary>
		static void n_HidePageNumberIndicator (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HidePageNumberIndicator ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='hidePageNumberIndicator' and count(parameter)=0]"
		[Register ("hidePageNumberIndicator", "()V", "GetHidePageNumberIndicatorHandler")]
		protected virtual unsafe void HidePageNumberIndicator ()
		{
			// The id names the Java method and its empty signature, and the call passes no
			// arguments.
			const string __id = "hidePageNumberIndicator.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate for highlightFullTextSearchResult takes a third IntPtr, the handle of the
		/// search result object.
		/// </summary>
		static Delegate GetHighlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_Handler ()
		{
			if (cb_highlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_ == null)
				cb_highlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HighlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_);
			return cb_highlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_;
		}

		/// <summary>
		/// Java passes the search result as a raw object handle, which is wrapped before the call.
		/// </summary>
		static void n_HighlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject finds or creates a managed wrapper of type ixratra.PDF.TextSearchResult
			// for that handle. The Java class in the signature is
			// com/pdftron/pdf/TextSearchResult.
			global::ixratra.PDF.TextSearchResult p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.TextSearchResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HighlightFullTextSearchResult (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='highlightFullTextSearchResult' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.TextSearchResult']]"
		[Register ("highlightFullTextSearchResult", "(Lcom/pdftron/pdf/TextSearchResult;)V", "GetHighlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_Handler")]
		public virtual unsafe void HighlightFullTextSearchResult (global::ixratra.PDF.TextSearchResult p0)
		{
			// The parameter type in this id is written as a fully qualified Java class name in JNI
			// form, with slashes and an L…; wrapper.
			const string __id = "highlightFullTextSearchResult.(Lcom/pdftron/pdf/TextSearchResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null search result becomes a null JNI reference; otherwise the wrapper's
				// existing handle is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The search result wrapper is kept reachable until the Java call has finished
				// with its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate for highlightSearchResults takes no arguments beyond the two handles.
		/// </summary>
		static Delegate GetHighlightSearchResultsHandler ()
		{
			if (cb_highlightSearchResults == null)
				cb_highlightSearchResults = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HighlightSearchResults);
			return cb_highlightSearchResults;
		}

		/// <summary>
		/// The callback only resolves the fragment and forwards to the virtual method.
		/// </summary>
		static void n_HighlightSearchResults (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HighlightSearchResults ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='highlightSearchResults' and count(parameter)=0]"
		[Register ("highlightSearchResults", "()V", "GetHighlightSearchResultsHandler")]
		public virtual unsafe void HighlightSearchResults ()
		{
			// With no arguments, the Java highlightSearchResults is invoked on this fragment's
			// peer with a null argument block.
			const string __id = "highlightSearchResults.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate for imageSignatureSelected mixes object handles and a primitive: the PointF
		/// handle, an int, and the Long handle, in that order.
		/// </summary>
		static Delegate GetImageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_Handler ()
		{
			if (cb_imageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_ == null)
				cb_imageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ImageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_);
			return cb_imageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_;
		}

		/// <summary>
		/// Argument order here must match the JNI signature (PointF, int, Long), because the
		/// runtime fills the parameters by position.
		/// </summary>
		static void n_ImageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The PointF is wrapped without taking ownership of its reference.
			global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The third argument is a boxed java.lang.Long object, not a primitive long, so it
			// arrives as a handle and is wrapped like any other object.
			global::Java.Lang.Long p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ImageSignatureSelected (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='imageSignatureSelected' and count(parameter)=3 and parameter[1][@type='android.graphics.PointF'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Long']]"
		[Register ("imageSignatureSelected", "(Landroid/graphics/PointF;ILjava/lang/Long;)V", "GetImageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_Handler")]
		public virtual unsafe void ImageSignatureSelected (global::Android.Graphics.PointF p0, int p1, global::Java.Lang.Long p2)
		{
			const string __id = "imageSignatureSelected.(Landroid/graphics/PointF;ILjava/lang/Long;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null point becomes a null reference instead of an exception.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int goes in by value, so nothing needs to be kept alive for it.
				__args [1] = new JniArgumentValue (p1);
				// The Long is an object, so a null value can be passed to Java as a null
				// reference.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both object arguments need KeepAlive because Java uses their handles during the
				// call; the int slot needs nothing.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate for imageStamperSelected takes a single PointF handle after the environment
		/// and this.
		/// </summary>
		static Delegate GetImageStamperSelected_Landroid_graphics_PointF_Handler ()
		{
			if (cb_imageStamperSelected_Landroid_graphics_PointF_ == null)
				cb_imageStamperSelected_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ImageStamperSelected_Landroid_graphics_PointF_);
			return cb_imageStamperSelected_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// The callback wraps the point and forwards to the public virtual method.
		/// </summary>
		static void n_ImageStamperSelected_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ImageStamperSelected (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='imageStamperSelected' and count(parameter)=1 and parameter[1][@type='android.graphics.PointF']]"
		[Register ("imageStamperSelected", "(Landroid/graphics/PointF;)V", "GetImageStamperSelected_Landroid_graphics_PointF_Handler")]
		public virtual unsafe void ImageStamperSelected (global::Android.Graphics.PointF p0)
		{
			// The id's signature takes one android/graphics/PointF and returns nothing.
			const string __id = "imageStamperSelected.(Landroid/graphics/PointF;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null point is passed as IntPtr.Zero; otherwise the wrapper's handle is passed
				// without making a new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The point stays reachable until Java has finished with its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The getter for initLayout caches its delegate like the other no-argument handlers in
		/// this group.
		/// </summary>
		static Delegate GetInitLayoutHandler ()
		{
			if (cb_initLayout == null)
				cb_initLayout = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitLayout);
			return cb_initLayout;
		}

		/// <summary>
		/// Java calls this when it runs initLayout, and the protected virtual method then gets
		/// control in managed code.
		/// </summary>
		static void n_InitLayout (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitLayout ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='initLayout' and count(parameter)=0]"
		[Register ("initLayout", "()V", "GetInitLayoutHandler")]
		protected virtual unsafe void InitLayout ()
		{
			// initLayout takes and returns nothing, so the call carries only the id and this.
			const string __id = "initLayout.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The getter for loadOverlayView is cached the same way.
		/// </summary>
		static Delegate GetLoadOverlayViewHandler ()
		{
			if (cb_loadOverlayView == null)
				cb_loadOverlayView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadOverlayView);
			return cb_loadOverlayView;
		}

		/// <summary>
		/// The callback resolves the fragment and calls LoadOverlayView, letting a managed subclass
		/// replace the overlay loading.
		/// </summary>
		static void n_LoadOverlayView (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadOverlayView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='loadOverlayView' and count(parameter)=0]"
		[Register ("loadOverlayView", "()V", "GetLoadOverlayViewHandler")]
		protected virtual unsafe void LoadOverlayView ()
		{
			// The id selects Java loadOverlayView with an empty signature.
			const string __id = "loadOverlayView.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The getter for loadPDFViewCtrlView is created on first request and reused after that.
		/// </summary>
		static Delegate GetLoadPDFViewCtrlViewHandler ()
		{
			if (cb_loadPDFViewCtrlView == null)
				cb_loadPDFViewCtrlView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadPDFViewCtrlView);
			return cb_loadPDFViewCtrlView;
		}

		/// <summary>
		/// The call is forwarded to the protected virtual LoadPDFViewCtrlView.
		/// </summary>
		static void n_LoadPDFViewCtrlView (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadPDFViewCtrlView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='loadPDFViewCtrlView' and count(parameter)=0]"
		[Register ("loadPDFViewCtrlView", "()V", "GetLoadPDFViewCtrlViewHandler")]
		protected virtual unsafe void LoadPDFViewCtrlView ()
		{
			// The Java method is called with no arguments and no result.
			const string __id = "loadPDFViewCtrlView.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The getter for loadPasswordView follows the same lazy pattern.
		/// </summary>
		static Delegate GetLoadPasswordViewHandler ()
		{
			if (cb_loadPasswordView == null)
				cb_loadPasswordView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadPasswordView);
			return cb_loadPasswordView;
		}

		/// <summary>
		/// The callback resolves the fragment and forwards to the protected virtual method.
		/// </summary>
		static void n_LoadPasswordView (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadPasswordView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='loadPasswordView' and count(parameter)=0]"
		[Register ("loadPasswordView", "()V", "GetLoadPasswordViewHandler")]
		protected virtual unsafe void LoadPasswordView ()
		{
			// The void Java method is invoked with no arguments.
			const string __id = "loadPasswordView.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The getter for loadProgressView, cached in its own static field.
		/// </summary>
		static Delegate GetLoadProgressViewHandler ()
		{
			if (cb_loadProgressView == null)
				cb_loadProgressView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadProgressView);
			return cb_loadProgressView;
		}

		/// <summary>
		/// Java's call is forwarded to LoadProgressView on the fragment's managed peer.
		/// </summary>
		static void n_LoadProgressView (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadProgressView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='loadProgressView' and count(parameter)=0]"
		[Register ("loadProgressView", "()V", "GetLoadProgressViewHandler")]
		protected virtual unsafe void LoadProgressView ()
		{
			// The id names loadProgressView with signature ()V.
			const string __id = "loadProgressView.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The getter for loadReflowView uses the same caching.
		/// </summary>
		static Delegate GetLoadReflowViewHandler ()
		{
			if (cb_loadReflowView == null)
				cb_loadReflowView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadReflowView);
			return cb_loadReflowView;
		}

		/// <summary>
		/// The callback forwards to the protected virtual LoadReflowView.
		/// </summary>
		static void n_LoadReflowView (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadReflowView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='loadReflowView' and count(parameter)=0]"
		[Register ("loadReflowView", "()V", "GetLoadReflowViewHandler")]
		protected virtual unsafe void LoadReflowView ()
		{
			// The Java method is invoked with a null argument block, since it takes nothing.
			const string __id = "loadReflowView.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Unlike the void handlers, this delegate returns an IntPtr, which carries the View handle
		/// back to Java.
		/// </summary>
		static Delegate GetLoadStubOverlayHandler ()
		{
			if (cb_loadStubOverlay == null)
				cb_loadStubOverlay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LoadStubOverlay);
			return cb_loadStubOverlay;
		}

		/// <summary>
		/// The managed View returned by LoadStubOverlay has to be given back to Java as a JNI
		/// reference, not as a managed object.
		/// </summary>
		static IntPtr n_LoadStubOverlay (IntPtr jnienv, IntPtr native__this)
		{
			// ToLocalJniHandle makes a local reference to the View's Java object. That local
			// reference is what the native method hands back to its Java caller.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LoadStubOverlay ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='loadStubOverlay' and count(parameter)=0]"
		[Register ("loadStubOverlay", "()Landroid/view/View;", "GetLoadStubOverlayHandler")]
		protected virtual unsafe global::Android.Views.View LoadStubOverlay ()
		{
			// The trailing Landroid/view/View; in the signature marks an object return, so an
			// Object invoke is used.
			const string __id = "loadStubOverlay.()Landroid/view/View;";
			try {
				// The call returns a local reference to a View. TransferLocalRef gives the managed
				// wrapper ownership of that reference, so it is released once wrapped and doesn't
				// stay in the local reference table.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The getter for loadStubPDFViewCtrl, also returning a View handle through an
		/// IntPtr-returning delegate.
		/// </summary>
		static Delegate GetLoadStubPDFViewCtrlHandler ()
		{
			if (cb_loadStubPDFViewCtrl == null)
				cb_loadStubPDFViewCtrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LoadStubPDFViewCtrl);
			return cb_loadStubPDFViewCtrl;
		}

		/// <summary>
		/// The View from the managed LoadStubPDFViewCtrl is turned into a local JNI reference for
		/// Java to receive.
		/// </summary>
		static IntPtr n_LoadStubPDFViewCtrl (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LoadStubPDFViewCtrl ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='loadStubPDFViewCtrl' and count(parameter)=0]"
		[Register ("loadStubPDFViewCtrl", "()Landroid/view/View;", "GetLoadStubPDFViewCtrlHandler")]
		protected virtual unsafe global::Android.Views.View LoadStubPDFViewCtrl ()
		{
			// The ()Landroid/view/View; signature means no arguments and a View result.
			const string __id = "loadStubPDFViewCtrl.()Landroid/view/View;";
			try {
				// Ownership of the returned local reference passes to the wrapper through
				// TransferLocalRef, as in LoadStubOverlay.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate for loadStubPassword takes a View handle and returns one, so both its last
		/// parameter and its result are IntPtr.
		/// </summary>
		static Delegate GetLoadStubPassword_Landroid_view_View_Handler ()
		{
			if (cb_loadStubPassword_Landroid_view_View_ == null)
				cb_loadStubPassword_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LoadStubPassword_Landroid_view_View_);
			return cb_loadStubPassword_Landroid_view_View_;
		}

		/// <summary>
		/// This callback converts in both directions: the incoming View handle to a managed object,
		/// and the returned View back to a JNI reference.
		/// </summary>
		static IntPtr n_LoadStubPassword_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument View is wrapped without taking ownership, so Java still frees the
			// reference it passed in.
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The View returned by LoadStubPassword becomes a new local reference, and that
			// reference is the native method's result to Java.
			return JNIEnv.ToLocalJniHandle (__this.LoadStubPassword (p0));
		}
#pragma warning restore 0169
	}
}
