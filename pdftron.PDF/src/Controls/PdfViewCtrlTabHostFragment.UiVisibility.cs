/*
 * Exposes the Java viewer host's methods for toolbars, system UI, tabs, titles, dialogs and undo
 * to C#, and lets Java call back into C# overrides of them. Each Java method has three parts here:
 * a static Get…Handler that builds and caches a delegate, a static n_… callback that Java invokes
 * with raw JNI handles, and the virtual method itself. The callback finds the managed object and
 * calls the virtual method; the virtual method packs its arguments into a stack array and invokes
 * the Java method through _members by a name-and-signature string. The Register attribute ties the
 * three parts together, so the Java name, the JNI signature and the handler name must stay
 * consistent. Strings cross the boundary as JNI local references that are created and released
 * around each call, and CanRecreateActivityEvent puts C# handlers onto one shared Java host
 * listener.
 */
using System;
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;
using Google.Android.Material.Tabs;
using Java.Interop;
using pdftron.PDF.Dialog;
using pdftron.PDF.Tools;

namespace pdftron.PDF.Controls
{
    public partial class PdfViewCtrlTabHostFragment : Fragment, TabLayout.IOnTabSelectedListener, Android.Views.View.IOnLayoutChangeListener, Android.Views.View.IOnSystemUiVisibilityChangeListener, NativeAnnotationToolbar.IAnnotationToolbarListener, BookmarksTabLayout.IBookmarksTabsListener, PdfViewCtrlTabFragment.ITabListener, SearchResultsView.ISearchResultsListener, ThumbnailsViewFragment.IOnExportThumbnailsListener, ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener, ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener, UserCropDialogFragment.IOnUserCropDialogDismissListener, UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener, BookmarksDialogFragment.IBookmarksDialogListener, ToolManager.IQuickMenuListener, ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener
    {
        /// <summary>
        /// The signature string lists the Java parameters in order (a View, three Strings and an
        /// int), and the trailing V marks a void return.
        /// </summary>
        [Register("setTabView", "(Landroid/view/View;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", "GetSetTabView_Landroid_view_View_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler")]
        protected virtual unsafe void SetTabView(Android.Views.View? p0, string? p1, string? p2, string? p3, int p4)
        {
            // Each managed string becomes a new JNI local reference before the call. The finally
            // block releases all three, so they are freed even when the Java method throws.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            IntPtr native_p3 = JNIEnv.NewString(p3);
            try
            {
                // stackalloc puts the five-slot argument array on the stack for this call only.
                // The slot order must follow the signature: View, String, String, String, int.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                // A null view is sent as a zero handle, which Java sees as null.
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                __args[1] = new JniArgumentValue(native_p1);
                __args[2] = new JniArgumentValue(native_p2);
                __args[3] = new JniArgumentValue(native_p3);
                __args[4] = new JniArgumentValue(p4);
                // The lookup key is the Java method name, a dot, then its JNI signature. If the
                // key doesn't match a method on the Java class, the lookup fails at run time
                // rather than at build time.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setTabView.(Landroid/view/View;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
                JNIEnv.DeleteLocalRef(native_p3);
                // KeepAlive keeps the managed view wrapper reachable until the Java call has
                // returned, so its handle can't be finalized while Java may still use it.
                GC.KeepAlive(p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Supplies the delegate used when Java's native method for setToolbarsVisible(boolean) is
        /// bound. It is built on the first request and cached in cb_setToolbarsVisible_Z, so every
        /// later request returns the same instance. JNINativeWrapper.CreateDelegate wraps the
        /// callback so that managed exceptions are handled before they reach Java frames.
        /// </summary>
        static Delegate GetSetToolbarsVisible_ZHandler()
        {
            if (cb_setToolbarsVisible_Z == null)
                cb_setToolbarsVisible_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetToolbarsVisible_Z);
            return cb_setToolbarsVisible_Z;
        }

        /// <summary>
        /// Java enters here when setToolbarsVisible(boolean) runs on an object with a managed peer.
        /// The peer is resolved from native__this and the call is dispatched virtually, so a C#
        /// override receives it. DoNotTransfer leaves the handle owned by the Java caller.
        /// </summary>
        static void n_SetToolbarsVisible_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetToolbarsVisible(p0);
        }
#pragma warning restore 0169

        [Register("setToolbarsVisible", "(Z)V", "GetSetToolbarsVisible_ZHandler")]
        public virtual unsafe void SetToolbarsVisible(bool p0)
        {
            // The Z in (Z)V is a Java boolean. The one-argument and two-argument overloads are
            // separate Java methods, each with its own signature, handler and cached delegate.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setToolbarsVisible.(Z)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Same lazy caching as the one-argument overload, but stored in cb_setToolbarsVisible_ZZ
        /// and bound to the (ZZ)V signature.
        /// </summary>
        static Delegate GetSetToolbarsVisible_ZZHandler()
        {
            if (cb_setToolbarsVisible_ZZ == null)
                cb_setToolbarsVisible_ZZ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool, bool>)n_SetToolbarsVisible_ZZ);
            return cb_setToolbarsVisible_ZZ;
        }

        /// <summary>
        /// Forwards both booleans in the order Java passed them to the two-argument managed
        /// overload.
        /// </summary>
        static void n_SetToolbarsVisible_ZZ(IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetToolbarsVisible(p0, p1);
        }
#pragma warning restore 0169

        [Register("setToolbarsVisible", "(ZZ)V", "GetSetToolbarsVisible_ZZHandler")]
        public virtual unsafe void SetToolbarsVisible(bool p0, bool p1)
        {
            // p0 goes in slot 0 and p1 in slot 1. Because both are booleans, swapping them would
            // still compile and still match (ZZ)V, but it would silently change the meaning of the
            // call.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setToolbarsVisible.(ZZ)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for setThumbSliderVisibility(boolean, boolean) in
        /// cb_setThumbSliderVisibility_ZZ, creating it only if the field is still null.
        /// </summary>
        static Delegate GetSetThumbSliderVisibility_ZZHandler()
        {
            if (cb_setThumbSliderVisibility_ZZ == null)
                cb_setThumbSliderVisibility_ZZ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool, bool>)n_SetThumbSliderVisibility_ZZ);
            return cb_setThumbSliderVisibility_ZZ;
        }

        /// <summary>
        /// Resolves the managed peer and passes both flags unchanged to the virtual
        /// SetThumbSliderVisibility.
        /// </summary>
        static void n_SetThumbSliderVisibility_ZZ(IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetThumbSliderVisibility(p0, p1);
        }
#pragma warning restore 0169

        [Register("setThumbSliderVisibility", "(ZZ)V", "GetSetThumbSliderVisibility_ZZHandler")]
        public virtual unsafe void SetThumbSliderVisibility(bool p0, bool p1)
        {
            // Both flags are booleans, so the order of the two slots must follow the Java
            // declaration exactly.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setThumbSliderVisibility.(ZZ)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the parameterless updateIconsInReflowMode once and returns the
        /// cached instance after that.
        /// </summary>
        static Delegate GetUpdateIconsInReflowModeHandler()
        {
            if (cb_updateIconsInReflowMode == null)
                cb_updateIconsInReflowMode = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_UpdateIconsInReflowMode);
            return cb_updateIconsInReflowMode;
        }

        /// <summary>
        /// A parameterless callback: only the JNI environment and the object handle arrive, and the
        /// managed peer is looked up from the handle.
        /// </summary>
        static void n_UpdateIconsInReflowMode(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateIconsInReflowMode();
        }
#pragma warning restore 0169

        [Register("updateIconsInReflowMode", "()V", "GetUpdateIconsInReflowModeHandler")]
        protected virtual unsafe void UpdateIconsInReflowMode()
        {
            // Passes null instead of an argument array because ()V takes no parameters.
            _members.InstanceMethods.InvokeVirtualVoidMethod("updateIconsInReflowMode.()V", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for updateToolbarDrawable; the Action type takes just the
        /// environment and object handles, matching the ()V signature.
        /// </summary>
        static Delegate GetUpdateToolbarDrawableHandler()
        {
            if (cb_updateToolbarDrawable == null)
                cb_updateToolbarDrawable = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_UpdateToolbarDrawable);
            return cb_updateToolbarDrawable;
        }

        /// <summary>
        /// Forwards the Java call to the managed virtual method, so a subclass override runs
        /// instead of the Java body.
        /// </summary>
        static void n_UpdateToolbarDrawable(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateToolbarDrawable();
        }
#pragma warning restore 0169

        [Register("updateToolbarDrawable", "()V", "GetUpdateToolbarDrawableHandler")]
        public virtual unsafe void UpdateToolbarDrawable()
        {
            // No arguments are packed; the Java method is found by its name and ()V signature.
            _members.InstanceMethods.InvokeVirtualVoidMethod("updateToolbarDrawable.()V", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for updateCloseTabButtonVisibility(boolean) in its own field,
        /// separate from the other boolean handlers.
        /// </summary>
        static Delegate GetUpdateCloseTabButtonVisibility_ZHandler()
        {
            if (cb_updateCloseTabButtonVisibility_Z == null)
                cb_updateCloseTabButtonVisibility_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_UpdateCloseTabButtonVisibility_Z);
            return cb_updateCloseTabButtonVisibility_Z;
        }

        /// <summary>
        /// Passes the single flag through unchanged to UpdateCloseTabButtonVisibility.
        /// </summary>
        static void n_UpdateCloseTabButtonVisibility_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateCloseTabButtonVisibility(p0);
        }
#pragma warning restore 0169

        [Register("updateCloseTabButtonVisibility", "(Z)V", "GetUpdateCloseTabButtonVisibility_ZHandler")]
        protected virtual unsafe void UpdateCloseTabButtonVisibility(bool p0)
        {
            // A one-slot array carries the boolean named in the (Z)V signature.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("updateCloseTabButtonVisibility.(Z)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for updateShareButtonVisibility(boolean), built on first use only.
        /// </summary>
        static Delegate GetUpdateShareButtonVisibility_ZHandler()
        {
            if (cb_updateShareButtonVisibility_Z == null)
                cb_updateShareButtonVisibility_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_UpdateShareButtonVisibility_Z);
            return cb_updateShareButtonVisibility_Z;
        }

        /// <summary>
        /// Resolves the peer without taking ownership of the handle, then forwards the flag.
        /// </summary>
        static void n_UpdateShareButtonVisibility_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateShareButtonVisibility(p0);
        }
#pragma warning restore 0169

        [Register("updateShareButtonVisibility", "(Z)V", "GetUpdateShareButtonVisibility_ZHandler")]
        protected virtual unsafe void UpdateShareButtonVisibility(bool p0)
        {
            // The boolean is wrapped in a JniArgumentValue so that it reaches Java as a jboolean.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("updateShareButtonVisibility.(Z)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for setViewerOverlayUIVisible(boolean) in
        /// cb_setViewerOverlayUIVisible_Z.
        /// </summary>
        static Delegate GetSetViewerOverlayUIVisible_ZHandler()
        {
            if (cb_setViewerOverlayUIVisible_Z == null)
                cb_setViewerOverlayUIVisible_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetViewerOverlayUIVisible_Z);
            return cb_setViewerOverlayUIVisible_Z;
        }

        /// <summary>
        /// Dispatches the Java call to the virtual SetViewerOverlayUIVisible on the resolved
        /// managed object.
        /// </summary>
        static void n_SetViewerOverlayUIVisible_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetViewerOverlayUIVisible(p0);
        }
#pragma warning restore 0169

        [Register("setViewerOverlayUIVisible", "(Z)V", "GetSetViewerOverlayUIVisible_ZHandler")]
        public virtual unsafe void SetViewerOverlayUIVisible(bool p0)
        {
            // Packs the single flag for the (Z)V Java method.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setViewerOverlayUIVisible.(Z)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for the parameterless showSystemUI.
        /// </summary>
        static Delegate GetShowSystemUIHandler()
        {
            if (cb_showSystemUI == null)
                cb_showSystemUI = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_ShowSystemUI);
            return cb_showSystemUI;
        }

        /// <summary>
        /// Resolves the managed peer and calls its ShowSystemUI, so a C# override can take the
        /// place of the Java body.
        /// </summary>
        static void n_ShowSystemUI(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowSystemUI();
        }
#pragma warning restore 0169

        [Register("showSystemUI", "()V", "GetShowSystemUIHandler")]
        protected virtual unsafe void ShowSystemUI()
        {
            // No arguments; the method is looked up as showSystemUI with the ()V signature.
            _members.InstanceMethods.InvokeVirtualVoidMethod("showSystemUI.()V", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for showUI, created only while cb_showUI is still null.
        /// </summary>
        static Delegate GetShowUIHandler()
        {
            if (cb_showUI == null)
                cb_showUI = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_ShowUI);
            return cb_showUI;
        }

        /// <summary>
        /// Forwards Java's showUI call to the managed virtual method.
        /// </summary>
        static void n_ShowUI(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowUI();
        }
#pragma warning restore 0169

        [Register("showUI", "()V", "GetShowUIHandler")]
        public virtual unsafe void ShowUI()
        {
            // Invokes the Java showUI, passing no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("showUI.()V", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for stopHideToolbarsTimer.
        /// </summary>
        static Delegate GetStopHideToolbarsTimerHandler()
        {
            if (cb_stopHideToolbarsTimer == null)
                cb_stopHideToolbarsTimer = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_StopHideToolbarsTimer);
            return cb_stopHideToolbarsTimer;
        }

        /// <summary>
        /// Routes Java's call to the managed StopHideToolbarsTimer on the peer object.
        /// </summary>
        static void n_StopHideToolbarsTimer(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.StopHideToolbarsTimer();
        }
#pragma warning restore 0169

        [Register("stopHideToolbarsTimer", "()V", "GetStopHideToolbarsTimerHandler")]
        public virtual unsafe void StopHideToolbarsTimer()
        {
            // Invokes the Java method by its name and ()V signature, with no argument array.
            _members.InstanceMethods.InvokeVirtualVoidMethod("stopHideToolbarsTimer.()V", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for undo in cb_undo.
        /// </summary>
        static Delegate GetUndoHandler()
        {
            if (cb_undo == null)
                cb_undo = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Undo);
            return cb_undo;
        }

        /// <summary>
        /// Resolves the peer and forwards Java's undo call to the managed virtual Undo.
        /// </summary>
        static void n_Undo(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Undo();
        }
#pragma warning restore 0169

        [Register("undo", "()V", "GetUndoHandler")]
        protected virtual unsafe void Undo()
        {
            // Calls the Java undo with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("undo.()V", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// The Action type carries three string handles and two ints, in the same order as the Java
        /// signature.
        /// </summary>
        static Delegate GetShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIHandler()
        {
            if (cb_showTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II == null)
                cb_showTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, int>)n_ShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II);
            return cb_showTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II;
        }

        /// <summary>
        /// Java hands over three string references and two ints.
        /// </summary>
        static void n_ShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Each Java string is copied into a managed string. DoNotTransfer leaves the incoming
            // local references for the Java caller to release.
            string? p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string? p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string? p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.ShowTabInfo(p0, p1, p2, p3, p4);
        }
#pragma warning restore 0169

        /// <summary>
        /// The signature reads three Strings, then two ints (II), with a void return.
        /// </summary>
        [Register("showTabInfo", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;II)V", "GetShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIHandler")]
        public virtual unsafe void ShowTabInfo(string? p0, string? p1, string? p2, int p3, int p4)
        {
            // Three local string references are created here and released in the finally block. No
            // KeepAlive is needed because only strings and ints are passed, with no managed
            // wrapper objects.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                // Slots 0 to 2 hold the string handles and slots 3 and 4 hold the ints, matching
                // (String, String, String, int, int).
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                __args[2] = new JniArgumentValue(native_p2);
                __args[3] = new JniArgumentValue(p3);
                __args[4] = new JniArgumentValue(p4);
                _members.InstanceMethods.InvokeVirtualVoidMethod("showTabInfo.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;II)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for the parameterless showRotateDialog.
        /// </summary>
        static Delegate GetShowRotateDialogHandler()
        {
            if (cb_showRotateDialog == null)
                cb_showRotateDialog = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_ShowRotateDialog);
            return cb_showRotateDialog;
        }

        /// <summary>
        /// Forwards Java's call to the managed ShowRotateDialog so an override can replace it.
        /// </summary>
        static void n_ShowRotateDialog(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowRotateDialog();
        }
#pragma warning restore 0169

        [Register("showRotateDialog", "()V", "GetShowRotateDialogHandler")]
        protected virtual unsafe void ShowRotateDialog()
        {
            // Invokes the Java showRotateDialog with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("showRotateDialog.()V", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for showSystemStatusBar.
        /// </summary>
        static Delegate GetShowSystemStatusBarHandler()
        {
            if (cb_showSystemStatusBar == null)
                cb_showSystemStatusBar = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_ShowSystemStatusBar);
            return cb_showSystemStatusBar;
        }

        /// <summary>
        /// Resolves the peer and calls its virtual ShowSystemStatusBar.
        /// </summary>
        static void n_ShowSystemStatusBar(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowSystemStatusBar();
        }
#pragma warning restore 0169

        [Register("showSystemStatusBar", "()V", "GetShowSystemStatusBarHandler")]
        protected virtual unsafe void ShowSystemStatusBar()
        {
            // Calls the Java method with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("showSystemStatusBar.()V", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// This handler uses a Func returning bool rather than an Action, because updateColorMode
        /// returns a Java boolean (()Z).
        /// </summary>
        static Delegate GetUpdateColorModeHandler()
        {
            if (cb_updateColorMode == null)
                cb_updateColorMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_UpdateColorMode);
            return cb_updateColorMode;
        }

        /// <summary>
        /// The managed result goes back to Java as the method's jboolean return value.
        /// </summary>
        static bool n_UpdateColorMode(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.UpdateColorMode();
        }
#pragma warning restore 0169

        [Register("updateColorMode", "()Z", "GetUpdateColorModeHandler")]
        public virtual unsafe bool UpdateColorMode()
        {
            // InvokeVirtualBooleanMethod returns the Java boolean result directly as a C# bool.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("updateColorMode.()Z", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// The Func type takes the environment, object and argument handles and returns a handle,
        /// because shortenTitle returns a String.
        /// </summary>
        static Delegate GetShortenTitle_Ljava_lang_String_Handler()
        {
            if (cb_shortenTitle_Ljava_lang_String_ == null)
                cb_shortenTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_ShortenTitle_Ljava_lang_String_);
            return cb_shortenTitle_Ljava_lang_String_;
        }

        /// <summary>
        /// The managed result is turned into a new Java string, and its handle is returned to Java
        /// as the method's result.
        /// </summary>
        static IntPtr n_ShortenTitle_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The argument is copied into a managed string; its JNI reference stays owned by the
            // caller.
            string? p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string? __ret = __this.ShortenTitle(p0);
            return JNIEnv.NewString(__ret);
        }
#pragma warning restore 0169

        [Register("shortenTitle", "(Ljava/lang/String;)Ljava/lang/String;", "GetShortenTitle_Ljava_lang_String_Handler")]
        protected virtual unsafe string? ShortenTitle(string? p0)
        {
            // Only the argument reference is created here, and the finally block deletes it after
            // the call.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                // The call returns a JniObjectReference to the Java string that shortenTitle
                // returned.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("shortenTitle.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
                // TransferLocalRef lets GetString read the returned string and then release its
                // local reference, so the result is not leaked.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// The Func type carries an int and two object handles and returns bool, matching the (int,
        /// Annot, ToolMode) to boolean signature.
        /// </summary>
        static Delegate GetShowAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler()
        {
            if (cb_showAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
                cb_showAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, bool>)n_ShowAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_);
            return cb_showAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
        }

        /// <summary>
        /// The int arrives as a plain value, while the Annot and ToolMode arrive as object handles
        /// that need to be resolved to managed wrappers.
        /// </summary>
        static bool n_ShowAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Annot type comes from the ixratra namespace, as the Java signature
            // expects com/pdftron/pdf/Annot.
            var p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The ToolMode handle is resolved to its managed wrapper without taking ownership,
            // then passed with the other arguments to the virtual method.
            var p2 = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.ToolMode>(native_p2, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.ShowAnnotationToolbar(p0, p1, p2);
            return __ret;
        }
#pragma warning restore 0169

        [Register("showAnnotationToolbar", "(ILcom/pdftron/pdf/Annot;Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)Z", "GetShowAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler")]
        protected virtual unsafe bool ShowAnnotationToolbar(int p0, global::ixratra.PDF.Annot? p1, global::pdftron.PDF.Tools.ToolManager.ToolMode? p2)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            // Both objects are cast to Java.Lang.Object to read their JNI handle; a null object is
            // sent as a zero handle.
            __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            __args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
            // The boolean that the Java method returns is kept in __ret until both arguments have
            // been kept alive.
            bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod("showAnnotationToolbar.(ILcom/pdftron/pdf/Annot;Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)Z", this, __args);
            // Both KeepAlive calls come after the Java call so that neither wrapper can be
            // finalized while its handle is still in use.
            GC.KeepAlive(p1);
            GC.KeepAlive(p2);
            return __ret;
        }

#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate for showExportPagesSuccess(int, String, String).
        /// </summary>
        static Delegate GetShowExportPagesSuccess_ILjava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_showExportPagesSuccess_ILjava_lang_String_Ljava_lang_String_ == null)
                cb_showExportPagesSuccess_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>)n_ShowExportPagesSuccess_ILjava_lang_String_Ljava_lang_String_);
            return cb_showExportPagesSuccess_ILjava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Java passes an int followed by two string references.
        /// </summary>
        static void n_ShowExportPagesSuccess_ILjava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Both strings are copied into managed strings before the call, and their references
            // remain the caller's to release.
            string? p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string? p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.ShowExportPagesSuccess(p0, p1, p2);
        }
#pragma warning restore 0169

        [Register("showExportPagesSuccess", "(ILjava/lang/String;Ljava/lang/String;)V", "GetShowExportPagesSuccess_ILjava_lang_String_Ljava_lang_String_Handler")]
        protected virtual unsafe void ShowExportPagesSuccess(int p0, string? p1, string? p2)
        {
            // Two local string references are created and then freed in the finally block, even if
            // the call throws.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                // Slot 0 holds the int, and slots 1 and 2 hold the two strings, following the
                // (ILjava/lang/String;Ljava/lang/String;)V order.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(native_p1);
                __args[2] = new JniArgumentValue(native_p2);
                _members.InstanceMethods.InvokeVirtualVoidMethod("showExportPagesSuccess.(ILjava/lang/String;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
            }
        }

        /// <summary>
        /// Presents Java's ITabHostListener callback for activity recreation as a C# event.
        /// </summary>
        public event EventHandler<PdfViewCtrlTabHostFragment.CanRecreateActivityEventArgs> CanRecreateActivityEvent
        {
            add
            {
                // The first subscription creates one implementor through
                // __CreateITabHostListenerImplementor, registers it with AddHostListener and keeps
                // it weakly in weak_implementor_AddHostListener. Later subscriptions only add to
                // that implementor's CanRecreateActivityHandler.
                global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
                        ref weak_implementor_AddHostListener,
                        __CreateITabHostListenerImplementor,
                        AddHostListener,
                        __h => __h.CanRecreateActivityHandler += value);
            }
            remove
            {
                // Each removal detaches one handler. Once __IsEmpty reports that no handlers
                // remain, the implementor is unregistered through RemoveHostListener.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
                        ref weak_implementor_AddHostListener,
                        __h => global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty (__h),
                        v => RemoveHostListener(v),
                        __h => __h.CanRecreateActivityHandler -= value);
            }
        }
    }
}
