/*
 * Wraps a Java view derived from NativeCustomRelativeLayout, with three constructors that create
 * the Java object through JNI and one overridable method, SetAnnotStyle. Calls can cross in both
 * directions. Managed code calling SetAnnotStyle reaches the Java setAnnotStyle through _members.
 * When Java calls setAnnotStyle, the handler named in the Register attribute supplies a delegate
 * to n_SetAnnotStyle, which turns the raw handles back into managed objects and calls the virtual
 * SetAnnotStyle, so a managed override runs. The delegate is cached in a static field after its
 * first creation.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace pdftron.PDF.Widget
{
    [Register("com/pdftron/pdf/widget/AutoScrollEditor", DoNotGenerateAcw = true)]
    public class AutoScrollEditor : pdftron.PDF.Tools.NativeCustomRelativeLayout
    {
        /// <summary>
        /// Shared table of Java class and method lookups used by the constructors and by
        /// SetAnnotStyle.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/widget/AutoScrollEditor", typeof(AutoScrollEditor));

        /// <summary>
        /// Holds the wrapped JNI callback; it stays null until the handler first asks for it.
        /// </summary>
        private static Delegate cb_setAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer says whether this peer
        /// owns the given reference.
        /// </summary>
        protected AutoScrollEditor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe AutoScrollEditor(Context p0, IAttributeSet p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
            // A handle already set means an earlier constructor in the chain created the Java
            // object, so no second one is made.
            if (Handle != IntPtr.Zero)
            {
                return;
            }
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
            // GetType() lets a managed subclass create an instance of its own registered Java
            // class.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            // Arguments are kept reachable until JNI has finished using their handles.
            GC.KeepAlive(p0);
            GC.KeepAlive(p1);
        }

        /// <summary>
        /// Same creation steps as the other constructors, with only the context passed to Java.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe AutoScrollEditor(Context p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;)V";
            if (Handle != IntPtr.Zero)
            {
                return;
            }
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            GC.KeepAlive(p0);
        }

        /// <summary>
        /// Three-argument form whose int is passed through unchanged to the Java constructor.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe AutoScrollEditor(Context p0, IAttributeSet p1, int p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
            if (Handle != IntPtr.Zero)
            {
                return;
            }
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
            args[2] = new JniArgumentValue(p2);
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            GC.KeepAlive(p0);
            GC.KeepAlive(p1);
        }

        /// <summary>
        /// The runtime finds this method by the name given in SetAnnotStyle's Register attribute.
        /// The first call builds the delegate and later calls reuse the cached one.
        /// </summary>
        private static Delegate GetSetAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_Handler()
        {
            if (cb_setAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_ == null)
            {
                // JNINativeWrapper.CreateDelegate wraps the static callback so that Java can
                // invoke it as a native method.
                cb_setAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_ = JNINativeWrapper.CreateDelegate(
                    new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_));
            }
            return cb_setAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_;
        }

        /// <summary>
        /// Receives the JNI environment, the Java this, and the two argument references exactly as
        /// Java passed them.
        /// </summary>
        private static void n_SetAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            // DoNotTransfer is used because these references belong to the JNI call frame, so the
            // peers must not release them.
            AutoScrollEditor self = Java.Lang.Object.GetObject<AutoScrollEditor>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The view control belongs to the ixratra namespace even though its Java class
            // is com/pdftron/pdf/PDFViewCtrl.
            ixratra.PDF.PDFViewCtrl viewCtrl = Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl>(native_p0, JniHandleOwnership.DoNotTransfer);
            pdftron.PDF.Model.AnnotStyle annotStyle = Java.Lang.Object.GetObject<pdftron.PDF.Model.AnnotStyle>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Virtual dispatch lets a managed override receive the call that started on the Java
            // side.
            self.SetAnnotStyle(viewCtrl, annotStyle);
        }

        /// <summary>
        /// The third Register argument names the handler above, which connects Java calls to
        /// n_SetAnnotStyle.
        /// </summary>
        [Register("setAnnotStyle", "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/model/AnnotStyle;)V", "GetSetAnnotStyle_Lcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_model_AnnotStyle_Handler")]
        public virtual unsafe void SetAnnotStyle(ixratra.PDF.PDFViewCtrl p0, pdftron.PDF.Model.AnnotStyle p1)
        {
            // Slot order must match the descriptor: the view control first, then the style.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            // A null argument becomes a null Java reference, and the cast gives access to the
            // handle.
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
            args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
            // The key is the Java method name joined to its JNI descriptor by a dot. When this
            // instance is a managed subclass, the runtime calls the Java method non-virtually, so
            // a call coming back through n_SetAnnotStyle does not loop back into managed code.
            _members.InstanceMethods.InvokeVirtualVoidMethod("setAnnotStyle.(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/model/AnnotStyle;)V", this, args);
            // Both arguments are kept reachable until the Java method returns, since only their
            // handles were passed.
            GC.KeepAlive(p0);
            GC.KeepAlive(p1);
        }
    }
}
