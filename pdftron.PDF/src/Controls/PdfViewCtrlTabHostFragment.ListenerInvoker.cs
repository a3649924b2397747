/*
 * Connects the Java tab-host listener interface and .NET in both directions. The invoker wraps a
 * Java listener object. Its public methods look up a JNI method ID on first use and cache it,
 * convert managed arguments to JNI values, and call into Java. Its static n_ methods are the entry
 * points Java calls: each one gets the managed listener from the native handle, converts the
 * arguments to managed types and forwards the call. The EventArgs classes carry callback
 * arguments, plus a settable Handled flag where Java expects a boolean answer. The implementor is
 * a registered Java object whose listener methods raise C# delegate fields with a stored sender,
 * so C# code can subscribe to events instead of implementing the interface.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Controls {
	/// <summary>
	/// A fragment that holds TabLayout with a ViewPager. 
	/// </summary>
	public partial class PdfViewCtrlTabHostFragment : global::AndroidX.Fragment.App.Fragment, global::Google.Android.Material.Tabs.TabLayout.IOnTabSelectedListener, global::Android.Views.View.IOnLayoutChangeListener, global::Android.Views.View.IOnSystemUiVisibilityChangeListener, NativeAnnotationToolbar.IAnnotationToolbarListener, BookmarksTabLayout.IBookmarksTabsListener, PdfViewCtrlTabFragment.ITabListener, SearchResultsView.ISearchResultsListener, ThumbnailsViewFragment.IOnExportThumbnailsListener, ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener, ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener, UserCropDialogFragment.IOnUserCropDialogDismissListener, UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener, global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListener, global::pdftron.PDF.Dialog.ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener {

		internal partial class ITabHostListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener {

			/// <summary>
			/// Binds JNI member lookups to the Java interface name and to this invoker type; the
			/// '$' in the name is how JNI writes a type nested inside PdfViewCtrlTabHostFragment.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/pdftron/pdf/controls/PdfViewCtrlTabHostFragment$TabHostListener", typeof (ITabHostListenerInvoker));

#pragma warning disable 0169
			/// <summary>
			/// Creates the wrapper delegate for n_OnExitSearchMode on the first call and caches it
			/// in a static field. Every later call returns that same delegate, so each callback
			/// gets only one wrapper, and the static reference keeps it reachable while Java can
			/// still call it.
			/// </summary>
			static Delegate GetOnExitSearchModeHandler ()
			{
				if (cb_onExitSearchMode == null)
					cb_onExitSearchMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnExitSearchMode);
				return cb_onExitSearchMode;
			}

			static void n_OnExitSearchMode (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer leaves the JNI handle owned by the calling Java frame, so looking
				// up the managed peer does not release a reference that this method does not own.
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnExitSearchMode ();
			}
#pragma warning restore 0169

			public void OnExitSearchMode ()
			{
				// The method ID is resolved against class_ref only while the cached field is still
				// IntPtr.Zero, so only the first call pays for the lookup. "()V" is the JNI
				// signature for no arguments and a void return.
				if (id_onExitSearchMode == IntPtr.Zero)
					id_onExitSearchMode = JNIEnv.GetMethodID (class_ref, "onExitSearchMode", "()V");
				// Dispatches through the Java reference held by this wrapper, so the call reaches
				// whichever Java object this invoker was created around.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onExitSearchMode);
			}

#pragma warning disable 0169
			/// <summary>
			/// Same lazy, cached delegate pattern as the other handler getters, here for the
			/// last-tab-closed callback.
			/// </summary>
			static Delegate GetOnLastTabClosedHandler ()
			{
				if (cb_onLastTabClosed == null)
					cb_onLastTabClosed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLastTabClosed);
				return cb_onLastTabClosed;
			}

			static void n_OnLastTabClosed (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnLastTabClosed ();
			}
#pragma warning restore 0169

			public void OnLastTabClosed ()
			{
				// Resolved once and then reused; the name and signature must match the Java
				// interface method exactly, or GetMethodID fails at the first call.
				if (id_onLastTabClosed == IntPtr.Zero)
					id_onLastTabClosed = JNIEnv.GetMethodID (class_ref, "onLastTabClosed", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLastTabClosed);
			}

#pragma warning disable 0169
			/// <summary>
			/// Builds the native-callable delegate for the navigation-button callback once and
			/// returns the cached instance afterwards.
			/// </summary>
			static Delegate GetOnNavButtonPressedHandler ()
			{
				if (cb_onNavButtonPressed == null)
					cb_onNavButtonPressed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnNavButtonPressed);
				return cb_onNavButtonPressed;
			}

			static void n_OnNavButtonPressed (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnNavButtonPressed ();
			}
#pragma warning restore 0169

			public void OnNavButtonPressed ()
			{
				if (id_onNavButtonPressed == IntPtr.Zero)
					id_onNavButtonPressed = JNIEnv.GetMethodID (class_ref, "onNavButtonPressed", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onNavButtonPressed);
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for the document-open-error callback so repeated registration
			/// lookups get the same object.
			/// </summary>
			static Delegate GetOnOpenDocErrorHandler ()
			{
				if (cb_onOpenDocError == null)
					cb_onOpenDocError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnOpenDocError);
				return cb_onOpenDocError;
			}

			static void n_OnOpenDocError (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnOpenDocError ();
			}
#pragma warning restore 0169

			public void OnOpenDocError ()
			{
				if (id_onOpenDocError == IntPtr.Zero)
					id_onOpenDocError = JNIEnv.GetMethodID (class_ref, "onOpenDocError", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onOpenDocError);
			}

#pragma warning disable 0169
			/// <summary>
			/// The delegate type has five parameters because JNI passes the environment and the
			/// receiver before the method's own arguments: two string handles and an int.
			/// </summary>
			static Delegate GetOnShowFileInFolder_Ljava_lang_String_Ljava_lang_String_IHandler ()
			{
				if (cb_onShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I == null)
					cb_onShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_OnShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I);
				return cb_onShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I;
			}

			static void n_OnShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
			{
				// The receiver is resolved first, so the argument conversions below always run
				// against a valid managed listener.
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Each Java string handle becomes a managed string. Ownership stays with Java, so
				// the handles are not freed here.
				string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnShowFileInFolder (p0, p1, p2);
			}
#pragma warning restore 0169

			public unsafe void OnShowFileInFolder (string p0, string p1, int p2)
			{
				// The signature "(Ljava/lang/String;Ljava/lang/String;I)V" describes two String
				// arguments and an int, with no return value.
				if (id_onShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
					id_onShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "onShowFileInFolder", "(Ljava/lang/String;Ljava/lang/String;I)V");
				// NewString creates JNI local references. They are released right after the call
				// so that repeated invocations do not pile up entries in the JNI local reference
				// table.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// The three JValue slots must follow the Java parameter order. For
				// OnShowFileInFolder(name, path, 2), slot 0 holds the handle for name, slot 1 the
				// handle for path, and slot 2 the int 2.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I, __args);
				// The local references may be deleted only after CallVoidMethod returns. Deleting
				// them earlier would hand Java invalid string handles.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}

#pragma warning disable 0169
			/// <summary>
			/// Lazily creates and caches the delegate for the start-search callback.
			/// </summary>
			static Delegate GetOnStartSearchModeHandler ()
			{
				if (cb_onStartSearchMode == null)
					cb_onStartSearchMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStartSearchMode);
				return cb_onStartSearchMode;
			}

			static void n_OnStartSearchMode (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnStartSearchMode ();
			}
#pragma warning restore 0169

			public void OnStartSearchMode ()
			{
				if (id_onStartSearchMode == IntPtr.Zero)
					id_onStartSearchMode = JNIEnv.GetMethodID (class_ref, "onStartSearchMode", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStartSearchMode);
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for the tab-changed callback, whose native form takes one string
			/// handle after the environment and receiver.
			/// </summary>
			static Delegate GetOnTabChanged_Ljava_lang_String_Handler ()
			{
				if (cb_onTabChanged_Ljava_lang_String_ == null)
					cb_onTabChanged_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTabChanged_Ljava_lang_String_);
				return cb_onTabChanged_Ljava_lang_String_;
			}

			static void n_OnTabChanged_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The tab identifier arrives as a Java string handle and is converted to a managed
				// string before the listener is called.
				string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnTabChanged (p0);
			}
#pragma warning restore 0169

			public unsafe void OnTabChanged (string p0)
			{
				// "(Ljava/lang/String;)V" means one String argument and a void return.
				if (id_onTabChanged_Ljava_lang_String_ == IntPtr.Zero)
					id_onTabChanged_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onTabChanged", "(Ljava/lang/String;)V");
				// A single local reference is created for the argument and freed once the Java
				// call has returned.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTabChanged_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for the host-hidden callback so each request returns the same
			/// instance.
			/// </summary>
			static Delegate GetOnTabHostHiddenHandler ()
			{
				if (cb_onTabHostHidden == null)
					cb_onTabHostHidden = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTabHostHidden);
				return cb_onTabHostHidden;
			}

			static void n_OnTabHostHidden (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnTabHostHidden ();
			}
#pragma warning restore 0169

			public void OnTabHostHidden ()
			{
				if (id_onTabHostHidden == IntPtr.Zero)
					id_onTabHostHidden = JNIEnv.GetMethodID (class_ref, "onTabHostHidden", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTabHostHidden);
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for the host-shown callback in the same way.
			/// </summary>
			static Delegate GetOnTabHostShownHandler ()
			{
				if (cb_onTabHostShown == null)
					cb_onTabHostShown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTabHostShown);
				return cb_onTabHostShown;
			}

			static void n_OnTabHostShown (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnTabHostShown ();
			}
#pragma warning restore 0169

			public void OnTabHostShown ()
			{
				if (id_onTabHostShown == IntPtr.Zero)
					id_onTabHostShown = JNIEnv.GetMethodID (class_ref, "onTabHostShown", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTabHostShown);
			}

#pragma warning disable 0169
			/// <summary>
			/// The delegate carries a bool after the FileInfo handle, matching the JNI boolean
			/// parameter of onTabPaused.
			/// </summary>
			static Delegate GetOnTabPaused_Lcom_pdftron_pdf_model_FileInfo_ZHandler ()
			{
				if (cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z == null)
					cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z);
				return cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z;
			}

			static void n_OnTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The FileInfo handle is wrapped as a managed peer without taking ownership of it.
				// The bool p1 needs no conversion.
				global::pdftron.PDF.Model.FileInfo p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnTabPaused (p0, p1);
			}
#pragma warning restore 0169

			public unsafe void OnTabPaused (global::pdftron.PDF.Model.FileInfo p0, bool p1)
			{
				// In "(Lcom/pdftron/pdf/model/FileInfo;Z)V", Z is the JNI code for boolean.
				if (id_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z == IntPtr.Zero)
					id_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z = JNIEnv.GetMethodID (class_ref, "onTabPaused", "(Lcom/pdftron/pdf/model/FileInfo;Z)V");
				JValue* __args = stackalloc JValue [2];
				// A null FileInfo is sent as IntPtr.Zero, which Java receives as null. A non-null
				// one reuses its existing handle, so no local reference is created and nothing has
				// to be deleted after the call.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// A Func is used instead of an Action because the Java method returns a boolean, and
			/// the delegate's result becomes that return value.
			/// </summary>
			static Delegate GetOnToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_Handler ()
			{
				if (cb_onToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_ == null)
					cb_onToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_);
				return cb_onToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_;
			}

			static bool n_OnToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Both the menu and the inflater are wrapped without taking ownership of their
				// handles before the listener sees them.
				global::Android.Views.IMenu p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenu> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MenuInflater p1 = global::Java.Lang.Object.GetObject<global::Android.Views.MenuInflater> (native_p1, JniHandleOwnership.DoNotTransfer);
				// The managed listener's answer is returned unchanged to the Java caller.
				bool __ret = __this.OnToolbarCreateOptionsMenu (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Caches the bool-returning delegate for the options-item-selected callback.
			/// </summary>
			static Delegate GetOnToolbarOptionsItemSelected_Landroid_view_MenuItem_Handler ()
			{
				if (cb_onToolbarOptionsItemSelected_Landroid_view_MenuItem_ == null)
					cb_onToolbarOptionsItemSelected_Landroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnToolbarOptionsItemSelected_Landroid_view_MenuItem_);
				return cb_onToolbarOptionsItemSelected_Landroid_view_MenuItem_;
			}

			static bool n_OnToolbarOptionsItemSelected_Landroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The selected menu item is wrapped as a managed IMenuItem peer before being
				// forwarded.
				global::Android.Views.IMenuItem p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.OnToolbarOptionsItemSelected (p0);
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Caches the bool-returning delegate for the prepare-options-menu callback.
			/// </summary>
			static Delegate GetOnToolbarPrepareOptionsMenu_Landroid_view_Menu_Handler ()
			{
				if (cb_onToolbarPrepareOptionsMenu_Landroid_view_Menu_ == null)
					cb_onToolbarPrepareOptionsMenu_Landroid_view_Menu_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnToolbarPrepareOptionsMenu_Landroid_view_Menu_);
				return cb_onToolbarPrepareOptionsMenu_Landroid_view_Menu_;
			}

			static bool n_OnToolbarPrepareOptionsMenu_Landroid_view_Menu_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.IMenu p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenu> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The listener's boolean result goes straight back to Java as the return value of
				// the native call.
				bool __ret = __this.OnToolbarPrepareOptionsMenu (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// "()Z" means no arguments and a boolean result. CallBooleanMethod returns that result
			/// as a C# bool.
			/// </summary>
			public bool CanShowFileInFolder ()
			{
				if (id_canShowFileInFolder == IntPtr.Zero)
					id_canShowFileInFolder = JNIEnv.GetMethodID (class_ref, "canShowFileInFolder", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_canShowFileInFolder);
			}

			/// <summary>
			/// Null menu or inflater arguments become IntPtr.Zero. Existing handles are passed as
			/// they are, so no references need releasing afterwards.
			/// </summary>
			public unsafe bool OnToolbarCreateOptionsMenu (global::Android.Views.IMenu p0, global::Android.Views.MenuInflater p1)
			{
				if (id_onToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_ == IntPtr.Zero)
					id_onToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_ = JNIEnv.GetMethodID (class_ref, "onToolbarCreateOptionsMenu", "(Landroid/view/Menu;Landroid/view/MenuInflater;)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_, __args);
				return __rm;
			}

			/// <summary>
			/// One object argument, with the same null-to-IntPtr.Zero mapping. The Java boolean
			/// result is returned as is.
			/// </summary>
			public unsafe bool OnToolbarOptionsItemSelected (global::Android.Views.IMenuItem p0)
			{
				if (id_onToolbarOptionsItemSelected_Landroid_view_MenuItem_ == IntPtr.Zero)
					id_onToolbarOptionsItemSelected_Landroid_view_MenuItem_ = JNIEnv.GetMethodID (class_ref, "onToolbarOptionsItemSelected", "(Landroid/view/MenuItem;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onToolbarOptionsItemSelected_Landroid_view_MenuItem_, __args);
				return __rm;
			}

			/// <summary>
			/// The menu handle is passed to Java's onToolbarPrepareOptionsMenu, and the boolean it
			/// returns is the result of this method.
			/// </summary>
			public unsafe bool OnToolbarPrepareOptionsMenu (global::Android.Views.IMenu p0)
			{
				if (id_onToolbarPrepareOptionsMenu_Landroid_view_Menu_ == IntPtr.Zero)
					id_onToolbarPrepareOptionsMenu_Landroid_view_Menu_ = JNIEnv.GetMethodID (class_ref, "onToolbarPrepareOptionsMenu", "(Landroid/view/Menu;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onToolbarPrepareOptionsMenu_Landroid_view_Menu_, __args);
				return __rm;
			}

		}

		/// <summary>
		/// Carries the answer to a yes-or-no query. Handled is settable so a subscriber can change
		/// the value that the implementor reads back and returns to Java.
		/// </summary>
		public class CanRecreateActivityEventArgs : global::System.EventArgs {
			public CanRecreateActivityEventArgs (bool handled)
			{
				this.handled = handled;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}
		}

		/// <summary>
		/// Works like CanRecreateActivityEventArgs for the show-file-in-folder query: Handled
		/// starts with the value passed in, and a subscriber may overwrite it.
		/// </summary>
		public class CanShowFileInFolderEventArgs : global::System.EventArgs {
			public CanShowFileInFolderEventArgs (bool handled)
			{
				this.handled = handled;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}
		}

		/// <summary>
		/// Holds the three callback values in the Java parameter order: two strings and then an
		/// int. They are read-only once constructed.
		/// </summary>
		public class ShowFileInFolderEventArgs : global::System.EventArgs {
			public ShowFileInFolderEventArgs (string p0, string p1, int p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			string p0;
			public string P0 {
				get { return p0; }
			}

			string p1;
			public string P1 {
				get { return p1; }
			}

			int p2;
			public int P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// Holds the tab identifier string passed to the tab-changed callback.
		/// </summary>
		public class TabChangedEventArgs : global::System.EventArgs {
			public TabChangedEventArgs (string p0)
			{
				this.p0 = p0;
			}

			string p0;
			public string P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Holds the FileInfo, which may be null, and the boolean from the tab-paused callback.
		/// Neither can be changed after construction.
		/// </summary>
		public class TabPausedEventArgs : global::System.EventArgs {
			public TabPausedEventArgs (global::pdftron.PDF.Model.FileInfo p0, bool p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::pdftron.PDF.Model.FileInfo p0;
			public global::pdftron.PDF.Model.FileInfo P0 {
				get { return p0; }
			}

			bool p1;
			public bool P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Carries the menu and inflater to subscribers, plus a settable Handled flag that can
		/// serve as the boolean answer to Java.
		/// </summary>
		public class ToolbarCreateOptionsMenuEventArgs : global::System.EventArgs {
			public ToolbarCreateOptionsMenuEventArgs (bool handled, global::Android.Views.IMenu p0, global::Android.Views.MenuInflater p1)
			{
				this.handled = handled;
				this.p0 = p0;
				this.p1 = p1;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			global::Android.Views.IMenu p0;
			public global::Android.Views.IMenu P0 {
				get { return p0; }
			}

			global::Android.Views.MenuInflater p1;
			public global::Android.Views.MenuInflater P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Carries the selected menu item and a settable Handled flag for the boolean result.
		/// </summary>
		public class ToolbarOptionsItemSelectedEventArgs : global::System.EventArgs {
			public ToolbarOptionsItemSelectedEventArgs (bool handled, global::Android.Views.IMenuItem p0)
			{
				this.handled = handled;
				this.p0 = p0;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			global::Android.Views.IMenuItem p0;
			public global::Android.Views.IMenuItem P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the menu being prepared and a settable Handled flag for the boolean result.
		/// </summary>
		public class ToolbarPrepareOptionsMenuEventArgs : global::System.EventArgs {
			public ToolbarPrepareOptionsMenuEventArgs (bool handled, global::Android.Views.IMenu p0)
			{
				this.handled = handled;
				this.p0 = p0;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			global::Android.Views.IMenu p0;
			public global::Android.Views.IMenu P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/PdfViewCtrlTabHostFragment_TabHostListenerImplementor")]
		internal sealed partial class ITabHostListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener {
			/// <summary>
			/// Passed unchanged as the sender of every event this implementor raises, so
			/// subscribers see the object that created it instead of the implementor.
			/// </summary>
			object sender;

			/// <summary>
			/// Each handler field is a public multicast delegate. When it has no subscribers it is
			/// null, and each raising method checks for that.
			/// </summary>
			public EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.CanRecreateActivityEventArgs> CanRecreateActivityHandler;

			public EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.CanShowFileInFolderEventArgs> CanShowFileInFolderHandler;

			public EventHandler OnExitSearchModeHandler;

			public EventHandler OnLastTabClosedHandler;

			public EventHandler OnNavButtonPressedHandler;

			public EventHandler OnOpenDocErrorHandler;

			public EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ShowFileInFolderEventArgs> OnShowFileInFolderHandler;

			public EventHandler OnStartSearchModeHandler;

			public EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.TabChangedEventArgs> OnTabChangedHandler;

			public EventHandler OnTabHostHiddenHandler;

			public EventHandler OnTabHostShownHandler;

			public EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.TabPausedEventArgs> OnTabPausedHandler;

			public EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ToolbarCreateOptionsMenuEventArgs> OnToolbarCreateOptionsMenuHandler;

			public EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ToolbarOptionsItemSelectedEventArgs> OnToolbarOptionsItemSelectedHandler;

			public EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ToolbarPrepareOptionsMenuEventArgs> OnToolbarPrepareOptionsMenuHandler;

			public ITabHostListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/PdfViewCtrlTabHostFragment_TabHostListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Creation happens in two steps. The Java object of the registered class is
				// created and handed to the base wrapper, which takes over its local reference.
				// FinishCreateInstance then completes construction with the no-argument signature
				// once the managed peer exists.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public bool CanRecreateActivity ()
			{
				// The delegate is copied to a local first, so an unsubscribe on another thread
				// between the null check and the call cannot lead to invoking null.
				var __h = CanRecreateActivityHandler;
				// With no subscriber the query answers false.
				if (__h == null)
					return false;
				// Handled starts as true, so a subscriber that leaves the args alone makes the
				// method return true and has to set Handled to false to refuse. All subscribers
				// share one args object, so the last one to write Handled decides the result.
				var __e = new global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.CanRecreateActivityEventArgs (true);
				__h (sender, __e);
				return __e.Handled;
			}

			public bool CanShowFileInFolder ()
			{
				// Same snapshot-then-check pattern: no subscriber gives false.
				var __h = CanShowFileInFolderHandler;
				if (__h == null)
					return false;
				// Defaults to true. For example, one subscriber that sets Handled = false makes
				// CanShowFileInFolder return false, and one that does nothing makes it return
				// true.
				var __e = new global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.CanShowFileInFolderEventArgs (true);
				__h (sender, __e);
				return __e.Handled;
			}

			public void OnExitSearchMode ()
			{
				// Raises the event with a fresh EventArgs only when someone is subscribed.
				// Otherwise the Java callback does nothing.
				var __h = OnExitSearchModeHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnLastTabClosed ()
			{
				// Copies the handler before checking it, so an unsubscribe between the check and
				// the call does no harm, and raises it only if set.
				var __h = OnLastTabClosedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnNavButtonPressed ()
			{
				// Forwards the navigation-button press to subscribers, if there are any, with the
				// stored sender.
				var __h = OnNavButtonPressedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnOpenDocError ()
			{
				// Raises the open-error event only when a handler is attached. No error details
				// are passed, because the callback has none.
				var __h = OnOpenDocErrorHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnShowFileInFolder (string p0, string p1, int p2)
			{
				// The args object is allocated only when a subscriber exists, and it carries the
				// three Java arguments in their original order.
				var __h = OnShowFileInFolderHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ShowFileInFolderEventArgs (p0, p1, p2));
			}

			public void OnStartSearchMode ()
			{
				var __h = OnStartSearchModeHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnTabChanged (string p0)
			{
				// Wraps the tab identifier in TabChangedEventArgs for subscribers. Without a
				// subscriber the identifier is dropped.
				var __h = OnTabChangedHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.TabChangedEventArgs (p0));
			}

			public void OnTabHostHidden ()
			{
				// Raises the hidden event with empty args when subscribed.
				var __h = OnTabHostHiddenHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnTabHostShown ()
			{
				// Raises the shown event with empty args when subscribed.
				var __h = OnTabHostShownHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnTabPaused (global::pdftron.PDF.Model.FileInfo p0, bool p1)
			{
				// Passes the FileInfo through as received, including null, together with the
				// boolean, inside a new TabPausedEventArgs.
				var __h = OnTabPausedHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.TabPausedEventArgs (p0, p1));
			}
		}
	}
}
