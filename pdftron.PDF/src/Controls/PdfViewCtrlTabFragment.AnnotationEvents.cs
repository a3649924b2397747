/*
 * Maps a block of Java methods on the fragment's Java peer to overridable C# methods, in both
 * directions. The Java-to-C# direction runs through a cached handler getter, which builds the
 * delegate once; its static n_ method then finds the managed fragment for the Java object and
 * calls the virtual C# method. The C#-to-Java direction packs arguments into JNI values, calls the
 * Java method through the shared _members table, and releases temporary references in a finally
 * block. Objects go across as JNI handles and ints as plain values. Arrays are copied both ways,
 * and maps become temporary local Java references that each call deletes itself.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;
using Java.Interop;
using pdftron.PDF.Controls;
using ixratra.PDF;
using System.Collections.Generic;
using System;

namespace pdftron.PDF.Controls
{
	public partial class PdfViewCtrlTabFragment : global::AndroidX.Fragment.App.Fragment, global::ixratra.PDF.PDFViewCtrl.IDocumentDownloadListener, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::ixratra.PDF.PDFViewCtrl.IDocumentLoadListener, global::ixratra.PDF.PDFViewCtrl.IPageChangeListener, global::ixratra.PDF.PDFViewCtrl.IRenderingListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener, global::NativeReflowControl.IOnReflowTapListener, global::NativeThumbnailSlider.IOnThumbnailSliderTrackingListener, global::UndoRedoPopupWindow.IOnUndoRedoListener, global::pdftron.PDF.Tools.ToolManager.IAdvancedAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IToolChangedListener
	{
		/// <summary>
		/// The Register attribute ties this method to a Java method name and JNI signature, and
		/// names the handler getter the runtime uses when Java calls an override of that method on
		/// a managed subclass.
		/// </summary>
		[global::Android.Runtime.Register("loadStubPassword", "(Landroid/view/View;)Landroid/view/View;", "GetLoadStubPassword_Landroid_view_View_Handler")]
		protected virtual unsafe global::Android.Views.View LoadStubPassword(global::Android.Views.View p0)
		{
			// The id is the Java method name, a dot, and its JNI signature; _members uses this
			// string as the key for looking up the Java method, so it must match the Register
			// attribute exactly.
			const string __id = "loadStubPassword.(Landroid/view/View;)Landroid/view/View;";
			try {
				// JNI arguments are built in a stack buffer sized to the parameter count, so
				// nothing is left on the heap after the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				// A null view is passed as IntPtr.Zero, which Java sees as null; otherwise the
				// wrapper's existing JNI handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Java.Interop's virtual invoke dispatches virtually for this exact type. For a
				// managed subclass it calls the Java implementation non-virtually, so a base call
				// from a C# override does not loop back into that override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it, so no explicit DeleteLocalRef is needed here; a Java null result
				// comes back as null.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument's managed wrapper reachable until the Java call has finished,
				// so its handle cannot be released while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callback delegate on the first request and stores it in a static
		/// field, so every later registration reuses the same delegate; the Func shape matches a
		/// Java method that takes no arguments and returns an object.
		/// </summary>
		static Delegate GetLoadStubProgressHandler ()
		{
			if (cb_loadStubProgress == null)
				cb_loadStubProgress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LoadStubProgress);
			return cb_loadStubProgress;
		}

		/// <summary>
		/// Entry point Java reaches through the delegate; the first IntPtr is the JNI environment
		/// and the second is the Java object the call came in on.
		/// </summary>
		static IntPtr n_LoadStubProgress (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the incoming handle belongs to the JNI frame of this call; the
			// lookup returns the existing managed peer rather than taking ownership.
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The C# override's View is turned into a fresh local JNI reference for Java to
			// receive as the return value; a null View becomes a Java null.
			return JNIEnv.ToLocalJniHandle (__this.LoadStubProgress ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The empty-parenthesis signature means the Java method has no parameters, so no argument
		/// buffer is allocated for this call.
		/// </summary>
		[global::Android.Runtime.Register("loadStubProgress", "()Landroid/view/View;", "GetLoadStubProgressHandler")]
		protected virtual unsafe global::Android.Views.View LoadStubProgress ()
		{
			const string __id = "loadStubProgress.()Landroid/view/View;";
			try {
				// Passing null for the argument list is how a zero-parameter Java method is
				// called.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached delegate pattern as the other handler getters; the delegate type must
		/// line up with n_LoadStubReflow's parameters and return type or registration fails.
		/// </summary>
		static Delegate GetLoadStubReflowHandler ()
		{
			if (cb_loadStubReflow == null)
				cb_loadStubReflow = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LoadStubReflow);
			return cb_loadStubReflow;
		}

		/// <summary>
		/// Called from Java, it converts the native this pointer back into the managed fragment and
		/// forwards to the virtual LoadStubReflow, so a C# override is what Java ends up running.
		/// </summary>
		static IntPtr n_LoadStubReflow (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Whatever the override returns, including null, is turned into a local JNI handle for
			// Java to receive.
			return JNIEnv.ToLocalJniHandle (__this.LoadStubReflow ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps a parameterless Java method returning a View; the result wrapper owns the returned
		/// local reference.
		/// </summary>
		[global::Android.Runtime.Register("loadStubReflow", "()Landroid/view/View;", "GetLoadStubReflowHandler")]
		protected virtual unsafe global::Android.Views.View LoadStubReflow ()
		{
			const string __id = "loadStubReflow.()Landroid/view/View;";
			try {
				// The Java return value comes back as a JNI object reference and is wrapped as an
				// Android View on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Action with two IntPtr parameters fits a void Java method with no arguments: only the
		/// JNI environment and the receiving object are passed.
		/// </summary>
		static Delegate GetLocalFileWriteAccessCheckHandler ()
		{
			if (cb_localFileWriteAccessCheck == null)
				cb_localFileWriteAccessCheck = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LocalFileWriteAccessCheck);
			return cb_localFileWriteAccessCheck;
		}

		/// <summary>
		/// Has no return value to marshal back; it only resolves the fragment and runs the virtual
		/// method.
		/// </summary>
		static void n_LocalFileWriteAccessCheck (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocalFileWriteAccessCheck ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The "()V" signature means a void Java method with no arguments; this is public, so
		/// callers outside the class hierarchy can trigger it too.
		/// </summary>
		[global::Android.Runtime.Register("localFileWriteAccessCheck", "()V", "GetLocalFileWriteAccessCheckHandler")]
		public virtual unsafe void LocalFileWriteAccessCheck ()
		{
			const string __id = "localFileWriteAccessCheck.()V";
			try {
				// Void calls use the void invoke variant; nothing is returned and no references
				// need cleaning up afterwards.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The third IntPtr in the delegate carries the Page argument's JNI handle.
		/// </summary>
		static Delegate GetOnAddNewPage_Lcom_pdftron_pdf_Page_Handler ()
		{
			if (cb_onAddNewPage_Lcom_pdftron_pdf_Page_ == null)
				cb_onAddNewPage_Lcom_pdftron_pdf_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAddNewPage_Lcom_pdftron_pdf_Page_);
			return cb_onAddNewPage_Lcom_pdftron_pdf_Page_;
		}

		/// <summary>
		/// Java passes the page as a JNI handle that stays owned by the Java caller.
		/// </summary>
		static void n_OnAddNewPage_Lcom_pdftron_pdf_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Page handle is looked up with DoNotTransfer, so the managed wrapper does not
			// delete Java's reference; a zero handle gives a null page.
			global::ixratra.PDF.Page p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAddNewPage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Single-object argument: the page's handle is passed directly, and the wrapper is kept
		/// alive until Java returns.
		/// </summary>
		[global::Android.Runtime.Register("onAddNewPage", "(Lcom/pdftron/pdf/Page;)V", "GetOnAddNewPage_Lcom_pdftron_pdf_Page_Handler")]
		public virtual unsafe void OnAddNewPage (global::ixratra.PDF.Page p0)
		{
			const string __id = "onAddNewPage.(Lcom/pdftron/pdf/Page;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null page is sent as a zero handle, which Java reads as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate receives the page array as one JNI handle, which is turned into a managed
		/// array in n_OnAddNewPages_arrayLcom_pdftron_pdf_Page_.
		/// </summary>
		static Delegate GetOnAddNewPages_arrayLcom_pdftron_pdf_Page_Handler ()
		{
			if (cb_onAddNewPages_arrayLcom_pdftron_pdf_Page_ == null)
				cb_onAddNewPages_arrayLcom_pdftron_pdf_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAddNewPages_arrayLcom_pdftron_pdf_Page_);
			return cb_onAddNewPages_arrayLcom_pdftron_pdf_Page_;
		}

		/// <summary>
		/// Arrays do not share storage across JNI, so this method converts the Java array into a
		/// managed one and writes it back after the call.
		/// </summary>
		static void n_OnAddNewPages_arrayLcom_pdftron_pdf_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed Page array from the Java array handle; element type must
			// be given explicitly because JNI only supplies an untyped handle.
			global::ixratra.PDF.Page[] p0 = (global::ixratra.PDF.Page[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::ixratra.PDF.Page));
			__this.OnAddNewPages (p0);
			// After the override runs, any element it replaced in the managed array is copied back
			// into the Java array so the Java caller sees the change; a null array skips this
			// step.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Array-argument counterpart of OnAddNewPage, calling the Java method with a Java copy of
		/// the managed array.
		/// </summary>
		[global::Android.Runtime.Register("onAddNewPages", "([Lcom/pdftron/pdf/Page;)V", "GetOnAddNewPages_arrayLcom_pdftron_pdf_Page_Handler")]
		public virtual unsafe void OnAddNewPages (global::ixratra.PDF.Page[] p0)
		{
			const string __id = "onAddNewPages.([Lcom/pdftron/pdf/Page;)V";
			// NewArray creates a new Java array holding the managed elements; this local reference
			// belongs to this method and is deleted in the finally block.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// When p0 is null there is no Java array to read back or delete, so the whole
				// cleanup is skipped.
				if (p0 != null) {
					// Copying back first lets the managed caller see any elements Java replaced;
					// this must happen before the local reference is deleted, since the handle is
					// invalid afterwards.
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					// Deleting the local reference stops repeated calls on the same thread from
					// filling the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the argument-less Java callback handled by n_OnAddProgressIndicator.
		/// </summary>
		static Delegate GetOnAddProgressIndicatorHandler ()
		{
			if (cb_onAddProgressIndicator == null)
				cb_onAddProgressIndicator = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAddProgressIndicator);
			return cb_onAddProgressIndicator;
		}

		/// <summary>
		/// Forwards a Java call into the virtual C# method, so a subclass override runs when Java
		/// triggers it.
		/// </summary>
		static void n_OnAddProgressIndicator (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAddProgressIndicator ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void, argument-less Java call; no marshalling or cleanup is needed beyond the invoke
		/// itself.
		/// </summary>
		[global::Android.Runtime.Register("onAddProgressIndicator", "()V", "GetOnAddProgressIndicatorHandler")]
		public virtual unsafe void OnAddProgressIndicator ()
		{
			const string __id = "onAddProgressIndicator.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate only when the static field is still null, then returns the stored
		/// one on each later call.
		/// </summary>
		static Delegate GetOnAllAnnotationsRemovedHandler ()
		{
			if (cb_onAllAnnotationsRemoved == null)
				cb_onAllAnnotationsRemoved = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAllAnnotationsRemoved);
			return cb_onAllAnnotationsRemoved;
		}

		/// <summary>
		/// No arguments beyond the receiving object, so only the fragment itself is resolved before
		/// the call.
		/// </summary>
		static void n_OnAllAnnotationsRemoved (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAllAnnotationsRemoved ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java method of the same name through the shared member table; like the other
		/// wrappers, it does nothing on the C# side except marshalling.
		/// </summary>
		[global::Android.Runtime.Register("onAllAnnotationsRemoved", "()V", "GetOnAllAnnotationsRemovedHandler")]
		public virtual unsafe void OnAllAnnotationsRemoved ()
		{
			const string __id = "onAllAnnotationsRemoved.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for the annotation-action callback; same create-once, return-cached
		/// pattern.
		/// </summary>
		static Delegate GetOnAnnotationActionHandler ()
		{
			if (cb_onAnnotationAction == null)
				cb_onAnnotationAction = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnnotationAction);
			return cb_onAnnotationAction;
		}

		/// <summary>
		/// Resolves the fragment with DoNotTransfer and calls its virtual OnAnnotationAction.
		/// </summary>
		static void n_OnAnnotationAction (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationAction ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Parameterless void Java call routed through the shared instance-method table.
		/// </summary>
		[global::Android.Runtime.Register("onAnnotationAction", "()V", "GetOnAnnotationActionHandler")]
		public virtual unsafe void OnAnnotationAction ()
		{
			const string __id = "onAnnotationAction.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The trailing int in the delegate type carries the Java int parameter by value;
		/// primitives need no handle conversion.
		/// </summary>
		static Delegate GetOnAnnotationSelected_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_onAnnotationSelected_Lcom_pdftron_pdf_Annot_I == null)
				cb_onAnnotationSelected_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnAnnotationSelected_Lcom_pdftron_pdf_Annot_I);
			return cb_onAnnotationSelected_Lcom_pdftron_pdf_Annot_I;
		}

		/// <summary>
		/// p1 arrives as a plain int and is passed straight on; only the Annot handle needs
		/// converting into a managed wrapper.
		/// </summary>
		static void n_OnAnnotationSelected_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override gets the annotation wrapper (null if Java passed null) together with
			// the unchanged int.
			__this.OnAnnotationSelected (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The "I" in the signature is the Java int; the argument buffer holds two slots, one for
		/// the annotation handle and one for the int.
		/// </summary>
		[global::Android.Runtime.Register("onAnnotationSelected", "(Lcom/pdftron/pdf/Annot;I)V", "GetOnAnnotationSelected_Lcom_pdftron_pdf_Annot_IHandler")]
		public virtual unsafe void OnAnnotationSelected (global::ixratra.PDF.Annot p0, int p1)
		{
			const string __id = "onAnnotationSelected.(Lcom/pdftron/pdf/Annot;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// An int is stored directly in the argument value, so p1 needs no GC.KeepAlive
				// afterwards, unlike p0.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the parameterless unselection callback.
		/// </summary>
		static Delegate GetOnAnnotationUnselectedHandler ()
		{
			if (cb_onAnnotationUnselected == null)
				cb_onAnnotationUnselected = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnnotationUnselected);
			return cb_onAnnotationUnselected;
		}

		/// <summary>
		/// Java-side entry that finds the managed fragment and runs its virtual
		/// OnAnnotationUnselected.
		/// </summary>
		static void n_OnAnnotationUnselected (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationUnselected ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void Java call with no arguments to marshal.
		/// </summary>
		[global::Android.Runtime.Register("onAnnotationUnselected", "()V", "GetOnAnnotationUnselectedHandler")]
		public virtual unsafe void OnAnnotationUnselected ()
		{
			const string __id = "onAnnotationUnselected.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The third IntPtr is the handle of a java.util.Map of annotations to boxed Java Integers.
		/// </summary>
		static Delegate GetOnAnnotationsAdded_Ljava_util_Map_Handler ()
		{
			if (cb_onAnnotationsAdded_Ljava_util_Map_ == null)
				cb_onAnnotationsAdded_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnnotationsAdded_Ljava_util_Map_);
			return cb_onAnnotationsAdded_Ljava_util_Map_;
		}

		/// <summary>
		/// Turns the incoming Java Map handle into an IDictionary before calling the override; the
		/// map handle stays owned by Java.
		/// </summary>
		static void n_OnAnnotationsAdded_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer wraps the Java Map as an IDictionary keyed by Annot
			// with Java Integer values, without taking over the caller's reference.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationsAdded (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Map-argument pattern used by the annotation add, pre-modify, pre-remove and remove
		/// wrappers: build a local Map reference, pass it, delete it in finally.
		/// </summary>
		[global::Android.Runtime.Register("onAnnotationsAdded", "(Ljava/util/Map;)V", "GetOnAnnotationsAdded_Ljava_util_Map_Handler")]
		public virtual unsafe void OnAnnotationsAdded (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			const string __id = "onAnnotationsAdded.(Ljava/util/Map;)V";
			// ToLocalJniHandle gives a local Java Map reference for the dictionary; this method
			// owns it and must delete it.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The local Map reference is deleted even when the Java call throws, because the
				// delete sits in the finally block.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Four IntPtr parameters: environment, receiving object, the annotation map, and a Bundle.
		/// </summary>
		static Delegate GetOnAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_Handler ()
		{
			if (cb_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_ == null)
				cb_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_);
			return cb_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Both object arguments come in as JNI handles still owned by the Java caller.
		/// </summary>
		static void n_OnAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The annotation map is wrapped without ownership transfer, so Java keeps control of
			// its reference.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Bundle is wrapped the same way; a zero handle yields a null Bundle for the
			// override.
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationsModified (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Combines both argument styles: the map gets a new local reference that must be freed,
		/// while the Bundle passes its existing handle.
		/// </summary>
		[global::Android.Runtime.Register("onAnnotationsModified", "(Ljava/util/Map;Landroid/os/Bundle;)V", "GetOnAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnAnnotationsModified (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0, global::Android.OS.Bundle p1)
		{
			const string __id = "onAnnotationsModified.(Ljava/util/Map;Landroid/os/Bundle;)V";
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null Bundle is sent as IntPtr.Zero; otherwise its own handle is used, so no
				// extra reference needs freeing.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the map's local reference is deleted, since it is the only one created
				// here; both managed arguments are then kept alive until this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the map-argument pre-modify callback, created once and cached like the
		/// rest.
		/// </summary>
		static Delegate GetOnAnnotationsPreModify_Ljava_util_Map_Handler ()
		{
			if (cb_onAnnotationsPreModify_Ljava_util_Map_ == null)
				cb_onAnnotationsPreModify_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnnotationsPreModify_Ljava_util_Map_);
			return cb_onAnnotationsPreModify_Ljava_util_Map_;
		}

		/// <summary>
		/// Wraps the Java Map without taking ownership and forwards it to the virtual
		/// OnAnnotationsPreModify.
		/// </summary>
		static void n_OnAnnotationsPreModify_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationsPreModify (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same map-argument marshalling as OnAnnotationsAdded, aimed at the Java
		/// onAnnotationsPreModify method.
		/// </summary>
		[global::Android.Runtime.Register("onAnnotationsPreModify", "(Ljava/util/Map;)V", "GetOnAnnotationsPreModify_Ljava_util_Map_Handler")]
		public virtual unsafe void OnAnnotationsPreModify (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			const string __id = "onAnnotationsPreModify.(Ljava/util/Map;)V";
			// Creates the local Map reference that the finally block deletes.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the pre-remove callback, taking one Map handle.
		/// </summary>
		static Delegate GetOnAnnotationsPreRemove_Ljava_util_Map_Handler ()
		{
			if (cb_onAnnotationsPreRemove_Ljava_util_Map_ == null)
				cb_onAnnotationsPreRemove_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnnotationsPreRemove_Ljava_util_Map_);
			return cb_onAnnotationsPreRemove_Ljava_util_Map_;
		}

		/// <summary>
		/// Resolves the fragment and the Map wrapper, then calls OnAnnotationsPreRemove.
		/// </summary>
		static void n_OnAnnotationsPreRemove_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationsPreRemove (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Local Map reference in, call, then delete in finally, in the same way as the other map
		/// wrappers.
		/// </summary>
		[global::Android.Runtime.Register("onAnnotationsPreRemove", "(Ljava/util/Map;)V", "GetOnAnnotationsPreRemove_Ljava_util_Map_Handler")]
		public virtual unsafe void OnAnnotationsPreRemove (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			const string __id = "onAnnotationsPreRemove.(Ljava/util/Map;)V";
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the removal callback that carries a Map handle.
		/// </summary>
		static Delegate GetOnAnnotationsRemoved_Ljava_util_Map_Handler ()
		{
			if (cb_onAnnotationsRemoved_Ljava_util_Map_ == null)
				cb_onAnnotationsRemoved_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnnotationsRemoved_Ljava_util_Map_);
			return cb_onAnnotationsRemoved_Ljava_util_Map_;
		}

		/// <summary>
		/// Forwards Java's removal notification with the map wrapped as an IDictionary.
		/// </summary>
		static void n_OnAnnotationsRemoved_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationsRemoved (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the dictionary to the Java onAnnotationsRemoved method through a temporary local
		/// Map reference.
		/// </summary>
		[global::Android.Runtime.Register("onAnnotationsRemoved", "(Ljava/util/Map;)V", "GetOnAnnotationsRemoved_Ljava_util_Map_Handler")]
		public virtual unsafe void OnAnnotationsRemoved (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			const string __id = "onAnnotationsRemoved.(Ljava/util/Map;)V";
			// The handle created here has to be released by this method, which the finally block
			// does.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The int in the delegate is the single Java int parameter of onAnnotationsRemovedOnPage.
		/// </summary>
		static Delegate GetOnAnnotationsRemovedOnPage_IHandler ()
		{
			if (cb_onAnnotationsRemovedOnPage_I == null)
				cb_onAnnotationsRemovedOnPage_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnAnnotationsRemovedOnPage_I);
			return cb_onAnnotationsRemovedOnPage_I;
		}

		/// <summary>
		/// The int arrives by value, so the only conversion needed is resolving the fragment
		/// itself.
		/// </summary>
		static void n_OnAnnotationsRemovedOnPage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationsRemovedOnPage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One int argument: it is copied into a one-slot buffer, and there is no object to keep
		/// alive or reference to delete.
		/// </summary>
		[global::Android.Runtime.Register("onAnnotationsRemovedOnPage", "(I)V", "GetOnAnnotationsRemovedOnPage_IHandler")]
		public virtual unsafe void OnAnnotationsRemovedOnPage (int p0)
		{
			const string __id = "onAnnotationsRemovedOnPage.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int goes into the argument value as is; its range and meaning are whatever
				// the Java method accepts.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the parameterless bookmark callback.
		/// </summary>
		static Delegate GetOnBookmarkModifiedHandler ()
		{
			if (cb_onBookmarkModified == null)
				cb_onBookmarkModified = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnBookmarkModified);
			return cb_onBookmarkModified;
		}

		/// <summary>
		/// Resolves the fragment and runs its virtual OnBookmarkModified.
		/// </summary>
		static void n_OnBookmarkModified (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnBookmarkModified ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void, argument-less Java call with an empty finally, since nothing needs releasing.
		/// </summary>
		[global::Android.Runtime.Register("onBookmarkModified", "()V", "GetOnBookmarkModifiedHandler")]
		public virtual unsafe void OnBookmarkModified ()
		{
			const string __id = "onBookmarkModified.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The third IntPtr carries an Android PointerIcon handle.
		/// </summary>
		static Delegate GetOnChangePointerIcon_Landroid_view_PointerIcon_Handler ()
		{
			if (cb_onChangePointerIcon_Landroid_view_PointerIcon_ == null)
				cb_onChangePointerIcon_Landroid_view_PointerIcon_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChangePointerIcon_Landroid_view_PointerIcon_);
			return cb_onChangePointerIcon_Landroid_view_PointerIcon_;
		}

		/// <summary>
		/// Called from Java with a PointerIcon handle that remains owned by the caller.
		/// </summary>
		static void n_OnChangePointerIcon_Landroid_view_PointerIcon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the PointerIcon with DoNotTransfer; a zero handle gives the override a null
			// icon.
			global::Android.Views.PointerIcon p0 = global::Java.Lang.Object.GetObject<global::Android.Views.PointerIcon> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChangePointerIcon (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Single-object argument in the same shape as OnAddNewPage: pass the existing handle, keep
		/// the wrapper alive.
		/// </summary>
		[global::Android.Runtime.Register("onChangePointerIcon", "(Landroid/view/PointerIcon;)V", "GetOnChangePointerIcon_Landroid_view_PointerIcon_Handler")]
		public virtual unsafe void OnChangePointerIcon (global::Android.Views.PointerIcon p0)
		{
			const string __id = "onChangePointerIcon.(Landroid/view/PointerIcon;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the PointerIcon wrapper until after the Java call, so its handle stays
				// valid for the whole call.
				GC.KeepAlive (p0);
			}
		}
	}
}
