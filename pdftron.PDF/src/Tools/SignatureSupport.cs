/*
 * Wraps a Java signature tool so managed code can construct it, read its annotation type and tool
 * mode, toggle a deprecated flag, and forward the Java methods addSignatureStamp,
 * addSignatureStampToWidget, create and two setTargetPoint overloads. Each virtual member comes in
 * a pair: the managed member forwards to Java by JNI signature, while a cached delegate and an n_
 * method carry Java calls back, so a managed subclass's override runs when Java calls it. A static
 * string field on the Java class is read and written through the same peer-member table that every
 * call uses.
 */
using System;

using Android.Runtime;
using Java.Interop;
using ixratra.PDF;

namespace pdftron.PDF.Tools {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Signature']"
    [global::Android.Runtime.Register ("com/pdftron/pdf/tools/Signature", DoNotGenerateAcw=true)]
    public class Signature : Tool {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Signature']/field[@name='SIGNATURE_ANNOTATION_ID']"
        [Register ("SIGNATURE_ANNOTATION_ID")]
        public static string SignatureAnnotationId {
            // Each read fetches the Java static field's current value and converts it to a managed
            // string, freeing the local reference; a null field gives null.
            get {
                var __id = _members.StaticFields.GetObjectValue ("SIGNATURE_ANNOTATION_ID.Ljava/lang/String;");
                return JNIEnv.GetString (__id.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Writes a new Java string into the field; the temporary local reference is
                // deleted in finally while the field keeps its own reference.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.StaticFields.SetValue ("SIGNATURE_ANNOTATION_ID.Ljava/lang/String;", new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Hides the base tool's table so signatures are resolved on this Java class.
        /// </summary>
        internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/Signature", typeof (Signature));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// When the instance's managed type equals ThresholdType, calls go to Java virtually; for a
        /// managed subclass they go non-virtually to this class's Java code, so an override calling
        /// base does not recurse into itself.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer states whether this wrapper now owns the given
        /// reference.
        /// </summary>
        protected Signature (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe Signature (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns when a Java object is already attached, as when the Java side created it and
            // this managed peer is being tied to it.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Uses the runtime type so a managed subclass gets its own Java class; SetHandle then
            // owns the local reference and FinishCreateInstance runs the Java constructor with the
            // view control, or null.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
            // Keeps the view control wrapper reachable until the Java constructor returns, so its
            // handle stays valid for the call.
            GC.KeepAlive (p0);
        }

        /// <summary>
        /// Delegate caches like this start null and are filled on first request by their handler,
        /// which the Register attribute on the matching member names; the runtime uses it to
        /// register a managed override as the Java method's native implementation.
        /// </summary>
        static Delegate cb_getCreateAnnotType;
#pragma warning disable 0169
        static Delegate GetGetCreateAnnotTypeHandler ()
        {
            if (cb_getCreateAnnotType == null)
                cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
            return cb_getCreateAnnotType;
        }

        /// <summary>
        /// Called from Java: finds the managed peer without owning the caller's reference and
        /// returns its CreateAnnotType, which may be a managed override.
        /// </summary>
        static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Signature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Signature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CreateAnnotType;
        }
#pragma warning restore 0169

        /// <summary>
        /// Overrides the base tool's property; Java's getCreateAnnotType result is returned as is.
        /// </summary>
        public override unsafe int CreateAnnotType {
            [Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
            get {
                const string __id = "getCreateAnnotType.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Getter and setter of the deprecated flag each have their own cache and handler.
        /// </summary>
        static Delegate cb_isShowDefaulSignature;
#pragma warning disable 0169
        static Delegate GetIsShowDefaulSignatureHandler ()
        {
            if (cb_isShowDefaulSignature == null)
                cb_isShowDefaulSignature = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowDefaulSignature);
            return cb_isShowDefaulSignature;
        }

        static bool n_IsShowDefaulSignature (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Signature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Signature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ShowDefaulSignature;
        }
#pragma warning restore 0169

        static Delegate cb_setShowDefaulSignature_Z;
#pragma warning disable 0169
        static Delegate GetSetShowDefaulSignature_ZHandler ()
        {
            if (cb_setShowDefaulSignature_Z == null)
                cb_setShowDefaulSignature_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowDefaulSignature_Z);
            return cb_setShowDefaulSignature_Z;
        }

        /// <summary>
        /// The flag is applied through the managed setter so a managed override sees it.
        /// </summary>
        static void n_SetShowDefaulSignature_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::pdftron.PDF.Tools.Signature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Signature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ShowDefaulSignature = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Marked obsolete; the name, as spelled, matches the Java isShowDefaulSignature and
        /// setShowDefaulSignature methods it forwards to.
        /// </summary>
        [System.Obsolete ("deprecated")]
        public virtual unsafe bool ShowDefaulSignature {
            [Register ("isShowDefaulSignature", "()Z", "GetIsShowDefaulSignatureHandler")]
            get {
                const string __id = "isShowDefaulSignature.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
            [Register ("setShowDefaulSignature", "(Z)V", "GetSetShowDefaulSignature_ZHandler")]
            set {
                const string __id = "setShowDefaulSignature.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // The value goes as the single boolean argument of setShowDefaulSignature.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        static Delegate cb_getToolMode;
#pragma warning disable 0169
        static Delegate GetGetToolModeHandler ()
        {
            if (cb_getToolMode == null)
                cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
            return cb_getToolMode;
        }

        /// <summary>
        /// Returns the managed tool mode as a new local JNI reference, which the Java caller
        /// receives as its result; a null mode becomes a null reference.
        /// </summary>
        static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Signature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Signature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ToolMode);
        }
#pragma warning restore 0169

        public override unsafe ToolManager.IToolModeBase ToolMode {
            [Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
            get {
                const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject takes the local reference and returns an interface wrapper for the
                // Java mode object, or null for a null result.
                return Java.Lang.Object.GetObject<ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_addSignatureStamp_Lcom_pdftron_pdf_Page_;
#pragma warning disable 0169
        static Delegate GetAddSignatureStamp_Lcom_pdftron_pdf_Page_Handler ()
        {
            if (cb_addSignatureStamp_Lcom_pdftron_pdf_Page_ == null)
                cb_addSignatureStamp_Lcom_pdftron_pdf_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddSignatureStamp_Lcom_pdftron_pdf_Page_);
            return cb_addSignatureStamp_Lcom_pdftron_pdf_Page_;
        }

        /// <summary>
        /// The page wrapper is found without taking ownership, since the reference belongs to the
        /// Java caller.
        /// </summary>
        static void n_AddSignatureStamp_Lcom_pdftron_pdf_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Tools.Signature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Signature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::ixratra.PDF.Page p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddSignatureStamp (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected on the managed side; the page goes to Java as its handle, or null.
        /// </summary>
        [Register ("addSignatureStamp", "(Lcom/pdftron/pdf/Page;)V", "GetAddSignatureStamp_Lcom_pdftron_pdf_Page_Handler")]
        protected virtual unsafe void AddSignatureStamp (global::ixratra.PDF.Page p0)
        {
            const string __id = "addSignatureStamp.(Lcom/pdftron/pdf/Page;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Keeps the page wrapper reachable until the Java method has returned.
            GC.KeepAlive (p0);
        }

        static Delegate cb_addSignatureStampToWidget_Lcom_pdftron_pdf_Page_;
#pragma warning disable 0169
        static Delegate GetAddSignatureStampToWidget_Lcom_pdftron_pdf_Page_Handler ()
        {
            if (cb_addSignatureStampToWidget_Lcom_pdftron_pdf_Page_ == null)
                cb_addSignatureStampToWidget_Lcom_pdftron_pdf_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddSignatureStampToWidget_Lcom_pdftron_pdf_Page_);
            return cb_addSignatureStampToWidget_Lcom_pdftron_pdf_Page_;
        }

        static void n_AddSignatureStampToWidget_Lcom_pdftron_pdf_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Tools.Signature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Signature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::ixratra.PDF.Page p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddSignatureStampToWidget (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same pattern as AddSignatureStamp, forwarding to addSignatureStampToWidget with the same
        /// page argument.
        /// </summary>
        [Register ("addSignatureStampToWidget", "(Lcom/pdftron/pdf/Page;)V", "GetAddSignatureStampToWidget_Lcom_pdftron_pdf_Page_Handler")]
        protected virtual unsafe void AddSignatureStampToWidget (global::ixratra.PDF.Page p0)
        {
            const string __id = "addSignatureStampToWidget.(Lcom/pdftron/pdf/Page;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            GC.KeepAlive (p0);
        }

        static Delegate cb_create_Ljava_lang_String_Lcom_pdftron_pdf_Annot_;
#pragma warning disable 0169
        static Delegate GetCreate_Ljava_lang_String_Lcom_pdftron_pdf_Annot_Handler ()
        {
            if (cb_create_Ljava_lang_String_Lcom_pdftron_pdf_Annot_ == null)
                cb_create_Ljava_lang_String_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Create_Ljava_lang_String_Lcom_pdftron_pdf_Annot_);
            return cb_create_Ljava_lang_String_Lcom_pdftron_pdf_Annot_;
        }

        /// <summary>
        /// Converts the Java string to a managed string and the annotation to its wrapper, neither
        /// taking ownership, then calls the virtual Create.
        /// </summary>
        static void n_Create_Ljava_lang_String_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::pdftron.PDF.Tools.Signature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Signature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            global::ixratra.PDF.Annot p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.Create (p0, p1);
        }
#pragma warning restore 0169

        [Register ("create", "(Ljava/lang/String;Lcom/pdftron/pdf/Annot;)V", "GetCreate_Ljava_lang_String_Lcom_pdftron_pdf_Annot_Handler")]
        public virtual unsafe void Create (string p0, global::ixratra.PDF.Annot p1)
        {
            const string __id = "create.(Ljava/lang/String;Lcom/pdftron/pdf/Annot;)V";
            // A new Java string is made from p0 and held only for this call.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Deleted in finally so the string reference is freed even if the Java method
                // throws.
                JNIEnv.DeleteLocalRef (native_p0);
                // The annotation has no temporary reference to free, so only its wrapper is kept
                // alive.
                GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// The two SetTargetPoint overloads differ in JNI signature, so each has its own cache,
        /// handler and n_ method, and Java resolves them separately.
        /// </summary>
        static Delegate cb_setTargetPoint_Landroid_graphics_PointF_;
#pragma warning disable 0169
        static Delegate GetSetTargetPoint_Landroid_graphics_PointF_Handler ()
        {
            if (cb_setTargetPoint_Landroid_graphics_PointF_ == null)
                cb_setTargetPoint_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTargetPoint_Landroid_graphics_PointF_);
            return cb_setTargetPoint_Landroid_graphics_PointF_;
        }

        static void n_SetTargetPoint_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Tools.Signature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Signature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetTargetPoint (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the point by handle, or null, to the one-argument Java setTargetPoint.
        /// </summary>
        [Register ("setTargetPoint", "(Landroid/graphics/PointF;)V", "GetSetTargetPoint_Landroid_graphics_PointF_Handler")]
        public virtual unsafe void SetTargetPoint (global::Android.Graphics.PointF p0)
        {
            const string __id = "setTargetPoint.(Landroid/graphics/PointF;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            GC.KeepAlive (p0);
        }

        static Delegate cb_setTargetPoint_Landroid_graphics_PointF_I;
#pragma warning disable 0169
        static Delegate GetSetTargetPoint_Landroid_graphics_PointF_IHandler ()
        {
            if (cb_setTargetPoint_Landroid_graphics_PointF_I == null)
                cb_setTargetPoint_Landroid_graphics_PointF_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetTargetPoint_Landroid_graphics_PointF_I);
            return cb_setTargetPoint_Landroid_graphics_PointF_I;
        }

        /// <summary>
        /// Java's int arrives unchanged as p1 and is passed with the point wrapper to the
        /// two-argument overload.
        /// </summary>
        static void n_SetTargetPoint_Landroid_graphics_PointF_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::pdftron.PDF.Tools.Signature __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Signature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetTargetPoint (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to the Java overload taking a point and an int; the int goes by value after the
        /// point.
        /// </summary>
        [Register ("setTargetPoint", "(Landroid/graphics/PointF;I)V", "GetSetTargetPoint_Landroid_graphics_PointF_IHandler")]
        public virtual unsafe void SetTargetPoint (global::Android.Graphics.PointF p0, int p1)
        {
            const string __id = "setTargetPoint.(Landroid/graphics/PointF;I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue (p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Keeps the point wrapper reachable for the duration of the Java call.
            GC.KeepAlive (p0);
        }

    }
}
