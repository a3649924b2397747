/*
 * Exposes members of a Java PDF view class to C# and lets Java calls reach C# overrides. Each
 * public method packs its arguments into JniArgumentValue slots and invokes the Java method
 * through _members, keyed by a method-name-plus-JNI-signature string. Each Get…Handler lazily
 * builds and caches a delegate to a static n_… callback, which the Register attribute names so a
 * Java-side call can land in the managed override. Each event wraps a Java listener: the first
 * handler added creates an implementor, registers it with the Java view and keeps it in a
 * weak-reference field, and the last handler removed unregisters it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF {
	public partial class PDFViewCtrl : global::Android.Views.ViewGroup {

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that the Register attribute on Undo points at by name. It is built
		/// on the first request and cached in the static cb_undo, so later requests reuse the same
		/// wrapped delegate.
		/// </summary>
		static Delegate GetUndoHandler ()
		{
			if (cb_undo == null) {
				// JNINativeWrapper.CreateDelegate wraps n_Undo so a managed exception thrown
				// during the callback is handled by the runtime's exception wrapper instead of
				// escaping directly into native code.
				cb_undo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Undo);
			}
			return cb_undo;
		}

		/// <summary>
		/// Entry point when Java invokes undo on this object. jnienv is the calling thread's JNI
		/// environment and native__this is the Java object's handle.
		/// </summary>
		static IntPtr n_Undo (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer borrows the incoming handle: the managed wrapper neither takes
			// ownership of nor deletes the reference Java passed in.
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string result is turned into a new Java string handle, which is what the
			// JNI signature's String return expects.
			return JNIEnv.NewString (__this.Undo ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='undo' and count(parameter)=0]"
		[Register ("undo", "()Ljava/lang/String;", "GetUndoHandler")]
		public virtual unsafe string Undo ()
		{
			// The key is the Java method name plus its JNI signature; _members uses it to look up
			// the Java method to call.
			const string __id = "undo.()Ljava/lang/String;";

			// Passes null as the argument pointer because undo takes no parameters. The call
			// yields a reference to the returned Java string.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets GetString convert the Java string and then release the local
			// reference, so repeated calls do not accumulate local references.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		static Delegate GetUpdateHandler ()
		{
			if (cb_update == null) {
				cb_update = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Update);
			}
			return cb_update;
		}

		/// <summary>
		/// Callback for the parameterless update. It finds the managed wrapper for the Java object
		/// and forwards to the virtual Update, so a C# override runs.
		/// </summary>
		static void n_Update (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Update ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='update' and count(parameter)=0]"
		[Register ("update", "()V", "GetUpdateHandler")]
		public virtual unsafe void Update ()
		{
			const string __id = "update.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetUpdate_ZHandler ()
		{
			if (cb_update_Z == null) {
				cb_update_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Update_Z);
			}
			return cb_update_Z;
		}

		/// <summary>
		/// The Java boolean arrives already marshalled as a C# bool and is passed straight to the
		/// matching Update overload.
		/// </summary>
		static void n_Update_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Update (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='update' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("update", "(Z)V", "GetUpdate_ZHandler")]
		public virtual unsafe void Update (bool p0)
		{
			const string __id = "update.(Z)V";

			// One stack slot holds the single boolean argument. Its order must match the (Z)
			// signature in __id.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetUpdate_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_update_Lcom_pdftron_pdf_Annot_I == null) {
				cb_update_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_Update_Lcom_pdftron_pdf_Annot_I);
			}
			return cb_update_Lcom_pdftron_pdf_Annot_I;
		}

		/// <summary>
		/// native_p0 is the Java Annot handle. It is turned into a managed Annot wrapper before the
		/// overload taking an Annot and an int is called.
		/// </summary>
		static void n_Update_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This GetObject call takes no jnienv, unlike the one for __this. The handle is still
			// borrowed (DoNotTransfer).
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Update (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='update' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.Annot'] and parameter[2][@type='int']]"
		[Register ("update", "(Lcom/pdftron/pdf/Annot;I)V", "GetUpdate_Lcom_pdftron_pdf_Annot_IHandler")]
		public virtual unsafe void Update (global::ixratra.PDF.Annot p0, int p1)
		{
			const string __id = "update.(Lcom/pdftron/pdf/Annot;I)V";

			// Two slots in signature order: the Annot reference first, then the int.
			var __args = stackalloc JniArgumentValue [2];
			// A null Annot is sent as IntPtr.Zero, which Java receives as null. Otherwise the
			// wrapper's JNI handle is passed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the managed Annot reachable until the Java call returns. Otherwise it could be
			// collected and its handle released while Java is still using it.
			GC.KeepAlive (p0);
		}

		static Delegate GetUpdate_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_update_Lcom_pdftron_pdf_Rect_ == null) {
				cb_update_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Update_Lcom_pdftron_pdf_Rect_);
			}
			return cb_update_Lcom_pdftron_pdf_Rect_;
		}

		static void n_Update_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same borrowing rule as the Annot case: the Rect wrapper does not own the handle Java
			// passed in.
			global::ixratra.PDF.Rect p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Update (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='update' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Rect']]"
		[Register ("update", "(Lcom/pdftron/pdf/Rect;)V", "GetUpdate_Lcom_pdftron_pdf_Rect_Handler")]
		public virtual unsafe void Update (global::ixratra.PDF.Rect p0)
		{
			const string __id = "update.(Lcom/pdftron/pdf/Rect;)V";

			var __args = stackalloc JniArgumentValue [1];
			// A null Rect becomes a Java null. The KeepAlive below keeps a non-null wrapper's
			// handle valid for the whole call.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		static Delegate GetUpdateOCGContextHandler ()
		{
			if (cb_updateOCGContext == null) {
				cb_updateOCGContext = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateOCGContext);
			}
			return cb_updateOCGContext;
		}

		static void n_UpdateOCGContext (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateOCGContext ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='updateOCGContext' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("updateOCGContext", "()V", "GetUpdateOCGContextHandler")]
		public virtual unsafe void UpdateOCGContext ()
		{
			// Marked Obsolete, so C# callers get a compiler warning. The call itself still goes to
			// the Java updateOCGContext.
			const string __id = "updateOCGContext.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		static Delegate GetUpdatePageLayoutHandler ()
		{
			if (cb_updatePageLayout == null) {
				cb_updatePageLayout = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdatePageLayout);
			}
			return cb_updatePageLayout;
		}

		static void n_UpdatePageLayout (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdatePageLayout ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='updatePageLayout' and count(parameter)=0]"
		[Register ("updatePageLayout", "()V", "GetUpdatePageLayoutHandler")]
		public virtual unsafe void UpdatePageLayout ()
		{
			const string __id = "updatePageLayout.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy-cache pattern as the other handlers, here for the parameterless
		/// waitForRendering.
		/// </summary>
		static Delegate GetWaitForRenderingHandler ()
		{
			if (cb_waitForRendering == null) {
				cb_waitForRendering = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_WaitForRendering);
			}
			return cb_waitForRendering;
		}

		static void n_WaitForRendering (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WaitForRendering ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='waitForRendering' and count(parameter)=0]"
		[Register ("waitForRendering", "()V", "GetWaitForRenderingHandler")]
		public virtual unsafe void WaitForRendering ()
		{
			const string __id = "waitForRendering.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetWaitForRendering_IHandler ()
		{
			if (cb_waitForRendering_I == null) {
				cb_waitForRendering_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_WaitForRendering_I);
			}
			return cb_waitForRendering_I;
		}

		/// <summary>
		/// The int overload of waitForRendering. The raw int from Java is passed on unchanged.
		/// </summary>
		static void n_WaitForRendering_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WaitForRendering (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='waitForRendering' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("waitForRendering", "(I)V", "GetWaitForRendering_IHandler")]
		public virtual unsafe void WaitForRendering (int p0)
		{
			const string __id = "waitForRendering.(I)V";

			// The int is stored in the single slot and passed through unchanged; no range check is
			// made on the C# side.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetWereAnnotsForMousePrepared_IHandler ()
		{
			if (cb_wereAnnotsForMousePrepared_I == null) {
				cb_wereAnnotsForMousePrepared_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_WereAnnotsForMousePrepared_I);
			}
			return cb_wereAnnotsForMousePrepared_I;
		}

		/// <summary>
		/// Returns the managed override's bool to Java as the Z return of (I)Z.
		/// </summary>
		static bool n_WereAnnotsForMousePrepared_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WereAnnotsForMousePrepared (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='wereAnnotsForMousePrepared' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("wereAnnotsForMousePrepared", "(I)Z", "GetWereAnnotsForMousePrepared_IHandler")]
		public virtual unsafe bool WereAnnotsForMousePrepared (int p0)
		{
			const string __id = "wereAnnotsForMousePrepared.(I)Z";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualBooleanMethod gives a C# bool, so this result needs no handle to
			// release, unlike Undo's string.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		static Delegate GetWereWordsPrepared_IHandler ()
		{
			if (cb_wereWordsPrepared_I == null) {
				cb_wereWordsPrepared_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_WereWordsPrepared_I);
			}
			return cb_wereWordsPrepared_I;
		}

		static bool n_WereWordsPrepared_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WereWordsPrepared (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='wereWordsPrepared' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("wereWordsPrepared", "(I)Z", "GetWereWordsPrepared_IHandler")]
		public virtual unsafe bool WereWordsPrepared (int p0)
		{
			const string __id = "wereWordsPrepared.(I)Z";

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Same shape as WereAnnotsForMousePrepared: one int in, the Java boolean result
			// returned directly.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='turnPageInNonContinuousMode' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("turnPageInNonContinuousMode", "(IZ)Z", "GetTurnPageInNonContinuousMode_IZHandler")]
		public virtual unsafe bool TurnPageInNonContinuousMode (int p0, bool p1)
		{
			const string __id = "turnPageInNonContinuousMode.(IZ)Z";

			// Slot 0 is the int and slot 1 is the boolean, matching the (IZ) order in __id.
			// Swapping them would mismatch the JNI signature.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// The first handler added creates an IDocumentDownloadListenerImplementor and registers it
		/// through AddDocumentDownloadListener. Later handlers are only appended to that same
		/// implementor's Handler.
		/// </summary>
		public event EventHandler<DocumentDownloadedEventArgs> DocumentDownloaded {
			add {
				// AddEventHandler reads weak_implementor_AddDocumentDownloadListener. If it holds
				// no live implementor, the factory makes a new one, the add method registers it
				// with Java, and the field is updated; the lambda then adds value to Handler.
				global::Java.Interop.EventHelper.AddEventHandler<IDocumentDownloadListener, IDocumentDownloadListenerImplementor> (
						ref weak_implementor_AddDocumentDownloadListener,
						__CreateIDocumentDownloadListenerImplementor,
						AddDocumentDownloadListener,
						__h => __h.Handler += value);
			}
			remove {
				// RemoveEventHandler detaches value first. If __IsEmpty then reports the
				// implementor has no handlers left, the remove lambda unregisters it from Java and
				// the weak field is cleared.
				global::Java.Interop.EventHelper.RemoveEventHandler<IDocumentDownloadListener, IDocumentDownloadListenerImplementor> (
						ref weak_implementor_AddDocumentDownloadListener,
						IDocumentDownloadListenerImplementor.__IsEmpty,
						__v => RemoveDocumentDownloadListener (__v),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory handed to AddEventHandler. Passing this lets the implementor raise events with
		/// this view as the sender.
		/// </summary>
		IDocumentDownloadListenerImplementor __CreateIDocumentDownloadListenerImplementor ()
		{
			return new IDocumentDownloadListenerImplementor (this);
		}

		/// <summary>
		/// Uses the plain EventHandler type, so subscribers receive no custom event data.
		/// Registration follows the add/remove listener pair, like DocumentDownloaded.
		/// </summary>
		public event EventHandler DocumentLoad {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<IDocumentLoadListener, IDocumentLoadListenerImplementor> (
						ref weak_implementor_AddDocumentLoadListener,
						__CreateIDocumentLoadListenerImplementor,
						AddDocumentLoadListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<IDocumentLoadListener, IDocumentLoadListenerImplementor> (
						ref weak_implementor_AddDocumentLoadListener,
						IDocumentLoadListenerImplementor.__IsEmpty,
						__v => RemoveDocumentLoadListener (__v),
						__h => __h.Handler -= value);
			}
		}

		IDocumentLoadListenerImplementor __CreateIDocumentLoadListenerImplementor ()
		{
			return new IDocumentLoadListenerImplementor (this);
		}

		public event EventHandler CanvasSizeChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<IOnCanvasSizeChangeListener, IOnCanvasSizeChangeListenerImplementor> (
						ref weak_implementor_AddOnCanvasSizeChangeListener,
						__CreateIOnCanvasSizeChangeListenerImplementor,
						AddOnCanvasSizeChangeListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<IOnCanvasSizeChangeListener, IOnCanvasSizeChangeListenerImplementor> (
						ref weak_implementor_AddOnCanvasSizeChangeListener,
						IOnCanvasSizeChangeListenerImplementor.__IsEmpty,
						__v => RemoveOnCanvasSizeChangeListener (__v),
						__h => __h.Handler -= value);
			}
		}

		IOnCanvasSizeChangeListenerImplementor __CreateIOnCanvasSizeChangeListenerImplementor ()
		{
			return new IOnCanvasSizeChangeListenerImplementor (this);
		}

		/// <summary>
		/// Subscribers receive PageNumberChangedEventArgs. The Java page-change listener is
		/// registered only while at least one handler is attached.
		/// </summary>
		public event EventHandler<PageNumberChangedEventArgs> PageNumberChanged {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<IPageChangeListener, IPageChangeListenerImplementor> (
						ref weak_implementor_AddPageChangeListener,
						__CreateIPageChangeListenerImplementor,
						AddPageChangeListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<IPageChangeListener, IPageChangeListenerImplementor> (
						ref weak_implementor_AddPageChangeListener,
						IPageChangeListenerImplementor.__IsEmpty,
						__v => RemovePageChangeListener (__v),
						__h => __h.Handler -= value);
			}
		}

		IPageChangeListenerImplementor __CreateIPageChangeListenerImplementor ()
		{
			return new IPageChangeListenerImplementor (this);
		}

		public event EventHandler<ThumbAsyncEventArgs> ThumbAsync {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<IThumbAsyncListener, IThumbAsyncListenerImplementor> (
						ref weak_implementor_AddThumbAsyncListener,
						__CreateIThumbAsyncListenerImplementor,
						AddThumbAsyncListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<IThumbAsyncListener, IThumbAsyncListenerImplementor> (
						ref weak_implementor_AddThumbAsyncListener,
						IThumbAsyncListenerImplementor.__IsEmpty,
						__v => RemoveThumbAsyncListener (__v),
						__h => __h.Handler -= value);
			}
		}

		IThumbAsyncListenerImplementor __CreateIThumbAsyncListenerImplementor ()
		{
			return new IThumbAsyncListenerImplementor (this);
		}

		public event EventHandler<UniversalDocumentConversionEventArgs> UniversalDocumentConversion {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<IUniversalDocumentConversionListener, IUniversalDocumentConversionListenerImplementor> (
						ref weak_implementor_AddUniversalDocumentConversionListener,
						__CreateIUniversalDocumentConversionListenerImplementor,
						AddUniversalDocumentConversionListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<IUniversalDocumentConversionListener, IUniversalDocumentConversionListenerImplementor> (
						ref weak_implementor_AddUniversalDocumentConversionListener,
						IUniversalDocumentConversionListenerImplementor.__IsEmpty,
						__v => RemoveUniversalDocumentConversionListener (__v),
						__h => __h.Handler -= value);
			}
		}

		IUniversalDocumentConversionListenerImplementor __CreateIUniversalDocumentConversionListenerImplementor ()
		{
			return new IUniversalDocumentConversionListenerImplementor (this);
		}

		/// <summary>
		/// Backed by a Java setter instead of an add/remove pair, so the same setter both registers
		/// the implementor and, on removal, clears it.
		/// </summary>
		public event EventHandler<ActionCompletedEventArgs> ActionCompleted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<IActionCompletedListener, IActionCompletedListenerImplementor> (
						ref weak_implementor_SetActionCompletedListener,
						__CreateIActionCompletedListenerImplementor,
						SetActionCompletedListener,
						__h => __h.Handler += value);
			}
			remove {
				// No remove method is used here: unregistering calls
				// SetActionCompletedListener(null) once the implementor is empty, and the
				// implementor argument __v is ignored.
				global::Java.Interop.EventHelper.RemoveEventHandler<IActionCompletedListener, IActionCompletedListenerImplementor> (
						ref weak_implementor_SetActionCompletedListener,
						IActionCompletedListenerImplementor.__IsEmpty,
						__v => SetActionCompletedListener (null),
						__h => __h.Handler -= value);
			}
		}

		IActionCompletedListenerImplementor __CreateIActionCompletedListenerImplementor ()
		{
			return new IActionCompletedListenerImplementor (this);
		}

		/// <summary>
		/// Like ActionCompleted, this event uses the single-slot setter, so removing the last
		/// handler passes null to SetErrorReportListener.
		/// </summary>
		public event EventHandler<ErrorReportEventArgs> ErrorReport {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<IErrorReportListener, IErrorReportListenerImplementor> (
						ref weak_implementor_SetErrorReportListener,
						__CreateIErrorReportListenerImplementor,
						SetErrorReportListener,
						__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<IErrorReportListener, IErrorReportListenerImplementor> (
						ref weak_implementor_SetErrorReportListener,
						IErrorReportListenerImplementor.__IsEmpty,
						__v => SetErrorReportListener (null),
						__h => __h.Handler -= value);
			}
		}

		IErrorReportListenerImplementor __CreateIErrorReportListenerImplementor ()
		{
			return new IErrorReportListenerImplementor (this);
		}

		/// <summary>
		/// RenderingFinished and RenderingStarted share weak_implementor_SetRenderingListener and
		/// one implementor. A handler on either event keeps the one Java rendering listener
		/// registered.
		/// </summary>
		public event EventHandler RenderingFinished {
			add {
				// Only OnRenderingFinishedHandler changes here. A RenderingStarted subscription
				// made earlier already created the implementor, and it is reused.
				global::Java.Interop.EventHelper.AddEventHandler<IRenderingListener, IRenderingListenerImplementor> (
						ref weak_implementor_SetRenderingListener,
						__CreateIRenderingListenerImplementor,
						SetRenderingListener,
						__h => __h.OnRenderingFinishedHandler += value);
			}
			remove {
				// SetRenderingListener(null) is reached only when __IsEmpty reports the shared
				// implementor empty. Removing a Finished handler while Started handlers remain
				// does not clear the Java listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<IRenderingListener, IRenderingListenerImplementor> (
						ref weak_implementor_SetRenderingListener,
						IRenderingListenerImplementor.__IsEmpty,
						__v => SetRenderingListener (null),
						__h => __h.OnRenderingFinishedHandler -= value);
			}
		}

		/// <summary>
		/// Shares the factory, weak field and setter with RenderingFinished. Only the handler field
		/// differs: OnRenderingStartedHandler.
		/// </summary>
		public event EventHandler RenderingStarted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<IRenderingListener, IRenderingListenerImplementor> (
						ref weak_implementor_SetRenderingListener,
						__CreateIRenderingListenerImplementor,
						SetRenderingListener,
						__h => __h.OnRenderingStartedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<IRenderingListener, IRenderingListenerImplementor> (
						ref weak_implementor_SetRenderingListener,
						IRenderingListenerImplementor.__IsEmpty,
						__v => SetRenderingListener (null),
						__h => __h.OnRenderingStartedHandler -= value);
			}
		}

		/// <summary>
		/// One factory serves both rendering events, since they share a single implementor instance
		/// tied to this view.
		/// </summary>
		IRenderingListenerImplementor __CreateIRenderingListenerImplementor ()
		{
			return new IRenderingListenerImplementor (this);
		}
	}
}
