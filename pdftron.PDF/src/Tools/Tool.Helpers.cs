/*
 * Connects the managed Tool class to its Java counterpart through JNI, in both directions. Each
 * managed method packs its arguments into JniArgumentValue slots and calls the Java method named
 * by a "name.signature" key through _members. Each static Get…Handler method lazily builds a
 * delegate around an n_ callback and caches it in a static cb_ field. The runtime hands that
 * delegate to Java, so a Java call on a managed Tool arrives at the n_ method, which resolves the
 * wrapper and calls the C# virtual, letting a managed override replace the Java behaviour. The
 * static members have an empty connector string, so they only call out to Java and take no
 * override.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Interop;
using Java.Lang;
using pdftron.PDF.Tools;
using ixratra.PDF;

namespace pdftron.PDF.Tools
{
    public abstract partial class Tool : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.ITool {
        /// <summary>
        /// The attribute maps this member to the Java method closeQuickMenu with signature ()V,
        /// meaning no parameters and a void return. The third string names the connector that lets
        /// Java calls reach a managed override.
        /// </summary>
        [global::Android.Runtime.Register ("closeQuickMenu", "()V", "GetCloseQuickMenuHandler")]
        public virtual unsafe void CloseQuickMenu ()
        {
            // The key is the Java method name and its JNI signature joined by a dot. _members
            // resolves the method from this exact text, so it must stay identical to the name and
            // signature in the Register attribute.
            const string __id = "closeQuickMenu.()V";
            try {
                // The argument pointer is null because the signature declares no parameters;
                // passing slots here would not match ()V.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }
        /// <summary>
        /// The delegate is created on the first request and kept in the static field
        /// cb_convDp2Pix_F, so every later request returns the same instance. Holding it in a
        /// static also keeps it reachable, so the garbage collector cannot reclaim a delegate whose
        /// native entry point Java still uses.
        /// </summary>
        static Delegate GetConvDp2Pix_FHandler ()
        {
            // The Func type lists the JNIEnv pointer, the Java this handle, the float argument and
            // the float result. It must match (F)F with the two leading pointers that every JNI
            // native method receives.
            if (cb_convDp2Pix_F == null)
                cb_convDp2Pix_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float>) n_ConvDp2Pix_F);
            return cb_convDp2Pix_F;
        }
        /// <summary>
        /// Java calls this when convDp2Pix runs on an object whose peer is a managed Tool. It finds
        /// that wrapper and calls the C# virtual, so a subclass override of ConvDp2Pix takes effect
        /// for Java callers too.
        /// </summary>
        static float n_ConvDp2Pix_F (IntPtr jnienv, IntPtr native__this, float p0)
        {
            // DoNotTransfer is used because the incoming handle is a local reference owned by the
            // calling JNI frame; the wrapper lookup must not release it.
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A float crosses JNI by value, so the result is returned directly with no handle
            // conversion.
            return __this.ConvDp2Pix (p0);
        }
        [global::Android.Runtime.Register ("convDp2Pix", "(F)F", "GetConvDp2Pix_FHandler")]
        protected virtual unsafe float ConvDp2Pix (float p0)
        {
            const string __id = "convDp2Pix.(F)F";

            // There is one stack slot per Java parameter, filled in signature order. The
            // stackalloc is why the method is marked unsafe, and the buffer lives only for this
            // call.
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            try {
                // Single is the managed name for a Java float. For example, ConvDp2Pix(2f) sends
                // one float slot holding 2 and returns whatever float the Java method produces,
                // unchanged on the managed side.
                return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// This connector has the same shape as the ConvDp2Pix one, cached in cb_convPix2Dp_F:
        /// float in, float out.
        /// </summary>
        static Delegate GetConvPix2Dp_FHandler ()
        {
            if (cb_convPix2Dp_F == null)
                cb_convPix2Dp_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float>) n_ConvPix2Dp_F);
            return cb_convPix2Dp_F;
        }

        /// <summary>
        /// Java dispatches convPix2Dp here for managed subclasses, and this forwards to the C#
        /// virtual below.
        /// </summary>
        static float n_ConvPix2Dp_F (IntPtr jnienv, IntPtr native__this, float p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ConvPix2Dp (p0);
        }

        [global::Android.Runtime.Register ("convPix2Dp", "(F)F", "GetConvPix2Dp_FHandler")]
        protected virtual unsafe float ConvPix2Dp (float p0)
        {
            // The key differs from the ConvDp2Pix key only in the method name, since the signature
            // (F)F is the same.
            const string __id = "convPix2Dp.(F)F";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            try {
                // The float result of the Java method is returned as is.
                return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// This connector is for a method taking an object and an int and returning an object, so
        /// the delegate returns an IntPtr handle.
        /// </summary>
        static Delegate GetConvertFromPageRectToScreenRect_Lcom_pdftron_pdf_Rect_IHandler ()
        {
            if (cb_convertFromPageRectToScreenRect_Lcom_pdftron_pdf_Rect_I == null)
                cb_convertFromPageRectToScreenRect_Lcom_pdftron_pdf_Rect_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConvertFromPageRectToScreenRect_Lcom_pdftron_pdf_Rect_I);
            return cb_convertFromPageRectToScreenRect_Lcom_pdftron_pdf_Rect_I;
        }

        static IntPtr n_ConvertFromPageRectToScreenRect_Lcom_pdftron_pdf_Rect_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Rect argument is wrapped without taking ownership. A Java null arrives as
            // IntPtr.Zero, and the lookup then yields null.
            global::ixratra.PDF.Rect p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p0, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a fresh local reference to the managed result, which
            // becomes the Java return value. A null result becomes a zero handle, which is Java
            // null.
            return JNIEnv.ToLocalJniHandle (__this.ConvertFromPageRectToScreenRect (p0, p1));
        }

        [global::Android.Runtime.Register ("convertFromPageRectToScreenRect", "(Lcom/pdftron/pdf/Rect;I)Lcom/pdftron/pdf/Rect;", "GetConvertFromPageRectToScreenRect_Lcom_pdftron_pdf_Rect_IHandler")]
        protected virtual unsafe global::ixratra.PDF.Rect ConvertFromPageRectToScreenRect (global::ixratra.PDF.Rect p0, int p1)
        {
            const string __id = "convertFromPageRectToScreenRect.(Lcom/pdftron/pdf/Rect;I)Lcom/pdftron/pdf/Rect;";

            var __args = stackalloc JniArgumentValue [2];
            // A null Rect is sent as IntPtr.Zero, which Java sees as null; reading Handle on null
            // would throw instead.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The int goes in the second slot because the signature lists the Rect first and the
            // int second.
            __args [1] = new JniArgumentValue (p1);
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef lets the wrapper take over and release the local reference Java
                // returned, so repeated calls do not pile up local references. A null return comes
                // back as null.
                return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Connector for createQuickMenu: no arguments, one object result, so the delegate carries
        /// only the two JNI pointers plus the return.
        /// </summary>
        static Delegate GetCreateQuickMenuHandler ()
        {
            if (cb_createQuickMenu == null)
                cb_createQuickMenu = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateQuickMenu);
            return cb_createQuickMenu;
        }

        static IntPtr n_CreateQuickMenu (IntPtr jnienv, IntPtr native__this)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The QuickMenu built by the managed implementation is handed back to Java as a new
            // local reference.
            return JNIEnv.ToLocalJniHandle (__this.CreateQuickMenu ());
        }

        [global::Android.Runtime.Register ("createQuickMenu", "()Lcom/pdftron/pdf/tools/QuickMenu;", "GetCreateQuickMenuHandler")]
        protected virtual unsafe QuickMenu CreateQuickMenu ()
        {
            const string __id = "createQuickMenu.()Lcom/pdftron/pdf/tools/QuickMenu;";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The returned QuickMenu reference is wrapped and owned by the wrapper, as with
                // the Rect result above.
                return global::Java.Lang.Object.GetObject<QuickMenu> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// An Action is used rather than a Func because customizeQuickMenuItems returns void.
        /// </summary>
        static Delegate GetCustomizeQuickMenuItems_Lcom_pdftron_pdf_tools_QuickMenu_Handler ()
        {
            if (cb_customizeQuickMenuItems_Lcom_pdftron_pdf_tools_QuickMenu_ == null)
                cb_customizeQuickMenuItems_Lcom_pdftron_pdf_tools_QuickMenu_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CustomizeQuickMenuItems_Lcom_pdftron_pdf_tools_QuickMenu_);
            return cb_customizeQuickMenuItems_Lcom_pdftron_pdf_tools_QuickMenu_;
        }

        static void n_CustomizeQuickMenuItems_Lcom_pdftron_pdf_tools_QuickMenu_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The QuickMenu argument is wrapped for the call without taking ownership of Java's
            // local reference.
            QuickMenu p0 = global::Java.Lang.Object.GetObject<QuickMenu> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CustomizeQuickMenuItems (p0);
        }

        [global::Android.Runtime.Register ("customizeQuickMenuItems", "(Lcom/pdftron/pdf/tools/QuickMenu;)V", "GetCustomizeQuickMenuItems_Lcom_pdftron_pdf_tools_QuickMenu_Handler")]
        protected virtual unsafe void CustomizeQuickMenuItems (QuickMenu p0)
        {
            const string __id = "customizeQuickMenuItems.(Lcom/pdftron/pdf/tools/QuickMenu;)V";

            var __args = stackalloc JniArgumentValue [1];
            // A null menu is passed to Java as a null reference.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Connector for deleteAnnot, a void method with no arguments, cached in cb_deleteAnnot.
        /// </summary>
        static Delegate GetDeleteAnnotHandler ()
        {
            if (cb_deleteAnnot == null)
                cb_deleteAnnot = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DeleteAnnot);
            return cb_deleteAnnot;
        }

        static void n_DeleteAnnot (IntPtr jnienv, IntPtr native__this)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This forwards to the C# virtual, so a managed override of DeleteAnnot runs when Java
            // calls deleteAnnot.
            __this.DeleteAnnot ();
        }

        [global::Android.Runtime.Register ("deleteAnnot", "()V", "GetDeleteAnnotHandler")]
        protected virtual unsafe void DeleteAnnot ()
        {
            const string __id = "deleteAnnot.()V";
            try {
                // The call carries no argument slots, matching ()V.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }
        /// <summary>
        /// Connector for doneOneFingerScrollingWithStylus, another void method without arguments.
        /// </summary>
        static Delegate GetDoneOneFingerScrollingWithStylusHandler ()
        {
            if (cb_doneOneFingerScrollingWithStylus == null)
                cb_doneOneFingerScrollingWithStylus = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DoneOneFingerScrollingWithStylus);
            return cb_doneOneFingerScrollingWithStylus;
        }

        static void n_DoneOneFingerScrollingWithStylus (IntPtr jnienv, IntPtr native__this)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java's call on a managed peer runs the C# virtual, not the Java body directly.
            __this.DoneOneFingerScrollingWithStylus ();
        }

        [global::Android.Runtime.Register ("doneOneFingerScrollingWithStylus", "()V", "GetDoneOneFingerScrollingWithStylusHandler")]
        protected virtual unsafe void DoneOneFingerScrollingWithStylus ()
        {
            const string __id = "doneOneFingerScrollingWithStylus.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }
        /// <summary>
        /// Connector for doneTwoFingerScrolling, with the same no-argument void shape, cached in
        /// cb_doneTwoFingerScrolling.
        /// </summary>
        static Delegate GetDoneTwoFingerScrollingHandler ()
        {
            if (cb_doneTwoFingerScrolling == null)
                cb_doneTwoFingerScrolling = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DoneTwoFingerScrolling);
            return cb_doneTwoFingerScrolling;
        }

        static void n_DoneTwoFingerScrolling (IntPtr jnienv, IntPtr native__this)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This dispatches to the managed virtual so subclasses can react to the call.
            __this.DoneTwoFingerScrolling ();
        }

        [global::Android.Runtime.Register ("doneTwoFingerScrolling", "()V", "GetDoneTwoFingerScrollingHandler")]
        protected virtual unsafe void DoneTwoFingerScrolling ()
        {
            const string __id = "doneTwoFingerScrolling.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }
        /// <summary>
        /// Connector for executeAction: one object argument and a void result.
        /// </summary>
        static Delegate GetExecuteAction_Lcom_pdftron_pdf_ActionParameter_Handler ()
        {
            if (cb_executeAction_Lcom_pdftron_pdf_ActionParameter_ == null)
                cb_executeAction_Lcom_pdftron_pdf_ActionParameter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ExecuteAction_Lcom_pdftron_pdf_ActionParameter_);
            return cb_executeAction_Lcom_pdftron_pdf_ActionParameter_;
        }

        static void n_ExecuteAction_Lcom_pdftron_pdf_ActionParameter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The ActionParameter handle is wrapped without ownership; a null Java argument
            // becomes null here.
            global::ixratra.PDF.ActionParameter p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.ActionParameter> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ExecuteAction (p0);
        }

        [global::Android.Runtime.Register ("executeAction", "(Lcom/pdftron/pdf/ActionParameter;)V", "GetExecuteAction_Lcom_pdftron_pdf_ActionParameter_Handler")]
        public virtual unsafe void ExecuteAction (global::ixratra.PDF.ActionParameter p0)
        {
            const string __id = "executeAction.(Lcom/pdftron/pdf/ActionParameter;)V";

            var __args = stackalloc JniArgumentValue [1];
            // A null parameter reaches Java as a null reference.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }
        /// <summary>
        /// Connector for flattenAnnot, a void method without arguments.
        /// </summary>
        static Delegate GetFlattenAnnotHandler ()
        {
            if (cb_flattenAnnot == null)
                cb_flattenAnnot = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FlattenAnnot);
            return cb_flattenAnnot;
        }

        static void n_FlattenAnnot (IntPtr jnienv, IntPtr native__this)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This forwards Java's call to the managed virtual.
            __this.FlattenAnnot ();
        }

        [global::Android.Runtime.Register ("flattenAnnot", "()V", "GetFlattenAnnotHandler")]
        protected virtual unsafe void FlattenAnnot ()
        {
            const string __id = "flattenAnnot.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// The connector string is empty because the method is static and cannot be overridden, so
        /// no Java-to-managed callback exists for it.
        /// </summary>
        [global::Android.Runtime.Register ("getAnnotationModificationBundle", "(Landroid/os/Bundle;)Landroid/os/Bundle;", "")]
        public static unsafe global::Android.OS.Bundle GetAnnotationModificationBundle (global::Android.OS.Bundle p0)
        {
            const string __id = "getAnnotationModificationBundle.(Landroid/os/Bundle;)Landroid/os/Bundle;";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // StaticMethods invokes on the class, not an instance, so no this handle is passed.
            // The Bundle argument is the only slot.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // The returned Bundle's local reference is owned and released by the wrapper; a null
            // Java result gives null.
            return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for getColorFillKey, which takes an int and returns a Java String as a handle.
        /// </summary>
        static Delegate GetGetColorFillKey_IHandler ()
        {
            if (cb_getColorFillKey_I == null)
                cb_getColorFillKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetColorFillKey_I);
            return cb_getColorFillKey_I;
        }

        static IntPtr n_GetColorFillKey_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString turns the managed string into a new Java string reference for Java to
            // receive. A null managed string yields a zero handle.
            return JNIEnv.NewString (__this.GetColorFillKey (p0));
        }

        [global::Android.Runtime.Register ("getColorFillKey", "(I)Ljava/lang/String;", "GetGetColorFillKey_IHandler")]
        protected virtual unsafe string GetColorFillKey (int p0)
        {
            const string __id = "getColorFillKey.(I)Ljava/lang/String;";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // GetString copies the Java string into a managed string and, under
                // TransferLocalRef, releases the local reference. A null Java string yields null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Connector for getColorKey, cached in cb_getColorKey_I, with the same int-to-String shape
        /// as getColorFillKey.
        /// </summary>
        static Delegate GetGetColorKey_IHandler ()
        {
            if (cb_getColorKey_I == null)
                cb_getColorKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetColorKey_I);
            return cb_getColorKey_I;
        }

        static IntPtr n_GetColorKey_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed override's string is converted to a Java string on return.
            return JNIEnv.NewString (__this.GetColorKey (p0));
        }

        [global::Android.Runtime.Register ("getColorKey", "(I)Ljava/lang/String;", "GetGetColorKey_IHandler")]
        protected virtual unsafe string GetColorKey (int p0)
        {
            const string __id = "getColorKey.(I)Ljava/lang/String;";

            var __args = stackalloc JniArgumentValue [1];
            // The int goes to Java unchanged; the resulting key text comes entirely from the Java
            // method.
            __args [0] = new JniArgumentValue (p0);
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// GetFontKey is static and public with an empty connector, so it calls Java directly and
        /// cannot be overridden.
        /// </summary>
        [global::Android.Runtime.Register ("getFontKey", "(I)Ljava/lang/String;", "")]
        public static unsafe string GetFontKey (int p0)
        {
            const string __id = "getFontKey.(I)Ljava/lang/String;";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // The returned Java String is copied into managed memory and its reference is
            // released.
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for getIconKey, with an int argument and a String result.
        /// </summary>
        static Delegate GetGetIconKey_IHandler ()
        {
            if (cb_getIconKey_I == null)
                cb_getIconKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetIconKey_I);
            return cb_getIconKey_I;
        }

        static IntPtr n_GetIconKey_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The string result of the C# virtual is converted back for Java.
            return JNIEnv.NewString (__this.GetIconKey (p0));
        }

        [global::Android.Runtime.Register ("getIconKey", "(I)Ljava/lang/String;", "GetGetIconKey_IHandler")]
        protected virtual unsafe string GetIconKey (int p0)
        {
            const string __id = "getIconKey.(I)Ljava/lang/String;";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// This static lookup takes an annotation and returns a value of the nested Java class
        /// ToolManager$ToolMode, written with $ in the JNI signature.
        /// </summary>
        [global::Android.Runtime.Register ("getModeFromAnnotType", "(Lcom/pdftron/pdf/Annot;)Lcom/pdftron/pdf/tools/ToolManager$ToolMode;", "")]
        protected static unsafe ToolManager.ToolMode GetModeFromAnnotType (global::ixratra.PDF.Annot p0)
        {
            const string __id = "getModeFromAnnotType.(Lcom/pdftron/pdf/Annot;)Lcom/pdftron/pdf/tools/ToolManager$ToolMode;";

            var __args = stackalloc JniArgumentValue [1];
            // A null annotation is sent as a Java null; what the Java method returns in that case
            // is up to it.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // The ToolMode result is a Java object, so it is wrapped like any other object result,
            // with ownership of the local reference.
            return global::Java.Lang.Object.GetObject<ToolManager.ToolMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for getOpacityKey, int in and String out, cached in cb_getOpacityKey_I.
        /// </summary>
        static Delegate GetGetOpacityKey_IHandler ()
        {
            if (cb_getOpacityKey_I == null)
                cb_getOpacityKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetOpacityKey_I);
            return cb_getOpacityKey_I;
        }

        static IntPtr n_GetOpacityKey_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This converts the managed override's key into a Java string.
            return JNIEnv.NewString (__this.GetOpacityKey (p0));
        }
        [global::Android.Runtime.Register ("getOpacityKey", "(I)Ljava/lang/String;", "GetGetOpacityKey_IHandler")]
        protected virtual unsafe string GetOpacityKey (int p0)
        {
            const string __id = "getOpacityKey.(I)Ljava/lang/String;";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The Java string result is copied and its local reference released.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }
        /// <summary>
        /// Connector for getRulerBaseUnitKey, the first of four int-to-String ruler key methods
        /// that share this layout.
        /// </summary>
        static Delegate GetGetRulerBaseUnitKey_IHandler ()
        {
            if (cb_getRulerBaseUnitKey_I == null)
                cb_getRulerBaseUnitKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetRulerBaseUnitKey_I);
            return cb_getRulerBaseUnitKey_I;
        }

        static IntPtr n_GetRulerBaseUnitKey_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed override's result is returned to Java as a new string reference.
            return JNIEnv.NewString (__this.GetRulerBaseUnitKey (p0));
        }

        [global::Android.Runtime.Register ("getRulerBaseUnitKey", "(I)Ljava/lang/String;", "GetGetRulerBaseUnitKey_IHandler")]
        protected virtual unsafe string GetRulerBaseUnitKey (int p0)
        {
            const string __id = "getRulerBaseUnitKey.(I)Ljava/lang/String;";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            try {
                // The int is forwarded and the Java String result is read back into managed
                // memory.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Connector for getRulerBaseValueKey, same int-to-String layout, cached in
        /// cb_getRulerBaseValueKey_I.
        /// </summary>
        static Delegate GetGetRulerBaseValueKey_IHandler ()
        {
            if (cb_getRulerBaseValueKey_I == null)
                cb_getRulerBaseValueKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetRulerBaseValueKey_I);
            return cb_getRulerBaseValueKey_I;
        }

        static IntPtr n_GetRulerBaseValueKey_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The C# virtual runs for Java callers, and its string is converted for return.
            return JNIEnv.NewString (__this.GetRulerBaseValueKey (p0));
        }

        [global::Android.Runtime.Register ("getRulerBaseValueKey", "(I)Ljava/lang/String;", "GetGetRulerBaseValueKey_IHandler")]
        protected virtual unsafe string GetRulerBaseValueKey (int p0)
        {
            const string __id = "getRulerBaseValueKey.(I)Ljava/lang/String;";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Connector for getRulerTranslateUnitKey, another int-to-String ruler key method.
        /// </summary>
        static Delegate GetGetRulerTranslateUnitKey_IHandler ()
        {
            if (cb_getRulerTranslateUnitKey_I == null)
                cb_getRulerTranslateUnitKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetRulerTranslateUnitKey_I);
            return cb_getRulerTranslateUnitKey_I;
        }

        static IntPtr n_GetRulerTranslateUnitKey_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This forwards to the managed virtual and converts its string for Java.
            return JNIEnv.NewString (__this.GetRulerTranslateUnitKey (p0));
        }

        [global::Android.Runtime.Register ("getRulerTranslateUnitKey", "(I)Ljava/lang/String;", "GetGetRulerTranslateUnitKey_IHandler")]
        protected virtual unsafe string GetRulerTranslateUnitKey (int p0)
        {
            const string __id = "getRulerTranslateUnitKey.(I)Ljava/lang/String;";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Connector for getRulerTranslateValueKey, the last ruler key method, again taking an int
        /// and returning a String.
        /// </summary>
        static Delegate GetGetRulerTranslateValueKey_IHandler ()
        {
            if (cb_getRulerTranslateValueKey_I == null)
                cb_getRulerTranslateValueKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetRulerTranslateValueKey_I);
            return cb_getRulerTranslateValueKey_I;
        }

        static IntPtr n_GetRulerTranslateValueKey_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed result string becomes a new Java string reference.
            return JNIEnv.NewString (__this.GetRulerTranslateValueKey (p0));
        }

        [global::Android.Runtime.Register ("getRulerTranslateValueKey", "(I)Ljava/lang/String;", "GetGetRulerTranslateValueKey_IHandler")]
        protected virtual unsafe string GetRulerTranslateValueKey (int p0)
        {
            const string __id = "getRulerTranslateValueKey.(I)Ljava/lang/String;";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Connector for getStringFromResId: an int identifier in, a String out.
        /// </summary>
        static Delegate GetGetStringFromResId_IHandler ()
        {
            if (cb_getStringFromResId_I == null)
                cb_getStringFromResId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetStringFromResId_I);
            return cb_getStringFromResId_I;
        }

        static IntPtr n_GetStringFromResId_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // An override can supply its own string for an id, and that string is what Java
            // receives.
            return JNIEnv.NewString (__this.GetStringFromResId (p0));
        }

        [global::Android.Runtime.Register ("getStringFromResId", "(I)Ljava/lang/String;", "GetGetStringFromResId_IHandler")]
        protected virtual unsafe string GetStringFromResId (int p0)
        {
            const string __id = "getStringFromResId.(I)Ljava/lang/String;";

            var __args = stackalloc JniArgumentValue [1];
            // The identifier is passed through unchanged; the returned text comes from the Java
            // method.
            __args [0] = new JniArgumentValue (p0);
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Connector for getTextColorKey, with the same int-to-String shape as the other key
        /// getters.
        /// </summary>
        static Delegate GetGetTextColorKey_IHandler ()
        {
            if (cb_getTextColorKey_I == null)
                cb_getTextColorKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetTextColorKey_I);
            return cb_getTextColorKey_I;
        }

        static IntPtr n_GetTextColorKey_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This converts the override's key into a Java string for the caller.
            return JNIEnv.NewString (__this.GetTextColorKey (p0));
        }

        [global::Android.Runtime.Register ("getTextColorKey", "(I)Ljava/lang/String;", "GetGetTextColorKey_IHandler")]
        protected virtual unsafe string GetTextColorKey (int p0)
        {
            const string __id = "getTextColorKey.(I)Ljava/lang/String;";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Connector for getTextSelectRect, taking two floats and returning a RectF object handle.
        /// </summary>
        static Delegate GetGetTextSelectRect_FFHandler ()
        {
            if (cb_getTextSelectRect_FF == null)
                cb_getTextSelectRect_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, IntPtr>) n_GetTextSelectRect_FF);
            return cb_getTextSelectRect_FF;
        }

        static IntPtr n_GetTextSelectRect_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
        {
            Tool __this = global::Java.Lang.Object.GetObject<Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The RectF from the C# virtual goes back to Java as a new local reference, or as a
            // zero handle when it is null.
            return JNIEnv.ToLocalJniHandle (__this.GetTextSelectRect (p0, p1));
        }

        [global::Android.Runtime.Register ("getTextSelectRect", "(FF)Landroid/graphics/RectF;", "GetGetTextSelectRect_FFHandler")]
        public virtual unsafe global::Android.Graphics.RectF GetTextSelectRect (float p0, float p1)
        {
            const string __id = "getTextSelectRect.(FF)Landroid/graphics/RectF;";

            var __args = stackalloc JniArgumentValue [2];
            // The two floats fill the slots in signature order, p0 first and then p1, matching
            // (FF).
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            // Unlike most wrappers here, this call is not inside a try block; the RectF result is
            // wrapped with ownership of the returned local reference.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
