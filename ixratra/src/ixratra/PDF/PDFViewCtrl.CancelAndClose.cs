/*
 * Bridges managed code and a Java view control over JNI in both directions. It covers listener
 * registration, page-navigation queries, cancel and close commands, and conversions of points
 * between coordinate spaces. Each Java method has a public virtual wrapper whose Register
 * attribute records the Java name, the JNI signature and a handler getter name. It also has a
 * static getter that builds a callback delegate once and caches it in a cb_ field, and a static n_
 * callback that Java calls. Each callback looks up the managed PDFViewCtrl for the native handle
 * and calls the virtual wrapper, so a C# override receives calls made from Java. Wrappers call
 * Java through _members.InstanceMethods using a "name.signature" id.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.IO;
using Java.Lang;

namespace ixratra.PDF
{
	public partial class PDFViewCtrl : global::Android.Views.ViewGroup {

		/// <summary>
		/// Java calls this entry point with raw JNI handles for the environment, the receiver and
		/// the listener. DoNotTransfer leaves ownership of both references with the caller, so
		/// nothing here deletes them.
		/// </summary>
		static void n_AddDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The null-forgiving operator asserts that the receiver lookup succeeds. The receiver
			// is the object Java is calling on, so it is expected to have a managed peer.
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener type is nullable because Java may pass null. That null is forwarded
			// unchanged to the virtual method rather than rejected here.
			PDFViewCtrl.IDocumentLoadListener? p0 = Java.Lang.Object.GetObject<PDFViewCtrl.IDocumentLoadListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatching through the virtual method lets a managed subclass override run, not
			// only the Java implementation.
			__this.AddDocumentLoadListener (p0);
		}

		/// <summary>
		/// Binds this method to Java addDocumentLoadListener, which takes one DocumentLoadListener
		/// and returns void (V). It also names the handler getter the runtime asks for the matching
		/// n_ callback.
		/// </summary>
		[global::Android.Runtime.Register ("addDocumentLoadListener", "(Lcom/pdftron/pdf/PDFViewCtrl$DocumentLoadListener;)V", "GetAddDocumentLoadListener_Lcom_pdftron_pdf_PDFViewCtrl_DocumentLoadListener_Handler")]
		public virtual unsafe void AddDocumentLoadListener (global::ixratra.PDF.PDFViewCtrl.IDocumentLoadListener? p0)
		{
			// Joining the Java name and the JNI signature lets the member lookup resolve the exact
			// Java method, even where overloads share a name.
			const string __id = "addDocumentLoadListener.(Lcom/pdftron/pdf/PDFViewCtrl$DocumentLoadListener;)V";
			// A single stack slot holds the one argument. It exists only for the duration of this
			// call, so no heap allocation is made per invocation.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener becomes a zero handle, which Java receives as null. Any other
			// listener is cast to Java.Lang.Object to read its handle, so a listener without a
			// Java peer makes the cast throw.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Uses virtual dispatch on the Java side, so a Java subclass override of
			// addDocumentLoadListener runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps p0 reachable until Java returns. Otherwise the collector could finalize the
			// wrapper and release its handle while Java is still reading the argument.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Returns the delegate used to route Java calls into n_AddOnCanvasSizeChangeListener. It
		/// is built on the first request and the cached instance is reused afterwards, so repeated
		/// registration creates no new delegates.
		/// </summary>
		static Delegate GetAddOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_Handler ()
		{
			// The Action parameters are the JNI environment, the receiver handle and the listener
			// handle, in the same order as the n_ callback's parameters.
			if (cb_addOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_ == null)
				cb_addOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_AddOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_);
			return cb_addOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_;
		}

		/// <summary>
		/// Resolves both handles to managed objects without taking ownership, then forwards to the
		/// virtual add method.
		/// </summary>
		static void n_AddOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			PDFViewCtrl.IOnCanvasSizeChangeListener? p0 = Java.Lang.Object.GetObject<PDFViewCtrl.IOnCanvasSizeChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddOnCanvasSizeChangeListener (p0);
		}

		/// <summary>
		/// The JNI signature takes one OnCanvasSizeChangeListener and returns void. It must match
		/// the Java declaration exactly, or the method lookup by id fails.
		/// </summary>
		[global::Android.Runtime.Register ("addOnCanvasSizeChangeListener", "(Lcom/pdftron/pdf/PDFViewCtrl$OnCanvasSizeChangeListener;)V", "GetAddOnCanvasSizeChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_OnCanvasSizeChangeListener_Handler")]
		public virtual unsafe void AddOnCanvasSizeChangeListener (global::ixratra.PDF.PDFViewCtrl.IOnCanvasSizeChangeListener? p0)
		{
			const string __id = "addOnCanvasSizeChangeListener.(Lcom/pdftron/pdf/PDFViewCtrl$OnCanvasSizeChangeListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same null-to-zero-handle rule as the other add methods; a non-null listener must
			// derive from Java.Lang.Object.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Holds the listener alive across the JNI call, so its handle stays valid while Java
			// stores it.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Builds the page-change callback delegate lazily and keeps it in its cb_ field for later
		/// requests.
		/// </summary>
		static Delegate GetAddPageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_Handler ()
		{
			if (cb_addPageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_ == null)
				cb_addPageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_AddPageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_);
			return cb_addPageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_;
		}

		/// <summary>
		/// Called from Java; a null listener handle reaches AddPageChangeListener as null.
		/// </summary>
		static void n_AddPageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			PDFViewCtrl.IPageChangeListener? p0 = Java.Lang.Object.GetObject<PDFViewCtrl.IPageChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddPageChangeListener (p0);
		}

		[global::Android.Runtime.Register ("addPageChangeListener", "(Lcom/pdftron/pdf/PDFViewCtrl$PageChangeListener;)V", "GetAddPageChangeListener_Lcom_pdftron_pdf_PDFViewCtrl_PageChangeListener_Handler")]
		public virtual unsafe void AddPageChangeListener (global::ixratra.PDF.PDFViewCtrl.IPageChangeListener? p0)
		{
			// The id carries the full nested-type descriptor PDFViewCtrl$PageChangeListener, which
			// is how JNI names an inner class.
			const string __id = "addPageChangeListener.(Lcom/pdftron/pdf/PDFViewCtrl$PageChangeListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Prevents collection of the listener before the virtual Java call has consumed its
			// handle.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Same lazy create-and-cache pattern, for the thumbnail listener callback.
		/// </summary>
		static Delegate GetAddThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_Handler ()
		{
			if (cb_addThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_ == null)
				cb_addThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_ = JNINativeWrapper.CreateDelegate ((Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_AddThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_);
			return cb_addThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_;
		}

		/// <summary>
		/// Forwards a Java registration of a ThumbAsyncListener to the managed virtual method, so
		/// overrides can intercept it.
		/// </summary>
		static void n_AddThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			PDFViewCtrl.IThumbAsyncListener? p0 = Java.Lang.Object.GetObject<PDFViewCtrl.IThumbAsyncListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddThumbAsyncListener (p0);
		}

		[global::Android.Runtime.Register ("addThumbAsyncListener", "(Lcom/pdftron/pdf/PDFViewCtrl$ThumbAsyncListener;)V", "GetAddThumbAsyncListener_Lcom_pdftron_pdf_PDFViewCtrl_ThumbAsyncListener_Handler")]
		public virtual unsafe void AddThumbAsyncListener (global::ixratra.PDF.PDFViewCtrl.IThumbAsyncListener? p0)
		{
			const string __id = "addThumbAsyncListener.(Lcom/pdftron/pdf/PDFViewCtrl$ThumbAsyncListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Cast to Java.Lang.Object to reach the handle; interface implementations passed here
			// must be Java-backed objects.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Same lazy create-and-cache pattern, for the conversion listener callback.
		/// </summary>
		static Delegate GetAddUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_Handler ()
		{
			if (cb_addUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_ == null)
				cb_addUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_ = JNINativeWrapper.CreateDelegate ((Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_AddUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_);
			return cb_addUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_;
		}

		/// <summary>
		/// Receives a Java registration call and routes it to the managed override, if there is
		/// one, through the virtual method.
		/// </summary>
		static void n_AddUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			PDFViewCtrl.IUniversalDocumentConversionListener? p0 = Java.Lang.Object.GetObject<PDFViewCtrl.IUniversalDocumentConversionListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddUniversalDocumentConversionListener (p0);
		}

		[global::Android.Runtime.Register ("addUniversalDocumentConversionListener", "(Lcom/pdftron/pdf/PDFViewCtrl$UniversalDocumentConversionListener;)V", "GetAddUniversalDocumentConversionListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentConversionListener_Handler")]
		public virtual unsafe void AddUniversalDocumentConversionListener (global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener? p0)
		{
			const string __id = "addUniversalDocumentConversionListener.(Lcom/pdftron/pdf/PDFViewCtrl$UniversalDocumentConversionListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Invokes the Java method virtually with the listener handle as its only argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// The listener must outlive the call above, because only its handle, not a managed
			// reference, is passed to Java.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// The Func returns bool, matching the Z return type in the JNI signature ()Z. It takes
		/// only the environment and receiver handles because the Java method has no parameters.
		/// </summary>
		static Delegate GetCanGotoNextPageHandler ()
		{
			if (cb_canGotoNextPage == null)
				cb_canGotoNextPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanGotoNextPage);
			return cb_canGotoNextPage;
		}

		/// <summary>
		/// Returns the managed result directly as the Java boolean.
		/// </summary>
		static bool n_CanGotoNextPage (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CanGotoNextPage ();
		}

		[global::Android.Runtime.Register ("canGotoNextPage", "()Z", "GetCanGotoNextPageHandler")]
		public virtual unsafe bool CanGotoNextPage ()
		{
			const string __id = "canGotoNextPage.()Z";
			// Passes a null argument pointer because the Java method takes no parameters. The
			// boolean comes back through the Boolean-specific invoke call.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		static Delegate GetCanGotoPreviousPageHandler ()
		{
			// Same lazy create-and-cache pattern as canGotoNextPage, for the backward query.
			if (cb_canGotoPreviousPage == null)
				cb_canGotoPreviousPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanGotoPreviousPage);
			return cb_canGotoPreviousPage;
		}

		static bool n_CanGotoPreviousPage (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A managed override of CanGotoPreviousPage decides the value Java sees.
			return __this.CanGotoPreviousPage ();
		}

		[global::Android.Runtime.Register ("canGotoPreviousPage", "()Z", "GetCanGotoPreviousPageHandler")]
		public virtual unsafe bool CanGotoPreviousPage ()
		{
			const string __id = "canGotoPreviousPage.()Z";
			// Returns whatever the Java method reports; no extra checks are made on the managed
			// side.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		static Delegate GetCancelAllThumbRequestsHandler ()
		{
			// Action with just two IntPtr parameters fits a void Java method that takes no
			// arguments.
			if (cb_cancelAllThumbRequests == null)
				cb_cancelAllThumbRequests = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelAllThumbRequests);
			return cb_cancelAllThumbRequests;
		}

		/// <summary>
		/// Lets Java calls reach a managed override of CancelAllThumbRequests.
		/// </summary>
		static void n_CancelAllThumbRequests (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelAllThumbRequests ();
		}

		[global::Android.Runtime.Register ("cancelAllThumbRequests", "()V", "GetCancelAllThumbRequestsHandler")]
		public virtual unsafe void CancelAllThumbRequests ()
		{
			const string __id = "cancelAllThumbRequests.()V";
			// No arguments are passed, so there is no stack slot and no GC.KeepAlive, unlike the
			// listener methods.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetCancelFindTextHandler ()
		{
			// The delegate is created once per process and cached in cb_cancelFindText.
			if (cb_cancelFindText == null)
				cb_cancelFindText = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelFindText);
			return cb_cancelFindText;
		}

		static void n_CancelFindText (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the Java call to the virtual method.
			__this.CancelFindText ();
		}

		[global::Android.Runtime.Register ("cancelFindText", "()V", "GetCancelFindTextHandler")]
		public virtual unsafe void CancelFindText ()
		{
			const string __id = "cancelFindText.()V";
			// Plain void call with no parameters; anything Java throws surfaces through the invoke
			// call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetCancelRenderingHandler ()
		{
			// The cached delegate wraps n_CancelRendering for calls arriving from Java.
			if (cb_cancelRendering == null)
				cb_cancelRendering = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelRendering);
			return cb_cancelRendering;
		}

		static void n_CancelRendering (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelRendering ();
		}

		[global::Android.Runtime.Register ("cancelRendering", "()V", "GetCancelRenderingHandler")]
		public virtual unsafe void CancelRendering ()
		{
			const string __id = "cancelRendering.()V";
			// Calls Java cancelRendering; this wrapper adds no waiting or state of its own.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetCancelRenderingAsyncHandler ()
		{
			// Builds a delegate separate from cancelRendering's, because each Java method gets its
			// own callback and cache field.
			if (cb_cancelRenderingAsync == null)
				cb_cancelRenderingAsync = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelRenderingAsync);
			return cb_cancelRenderingAsync;
		}

		static void n_CancelRenderingAsync (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelRenderingAsync ();
		}

		[global::Android.Runtime.Register ("cancelRenderingAsync", "()V", "GetCancelRenderingAsyncHandler")]
		public virtual unsafe void CancelRenderingAsync ()
		{
			const string __id = "cancelRenderingAsync.()V";
			// Same pattern of invoking with no arguments; it is distinct from CancelRendering only
			// in the Java method id.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetClearSelectionHandler ()
		{
			if (cb_clearSelection == null)
				cb_clearSelection = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearSelection);
			return cb_clearSelection;
		}

		/// <summary>
		/// Receives the Java call and dispatches to ClearSelection, so an override can add
		/// behavior.
		/// </summary>
		static void n_ClearSelection (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearSelection ();
		}

		[global::Android.Runtime.Register ("clearSelection", "()V", "GetClearSelectionHandler")]
		public virtual unsafe void ClearSelection ()
		{
			const string __id = "clearSelection.()V";
			// Invokes Java clearSelection with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetClearThumbCacheHandler ()
		{
			if (cb_clearThumbCache == null)
				cb_clearThumbCache = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearThumbCache);
			return cb_clearThumbCache;
		}

		static void n_ClearThumbCache (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to ClearThumbCache so an override sees calls made from Java.
			__this.ClearThumbCache ();
		}

		[global::Android.Runtime.Register ("clearThumbCache", "()V", "GetClearThumbCacheHandler")]
		public virtual unsafe void ClearThumbCache ()
		{
			const string __id = "clearThumbCache.()V";
			// Invokes Java clearThumbCache with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetCloseDocHandler ()
		{
			// The cached delegate handles calls Java makes to closeDoc.
			if (cb_closeDoc == null)
				cb_closeDoc = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseDoc);
			return cb_closeDoc;
		}

		static void n_CloseDoc (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CloseDoc ();
		}

		[global::Android.Runtime.Register ("closeDoc", "()V", "GetCloseDocHandler")]
		public virtual unsafe void CloseDoc ()
		{
			const string __id = "closeDoc.()V";
			// Calls Java closeDoc; this wrapper keeps no managed state that would need clearing.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetCloseToolHandler ()
		{
			if (cb_closeTool == null)
				cb_closeTool = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseTool);
			return cb_closeTool;
		}

		static void n_CloseTool (IntPtr jnienv, IntPtr native__this)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual CloseTool.
			__this.CloseTool ();
		}

		[global::Android.Runtime.Register ("closeTool", "()V", "GetCloseToolHandler")]
		public virtual unsafe void CloseTool ()
		{
			const string __id = "closeTool.()V";
			// Invokes Java closeTool with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// The Func takes two doubles and returns IntPtr, because the Java result is a double array
		/// returned as a reference.
		/// </summary>
		static Delegate GetConvCanvasPtToPagePt_DDHandler ()
		{
			if (cb_convCanvasPtToPagePt_DD == null)
				cb_convCanvasPtToPagePt_DD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, IntPtr>) n_ConvCanvasPtToPagePt_DD);
			return cb_convCanvasPtToPagePt_DD;
		}

		static IntPtr n_ConvCanvasPtToPagePt_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed double[] from the virtual method into a new Java array and returns
			// its handle as the Java result.
			return JNIEnv.NewArray (__this.ConvCanvasPtToPagePt (p0, p1));
		}

		/// <summary>
		/// The signature (DD)[D means two doubles in and one double array out. It shares its Java
		/// name with the three-argument overload and is told apart only by the signature.
		/// </summary>
		[global::Android.Runtime.Register ("convCanvasPtToPagePt", "(DD)[D", "GetConvCanvasPtToPagePt_DDHandler")]
		public virtual unsafe double[] ConvCanvasPtToPagePt (double p0, double p1)
		{
			const string __id = "convCanvasPtToPagePt.(DD)[D";
			// Two slots hold the coordinates in the order the signature lists them: p0 first, then
			// p1.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Object invocation returns a reference to the Java double array, not the values
			// themselves.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef gives GetArray ownership of the local reference, so it is released
			// after conversion. This prevents local references building up when conversions run in
			// a loop.
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		/// <summary>
		/// The overload with an extra int uses a separate delegate and cache field, because its
		/// signature differs.
		/// </summary>
		static Delegate GetConvCanvasPtToPagePt_DDIHandler ()
		{
			if (cb_convCanvasPtToPagePt_DDI == null)
				cb_convCanvasPtToPagePt_DDI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, int, IntPtr>) n_ConvCanvasPtToPagePt_DDI);
			return cb_convCanvasPtToPagePt_DDI;
		}

		static IntPtr n_ConvCanvasPtToPagePt_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards all three arguments, including the int p2, and returns the result as a new
			// Java array.
			return JNIEnv.NewArray (__this.ConvCanvasPtToPagePt (p0, p1, p2));
		}

		/// <summary>
		/// The signature (DDI)[D adds one int after the two doubles, selecting this overload over
		/// the (DD) one.
		/// </summary>
		[global::Android.Runtime.Register ("convCanvasPtToPagePt", "(DDI)[D", "GetConvCanvasPtToPagePt_DDIHandler")]
		public virtual unsafe double[] ConvCanvasPtToPagePt (double p0, double p1, int p2)
		{
			const string __id = "convCanvasPtToPagePt.(DDI)[D";
			// Three slots, in the order the signature lists the arguments; reordering them would
			// pass values to the wrong Java parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Converts the returned Java array and releases its local reference, as in the
			// two-argument overload.
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		/// <summary>
		/// Creates and caches the callback for the two-argument canvas-to-screen conversion.
		/// </summary>
		static Delegate GetConvCanvasPtToScreenPt_DDHandler ()
		{
			if (cb_convCanvasPtToScreenPt_DD == null)
				cb_convCanvasPtToScreenPt_DD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, IntPtr>) n_ConvCanvasPtToScreenPt_DD);
			return cb_convCanvasPtToScreenPt_DD;
		}

		static IntPtr n_ConvCanvasPtToScreenPt_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Bridges a Java call to the managed override and converts its array result for Java.
			return JNIEnv.NewArray (__this.ConvCanvasPtToScreenPt (p0, p1));
		}

		[global::Android.Runtime.Register ("convCanvasPtToScreenPt", "(DD)[D", "GetConvCanvasPtToScreenPt_DDHandler")]
		public virtual unsafe double[] ConvCanvasPtToScreenPt (double p0, double p1)
		{
			const string __id = "convCanvasPtToScreenPt.(DD)[D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The result is a managed double[] holding whatever elements the Java method returned.
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate GetConvCanvasPtToScreenPt_DDIHandler ()
		{
			// Separate cache for the (DDI) overload of the canvas-to-screen conversion.
			if (cb_convCanvasPtToScreenPt_DDI == null)
				cb_convCanvasPtToScreenPt_DDI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, int, IntPtr>) n_ConvCanvasPtToScreenPt_DDI);
			return cb_convCanvasPtToScreenPt_DDI;
		}

		static IntPtr n_ConvCanvasPtToScreenPt_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes p2 through unchanged; the managed method receives the same int Java supplied.
			return JNIEnv.NewArray (__this.ConvCanvasPtToScreenPt (p0, p1, p2));
		}

		[global::Android.Runtime.Register ("convCanvasPtToScreenPt", "(DDI)[D", "GetConvCanvasPtToScreenPt_DDIHandler")]
		public virtual unsafe double[] ConvCanvasPtToScreenPt (double p0, double p1, int p2)
		{
			const string __id = "convCanvasPtToScreenPt.(DDI)[D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Converts the Java result array into managed form and releases its local reference.
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate GetConvHorizontalScrollingPtToPagePt_DDIHandler ()
		{
			// Only a three-argument form of this conversion appears here, so there is a single DDI
			// delegate and cache field.
			if (cb_convHorizontalScrollingPtToPagePt_DDI == null)
				cb_convHorizontalScrollingPtToPagePt_DDI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, int, IntPtr>) n_ConvHorizontalScrollingPtToPagePt_DDI);
			return cb_convHorizontalScrollingPtToPagePt_DDI;
		}

		static IntPtr n_ConvHorizontalScrollingPtToPagePt_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the managed conversion and wraps its result as a Java array for the caller.
			return JNIEnv.NewArray (__this.ConvHorizontalScrollingPtToPagePt (p0, p1, p2));
		}

		[global::Android.Runtime.Register ("convHorizontalScrollingPtToPagePt", "(DDI)[D", "GetConvHorizontalScrollingPtToPagePt_DDIHandler")]
		public virtual unsafe double[] ConvHorizontalScrollingPtToPagePt (double p0, double p1, int p2)
		{
			const string __id = "convHorizontalScrollingPtToPagePt.(DDI)[D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Converts the returned Java double array and frees its local reference in the same
			// call.
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate GetConvPagePtToCanvasPt_DDHandler ()
		{
			// Creates and caches the callback for the two-argument page-to-canvas conversion.
			if (cb_convPagePtToCanvasPt_DD == null)
				cb_convPagePtToCanvasPt_DD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, IntPtr>) n_ConvPagePtToCanvasPt_DD);
			return cb_convPagePtToCanvasPt_DD;
		}

		static IntPtr n_ConvPagePtToCanvasPt_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts in the opposite direction from ConvCanvasPtToPagePt, and returns through
			// the same array path.
			return JNIEnv.NewArray (__this.ConvPagePtToCanvasPt (p0, p1));
		}

		[global::Android.Runtime.Register ("convPagePtToCanvasPt", "(DD)[D", "GetConvPagePtToCanvasPt_DDHandler")]
		public virtual unsafe double[] ConvPagePtToCanvasPt (double p0, double p1)
		{
			const string __id = "convPagePtToCanvasPt.(DD)[D";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Converts the Java array result and releases its local reference through
			// TransferLocalRef.
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate GetConvPagePtToCanvasPt_DDIHandler ()
		{
			// The delegate for the (DDI) form of the page-to-canvas conversion, cached separately
			// from the (DD) form.
			if (cb_convPagePtToCanvasPt_DDI == null)
				cb_convPagePtToCanvasPt_DDI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, int, IntPtr>) n_ConvPagePtToCanvasPt_DDI);
			return cb_convPagePtToCanvasPt_DDI;
		}

		static IntPtr n_ConvPagePtToCanvasPt_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
		{
			PDFViewCtrl __this = Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards x, y and the int argument to the managed method and returns a new Java
			// array holding its result.
			return JNIEnv.NewArray (__this.ConvPagePtToCanvasPt (p0, p1, p2));
		}
	}
}
