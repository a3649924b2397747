/*
 * Exposes a Java fragment for picking standard rubber stamps to .NET through JNI, with all lookups
 * going through the shared _members table keyed by the Java class name. The public constructor
 * creates a new Java instance unless a handle is already set, and the protected one wraps an
 * existing reference. The static NewInstance converts a managed array of
 * StandardStampPreviewAppearance into a Java array, calls the Java factory and wraps the fragment
 * it returns.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;
using Java.Interop;
using Java.Lang;

namespace pdftron.PDF.Dialog
{
    [Register ("com/pdftron/pdf/dialog/StandardRubberStampPickerFragment", DoNotGenerateAcw = true)]
    public partial class StandardRubberStampPickerFragment : global::AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// Shared by all instances; the signature string in NewInstance must match the Java factory
        /// exactly to be found.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/StandardRubberStampPickerFragment", typeof (StandardRubberStampPickerFragment));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected StandardRubberStampPickerFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        [Register (".ctor", "()V", "")]
        public unsafe StandardRubberStampPickerFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            const string __id = "()V";
            // Skip creation when Java already made the object, so one Java instance backs this
            // wrapper.
            if (Handle != IntPtr.Zero)
                return;
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        [Register("newInstance", "([Lcom/pdftron/pdf/model/StandardStampPreviewAppearance;)Lcom/pdftron/pdf/dialog/StandardRubberStampPickerFragment;", "")]
        public static unsafe StandardRubberStampPickerFragment NewInstance (global::pdftron.PDF.Model.StandardStampPreviewAppearance[] p0) {
            // Java receives a copy of p0; the finally block copies element changes back and then
            // frees that copy's reference, even if the factory throws.
            IntPtr ptr_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue (ptr_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.([Lcom/pdftron/pdf/model/StandardStampPreviewAppearance;)Lcom/pdftron/pdf/dialog/StandardRubberStampPickerFragment;", __args);
                // Wraps the returned fragment and takes ownership of its local reference.
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.StandardRubberStampPickerFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                if (p0 != null) {
                    JNIEnv.CopyArray (ptr_p0, p0);
                    JNIEnv.DeleteLocalRef (ptr_p0);
                }
            }
        }
    }
}
