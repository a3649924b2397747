/*
 * Exposes a Java tool object's properties, overridable methods and fields to C# through JNI, with
 * calls going both ways. Each wrapper builds a string of the Java name plus its JNI signature and
 * calls through _members on this instance's Java peer, turning returned references into managed
 * wrappers. Calls from Java come in through the static Get…Handler / n_… pairs: Java gets a cached
 * delegate that finds the managed Tool for the incoming reference and calls its virtual member, so
 * an override in a C# subclass answers Java's call. The M… and SDebug properties read and write
 * Java fields directly instead of calling methods. The public constructor must create the Java
 * object before any of these calls can reach it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
    public abstract unsafe partial class Tool
    {
        /// <summary>
        /// Calls Java's getAnnotCanvasRect on this peer. The returned local reference goes to
        /// GetObject with TransferLocalRef, so the wrapper takes ownership and nothing needs
        /// deleting here. A Java null comes back as a zero handle and gives a null result.
        /// </summary>
        protected virtual unsafe global::Android.Graphics.RectF AnnotCanvasRect {
            [Register ("getAnnotCanvasRect", "()Landroid/graphics/RectF;", "GetGetAnnotCanvasRectHandler")]
            get {
                // The id is the Java method name followed by its JNI signature: no parameters and
                // an android.graphics.RectF result. It must match the Java declaration exactly, or
                // the member lookup fails at run time.
                const string __id = "getAnnotCanvasRect.()Landroid/graphics/RectF;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Works like AnnotCanvasRect, with the same ownership and null rules, but calls
        /// getAnnotRect.
        /// </summary>
        protected virtual unsafe global::Android.Graphics.RectF AnnotRect {
            [Register ("getAnnotRect", "()Landroid/graphics/RectF;", "GetGetAnnotRectHandler")]
            get {
                const string __id = "getAnnotRect.()Landroid/graphics/RectF;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The Java result is typed as the nested ToolModeBase interface, so GetObject is asked for
        /// the IToolModeBase binding rather than a concrete class.
        /// </summary>
        public virtual unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase CurrentDefaultToolMode {
            [Register ("getCurrentDefaultToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetCurrentDefaultToolModeHandler")]
            get {
                const string __id = "getCurrentDefaultToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The getter and setter each carry their own Register attribute and handler, so a subclass
        /// can override either one and still be reached from Java.
        /// </summary>
        public virtual unsafe bool ForceSameNextToolMode {
            [Register ("isForceSameNextToolMode", "()Z", "GetIsForceSameNextToolModeHandler")]
            get {
                const string __id = "isForceSameNextToolMode.()Z";

                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            [Register ("setForceSameNextToolMode", "(Z)V", "GetSetForceSameNextToolMode_ZHandler")]
            set {
                const string __id = "setForceSameNextToolMode.(Z)V";

                // One stack slot holds the boolean argument. It lives only for this call and needs
                // no freeing.
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// A primitive boolean comes straight back from the JNI call with no wrapper or reference
        /// to release. IsEditAnnotTool, IsEditingAnnot and IsQuickMenuShown below work the same
        /// way.
        /// </summary>
        public virtual unsafe bool IsCreatingAnnotation {
            [Register ("isCreatingAnnotation", "()Z", "GetIsCreatingAnnotationHandler")]
            get {
                const string __id = "isCreatingAnnotation.()Z";

                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
        }

        public virtual unsafe bool IsEditAnnotTool {
            [Register ("isEditAnnotTool", "()Z", "GetIsEditAnnotToolHandler")]
            get {
                const string __id = "isEditAnnotTool.()Z";

                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
        }

        public virtual unsafe bool IsEditingAnnot {
            [Register ("isEditingAnnot", "()Z", "GetIsEditingAnnotHandler")]
            get {
                const string __id = "isEditingAnnot.()Z";

                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
        }

        public virtual unsafe bool IsQuickMenuShown {
            [Register ("isQuickMenuShown", "()Z", "GetIsQuickMenuShownHandler")]
            get {
                const string __id = "isQuickMenuShown.()Z";

                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Returns the int from Java's getModeAHLabel unchanged.
        /// </summary>
        protected virtual unsafe int ModeAHLabel {
            [Register ("getModeAHLabel", "()I", "GetGetModeAHLabelHandler")]
            get {
                const string __id = "getModeAHLabel.()I";

                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Unlike the other properties, this one is not virtual in C#. It uses
        /// InvokeNonvirtualObjectMethod, so Tool's own Java getNextToolMode runs even when the Java
        /// object is a subclass that overrides it. No handler is registered, so Java cannot reach a
        /// managed version.
        /// </summary>
        public unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase NextToolMode {
            [Register ("getNextToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetNextToolModeHandler")]
            get {
                const string __id = "getNextToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";

                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// A protected int read through virtual invocation, like ModeAHLabel.
        /// </summary>
        protected virtual unsafe int QuickMenuAnalyticType {
            [Register ("getQuickMenuAnalyticType", "()I", "GetGetQuickMenuAnalyticTypeHandler")]
            get {
                const string __id = "getQuickMenuAnalyticType.()I";

                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists. transfer tells the base class whether this
        /// wrapper now owns javaReference or only borrows it.
        /// </summary>
        protected Tool (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java Tool for the given view control. The base call starts with a zero
        /// handle and DoNotTransfer so that the steps below can bind the real one.
        /// </summary>
        [Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe Tool (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already bound to this instance. Creating a
            // second one would replace that binding, so the constructor returns early.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";
            var __args = stackalloc JniArgumentValue [1];
            // A null p0 is passed to Java as a null reference (IntPtr.Zero).
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Passes the instance's real runtime type, so a managed subclass gets its own Java
            // counterpart class created rather than plain Tool.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
            // The handle is bound before FinishCreateInstance. That way, any call Java makes back
            // into managed code while its constructor runs resolves to this instance.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }

        /// <summary>
        /// Returns the boolean from Java's addAnnotView. Through GetAddAnnotViewHandler, a C#
        /// override also answers calls made from the Java side.
        /// </summary>
        [Register ("addAnnotView", "()Z", "GetAddAnnotViewHandler")]
        protected virtual unsafe bool AddAnnotView ()
        {
            const string __id = "addAnnotView.()Z";

            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            return __rm;
        }

        /// <summary>
        /// A void call with no arguments, so null is passed for the argument array.
        /// </summary>
        [Register ("addOldTools", "()V", "GetAddOldToolsHandler")]
        protected virtual unsafe void AddOldTools ()
        {
            const string __id = "addOldTools.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Same pattern as AddOldTools, for buildAnnotBBox.
        /// </summary>
        [Register ("buildAnnotBBox", "()V", "GetBuildAnnotBBoxHandler")]
        protected virtual unsafe void BuildAnnotBBox ()
        {
            const string __id = "buildAnnotBBox.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Sends the rectangle's handle to Java without giving up ownership of p0. A null p0
        /// becomes a Java null. The result is a RectF wrapper that owns the returned local
        /// reference.
        /// </summary>
        [Register ("calculateQMAnchor", "(Landroid/graphics/RectF;)Landroid/graphics/RectF;", "GetCalculateQMAnchor_Landroid_graphics_RectF_Handler")]
        protected virtual unsafe global::Android.Graphics.RectF CalculateQMAnchor (global::Android.Graphics.RectF p0)
        {
            const string __id = "calculateQMAnchor.(Landroid/graphics/RectF;)Landroid/graphics/RectF;";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The two arguments must stay in this order in the array to match the (Annot, AnnotStyle)
        /// signature. Either one may be null; it is sent to Java as a null reference.
        /// </summary>
        [Register ("canAddAnnotView", "(Lcom/pdftron/pdf/Annot;Lcom/pdftron/pdf/model/AnnotStyle;)Z", "GetCanAddAnnotView_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_model_AnnotStyle_Handler")]
        protected virtual unsafe bool CanAddAnnotView (global::ixratra.PDF.Annot p0, global::pdftron.PDF.Model.AnnotStyle p1)
        {
            const string __id = "canAddAnnotView.(Lcom/pdftron/pdf/Annot;Lcom/pdftron/pdf/model/AnnotStyle;)Z";

            var __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// Public and virtual. Java calls reach a C# override through GetClearTargetPointHandler.
        /// </summary>
        [Register ("clearTargetPoint", "()V", "GetClearTargetPointHandler")]
        public virtual unsafe void ClearTargetPoint ()
        {
            const string __id = "clearTargetPoint.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds the JNI callback for getAnnotCanvasRect on first request and caches it in a
        /// static field. Later calls reuse that one delegate, and the static reference keeps it
        /// from being garbage-collected while Java still holds it.
        /// </summary>
        static Delegate GetGetAnnotCanvasRectHandler ()
        {
            if (cb_getAnnotCanvasRect == null)
                cb_getAnnotCanvasRect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnnotCanvasRect);
            return cb_getAnnotCanvasRect;
        }

        /// <summary>
        /// Java owns the incoming this-reference, so the lookup uses DoNotTransfer. The property
        /// result is turned into a new local reference for Java to own; a null rectangle becomes a
        /// zero handle.
        /// </summary>
        static IntPtr n_GetAnnotCanvasRect (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle ( __this.AnnotCanvasRect);
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Same lazy caching as GetGetAnnotCanvasRectHandler, for getAnnotRect.
        /// </summary>
        static Delegate GetGetAnnotRectHandler ()
        {
            if (cb_getAnnotRect == null)
                cb_getAnnotRect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnnotRect);
            return cb_getAnnotRect;
        }

        /// <summary>
        /// Same flow as n_GetAnnotCanvasRect, reading AnnotRect.
        /// </summary>
        static IntPtr n_GetAnnotRect (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle ( __this.AnnotRect);
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback that lets Java read CreateAnnotType through any managed override.
        /// </summary>
        static Delegate GetGetCreateAnnotTypeHandler ()
        {
            if (cb_getCreateAnnotType == null)
                cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
            return cb_getCreateAnnotType;
        }

        /// <summary>
        /// The int is returned to Java as is, with no handle conversion.
        /// </summary>
        static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CreateAnnotType;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for getCurrentDefaultToolMode.
        /// </summary>
        static Delegate GetGetCurrentDefaultToolModeHandler ()
        {
            if (cb_getCurrentDefaultToolMode == null)
                cb_getCurrentDefaultToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentDefaultToolMode);
            return cb_getCurrentDefaultToolMode;
        }

        /// <summary>
        /// Turns the tool-mode wrapper into a local JNI reference owned by Java; a null mode
        /// becomes a zero handle.
        /// </summary>
        static IntPtr n_GetCurrentDefaultToolMode (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle ( __this.CurrentDefaultToolMode);
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the getter callback for isForceSameNextToolMode.
        /// </summary>
        static Delegate GetIsForceSameNextToolModeHandler ()
        {
            if (cb_isForceSameNextToolMode == null)
                cb_isForceSameNextToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsForceSameNextToolMode);
            return cb_isForceSameNextToolMode;
        }

        /// <summary>
        /// The boolean is returned directly, with no reference handling.
        /// </summary>
        static bool n_IsForceSameNextToolMode (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ForceSameNextToolMode;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// The setter callback has no return value, so it is wrapped as an Action instead of a
        /// Func.
        /// </summary>
        static Delegate GetSetForceSameNextToolMode_ZHandler ()
        {
            if (cb_setForceSameNextToolMode_Z == null)
                cb_setForceSameNextToolMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetForceSameNextToolMode_Z);
            return cb_setForceSameNextToolMode_Z;
        }

        /// <summary>
        /// Looks up the managed peer and assigns through the virtual property, so a C# override of
        /// the setter receives the value Java passed.
        /// </summary>
        static void n_SetForceSameNextToolMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ForceSameNextToolMode = p0;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for isCreatingAnnotation.
        /// </summary>
        static Delegate GetIsCreatingAnnotationHandler ()
        {
            if (cb_isCreatingAnnotation == null)
                cb_isCreatingAnnotation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCreatingAnnotation);
            return cb_isCreatingAnnotation;
        }

        /// <summary>
        /// Returns the possibly overridden IsCreatingAnnotation to Java.
        /// </summary>
        static bool n_IsCreatingAnnotation (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsCreatingAnnotation;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for isEditAnnotTool.
        /// </summary>
        static Delegate GetIsEditAnnotToolHandler ()
        {
            if (cb_isEditAnnotTool == null)
                cb_isEditAnnotTool = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEditAnnotTool);
            return cb_isEditAnnotTool;
        }

        /// <summary>
        /// Returns the possibly overridden IsEditAnnotTool to Java.
        /// </summary>
        static bool n_IsEditAnnotTool (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsEditAnnotTool;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for isEditingAnnot.
        /// </summary>
        static Delegate GetIsEditingAnnotHandler ()
        {
            if (cb_isEditingAnnot == null)
                cb_isEditingAnnot = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEditingAnnot);
            return cb_isEditingAnnot;
        }

        /// <summary>
        /// Returns the possibly overridden IsEditingAnnot to Java.
        /// </summary>
        static bool n_IsEditingAnnot (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsEditingAnnot;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for isQuickMenuShown.
        /// </summary>
        static Delegate GetIsQuickMenuShownHandler ()
        {
            if (cb_isQuickMenuShown == null)
                cb_isQuickMenuShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsQuickMenuShown);
            return cb_isQuickMenuShown;
        }

        /// <summary>
        /// Returns the possibly overridden IsQuickMenuShown to Java.
        /// </summary>
        static bool n_IsQuickMenuShown (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsQuickMenuShown;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for getModeAHLabel, so Java can reach a managed override of
        /// ModeAHLabel.
        /// </summary>
        static Delegate GetGetModeAHLabelHandler ()
        {
            if (cb_getModeAHLabel == null)
                cb_getModeAHLabel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetModeAHLabel);
            return cb_getModeAHLabel;
        }

        /// <summary>
        /// Passes the int back unchanged.
        /// </summary>
        static int n_GetModeAHLabel (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ModeAHLabel;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for getQuickMenuAnalyticType.
        /// </summary>
        static Delegate GetGetQuickMenuAnalyticTypeHandler ()
        {
            if (cb_getQuickMenuAnalyticType == null)
                cb_getQuickMenuAnalyticType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetQuickMenuAnalyticType);
            return cb_getQuickMenuAnalyticType;
        }

        /// <summary>
        /// Passes the possibly overridden int back unchanged.
        /// </summary>
        static int n_GetQuickMenuAnalyticType (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.QuickMenuAnalyticType;
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback that lets Java read ToolMode from the managed side.
        /// </summary>
        static Delegate GetGetToolModeHandler ()
        {
            if (cb_getToolMode == null)
                cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
            return cb_getToolMode;
        }

        /// <summary>
        /// The result is returned as a new local reference for Java; null becomes a zero handle.
        /// </summary>
        static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle ( __this.ToolMode);
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback that routes Java's addAnnotView to the virtual AddAnnotView.
        /// </summary>
        static Delegate GetAddAnnotViewHandler ()
        {
            if (cb_addAnnotView == null)
                cb_addAnnotView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AddAnnotView);
            return cb_addAnnotView;
        }

        /// <summary>
        /// Runs the managed AddAnnotView, which is either the override or the base wrapper that
        /// calls back into Java.
        /// </summary>
        static bool n_AddAnnotView (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.AddAnnotView ();
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// A void, no-argument callback, so it is typed Action&lt;IntPtr, IntPtr&gt; (JNI
        /// environment and this).
        /// </summary>
        static Delegate GetAddOldToolsHandler ()
        {
            if (cb_addOldTools == null)
                cb_addOldTools = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddOldTools);
            return cb_addOldTools;
        }

        /// <summary>
        /// Runs the virtual AddOldTools on the managed peer.
        /// </summary>
        static void n_AddOldTools (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AddOldTools ();
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for buildAnnotBBox.
        /// </summary>
        static Delegate GetBuildAnnotBBoxHandler ()
        {
            if (cb_buildAnnotBBox == null)
                cb_buildAnnotBBox = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BuildAnnotBBox);
            return cb_buildAnnotBBox;
        }

        /// <summary>
        /// Runs the virtual BuildAnnotBBox on the managed peer.
        /// </summary>
        static void n_BuildAnnotBBox (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BuildAnnotBBox ();
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// The delegate type has three IntPtr inputs (environment, this, the RectF) and an IntPtr
        /// result handle.
        /// </summary>
        static Delegate GetCalculateQMAnchor_Landroid_graphics_RectF_Handler ()
        {
            if (cb_calculateQMAnchor_Landroid_graphics_RectF_ == null)
                cb_calculateQMAnchor_Landroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CalculateQMAnchor_Landroid_graphics_RectF_);
            return cb_calculateQMAnchor_Landroid_graphics_RectF_;
        }

        /// <summary>
        /// Java still owns the argument reference, so it is wrapped with DoNotTransfer. The result
        /// goes back as a new local reference, or zero for null.
        /// </summary>
        static IntPtr n_CalculateQMAnchor_Landroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.RectF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle ( __this.CalculateQMAnchor (p0));
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for the two-argument canAddAnnotView.
        /// </summary>
        static Delegate GetCanAddAnnotView_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_model_AnnotStyle_Handler ()
        {
            if (cb_canAddAnnotView_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_model_AnnotStyle_ == null)
                cb_canAddAnnotView_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_model_AnnotStyle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CanAddAnnotView_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_model_AnnotStyle_);
            return cb_canAddAnnotView_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_model_AnnotStyle_;
        }

        /// <summary>
        /// Both argument references stay owned by Java and are wrapped with DoNotTransfer. A null
        /// Java argument arrives as a null wrapper.
        /// </summary>
        static bool n_CanAddAnnotView_Lcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_model_AnnotStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::pdftron.PDF.Model.AnnotStyle p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.AnnotStyle> (native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.CanAddAnnotView (p0, p1);
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback for clearTargetPoint.
        /// </summary>
        static Delegate GetClearTargetPointHandler ()
        {
            if (cb_clearTargetPoint == null)
                cb_clearTargetPoint = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearTargetPoint);
            return cb_clearTargetPoint;
        }

        /// <summary>
        /// Runs the virtual ClearTargetPoint so any C# override handles Java's call.
        /// </summary>
        static void n_ClearTargetPoint (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearTargetPoint ();
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Caches the callback that lets Java reach the managed CloseQuickMenu.
        /// </summary>
        static Delegate GetCloseQuickMenuHandler ()
        {
            if (cb_closeQuickMenu == null)
                cb_closeQuickMenu = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseQuickMenu);
            return cb_closeQuickMenu;
        }

        /// <summary>
        /// Runs CloseQuickMenu on the managed peer looked up from Java's this-reference.
        /// </summary>
        static void n_CloseQuickMenu (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CloseQuickMenu ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads and writes the Java String[] field directly, without a method call, so no Java or
        /// C# override is involved.
        /// </summary>
        [Register ("mOverflowMenuItems")]
        protected unsafe global::System.Collections.Generic.IList<string> MOverflowMenuItems {
            get {
                const string __id = "mOverflowMenuItems.[Ljava/lang/String;";

                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // The field value's local reference is passed with TransferLocalRef, so building
                // the list also takes ownership of that reference.
                return JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "mOverflowMenuItems.[Ljava/lang/String;";

                // Builds a Java string array from the list. The finally block deletes that local
                // reference even if SetValue throws; the field keeps its own reference, so the
                // array stays alive.
                IntPtr native_value = JavaArray<string>.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Primitive float field. The value crosses JNI directly, with no reference to free.
        /// </summary>
        [Register ("mPageNumPosAdjust")]
        protected unsafe float MPageNumPosAdjust {
            get {
                const string __id = "mPageNumPosAdjust.F";

                return _members.InstanceFields.GetSingleValue (__id, this);
            }
            set {
                const string __id = "mPageNumPosAdjust.F";

                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        /// <summary>
        /// Getter and setter follow the same ownership pattern as MOverflowMenuItems, for a Paint
        /// object.
        /// </summary>
        [Register ("mPaint4PageNum")]
        protected unsafe global::Android.Graphics.Paint MPaint4PageNum {
            get {
                const string __id = "mPaint4PageNum.Landroid/graphics/Paint;";

                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "mPaint4PageNum.Landroid/graphics/Paint;";

                // The local reference exists only long enough to store it in the field. The
                // finally block removes it on both the success and the failure path.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Direct access to the Java PDFViewCtrl field. Assigning null stores a Java null.
        /// </summary>
        [Register ("mPdfViewCtrl")]
        protected unsafe global::ixratra.PDF.PDFViewCtrl MPdfViewCtrl {
            get {
                const string __id = "mPdfViewCtrl.Lcom/pdftron/pdf/PDFViewCtrl;";

                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "mPdfViewCtrl.Lcom/pdftron/pdf/PDFViewCtrl;";

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Direct access to the QuickMenu field. The getter wraps the object currently stored
        /// there, or returns null if the field is empty.
        /// </summary>
        [Register ("mQuickMenu")]
        protected unsafe global::pdftron.PDF.Tools.QuickMenu MQuickMenu {
            get {
                const string __id = "mQuickMenu.Lcom/pdftron/pdf/tools/QuickMenu;";

                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.QuickMenu> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "mQuickMenu.Lcom/pdftron/pdf/tools/QuickMenu;";

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Primitive int field, read and written as is.
        /// </summary>
        [Register ("mSelectPageNum")]
        protected unsafe int MSelectPageNum {
            get {
                const string __id = "mSelectPageNum.I";

                return _members.InstanceFields.GetInt32Value (__id, this);
            }
            set {
                const string __id = "mSelectPageNum.I";

                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        /// <summary>
        /// Primitive boolean field, read and written as is.
        /// </summary>
        [Register ("mStylusUsed")]
        protected unsafe bool MStylusUsed {
            get {
                const string __id = "mStylusUsed.Z";

                return _members.InstanceFields.GetBooleanValue (__id, this);
            }
            set {
                const string __id = "mStylusUsed.Z";

                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        /// <summary>
        /// The getter wraps the RectF object stored in the field itself, so changes made through
        /// the returned wrapper show up in that Java field.
        /// </summary>
        [Register ("mTempPageDrawingRectF")]
        protected unsafe global::Android.Graphics.RectF MTempPageDrawingRectF {
            get {
                const string __id = "mTempPageDrawingRectF.Landroid/graphics/RectF;";

                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "mTempPageDrawingRectF.Landroid/graphics/RectF;";

                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Primitive float field, same access pattern as MPageNumPosAdjust.
        /// </summary>
        [Register ("mTextSize")]
        protected unsafe float MTextSize {
            get {
                const string __id = "mTextSize.F";

                return _members.InstanceFields.GetSingleValue (__id, this);
            }
            set {
                const string __id = "mTextSize.F";

                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        /// <summary>
        /// Primitive float field, read and written as is.
        /// </summary>
        [Register ("mTextVOffset")]
        protected unsafe float MTextVOffset {
            get {
                const string __id = "mTextVOffset.F";

                return _members.InstanceFields.GetSingleValue (__id, this);
            }
            set {
                const string __id = "mTextVOffset.F";

                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        /// <summary>
        /// Primitive boolean field, read and written as is.
        /// </summary>
        [Register ("mUpFromCalloutCreate")]
        protected unsafe bool MUpFromCalloutCreate {
            get {
                const string __id = "mUpFromCalloutCreate.Z";

                return _members.InstanceFields.GetBooleanValue (__id, this);
            }
            set {
                const string __id = "mUpFromCalloutCreate.Z";

                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        /// <summary>
        /// Static Java field accessed through StaticFields with no instance. Its single value is
        /// shared by every Tool.
        /// </summary>
        [Register ("sDebug")]
        protected static unsafe bool SDebug {
            get {
                const string __id = "sDebug.Z";

                return _members.StaticFields.GetBooleanValue (__id);
            }
            set {
                const string __id = "sDebug.Z";

                _members.StaticFields.SetValue (__id, value);
            }
        }

        /// <summary>
        /// The JNI class handle for Tool's Java class, owned by _members. Callers use it without
        /// deleting it.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the shared member table to the base class, so the base resolves methods and fields
        /// against Tool's Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports Tool's Java class handle as this binding's own class level.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports the managed type that matches that Java class, as recorded in _members.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }
}
