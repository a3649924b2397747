/*
 * Exposes a Java view class to managed code as a peer object, and the class is itself a
 * LinearLayout. Each of the three constructors builds the matching Java constructor call through
 * JNI and attaches the resulting handle to this instance. The static _members table ties the Java
 * class name to this managed type and is shared by every instance. class_ref, ThresholdClass and
 * ThresholdType all read from that table so the binding runtime can resolve the Java class and
 * managed type of each call.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace pdftron.PDF.Widget
{
    [Register("com/pdftron/pdf/widget/AppBarLayout", DoNotGenerateAcw = true)]
    public class AppBarLayout : Android.Widget.LinearLayout
    {
        /// <summary>
        /// Shared by all instances and used by every constructor and property below, so it must be
        /// initialized before any of them runs, which a static readonly field ensures.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/widget/AppBarLayout", typeof(AppBarLayout));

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
        /// Used when the runtime wraps an existing Java object; transfer tells whether this peer
        /// takes over the JNI reference or leaves it to its owner.
        /// </summary>
        protected AppBarLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe AppBarLayout(Context p0, IAttributeSet p1, int p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
            // A non-zero handle means a Java object was already attached earlier in the
            // constructor chain, and creating another one would orphan it.
            if (Handle != IntPtr.Zero)
            {
                return;
            }
            // Stack memory is released on return; the slot order must match the parameter order in
            // the signature.
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
            args[2] = new JniArgumentValue(p2);
            // StartCreateInstance passes GetType() so a managed subclass gets a Java object for
            // its own registered class rather than this one.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            // TransferLocalRef makes the peer take over the local reference, and the handle is set
            // before FinishCreateInstance so the finished object already maps to this peer.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            // Only raw handles went to JNI, so the managed arguments are kept reachable until the
            // Java constructor has returned.
            GC.KeepAlive(p0);
            GC.KeepAlive(p1);
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe AppBarLayout(Context p0, IAttributeSet p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
            if (Handle != IntPtr.Zero)
            {
                return;
            }
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            GC.KeepAlive(p0);
            GC.KeepAlive(p1);
        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe AppBarLayout(Context p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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
            // With only a context, the Java side applies its own defaults for attributes and
            // style.
            GC.KeepAlive(p0);
        }
    }
}
