/*
 * Wraps a Java rubber stamp creation tool so managed code can construct it for a view control and
 * hand it arrays of standard and custom stamp preview appearances. SetCustomStampAppearance
 * converts both managed arrays to Java arrays, calls the Java method, then copies element changes
 * back. The static delegate and its n_ method carry Java calls the other way, so a managed
 * override of SetCustomStampAppearance runs when Java calls it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace pdftron.PDF.Tools
{
    [Register("com/pdftron/pdf/tools/RubberStampCreate", DoNotGenerateAcw=true)]
    public class RubberStampCreate : pdftron.PDF.Tools.Stamper
    {
        /// <summary>
        /// Method lookups for this class resolve through this table by JNI signature; the new
        /// modifier hides the base tool's table so signatures are found on this Java class, not the
        /// parent's.
        /// </summary>
        internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/RubberStampCreate", typeof (RubberStampCreate));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The runtime compares an instance's managed type with ThresholdType: on a match, calls
        /// into Java dispatch virtually; for a managed subclass they go non-virtually to this
        /// class's Java code, so an override that calls base does not loop back into itself.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected RubberStampCreate(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe RubberStampCreate (ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when this managed object is being tied to a Java object
            // created from the Java side; building a second one here would replace it.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Passing the runtime type lets a managed subclass get its own Java class; SetHandle
            // takes ownership of the returned local reference, and FinishCreateInstance runs the
            // Java constructor with the view control, or null, as argument.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
            GC.KeepAlive (p0);
        }

        /// <summary>
        /// Starts null and is filled once by the handler named in the Register attribute below,
        /// which the runtime uses when a managed override must be registered with Java.
        /// </summary>
        static Delegate cb_setCustomStampAppearance_arrayLcom_pdftron_pdf_model_StandardStampPreviewAppearance_arrayLcom_pdftron_pdf_model_CustomStampPreviewAppearance_;
#pragma warning disable 0169
        static Delegate GetSetCustomStampAppearance_arrayLcom_pdftron_pdf_model_StandardStampPreviewAppearance_arrayLcom_pdftron_pdf_model_CustomStampPreviewAppearance_Handler ()
        {
            if (cb_setCustomStampAppearance_arrayLcom_pdftron_pdf_model_StandardStampPreviewAppearance_arrayLcom_pdftron_pdf_model_CustomStampPreviewAppearance_ == null)
                cb_setCustomStampAppearance_arrayLcom_pdftron_pdf_model_StandardStampPreviewAppearance_arrayLcom_pdftron_pdf_model_CustomStampPreviewAppearance_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomStampAppearance_arrayLcom_pdftron_pdf_model_StandardStampPreviewAppearance_arrayLcom_pdftron_pdf_model_CustomStampPreviewAppearance_);
            return cb_setCustomStampAppearance_arrayLcom_pdftron_pdf_model_StandardStampPreviewAppearance_arrayLcom_pdftron_pdf_model_CustomStampPreviewAppearance_;
        }

        /// <summary>
        /// Entry point for Java calls: finds the managed object for the receiver without owning the
        /// caller's reference, copies both Java arrays into new managed arrays, and calls the
        /// virtual method so an override runs.
        /// </summary>
        static void n_SetCustomStampAppearance_arrayLcom_pdftron_pdf_model_StandardStampPreviewAppearance_arrayLcom_pdftron_pdf_model_CustomStampPreviewAppearance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::pdftron.PDF.Tools.RubberStampCreate __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.RubberStampCreate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::pdftron.PDF.Model.StandardStampPreviewAppearance[] p0 = (global::pdftron.PDF.Model.StandardStampPreviewAppearance[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::pdftron.PDF.Model.StandardStampPreviewAppearance));
            global::pdftron.PDF.Model.CustomStampPreviewAppearance[] p1 = (global::pdftron.PDF.Model.CustomStampPreviewAppearance[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::pdftron.PDF.Model.CustomStampPreviewAppearance));
            __this.SetCustomStampAppearance (p0, p1);
            // Writes managed elements back into the Java arrays so changes made by the managed
            // method reach the Java caller; a null array is skipped.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
        }
#pragma warning restore 0169

        [Register ("setCustomStampAppearance", "([Lcom/pdftron/pdf/model/StandardStampPreviewAppearance;[Lcom/pdftron/pdf/model/CustomStampPreviewAppearance;)V", "GetSetCustomStampAppearance_arrayLcom_pdftron_pdf_model_StandardStampPreviewAppearance_arrayLcom_pdftron_pdf_model_CustomStampPreviewAppearance_Handler")]
        public virtual unsafe void SetCustomStampAppearance (pdftron.PDF.Model.StandardStampPreviewAppearance[] p0, pdftron.PDF.Model.CustomStampPreviewAppearance[] p1)
        {
            const string __id = "setCustomStampAppearance.([Lcom/pdftron/pdf/model/StandardStampPreviewAppearance;[Lcom/pdftron/pdf/model/CustomStampPreviewAppearance;)V";
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // After the Java call, its element changes are copied into the managed arrays and
                // the local references freed; this runs even if the call throws.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                    GC.KeepAlive (p0);
                    GC.KeepAlive (p1);
                }
            }
        }

    }
}
