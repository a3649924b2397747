/*
 * Bridges a Java callback interface with three no-argument phase notifications (started, complete,
 * failed) into .NET, in both directions. The interface attributes give each method's Java name and
 * signature and name a handler getter on the invoker class. When Java calls a managed
 * implementation, the runtime gets a delegate from that getter, and the delegate finds the managed
 * peer and calls the matching method. When a Java object implementing the interface reaches .NET,
 * the invoker wraps its handle, keeps a global reference to its class and forwards each call
 * through JNI, looking up each method ID on first use.
 */
using System;

namespace Sdk.BriveRen
{
    [global::Android.Runtime.Register("sdk/alsato/io/AlsatoPhasesCallbackInterface", "", "Sdk.BriveRen.IAlsatoPhasesCallbackInterfaceInvoker")]
    public partial interface IAlsatoPhasesCallbackInterface : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The third string names GetOnInitCompleteHandler on the invoker, so renaming that method
        /// or the invoker type breaks the binding. "()V" is the JNI signature for no arguments and
        /// a void return.
        /// </summary>
        [global::Android.Runtime.Register("onInitComplete", "()V", "GetOnInitCompleteHandler:Sdk.BriveRen.IAlsatoPhasesCallbackInterfaceInvoker, BriveRen")]
        void OnInitComplete();

        [global::Android.Runtime.Register("onInitFailed", "()V", "GetOnInitFailedHandler:Sdk.BriveRen.IAlsatoPhasesCallbackInterfaceInvoker, BriveRen")]
        void OnInitFailed();

        [global::Android.Runtime.Register("onInitStarted", "()V", "GetOnInitStartedHandler:Sdk.BriveRen.IAlsatoPhasesCallbackInterfaceInvoker, BriveRen")]
        void OnInitStarted();
    }

    /// <summary>
    /// DoNotGenerateAcw keeps the runtime from creating a Java callable wrapper for this class,
    /// because it only wraps Java objects that already exist.
    /// </summary>
    [global::Android.Runtime.Register("sdk/alsato/io/AlsatoPhasesCallbackInterface", DoNotGenerateAcw = true)]
    internal class IAlsatoPhasesCallbackInterfaceInvoker
    : global::Java.Lang.Object,
        IAlsatoPhasesCallbackInterface
    {
        /// <summary>
        /// Shared by all invokers; java_class_ref reads the interface's class from it for the type
        /// check in Validate.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("sdk/alsato/io/AlsatoPhasesCallbackInterface", typeof(IAlsatoPhasesCallbackInterfaceInvoker));

        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Returns the wrapped object's own class, not the interface class, so lookups resolve
        /// against the concrete implementation.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        IntPtr class_ref;

        public static IAlsatoPhasesCallbackInterface GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IAlsatoPhasesCallbackInterface>(handle, transfer);
        }

        /// <summary>
        /// Runs as the base constructor's argument, so a handle whose object does not implement the
        /// interface throws InvalidCastException before any wrapping happens.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "sdk.alsato.io.AlsatoPhasesCallbackInterface"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the global class reference before the base dispose; resetting it to zero stops
            // a second Dispose from deleting it twice.
            if (class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IAlsatoPhasesCallbackInterfaceInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that dies with the current JNI frame. It is
            // promoted to a global reference kept in class_ref, then the local one is released.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_onInitComplete;

        /// <summary>
        /// Builds the delegate on the first request and returns the cached one after that.
        /// </summary>
        static Delegate GetOnInitCompleteHandler()
        {
            if (cb_onInitComplete == null)
                cb_onInitComplete = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnInitComplete));
            return cb_onInitComplete;
        }

        /// <summary>
        /// Java calls this through the registered delegate. DoNotTransfer leaves ownership of
        /// native__this with the caller, so the peer lookup does not take over or free the handle.
        /// </summary>
        static void n_OnInitComplete(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IAlsatoPhasesCallbackInterface>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnInitComplete();
        }

        IntPtr id_onInitComplete;

        public void OnInitComplete()
        {
            // The method ID is looked up once per instance on class_ref, then reused. Because
            // class_ref is the concrete class, the call reaches that class's implementation.
            if (id_onInitComplete == IntPtr.Zero)
                id_onInitComplete = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "onInitComplete", "()V");
            global::Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_onInitComplete);
        }

        static Delegate cb_onInitFailed;

        static Delegate GetOnInitFailedHandler()
        {
            if (cb_onInitFailed == null)
                cb_onInitFailed = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnInitFailed));
            return cb_onInitFailed;
        }

        /// <summary>
        /// Same flow as n_OnInitComplete, routed to OnInitFailed.
        /// </summary>
        static void n_OnInitFailed(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IAlsatoPhasesCallbackInterface>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnInitFailed();
        }

        IntPtr id_onInitFailed;

        public void OnInitFailed()
        {
            if (id_onInitFailed == IntPtr.Zero)
                id_onInitFailed = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "onInitFailed", "()V");
            global::Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_onInitFailed);
        }

        static Delegate cb_onInitStarted;

        static Delegate GetOnInitStartedHandler()
        {
            if (cb_onInitStarted == null)
                cb_onInitStarted = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnInitStarted));
            return cb_onInitStarted;
        }

        /// <summary>
        /// Same flow as n_OnInitComplete, routed to OnInitStarted.
        /// </summary>
        static void n_OnInitStarted(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IAlsatoPhasesCallbackInterface>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnInitStarted();
        }

        IntPtr id_onInitStarted;

        public void OnInitStarted()
        {
            if (id_onInitStarted == IntPtr.Zero)
                id_onInitStarted = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "onInitStarted", "()V");
            global::Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_onInitStarted);
        }
    }
}
