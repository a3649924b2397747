/*
 * Exposes the Java tool class com/pdftron/pdf/tools/PolylineCreate to managed code as a subclass
 * of AdvancedShapeCreate. Managed calls to CreateAnnotType, ToolMode, CreateMarkup and DrawMarkup
 * go through _members to the Java methods; point lists are converted to Java lists for the two
 * markup methods. Java calls into managed code through the static n_ methods, which wrap the
 * incoming references without owning them, run the managed member, and return results as new local
 * references. Each Get...Handler method, named in a Register attribute, creates its callback
 * delegate on first use and keeps it in the matching cb_ field.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools 
{
    [global::Android.Runtime.Register ("com/pdftron/pdf/tools/PolylineCreate", DoNotGenerateAcw=true)]
    public class PolylineCreate : global::pdftron.PDF.Tools.AdvancedShapeCreate
    {

        /// <summary>
        /// This field caches the delegate Java uses to reach a managed getCreateAnnotType. It
        /// remains null until the handler method is first asked for it.
        /// </summary>
        static Delegate cb_getCreateAnnotType;
#pragma warning disable 0169
        static Delegate GetGetCreateAnnotTypeHandler ()
        {
            if (cb_getCreateAnnotType == null)
                cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
            return cb_getCreateAnnotType;
        }

        static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
        {
            // The wrapper for the Java this is looked up with DoNotTransfer, because the reference
            // belongs to the calling frame.
            global::pdftron.PDF.Tools.PolylineCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.PolylineCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CreateAnnotType;
        }

        /// <summary>
        /// Handle of the PolylineCreate Java class, read from _members.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// This is overridden so that base-typed code using this instance gets the PolylineCreate
        /// member table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold members are read from _members and so name PolylineCreate, not any
        /// managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// This constructor wraps a Java object that already exists; transfer states whether the
        /// wrapper now owns the reference.
        /// </summary>
        protected PolylineCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe PolylineCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the peer is bound to a Java object, so creation
            // is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // A null p0 becomes a null reference in the argument array.
            var __o = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = __o;
            // GetType() is passed so that a managed subclass is created as its own Java class
            // rather than plain PolylineCreate.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // For a subclass, the Java constructor runs only in this call, after SetHandle has
            // bound the peer, so constructor callbacks find it.
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
            // p0 is kept alive past the JNI calls, since only its raw handle was passed to them.
            GC.KeepAlive (p0);
        }

        /// <summary>Return the annotation type created by this tool.</summary>
        /// <remarks>Return the annotation type created by this tool.</remarks>
        [global::Android.Runtime.Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
        public override int CreateAnnotType {
            get {
                const string __id = "getCreateAnnotType.()I";

                try {
                    // The lookup goes through this class's _members, so a subclass that calls base
                    // gets the Java method and does not re-enter its own override.
                    return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                } finally {
                }
            }
        }

        public override global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
            [global::Android.Runtime.Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
            get {
                const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";

                try {
                    // The wrapper takes over the local reference returned by Java, so it is
                    // released with the wrapper.
                    return global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IToolModeBase> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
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

        static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.PolylineCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.PolylineCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed ToolMode is returned to Java as a freshly made local reference.
            return JNIEnv.ToLocalJniHandle (__this.ToolMode);
        }

        /// <summary>
        /// This field is declared new so that this class dispatches on the PolylineCreate Java
        /// class rather than the inherited member table.
        /// </summary>
        internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/PolylineCreate", typeof (PolylineCreate));

        static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_;
#pragma warning disable 0169
        /// <summary>
        /// The delegate takes JNI env, this, document and list as IntPtr values and returns an
        /// IntPtr for the annotation.
        /// </summary>
        static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_Handler ()
        {
            if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_ == null)
                cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_);
            return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_;
        }

        static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::pdftron.PDF.Tools.PolylineCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.PolylineCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The document reference belongs to the Java caller, so DoNotTransfer keeps the
            // wrapper from releasing it.
            global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The Java list is viewed as an IList<Point>; the handle is not taken over.
            global::System.Collections.Generic.IList<global::ixratra.PDF.Point> p1 = global::Android.Runtime.JavaList<global::ixratra.PDF.Point>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            global::ixratra.PDF.Annot __ret = __this.CreateMarkup (p0, p1);
            // The resulting annotation is handed back as a new local reference.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Has the Java implementation build an annotation in document p0 from the points in p1,
        /// and returns it wrapped.
        /// </summary>
        [global::Android.Runtime.Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Ljava/util/ArrayList;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_Handler")]
        protected override unsafe ixratra.PDF.Annot CreateMarkup (ixratra.PDF.PDFDoc p0, global::System.Collections.Generic.IList<global::ixratra.PDF.Point> p1)
        {
            const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Ljava/util/ArrayList;)Lcom/pdftron/pdf/Annot;";
            // The list conversion yields a local reference that the finally block deletes on both
            // success and exception.
            IntPtr native_p1 = global::Android.Runtime.JavaList<global::ixratra.PDF.Point>.ToLocalJniHandle (p1);
            try {
                var __args = stackalloc JniArgumentValue [2];
                // Slot 0 carries the document (null gives a null reference) and slot 1 the
                // converted list, in the order of the Java signature.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                // The returned local reference is owned by the new Annot wrapper after this call.
                global::ixratra.PDF.Annot __ret = global::Java.Lang.Object.GetObject<ixratra.PDF.Annot>(_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                // p0 and p1 remain reachable until Java has finished with their handles.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        static Delegate cb_drawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_;
#pragma warning disable 0169
        static Delegate GetDrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_Handler ()
        {
            // Action is used rather than Func because drawMarkup is void. Its inputs are the JNI
            // env, this, the canvas, the matrix and the list.
            if (cb_drawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_ == null)
                cb_drawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_);
            return cb_drawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_;
        }

        static void n_DrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::pdftron.PDF.Tools.PolylineCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.PolylineCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The canvas, matrix and list wrappers do not own their references; the Java caller
            // keeps them for the duration of the call.
            global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Matrix p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p2 = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
            // The call goes to the managed DrawMarkup, which may be a subclass override.
            __this.DrawMarkup (p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the canvas, the matrix and the point list to Java, filling three slots of __args
        /// in that order.
        /// </summary>
        [global::Android.Runtime.Register ("drawMarkup", "(Landroid/graphics/Canvas;Landroid/graphics/Matrix;Ljava/util/ArrayList;)V", "GetDrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_Handler")]
        protected override unsafe void DrawMarkup (global::Android.Graphics.Canvas p0, global::Android.Graphics.Matrix p1, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p2)
        {
            const string __id = "drawMarkup.(Landroid/graphics/Canvas;Landroid/graphics/Matrix;Ljava/util/ArrayList;)V";
            // The converted list's local reference is deleted in the finally block, even when the
            // Java call throws.
            IntPtr native_p2 = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (p2);
            try {
                var __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue (native_p2);
                // Nothing is returned, so no wrapper is created. A null canvas or matrix is sent
                // as a null reference.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
                // Each argument is held reachable until Java has used the handle taken from it.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
                GC.KeepAlive (p2);
            }
        }

    }
}
