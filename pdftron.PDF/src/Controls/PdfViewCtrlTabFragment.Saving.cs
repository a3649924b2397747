/*
 * Exposes a set of Java methods of the PDF tab fragment to C#: text query submit, redo, page count
 * refresh, listener removal, zoom reset, resume, several save variants, printing and a few
 * setters. Most Java methods get three parts that work together. A virtual managed method forwards
 * C# calls to Java by name and JNI signature. A static n_ callback is what Java calls when a C#
 * subclass overrides that method, and a Get…Handler builds and caches the delegate for that
 * callback in a shared static cb_ field on first use. Arguments are packed into stack-allocated
 * JniArgumentValue slots in signature order, and object arguments are kept alive until the Java
 * call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls {

	public partial class PdfViewCtrlTabFragment : global::AndroidX.Fragment.App.Fragment, global::ixratra.PDF.PDFViewCtrl.IDocumentDownloadListener, global::ixratra.PDF.PDFViewCtrl.IDocumentLoadListener, global::ixratra.PDF.PDFViewCtrl.IPageChangeListener, global::ixratra.PDF.PDFViewCtrl.IRenderingListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener, global::NativeReflowControl.IOnReflowTapListener, global::NativeThumbnailSlider.IOnThumbnailSliderTrackingListener, global::UndoRedoPopupWindow.IOnUndoRedoListener, global::pdftron.PDF.Tools.ToolManager.IAdvancedAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IToolChangedListener {

		/// <summary>
		/// Java calls this when a C# subclass overrides queryTextSubmit. It finds the managed peer
		/// for the Java this, turns the Java string handle into a managed string, and calls the
		/// virtual method, so the override runs.
		/// </summary>
		static void n_QueryTextSubmit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves the handle owned by the current JNI call frame. The lookup only
			// reads it and must not delete a reference it does not own.
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is typed nullable so that a Java null string can reach the managed
			// method.
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.QueryTextSubmit (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='queryTextSubmit' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("queryTextSubmit", "(Ljava/lang/String;)V", "GetQueryTextSubmit_Ljava_lang_String_Handler")]
		public virtual unsafe void QueryTextSubmit (string? p0)
		{
			// The id is the Java method name joined to its JNI signature. "(Ljava/lang/String;)V"
			// means one String argument and a void return. _members resolves the Java method from
			// this text, so it must match the Register attribute exactly.
			const string __id = "queryTextSubmit.(Ljava/lang/String;)V";

			// Builds a new Java string holding p0 and returns a JNI local reference to it. Nothing
			// frees that reference automatically, so the finally block below releases it.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				// stackalloc makes one argument slot on the stack that lives only for this call,
				// with no heap allocation. The slot count must equal the number of parameters in
				// the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// For a plain instance this makes a normal virtual Java call. For an instance of a
				// C# subclass, Java.Interop instead makes a non-virtual call into the Java class's
				// own method. That keeps a base call from an override from looping back through
				// the n_ callback into the same override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java call throws, so every call releases its string reference
				// and repeated calls do not fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback for the argument-free redo(). It carries only the environment and this handles,
		/// which is why its delegate type is Action&lt;IntPtr, IntPtr&gt;.
		/// </summary>
		static void n_Redo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Redo ();
		}
		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and keeps it in cb_redo, so the same delegate is returned every
		/// time the method is bound. JNINativeWrapper wraps n_Redo so that a managed exception is
		/// handed to the Android runtime instead of unwinding through Java frames.
		/// </summary>
		static Delegate GetRedoHandler ()
		{
			if (cb_redo == null)
				cb_redo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Redo);
			return cb_redo;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='redo' and count(parameter)=0]"
		[Register ("redo", "()V", "GetRedoHandler")]
		protected virtual unsafe void Redo ()
		{
			// "()V" means no parameters and no return value, so no argument array is needed below.
			const string __id = "redo.()V";

			// null stands for the empty argument list that matches the "()V" signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// A JNI boolean arrives here already as a C# bool, so only the this handle needs to be
		/// turned into an object.
		/// </summary>
		static void n_Redo_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Redo (p0);
		}
		#pragma warning disable 0169
		/// <summary>
		/// "(Z)V" is a separate Java overload of redo, so it needs its own cache field and its own
		/// handler name. Sharing cb_redo would bind the wrong delegate shape.
		/// </summary>
		static Delegate GetRedo_ZHandler ()
		{
			if (cb_redo_Z == null)
				cb_redo_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Redo_Z);
			return cb_redo_Z;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='redo' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("redo", "(Z)V", "GetRedo_ZHandler")]
		protected virtual unsafe void Redo (bool p0)
		{
			// The Z in "(Z)V" is JNI's code for boolean. Calling Redo(true) sends one boolean slot
			// to the one-argument Java redo, not to the "()V" overload.
			const string __id = "redo.(Z)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is stored in the slot by value, so unlike object arguments there is no
			// handle to keep alive or release.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for refreshPageCount. It takes no arguments beyond the environment and this
		/// handles and forwards straight to the virtual method.
		/// </summary>
		static void n_RefreshPageCount (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RefreshPageCount ();
		}
		#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on the first request and reused on later ones through
		/// cb_refreshPageCount.
		/// </summary>
		static Delegate GetRefreshPageCountHandler ()
		{
			if (cb_refreshPageCount == null)
				cb_refreshPageCount = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RefreshPageCount);
			return cb_refreshPageCount;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='refreshPageCount' and count(parameter)=0]"
		[Register ("refreshPageCount", "()V", "GetRefreshPageCountHandler")]
		public virtual unsafe void RefreshPageCount ()
		{
			// "()V": no parameters, void return. The id must match the Register attribute above.
			const string __id = "refreshPageCount.()V";

			// Nothing is returned, so the void invoke is used and no result handle is produced.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Java passes the listener as an object handle. It is turned into its managed interface
		/// wrapper before the virtual method is called.
		/// </summary>
		static void n_RemoveAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject returns the managed peer already tied to this handle, or makes a wrapper
			// for it, typed as the listener interface.
			global::NativeAnnotationToolbar.IAnnotationToolbarListener? p0 = global::Java.Lang.Object.GetObject<global::NativeAnnotationToolbar.IAnnotationToolbarListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAnnotationToolbarListener (p0);
		}
		#pragma warning disable 0169
		/// <summary>
		/// The three IntPtr parameters of the delegate are the environment, this and the listener
		/// handle, in that order.
		/// </summary>
		static Delegate GetRemoveAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_Handler ()
		{
			if (cb_removeAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_ == null)
				cb_removeAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_);
			return cb_removeAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='removeAnnotationToolbarListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.AnnotationToolbar.AnnotationToolbarListener']]"
		[Register ("removeAnnotationToolbarListener", "(Lcom/pdftron/pdf/controls/AnnotationToolbar$AnnotationToolbarListener;)V", "GetRemoveAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_Handler")]
		public virtual unsafe void RemoveAnnotationToolbarListener (global::NativeAnnotationToolbar.IAnnotationToolbarListener? p0)
		{
			// The $ in the signature marks AnnotationToolbar's nested AnnotationToolbarListener
			// type on the Java side. The managed side names the same type
			// NativeAnnotationToolbar.IAnnotationToolbarListener.
			const string __id = "removeAnnotationToolbarListener.(Lcom/pdftron/pdf/controls/AnnotationToolbar$AnnotationToolbarListener;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener becomes IntPtr.Zero, which Java receives as null. Any other listener
			// is cast to Java.Lang.Object to read its handle, so an implementation that does not
			// derive from Java.Lang.Object makes this cast throw InvalidCastException.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Only the raw handle went to Java. KeepAlive stops the managed wrapper from being
			// collected, and its handle released, before the Java call has finished.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Callback for removeFromRecentList, with no arguments to convert.
		/// </summary>
		static void n_RemoveFromRecentList (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveFromRecentList ();
		}
		#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate in cb_removeFromRecentList so repeated binding does not build new
		/// wrappers.
		/// </summary>
		static Delegate GetRemoveFromRecentListHandler ()
		{
			if (cb_removeFromRecentList == null)
				cb_removeFromRecentList = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveFromRecentList);
			return cb_removeFromRecentList;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='removeFromRecentList' and count(parameter)=0]"
		[Register ("removeFromRecentList", "()V", "GetRemoveFromRecentListHandler")]
		public virtual unsafe void RemoveFromRecentList ()
		{
			// "()V": no parameters, void return.
			const string __id = "removeFromRecentList.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Turns the incoming handle into the ToolManager quick-menu listener interface before
		/// dispatching, the same way the annotation toolbar callback does.
		/// </summary>
		static void n_RemoveQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener? p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveQuickMenuListener (p0);
		}
		#pragma warning disable 0169
		/// <summary>
		/// The delegate shape Action&lt;IntPtr, IntPtr, IntPtr&gt; matches
		/// n_RemoveQuickMenuListener's environment, this and listener handles.
		/// </summary>
		static Delegate GetRemoveQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_Handler ()
		{
			if (cb_removeQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_ == null)
				cb_removeQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_);
			return cb_removeQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='removeQuickMenuListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.ToolManager.QuickMenuListener']]"
		[Register ("removeQuickMenuListener", "(Lcom/pdftron/pdf/tools/ToolManager$QuickMenuListener;)V", "GetRemoveQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_Handler")]
		public virtual unsafe void RemoveQuickMenuListener (global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener? p0)
		{
			// ToolManager$QuickMenuListener in the signature is the Java nested interface that
			// ToolManager.IQuickMenuListener wraps.
			const string __id = "removeQuickMenuListener.(Lcom/pdftron/pdf/tools/ToolManager$QuickMenuListener;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null maps to IntPtr.Zero. Any non-null listener must be a Java.Lang.Object subclass
			// for the cast to succeed.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Holds the listener wrapper alive until after Java has used its handle.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Callback for resetFullTextResults. Only the this handle needs converting.
		/// </summary>
		static void n_ResetFullTextResults (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetFullTextResults ();
		}
		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for n_ResetFullTextResults.
		/// </summary>
		static Delegate GetResetFullTextResultsHandler ()
		{
			if (cb_resetFullTextResults == null)
				cb_resetFullTextResults = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetFullTextResults);
			return cb_resetFullTextResults;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='resetFullTextResults' and count(parameter)=0]"
		[Register ("resetFullTextResults", "()V", "GetResetFullTextResultsHandler")]
		public virtual unsafe void ResetFullTextResults ()
		{
			// "()V": no parameters, void return.
			const string __id = "resetFullTextResults.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback for the protected resetHidePageNumberIndicatorTimer. Java reaches it only
		/// through a C# subclass override.
		/// </summary>
		static void n_ResetHidePageNumberIndicatorTimer (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetHidePageNumberIndicatorTimer ();
		}
		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and reuses it afterwards.
		/// </summary>
		static Delegate GetResetHidePageNumberIndicatorTimerHandler ()
		{
			if (cb_resetHidePageNumberIndicatorTimer == null)
				cb_resetHidePageNumberIndicatorTimer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetHidePageNumberIndicatorTimer);
			return cb_resetHidePageNumberIndicatorTimer;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='resetHidePageNumberIndicatorTimer' and count(parameter)=0]"
		[Register ("resetHidePageNumberIndicatorTimer", "()V", "GetResetHidePageNumberIndicatorTimerHandler")]
		protected virtual unsafe void ResetHidePageNumberIndicatorTimer ()
		{
			// The managed method is protected to match the Java method's access. The JNI id is
			// still the plain name plus "()V".
			const string __id = "resetHidePageNumberIndicatorTimer.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Turns the PointF handle into an Android.Graphics.PointF wrapper. A null Java argument
		/// arrives as a null reference.
		/// </summary>
		static void n_ResetZoom_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResetZoom (p0);
		}
		#pragma warning disable 0169
		/// <summary>
		/// Delegate with three handles: environment, this and the point.
		/// </summary>
		static Delegate GetResetZoom_Landroid_graphics_PointF_Handler ()
		{
			if (cb_resetZoom_Landroid_graphics_PointF_ == null)
				cb_resetZoom_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ResetZoom_Landroid_graphics_PointF_);
			return cb_resetZoom_Landroid_graphics_PointF_;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='resetZoom' and count(parameter)=1 and parameter[1][@type='android.graphics.PointF']]"
		[Register ("resetZoom", "(Landroid/graphics/PointF;)V", "GetResetZoom_Landroid_graphics_PointF_Handler")]
		protected virtual unsafe void ResetZoom (global::Android.Graphics.PointF? p0)
		{
			// "(Landroid/graphics/PointF;)V": one android.graphics.PointF argument, void return.
			const string __id = "resetZoom.(Landroid/graphics/PointF;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null point is sent as IntPtr.Zero. Otherwise the point's own JNI handle is passed,
			// not a copy of its x and y values.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the PointF wrapper reachable until the call that uses its handle has returned.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// The boolean for resumeFragment arrives directly as a C# bool.
		/// </summary>
		static void n_ResumeFragment_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResumeFragment (p0);
		}
		#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the "(Z)V" resumeFragment callback in cb_resumeFragment_Z.
		/// </summary>
		static Delegate GetResumeFragment_ZHandler ()
		{
			if (cb_resumeFragment_Z == null)
				cb_resumeFragment_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ResumeFragment_Z);
			return cb_resumeFragment_Z;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='resumeFragment' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("resumeFragment", "(Z)V", "GetResumeFragment_ZHandler")]
		protected virtual unsafe void ResumeFragment (bool p0)
		{
			// "(Z)V": one boolean parameter, void return.
			const string __id = "resumeFragment.(Z)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Slot 0 holds the single boolean, matching the one Z in the signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for the three-boolean save. The flags keep their Java order p0, p1, p2 when
		/// passed to the virtual method.
		/// </summary>
		static void n_Save_ZZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1, bool p2)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1, p2);
		}
		#pragma warning disable 0169
		/// <summary>
		/// The delegate type lists three bools after the two handles, matching n_Save_ZZZ exactly.
		/// A mismatch would break the call from Java.
		/// </summary>
		static Delegate GetSave_ZZZHandler ()
		{
			if (cb_save_ZZZ == null)
				cb_save_ZZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool, bool>) n_Save_ZZZ);
			return cb_save_ZZZ;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='save' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[Register ("save", "(ZZZ)V", "GetSave_ZZZHandler")]
		public virtual unsafe void Save (bool p0, bool p1, bool p2)
		{
			// "(ZZZ)V" means three booleans and a void return. It is a different Java overload
			// from the four-boolean save below.
			const string __id = "save.(ZZZ)V";

			// Three slots, one for each Z in the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// Save(true, false, true) fills slots 0, 1 and 2 with true, false and true. Java reads
			// them by position, so the order must stay the same as the parameters.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for the four-boolean save overload, bound separately from the three-boolean
		/// one.
		/// </summary>
		static void n_Save_ZZZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1, bool p2, bool p3)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1, p2, p3);
		}
		#pragma warning disable 0169
		/// <summary>
		/// The separate cache field cb_save_ZZZZ keeps this overload's delegate apart from
		/// cb_save_ZZZ.
		/// </summary>
		static Delegate GetSave_ZZZZHandler ()
		{
			if (cb_save_ZZZZ == null)
				cb_save_ZZZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool, bool, bool>) n_Save_ZZZZ);
			return cb_save_ZZZZ;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='save' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[Register ("save", "(ZZZZ)V", "GetSave_ZZZZHandler")]
		public virtual unsafe void Save (bool p0, bool p1, bool p2, bool p3)
		{
			// "(ZZZZ)V": four booleans, void return. The id chooses this overload over "(ZZZ)V".
			const string __id = "save.(ZZZZ)V";

			// Four slots, filled in order p0 to p3 below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// This callback returns a value: the managed result is turned back into a JNI local handle
		/// that Java receives as the return value.
		/// </summary>
		static IntPtr n_SaveCurrentPdfViewCtrlState (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a fresh local reference for the returned object, so Java gets
			// a reference it can use after the managed wrapper goes away.
			return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SaveCurrentPdfViewCtrlState ());
		}
		#pragma warning disable 0169
		/// <summary>
		/// Func rather than Action, because n_SaveCurrentPdfViewCtrlState returns an IntPtr.
		/// </summary>
		static Delegate GetSaveCurrentPdfViewCtrlStateHandler ()
		{
			if (cb_saveCurrentPdfViewCtrlState == null)
				cb_saveCurrentPdfViewCtrlState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SaveCurrentPdfViewCtrlState);
			return cb_saveCurrentPdfViewCtrlState;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='saveCurrentPdfViewCtrlState' and count(parameter)=0]"
		[Register ("saveCurrentPdfViewCtrlState", "()Lcom/pdftron/pdf/model/PdfViewCtrlTabInfo;", "GetSaveCurrentPdfViewCtrlStateHandler")]
		protected virtual unsafe global::pdftron.PDF.Model.PdfViewCtrlTabInfo? SaveCurrentPdfViewCtrlState ()
		{
			// The part after ")" in the signature is the return type, a
			// com.pdftron.pdf.model.PdfViewCtrlTabInfo object.
			const string __id = "saveCurrentPdfViewCtrlState.()Lcom/pdftron/pdf/model/PdfViewCtrlTabInfo;";

			// The object invoke returns a JniObjectReference that holds a local reference to the
			// Java result.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef gives that local reference to the wrapper, which then releases it,
			// so it is not freed twice or left behind. A null Java result gives back null.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.PdfViewCtrlTabInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback for saveExternalFile. Both booleans pass through unchanged.
		/// </summary>
		static void n_SaveExternalFile_ZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveExternalFile (p0, p1);
		}
		#pragma warning disable 0169
		/// <summary>
		/// Delegate with two bools after the handles, cached in cb_saveExternalFile_ZZ.
		/// </summary>
		static Delegate GetSaveExternalFile_ZZHandler ()
		{
			if (cb_saveExternalFile_ZZ == null)
				cb_saveExternalFile_ZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool>) n_SaveExternalFile_ZZ);
			return cb_saveExternalFile_ZZ;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='saveExternalFile' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[Register ("saveExternalFile", "(ZZ)V", "GetSaveExternalFile_ZZHandler")]
		public virtual unsafe void SaveExternalFile (bool p0, bool p1)
		{
			// "(ZZ)V": two booleans, void return.
			const string __id = "saveExternalFile.(ZZ)V";

			// Two slots, in the order p0 then p1.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for the protected saveHelper. Its four booleans keep their positions.
		/// </summary>
		static void n_SaveHelper_ZZZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1, bool p2, bool p3)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveHelper (p0, p1, p2, p3);
		}
		#pragma warning disable 0169
		/// <summary>
		/// Caches the four-bool delegate in cb_saveHelper_ZZZZ.
		/// </summary>
		static Delegate GetSaveHelper_ZZZZHandler ()
		{
			if (cb_saveHelper_ZZZZ == null)
				cb_saveHelper_ZZZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool, bool, bool>) n_SaveHelper_ZZZZ);
			return cb_saveHelper_ZZZZ;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='saveHelper' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[Register ("saveHelper", "(ZZZZ)V", "GetSaveHelper_ZZZZHandler")]
		protected virtual unsafe void SaveHelper (bool p0, bool p1, bool p2, bool p3)
		{
			// "(ZZZZ)V": four booleans, void return. The method is protected in Java, so the
			// managed method is protected too.
			const string __id = "saveHelper.(ZZZZ)V";

			// The slot count of 4 matches the four Z codes. Each flag goes into the slot of its
			// parameter position.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for saveLocalFile, with the same two-boolean shape as saveExternalFile but
		/// bound under its own name.
		/// </summary>
		static void n_SaveLocalFile_ZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveLocalFile (p0, p1);
		}
		#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_SaveLocalFile_ZZ in cb_saveLocalFile_ZZ.
		/// </summary>
		static Delegate GetSaveLocalFile_ZZHandler ()
		{
			if (cb_saveLocalFile_ZZ == null)
				cb_saveLocalFile_ZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool>) n_SaveLocalFile_ZZ);
			return cb_saveLocalFile_ZZ;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='saveLocalFile' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[Register ("saveLocalFile", "(ZZ)V", "GetSaveLocalFile_ZZHandler")]
		public virtual unsafe void SaveLocalFile (bool p0, bool p1)
		{
			// "(ZZ)V": two booleans, void return. The name in the id, not the signature, tells
			// this method apart from saveExternalFile.
			const string __id = "saveLocalFile.(ZZ)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for sentToPrinterDialog. The spelling must match the Java method name exactly
		/// for binding to work.
		/// </summary>
		static void n_SentToPrinterDialog (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SentToPrinterDialog ();
		}
		#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for n_SentToPrinterDialog.
		/// </summary>
		static Delegate GetSentToPrinterDialogHandler ()
		{
			if (cb_sentToPrinterDialog == null)
				cb_sentToPrinterDialog = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SentToPrinterDialog);
			return cb_sentToPrinterDialog;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='sentToPrinterDialog' and count(parameter)=0]"
		[Register ("sentToPrinterDialog", "()V", "GetSentToPrinterDialogHandler")]
		protected virtual unsafe void SentToPrinterDialog ()
		{
			// "()V": no parameters, void return.
			const string __id = "sentToPrinterDialog.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback for setCanAddToTabInfo with one boolean.
		/// </summary>
		static void n_SetCanAddToTabInfo_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCanAddToTabInfo (p0);
		}
		#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate in cb_setCanAddToTabInfo_Z.
		/// </summary>
		static Delegate GetSetCanAddToTabInfo_ZHandler ()
		{
			if (cb_setCanAddToTabInfo_Z == null)
				cb_setCanAddToTabInfo_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCanAddToTabInfo_Z);
			return cb_setCanAddToTabInfo_Z;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='setCanAddToTabInfo' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setCanAddToTabInfo", "(Z)V", "GetSetCanAddToTabInfo_ZHandler")]
		public virtual unsafe void SetCanAddToTabInfo (bool p0)
		{
			// "(Z)V": one boolean, void return.
			const string __id = "setCanAddToTabInfo.(Z)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback for setColorModeChanged, which takes no arguments.
		/// </summary>
		static void n_SetColorModeChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetColorModeChanged ();
		}
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetSetColorModeChangedHandler ()
		{
			if (cb_setColorModeChanged == null)
				cb_setColorModeChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetColorModeChanged);
			return cb_setColorModeChanged;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='setColorModeChanged' and count(parameter)=0]"
		[Register ("setColorModeChanged", "()V", "GetSetColorModeChangedHandler")]
		public virtual unsafe void SetColorModeChanged ()
		{
			// "()V": no parameters, void return.
			const string __id = "setColorModeChanged.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// The int and bool arrive as C# int and bool, in that order, matching "(IZ)V".
		/// </summary>
		static void n_SetCurrentPageHelper_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCurrentPageHelper (p0, p1);
		}
		#pragma warning disable 0169
		/// <summary>
		/// The delegate type lists int then bool after the handles. Swapping them would no longer
		/// match the native callback.
		/// </summary>
		static Delegate GetSetCurrentPageHelper_IZHandler ()
		{
			if (cb_setCurrentPageHelper_IZ == null)
				cb_setCurrentPageHelper_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_SetCurrentPageHelper_IZ);
			return cb_setCurrentPageHelper_IZ;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='setCurrentPageHelper' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("setCurrentPageHelper", "(IZ)V", "GetSetCurrentPageHelper_IZHandler")]
		public virtual unsafe void SetCurrentPageHelper (int p0, bool p1)
		{
			const string __id = "setCurrentPageHelper.(IZ)V";

			// SetCurrentPageHelper(5, true) puts 5 in slot 0 and true in slot 1, the order Java
			// reads them in.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='setDebug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDebug", "(Z)V", "")]
		public static unsafe void SetDebug (bool p0)
		{
			// A static Java method has no n_ callback or handler. The empty connector in Register
			// means a C# subclass cannot override it. The id still pairs the name with "(Z)V".
			var __id = "setDebug.(Z)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The static invoke needs no instance, so the call goes to the class itself rather
			// than to this.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Callback for setHasWarnedAboutCanNotEditDuringConversion. It takes no arguments.
		/// </summary>
		static void n_SetHasWarnedAboutCanNotEditDuringConversion (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHasWarnedAboutCanNotEditDuringConversion ();
		}
		#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the long-named callback on first use.
		/// </summary>
		static Delegate GetSetHasWarnedAboutCanNotEditDuringConversionHandler ()
		{
			if (cb_setHasWarnedAboutCanNotEditDuringConversion == null)
				cb_setHasWarnedAboutCanNotEditDuringConversion = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetHasWarnedAboutCanNotEditDuringConversion);
			return cb_setHasWarnedAboutCanNotEditDuringConversion;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='setHasWarnedAboutCanNotEditDuringConversion' and count(parameter)=0]"
		[Register ("setHasWarnedAboutCanNotEditDuringConversion", "()V", "GetSetHasWarnedAboutCanNotEditDuringConversionHandler")]
		public virtual unsafe void SetHasWarnedAboutCanNotEditDuringConversion ()
		{
			// "()V": no parameters, void return.
			const string __id = "setHasWarnedAboutCanNotEditDuringConversion.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback for setSavedAndClosedShown. Only the this handle is converted before the
		/// virtual method is called.
		/// </summary>
		static void n_SetSavedAndClosedShown (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSavedAndClosedShown ();
		}
		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and returns the cached copy from cb_setSavedAndClosedShown
		/// afterwards.
		/// </summary>
		static Delegate GetSetSavedAndClosedShownHandler ()
		{
			if (cb_setSavedAndClosedShown == null)
				cb_setSavedAndClosedShown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetSavedAndClosedShown);
			return cb_setSavedAndClosedShown;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='setSavedAndClosedShown' and count(parameter)=0]"
		[Register ("setSavedAndClosedShown", "()V", "GetSetSavedAndClosedShownHandler")]
		public virtual unsafe void SetSavedAndClosedShown ()
		{
			// "()V": no parameters, void return. It is passed with a null argument list below.
			const string __id = "setSavedAndClosedShown.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}
}
