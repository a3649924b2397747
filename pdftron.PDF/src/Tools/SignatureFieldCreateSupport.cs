/*
 * Wraps a Java signature field creation tool derived from the rectangle tool that adds only
 * construction for a view control; its peer table makes inherited calls resolve against this Java
 * class.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='SignatureFieldCreate']"
    [global::Android.Runtime.Register ("com/pdftron/pdf/tools/SignatureFieldCreate", DoNotGenerateAcw=true)]
    public class SignatureFieldCreate : global::pdftron.PDF.Tools.RectCreate {
        internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/SignatureFieldCreate", typeof (SignatureFieldCreate));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Instances of exactly this type dispatch to Java virtually; managed subclasses call this
        /// class's Java code non-virtually.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected SignatureFieldCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe SignatureFieldCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A Java object already attached to this instance is kept; otherwise one is created
            // with the view control, or null, as constructor argument.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this.GetType (), __args);
            // SetHandle takes ownership of the local reference, then FinishCreateInstance runs the
            // Java constructor.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
            GC.KeepAlive (p0);
        }
    }
}
