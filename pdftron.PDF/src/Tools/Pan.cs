/*
 * Binds the Java tool class com/pdftron/pdf/tools/Pan to a managed peer. Its getters forward to
 * the Java methods through the _members table, and the static n_ callbacks let Java reach managed
 * overrides of the same getters. Each Register attribute names a Get...Handler method, which
 * builds the callback delegate on first request and keeps it in a cb_ field. An instance either
 * wraps an existing Java reference, or creates its Java object in the public constructor and binds
 * that object's handle to itself.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools 
{
    [global::Android.Runtime.Register ("com/pdftron/pdf/tools/Pan", DoNotGenerateAcw=true)]
    public class Pan : pdftron.PDF.Tools.Tool
    {


        /// <summary>Return the annotation type created by this tool.</summary>
        /// <remarks>Return the annotation type created by this tool.</remarks>
        [global::Android.Runtime.Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
        public override int CreateAnnotType {
            get {
                const string __id = "getCreateAnnotType.()I";

                try {
                    // The id joins the Java method name and its JNI signature. Because it is
                    // resolved through this class's _members, a managed subclass that calls base
                    // reaches the Java code instead of looping back into its own override.
                    return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                } finally {
                }
            }
        }

        /// <summary>
        /// This property is protected and virtual rather than an override, so subclasses may
        /// replace it. Java reaches such a replacement through n_GetTargetPoint.
        /// </summary>
        protected virtual global::Android.Graphics.PointF TargetPoint {
            [global::Android.Runtime.Register ("getTargetPoint", "()Landroid/graphics/PointF;", "GetGetTargetPointHandler")]
            get {
                const string __id = "getTargetPoint.()Landroid/graphics/PointF;";

                try {
                    // TransferLocalRef gives the local reference returned by Java to the wrapper,
                    // which releases it, so repeated reads do not pile up local references.
                    return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        public override pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
            [global::Android.Runtime.Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
            get {
                const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";

                try {
                    // The returned Java object is wrapped as IToolModeBase, and the wrapper takes
                    // over the local reference from the call.
                    return global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IToolModeBase> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }
        /// <summary>
        /// This field is declared new so that every call in this class resolves against the Pan
        /// Java class rather than the base tool's member table.
        /// </summary>
        internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/Pan", typeof (Pan));

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        static Delegate cb_getCreateAnnotType;
#pragma warning disable 0169
        /// <summary>
        /// The delegate is built once; later requests get the cached cb_getCreateAnnotType.
        /// </summary>
        static Delegate GetGetCreateAnnotTypeHandler ()
        {
            if (cb_getCreateAnnotType == null)
                cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
            return cb_getCreateAnnotType;
        }

        static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the reference belongs to the calling Java frame, so
            // the wrapper must not release it.
            global::pdftron.PDF.Tools.Pan __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Pan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CreateAnnotType;
        }

        static Delegate cb_getTargetPoint;
#pragma warning disable 0169
        static Delegate GetGetTargetPointHandler ()
        {
            if (cb_getTargetPoint == null)
                cb_getTargetPoint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTargetPoint);
            return cb_getTargetPoint;
        }

        static IntPtr n_GetTargetPoint (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Pan __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Pan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle makes a fresh local reference for Java to receive as the return
            // value.
            return JNIEnv.ToLocalJniHandle (__this.TargetPoint);
        }

        static Delegate cb_getToolMode;
#pragma warning disable 0169
        static Delegate GetGetToolModeHandler ()
        {
            if (cb_getToolMode == null)
                cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
            return cb_getToolMode;
        }

        static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Pan __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Pan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ToolMode);
        }

        /// <summary>
        /// Both threshold members come from _members, so they describe Pan itself, whatever
        /// subclass the instance belongs to.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// This constructor wraps a Java object that already exists; transfer says whether this
        /// wrapper now owns the passed reference.
        /// </summary>
        protected Pan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe Pan (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means this peer is already bound to a Java object, so no second
            // Java instance is made.
            if (Handle != IntPtr.Zero)
                return;

            // A null view is sent to Java as a null reference.
            var __o = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = __o;
            // Passing GetType() lets a managed subclass get an instance of its own Java class
            // rather than plain Pan.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // For a managed subclass the Java constructor runs here, after SetHandle, so any
            // callback it makes already finds this instance bound.
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
            // Only p0's raw handle went to Java, so p0 is kept reachable until the calls that read
            // it have finished.
            GC.KeepAlive (p0);
        }

#pragma warning restore 0169
    }
}
