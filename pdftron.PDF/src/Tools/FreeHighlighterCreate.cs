/*
 * Binds a Java free-highlighter tool class to managed code through JNI as a subclass of
 * SimpleShapeCreate. Managed calls to the overridden members go through the shared _members table,
 * which invokes Java methods by name and signature and wraps returned references as managed
 * objects. In the other direction, each Get...Handler method lazily builds and caches a delegate
 * to a static n_ callback. That callback finds the managed peer from the JNI this pointer and runs
 * the matching property or method, so Java can reach managed overrides.
 */
using Android.Runtime;
using System;
using Java.Interop;
using pdftron.PDF;
using Java.Lang;

namespace pdftron.PDF.Tools
{
    
    /// <summary>
    /// DoNotGenerateAcw means no Java wrapper class is generated; the Java class already exists and
    /// this type is its managed peer.
    /// </summary>
    [Register("com/pdftron/pdf/tools/FreeHighlighterCreate", DoNotGenerateAcw = true)]
    public class FreeHighlighterCreate : SimpleShapeCreate
    {

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports this binding's Java class handle and managed type to the base peer machinery.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer states whether ownership of the handle passes to
        /// this wrapper.
        /// </summary>
        protected FreeHighlighterCreate(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        
        public unsafe FreeHighlighterCreate(global::ixratra.PDF.PDFViewCtrl p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java instance is already bound, so a second one must not
            // be created.
            if (Handle != IntPtr.Zero)
            {
                return;
            }
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null view is passed to Java as a zero handle.
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
            // The Java object is allocated first, and the managed peer takes over its local
            // reference before FinishCreateInstance runs the Java constructor.
            JniObjectReference peerRef = _members.InstanceMethods.StartCreateInstance("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType(), args);
            SetHandle(peerRef.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, args);
            // Keeps the view alive until the JNI call that used its handle has finished.
            GC.KeepAlive(p0);
        }


        static Delegate cb_getCreateAnnotType;

        /// <summary>
        /// Creates the delegate on the first request only and reuses the cached one after that.
        /// </summary>
        static Delegate GetGetCreateAnnotTypeHandler()
        {
            if (cb_getCreateAnnotType == null)
                cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetCreateAnnotType);
            return cb_getCreateAnnotType;
        }

        /// <summary>
        /// Entry point from Java: looks up the existing peer without taking ownership and returns
        /// its property value.
        /// </summary>
        static int n_GetCreateAnnotType(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<FreeHighlighterCreate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CreateAnnotType;
        }

        public override unsafe int CreateAnnotType
        {
            [global::Android.Runtime.Register("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
            get
            {
                const string __id = "getCreateAnnotType.()I";
                // Passes no arguments and dispatches virtually, so a Java override is honoured.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
        }

        public override unsafe ToolManager.IToolModeBase ToolMode
        {
            [Register("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
            get
            {
                const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
                
                // TransferLocalRef hands the returned local reference to the wrapper, which then
                // owns it.
                return global::Java.Lang.Object.GetObject<ToolManager.IToolModeBase> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getToolMode;
#pragma warning disable 0169
        static Delegate GetGetToolModeHandler()
        {
            if (cb_getToolMode == null)
                cb_getToolMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetToolMode);
            return cb_getToolMode;
        }

        static IntPtr n_GetToolMode(IntPtr jnienv, IntPtr native__this)
        {
            // Converts the managed result into a local JNI reference that Java receives.
            return JNIEnv.ToLocalJniHandle(GetObject<FreeHighlighterCreate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToolMode);
        }
#pragma warning restore 0169

        static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
#pragma warning disable 0169
        static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler()
        {
            if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
                cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
            return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
        }

        /// <summary>
        /// Wraps both argument handles without taking ownership, so Java keeps those references.
        /// </summary>
        static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            FreeHighlighterCreate __this = global::Java.Lang.Object.GetObject<FreeHighlighterCreate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::ixratra.PDF.PDFDoc p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::ixratra.PDF.Rect p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Calls through the virtual method, so a managed subclass override runs instead of the
            // Java one.
            global::ixratra.PDF.Annot __ret = __this.CreateMarkup(p0, p1);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        [Register("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
        protected override unsafe global::ixratra.PDF.Annot CreateMarkup(global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
        {
            const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            // Either argument may be null and is then sent to Java as a zero handle.
            __args[0] = new JniArgumentValue((Java.Lang.Object)p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue((Java.Lang.Object)p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
            var __rm = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            // Both arguments are kept alive until the Java call has used their handles.
            GC.KeepAlive(p0);
            GC.KeepAlive(p1);
            return __rm;
        }

        [Register("setDebug", "(Z)V", "")]
        
        public static unsafe void SetDebug(bool p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            // Static call, so no instance or handle is needed.
            _members.StaticMethods.InvokeVoidMethod("setDebug.(Z)V", args);
        }

        /// <summary>
        /// Every method lookup and invocation in this class resolves through this table, which is
        /// keyed by the Java class name.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/tools/FreeHighlighterCreate", typeof(FreeHighlighterCreate));

        public override JniPeerMembers JniPeerMembers
        {
            
            get { return _members; }
        }
    }
}
