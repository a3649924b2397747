/*
 * Binds a Java underline-markup tool class to .NET so managed code can construct it, read its tool
 * mode and create markup annotations, and so Java can call managed overrides of those members.
 * Managed-to-Java calls go through the shared _members peer table, which invokes a Java method by
 * name and signature and wraps the returned local reference as a managed object. Java-to-managed
 * calls arrive through the static n_ methods, which the Register attributes tie to lazily cached
 * delegates. The constructor must create the Java object first, since every instance call passes
 * this object's handle.
 */
using System;
using pdftron.PDF.Tools;
using Android.Runtime;
using System.Runtime.CompilerServices;
using static Android.Runtime.JNIEnv;
using Java.Interop;

namespace pdftron.PDF.Tools
{
    /// <summary>
    /// This class extends <c>TextMarkupCreate</c> to allow 
    /// users to draw underline using their touch on a document.
    /// </summary>
    [Register ("com/pdftron/pdf/tools/TextUnderlineCreate", DoNotGenerateAcw=true)]
    public class TextUnderlineCreate : pdftron.PDF.Tools.TextMarkupCreate
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="p0">Calling PDFViewCtrl</param>
        [Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe TextUnderlineCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java object already exists, so no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null viewer is passed to Java as a null reference.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Start creates the Java object for the runtime type, so a managed subclass is created
            // as its own peer class; storing the handle before FinishCreateInstance lets
            // construction complete on this same instance.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
            // Keeps p0, and with it its Java handle, alive until the native call has used it.
            GC.KeepAlive (p0);
        }

        static Delegate cb_getToolMode;
#pragma warning disable 0169
        /// <summary>
        /// The delegate is built once and cached; Register names this method so Java's getToolMode
        /// is routed to n_GetToolMode.
        /// </summary>
        static Delegate GetGetToolModeHandler ()
        {
            if (cb_getToolMode == null)
                cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
            return cb_getToolMode;
        }

        static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
        {
            // Finds the existing managed peer without taking ownership of Java's reference, then
            // returns its possibly overridden ToolMode as a new local reference.
            TextUnderlineCreate __this = global::Java.Lang.Object.GetObject<TextUnderlineCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ToolMode);
        }
#pragma warning restore 0169

        public override unsafe ToolManager.IToolModeBase ToolMode {
            [Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
            get {
                const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
                // A virtual call, so a Java-side override of getToolMode runs; the returned local
                // reference is handed to the wrapper, which takes ownership.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
        static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
        {
            if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
                cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
            return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
        }

        static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            // The receiver and both arguments are wrapped without ownership because the Java
            // caller still owns these references.
            TextUnderlineCreate __this = global::Java.Lang.Object.GetObject<TextUnderlineCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
            ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMarkup (p0, p1));
            return __ret;
        }
#pragma warning restore 0169

        /// <param name="p0">
        ///  A <c>PDFDoc</c> object into which the markup is being added.
        /// </param>
        /// <param name="p1">
        ///  PDF space (annotation) bounding rectangle.
        /// </param>
        /// <returns>
        /// The created annotation
        /// </returns>
        [Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
        protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
        {
            const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // Null arguments become null Java references rather than throwing here.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            var __rsval = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Both arguments stay reachable until Java has finished with their handles.
            GC.KeepAlive (p0);
            GC.KeepAlive (p1);
            return __rsval;
        }

        /// <summary>
        /// Method IDs for every call in this class are resolved and cached through this table,
        /// keyed by the Java class name.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/TextUnderlineCreate", typeof (TextUnderlineCreate));
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        /// <summary>
        /// Threshold class and type mark the Java and managed types this binding covers.
        /// </summary>
        protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }
        protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }

        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
        /// of it.
        /// </summary>
        protected TextUnderlineCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }
}
