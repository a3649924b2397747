/*
 * Wraps the Java FileAttachmentCreate tool, a subclass of SimpleTapShapeCreate, for managed code.
 * Managed calls go through the shared _members table to the Java methods by name and JNI
 * signature. Java calls to members that a managed subclass overrides arrive at the static n_
 * methods. Their delegates are built once and cached in the cb_ fields by the matching
 * Get...Handler methods. CreateFileAttachment also passes a string: it creates a Java string for
 * the call and releases it afterwards.
 */
using System;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Java.Io;
using Java.Lang;
using Java.Net;
using Java.Util;

using ixratra.PDF;


namespace pdftron.PDF.Tools
{
    [global::Android.Runtime.Register("com/pdftron/pdf/tools/FileAttachmentCreate", DoNotGenerateAcw=true)]
    public partial class FileAttachmentCreate : global::pdftron.PDF.Tools.SimpleTapShapeCreate
    {
        /// <summary>
        /// Hides the base class's table so that each lookup below resolves against the Java
        /// FileAttachmentCreate class instead of its parent.
        /// </summary>
        internal static new readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/FileAttachmentCreate", typeof (FileAttachmentCreate));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// With ThresholdType, identifies the Java class and managed type this wrapper stands for
        /// when the runtime handles instances of managed subclasses.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object without creating a new one; used when Java returns such a
        /// tool or creates a managed subclass.
        /// </summary>
        protected FileAttachmentCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='FileAttachmentCreate']/constructor[@name='FileAttachmentCreate' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
        [Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe FileAttachmentCreate (global::ixratra.PDF.PDFViewCtrl p0)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";

            // When a Java object is already attached, for instance because Java created the
            // instance, no second Java object is made.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // StartCreateInstance uses the runtime type, so a managed subclass gets an instance of
            // its own Java class, whose calls to overridden members return to managed code.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
            // The handle is set before FinishCreateInstance runs the Java constructor, so
            // callbacks made during construction already find this managed object.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            // Keeps p0 reachable until the JNI calls finish, so its Java object is not released
            // while its handle is in use.
            GC.KeepAlive (p0);
        }

        static Delegate cb_getCreateAnnotType;

        static Delegate GetGetCreateAnnotTypeHandler ()
        {
            // The delegate is created only on the first request; every later request returns the
            // cached one.
            if (cb_getCreateAnnotType == null)
                cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
            return cb_getCreateAnnotType;
        }

        static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.FileAttachmentCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reading the property runs any managed override of CreateAnnotType and returns its
            // int to Java.
            return __this.CreateAnnotType;
        }

        public override unsafe int CreateAnnotType
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='FileAttachmentCreate']/method[@name='getCreateAnnotType' and count(parameter)=0]"
            [global::Android.Runtime.Register("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
            get
            {
                // For a managed subclass the Java getter is called non-virtually, so a base call
                // from an override does not loop back here.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getCreateAnnotType.()I", this, null);
            }
        }

        static Delegate cb_getToolMode;

        static Delegate GetGetToolModeHandler ()
        {
            if (cb_getToolMode == null)
                cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
            return cb_getToolMode;
        }

        static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.FileAttachmentCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle returns a new local reference for Java, or a null handle when
            // ToolMode is null.
            return JNIEnv.ToLocalJniHandle (__this.ToolMode);
        }

        public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='FileAttachmentCreate']/method[@name='getToolMode' and count(parameter)=0]"
            [Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this, null);
                // The wrapper takes over the local reference from the call; a null result from
                // Java gives null.
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        
        static Delegate cb_addAnnotation;

        static Delegate GetAddAnnotationHandler ()
        {
            if (cb_addAnnotation == null)
                cb_addAnnotation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddAnnotation);
            return cb_addAnnotation;
        }

        static void n_AddAnnotation (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.FileAttachmentCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Runs the managed AddAnnotation, so an override in a managed subclass handles the
            // Java call.
            __this.AddAnnotation ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='FileAttachmentCreate']/method[@name='addAnnotation' and count(parameter)=0]"
        [global::Android.Runtime.Register ("addAnnotation", "()V", "GetAddAnnotationHandler")]
        public override unsafe void AddAnnotation ()
        {
            // No arguments are passed; for a managed subclass the Java method runs non-virtually,
            // so a base call does not recurse.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("addAnnotation.()V", this, null);
        }

        static Delegate cb_createFileAttachment_Landroid_graphics_PointF_ILjava_lang_String_;

        static Delegate GetCreateFileAttachment_Landroid_graphics_PointF_ILjava_lang_String_Handler ()
        {
            if (cb_createFileAttachment_Landroid_graphics_PointF_ILjava_lang_String_ == null)
                cb_createFileAttachment_Landroid_graphics_PointF_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, bool>) n_CreateFileAttachment_Landroid_graphics_PointF_ILjava_lang_String_);
            return cb_createFileAttachment_Landroid_graphics_PointF_ILjava_lang_String_;
        }

        static bool n_CreateFileAttachment_Landroid_graphics_PointF_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.FileAttachmentCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string into a managed string; DoNotTransfer leaves its
            // reference with Java, which still owns it.
            var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            // The int argument needs no conversion and is passed through as received.
            return __this.CreateFileAttachment (p0, p1, p2);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='FileAttachmentCreate']/method[@name='createFileAttachment' and count(parameter)=3 and parameter[1][@type='android.graphics.PointF'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("createFileAttachment", "(Landroid/graphics/PointF;ILjava/lang/String;)Z", "GetCreateFileAttachment_Landroid_graphics_PointF_ILjava_lang_String_Handler")]
        public virtual unsafe bool CreateFileAttachment (global::Android.Graphics.PointF p0, int p1, string p2)
        {
            const string __id = "createFileAttachment.(Landroid/graphics/PointF;ILjava/lang/String;)Z";
            // The Java string is a local reference that this method owns, so it is made before the
            // try and released in the finally block.
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // A null point is sent to Java as a null reference.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The int goes across as a JNI int value with no conversion.
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (native_p2);
                // The Java boolean result is returned as is.
                var __rsval = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                // Keeps p0 reachable until the call returns; p2 needs no such step because its
                // Java copy is held by native_p2.
                GC.KeepAlive (p0);
                return __rsval;
            } finally {
                // Runs even when the Java call throws, so the string's local reference is never
                // left behind.
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;

        static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler ()
        {
            if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
                cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
            return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
        }

        /// <summary>
        /// Runs when Java calls createMarkup on an instance whose managed type may override
        /// CreateMarkup.
        /// </summary>
        static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.FileAttachmentCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Both arguments are wrapped with DoNotTransfer because Java keeps ownership of those
            // references.
            var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
            // The annotation from the managed CreateMarkup goes back to Java as a new local
            // reference, or a null handle when it is null.
            return JNIEnv.ToLocalJniHandle (__this.CreateMarkup (p0, p1));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='FileAttachmentCreate']/method[@name='createMarkup' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFDoc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
        [global::Android.Runtime.Register ("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
        protected override unsafe global::ixratra.PDF.Annot CreateMarkup (global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
        {
            const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // Null arguments reach Java as null references.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // TransferLocalRef hands the returned local reference to the annotation wrapper.
            var __rsval = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Both arguments stay reachable until the Java call has returned.
            GC.KeepAlive (p0);
            GC.KeepAlive (p1);
            return __rsval;
        }

    }
}
