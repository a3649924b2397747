/*
 * Lets Java code and .NET code call each other's versions of a set of fragment methods for tab
 * creation, search, system UI, back and key handling, file-open failures and thumbnail export.
 * Most methods come in three parts: a static Get...Handler that creates one callback delegate and
 * caches it in a cb_ field, a static n_ callback that Java invokes, and a virtual managed method.
 * The n_ callback turns raw JNI handles into managed objects and calls the virtual method, so a
 * .NET override runs when Java calls it. The virtual method packs its arguments into JNI values
 * and calls the Java method, so the Java implementation runs unless a .NET subclass overrides it.
 */
using System;
using Android.Widget;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;

namespace pdftron.PDF.Controls 
{
    public partial class PdfViewCtrlTabHostFragment : global::AndroidX.Fragment.App.Fragment, global::Google.Android.Material.Tabs.TabLayout.IOnTabSelectedListener, global::Android.Views.View.IOnLayoutChangeListener, global::Android.Views.View.IOnSystemUiVisibilityChangeListener, global::pdftron.PDF.Controls.NativeAnnotationToolbar.IAnnotationToolbarListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener, global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnExportThumbnailsListener, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener, global::pdftron.PDF.Controls.ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener, global::pdftron.PDF.Controls.UserCropDialogFragment.IOnUserCropDialogDismissListener, global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener, global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListener, global::pdftron.PDF.Dialog.ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener
    {
        /// <summary>
        /// The Register attribute pairs this member with the Java method name, its JNI signature
        /// and the name of the handler getter. No getter or n_ callback for it appears here, so the
        /// only path shown runs from .NET into Java.
        /// </summary>
        [Register("createBookmarkDialogFragmentInstance", "()Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;", "GetCreateBookmarkDialogFragmentInstanceHandler")]
        protected virtual global::pdftron.PDF.Dialog.BookmarksDialogFragment CreateBookmarkDialogFragmentInstance ()
        {
            // The Java call returns a local reference, and TransferLocalRef hands it to the
            // managed wrapper, which releases it. Without that ownership the local reference would
            // leak on each call.
            return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.BookmarksDialogFragment>(_members.InstanceMethods.InvokeVirtualObjectMethod ("createBookmarkDialogFragmentInstance.()Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Creates the delegate on the first request and returns the cached one after that. The JNI
        /// layer calls the getter named in the Register attribute to find the callback for
        /// createOutlineDialogTab.
        /// </summary>
        static Delegate GetCreateOutlineDialogTabHandler ()
        {
            // A null cb_ field means the delegate was never built. After it is set, later calls
            // skip creating it again.
            if (cb_createOutlineDialogTab == null)
                cb_createOutlineDialogTab = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateOutlineDialogTab);
            return cb_createOutlineDialogTab;
        }

        /// <summary>
        /// Java calls this entry point with its environment pointer and the receiving object's
        /// handle. Both arrive as raw pointers.
        /// </summary>
        static IntPtr n_CreateOutlineDialogTab (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer finds or creates the managed peer without taking ownership of the
            // caller's reference, because that reference still belongs to the Java frame.
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the returned tab, so the
            // managed object does not pass ownership of its own handle.
            return JNIEnv.ToLocalJniHandle (__this.CreateOutlineDialogTab ());
        }

        /// <summary>
        /// Invoking the method virtually means a Java subclass override still runs when .NET calls
        /// this method.
        /// </summary>
        [Register("createOutlineDialogTab", "()Lcom/pdftron/pdf/utils/DialogFragmentTab;", "GetCreateOutlineDialogTabHandler")]
        protected virtual global::pdftron.PDF.Tools.Utils.DialogFragmentTab CreateOutlineDialogTab ()
        {
            // The method takes no arguments, so the argument pointer is null. The JNI string key
            // holds both the name and the signature, and that is what selects this overload.
            return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.DialogFragmentTab>(_members.InstanceMethods.InvokeVirtualObjectMethod ("createOutlineDialogTab.()Lcom/pdftron/pdf/utils/DialogFragmentTab;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The suffix in the name repeats the JNI parameter list of three strings and one int. That
        /// keeps this cache field and getter apart from any other createTab overload.
        /// </summary>
        static Delegate GetCreateTab_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler ()
        {
            // The Func type parameters follow the JNI order: environment, receiver, three string
            // handles, the int, and then the returned tab handle.
            if (cb_createTab_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == null)
                cb_createTab_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_CreateTab_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I);
            return cb_createTab_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
        }

        /// <summary>
        /// The three strings arrive as Java string handles and the int arrives as a plain value.
        /// </summary>
        static IntPtr n_CreateTab_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java strings are copied into .NET strings. DoNotTransfer leaves the caller's
            // references alone, so this method does not delete them.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            // The call passes the arguments in the same order Java gave them, then returns a new
            // local reference to the resulting tab.
            return JNIEnv.ToLocalJniHandle (__this.CreateTab (p0, p1, p2, p3));
        }

        /// <summary>
        /// The method is declared unsafe because it builds its argument array with stackalloc and
        /// passes a pointer to it.
        /// </summary>
        [Register("createTab", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Lcom/google/android/material/tabs/TabLayout$Tab;", "GetCreateTab_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler")]
        protected virtual unsafe global::Google.Android.Material.Tabs.TabLayout.Tab CreateTab (string p0, string p1, string p2, int p3)
        {
            // Each NewString makes a Java local reference that only lives for this call. All three
            // are made before the try block, so the finally block can release every one of them.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                // The buffer must hold exactly one slot per JNI parameter, here four. Stack memory
                // avoids a heap allocation on each call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (native_p2);
                // The int goes straight into the last slot. For example, calling CreateTab("a",
                // "b", "c", 2) fills slots 0 to 2 with three string handles and slot 3 with the
                // value 2.
                __args [3] = new JniArgumentValue (p3);
                // The returned tab reference goes to the wrapper through TransferLocalRef, just as
                // in the other object-returning methods.
                return global::Java.Lang.Object.GetObject<global::Google.Android.Material.Tabs.TabLayout.Tab>(_members.InstanceMethods.InvokeVirtualObjectMethod ("createTab.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Lcom/google/android/material/tabs/TabLayout$Tab;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The deletes run in the finally block, so the three string references are
                // released even if the Java call throws. Local references are limited in number,
                // so leaking them on repeated calls could exhaust them.
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        /// <summary>
        /// This method returns nothing, so the delegate is an Action with three pointers:
        /// environment, receiver and bundle.
        /// </summary>
        static Delegate GetCreateTabs_Landroid_os_Bundle_Handler ()
        {
            if (cb_createTabs_Landroid_os_Bundle_ == null)
                cb_createTabs_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CreateTabs_Landroid_os_Bundle_);
            return cb_createTabs_Landroid_os_Bundle_;
        }

        /// <summary>
        /// Java calls this when it invokes createTabs, so a .NET override of CreateTabs runs at
        /// that point.
        /// </summary>
        static void n_CreateTabs_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The bundle handle is wrapped without taking ownership. A null handle gives a null
            // bundle to the override.
            global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CreateTabs (p0);
        }

        /// <summary>
        /// This method is public, unlike most of its neighbours, so outside code can ask the
        /// fragment to build its tabs from a bundle.
        /// </summary>
        [Register("createTabs", "(Landroid/os/Bundle;)V", "GetCreateTabs_Landroid_os_Bundle_Handler")]
        public virtual unsafe void CreateTabs (global::Android.OS.Bundle p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null bundle becomes IntPtr.Zero, which Java receives as null. Otherwise the
            // existing handle of the wrapper is passed, with no copy made.
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("createTabs.(Landroid/os/Bundle;)V", this, __args);
            // KeepAlive keeps the bundle wrapper reachable until the Java call returns. Without
            // it, the wrapper could be collected during the call and its handle freed while Java
            // still uses it.
            GC.KeepAlive (p0);
        }

        /// <summary>
        /// Caches the callback for createUserBookmarkDialogTab. It follows the same lazy pattern as
        /// the outline tab getter.
        /// </summary>
        static Delegate GetCreateUserBookmarkDialogTabHandler ()
        {
            if (cb_createUserBookmarkDialogTab == null)
                cb_createUserBookmarkDialogTab = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateUserBookmarkDialogTab);
            return cb_createUserBookmarkDialogTab;
        }

        /// <summary>
        /// Wraps the receiver and returns a fresh local reference to the tab that the managed
        /// method produced.
        /// </summary>
        static IntPtr n_CreateUserBookmarkDialogTab (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CreateUserBookmarkDialogTab ());
        }

        /// <summary>
        /// Uses the same return type and ownership handling as CreateOutlineDialogTab. Only the
        /// Java method key differs.
        /// </summary>
        [Register("createUserBookmarkDialogTab", "()Lcom/pdftron/pdf/utils/DialogFragmentTab;", "GetCreateUserBookmarkDialogTabHandler")]
        protected virtual global::pdftron.PDF.Tools.Utils.DialogFragmentTab CreateUserBookmarkDialogTab ()
        {
            return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.DialogFragmentTab>(_members.InstanceMethods.InvokeVirtualObjectMethod ("createUserBookmarkDialogTab.()Lcom/pdftron/pdf/utils/DialogFragmentTab;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The delegate takes no arguments besides the environment and the receiver, and it returns
        /// nothing.
        /// </summary>
        static Delegate GetExitSearchModeHandler ()
        {
            if (cb_exitSearchMode == null)
                cb_exitSearchMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ExitSearchMode);
            return cb_exitSearchMode;
        }

        /// <summary>
        /// Forwards Java's exitSearchMode call to the managed virtual method.
        /// </summary>
        static void n_ExitSearchMode (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ExitSearchMode ();
        }

        /// <summary>
        /// With no arguments to marshal, the call passes a null argument pointer.
        /// </summary>
        [Register("exitSearchMode", "()V", "GetExitSearchModeHandler")]
        protected virtual unsafe void ExitSearchMode ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("exitSearchMode.()V", this, null);
        }

        /// <summary>
        /// The Func returns bool, which carries the jboolean result back to Java.
        /// </summary>
        static Delegate GetHandleBackPressedHandler ()
        {
            if (cb_handleBackPressed == null)
                cb_handleBackPressed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HandleBackPressed);
            return cb_handleBackPressed;
        }

        /// <summary>
        /// The value returned here becomes the Java method's result, so an override's true or false
        /// reaches the Java caller.
        /// </summary>
        static bool n_HandleBackPressed (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HandleBackPressed ();
        }

        /// <summary>
        /// The result comes straight from the Java implementation's boolean answer.
        /// </summary>
        [Register("handleBackPressed", "()Z", "GetHandleBackPressedHandler")]
        public virtual unsafe bool HandleBackPressed ()
        {
            return _members.InstanceMethods.InvokeVirtualBooleanMethod ("handleBackPressed.()Z", this, null);
        }

        /// <summary>
        /// The handler name repeats the JNI parameters, an int followed by a KeyEvent.
        /// </summary>
        static Delegate GetHandleKeyUp_ILandroid_view_KeyEvent_Handler ()
        {
            if (cb_handleKeyUp_ILandroid_view_KeyEvent_ == null)
                cb_handleKeyUp_ILandroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool>) n_HandleKeyUp_ILandroid_view_KeyEvent_);
            return cb_handleKeyUp_ILandroid_view_KeyEvent_;
        }

        /// <summary>
        /// The int arrives by value and the KeyEvent arrives as a handle that needs wrapping.
        /// </summary>
        static bool n_HandleKeyUp_ILandroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The event is wrapped without taking ownership, so the Java caller keeps its
            // reference.
            global::Android.Views.KeyEvent p1 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.HandleKeyUp (p0, p1);
        }

        [Register("handleKeyUp", "(ILandroid/view/KeyEvent;)Z", "GetHandleKeyUp_ILandroid_view_KeyEvent_Handler")]
        public virtual unsafe bool HandleKeyUp (int p0, global::Android.Views.KeyEvent p1)
        {
            // Two slots match the two JNI parameters. The int fills slot 0 and the event handle
            // fills slot 1.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            // The result is held in a local first, so KeepAlive can run after the call and before
            // the method returns.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("handleKeyUp.(ILandroid/view/KeyEvent;)Z", this, __args);
            // Keeps the KeyEvent wrapper alive through the Java call. The int needs no such guard
            // because it was copied by value.
            GC.KeepAlive (p1);
            return __rm;
        }

        /// <summary>
        /// Caches the callback for handleNavIconClick.
        /// </summary>
        static Delegate GetHandleNavIconClickHandler ()
        {
            if (cb_handleNavIconClick == null)
                cb_handleNavIconClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HandleNavIconClick);
            return cb_handleNavIconClick;
        }

        static void n_HandleNavIconClick (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.HandleNavIconClick ();
        }

        /// <summary>
        /// Calls the Java handleNavIconClick virtually with no arguments.
        /// </summary>
        [Register("handleNavIconClick", "()V", "GetHandleNavIconClickHandler")]
        protected virtual unsafe void HandleNavIconClick ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("handleNavIconClick.()V", this, null);
        }

        /// <summary>
        /// The _I suffix marks the overload that takes only an int. It has its own cache field,
        /// separate from the overload that also takes a string.
        /// </summary>
        static Delegate GetHandleOpenFileFailed_IHandler ()
        {
            if (cb_handleOpenFileFailed_I == null)
                cb_handleOpenFileFailed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_HandleOpenFileFailed_I);
            return cb_handleOpenFileFailed_I;
        }

        /// <summary>
        /// Passes the int code straight through to the overload with one parameter.
        /// </summary>
        static void n_HandleOpenFileFailed_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.HandleOpenFileFailed (p0);
        }

        /// <summary>
        /// A single int needs no local reference or KeepAlive, only a one-slot argument buffer.
        /// </summary>
        [Register("handleOpenFileFailed", "(I)V", "GetHandleOpenFileFailed_IHandler")]
        protected virtual unsafe void HandleOpenFileFailed (int p0)
        {
            // One slot holds the int code that goes to Java.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("handleOpenFileFailed.(I)V", this, __args);
        }

        /// <summary>
        /// Caches the callback for the overload that takes an int and a string. Its JNI signature
        /// is (ILjava/lang/String;)V.
        /// </summary>
        static Delegate GetHandleOpenFileFailed_ILjava_lang_String_Handler ()
        {
            if (cb_handleOpenFileFailed_ILjava_lang_String_ == null)
                cb_handleOpenFileFailed_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_HandleOpenFileFailed_ILjava_lang_String_);
            return cb_handleOpenFileFailed_ILjava_lang_String_;
        }

        /// <summary>
        /// The string is copied from the Java handle, and then the overload with two parameters is
        /// called.
        /// </summary>
        static void n_HandleOpenFileFailed_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.HandleOpenFileFailed (p0, p1);
        }

        /// <summary>
        /// The signature key selects this overload over the one that takes only an int.
        /// </summary>
        [Register("handleOpenFileFailed", "(ILjava/lang/String;)V", "GetHandleOpenFileFailed_ILjava_lang_String_Handler")]
        protected virtual unsafe void HandleOpenFileFailed (int p0, string p1)
        {
            // The Java string is created before the try block, so the finally block can always
            // delete it.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("handleOpenFileFailed.(ILjava/lang/String;)V", this, __args);
            } finally {
                // Releases the temporary string reference whether or not the Java call succeeded.
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        /// <summary>
        /// The suffix lists three strings and two ints, which matches the JNI signature in the
        /// Register attribute below.
        /// </summary>
        static Delegate GetHandleShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIHandler ()
        {
            if (cb_handleShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II == null)
                cb_handleShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, int>) n_HandleShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II);
            return cb_handleShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II;
        }

        /// <summary>
        /// Copies the three strings, passes the two ints by value, and forwards all five arguments
        /// in their original order.
        /// </summary>
        static void n_HandleShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.HandleShowTabInfo (p0, p1, p2, p3, p4);
        }

        /// <summary>
        /// The order of the five arguments must match the JNI signature exactly, because JNI maps
        /// them by position.
        /// </summary>
        [Register("handleShowTabInfo", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;II)V", "GetHandleShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIHandler")]
        protected virtual unsafe void HandleShowTabInfo (string p0, string p1, string p2, int p3, int p4)
        {
            // Three temporary Java strings are made here, and each one is deleted in the finally
            // block.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                // Five slots hold three string handles followed by two ints.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (native_p2);
                __args [3] = new JniArgumentValue (p3);
                __args [4] = new JniArgumentValue (p4);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("handleShowTabInfo.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;II)V", this, __args);
            } finally {
                // Each local string reference is released after the call, even if the call throws.
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        /// <summary>
        /// This is the first of two handleThumbnailsExport overloads. The full type names in the
        /// suffix keep it apart from the java.io.File overload.
        /// </summary>
        static Delegate GetHandleThumbnailsExport_Lcom_pdftron_pdf_model_ExternalFileInfo_Landroid_util_SparseBooleanArray_Handler ()
        {
            if (cb_handleThumbnailsExport_Lcom_pdftron_pdf_model_ExternalFileInfo_Landroid_util_SparseBooleanArray_ == null)
                cb_handleThumbnailsExport_Lcom_pdftron_pdf_model_ExternalFileInfo_Landroid_util_SparseBooleanArray_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_HandleThumbnailsExport_Lcom_pdftron_pdf_model_ExternalFileInfo_Landroid_util_SparseBooleanArray_);
            return cb_handleThumbnailsExport_Lcom_pdftron_pdf_model_ExternalFileInfo_Landroid_util_SparseBooleanArray_;
        }

        /// <summary>
        /// Wraps both the file-info handle and the SparseBooleanArray handle without taking
        /// ownership.
        /// </summary>
        static void n_HandleThumbnailsExport_Lcom_pdftron_pdf_model_ExternalFileInfo_Landroid_util_SparseBooleanArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            pdftron.PDF.Model.ExternalFileInfo p0 = global::Java.Lang.Object.GetObject<pdftron.PDF.Model.ExternalFileInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Util.SparseBooleanArray p1 = global::Java.Lang.Object.GetObject<global::Android.Util.SparseBooleanArray> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.HandleThumbnailsExport (p0, p1);
        }

        /// <summary>
        /// The two parameters are object references, so each one is turned into a handle, or into
        /// null, before the call.
        /// </summary>
        [Register("handleThumbnailsExport", "(Lcom/pdftron/pdf/model/ExternalFileInfo;Landroid/util/SparseBooleanArray;)V", "GetHandleThumbnailsExport_Lcom_pdftron_pdf_model_ExternalFileInfo_Landroid_util_SparseBooleanArray_Handler")]
        protected virtual unsafe void HandleThumbnailsExport (global::pdftron.PDF.Model.ExternalFileInfo p0, global::Android.Util.SparseBooleanArray p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // A null ExternalFileInfo is passed as a Java null.
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("handleThumbnailsExport.(Lcom/pdftron/pdf/model/ExternalFileInfo;Landroid/util/SparseBooleanArray;)V", this, __args);
            // Both wrappers are kept alive until the Java call returns, so neither handle can be
            // invalidated halfway through the call.
            GC.KeepAlive (p0);
            GC.KeepAlive (p1);
        }

        /// <summary>
        /// Caches the callback for the overload that takes a java.io.File and a SparseBooleanArray.
        /// </summary>
        static Delegate GetHandleThumbnailsExport_Ljava_io_File_Landroid_util_SparseBooleanArray_Handler ()
        {
            if (cb_handleThumbnailsExport_Ljava_io_File_Landroid_util_SparseBooleanArray_ == null)
                cb_handleThumbnailsExport_Ljava_io_File_Landroid_util_SparseBooleanArray_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_HandleThumbnailsExport_Ljava_io_File_Landroid_util_SparseBooleanArray_);
            return cb_handleThumbnailsExport_Ljava_io_File_Landroid_util_SparseBooleanArray_;
        }

        /// <summary>
        /// Wraps both incoming handles and calls the File overload of HandleThumbnailsExport.
        /// </summary>
        static void n_HandleThumbnailsExport_Ljava_io_File_Landroid_util_SparseBooleanArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.IO.File p0 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Util.SparseBooleanArray p1 = global::Java.Lang.Object.GetObject<global::Android.Util.SparseBooleanArray> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.HandleThumbnailsExport (p0, p1);
        }

        /// <summary>
        /// This overload differs from the one above only in the type of its first argument and in
        /// its signature key. The marshaling and KeepAlive handling are the same.
        /// </summary>
        [Register("handleThumbnailsExport", "(Ljava/io/File;Landroid/util/SparseBooleanArray;)V", "GetHandleThumbnailsExport_Ljava_io_File_Landroid_util_SparseBooleanArray_Handler")]
        protected virtual unsafe void HandleThumbnailsExport (global::Java.IO.File p0, global::Android.Util.SparseBooleanArray p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("handleThumbnailsExport.(Ljava/io/File;Landroid/util/SparseBooleanArray;)V", this, __args);
            GC.KeepAlive (p0);
            GC.KeepAlive (p1);
        }

        /// <summary>
        /// Caches the callback for hideSearchResults.
        /// </summary>
        static Delegate GetHideSearchResultsHandler ()
        {
            if (cb_hideSearchResults == null)
                cb_hideSearchResults = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideSearchResults);
            return cb_hideSearchResults;
        }

        static void n_HideSearchResults (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.HideSearchResults ();
        }

        [Register("hideSearchResults", "()V", "GetHideSearchResultsHandler")]
        protected virtual unsafe void HideSearchResults ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("hideSearchResults.()V", this, null);
        }

        /// <summary>
        /// Caches the callback for hideSystemUI.
        /// </summary>
        static Delegate GetHideSystemUIHandler ()
        {
            if (cb_hideSystemUI == null)
                cb_hideSystemUI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideSystemUI);
            return cb_hideSystemUI;
        }

        static void n_HideSystemUI (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.HideSystemUI ();
        }

        [Register("hideSystemUI", "()V", "GetHideSystemUIHandler")]
        protected virtual unsafe void HideSystemUI ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("hideSystemUI.()V", this, null);
        }

        /// <summary>
        /// Caches the callback for hideUI.
        /// </summary>
        static Delegate GetHideUIHandler ()
        {
            if (cb_hideUI == null)
                cb_hideUI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideUI);
            return cb_hideUI;
        }

        static void n_HideUI (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.HideUI ();
        }

        /// <summary>
        /// This method is public, so outside code can hide the fragment's UI directly. It still
        /// calls the Java method virtually.
        /// </summary>
        [Register("hideUI", "()V", "GetHideUIHandler")]
        public virtual unsafe void HideUI ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("hideUI.()V", this, null);
        }

        /// <summary>
        /// The empty third value in Register means no handler is registered. A static method cannot
        /// be overridden, so Java has no callback path into .NET for it.
        /// </summary>
        [Register("newInstance", "(Landroid/os/Bundle;)Lcom/pdftron/pdf/controls/PdfViewCtrlTabHostFragment;", "")]
        public static unsafe global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment NewInstance (global::Android.OS.Bundle p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // StaticMethods calls the Java factory on the class rather than on an instance, so no
            // receiver is passed.
            var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Landroid/os/Bundle;)Lcom/pdftron/pdf/controls/PdfViewCtrlTabHostFragment;", __args);
            // The new fragment's local reference is handed to the managed wrapper, which releases
            // it.
            var __r = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // The bundle stays alive until after the factory and the wrapping are done, and the
            // result is returned only after that.
            GC.KeepAlive (p0);
            return __r;
        }

        /// <summary>
        /// Caches the callback for onAnnotationClicked, which takes an annotation handle and an
        /// int.
        /// </summary>
        static Delegate GetOnAnnotationClicked_Lcom_pdftron_pdf_Annot_IHandler ()
        {
            if (cb_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I == null)
                cb_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnAnnotationClicked_Lcom_pdftron_pdf_Annot_I);
            return cb_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I;
        }

        /// <summary>
        /// Java calls this when an annotation is clicked, so a .NET override of OnAnnotationClicked
        /// receives the event.
        /// </summary>
        static void n_OnAnnotationClicked_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The annotation handle is wrapped as ixratra.PDF.Annot without taking ownership. The
            // int argument is passed on unchanged.
            ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnAnnotationClicked (p0, p1);
        }
    }
}
