/*
 * Exposes the Java tool class com/pdftron/pdf/tools/PolygonCreate to managed code as a subclass of
 * AdvancedShapeCreate. Outgoing calls run from the managed members (CreateAnnotType, ToolMode,
 * CreateMarkup, DrawMarkup) through _members to the Java methods. Where a method takes a list, the
 * managed point list is turned into a Java list on the way. Incoming calls arrive at the static n_
 * methods: each wraps the raw JNI references, calls the managed member on the target instance, and
 * hands any result back as a local reference. The Get...Handler methods named in the Register
 * attributes create each callback delegate once and cache it in its cb_ field.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools 
{
    [global::Android.Runtime.Register ("com/pdftron/pdf/tools/PolygonCreate", DoNotGenerateAcw=true)]
    public class PolygonCreate : global::pdftron.PDF.Tools.AdvancedShapeCreate
    {

        /// <summary>
        /// This field holds the delegate through which Java calls getCreateAnnotType on a managed
        /// override. It stays null until GetGetCreateAnnotTypeHandler first runs.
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
            // The managed instance for the Java this is found without taking ownership of the
            // reference; then CreateAnnotType is read, and that property may be a managed
            // override.
            global::pdftron.PDF.Tools.PolygonCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.PolygonCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CreateAnnotType;
        }

        /// <summary>
        /// Raw handle of the PolygonCreate Java class, taken from _members.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// This is overridden so that code holding the instance as a base type still gets the
        /// PolygonCreate member table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold members come from _members, so they name PolygonCreate even when the
        /// instance is a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// This constructor wraps an existing Java object; transfer decides whether the wrapper
        /// owns javaReference from now on.
        /// </summary>
        protected PolygonCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe PolygonCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, the peer is bound to a Java object and the constructor
            // must not create another one.
            if (Handle != IntPtr.Zero)
                return;

            // A null view reaches the Java constructor as a null reference.
            var __o = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = __o;
            // GetType() rather than typeof(PolygonCreate) lets a managed subclass be created as
            // its own Java class.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // For a subclass, the Java constructor runs in this step, after SetHandle, so
            // callbacks made during construction find the peer bound.
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
            // Only the raw handle of p0 was passed, so p0 is kept alive until the Java calls that
            // use it have returned.
            GC.KeepAlive (p0);
        }

        /// <summary>Return the annotation type created by this tool.</summary>
        /// <remarks>Return the annotation type created by this tool.</remarks>
        [global::Android.Runtime.Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
        public override int CreateAnnotType {
            get {
                const string __id = "getCreateAnnotType.()I";

                try {
                    // The id is resolved through this class's _members, so a subclass calling base
                    // gets the Java method and not its own override again.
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
                    // The result's local reference is handed to the IToolModeBase wrapper, which
                    // takes over releasing it.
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
            global::pdftron.PDF.Tools.PolygonCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.PolygonCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The tool mode goes back to Java as a new local reference made by ToLocalJniHandle.
            return JNIEnv.ToLocalJniHandle (__this.ToolMode);
        }

        /// <summary>
        /// This field is declared new so that this class's calls use the PolygonCreate Java class
        /// and not the table inherited from AdvancedShapeCreate.
        /// </summary>
        internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/PolygonCreate", typeof (PolygonCreate));

        static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_;
#pragma warning disable 0169
        /// <summary>
        /// The delegate type takes four IntPtr inputs (JNI env, this, document, list) and returns
        /// an IntPtr, matching createMarkup's two object arguments and its object result.
        /// </summary>
        static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_Handler ()
        {
            if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_ == null)
                cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_);
            return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_;
        }

        static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::pdftron.PDF.Tools.PolygonCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.PolygonCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The document is wrapped with DoNotTransfer because its reference belongs to the Java
            // caller and the wrapper must not release it.
            global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
            // FromJniHandle presents the Java list as an IList<Point> without taking ownership of
            // the handle.
            global::System.Collections.Generic.IList<global::ixratra.PDF.Point> p1 = global::Android.Runtime.JavaList<global::ixratra.PDF.Point>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            global::ixratra.PDF.Annot __ret = __this.CreateMarkup (p0, p1);
            // The annotation built by the managed CreateMarkup goes back to Java as a new local
            // reference.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Asks the Java implementation to build an annotation in document p0 from the points in
        /// p1, and returns the wrapped result.
        /// </summary>
        [global::Android.Runtime.Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Ljava/util/ArrayList;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Ljava_util_ArrayList_Handler")]
        protected override unsafe ixratra.PDF.Annot CreateMarkup (ixratra.PDF.PDFDoc p0, global::System.Collections.Generic.IList<global::ixratra.PDF.Point> p1)
        {
            const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Ljava/util/ArrayList;)Lcom/pdftron/pdf/Annot;";
            // The managed list becomes a Java list reference before the call. That local reference
            // is deleted in the finally block whether the call returns or throws.
            IntPtr native_p1 = global::Android.Runtime.JavaList<global::ixratra.PDF.Point>.ToLocalJniHandle (p1);
            try {
                var __args = stackalloc JniArgumentValue [2];
                // Argument order follows the Java signature: index 0 holds the document (null
                // becomes a null reference) and index 1 holds the list.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                // TransferLocalRef hands the returned annotation's local reference to the wrapper.
                global::ixratra.PDF.Annot __ret = global::Java.Lang.Object.GetObject<ixratra.PDF.Annot>(_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                // p0 and p1 stay reachable until Java has finished with the handles taken from
                // them.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        static Delegate cb_drawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_;
#pragma warning disable 0169
        static Delegate GetDrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_Handler ()
        {
            // Action is used rather than Func because drawMarkup returns void. The five IntPtr
            // inputs are the JNI env, this, the canvas, the matrix and the list.
            if (cb_drawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_ == null)
                cb_drawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_);
            return cb_drawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_;
        }

        static void n_DrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::pdftron.PDF.Tools.PolygonCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.PolygonCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The canvas, matrix and list are wrapped without ownership, since their references
            // belong to the Java caller only for this call.
            global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Matrix p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p2 = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
            // Control passes to the managed DrawMarkup, which may be a subclass override.
            __this.DrawMarkup (p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards the draw to Java with three arguments in signature order: canvas, matrix, then
        /// the point list.
        /// </summary>
        [global::Android.Runtime.Register ("drawMarkup", "(Landroid/graphics/Canvas;Landroid/graphics/Matrix;Ljava/util/ArrayList;)V", "GetDrawMarkup_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Ljava_util_ArrayList_Handler")]
        protected override unsafe void DrawMarkup (global::Android.Graphics.Canvas p0, global::Android.Graphics.Matrix p1, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p2)
        {
            const string __id = "drawMarkup.(Landroid/graphics/Canvas;Landroid/graphics/Matrix;Ljava/util/ArrayList;)V";
            // The point list is turned into a Java list first; its local reference is released in
            // the finally block even if the call throws.
            IntPtr native_p2 = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (p2);
            try {
                var __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue (native_p2);
                // This is a void call, so nothing is wrapped afterwards. A null canvas or matrix
                // reaches Java as a null reference.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
                // All three arguments are kept reachable until Java has used the handles taken
                // from them.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
                GC.KeepAlive (p2);
            }
        }

    }
}
