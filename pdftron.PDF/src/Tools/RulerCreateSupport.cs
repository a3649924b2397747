/*
 * Wraps a Java ruler creation tool derived from the arrow tool: managed code can construct it for
 * a view control, ask Java for a ruler label string, and read or replace two protected point
 * fields. Each member crosses JNI through this class's own peer-member table, so signatures
 * resolve on this Java class.
 */
using System;

using Android.Runtime;
using Java.Interop;
using Android.Graphics;

namespace pdftron.PDF.Tools {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='RulerCreate']"
    [global::Android.Runtime.Register ("com/pdftron/pdf/tools/RulerCreate", DoNotGenerateAcw=true)]
    public class RulerCreate : ArrowCreate {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='RulerCreate']/method[@name='getRulerLabel' and count(parameter)=5 and parameter[1][@type='com.pdftron.pdf.model.RulerItem'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='double']]"
        [Register ("getRulerLabel", "(Lcom/pdftron/pdf/model/RulerItem;DDDD)Ljava/lang/String;", "")]
        public static unsafe global::System.String GetRulerLabel (global::pdftron.PDF.Model.RulerItem p0, double p1, double p2, double p3, double p4)
        {
            // Static call needing no instance: the ruler item goes as its handle, or null, and the
            // four doubles go by value in the order given.
            const string __id = "getRulerLabel.(Lcom/pdftron/pdf/model/RulerItem;DDDD)Ljava/lang/String;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (p3);
                __args [4] = new JniArgumentValue (p4);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // GetString reads the returned local reference into a managed string and frees it;
                // a null Java result becomes null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Reads and writes the Java field mPt5 directly rather than through a method, so each
        /// access crosses JNI and sees the current Java value.
        /// </summary>
        [Register ("mPt5")]
        protected PointF MPt5 {
            get {
                const string __id = "mPt5.Landroid/graphics/PointF;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // Ownership of the local field reference passes to GetObject, so repeated reads do
                // not leave references behind.
                return global::Java.Lang.Object.GetObject<PointF> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "mPt5.Landroid/graphics/PointF;";
                // The value becomes a temporary local reference; the field holds its own
                // reference, so the temporary is deleted in finally even if the set fails.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Same access pattern as MPt5, for the Java field mPt6.
        /// </summary>
        [Register ("mPt6")]
        protected PointF MPt6 {
            get {
                const string __id = "mPt6.Landroid/graphics/PointF;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<PointF> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "mPt6.Landroid/graphics/PointF;";
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Declared after GetRulerLabel, but static initialization runs before that method's first
        /// use of it.
        /// </summary>
        internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/RulerCreate", typeof (RulerCreate));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Matching managed type gives virtual Java dispatch; a managed subclass calls this class's
        /// Java code non-virtually.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected RulerCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe RulerCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creating a Java object when one is already attached to this managed instance.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The runtime type is passed so a managed subclass is created as its own Java class;
            // after SetHandle the wrapper owns the returned local reference.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
            // Keeps the view control wrapper reachable until the Java constructor returns.
            GC.KeepAlive (p0);
        }
    }
}
