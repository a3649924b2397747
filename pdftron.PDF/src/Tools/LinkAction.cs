/*
 * Wraps a Java link-action tool so managed code can construct it from a view control and read its
 * annotation type and tool mode. The getters call Java through method IDs cached in the shared
 * static _members. For each getter, a lazily cached delegate lets Java call back into the managed
 * property, which returns the value of any managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	[Register("com/pdftron/pdf/tools/LinkAction", DoNotGenerateAcw = true)]
	public class LinkAction : Tool
	{
		/// <summary>
		/// Shared per-class binding data; every handle and type property below reads from it, and
		/// method lookups are cached here by __id.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/tools/LinkAction", typeof(LinkAction));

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
		/// Used when a Java reference already exists; transfer says whether this wrapper owns it.
		/// </summary>
		protected LinkAction(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

        [Register(".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
        public unsafe LinkAction(ixratra.PDF.PDFViewCtrl p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creating a Java object when a handle is already set.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                // StartCreateInstance creates the object, SetHandle takes over its local
                // reference, then FinishCreateInstance completes construction in that order.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, this.GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }
        static Delegate cb_getCreateAnnotType;

#pragma warning disable 1591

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

        /// <summary>
        /// Creates the delegate once and reuses it on later calls.
        /// </summary>
        static Delegate GetGetCreateAnnotTypeHandler()
        {
            if (cb_getCreateAnnotType == null)
                cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetCreateAnnotType);
            return cb_getCreateAnnotType;
        }

        static int n_GetCreateAnnotType(IntPtr jnienv, IntPtr native__this)
        {
            // Wraps native__this without owning it and returns the managed CreateAnnotType.
            return Java.Lang.Object.GetObject<LinkAction>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CreateAnnotType;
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
                    // Wraps the returned reference as the tool-mode interface, taking over the
                    // local reference.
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
            // Hands the managed ToolMode back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle( Java.Lang.Object.GetObject<LinkAction>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToolMode);
        }
    }
}
