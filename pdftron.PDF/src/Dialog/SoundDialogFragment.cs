/*
 * Exposes a Java sound dialog fragment to .NET by forwarding each member through JNI, using the
 * class handle and method lookups cached in _members. Instances come from the public constructor,
 * which creates a Java object only when no handle is set yet, or from the two static NewInstance
 * factories, which wrap the Java reference they get back. The SoundRecorded event is layered on
 * SetOnSoundRecordedListener: adding a handler registers a shared listener implementor with Java,
 * and removing the last handler clears the Java listener with null. The static handler and the n_
 * method give Java a way to call setOnSoundRecordedListener on a managed override.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using pdftron.PDF.Interfaces;

namespace pdftron.PDF.Dialog
{
    [Register ("com/pdftron/pdf/dialog/SoundDialogFragment", DoNotGenerateAcw = true)]
    public class SoundDialogFragment : global::pdftron.PDF.Controls.CustomSizeDialogFragment
    {
        /// <summary>
        /// Shared by all instances; methods are resolved by the exact name-plus-signature strings
        /// passed below, so a string that does not match the Java declaration fails only when that
        /// call is made.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/SoundDialogFragment", typeof (SoundDialogFragment));

        /// <summary>
        /// Created on first request by the handler method and then reused for every instance.
        /// </summary>
        static Delegate cb_setOnSoundRecordedListener_Lcom_pdftron_pdf_interfaces_OnSoundRecordedListener_;
        /// <summary>
        /// Lets the event accessors find the current listener implementor and reuse it for later
        /// handlers instead of registering a new one each time.
        /// </summary>
        WeakReference weak_implementor_SetOnSoundRecordedListener;

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the runtime which class this wrapper binds, so it can
        /// tell a plain instance from a managed subclass when choosing how to dispatch virtual Java
        /// calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes
        /// ownership of the reference it is given.
        /// </summary>
        protected SoundDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        [Register (".ctor", "()V", "")]
        public unsafe SoundDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            const string __id = "()V";
            // A handle is already set when Java created the object first, so creating another one
            // here would leave two Java objects behind one wrapper.
            if (Handle != IntPtr.Zero)
                return;
            // Creates the object for the runtime type so subclasses get their own Java class;
            // SetHandle must take the reference before FinishCreateInstance runs the ()V
            // constructor on it.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        [Register ("newInstance", "(Landroid/graphics/PointF;I)Lcom/pdftron/pdf/dialog/SoundDialogFragment;", "")]
        public static unsafe SoundDialogFragment NewInstance (PointF p0, int p1) {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            // A null p0 is passed to Java as a null reference.
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Landroid/graphics/PointF;I)Lcom/pdftron/pdf/dialog/SoundDialogFragment;", __args);
            // Takes ownership of the returned local reference; KeepAlive then keeps p0 reachable
            // until the Java call that used its handle has returned.
            var __ret = global::Java.Lang.Object.GetObject<SoundDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            GC.KeepAlive (p0);
            return __ret;
        }

        [Register ("newInstance", "(Ljava/lang/String;III)Lcom/pdftron/pdf/dialog/SoundDialogFragment;", "")]
        public static unsafe SoundDialogFragment NewInstance (string p0, int p1, int p2, int p3) {
            // The finally block frees this Java string reference whether the call returns or
            // throws, so repeated calls do not pile up local references.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (p3);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Ljava/lang/String;III)Lcom/pdftron/pdf/dialog/SoundDialogFragment;", __args);
                return global::Java.Lang.Object.GetObject<SoundDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        static Delegate GetSetOnSoundRecordedListener_Lcom_pdftron_pdf_interfaces_OnSoundRecordedListener_Handler () {
            if (cb_setOnSoundRecordedListener_Lcom_pdftron_pdf_interfaces_OnSoundRecordedListener_ == null)
                cb_setOnSoundRecordedListener_Lcom_pdftron_pdf_interfaces_OnSoundRecordedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSoundRecordedListener_Lcom_pdftron_pdf_interfaces_OnSoundRecordedListener_);
            return cb_setOnSoundRecordedListener_Lcom_pdftron_pdf_interfaces_OnSoundRecordedListener_;
        }

        /// <summary>
        /// Java calls this with raw handles it still owns, hence DoNotTransfer; calling the virtual
        /// method lets a managed override run.
        /// </summary>
        static void n_SetOnSoundRecordedListener_Lcom_pdftron_pdf_interfaces_OnSoundRecordedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
            var __this = global::Java.Lang.Object.GetObject<SoundDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<IOnSoundRecordedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnSoundRecordedListener (p0);
        }

        [Register ("setOnSoundRecordedListener", "(Lcom/pdftron/pdf/interfaces/OnSoundRecordedListener;)V", "GetSetOnSoundRecordedListener_Lcom_pdftron_pdf_interfaces_OnSoundRecordedListener_Handler")]
        public virtual unsafe void SetOnSoundRecordedListener (IOnSoundRecordedListener p0) {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setOnSoundRecordedListener.(Lcom/pdftron/pdf/interfaces/OnSoundRecordedListener;)V", this, __args);
            GC.KeepAlive (p0);
        }

        public event EventHandler<SoundRecordedEventArgs> SoundRecorded {
            add {
                // Reuses the implementor held in the weak reference when it is still alive,
                // otherwise creates one and registers it through SetOnSoundRecordedListener, then
                // appends value to its Handler.
                EventHelper.AddEventHandler<IOnSoundRecordedListener, IOnSoundRecordedListenerImplementor> (
                    ref weak_implementor_SetOnSoundRecordedListener,
                    __CreateIOnSoundRecordedListenerImplementor,
                    SetOnSoundRecordedListener,
                    __h => __h.Handler += value);
            }
            remove {
                // Detaches value; once __IsEmpty reports no handlers left, the Java listener is
                // cleared by passing null.
                EventHelper.RemoveEventHandler<IOnSoundRecordedListener, IOnSoundRecordedListenerImplementor> (
                    ref weak_implementor_SetOnSoundRecordedListener,
                    IOnSoundRecordedListenerImplementor.__IsEmpty,
                    __v => SetOnSoundRecordedListener (null),
                    __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Passes this fragment so raised events carry it as their source.
        /// </summary>
        IOnSoundRecordedListenerImplementor __CreateIOnSoundRecordedListenerImplementor () {
            return new IOnSoundRecordedListenerImplementor (this);
        }
    }
}
