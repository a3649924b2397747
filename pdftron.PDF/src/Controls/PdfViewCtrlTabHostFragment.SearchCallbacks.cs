/*
 * Bridges a set of listener and option callbacks of a Java fragment class to managed code, in both
 * directions. Each virtual method packs its arguments into a stack-allocated JNI argument array
 * and invokes the Java method with the same name and signature on the underlying Java object,
 * returning any boolean or int result. Each static n_ method is an entry point that Java calls
 * back into: it finds the managed wrapper for the Java instance and its object arguments, then
 * forwards to the matching virtual method so that managed overrides receive the event. The
 * Get...Handler methods build these callback delegates on first use and cache them in static
 * fields. Object arguments are kept alive until the Java call returns, and Java strings created
 * for a call are released in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls {
	[global::Android.Runtime.Register ("com/pdftron/pdf/controls/PdfViewCtrlTabHostFragment", DoNotGenerateAcw=true)]
	public partial class PdfViewCtrlTabHostFragment : global::AndroidX.Fragment.App.Fragment, global::Google.Android.Material.Tabs.TabLayout.IOnTabSelectedListener, global::Android.Views.View.IOnLayoutChangeListener, global::Android.Views.View.IOnSystemUiVisibilityChangeListener, global::NativeAnnotationToolbar.IAnnotationToolbarListener, global::BookmarksTabLayout.IBookmarksTabsListener, global::PdfViewCtrlTabFragment.ITabListener, global::SearchResultsView.ISearchResultsListener, global::ThumbnailsViewFragment.IOnExportThumbnailsListener, global::ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener, global::ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener, global::UserCropDialogFragment.IOnUserCropDialogDismissListener, global::UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener, global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListener, global::pdftron.PDF.Dialog.ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener {

		/// <summary>
		/// The third Register argument names the static getter that the runtime asks for the
		/// delegate bound to this Java method's callback; the second argument is the JNI signature,
		/// here two Bookmark objects and a void return.
		/// </summary>
		[global::Android.Runtime.Register ("onOutlineClicked", "(Lcom/pdftron/pdf/Bookmark;Lcom/pdftron/pdf/Bookmark;)V", "GetOnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_Handler")]
		public virtual unsafe void OnOutlineClicked (global::ixratra.PDF.Bookmark? p0, global::ixratra.PDF.Bookmark? p1)
		{
			// The id is the Java method name, a dot, then its JNI signature. The member lookup
			// uses this pair to resolve the Java method, so it must match the Register attribute
			// exactly or the call fails to bind.
			const string __id = "onOutlineClicked.(Lcom/pdftron/pdf/Bookmark;Lcom/pdftron/pdf/Bookmark;)V";
			try {
				// The array is stackalloc'd, so it lives only for this call. That is enough
				// because the Java call completes synchronously before the frame unwinds.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument becomes IntPtr.Zero, which Java receives as null. A
				// non-null argument is cast to Java.Lang.Object to reach the JNI handle that the
				// wrapper holds.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Because the call goes through the virtual-invoke helper, a managed subclass that
				// overrides this method and calls base reaches the Java implementation instead of
				// looping back into managed code.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the raw handles were passed to Java, so nothing else references the
				// wrappers during the call. KeepAlive stops the garbage collector from finalizing
				// them, and releasing their handles, before Java has finished using them.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// This parameterless overload and the protected int overload below share a Java name.
		/// Their different signatures, "()V" and "(I)V", give each one its own id, handler getter
		/// and cached delegate.
		/// </summary>
		[global::Android.Runtime.Register ("onOutlineOptionSelected", "()V", "GetOnOutlineOptionSelectedHandler")]
		public virtual unsafe void OnOutlineOptionSelected ()
		{
			const string __id = "onOutlineOptionSelected.()V";
			try {
				// With no arguments, null is passed in place of an argument array, and the empty
				// finally has nothing to release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Unlike the public overload above, this overload is protected and takes one int, which is
		/// passed to Java unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("onOutlineOptionSelected", "(I)V", "GetOnOutlineOptionSelected_IHandler")]
		protected virtual unsafe void OnOutlineOptionSelected (int p0)
		{
			const string __id = "onOutlineOptionSelected.(I)V";
			try {
				// Primitive arguments such as this int are copied by value into the array, so no
				// handle or KeepAlive is involved.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The signature pairs a primitive boolean with a boxed java.lang.Integer. The second
		/// argument can therefore be null, which the bare boolean cannot.
		/// </summary>
		[global::Android.Runtime.Register ("onPageThumbnailOptionSelected", "(ZLjava/lang/Integer;)V", "GetOnPageThumbnailOptionSelected_ZLjava_lang_Integer_Handler")]
		public virtual unsafe void OnPageThumbnailOptionSelected (bool p0, global::Java.Lang.Integer? p1)
		{
			const string __id = "onPageThumbnailOptionSelected.(ZLjava/lang/Integer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The bool is stored directly as a JNI boolean value.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only p1 needs KeepAlive here. p0 is a value type with no Java handle to protect.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Returns the boolean that the Java method returns, unchanged, as signalled by the Z at
		/// the end of the JNI signature.
		/// </summary>
		[global::Android.Runtime.Register ("onQuickMenuClicked", "(Lcom/pdftron/pdf/tools/QuickMenuItem;)Z", "GetOnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_Handler")]
		public virtual unsafe bool OnQuickMenuClicked (global::pdftron.PDF.Tools.QuickMenuItem? p0)
		{
			const string __id = "onQuickMenuClicked.(Lcom/pdftron/pdf/tools/QuickMenuItem;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The quick menu item is used through its own Handle without casting, unlike the
				// ixratra types above.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// The result is read inside the try, so the finally still keeps p0 alive until
				// after the Java call has returned.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Runs after the return value has been captured, whether the call returned
				// normally or threw.
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("onQuickMenuDismissed", "()V", "GetOnQuickMenuDismissedHandler")]
		public virtual unsafe void OnQuickMenuDismissed ()
		{
			const string __id = "onQuickMenuDismissed.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("onQuickMenuShown", "()V", "GetOnQuickMenuShownHandler")]
		public virtual unsafe void OnQuickMenuShown ()
		{
			const string __id = "onQuickMenuShown.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Takes a boolean and returns the int produced by the Java method, as the "(Z)I" signature
		/// shows. This wrapper does not check or adjust the value.
		/// </summary>
		[global::Android.Runtime.Register ("onReflowZoomInOut", "(Z)I", "GetOnReflowZoomInOut_ZHandler")]
		public virtual unsafe int OnReflowZoomInOut (bool p0)
		{
			const string __id = "onReflowZoomInOut.(Z)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Protected. The boolean option value goes to Java as a primitive, so the finally block is
		/// empty.
		/// </summary>
		[global::Android.Runtime.Register ("onSearchMatchCaseOptionSelected", "(Z)V", "GetOnSearchMatchCaseOptionSelected_ZHandler")]
		protected virtual unsafe void OnSearchMatchCaseOptionSelected (bool p0)
		{
			const string __id = "onSearchMatchCaseOptionSelected.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// A plain notification with no arguments and no result, handled the same way as
		/// OnSearchProgressShow below.
		/// </summary>
		[global::Android.Runtime.Register ("onSearchProgressHide", "()V", "GetOnSearchProgressHideHandler")]
		public virtual unsafe void OnSearchProgressHide ()
		{
			const string __id = "onSearchProgressHide.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("onSearchProgressShow", "()V", "GetOnSearchProgressShowHandler")]
		public virtual unsafe void OnSearchProgressShow ()
		{
			const string __id = "onSearchProgressShow.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Passes a TextSearchResult wrapper to Java by handle. A null result reaches Java as null.
		/// </summary>
		[global::Android.Runtime.Register ("onSearchResultClicked", "(Lcom/pdftron/pdf/TextSearchResult;)V", "GetOnSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_Handler")]
		public virtual unsafe void OnSearchResultClicked (global::ixratra.PDF.TextSearchResult? p0)
		{
			const string __id = "onSearchResultClicked.(Lcom/pdftron/pdf/TextSearchResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Has the same argument handling as OnSearchResultClicked. The two differ only in the Java
		/// method they invoke.
		/// </summary>
		[global::Android.Runtime.Register ("onSearchResultFound", "(Lcom/pdftron/pdf/TextSearchResult;)V", "GetOnSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_Handler")]
		public virtual unsafe void OnSearchResultFound (global::ixratra.PDF.TextSearchResult? p0)
		{
			const string __id = "onSearchResultFound.(Lcom/pdftron/pdf/TextSearchResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Protected. It mirrors OnSearchMatchCaseOptionSelected apart from the Java method name.
		/// </summary>
		[global::Android.Runtime.Register ("onSearchWholeWordOptionSelected", "(Z)V", "GetOnSearchWholeWordOptionSelected_ZHandler")]
		protected virtual unsafe void OnSearchWholeWordOptionSelected (bool p0)
		{
			const string __id = "onSearchWholeWordOptionSelected.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Protected and argument-free, so it invokes the Java method with a null argument array.
		/// </summary>
		[global::Android.Runtime.Register ("onShareOptionSelected", "()V", "GetOnShareOptionSelectedHandler")]
		protected virtual unsafe void OnShareOptionSelected ()
		{
			const string __id = "onShareOptionSelected.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The int is passed through to Java as is. Its range and meaning are not checked here.
		/// </summary>
		[global::Android.Runtime.Register ("onShowAnnotationToolbarByShortcut", "(I)V", "GetOnShowAnnotationToolbarByShortcut_IHandler")]
		public virtual unsafe void OnShowAnnotationToolbarByShortcut (int p0)
		{
			const string __id = "onShowAnnotationToolbarByShortcut.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Returns the Java method's boolean result for the given Annot. A null annotation is sent
		/// to Java as null.
		/// </summary>
		[global::Android.Runtime.Register ("onShowQuickMenu", "(Lcom/pdftron/pdf/Annot;)Z", "GetOnShowQuickMenu_Lcom_pdftron_pdf_Annot_Handler")]
		public virtual unsafe bool OnShowQuickMenu (global::ixratra.PDF.Annot? p0)
		{
			const string __id = "onShowQuickMenu.(Lcom/pdftron/pdf/Annot;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The boolean result is read inside the try, before the finally block releases p0.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Three strings and two ints. Managed strings have no Java handle, so each one is copied
		/// into a new Java string before the call.
		/// </summary>
		[global::Android.Runtime.Register ("onShowTabInfo", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;II)V", "GetOnShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIHandler")]
		public virtual unsafe void OnShowTabInfo (string? p0, string? p1, string? p2, int p3, int p4)
		{
			const string __id = "onShowTabInfo.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;II)V";
			// The three strings are created before the try block. If one of these calls threw, the
			// strings created before it would not reach the DeleteLocalRef calls.
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			var native_p2 = JNIEnv.NewString (p2);
			// Argument order must follow the signature: the three string references first, then
			// the two ints.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Each NewString produced a JNI local reference. Deleting them in the finally
				// block releases those entries whether the call succeeds or throws, so repeated
				// calls do not fill the thread's local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// The managed enum stands in for the Java int flags. The GeneratedEnum attribute marks
		/// that the parameter maps to an int on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("onSystemUiVisibilityChange", "(I)V", "GetOnSystemUiVisibilityChange_IHandler")]
		public virtual unsafe void OnSystemUiVisibilityChange ([global::Android.Runtime.GeneratedEnum] global::Android.Views.StatusBarVisibility p0)
		{
			const string __id = "onSystemUiVisibilityChange.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The enum is cast back to its int value because the JNI signature expects "(I)V".
				__args [0] = new JniArgumentValue ((int) p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Entry point that Java calls for onOutlineClicked. It receives the JNI environment, the
		/// Java this reference and the two Bookmark references as raw handles.
		/// </summary>
		static void n_OnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves ownership of the incoming reference with the caller, so the
			// wrapper does not delete it. The null-forgiving operator assumes that a wrapper
			// always exists for the receiving instance.
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle yields null here, which is why the virtual method takes nullable
			// parameters.
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The call is virtual, so a managed subclass's override receives the event.
			__this.OnOutlineClicked (p0, p1);
		}

		/// <summary>
		/// Creates the delegate only on the first request and then returns the cached one. The
		/// wrapper made by JNINativeWrapper.CreateDelegate lets exceptions thrown in managed code
		/// be handled before control goes back to Java.
		/// </summary>
		static Delegate GetOnOutlineOptionSelectedHandler ()
		{
			// The check is not locked. Two concurrent first calls could each create a delegate,
			// and whichever is assigned last is the one kept.
			if (cb_onOutlineOptionSelected == null)
				cb_onOutlineOptionSelected = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnOutlineOptionSelected);
			return cb_onOutlineOptionSelected;
		}

		/// <summary>
		/// Takes only the JNI environment and this, matching the two IntPtr parameters of the
		/// Action used in the getter above.
		/// </summary>
		static void n_OnOutlineOptionSelected (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnOutlineOptionSelected ();
		}

		/// <summary>
		/// Gets its own cache field separate from the parameterless overload, because the two Java
		/// methods have different signatures.
		/// </summary>
		static Delegate GetOnOutlineOptionSelected_IHandler ()
		{
			if (cb_onOutlineOptionSelected_I == null)
				cb_onOutlineOptionSelected_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnOutlineOptionSelected_I);
			return cb_onOutlineOptionSelected_I;
		}

		/// <summary>
		/// The int arrives as a JNI primitive and is forwarded to the protected overload unchanged.
		/// </summary>
		static void n_OnOutlineOptionSelected_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnOutlineOptionSelected (p0);
		}

		/// <summary>
		/// The Action parameter types, IntPtr, IntPtr, bool, IntPtr, must match both
		/// n_OnPageThumbnailOptionSelected's parameters and the JNI signature. Otherwise the
		/// delegate cannot be created for this method.
		/// </summary>
		static Delegate GetOnPageThumbnailOptionSelected_ZLjava_lang_Integer_Handler ()
		{
			if (cb_onPageThumbnailOptionSelected_ZLjava_lang_Integer_ == null)
				cb_onPageThumbnailOptionSelected_ZLjava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr>) n_OnPageThumbnailOptionSelected_ZLjava_lang_Integer_);
			return cb_onPageThumbnailOptionSelected_ZLjava_lang_Integer_;
		}

		static void n_OnPageThumbnailOptionSelected_ZLjava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java Integer arrives as a zero handle and becomes a null managed Integer.
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnPageThumbnailOptionSelected (p0, p1);
		}

		/// <summary>
		/// Uses Func rather than Action because the Java method returns a boolean, which the
		/// callback has to hand back.
		/// </summary>
		static Delegate GetOnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_Handler ()
		{
			if (cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_ == null)
				cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_);
			return cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_;
		}

		static bool n_OnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.QuickMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's boolean result becomes the Java method's return value.
			var __ret = __this.OnQuickMenuClicked (p0);
			return __ret;
		}

		static Delegate GetOnQuickMenuDismissedHandler ()
		{
			if (cb_onQuickMenuDismissed == null)
				cb_onQuickMenuDismissed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnQuickMenuDismissed);
			return cb_onQuickMenuDismissed;
		}

		static void n_OnQuickMenuDismissed (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnQuickMenuDismissed ();
		}

		static Delegate GetOnQuickMenuShownHandler ()
		{
			if (cb_onQuickMenuShown == null)
				cb_onQuickMenuShown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnQuickMenuShown);
			return cb_onQuickMenuShown;
		}

		static void n_OnQuickMenuShown (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnQuickMenuShown ();
		}

		/// <summary>
		/// Func with an int result, matching the "(Z)I" signature of onReflowZoomInOut.
		/// </summary>
		static Delegate GetOnReflowZoomInOut_ZHandler ()
		{
			if (cb_onReflowZoomInOut_Z == null)
				cb_onReflowZoomInOut_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int>) n_OnReflowZoomInOut_Z);
			return cb_onReflowZoomInOut_Z;
		}

		/// <summary>
		/// Returns the int computed by the managed OnReflowZoomInOut, which may be an override,
		/// straight to Java.
		/// </summary>
		static int n_OnReflowZoomInOut_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.OnReflowZoomInOut (p0);
			return __ret;
		}

		static Delegate GetOnSearchMatchCaseOptionSelected_ZHandler ()
		{
			if (cb_onSearchMatchCaseOptionSelected_Z == null)
				cb_onSearchMatchCaseOptionSelected_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnSearchMatchCaseOptionSelected_Z);
			return cb_onSearchMatchCaseOptionSelected_Z;
		}

		/// <summary>
		/// Dispatches to a protected virtual method. This static member can call it because it is
		/// declared in the same class.
		/// </summary>
		static void n_OnSearchMatchCaseOptionSelected_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSearchMatchCaseOptionSelected (p0);
		}

		static Delegate GetOnSearchProgressHideHandler ()
		{
			if (cb_onSearchProgressHide == null)
				cb_onSearchProgressHide = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSearchProgressHide);
			return cb_onSearchProgressHide;
		}

		static void n_OnSearchProgressHide (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSearchProgressHide ();
		}

		static Delegate GetOnSearchProgressShowHandler ()
		{
			if (cb_onSearchProgressShow == null)
				cb_onSearchProgressShow = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSearchProgressShow);
			return cb_onSearchProgressShow;
		}

		static void n_OnSearchProgressShow (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSearchProgressShow ();
		}

		/// <summary>
		/// Caches the delegate for onSearchResultClicked. Its three IntPtr parameters are the
		/// environment, this and the result reference.
		/// </summary>
		static Delegate GetOnSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_Handler ()
		{
			if (cb_onSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_ == null)
				cb_onSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_);
			return cb_onSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_;
		}

		static void n_OnSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.TextSearchResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSearchResultClicked (p0);
		}

		/// <summary>
		/// Same shape as the clicked handler above, but bound to the search-result-found callback.
		/// </summary>
		static Delegate GetOnSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_Handler ()
		{
			if (cb_onSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_ == null)
				cb_onSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_);
			return cb_onSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_;
		}

		static void n_OnSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.TextSearchResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSearchResultFound (p0);
		}

		static Delegate GetOnSearchWholeWordOptionSelected_ZHandler ()
		{
			if (cb_onSearchWholeWordOptionSelected_Z == null)
				cb_onSearchWholeWordOptionSelected_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnSearchWholeWordOptionSelected_Z);
			return cb_onSearchWholeWordOptionSelected_Z;
		}

		static void n_OnSearchWholeWordOptionSelected_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSearchWholeWordOptionSelected (p0);
		}

		/// <summary>
		/// Caches the delegate for the protected share-option callback, which takes no arguments.
		/// </summary>
		static Delegate GetOnShareOptionSelectedHandler ()
		{
			if (cb_onShareOptionSelected == null)
				cb_onShareOptionSelected = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnShareOptionSelected);
			return cb_onShareOptionSelected;
		}

		static void n_OnShareOptionSelected (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnShareOptionSelected ();
		}

		/// <summary>
		/// The int parameter in the Action matches the "(I)V" signature.
		/// </summary>
		static Delegate GetOnShowAnnotationToolbarByShortcut_IHandler ()
		{
			if (cb_onShowAnnotationToolbarByShortcut_I == null)
				cb_onShowAnnotationToolbarByShortcut_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnShowAnnotationToolbarByShortcut_I);
			return cb_onShowAnnotationToolbarByShortcut_I;
		}

		static void n_OnShowAnnotationToolbarByShortcut_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnShowAnnotationToolbarByShortcut (p0);
		}

		/// <summary>
		/// Func&lt;..., bool&gt; mirrors the "(Lcom/pdftron/pdf/Annot;)Z" signature, so the
		/// decision from OnShowQuickMenu flows back to Java.
		/// </summary>
		static Delegate GetOnShowQuickMenu_Lcom_pdftron_pdf_Annot_Handler ()
		{
			if (cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_ == null)
				cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnShowQuickMenu_Lcom_pdftron_pdf_Annot_);
			return cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_;
		}

		static bool n_OnShowQuickMenu_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.OnShowQuickMenu (p0);
			return __ret;
		}

		/// <summary>
		/// Seven delegate parameters: the environment, this, three string references and two ints,
		/// in the same order as the JNI signature.
		/// </summary>
		static Delegate GetOnShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIHandler ()
		{
			if (cb_onShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II == null)
				cb_onShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, int>) n_OnShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II);
			return cb_onShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II;
		}

		/// <summary>
		/// The strings arrive as Java string references, not managed strings, and are converted
		/// before forwarding.
		/// </summary>
		static void n_OnShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a managed string. DoNotTransfer leaves the
			// caller's reference undeleted, and a zero handle gives null.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnShowTabInfo (p0, p1, p2, p3, p4);
		}

		/// <summary>
		/// The int delegate parameter carries the raw visibility flags from Java.
		/// </summary>
		static Delegate GetOnSystemUiVisibilityChange_IHandler ()
		{
			if (cb_onSystemUiVisibilityChange_I == null)
				cb_onSystemUiVisibilityChange_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnSystemUiVisibilityChange_I);
			return cb_onSystemUiVisibilityChange_I;
		}

		static void n_OnSystemUiVisibilityChange_I (IntPtr jnienv, IntPtr native__this, int native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The raw int is cast to the managed enum without any check, so flag combinations that
			// match no named member pass through unchanged.
			var p0 = (global::Android.Views.StatusBarVisibility) native_p0;
			__this.OnSystemUiVisibilityChange (p0);
		}

		/// <summary>
		/// Lazily builds and caches the delegate for onTabDocumentLoaded. Its single extra IntPtr
		/// parameter carries the Java string reference.
		/// </summary>
		static Delegate GetOnTabDocumentLoaded_Ljava_lang_String_Handler ()
		{
			if (cb_onTabDocumentLoaded_Ljava_lang_String_ == null)
				cb_onTabDocumentLoaded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTabDocumentLoaded_Ljava_lang_String_);
			return cb_onTabDocumentLoaded_Ljava_lang_String_;
		}
#pragma warning restore 169
	}
}
