/*
 * Binds a Java dialog class through JNI so managed code can create and show it. The shared
 * peer-members object resolves the Java class and its methods. The public constructor turns four
 * managed objects into Java references and runs the Java constructor. Show forwards to the Java
 * show method, and the handler named in its Register attribute lets Java calls reach a managed
 * override through n_Show.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools.Utils
{
    [Register("com/pdftron/pdf/utils/DialogGoToPage", DoNotGenerateAcw = true)]
    public class DialogGoToPage : Java.Lang.Object
    {
        /// <summary>
        /// The JNI signature of four object parameters and a void return must match the Java
        /// constructor, or the method lookup fails.
        /// </summary>
        private const string ConstructorSignature = "(Lcom/pdftron/pdf/controls/PdfViewCtrlTabFragment;Landroid/content/Context;Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/controls/ReflowControl;)V";

        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/utils/DialogGoToPage", typeof(DialogGoToPage));

        /// <summary>
        /// Cached native-callable delegate, created on first request and then reused.
        /// </summary>
        private static Delegate cb_show;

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
        /// Wraps an existing Java object; transfer states who owns the incoming reference.
        /// </summary>
        protected DialogGoToPage(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", ConstructorSignature, "")]
        public unsafe DialogGoToPage(global::pdftron.PDF.Controls.PdfViewCtrlTabFragment fragment, Context context, global::ixratra.PDF.PDFViewCtrl pdfViewCtrl, global::pdftron.PDF.Controls.NativeReflowControl reflowControl)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists, so no second instance is
            // created.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            // A null argument is passed as a null Java reference (IntPtr.Zero).
            JniArgumentValue* args = stackalloc JniArgumentValue[4];
            args[0] = new JniArgumentValue(fragment == null ? IntPtr.Zero : fragment.Handle);
            args[1] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            args[2] = new JniArgumentValue(pdfViewCtrl == null ? IntPtr.Zero : pdfViewCtrl.Handle);
            args[3] = new JniArgumentValue(reflowControl == null ? IntPtr.Zero : reflowControl.Handle);

            // The handle is set between the start and finish calls so the managed peer is bound
            // before the Java constructor body runs.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(ConstructorSignature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(ConstructorSignature, this, args);

            // Keeps the arguments reachable until the Java call has used their handles.
            GC.KeepAlive(fragment);
            GC.KeepAlive(context);
            GC.KeepAlive(pdfViewCtrl);
            GC.KeepAlive(reflowControl);
        }

        private static Delegate GetShowHandler()
        {
            if (cb_show == null)
            {
                cb_show = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Show));
            }
            return cb_show;
        }

        /// <summary>
        /// Looks up the managed wrapper without taking ownership of the reference, then calls its
        /// Show.
        /// </summary>
        private static void n_Show(IntPtr jniEnv, IntPtr nativeThis)
        {
            Java.Lang.Object.GetObject<DialogGoToPage>(jniEnv, nativeThis, JniHandleOwnership.DoNotTransfer).Show();
        }

        [Register("show", "()V", "GetShowHandler")]
        public virtual unsafe void Show()
        {
            // Virtual dispatch in Java, so a subclass override of show also runs.
            _members.InstanceMethods.InvokeVirtualVoidMethod("show.()V", this, null);
        }
    }
}
