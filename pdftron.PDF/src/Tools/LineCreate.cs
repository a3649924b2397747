/*
 * Wraps a Java line-creation tool so managed code can construct it from a view control, read its
 * annotation type and tool mode, and ask it to create markup. Each managed member forwards across
 * JNI using method IDs cached in the shared static _members. Each static Get...Handler builds and
 * caches a delegate for a Java-to-managed callback. The matching n_ method finds the managed peer
 * and reads or calls its member, so a managed override is what Java sees.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	[Register("com/pdftron/pdf/tools/LineCreate", DoNotGenerateAcw = true)]
	public class LineCreate : SimpleShapeCreate
	{
		/// <summary>
		/// Binds this type to its Java class; method lookups below are keyed by the __id strings
		/// and cached here, and every handle property reads from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/tools/LineCreate", typeof(LineCreate));

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's JNI handle to the base type, paired with ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that reference.
		/// </summary>
		protected LineCreate(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

        [Register(".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe LineCreate(ixratra.PDF.PDFViewCtrl p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object already backs this wrapper, so no second
            // instance is created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";
            try
            {
                // One stack slot matches the single parameter in the signature; a null p0 is
                // passed as a null JNI reference.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                // The Java object is created in two steps, and the handle is attached between them
                // so the wrapper is bound before FinishCreateInstance completes construction.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, this.GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Keeps p0 reachable until the JNI calls return, so its Java reference is not
                // released mid-call.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// Cached callback delegate, built on first request by GetGetCreateAnnotTypeHandler.
        /// </summary>
        static Delegate cb_getCreateAnnotType;

#pragma warning disable 1591

        /// <summary>
        /// Calls the Java getter with virtual dispatch and returns its int unchanged.
        /// </summary>
        public override unsafe int CreateAnnotType
        {
            [Register("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
            get
            {
                const string __id = "getCreateAnnotType.()I";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }
#pragma warning restore 1591

        static Delegate GetGetCreateAnnotTypeHandler()
        {
            if (cb_getCreateAnnotType == null)
                cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetCreateAnnotType);
            return cb_getCreateAnnotType;
        }

        /// <summary>
        /// Entry point from Java: wraps native__this without taking ownership and returns the
        /// managed property's value.
        /// </summary>
        static int n_GetCreateAnnotType(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<LineCreate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CreateAnnotType;
        }
        static Delegate cb_getToolMode;

#pragma warning disable 1591

        public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode
        {
            [Register("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
            get
            {
                const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef lets the wrapper take over and release the local reference
                    // the call returned.
                    return Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }
#pragma warning restore 1591

        static Delegate GetGetToolModeHandler()
        {
            if (cb_getToolMode == null)
                cb_getToolMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetToolMode);
            return cb_getToolMode;
        }

        static IntPtr n_GetToolMode(IntPtr jnienv, IntPtr native__this)
        {
            // Returns a new local reference to the managed result so Java receives it as the
            // method's return value.
            return JNIEnv.ToLocalJniHandle( Java.Lang.Object.GetObject<LineCreate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToolMode);
        }
        static Delegate cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;

        #pragma warning disable 1591

        /// <summary>
        /// Passes the document and rectangle as JNI object arguments, nulls as null references, and
        /// wraps the returned Java object as an Annot.
        /// </summary>
        [Register("createMarkup", "(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;", "GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler")]
        protected override unsafe global::ixratra.PDF.Annot CreateMarkup(global::ixratra.PDF.PDFDoc p0, global::ixratra.PDF.Rect p1)
        {
            const string __id = "createMarkup.(Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Annot;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return Java.Lang.Object.GetObject<global::ixratra.PDF.Annot>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Both arguments stay reachable until the Java call has returned.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }
        #pragma warning restore 1591

        static Delegate GetCreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_Handler()
        {
            if (cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ == null)
                cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_);
            return cb_createMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_;
        }

        /// <summary>
        /// Callback from Java: each incoming reference is wrapped without ownership because Java
        /// still holds it, then the managed CreateMarkup runs and its result goes back as a local
        /// reference.
        /// </summary>
        static IntPtr n_CreateMarkup_Lcom_pdftron_pdf_PDFDoc_Lcom_pdftron_pdf_Rect_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            LineCreate __this = Java.Lang.Object.GetObject<LineCreate>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ixratra.PDF.PDFDoc p0 = Java.Lang.Object.GetObject<ixratra.PDF.PDFDoc>(native_p0, JniHandleOwnership.DoNotTransfer);
            ixratra.PDF.Rect p1 = Java.Lang.Object.GetObject<ixratra.PDF.Rect>(native_p1, JniHandleOwnership.DoNotTransfer);
            global::ixratra.PDF.Annot __ret = __this.CreateMarkup(p0, p1);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
    }
}
