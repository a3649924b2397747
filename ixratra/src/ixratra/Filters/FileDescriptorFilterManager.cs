/*
 * Exposes a Java class, registered by its JNI name, to managed code as a Java.Lang.Object peer,
 * and lets managed subclasses override its methods. Each public member forwards to the Java method
 * with the matching JNI signature through the shared _members table. Each static n_ method runs
 * the other way: it turns the raw JNI pointers Java passes in back into managed wrappers and calls
 * the virtual member. The Get...Handler methods supply those n_ methods as cached delegates, named
 * by the third argument of each Register attribute. No lock, counter or filter state is kept here;
 * it all lives in the Java object behind Handle.
 */
namespace ixratra.Filters
{
    /// <summary>
    /// DoNotGenerateAcw = true means no Java callable wrapper is emitted for this type itself,
    /// because the Java class it names already exists; only managed subclasses get wrappers.
    /// </summary>
    [global::Android.Runtime.Register("com/pdftron/filters/FileDescriptorFilterManager", DoNotGenerateAcw = true)]
    public class FileDescriptorFilterManager : global::Java.Lang.Object
    {
        /// <summary>
        /// One static table for the whole class. It resolves and caches JNI method IDs from the
        /// "name.signature" strings used below, so every instance and every call shares it.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/pdftron/filters/FileDescriptorFilterManager", typeof(FileDescriptorFilterManager));

        /// <summary>
        /// Raw JNI class reference from the same table, for code that needs the jclass handle
        /// directly.
        /// </summary>
        internal static global::System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the base Java.Lang.Object this binding's Java
        /// class and managed type, so the base can tell whether it is dealing with this exact type
        /// or a managed subclass.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The transfer argument
        /// decides whether this wrapper takes over the passed reference or leaves it to the caller.
        /// </summary>
        protected FileDescriptorFilterManager(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilterManager']/constructor[@name='FileDescriptorFilterManager' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe FileDescriptorFilterManager() : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the no-argument Java constructor, and also the lookup key for
            // _members.
            const string __id = "()V";
            // A non-zero Handle means the Java object already exists, for example when the runtime
            // is activating a peer for an instance created on the Java side, so creating another
            // would orphan one of them.
            if (Handle != global::System.IntPtr.Zero)
                return;
            // GetType() is passed so that a managed subclass gets an instance of its own Java
            // wrapper class rather than of this base class.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            // TransferLocalRef hands the local JNI reference to the wrapper, which keeps its own
            // reference and releases the local one. Binding the handle before FinishCreateInstance
            // lets Java-to-managed calls made during construction find this object.
            SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            // Completes construction with the ()V constructor, reusing the same __id so the cached
            // method ID is used again.
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of getNewSequenceNumber. It stays null
        /// until the runtime first asks for the handler.
        /// </summary>
        static global::System.Delegate? cb_getNewSequenceNumber;
        /// <summary>
        /// Named by the Register attribute on NewSequenceNumber. The runtime calls it when
        /// registering native methods for a managed subclass, and it builds the delegate on first
        /// request and reuses it afterwards.
        /// </summary>
        static global::System.Delegate GetGetNewSequenceNumberHandler()
        {
            if (cb_getNewSequenceNumber == null)
                cb_getNewSequenceNumber = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, int>(n_GetNewSequenceNumber));
            return cb_getNewSequenceNumber;
        }

        /// <summary>
        /// Entry point Java calls when a subclass overrides getNewSequenceNumber. DoNotTransfer is
        /// used because the JNI reference belongs to the caller and must not be released here.
        /// </summary>
        static int n_GetNewSequenceNumber(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ixratra.Filters.FileDescriptorFilterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual property, so an overriding subclass getter supplies the int
            // returned to Java.
            return __this.NewSequenceNumber;
        }

        /// <summary>
        /// Read-only property over the Java getter, so each read is a fresh JNI call and nothing is
        /// cached on the managed side.
        /// </summary>
        public virtual unsafe int NewSequenceNumber
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilterManager']/method[@name='getNewSequenceNumber' and count(parameter)=0]"
            [global::Android.Runtime.Register("getNewSequenceNumber", "()I", "GetGetNewSequenceNumberHandler")]
            get {
                // Calls the Java method through the cached ID for "getNewSequenceNumber.()I". The
                // null argument pointer reflects the zero-parameter signature.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getNewSequenceNumber.()I", this, null);
            }
        }
        /// <summary>
        /// Same lazy delegate cache as cb_getNewSequenceNumber, here for acquireLock with a JNI
        /// ()Z, boolean, result.
        /// </summary>
        static global::System.Delegate? cb_acquireLock;
        static global::System.Delegate GetAcquireLockHandler()
        {
            if (cb_acquireLock == null)
                cb_acquireLock = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, bool>(n_AcquireLock));
            return cb_acquireLock;
        }

        /// <summary>
        /// Java-to-managed entry for acquireLock; the bool from the managed method is returned to
        /// Java as the JNI boolean.
        /// </summary>
        static bool n_AcquireLock(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ixratra.Filters.FileDescriptorFilterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.AcquireLock();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilterManager']/method[@name='acquireLock' and count(parameter)=0]"
        [global::Android.Runtime.Register("acquireLock", "()Z", "GetAcquireLockHandler")]
        public virtual unsafe bool AcquireLock()
        {
            // Returns the Java boolean result unchanged. Whatever lock state it reports is held by
            // the Java object, not by this wrapper.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("acquireLock.()Z", this, null);
        }

        /// <summary>
        /// Delegate cache for addReadFilter. The Action type reflects the void return and the
        /// single object argument.
        /// </summary>
        static global::System.Delegate? cb_addReadFilter_Lcom_pdftron_filters_CustomFilter_;
        static global::System.Delegate GetAddReadFilter_Lcom_pdftron_filters_CustomFilter_Handler()
        {
            if (cb_addReadFilter_Lcom_pdftron_filters_CustomFilter_ == null)
                cb_addReadFilter_Lcom_pdftron_filters_CustomFilter_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>(n_AddReadFilter_Lcom_pdftron_filters_CustomFilter_));
            return cb_addReadFilter_Lcom_pdftron_filters_CustomFilter_;
        }

        /// <summary>
        /// native_p0 is the raw Java reference to the filter argument. It is wrapped as a managed
        /// CustomFilter before the virtual call is made.
        /// </summary>
        static void n_AddReadFilter_Lcom_pdftron_filters_CustomFilter_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ixratra.Filters.FileDescriptorFilterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // This GetObject overload takes no JNI environment. DoNotTransfer leaves ownership of
            // the argument reference with Java.
            var p0 = global::Java.Lang.Object.GetObject<global::ixratra.Filters.CustomFilter>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.AddReadFilter(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilterManager']/method[@name='addReadFilter' and count(parameter)=1 and parameter[1][@type='com.pdftron.filters.CustomFilter']]"
        [global::Android.Runtime.Register("addReadFilter", "(Lcom/pdftron/filters/CustomFilter;)V", "GetAddReadFilter_Lcom_pdftron_filters_CustomFilter_Handler")]
        public virtual unsafe void AddReadFilter(global::ixratra.Filters.CustomFilter? p0)
        {
            // The string key combines the method name with its JNI signature, so this overload is
            // told apart from any other addReadFilter.
            const string __id = "addReadFilter.(Lcom/pdftron/filters/CustomFilter;)V";
            // The one-slot argument buffer lives on the stack and only has to last for the
            // duration of the call below.
            global::Java.Interop.JniArgumentValue* parameters = stackalloc global::Java.Interop.JniArgumentValue[1];
            // A null filter is sent as IntPtr.Zero, which Java receives as null; anything else is
            // sent as its JNI handle.
            parameters[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, parameters);
            // Keeps the managed wrapper alive until the JNI call returns, so collection cannot
            // release p0's Java reference while Java may still be using it.
            global::System.GC.KeepAlive (p0);
        }

        /// <summary>
        /// Delegate cache for addReadWriteFilter, built the same lazy way as the read-filter
        /// handler.
        /// </summary>
        static global::System.Delegate? cb_addReadWriteFilter_Lcom_pdftron_filters_CustomFilter_;
        static global::System.Delegate GetAddReadWriteFilter_Lcom_pdftron_filters_CustomFilter_Handler()
        {
            if (cb_addReadWriteFilter_Lcom_pdftron_filters_CustomFilter_ == null)
                cb_addReadWriteFilter_Lcom_pdftron_filters_CustomFilter_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>(n_AddReadWriteFilter_Lcom_pdftron_filters_CustomFilter_));
            return cb_addReadWriteFilter_Lcom_pdftron_filters_CustomFilter_;
        }

        /// <summary>
        /// Mirrors the read-filter entry point, wrapping the Java argument without taking ownership
        /// and dispatching to the virtual AddReadWriteFilter.
        /// </summary>
        static void n_AddReadWriteFilter_Lcom_pdftron_filters_CustomFilter_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ixratra.Filters.FileDescriptorFilterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::ixratra.Filters.CustomFilter>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.AddReadWriteFilter(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilterManager']/method[@name='addReadWriteFilter' and count(parameter)=1 and parameter[1][@type='com.pdftron.filters.CustomFilter']]"
        [global::Android.Runtime.Register("addReadWriteFilter", "(Lcom/pdftron/filters/CustomFilter;)V", "GetAddReadWriteFilter_Lcom_pdftron_filters_CustomFilter_Handler")]
        public virtual unsafe void AddReadWriteFilter(global::ixratra.Filters.CustomFilter? p0)
        {
            // Same marshaling as AddReadFilter: one stack slot, null sent as IntPtr.Zero, and a
            // KeepAlive after the call. Only the method key differs.
            const string __id = "addReadWriteFilter.(Lcom/pdftron/filters/CustomFilter;)V";
            global::Java.Interop.JniArgumentValue* parameters = stackalloc global::Java.Interop.JniArgumentValue[1];
            parameters[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, parameters);
            global::System.GC.KeepAlive (p0);
        }

        /// <summary>
        /// Delegate cache for cleanup, whose Action type has only the two JNI pointers because the
        /// method takes no arguments and returns nothing.
        /// </summary>
        static global::System.Delegate? cb_cleanup;
        static global::System.Delegate GetCleanupHandler()
        {
            if (cb_cleanup == null)
                cb_cleanup = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr>(n_Cleanup));
            return cb_cleanup;
        }

        /// <summary>
        /// Java-to-managed entry for cleanup, dispatching to the virtual Cleanup so a subclass
        /// override runs.
        /// </summary>
        static void n_Cleanup(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ixratra.Filters.FileDescriptorFilterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Cleanup();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilterManager']/method[@name='cleanup' and count(parameter)=0]"
        [global::Android.Runtime.Register("cleanup", "()V", "GetCleanupHandler")]
        public virtual unsafe void Cleanup()
        {
            // Forwards to the Java cleanup method with no arguments. This wrapper itself stays
            // usable afterwards, since its Handle is not changed here.
            _members.InstanceMethods.InvokeVirtualVoidMethod("cleanup.()V", this, null);
        }

        /// <summary>
        /// Delegate cache for releaseLock, built on first request like the others.
        /// </summary>
        static global::System.Delegate? cb_releaseLock;
        static global::System.Delegate GetReleaseLockHandler()
        {
            if (cb_releaseLock == null)
                cb_releaseLock = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr>(n_ReleaseLock));
            return cb_releaseLock;
        }

        /// <summary>
        /// Java-to-managed entry for releaseLock; nothing is returned to Java.
        /// </summary>
        static void n_ReleaseLock(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ixratra.Filters.FileDescriptorFilterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.ReleaseLock();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilterManager']/method[@name='releaseLock' and count(parameter)=0]"
        [global::Android.Runtime.Register("releaseLock", "()V", "GetReleaseLockHandler")]
        public virtual unsafe void ReleaseLock()
        {
            // Forwards to the Java releaseLock. Any pairing with AcquireLock is kept by the Java
            // object, not by this class.
            _members.InstanceMethods.InvokeVirtualVoidMethod("releaseLock.()V", this, null);
        }

        /// <summary>
        /// Delegate cache for removeReadFilter, matching the shape used for addReadFilter.
        /// </summary>
        static global::System.Delegate? cb_removeReadFilter_Lcom_pdftron_filters_CustomFilter_;
        static global::System.Delegate GetRemoveReadFilter_Lcom_pdftron_filters_CustomFilter_Handler()
        {
            if (cb_removeReadFilter_Lcom_pdftron_filters_CustomFilter_ == null)
                cb_removeReadFilter_Lcom_pdftron_filters_CustomFilter_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>(n_RemoveReadFilter_Lcom_pdftron_filters_CustomFilter_));
            return cb_removeReadFilter_Lcom_pdftron_filters_CustomFilter_;
        }

        /// <summary>
        /// Wraps the Java filter reference without owning it, so removal is asked for with the same
        /// kind of wrapper that the add path passes.
        /// </summary>
        static void n_RemoveReadFilter_Lcom_pdftron_filters_CustomFilter_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ixratra.Filters.FileDescriptorFilterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::ixratra.Filters.CustomFilter>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.RemoveReadFilter(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilterManager']/method[@name='removeReadFilter' and count(parameter)=1 and parameter[1][@type='com.pdftron.filters.CustomFilter']]"
        [global::Android.Runtime.Register("removeReadFilter", "(Lcom/pdftron/filters/CustomFilter;)V", "GetRemoveReadFilter_Lcom_pdftron_filters_CustomFilter_Handler")]
        public virtual unsafe void RemoveReadFilter(global::ixratra.Filters.CustomFilter? p0)
        {
            // The removal keys mirror the add keys. Java receives the same handle that the
            // filter's wrapper held when it was added.
            const string __id = "removeReadFilter.(Lcom/pdftron/filters/CustomFilter;)V";
            global::Java.Interop.JniArgumentValue* parameters = stackalloc global::Java.Interop.JniArgumentValue[1];
            parameters[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, parameters);
            // As in the add methods, keeps the filter wrapper reachable until Java has returned.
            global::System.GC.KeepAlive (p0);
        }

        /// <summary>
        /// Delegate cache for removeReadWriteFilter, the last of the handler pairs.
        /// </summary>
        static global::System.Delegate? cb_removeReadWriteFilter_Lcom_pdftron_filters_CustomFilter_;
        static global::System.Delegate GetRemoveReadWriteFilter_Lcom_pdftron_filters_CustomFilter_Handler()
        {
            if (cb_removeReadWriteFilter_Lcom_pdftron_filters_CustomFilter_ == null)
                cb_removeReadWriteFilter_Lcom_pdftron_filters_CustomFilter_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>(n_RemoveReadWriteFilter_Lcom_pdftron_filters_CustomFilter_));
            return cb_removeReadWriteFilter_Lcom_pdftron_filters_CustomFilter_;
        }

        /// <summary>
        /// Java-to-managed entry that dispatches to the virtual RemoveReadWriteFilter with the
        /// wrapped filter.
        /// </summary>
        static void n_RemoveReadWriteFilter_Lcom_pdftron_filters_CustomFilter_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ixratra.Filters.FileDescriptorFilterManager>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::ixratra.Filters.CustomFilter>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.RemoveReadWriteFilter(p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilterManager']/method[@name='removeReadWriteFilter' and count(parameter)=1 and parameter[1][@type='com.pdftron.filters.CustomFilter']]"
        [global::Android.Runtime.Register("removeReadWriteFilter", "(Lcom/pdftron/filters/CustomFilter;)V", "GetRemoveReadWriteFilter_Lcom_pdftron_filters_CustomFilter_Handler")]
        public virtual unsafe void RemoveReadWriteFilter(global::ixratra.Filters.CustomFilter? p0)
        {
            // Last forwarder, marshaled exactly like the other filter methods: a null filter
            // becomes IntPtr.Zero and the managed argument is kept alive across the call.
            const string __id = "removeReadWriteFilter.(Lcom/pdftron/filters/CustomFilter;)V";
            global::Java.Interop.JniArgumentValue* parameters = stackalloc global::Java.Interop.JniArgumentValue[1];
            parameters[0] = new global::Java.Interop.JniArgumentValue(p0 == null ? global::System.IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, parameters);
            global::System.GC.KeepAlive (p0);
        }
    }
}
