/*
 * Connects a tab-hosting viewer fragment's Java callbacks to managed code in both directions. When
 * Java calls one of these methods, the runtime asks for the handler named in its Register
 * attribute. It receives a delegate cached in a static cb_ field, and that delegate runs a static
 * n_ method. The n_ method finds the managed peer of the Java object, converts the JNI arguments
 * and calls the public virtual method. That method, unless a subclass overrides it, packs its
 * arguments into JNI values and calls the Java implementation through _members, releasing any
 * strings it created once the call returns or throws.
 */
using System;

using Android.Runtime;
using Google.Android.Material.Tabs;
using Java.Interop;
using FileInfo = pdftron.PDF.Model.FileInfo;

namespace pdftron.PDF.Controls
{
	public partial class PdfViewCtrlTabHostFragment : AndroidX.Fragment.App.Fragment, TabLayout.IOnTabSelectedListener, Android.Views.View.IOnLayoutChangeListener, Android.Views.View.IOnSystemUiVisibilityChangeListener, NativeAnnotationToolbar.IAnnotationToolbarListener, BookmarksTabLayout.IBookmarksTabsListener, PdfViewCtrlTabFragment.ITabListener, SearchResultsView.ISearchResultsListener, ThumbnailsViewFragment.IOnExportThumbnailsListener, ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener, ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener, UserCropDialogFragment.IOnUserCropDialogDismissListener, UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener,
       pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListener, pdftron.PDF.Dialog.ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, pdftron.PDF.Tools.ToolManager.IQuickMenuListener
    {
        /// <summary>
        /// Java reaches onTabDocumentLoaded here. native__this is the JNI reference to the Java
        /// object and native_p0 its string argument; the caller keeps ownership of both.
        /// </summary>
        private static void n_OnTabDocumentLoaded_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer leaves the JNI reference owned by the caller, so nothing in this
            // method must release it. GetObject returns the managed wrapper for that Java object.
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A Java null arrives as a zero handle and comes back as a null string, which is
            // passed on unchanged.
            var tag = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // The call dispatches virtually, so a managed subclass override runs first. The base
            // version below sends the call back into Java.
            self.OnTabDocumentLoaded(tag);
        }

        /// <summary>
        /// The attribute ties the Java name and the JNI signature "(Ljava/lang/String;)V" (one
        /// String, no return value) to a handler method found by the name given as text. Renaming
        /// the handler method means changing this third argument too.
        /// </summary>
        [Register("onTabDocumentLoaded", "(Ljava/lang/String;)V", "GetOnTabDocumentLoaded_Ljava_lang_String_Handler")]
        public virtual unsafe void OnTabDocumentLoaded(string p0)
        {
            // NewString copies the managed string into a new Java string held as a JNI local
            // reference. The local reference table has limited room, which is why the reference is
            // freed in the finally block below.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            try
            {
                // stackalloc puts the argument array on the stack. Its length and element order
                // must match the parameters in the signature exactly.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeP0);
                // The key is the Java method name, a dot, then the JNI signature; _members uses it
                // to find the Java method to call on this object.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onTabDocumentLoaded.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Runs whether or not the Java call throws, so an exception still releases the
                // local reference.
                JNIEnv.DeleteLocalRef(nativeP0);
            }
        }

        /// <summary>
        /// Returns the delegate Java binds to onTabError. It is built on the first request and
        /// reused from the static field afterwards.
        /// </summary>
        private static Delegate GetOnTabError_ILjava_lang_String_Handler()
        {
            // CreateDelegate wraps the static n_ method so it can be handed to the runtime as the
            // native implementation. The Action's type parameters follow JNI order: env, object,
            // the int, then the string handle.
            if (cb_onTabError_ILjava_lang_String_ == null)
                cb_onTabError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, IntPtr>(n_OnTabError_ILjava_lang_String_));
            return cb_onTabError_ILjava_lang_String_;
        }

        /// <summary>
        /// The int p0 arrives as a plain value and needs no conversion; only the string handle is
        /// turned into a managed string.
        /// </summary>
        private static void n_OnTabError_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var message = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            self.OnTabError(p0, message);
        }

        [Register("onTabError", "(ILjava/lang/String;)V", "GetOnTabError_ILjava_lang_String_Handler")]
        public virtual unsafe void OnTabError(int p0, string p1)
        {
            // Only the string needs a local reference; the int is passed by value with nothing to
            // clean up.
            IntPtr nativeP1 = JNIEnv.NewString(p1);
            try
            {
                // Two slots: args[0] holds the int and args[1] the string handle, in signature
                // order. Swapping them would hand Java values of the wrong types.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(p0);
                args[1] = new JniArgumentValue(nativeP1);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onTabError.(ILjava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeP1);
            }
        }

        /// <summary>
        /// Builds the seven-parameter delegate for onTabIdentityChanged: env, object, four string
        /// handles and an int, matching the Action's type list.
        /// </summary>
        private static Delegate GetOnTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler()
        {
            if (cb_onTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == null)
                cb_onTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>(n_OnTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I));
            return cb_onTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
        }

        /// <summary>
        /// Each native_pN is a borrowed string reference and p4 is a plain int.
        /// </summary>
        private static void n_OnTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Each of the four handles is converted separately. Any of them may be a Java null and
            // then becomes a null string.
            var first = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            var second = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            var third = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            var fourth = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
            self.OnTabIdentityChanged(first, second, third, fourth, p4);
        }

        /// <summary>
        /// The signature lists four Strings followed by one int (I), with no return value.
        /// </summary>
        [Register("onTabIdentityChanged", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", "GetOnTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler")]
        public virtual unsafe void OnTabIdentityChanged(string p0, string p1, string p2, string p3, int p4)
        {
            // All four strings become local references before the call and stay alive together
            // until the finally block releases them.
            IntPtr nativeP0 = JNIEnv.NewString(p0);
            IntPtr nativeP1 = JNIEnv.NewString(p1);
            IntPtr nativeP2 = JNIEnv.NewString(p2);
            IntPtr nativeP3 = JNIEnv.NewString(p3);
            try
            {
                // Five slots: the four string handles in parameter order, then the int p4 last, as
                // the signature requires.
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(nativeP0);
                args[1] = new JniArgumentValue(nativeP1);
                args[2] = new JniArgumentValue(nativeP2);
                args[3] = new JniArgumentValue(nativeP3);
                args[4] = new JniArgumentValue(p4);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onTabIdentityChanged.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", this, args);
            }
            finally
            {
                // Each of the four local references created above is released, so repeated calls
                // do not accumulate references.
                JNIEnv.DeleteLocalRef(nativeP0);
                JNIEnv.DeleteLocalRef(nativeP1);
                JNIEnv.DeleteLocalRef(nativeP2);
                JNIEnv.DeleteLocalRef(nativeP3);
            }
        }

        /// <summary>
        /// Delegate for onTabPaused. The Action's bool parameter carries the JNI Z (boolean)
        /// argument.
        /// </summary>
        private static Delegate GetOnTabPaused_Lcom_pdftron_pdf_model_FileInfo_ZHandler()
        {
            if (cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z == null)
                cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, bool>(n_OnTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z));
            return cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z;
        }

        private static void n_OnTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java FileInfo object. Through the alias at the top of the file, FileInfo
            // here is the model type, and a zero handle yields null.
            var fileInfo = Java.Lang.Object.GetObject<FileInfo>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnTabPaused(fileInfo, p1);
        }

        /// <summary>
        /// Signature: a FileInfo object, then a boolean (Z), with no return value.
        /// </summary>
        [Register("onTabPaused", "(Lcom/pdftron/pdf/model/FileInfo;Z)V", "GetOnTabPaused_Lcom_pdftron_pdf_model_FileInfo_ZHandler")]
        public virtual unsafe void OnTabPaused(FileInfo p0, bool p1)
        {
            // No string is created here, so the call needs no try/finally. The object goes over as
            // its existing handle.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            // A null FileInfo is sent as a zero handle, which Java sees as null. Casting to object
            // makes the null test a plain reference check rather than any overloaded equality.
            args[0] = new JniArgumentValue((object)p0 == null ? IntPtr.Zero : p0.Handle);
            args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onTabPaused.(Lcom/pdftron/pdf/model/FileInfo;Z)V", this, args);
            // Keeps p0 reachable until after the Java call, so the wrapper and its handle cannot
            // be collected while Java is still using the object.
            GC.KeepAlive(p0);
        }

        /// <summary>
        /// The handler's name is matched only as text against the Register attribute; the Java type
        /// it handles is the one in the signature, TabLayout$Tab.
        /// </summary>
        private static Delegate GetOnTabReselected_Landroid_support_design_widget_TabLayout_Tab_Handler()
        {
            if (cb_onTabReselected_Landroid_support_design_widget_TabLayout_Tab_ == null)
                cb_onTabReselected_Landroid_support_design_widget_TabLayout_Tab_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnTabReselected_Landroid_support_design_widget_TabLayout_Tab_));
            return cb_onTabReselected_Landroid_support_design_widget_TabLayout_Tab_;
        }

        private static void n_OnTabReselected_Landroid_support_design_widget_TabLayout_Tab_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The tab is wrapped as the Material TabLayout.Tab binding type; a zero handle gives
            // null.
            var tab = Java.Lang.Object.GetObject<TabLayout.Tab>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnTabReselected(tab);
        }

        /// <summary>
        /// In JNI naming, $ in TabLayout$Tab marks Tab as a nested class of TabLayout. The class
        /// lists TabLayout.IOnTabSelectedListener, whose callbacks include onTabReselected,
        /// onTabSelected and onTabUnselected.
        /// </summary>
        [Register("onTabReselected", "(Lcom/google/android/material/tabs/TabLayout$Tab;)V", "GetOnTabReselected_Landroid_support_design_widget_TabLayout_Tab_Handler")]
        public virtual unsafe void OnTabReselected(TabLayout.Tab p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The tab's current handle is passed without creating a new reference; null becomes a
            // zero handle.
            args[0] = new JniArgumentValue((object)p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onTabReselected.(Lcom/google/android/material/tabs/TabLayout$Tab;)V", this, args);
            // As with FileInfo above, this keeps the tab wrapper alive until Java has returned.
            GC.KeepAlive(p0);
        }

        /// <summary>
        /// Same caching as the other handlers, for onTabSelected.
        /// </summary>
        private static Delegate GetOnTabSelected_Landroid_support_design_widget_TabLayout_Tab_Handler()
        {
            if (cb_onTabSelected_Landroid_support_design_widget_TabLayout_Tab_ == null)
                cb_onTabSelected_Landroid_support_design_widget_TabLayout_Tab_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnTabSelected_Landroid_support_design_widget_TabLayout_Tab_));
            return cb_onTabSelected_Landroid_support_design_widget_TabLayout_Tab_;
        }

        private static void n_OnTabSelected_Landroid_support_design_widget_TabLayout_Tab_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Resolves the managed fragment from the Java object reference before converting the
            // tab argument.
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var tab = Java.Lang.Object.GetObject<TabLayout.Tab>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnTabSelected(tab);
        }

        /// <summary>
        /// Uses the same path as reselection: wrap, dispatch virtually, then fall back to the Java
        /// body.
        /// </summary>
        [Register("onTabSelected", "(Lcom/google/android/material/tabs/TabLayout$Tab;)V", "GetOnTabSelected_Landroid_support_design_widget_TabLayout_Tab_Handler")]
        public virtual unsafe void OnTabSelected(TabLayout.Tab p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue((object)p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onTabSelected.(Lcom/google/android/material/tabs/TabLayout$Tab;)V", this, args);
            GC.KeepAlive(p0);
        }

        /// <summary>
        /// Handler for the argument-free onTabSingleTapConfirmed; the Action carries only env and
        /// object.
        /// </summary>
        private static Delegate GetOnTabSingleTapConfirmedHandler()
        {
            if (cb_onTabSingleTapConfirmed == null)
                cb_onTabSingleTapConfirmed = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnTabSingleTapConfirmed));
            return cb_onTabSingleTapConfirmed;
        }

        /// <summary>
        /// There is nothing to convert beyond the target object.
        /// </summary>
        private static void n_OnTabSingleTapConfirmed(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnTabSingleTapConfirmed();
        }

        /// <summary>
        /// Signature "()V": no parameters, no return value.
        /// </summary>
        [Register("onTabSingleTapConfirmed", "()V", "GetOnTabSingleTapConfirmedHandler")]
        public virtual unsafe void OnTabSingleTapConfirmed()
        {
            // With no arguments, null is passed instead of an argument array.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onTabSingleTapConfirmed.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for onTabThumbSliderStopTrackingTouch, which also takes no arguments.
        /// </summary>
        private static Delegate GetOnTabThumbSliderStopTrackingTouchHandler()
        {
            if (cb_onTabThumbSliderStopTrackingTouch == null)
                cb_onTabThumbSliderStopTrackingTouch = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnTabThumbSliderStopTrackingTouch));
            return cb_onTabThumbSliderStopTrackingTouch;
        }

        private static void n_OnTabThumbSliderStopTrackingTouch(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnTabThumbSliderStopTrackingTouch();
        }

        /// <summary>
        /// No parameters, so the call has no argument array and nothing to free.
        /// </summary>
        [Register("onTabThumbSliderStopTrackingTouch", "()V", "GetOnTabThumbSliderStopTrackingTouchHandler")]
        public virtual unsafe void OnTabThumbSliderStopTrackingTouch()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onTabThumbSliderStopTrackingTouch.()V", this, null);
        }

        /// <summary>
        /// Handler for onTabUnselected, the third TabLayout tab callback.
        /// </summary>
        private static Delegate GetOnTabUnselected_Landroid_support_design_widget_TabLayout_Tab_Handler()
        {
            if (cb_onTabUnselected_Landroid_support_design_widget_TabLayout_Tab_ == null)
                cb_onTabUnselected_Landroid_support_design_widget_TabLayout_Tab_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnTabUnselected_Landroid_support_design_widget_TabLayout_Tab_));
            return cb_onTabUnselected_Landroid_support_design_widget_TabLayout_Tab_;
        }

        private static void n_OnTabUnselected_Landroid_support_design_widget_TabLayout_Tab_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A zero tab handle becomes null and is forwarded as is.
            var tab = Java.Lang.Object.GetObject<TabLayout.Tab>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.OnTabUnselected(tab);
        }

        [Register("onTabUnselected", "(Lcom/google/android/material/tabs/TabLayout$Tab;)V", "GetOnTabUnselected_Landroid_support_design_widget_TabLayout_Tab_Handler")]
        public virtual unsafe void OnTabUnselected(TabLayout.Tab p0)
        {
            // Same packing as for selection; only the Java method key differs.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue((object)p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onTabUnselected.(Lcom/google/android/material/tabs/TabLayout$Tab;)V", this, args);
            GC.KeepAlive(p0);
        }

        /// <summary>
        /// Handler for onThumbnailsEditAttemptWhileReadOnly, a callback with no arguments; the
        /// class lists ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener.
        /// </summary>
        private static Delegate GetOnThumbnailsEditAttemptWhileReadOnlyHandler()
        {
            if (cb_onThumbnailsEditAttemptWhileReadOnly == null)
                cb_onThumbnailsEditAttemptWhileReadOnly = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnThumbnailsEditAttemptWhileReadOnly));
            return cb_onThumbnailsEditAttemptWhileReadOnly;
        }

        private static void n_OnThumbnailsEditAttemptWhileReadOnly(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnThumbnailsEditAttemptWhileReadOnly();
        }

        /// <summary>
        /// Signature "()V": the method takes nothing and returns nothing.
        /// </summary>
        [Register("onThumbnailsEditAttemptWhileReadOnly", "()V", "GetOnThumbnailsEditAttemptWhileReadOnlyHandler")]
        public virtual unsafe void OnThumbnailsEditAttemptWhileReadOnly()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onThumbnailsEditAttemptWhileReadOnly.()V", this, null);
        }

        /// <summary>
        /// Delegate for onThumbnailsViewDialogDismiss, taking an int and a bool after env and
        /// object.
        /// </summary>
        private static Delegate GetOnThumbnailsViewDialogDismiss_IZHandler()
        {
            if (cb_onThumbnailsViewDialogDismiss_IZ == null)
                cb_onThumbnailsViewDialogDismiss_IZ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, bool>(n_OnThumbnailsViewDialogDismiss_IZ));
            return cb_onThumbnailsViewDialogDismiss_IZ;
        }

        /// <summary>
        /// Both arguments are primitives, so neither needs wrapping or conversion.
        /// </summary>
        private static void n_OnThumbnailsViewDialogDismiss_IZ(IntPtr jnienv, IntPtr native__this, int p0, bool p1)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnThumbnailsViewDialogDismiss(p0, p1);
        }

        [Register("onThumbnailsViewDialogDismiss", "(IZ)V", "GetOnThumbnailsViewDialogDismiss_IZHandler")]
        public virtual unsafe void OnThumbnailsViewDialogDismiss(int p0, bool p1)
        {
            // Neither value is a reference, so there is no local reference to delete and no object
            // to keep alive.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onThumbnailsViewDialogDismiss.(IZ)V", this, args);
        }

        /// <summary>
        /// Handler for the argument-free onToggleReflow.
        /// </summary>
        private static Delegate GetOnToggleReflowHandler()
        {
            if (cb_onToggleReflow == null)
                cb_onToggleReflow = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnToggleReflow));
            return cb_onToggleReflow;
        }

        private static void n_OnToggleReflow(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnToggleReflow();
        }

        /// <summary>
        /// Signature "()V".
        /// </summary>
        [Register("onToggleReflow", "()V", "GetOnToggleReflowHandler")]
        public virtual unsafe void OnToggleReflow()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onToggleReflow.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for onUndoRedoPopupClosed.
        /// </summary>
        private static Delegate GetOnUndoRedoPopupClosedHandler()
        {
            if (cb_onUndoRedoPopupClosed == null)
                cb_onUndoRedoPopupClosed = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnUndoRedoPopupClosed));
            return cb_onUndoRedoPopupClosed;
        }

        private static void n_OnUndoRedoPopupClosed(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnUndoRedoPopupClosed();
        }

        /// <summary>
        /// No parameters, no return value.
        /// </summary>
        [Register("onUndoRedoPopupClosed", "()V", "GetOnUndoRedoPopupClosedHandler")]
        public virtual unsafe void OnUndoRedoPopupClosed()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onUndoRedoPopupClosed.()V", this, null);
        }

        /// <summary>
        /// Handler for onUpdateOptionsMenu, which takes no arguments.
        /// </summary>
        private static Delegate GetOnUpdateOptionsMenuHandler()
        {
            if (cb_onUpdateOptionsMenu == null)
                cb_onUpdateOptionsMenu = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnUpdateOptionsMenu));
            return cb_onUpdateOptionsMenu;
        }

        private static void n_OnUpdateOptionsMenu(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnUpdateOptionsMenu();
        }

        /// <summary>
        /// The virtual method forwards to Java with a null argument list.
        /// </summary>
        [Register("onUpdateOptionsMenu", "()V", "GetOnUpdateOptionsMenuHandler")]
        public virtual unsafe void OnUpdateOptionsMenu()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onUpdateOptionsMenu.()V", this, null);
        }

        /// <summary>
        /// Delegate for onUserBookmarkClick, taking a single int.
        /// </summary>
        private static Delegate GetOnUserBookmarkClick_IHandler()
        {
            if (cb_onUserBookmarkClick_I == null)
                cb_onUserBookmarkClick_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_OnUserBookmarkClick_I));
            return cb_onUserBookmarkClick_I;
        }

        /// <summary>
        /// The int arrives as is and is forwarded unchanged.
        /// </summary>
        private static void n_OnUserBookmarkClick_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnUserBookmarkClick(p0);
        }

        /// <summary>
        /// Signature "(I)V": one int, no return value.
        /// </summary>
        [Register("onUserBookmarkClick", "(I)V", "GetOnUserBookmarkClick_IHandler")]
        public virtual unsafe void OnUserBookmarkClick(int p0)
        {
            // One slot holds the int. Being a primitive, it needs no release afterwards.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onUserBookmarkClick.(I)V", this, args);
        }

        /// <summary>
        /// Handler for onUserCropDialogDismiss; the class lists
        /// UserCropDialogFragment.IOnUserCropDialogDismissListener.
        /// </summary>
        private static Delegate GetOnUserCropDialogDismiss_IHandler()
        {
            if (cb_onUserCropDialogDismiss_I == null)
                cb_onUserCropDialogDismiss_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_OnUserCropDialogDismiss_I));
            return cb_onUserCropDialogDismiss_I;
        }

        private static void n_OnUserCropDialogDismiss_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnUserCropDialogDismiss(p0);
        }

        /// <summary>
        /// Signature "(I)V".
        /// </summary>
        [Register("onUserCropDialogDismiss", "(I)V", "GetOnUserCropDialogDismiss_IHandler")]
        public virtual unsafe void OnUserCropDialogDismiss(int p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onUserCropDialogDismiss.(I)V", this, args);
        }

        /// <summary>
        /// Delegate for onUserCropMethodSelected, which takes one int.
        /// </summary>
        private static Delegate GetOnUserCropMethodSelected_IHandler()
        {
            if (cb_onUserCropMethodSelected_I == null)
                cb_onUserCropMethodSelected_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_OnUserCropMethodSelected_I));
            return cb_onUserCropMethodSelected_I;
        }

        private static void n_OnUserCropMethodSelected_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnUserCropMethodSelected(p0);
        }

        /// <summary>
        /// Forwards its single int argument to Java.
        /// </summary>
        [Register("onUserCropMethodSelected", "(I)V", "GetOnUserCropMethodSelected_IHandler")]
        public virtual unsafe void OnUserCropMethodSelected(int p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onUserCropMethodSelected.(I)V", this, args);
        }

        /// <summary>
        /// Handler for onUserCropSelectionDialogFragmentDismiss; the class lists
        /// UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener.
        /// </summary>
        private static Delegate GetOnUserCropSelectionDialogFragmentDismissHandler()
        {
            if (cb_onUserCropSelectionDialogFragmentDismiss == null)
                cb_onUserCropSelectionDialogFragmentDismiss = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnUserCropSelectionDialogFragmentDismiss));
            return cb_onUserCropSelectionDialogFragmentDismiss;
        }

        private static void n_OnUserCropSelectionDialogFragmentDismiss(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnUserCropSelectionDialogFragmentDismiss();
        }

        /// <summary>
        /// Signature "()V".
        /// </summary>
        [Register("onUserCropSelectionDialogFragmentDismiss", "()V", "GetOnUserCropSelectionDialogFragmentDismissHandler")]
        public virtual unsafe void OnUserCropSelectionDialogFragmentDismiss()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onUserCropSelectionDialogFragmentDismiss.()V", this, null);
        }

        /// <summary>
        /// This callback returns a value, so the delegate is a Func whose last type argument, bool,
        /// is the result passed back to Java.
        /// </summary>
        private static Delegate GetOnViewModeColorSelected_IHandler()
        {
            if (cb_onViewModeColorSelected_I == null)
                cb_onViewModeColorSelected_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, bool>(n_OnViewModeColorSelected_I));
            return cb_onViewModeColorSelected_I;
        }

        /// <summary>
        /// Unlike the void handlers, this one returns the managed result to Java as the JNI
        /// boolean.
        /// </summary>
        private static bool n_OnViewModeColorSelected_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Whatever the override or the Java body returns becomes the answer Java receives.
            return self.OnViewModeColorSelected(p0);
        }

        /// <summary>
        /// Signature "(I)Z": one int in, one boolean out.
        /// </summary>
        [Register("onViewModeColorSelected", "(I)Z", "GetOnViewModeColorSelected_IHandler")]
        public virtual unsafe bool OnViewModeColorSelected(int p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            // InvokeVirtualBooleanMethod returns the Java method's result, which this method
            // passes straight to its caller.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("onViewModeColorSelected.(I)Z", this, args);
        }

        /// <summary>
        /// Handler for onViewModeOptionSelected, which takes no arguments.
        /// </summary>
        private static Delegate GetOnViewModeOptionSelectedHandler()
        {
            if (cb_onViewModeOptionSelected == null)
                cb_onViewModeOptionSelected = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnViewModeOptionSelected));
            return cb_onViewModeOptionSelected;
        }

        private static void n_OnViewModeOptionSelected(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<PdfViewCtrlTabHostFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnViewModeOptionSelected();
        }

        /// <summary>
        /// Protected, so managed code outside subclasses cannot call it, but Java still reaches it
        /// through the registered handler.
        /// </summary>
        [Register("onViewModeOptionSelected", "()V", "GetOnViewModeOptionSelectedHandler")]
        protected virtual unsafe void OnViewModeOptionSelected()
        {
            // Calls the Java body with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onViewModeOptionSelected.()V", this, null);
        }

        /// <summary>
        /// Built on first request like the others and kept in its static field for later calls.
        /// </summary>
        private static Delegate GetOnViewModePickerDialogFragmentDismissHandler()
        {
            if (cb_onViewModePickerDialogFragmentDismiss == null)
                cb_onViewModePickerDialogFragmentDismiss = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnViewModePickerDialogFragmentDismiss));
            return cb_onViewModePickerDialogFragmentDismiss;
        }
    }
}
