/*
 * Bridges Java listener interfaces nested in ToolManager to managed code in both directions.
 * Invoker classes wrap an existing Java listener object. Their public methods look up a JNI method
 * ID once, pack arguments into a JValue array and call into Java, while their static n_ methods
 * receive calls from Java, find the managed peer for the incoming handle and forward to the
 * interface method. Implementor classes go the other way: each creates a Java peer object and
 * turns listener callbacks into managed delegate or EventHandler calls, carrying the values in the
 * small EventArgs classes defined alongside. CopyOnWriteArray and its Access class only describe
 * existing Java types to the binding runtime.
 */
namespace pdftron.PDF.Tools
{
    using Android.Runtime;
    using Java.Interop;
    using Java.Lang;
    using ixratra.PDF;
    using System;

    public partial class ToolManager : Java.Lang.Object, PDFViewCtrl.IActionCompletedListener, PDFViewCtrl.IToolManager
    {
        internal partial class IBasicAnnotationListenerInvoker : Java.Lang.Object, IBasicAnnotationListener
        {
#pragma warning disable 0169
            /// <summary>
            /// Builds the JNI callback delegate for onInterceptDialog on first request and caches
            /// it in a static field, so every later request returns the same delegate instead of
            /// wrapping n_OnInterceptDialog again.
            /// </summary>
            static Delegate GetOnInterceptDialog_Landroid_app_AlertDialog_Handler()
            {
                if (cb_onInterceptDialog_Landroid_app_AlertDialog_ == null)
                    cb_onInterceptDialog_Landroid_app_AlertDialog_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_OnInterceptDialog_Landroid_app_AlertDialog_);
                return cb_onInterceptDialog_Landroid_app_AlertDialog_;
            }

            /// <summary>
            /// Entry point for Java calls to onInterceptDialog: jnienv is the calling thread's JNI
            /// environment, native__this the Java listener and native_dialog the dialog handle.
            /// Both handles are resolved with DoNotTransfer because the JNI caller still owns them,
            /// so the managed wrappers must not release them. The boolean result goes straight back
            /// to Java.
            /// </summary>
            static bool n_OnInterceptDialog_Landroid_app_AlertDialog_(IntPtr jnienv, IntPtr native__this, IntPtr native_dialog)
            {
                var __this = GetObject<global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var dialog = GetObject<global::Android.App.AlertDialog>(native_dialog, JniHandleOwnership.DoNotTransfer);
                return __this.OnInterceptDialog(dialog);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls the Java listener's onInterceptDialog and returns its boolean answer. The
            /// method ID is looked up on first use and kept for later calls; the descriptor
            /// (Landroid/app/AlertDialog;)Z means one AlertDialog parameter and a boolean result.
            /// </summary>
            public unsafe bool OnInterceptDialog(global::Android.App.AlertDialog dialog)
            {
                if (id_onInterceptDialog_Landroid_app_AlertDialog_ == IntPtr.Zero)
                    id_onInterceptDialog_Landroid_app_AlertDialog_ = JNIEnv.GetMethodID(class_ref, "onInterceptDialog", "(Landroid/app/AlertDialog;)Z");
                // The one-slot argument block only has to live until CallBooleanMethod returns, so
                // it is allocated on the stack.
                JValue* __args = stackalloc JValue[1];
                // A null dialog is sent as IntPtr.Zero, which Java sees as null; otherwise the
                // dialog's existing JNI handle is passed as is.
                __args[0] = new JValue(dialog == null ? IntPtr.Zero : ((global::Java.Lang.Object)dialog).Handle);
                bool __rm = JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_onInterceptDialog_Landroid_app_AlertDialog_, __args);
                return __rm;
            }

            /// <summary>
            /// Names the Java interface this invoker binds to and links it to this managed type for
            /// JNI lookups.
            /// </summary>
            internal static readonly JniPeerMembers _members = new JniPeerMembers("com/pdftron/pdf/tools/ToolManager$BasicAnnotationListener", typeof(IBasicAnnotationListenerInvoker));
        }

        /// <summary>
        /// Carries the annotation and its page number from an OnAnnotationSelected callback to
        /// subscribers; both values are fixed at construction and exposed read-only.
        /// </summary>
        public class AnnotationSelectedEventArgs : EventArgs
        {
            private Annot annot;
            private int pageNum;

            public AnnotationSelectedEventArgs(Annot annot, int pageNum)
            {
                this.annot = annot;
                this.pageNum = pageNum;
            }

            public Annot Annot
            {
                get { return annot; }
            }

            public int PageNum
            {
                get { return pageNum; }
            }
        }
        /// <summary>
        /// Event data for OnInterceptAnnotationHandling. Annot, Extra and ToolMode are read-only,
        /// while Handled is writable so a subscriber can report back whether it took over the
        /// annotation handling; the implementor returns the final Handled value to Java.
        /// </summary>
        public class InterceptAnnotationHandlingEventArgs : EventArgs
        {
            private bool handled;
            private Annot annot;
            private global::Android.OS.Bundle extra;
            private global::pdftron.PDF.Tools.ToolManager.ToolMode toolMode;

            public InterceptAnnotationHandlingEventArgs(bool handled, Annot annot, global::Android.OS.Bundle extra, global::pdftron.PDF.Tools.ToolManager.ToolMode toolMode)
            {
                this.handled = handled;
                this.annot = annot;
                this.extra = extra;
                this.toolMode = toolMode;
            }

            /// <summary>
            /// Starts as whatever the creator passed; the implementor passes true, so a subscriber
            /// that leaves it alone reports the event as handled.
            /// </summary>
            public bool Handled {
                set { this.handled = value; }
                get { return handled; }
            }
            public Annot Annot
            {
                get { return annot; }
            }
            public global::Android.OS.Bundle Extra
            {
                get { return extra; }
            }
            public global::pdftron.PDF.Tools.ToolManager.ToolMode ToolMode
            {
                get { return toolMode; }
            }
        }
        /// <summary>
        /// Event data for OnInterceptDialog: the dialog is read-only and Handled is the writable
        /// answer sent back to Java, starting at true when raised by the implementor.
        /// </summary>
        public class InterceptDialogEventArgs : EventArgs
        {
            private bool handled;
            private global::Android.App.AlertDialog dialog;

            public InterceptDialogEventArgs(bool handled, global::Android.App.AlertDialog dialog)
            {
                this.handled = handled;
                this.dialog = dialog;
            }

            public bool Handled {
                set { this.handled = value; }
                get { return handled; }
            }
            public global::Android.App.AlertDialog Dialog
            {
                get { return dialog; }
            }
        }
        /// <summary>
        /// Java-side peer for managed code that receives BasicAnnotationListener callbacks: each
        /// callback becomes a call to one of the four public delegate fields, with sender as the
        /// event source. A field left null makes its callback a no-op, or a false result for the
        /// two intercept callbacks.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/pdftron/pdf/tools/ToolManager_BasicAnnotationListenerImplementor")]
        internal sealed class IBasicAnnotationListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener {

                /// <summary>
                /// Object reported as the sender of every raised event; it is set once in the
                /// constructor and only passed along.
                /// </summary>
                object sender;

                public global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.AnnotationSelectedEventArgs> OnAnnotationSelectedHandler;
                public global::System.EventHandler OnAnnotationUnselectedHandler;
                public global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.InterceptAnnotationHandlingEventArgs> OnInterceptAnnotationHandlingHandler;
                public global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.InterceptDialogEventArgs> OnInterceptDialogHandler;

                /// <summary>
                /// Java peer creation is split in two: StartCreateInstance produces the Java
                /// instance handle that the base constructor takes over (TransferLocalRef), and
                /// FinishCreateInstance completes it with the no-argument "()V" constructor once
                /// the managed object exists.
                /// </summary>
                public IBasicAnnotationListenerImplementor (object sender)
                    : base (
                        JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/tools/ToolManager_BasicAnnotationListenerImplementor", "()V"),
                        JniHandleOwnership.TransferLocalRef)
                {
                    JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                    this.sender = sender;
                }

                public void OnAnnotationSelected (global::ixratra.PDF.Annot annot, int pageNum)
                {
                    // Copies the delegate to a local before testing it, so a handler removed on
                    // another thread between the check and the call cannot cause a null
                    // invocation; with no handler the callback is dropped.
                    var __h = OnAnnotationSelectedHandler;
                    if (__h != null)
                        __h (sender, new global::pdftron.PDF.Tools.ToolManager.AnnotationSelectedEventArgs (annot, pageNum));
                }

                /// <summary>
                /// Same pattern, raised with a plain EventArgs because the unselect callback
                /// carries no data.
                /// </summary>
                public void OnAnnotationUnselected ()
                {
                    var __h = OnAnnotationUnselectedHandler;
                    if (__h != null)
                        __h (sender, new global::System.EventArgs ());
                }

                /// <summary>
                /// Returns false without raising anything when no handler is attached. Otherwise
                /// the args start with Handled = true and every subscriber of a multicast delegate
                /// receives the same args object in turn, so Java sees whatever the last subscriber
                /// left; if one sets false and a later one sets true, true is returned.
                /// </summary>
                public bool OnInterceptAnnotationHandling (global::ixratra.PDF.Annot annot, global::Android.OS.Bundle extra, global::pdftron.PDF.Tools.ToolManager.ToolMode toolMode)
                {
                    var __h = OnInterceptAnnotationHandlingHandler;
                    if (__h == null)
                        return false;
                    var __e = new global::pdftron.PDF.Tools.ToolManager.InterceptAnnotationHandlingEventArgs (true, annot, extra, toolMode);
                    __h (sender, __e);
                    return __e.Handled;
                }

                /// <summary>
                /// Mirrors OnInterceptAnnotationHandling: false with no handler, otherwise Handled
                /// starts at true and its value after all subscribers have run is returned to Java.
                /// </summary>
                public bool OnInterceptDialog (global::Android.App.AlertDialog dialog)
                {
                    var __h = OnInterceptDialogHandler;
                    if (__h == null)
                        return false;
                    var __e = new global::pdftron.PDF.Tools.ToolManager.InterceptDialogEventArgs (true, dialog);
                    __h (sender, __e);
                    return __e.Handled;
                }

                /// <summary>
                /// True only when all four delegate fields are null, meaning this implementor would
                /// forward no callback at all.
                /// </summary>
                internal static bool __IsEmpty (IBasicAnnotationListenerImplementor value)
                {
                    return value.OnAnnotationSelectedHandler == null && value.OnAnnotationUnselectedHandler == null && value.OnInterceptAnnotationHandlingHandler == null && value.OnInterceptDialogHandler == null;
                }
    }
        /// <summary>
        /// Binding for the generic Java class ToolManager$CopyOnWriteArray, with only what the
        /// runtime needs to wrap an existing instance. DoNotGenerateAcw marks it as an existing
        /// Java type, so no Java wrapper class is created, and JavaTypeParameters records the Java
        /// type parameter T, which the managed class does not carry.
        /// </summary>
        [global::Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$CopyOnWriteArray", DoNotGenerateAcw=true)]
        [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]

        public class CopyOnWriteArray : global::Java.Lang.Object {
            // Handle of the Java class, read from _members; new hides the base class_ref so
            // lookups on this type use this Java class.
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            // Exposes the same peer metadata to the base binding.
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            // ThresholdClass and ThresholdType tell the base binding which Java class and managed
            // type this wrapper corresponds to.
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            // Wraps an existing Java instance; transfer says whether this object takes over the
            // given reference. Being protected, it is reached by the runtime or subclasses rather
            // than by ordinary construction.
            protected CopyOnWriteArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Peer metadata keyed by the Java class name; class_ref, JniPeerMembers and both
            // threshold properties read from it.
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/ToolManager$CopyOnWriteArray", typeof (CopyOnWriteArray));
        
            // Same binding pattern for the nested Java class CopyOnWriteArray$Access, again with a
            // Java type parameter T.
            [global::Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$CopyOnWriteArray$Access", DoNotGenerateAcw=true)]
            [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]

            public class Access : global::Java.Lang.Object {
                internal static new IntPtr class_ref {
                    get {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                    get { return _members; }
                }

                protected override IntPtr ThresholdClass {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                protected override global::System.Type ThresholdType {
                    get { return _members.ManagedPeerType; }
                }

                // Wraps an existing Access instance, with transfer deciding ownership of the
                // reference.
                protected Access (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

                internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/ToolManager$CopyOnWriteArray$Access", typeof (Access));
            }
        }

        /// <summary>
        /// Managed view of a Java object implementing ExternalAnnotationManagerListener: C# callers
        /// use GenerateKey to call into Java, and Java reaches managed implementations through
        /// n_GenerateKey.
        /// </summary>
        [global::Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$ExternalAnnotationManagerListener", DoNotGenerateAcw=true)]
        internal class IExternalAnnotationManagerListenerInvoker : global::Java.Lang.Object, IExternalAnnotationManagerListener {
            /// <summary>
            /// Cached delegate for the Java-to-managed generateKey entry point, shared by all
            /// instances.
            /// </summary>
            static Delegate cb_generateKey;
#pragma warning disable 0169
            /// <summary>
            /// Creates the wrapped delegate once and returns the cached one afterwards.
            /// </summary>
            static Delegate GetGenerateKeyHandler ()
            {
                if (cb_generateKey == null)
                    cb_generateKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GenerateKey);
                return cb_generateKey;
            }

            /// <summary>
            /// Resolves the managed listener for the calling Java object without taking ownership
            /// of its handle, then turns the returned key into a new Java string handle that goes
            /// back to the JNI caller as the result.
            /// </summary>
            static IntPtr n_GenerateKey (IntPtr jnienv, IntPtr native__this)
            {
                global::pdftron.PDF.Tools.ToolManager.IExternalAnnotationManagerListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IExternalAnnotationManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.GenerateKey ());
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance method ID for generateKey, filled on first call; class_ref below is a
            /// global reference to the wrapped object's runtime class, created in the constructor
            /// and released in Dispose.
            /// </summary>
            IntPtr id_generateKey;
            IntPtr class_ref;

            /// <summary>
            /// Class handle of the Java interface itself, used in Validate to check instances;
            /// unlike class_ref it is not the object's concrete class.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Returns the managed object for a Java handle, hiding Java.Lang.Object.GetObject with
            /// a result typed as this listener interface.
            /// </summary>
            public static new global::pdftron.PDF.Tools.ToolManager.IExternalAnnotationManagerListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IExternalAnnotationManagerListener> (handle, transfer);
            }

            /// <summary>
            /// Runs as the argument to the base constructor, so a handle whose object does not
            /// implement the Java interface is rejected with InvalidCastException, naming both
            /// types, before the base constructor takes the handle.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.ToolManager.ExternalAnnotationManagerListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference and zeroes the field, so a repeated Dispose skips
            /// the delete; the base Dispose then deals with the object handle itself.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Returns the concrete runtime class held in class_ref rather than the interface
            /// class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return this.class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// After validation, asks JNI for the object's runtime class, promotes that local
            /// reference to a global one so it stays valid across later calls and threads, then
            /// deletes the local reference so it does not linger in the current frame.
            /// </summary>
            public IExternalAnnotationManagerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                var type = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef (type);
                JNIEnv.DeleteLocalRef (type);
            }

            internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/ToolManager$ExternalAnnotationManagerListener", typeof (IExternalAnnotationManagerListenerInvoker));

            /// <summary>
            /// Calls the Java generateKey method, looking up its ID on the concrete class the first
            /// time. CallObjectMethod returns a local reference to a Java string; GetString with
            /// TransferLocalRef converts it to a managed string and releases that reference.
            /// </summary>
            public unsafe string GenerateKey ()
            {
                if (id_generateKey == IntPtr.Zero)
                    id_generateKey = JNIEnv.GetMethodID (class_ref, "generateKey", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_generateKey), JniHandleOwnership.TransferLocalRef);
            }

        }
        /// <summary>
        /// Java peer that answers generateKey from the managed Handler delegate; unlike the
        /// event-style implementors it keeps no sender and uses one delegate that returns a value.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/pdftron/pdf/tools/ToolManager_ExternalAnnotationManagerListenerImplementor")]
        internal sealed class IExternalAnnotationManagerListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.IExternalAnnotationManagerListener {

                public global::pdftron.PDF.Tools.ToolManager.ExternalAnnotationManagerHandler Handler;

                public IExternalAnnotationManagerListenerImplementor ()
                    : base (
                        JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/tools/ToolManager_ExternalAnnotationManagerListenerImplementor", "()V"),
                        JniHandleOwnership.TransferLocalRef)
                {
                    JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                }

                /// <summary>
                /// Returns null when no Handler is set, otherwise the Handler's result; for a
                /// multicast delegate that is the return value of the last delegate invoked.
                /// </summary>
                public string GenerateKey ()
                {
                    var __h = Handler;
                    return __h != null ? __h () : default (string);
                }

                /// <summary>
                /// True when no Handler is set.
                /// </summary>
                internal static bool __IsEmpty (IExternalAnnotationManagerListenerImplementor value)
                {
                    return value.Handler == null;
                }
    }
        /// <summary>
        /// Invoker for OnGenericMotionEventListener, built like the
        /// ExternalAnnotationManagerListener invoker but with two void methods, onChangePointerIcon
        /// and onGenericMotionEvent, each taking one object argument.
        /// </summary>
        [global::Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$OnGenericMotionEventListener", DoNotGenerateAcw=true)]
        internal class IOnGenericMotionEventListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener {
            /// <summary>
            /// One cached entry-point delegate per Java method, shared by all instances.
            /// </summary>
            static Delegate cb_onChangePointerIcon_Landroid_view_PointerIcon_;
            static Delegate cb_onGenericMotionEvent_Landroid_view_MotionEvent_;
#pragma warning disable 0169
            static Delegate GetOnChangePointerIcon_Landroid_view_PointerIcon_Handler ()
            {
                if (cb_onChangePointerIcon_Landroid_view_PointerIcon_ == null)
                    cb_onChangePointerIcon_Landroid_view_PointerIcon_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChangePointerIcon_Landroid_view_PointerIcon_);
                return cb_onChangePointerIcon_Landroid_view_PointerIcon_;
            }

            /// <summary>
            /// Java entry point for onChangePointerIcon: resolves the listener and the PointerIcon
            /// without taking ownership of either handle, since both belong to the JNI caller, and
            /// forwards the icon.
            /// </summary>
            static void n_OnChangePointerIcon_Landroid_view_PointerIcon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Views.PointerIcon p0 = global::Java.Lang.Object.GetObject<global::Android.Views.PointerIcon> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnChangePointerIcon (p0);
            }

            static Delegate GetOnGenericMotionEvent_Landroid_view_MotionEvent_Handler ()
            {
                if (cb_onGenericMotionEvent_Landroid_view_MotionEvent_ == null)
                    cb_onGenericMotionEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnGenericMotionEvent_Landroid_view_MotionEvent_);
                return cb_onGenericMotionEvent_Landroid_view_MotionEvent_;
            }

            /// <summary>
            /// Same as n_OnChangePointerIcon, forwarding a MotionEvent to OnGenericMotionEvent.
            /// </summary>
            static void n_OnGenericMotionEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnGenericMotionEvent (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method IDs are cached per instance because they are looked up on this instance's
            /// runtime class in class_ref.
            /// </summary>
            IntPtr id_onChangePointerIcon_Landroid_view_PointerIcon_;
            IntPtr id_onGenericMotionEvent_Landroid_view_MotionEvent_;
            IntPtr class_ref;

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public static new global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener> (handle, transfer);
            }

            /// <summary>
            /// Rejects handles whose object does not implement OnGenericMotionEventListener before
            /// the base constructor sees them.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.ToolManager.OnGenericMotionEventListener"));
                return handle;
            }

            /// <summary>
            /// Releases the global class reference once; the zeroed field turns a repeated call
            /// into a no-op for this step.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Shared peer metadata for this interface.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// The concrete runtime class, not the interface class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return this.class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Keeps a global reference to the object's runtime class for method lookups and drops
            /// the temporary local one.
            /// </summary>
            public IOnGenericMotionEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                var type = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef (type);
                JNIEnv.DeleteLocalRef (type);
            }

            internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/ToolManager$OnGenericMotionEventListener", typeof (IOnGenericMotionEventListenerInvoker));

            /// <summary>
            /// Calls onChangePointerIcon on the Java object; the descriptor
            /// (Landroid/view/PointerIcon;)V means one PointerIcon and no result, and a null icon
            /// is passed as a Java null.
            /// </summary>
            public unsafe void OnChangePointerIcon (global::Android.Views.PointerIcon p0)
            {
                if (id_onChangePointerIcon_Landroid_view_PointerIcon_ == IntPtr.Zero)
                    id_onChangePointerIcon_Landroid_view_PointerIcon_ = JNIEnv.GetMethodID (class_ref, "onChangePointerIcon", "(Landroid/view/PointerIcon;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onChangePointerIcon_Landroid_view_PointerIcon_, __args);
            }

            /// <summary>
            /// Forwards a MotionEvent to the Java onGenericMotionEvent method the same way, with
            /// null sent as IntPtr.Zero.
            /// </summary>
            public unsafe void OnGenericMotionEvent (global::Android.Views.MotionEvent p0)
            {
                if (id_onGenericMotionEvent_Landroid_view_MotionEvent_ == IntPtr.Zero)
                    id_onGenericMotionEvent_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onGenericMotionEvent", "(Landroid/view/MotionEvent;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onGenericMotionEvent_Landroid_view_MotionEvent_, __args);
            }

        }

        /// <summary>
        /// Event data wrapping the PointerIcon from onChangePointerIcon; P0 keeps the callback's
        /// parameter name.
        /// </summary>
        public class ChangePointerIconEventArgs : EventArgs
        {
            private global::Android.Views.PointerIcon p0;

            public ChangePointerIconEventArgs(global::Android.Views.PointerIcon p0)
            {
                this.p0 = p0;
            }

            public global::Android.Views.PointerIcon P0
            {
                get { return p0; }
            }
        }
        /// <summary>
        /// Event data wrapping the MotionEvent from onGenericMotionEvent.
        /// </summary>
        public class GenericMotionEventEventArgs : EventArgs
        {
            private global::Android.Views.MotionEvent p0;

            public GenericMotionEventEventArgs(global::Android.Views.MotionEvent p0)
            {
                this.p0 = p0;
            }

            public global::Android.Views.MotionEvent P0
            {
                get { return p0; }
            }
        }
        /// <summary>
        /// Java peer that turns OnGenericMotionEventListener callbacks into calls on the two
        /// EventHandler fields, each raised only when set and with sender as source.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/pdftron/pdf/tools/ToolManager_OnGenericMotionEventListenerImplementor")]
        internal sealed class IOnGenericMotionEventListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener {

                object sender;

                public global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.ChangePointerIconEventArgs> OnChangePointerIconHandler;
                public global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.GenericMotionEventEventArgs> OnGenericMotionEventHandler;

                public IOnGenericMotionEventListenerImplementor (object sender)
                    : base (
                        JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/tools/ToolManager_OnGenericMotionEventListenerImplementor", "()V"),
                        JniHandleOwnership.TransferLocalRef)
                {
                    JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                    this.sender = sender;
                }

                /// <summary>
                /// Reads the handler into a local first, so one removed concurrently is not called
                /// after the null check.
                /// </summary>
                public void OnChangePointerIcon (global::Android.Views.PointerIcon p0)
                {
                    var __h = OnChangePointerIconHandler;
                    if (__h != null)
                        __h (sender, new global::pdftron.PDF.Tools.ToolManager.ChangePointerIconEventArgs (p0));
                }

                public void OnGenericMotionEvent (global::Android.Views.MotionEvent p0)
                {
                    var __h = OnGenericMotionEventHandler;
                    if (__h != null)
                        __h (sender, new global::pdftron.PDF.Tools.ToolManager.GenericMotionEventEventArgs (p0));
                }

                /// <summary>
                /// True only when neither handler is set.
                /// </summary>
                internal static bool __IsEmpty (IOnGenericMotionEventListenerImplementor value)
                {
                    return value.OnChangePointerIconHandler == null && value.OnGenericMotionEventHandler == null;
                }
    }
        /// <summary>
        /// Invoker for OnLayoutListener, whose single method takes only primitives, so arguments
        /// pass by value and no argument handles need resolving.
        /// </summary>
        [global::Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$OnLayoutListener", DoNotGenerateAcw=true)]
        internal class IOnLayoutListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener {
            /// <summary>
            /// Cached entry-point delegate for onLayout, shared by all instances.
            /// </summary>
            static Delegate cb_onLayout_ZIIII;
#pragma warning disable 0169
            static Delegate GetOnLayout_ZIIIIHandler ()
            {
                if (cb_onLayout_ZIIII == null)
                    cb_onLayout_ZIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, int, int, int, int>) n_OnLayout_ZIIII);
                return cb_onLayout_ZIIII;
            }

            /// <summary>
            /// Java entry point for onLayout: the boolean and four ints arrive as plain values, so
            /// only the listener handle is resolved, again without taking ownership.
            /// </summary>
            static void n_OnLayout_ZIIII (IntPtr jnienv, IntPtr native__this, bool changed, int left, int top, int right, int bottom)
            {
                global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnLayout (changed, left, top, right, bottom);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance method ID and global runtime-class reference, set up the same way as in
            /// the other invokers.
            /// </summary>
            IntPtr id_onLayout_ZIIII;
            IntPtr class_ref;

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public static new global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener> (handle, transfer);
            }

            /// <summary>
            /// Rejects handles whose object does not implement OnLayoutListener.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.ToolManager.OnLayoutListener"));
                return handle;
            }

            /// <summary>
            /// Frees the global class reference at most once before the base Dispose.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return this.class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Holds a global reference to the runtime class and deletes the local one right away.
            /// </summary>
            public IOnLayoutListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                var type = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef (type);
                JNIEnv.DeleteLocalRef (type);
            }

            internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/ToolManager$OnLayoutListener", typeof (IOnLayoutListenerInvoker));

            /// <summary>
            /// The descriptor (ZIIII)V reads as one boolean (Z) and four ints (I) returning void,
            /// and the five JValue slots are filled in that same order: changed, left, top, right,
            /// bottom. Swapping two of the int slots would pass the wrong value to Java without any
            /// error, since their types match.
            /// </summary>
            public unsafe void OnLayout (bool changed, int left, int top, int right, int bottom)
            {
                if (id_onLayout_ZIIII == IntPtr.Zero)
                    id_onLayout_ZIIII = JNIEnv.GetMethodID (class_ref, "onLayout", "(ZIIII)V");
                JValue* __args = stackalloc JValue [5];
                __args [0] = new JValue (changed);
                __args [1] = new JValue (left);
                __args [2] = new JValue (top);
                __args [3] = new JValue (right);
                __args [4] = new JValue (bottom);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLayout_ZIIII, __args);
            }

        }

        /// <summary>
        /// Holds the five onLayout values exactly as received, behind read-only properties; nothing
        /// checks that Left is at most Right or Top at most Bottom.
        /// </summary>
        public class LayoutEventArgs : EventArgs
        {
            private bool changed;
            private int left;
            private int top;
            private int right;
            private int bottom;

            public LayoutEventArgs(bool changed, int left, int top, int right, int bottom)
            {
                this.changed = changed;
                this.left = left;
                this.top = top;
                this.right = right;
                this.bottom = bottom;
            }

            public bool Changed
            {
                get { return changed; }
            }
            public int Left
            {
                get { return left; }
            }
            public int Top
            {
                get { return top; }
            }
            public int Right
            {
                get { return right; }
            }
            public int Bottom
            {
                get { return bottom; }
            }
        }
        /// <summary>
        /// Java peer for OnLayoutListener that raises its single Handler for every onLayout call
        /// while the handler is set, with sender as source.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/pdftron/pdf/tools/ToolManager_OnLayoutListenerImplementor")]
        internal sealed class IOnLayoutListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener {

                object sender;

                public global::System.EventHandler<global::pdftron.PDF.Tools.ToolManager.LayoutEventArgs> Handler;

                public IOnLayoutListenerImplementor (object sender)
                    : base (
                        JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/tools/ToolManager_OnLayoutListenerImplementor", "()V"),
                        JniHandleOwnership.TransferLocalRef)
                {
                    JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                    this.sender = sender;
                }

                /// <summary>
                /// Builds a new LayoutEventArgs per call, so a subscriber that keeps one is not
                /// affected by the next layout.
                /// </summary>
                public void OnLayout (bool changed, int left, int top, int right, int bottom)
                {
                    var __h = Handler;
                    if (__h != null)
                        __h (sender, new global::pdftron.PDF.Tools.ToolManager.LayoutEventArgs (changed, left, top, right, bottom));
                }

                /// <summary>
                /// True when no Handler is set.
                /// </summary>
                internal static bool __IsEmpty (IOnLayoutListenerImplementor value)
                {
                    return value.Handler == null;
                }
    }
        [global::Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$PdfDocModificationListener", DoNotGenerateAcw=true)]
        internal partial class IPdfDocModificationListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener {
            /// <summary>
            /// One static entry-point delegate slot per Java callback of
            /// PdfDocModificationListener; a suffix encodes the JNI parameter types, e.g. _II for
            /// the two ints of onPageMoved and _Ljava_util_List_ for a java.util.List argument.
            /// </summary>
            static Delegate cb_onAllAnnotationsRemoved;
            static Delegate cb_onAnnotationAction;
            static Delegate cb_onBookmarkModified;
            static Delegate cb_onPageMoved_II;
            static Delegate cb_onPagesAdded_Ljava_util_List_;
            static Delegate cb_onPagesCropped;
            static Delegate cb_onPagesDeleted_Ljava_util_List_;
            static Delegate cb_onPagesRotated_Ljava_util_List_;

            /// <summary>
            /// Per-instance method ID slots matching the delegates above, plus class_ref, which
            /// ThresholdClass returns.
            /// </summary>
            IntPtr id_onAllAnnotationsRemoved;
            IntPtr id_onAnnotationAction;
            IntPtr id_onBookmarkModified;
            IntPtr id_onPageMoved_II;
            IntPtr id_onPagesAdded_Ljava_util_List_;
            IntPtr id_onPagesCropped;
            IntPtr id_onPagesDeleted_Ljava_util_List_;
            IntPtr id_onPagesRotated_Ljava_util_List_;
            IntPtr class_ref;

            /// <summary>
            /// Class handle of the Java interface, taken from the shared peer metadata.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Typed wrapper over Java.Lang.Object.GetObject for this listener interface.
            /// </summary>
            public static new global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener> (handle, transfer);
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Reports class_ref as the Java class this wrapper corresponds to.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return this.class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }
        }
    }
}
