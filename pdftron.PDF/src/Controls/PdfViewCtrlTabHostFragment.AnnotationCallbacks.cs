/*
 * Forwards the fragment's callbacks between managed code and the Java object it wraps, in both
 * directions. Each virtual method packs its arguments into JNI values and invokes the Java method
 * named by its name and JNI signature on this instance, so a C# call runs the Java implementation.
 * In the other direction, each static Get...Handler method lazily builds and caches a delegate
 * over an n_ method. The Register attribute names that getter, so a call from Java reaches n_,
 * which finds the managed instance, converts arguments and calls the virtual method, letting a C#
 * override take part. Object arguments stay alive until the JNI call returns, and strings made for
 * a call are freed afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls {
	public partial class PdfViewCtrlTabHostFragment : global::AndroidX.Fragment.App.Fragment, global::Google.Android.Material.Tabs.TabLayout.IOnTabSelectedListener, global::Android.Views.View.IOnLayoutChangeListener, global::Android.Views.View.IOnSystemUiVisibilityChangeListener, global::pdftron.PDF.Controls.NativeAnnotationToolbar.IAnnotationToolbarListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener, global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener, global::pdftron.PDF.Controls.UserCropDialogFragment.IOnUserCropDialogDismissListener, global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener, global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListener, global::pdftron.PDF.Dialog.ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener {

		/// <summary>
		/// Pairs this method with the Java method onAnnotationClicked, whose JNI signature takes an
		/// Annot and an int and returns void (V). The third string names a static handler getter
		/// that the runtime looks up by name.
		/// </summary>
		[Register ("onAnnotationClicked", "(Lcom/pdftron/pdf/Annot;I)V", "GetOnAnnotationClicked_Lcom_pdftron_pdf_Annot_IHandler")]
		public virtual unsafe void OnAnnotationClicked (global::ixratra.PDF.Annot p0, int p1)
		{
			// __id joins the Java name and JNI signature with a dot. It must match the Java
			// declaration exactly, because the lookup through _members finds the method by this
			// string.
			const string __id = "onAnnotationClicked.(Lcom/pdftron/pdf/Annot;I)V";
			// One slot per parameter, in declaration order. stackalloc puts the array on the
			// stack, so nothing has to be freed, and it is the reason the method is unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null annotation goes to Java as IntPtr.Zero, which Java sees as null. Otherwise
			// the wrapper's Handle, its JNI reference, is passed; the cast to Java.Lang.Object
			// gives access to Handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps p0 reachable until the call has returned. Without it the collector could
			// finalize the wrapper and release the Java reference taken from it while the call
			// still uses that handle.
			global::System.GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this getter through the name in the Register attribute on
		/// OnAnnotationToolbarClosed. The delegate is built on the first request and kept in a
		/// static field, so later requests get the same instance.
		/// </summary>
		static Delegate GetOnAnnotationToolbarClosedHandler ()
		{
			// Only the first request builds the delegate. Its Action<IntPtr, IntPtr> shape (JNI
			// environment, object handle) has to match n_OnAnnotationToolbarClosed's parameters
			// exactly.
			if (cb_onAnnotationToolbarClosed == null)
				cb_onAnnotationToolbarClosed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnnotationToolbarClosed);
			return cb_onAnnotationToolbarClosed;
		}
		
		/// <summary>
		/// Entry point for calls coming from Java. jnienv is the calling thread's JNI environment
		/// and native__this is the handle of the Java object being called.
		/// </summary>
		static void n_OnAnnotationToolbarClosed (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up or creates the managed peer for the handle. DoNotTransfer leaves the handle
			// owned by the caller, so it is not released here. The ! only asserts a non-null
			// result.
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This is a virtual call, so a managed subclass that overrides
			// OnAnnotationToolbarClosed has its override run instead of the JNI forwarding below.
			__this.OnAnnotationToolbarClosed ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature ()V means no arguments and no result.
		/// </summary>
		[Register ("onAnnotationToolbarClosed", "()V", "GetOnAnnotationToolbarClosedHandler")]
		public virtual unsafe void OnAnnotationToolbarClosed ()
		{
			const string __id = "onAnnotationToolbarClosed.()V";
			// Passes null for the argument pointer because the method takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// Caches its delegate the same way as the other getters. The cache field is per callback,
		/// so each Java method keeps its own delegate.
		/// </summary>
		static Delegate GetOnAnnotationToolbarShownHandler ()
		{
			if (cb_onAnnotationToolbarShown == null)
				cb_onAnnotationToolbarShown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnnotationToolbarShown);
			return cb_onAnnotationToolbarShown;
		}
		
		static void n_OnAnnotationToolbarShown (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the peer without taking ownership of the handle, as every n_ method here
			// does.
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAnnotationToolbarShown ();
		}
#pragma warning restore 0169

		[Register ("onAnnotationToolbarShown", "()V", "GetOnAnnotationToolbarShownHandler")]
		public virtual unsafe void OnAnnotationToolbarShown ()
		{
			// The name and signature must match the Java side, or the method lookup cannot find
			// onAnnotationToolbarShown.
			const string __id = "onAnnotationToolbarShown.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate over n_OnAutoCropTaskDone on first use and then returns the cached
		/// one.
		/// </summary>
		static Delegate GetOnAutoCropTaskDoneHandler ()
		{
			if (cb_onAutoCropTaskDone == null)
				cb_onAutoCropTaskDone = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAutoCropTaskDone);
			return cb_onAutoCropTaskDone;
		}
		
		static void n_OnAutoCropTaskDone (IntPtr jnienv, IntPtr native__this)
		{
			// The fragment's managed peer receives the call so that an override of
			// OnAutoCropTaskDone can react.
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAutoCropTaskDone ();
		}
#pragma warning restore 0169

		[Register ("onAutoCropTaskDone", "()V", "GetOnAutoCropTaskDoneHandler")]
		public virtual unsafe void OnAutoCropTaskDone ()
		{
			const string __id = "onAutoCropTaskDone.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// The delegate type is Func rather than Action because the Java method returns a boolean,
		/// which has to travel back to the caller.
		/// </summary>
		static Delegate GetOnBackPressedHandler ()
		{
			if (cb_onBackPressed == null)
				cb_onBackPressed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnBackPressed);
			return cb_onBackPressed;
		}
		
		/// <summary>
		/// The bool returned by the virtual method becomes the Java method's return value.
		/// </summary>
		static bool n_OnBackPressed (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OnBackPressed ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Z in ()Z is the JNI code for a boolean return.
		/// </summary>
		[Register ("onBackPressed", "()Z", "GetOnBackPressedHandler")]
		public virtual unsafe bool OnBackPressed ()
		{
			const string __id = "onBackPressed.()Z";
			// Returns the Java method's boolean result as a C# bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// The _I suffix mirrors the (I) signature. It gives each overload its own getter and cache
		/// name.
		/// </summary>
		static Delegate GetOnBookmarksDialogDismissed_IHandler ()
		{
			if (cb_onBookmarksDialogDismissed_I == null)
				cb_onBookmarksDialogDismissed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnBookmarksDialogDismissed_I);
			return cb_onBookmarksDialogDismissed_I;
		}
		
		/// <summary>
		/// The int argument arrives by value, so it needs no peer lookup or conversion.
		/// </summary>
		static void n_OnBookmarksDialogDismissed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBookmarksDialogDismissed (p0);
		}
#pragma warning restore 0169

		[Register ("onBookmarksDialogDismissed", "(I)V", "GetOnBookmarksDialogDismissed_IHandler")]
		public virtual unsafe void OnBookmarksDialogDismissed (int p0)
		{
			const string __id = "onBookmarksDialogDismissed.(I)V";
			// One slot for the single int argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// The delegate shape is env, handle, two ints and a bool result, matching
		/// n_OnCustomColorModeSelected_II parameter by parameter.
		/// </summary>
		static Delegate GetOnCustomColorModeSelected_IIHandler ()
		{
			if (cb_onCustomColorModeSelected_II == null)
				cb_onCustomColorModeSelected_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, bool>) n_OnCustomColorModeSelected_II);
			return cb_onCustomColorModeSelected_II;
		}
		
		static bool n_OnCustomColorModeSelected_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both ints reach the override in the order Java passed them, and its bool goes back
			// to Java.
			return __this.OnCustomColorModeSelected (p0, p1);
		}
#pragma warning restore 0169

		[Register ("onCustomColorModeSelected", "(II)Z", "GetOnCustomColorModeSelected_IIHandler")]
		public virtual unsafe bool OnCustomColorModeSelected (int p0, int p1)
		{
			const string __id = "onCustomColorModeSelected.(II)Z";
			// JNI arguments are positional, so p0 must fill slot 0 and p1 slot 1. Swapping them
			// would swap the two values on the Java side.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Returns the Java implementation's boolean for (II)Z.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for the parameterless onDownloadedSuccessful
		/// callback.
		/// </summary>
		static Delegate GetOnDownloadedSuccessfulHandler ()
		{
			if (cb_onDownloadedSuccessful == null)
				cb_onDownloadedSuccessful = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDownloadedSuccessful);
			return cb_onDownloadedSuccessful;
		}
		
		static void n_OnDownloadedSuccessful (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDownloadedSuccessful ();
		}
#pragma warning restore 0169

		[Register ("onDownloadedSuccessful", "()V", "GetOnDownloadedSuccessfulHandler")]
		public virtual unsafe void OnDownloadedSuccessful ()
		{
			const string __id = "onDownloadedSuccessful.()V";
			// No argument array is needed for ()V.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// The suffix spells out the PDFDoc class path from the JNI signature, with separators
		/// replaced by underscores.
		/// </summary>
		static Delegate GetOnExportAnnotations_Lcom_pdftron_pdf_PDFDoc_Handler ()
		{
			if (cb_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_ == null)
				cb_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnExportAnnotations_Lcom_pdftron_pdf_PDFDoc_);
			return cb_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_;
		}
		
		static void n_OnExportAnnotations_Lcom_pdftron_pdf_PDFDoc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming PDFDoc handle without taking ownership of it. A null from Java
			// stays null, and the ! only silences the nullable warning, so an override can receive
			// null.
			global::ixratra.PDF.PDFDoc? p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnExportAnnotations (p0!);
		}
#pragma warning restore 0169

		[Register ("onExportAnnotations", "(Lcom/pdftron/pdf/PDFDoc;)V", "GetOnExportAnnotations_Lcom_pdftron_pdf_PDFDoc_Handler")]
		public virtual unsafe void OnExportAnnotations (global::ixratra.PDF.PDFDoc p0)
		{
			const string __id = "onExportAnnotations.(Lcom/pdftron/pdf/PDFDoc;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null document is sent to Java as IntPtr.Zero.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the document wrapper alive until onExportAnnotations has returned, so its
			// handle stays valid during the call.
			global::System.GC.KeepAlive (p0);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes three handles: the environment, this object and the
		/// SparseBooleanArray argument.
		/// </summary>
		static Delegate GetOnExportThumbnails_Landroid_util_SparseBooleanArray_Handler ()
		{
			if (cb_onExportThumbnails_Landroid_util_SparseBooleanArray_ == null)
				cb_onExportThumbnails_Landroid_util_SparseBooleanArray_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnExportThumbnails_Landroid_util_SparseBooleanArray_);
			return cb_onExportThumbnails_Landroid_util_SparseBooleanArray_;
		}
		
		static void n_OnExportThumbnails_Landroid_util_SparseBooleanArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// SparseBooleanArray is Android's map from int keys to booleans. Here it is wrapped
			// from its handle without taking ownership.
			global::Android.Util.SparseBooleanArray? p0 = global::Java.Lang.Object.GetObject<global::Android.Util.SparseBooleanArray> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnExportThumbnails (p0!);
		}
#pragma warning restore 0169

		[Register ("onExportThumbnails", "(Landroid/util/SparseBooleanArray;)V", "GetOnExportThumbnails_Landroid_util_SparseBooleanArray_Handler")]
		public virtual unsafe void OnExportThumbnails (global::Android.Util.SparseBooleanArray p0)
		{
			const string __id = "onExportThumbnails.(Landroid/util/SparseBooleanArray;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the map's JNI handle, or IntPtr.Zero when p0 is null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps p0 alive across the JNI call so its reference cannot be released during it.
			global::System.GC.KeepAlive (p0);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate for onFullTextSearchStart and caches it.
		/// </summary>
		static Delegate GetOnFullTextSearchStartHandler ()
		{
			if (cb_onFullTextSearchStart == null)
				cb_onFullTextSearchStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFullTextSearchStart);
			return cb_onFullTextSearchStart;
		}
		
		static void n_OnFullTextSearchStart (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFullTextSearchStart ();
		}
#pragma warning restore 0169

		[Register ("onFullTextSearchStart", "()V", "GetOnFullTextSearchStartHandler")]
		public virtual unsafe void OnFullTextSearchStart ()
		{
			const string __id = "onFullTextSearchStart.()V";
			// Forwards to the Java implementation with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// The delegate shape carries one object handle, the ink annotation.
		/// </summary>
		static Delegate GetOnInkEditSelected_Lcom_pdftron_pdf_Annot_Handler ()
		{
			if (cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_ == null)
				cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnInkEditSelected_Lcom_pdftron_pdf_Annot_);
			return cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_;
		}
		
		static void n_OnInkEditSelected_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Gets the managed Annot for the handle. A Java null reaches the override as null.
			global::ixratra.PDF.Annot? p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnInkEditSelected (p0!);
		}
#pragma warning restore 0169

		[Register ("onInkEditSelected", "(Lcom/pdftron/pdf/Annot;)V", "GetOnInkEditSelected_Lcom_pdftron_pdf_Annot_Handler")]
		public virtual unsafe void OnInkEditSelected (global::ixratra.PDF.Annot p0)
		{
			const string __id = "onInkEditSelected.(Lcom/pdftron/pdf/Annot;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the annotation wrapper alive until the call returns.
			global::System.GC.KeepAlive (p0);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// Eleven type arguments: the environment, this object, the View, and the eight ints of
		/// Android's OnLayoutChangeListener callback, followed by a void result.
		/// </summary>
		static Delegate GetOnLayoutChange_Landroid_view_View_IIIIIIIIHandler ()
		{
			if (cb_onLayoutChange_Landroid_view_View_IIIIIIII == null)
				cb_onLayoutChange_Landroid_view_View_IIIIIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int, int, int, int>) n_OnLayoutChange_Landroid_view_View_IIIIIIII);
			return cb_onLayoutChange_Landroid_view_View_IIIIIIII;
		}
		
		/// <summary>
		/// The eight ints follow Android's order: new left, top, right and bottom, then the old
		/// ones. For example, if a view grows from (0,0,100,200) to (0,0,100,300), p4 is 300 and p8
		/// is 200.
		/// </summary>
		static void n_OnLayoutChange_Landroid_view_View_IIIIIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Passes the view and all eight bounds unchanged and in the same order.
			__this.OnLayoutChange (p0!, p1, p2, p3, p4, p5, p6, p7, p8);
		}
#pragma warning restore 0169

		[Register ("onLayoutChange", "(Landroid/view/View;IIIIIIII)V", "GetOnLayoutChange_Landroid_view_View_IIIIIIIIHandler")]
		public virtual unsafe void OnLayoutChange (global::Android.Views.View p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8)
		{
			const string __id = "onLayoutChange.(Landroid/view/View;IIIIIIII)V";
			// Nine slots: the view first, then the eight bounds. Any slot placed out of order
			// would hand a wrong coordinate to Java.
			JniArgumentValue* __args = stackalloc JniArgumentValue [9];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			__args [7] = new JniArgumentValue (p7);
			__args [8] = new JniArgumentValue (p8);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Only the view needs KeepAlive, because the ints are copied into the slots by value.
			global::System.GC.KeepAlive (p0);
		}
		
#pragma warning disable 0169
		static Delegate GetOnListAllOptionSelected_Ljava_lang_String_Handler ()
		{
			if (cb_onListAllOptionSelected_Ljava_lang_String_ == null)
				cb_onListAllOptionSelected_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnListAllOptionSelected_Ljava_lang_String_);
			return cb_onListAllOptionSelected_Ljava_lang_String_;
		}
		
		/// <summary>
		/// The string arrives as a Java string handle and must be converted before the managed
		/// method can use it.
		/// </summary>
		static void n_OnListAllOptionSelected_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string's characters into a C# string. DoNotTransfer leaves the
			// incoming reference for the JNI frame to release.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnListAllOptionSelected (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the other callbacks here, this one is protected, so only this class and its
		/// subclasses can call it directly.
		/// </summary>
		[Register ("onListAllOptionSelected", "(Ljava/lang/String;)V", "GetOnListAllOptionSelected_Ljava_lang_String_Handler")]
		protected virtual unsafe void OnListAllOptionSelected (string p0)
		{
			const string __id = "onListAllOptionSelected.(Ljava/lang/String;)V";
			// NewString creates a Java string and returns a local reference. The finally block
			// must delete that reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java call throws. Without it, each call would leave one more
				// local reference in the JNI local table, which has a limited size.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		
#pragma warning disable 0169
		/// <summary>
		/// The name includes the Bundle signature to keep it apart from the four-argument overload
		/// of onOpenAddNewTab.
		/// </summary>
		static Delegate GetOnOpenAddNewTab_Landroid_os_Bundle_Handler ()
		{
			if (cb_onOpenAddNewTab_Landroid_os_Bundle_ == null)
				cb_onOpenAddNewTab_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOpenAddNewTab_Landroid_os_Bundle_);
			return cb_onOpenAddNewTab_Landroid_os_Bundle_;
		}
		
		static void n_OnOpenAddNewTab_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Bundle handle without owning it. A null Bundle from Java is passed through
			// as null.
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnOpenAddNewTab (p0!);
		}
#pragma warning restore 0169

		[Register ("onOpenAddNewTab", "(Landroid/os/Bundle;)V", "GetOnOpenAddNewTab_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnOpenAddNewTab (global::Android.OS.Bundle p0)
		{
			const string __id = "onOpenAddNewTab.(Landroid/os/Bundle;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the Bundle wrapper alive until the Java method has returned.
			global::System.GC.KeepAlive (p0);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// Belongs to the second onOpenAddNewTab overload. The long suffix encodes its int and
		/// three String parameters, so its getter and cache do not collide with the Bundle
		/// overload.
		/// </summary>
		static Delegate GetOnOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr>) n_OnOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_onOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}
		
		/// <summary>
		/// p0 is a plain int, while p1 to p3 are Java string handles that have to be converted.
		/// </summary>
		static void n_OnOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			// The three strings are converted separately and passed in their original positions
			// after the int.
			__this.OnOpenAddNewTab (p0, p1!, p2!, p3!);
		}
#pragma warning restore 0169

		[Register ("onOpenAddNewTab", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void OnOpenAddNewTab (int p0, string p1, string p2, string p3)
		{
			const string __id = "onOpenAddNewTab.(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			// Each string gets its own Java local reference, and all three are deleted in the
			// finally block below.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// Four positional slots: the int first, then the three string references in order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the three local references created before the try, whether or not the
				// call succeeded.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}
		
#pragma warning disable 0169
		/// <summary>
		/// The $ in ToolManager$ToolMode is JNI notation for a nested class. Underscores replace it
		/// in the getter name.
		/// </summary>
		static Delegate GetOnOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
		{
			if (cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
				cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_);
			return cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		}
		
		static void n_OnOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The tool mode arrives as an object reference and is wrapped as ToolManager.ToolMode
			// without taking ownership.
			global::pdftron.PDF.Tools.ToolManager.ToolMode? p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnOpenAnnotationToolbar (p0!);
		}
#pragma warning restore 0169

		[Register ("onOpenAnnotationToolbar", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", "GetOnOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler")]
		public virtual unsafe void OnOpenAnnotationToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0)
		{
			const string __id = "onOpenAnnotationToolbar.(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Sends the tool mode's handle, or IntPtr.Zero when it is null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the tool mode wrapper alive across the call.
			global::System.GC.KeepAlive (p0);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// Same shape as the annotation-toolbar getter, but cached in its own field for
		/// onOpenEditToolbar.
		/// </summary>
		static Delegate GetOnOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
		{
			if (cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
				cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_);
			return cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		}
		
		static void n_OnOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::pdftron.PDF.Tools.ToolManager.ToolMode? p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnOpenEditToolbar (p0!);
		}
#pragma warning restore 0169

		[Register ("onOpenEditToolbar", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", "GetOnOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler")]
		public virtual unsafe void OnOpenEditToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0)
		{
			const string __id = "onOpenEditToolbar.(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Invokes onOpenEditToolbar on the Java object with the single ToolMode argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
		}
		
#pragma warning disable 0169
		/// <summary>
		/// The delegate carries the environment, this object and two Bookmark handles. It is
		/// created once and then reused from its static cache.
		/// </summary>
		static Delegate GetOnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_Handler ()
		{
			if (cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ == null)
				cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_);
			return cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_;
		}
#pragma warning restore 0169
	}
}
