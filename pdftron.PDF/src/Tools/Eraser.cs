/*
 * Wraps the Java Eraser tool, a subclass of SimpleShapeCreate, so managed code can build it and
 * call or override its members. Each bound member has a cached delegate in a cb_ field and a
 * Get...Handler method that creates that delegate on first use. It also has an n_ method that
 * turns the JNI handles Java passes into managed objects and calls the virtual member, so a
 * managed override runs when Java calls it. The virtual member itself calls into Java through the
 * shared _members table. SetListener takes an IEraserListener, and
 * __CreateIEraserListenerImplementor builds the event-based one with this tool as sender.
 */
using System;

using Android.Graphics;
using Android.Runtime;

using Java.Interop;
using Java.Lang;
using Java.Util;

using ixratra.PDF;


namespace pdftron.PDF.Tools
{
    [global::Android.Runtime.Register("com/pdftron/pdf/tools/Eraser", DoNotGenerateAcw=true)]
    public partial class Eraser : global::pdftron.PDF.Tools.SimpleShapeCreate
    {
        /// <summary>
        /// Hides the base class's table so that lookups made here resolve against the Java Eraser
        /// class; each id string below is looked up in it by method name and JNI signature.
        /// </summary>
        internal static new readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/Eraser", typeof (Eraser));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the runtime which Java class and managed type this
        /// wrapper stands for when it handles instances of managed subclasses.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object, for example one Java returns or one behind a managed
        /// subclass Java created; no new Java object is made.
        /// </summary>
        protected Eraser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Eraser']/constructor[@name='Eraser' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
        [Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe Eraser (global::ixratra.PDF.PDFViewCtrl p0)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";

            // If a Java object is already attached, as when Java itself created the instance, the
            // constructor returns without making a second one.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Passing the runtime type lets a managed subclass get an instance of its own Java
            // class, so Java calls to overridden members come back to it.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
            // The handle is attached before FinishCreateInstance runs the Java constructor, so
            // callbacks that constructor makes into overridden members already find this managed
            // object.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            // Keeps p0 reachable until the JNI calls are done, so its Java object cannot be
            // released while its handle is in use as an argument.
            GC.KeepAlive (p0);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Eraser']/constructor[@name='Eraser' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl'] and parameter[2][@type='com.pdftron.pdf.tools.Eraser.EraserType']]"
        [Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/tools/Eraser$EraserType;)V", "")]
        public unsafe Eraser (global::ixratra.PDF.PDFViewCtrl p0, global::pdftron.PDF.Tools.Eraser.EraserType p1)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/tools/Eraser$EraserType;)V";

            // Same steps as the one-argument constructor, with the eraser type as a second
            // argument; a null p1 reaches Java as a null reference.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            GC.KeepAlive (p0);
            GC.KeepAlive (p1);
        }

        /// <summary>
        /// The delegate is built once and cached in cb_getCreateAnnotType; later requests return
        /// the same instance.
        /// </summary>
        static Delegate GetGetCreateAnnotTypeHandler ()
        {
            if (cb_getCreateAnnotType == null)
                cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
            return cb_getCreateAnnotType;
        }

        static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves the incoming reference with Java; reading the property then
            // runs any managed override.
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Eraser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CreateAnnotType;
        }

        public override unsafe int CreateAnnotType
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Eraser']/method[@name='getCreateAnnotType' and count(parameter)=0]"
            [global::Android.Runtime.Register("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
            get
            {
                // For a managed subclass, the runtime calls the Java implementation non-virtually
                // here, so a base call from an override does not loop back into managed code.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getCreateAnnotType.()I", this, null);
            }
        }
        static Delegate cb_getCreateAnnotType;
        static Delegate cb_getToolMode;

        static Delegate GetGetToolModeHandler ()
        {
            if (cb_getToolMode == null)
                cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
            return cb_getToolMode;
        }

        static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Eraser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the returned mode object, or a
            // null handle when the property returns null.
            return JNIEnv.ToLocalJniHandle (__this.ToolMode);
        }

        public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Eraser']/method[@name='getToolMode' and count(parameter)=0]"
            [Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this, null);
                // TransferLocalRef lets the wrapper take over the local reference from the call; a
                // null Java result yields null.
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegates for the commitAnnotation, createMarkup and erasePaths callbacks, each
        /// filled on first use by its Get...Handler method.
        /// </summary>
        static Delegate cb_commitAnnotation;
        static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
        static Delegate cb_erasePaths;

        static Delegate GetCommitAnnotationHandler ()
        {
            if (cb_commitAnnotation == null)
                cb_commitAnnotation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CommitAnnotation);
            return cb_commitAnnotation;
        }

        static bool n_CommitAnnotation (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Eraser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed result goes straight back to Java as a JNI boolean.
            return __this.CommitAnnotation ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Eraser']/method[@name='commitAnnotation' and count(parameter)=0]"
        [global::Android.Runtime.Register ("commitAnnotation", "()Z", "GetCommitAnnotationHandler")]
        protected virtual unsafe bool CommitAnnotation ()
        {
            // No arguments are passed, so the argument pointer is null.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod ("commitAnnotation.()Z", this, null);
        }

        static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
        {
            if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
                cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
            return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
        }

        static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Eraser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Both arguments are wrapped with DoNotTransfer because Java still owns those
            // references.
            var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
            // The annotation produced by CreateMarkup, including that of a managed override, goes
            // back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.CreateMarkup (p0, p1));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Eraser']/method[@name='createMarkup' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFDoc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
        [global::Android.Runtime.Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
        protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
        {
            const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // Null arguments are sent as null Java references.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // TransferLocalRef hands the returned local reference to the annotation wrapper.
            var __rsval = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Both arguments stay reachable until the call has returned.
            GC.KeepAlive (p0);
            GC.KeepAlive (p1);
            return __rsval;
        }

        static Delegate GetErasePathsHandler ()
        {
            if (cb_erasePaths == null)
                cb_erasePaths = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ErasePaths);
            return cb_erasePaths;
        }

        static void n_ErasePaths (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Eraser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Runs the managed ErasePaths, so an override in a managed subclass handles the Java
            // call.
            __this.ErasePaths ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Eraser']/method[@name='erasePaths' and count(parameter)=0]"
        [global::Android.Runtime.Register ("erasePaths", "()V", "GetErasePathsHandler")]
        protected virtual unsafe void ErasePaths ()
        {
            // For a managed subclass this runs the Java erasePaths non-virtually, so an override
            // calling the base method does not recurse.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("erasePaths.()V", this, null);
        }

        static Delegate cb_setListener_Lcom_pdftron_pdf_tools_Eraser_EraserListener_;

        static Delegate GetSetListener_Lcom_pdftron_pdf_tools_Eraser_EraserListener_Handler ()
        {
            if (cb_setListener_Lcom_pdftron_pdf_tools_Eraser_EraserListener_ == null)
                cb_setListener_Lcom_pdftron_pdf_tools_Eraser_EraserListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_pdftron_pdf_tools_Eraser_EraserListener_);
            return cb_setListener_Lcom_pdftron_pdf_tools_Eraser_EraserListener_;
        }

        static void n_SetListener_Lcom_pdftron_pdf_tools_Eraser_EraserListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Eraser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A Java-implemented listener is wrapped here as IEraserListener before the managed
            // SetListener runs.
            var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Eraser.IEraserListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetListener (p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Eraser']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='pdftron.PDF.Tools.Eraser.EraserListener']]"
        [global::Android.Runtime.Register ("setListener", "(Lcom/pdftron/pdf/tools/Eraser$EraserListener;)V", "GetSetListener_Lcom_pdftron_pdf_tools_Eraser_EraserListener_Handler")]
        public virtual unsafe void SetListener (global::pdftron.PDF.Tools.Eraser.IEraserListener p0)
        {
            const string __id = "setListener.(Lcom/pdftron/pdf/tools/Eraser$EraserListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The cast requires p0 to be a Java.Lang.Object, so a listener is passed by its Java
            // handle, and null clears it on the Java side as a null reference.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            GC.KeepAlive (p0);
        }

        /// <summary>
        /// Builds the event-side listener with this Eraser as sender; it reaches Java only when
        /// passed to SetListener.
        /// </summary>
        global::pdftron.PDF.Tools.Eraser.IEraserListenerImplementor __CreateIEraserListenerImplementor ()
        {
            return new global::pdftron.PDF.Tools.Eraser.IEraserListenerImplementor (this);
        }

    }
}
