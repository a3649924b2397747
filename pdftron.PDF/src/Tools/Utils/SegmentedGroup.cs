/*
 * Binds a Java RadioGroup subclass so .NET can construct it and call setTintColor, in its one-int
 * and two-int forms, and updateBackground, and so Java can call back into .NET overrides of those
 * methods. Outbound calls pack their arguments into stack-allocated JNI values and invoke the Java
 * virtual method by name and signature through the shared static descriptor. Inbound calls go
 * through the handler getter named in each method's Register attribute, which builds and caches a
 * delegate to a static n_ function. That function finds the managed wrapper for the Java object
 * and calls the C# virtual, so an override in a managed subclass runs. Constructors check for an
 * existing handle, then start, take over and finish creation of the Java object.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace pdftron.PDF.Tools.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='SegmentedGroup']"
    [Register("com/pdftron/pdf/utils/SegmentedGroup", DoNotGenerateAcw=true)]
    public class SegmentedGroup : global::Android.Widget.RadioGroup
    {
        /// <summary>
        /// Cached callback delegates, one per overridable Java method; each is built on first
        /// request by its handler getter and then kept in its static field.
        /// </summary>
        static Delegate cb_setTintColor_I;
        static Delegate cb_setTintColor_II;
        static Delegate cb_updateBackground;
        /// <summary>
        /// Shared descriptor for the Java class, looked up once by JNI name and read by every
        /// member below.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/utils/SegmentedGroup", typeof (SegmentedGroup));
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
        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
        /// the reference.
        /// </summary>
        protected SegmentedGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='SegmentedGroup']/constructor[@name='SegmentedGroup' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe SegmentedGroup (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object already backs this wrapper, so no second object is
            // made.
            if (Handle != IntPtr.Zero)
                return;
            var __args = stackalloc JniArgumentValue [1];
            // A null Context reaches Java as a null reference (IntPtr.Zero) instead of failing
            // here.
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The signature string selects the single-Context Java constructor; GetType passes the
            // actual runtime type, which may be a managed subclass.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
            // Keeps p0 reachable until the JNI calls that used its raw handle have finished, so it
            // is not collected in between.
            global::System.GC.KeepAlive (p0);
        }
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='SegmentedGroup']/constructor[@name='SegmentedGroup' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe SegmentedGroup (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;
            var __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // A null attribute set is likewise passed on as a null reference.
            __args [1] = new JniArgumentValue ((p1 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
            global::System.GC.KeepAlive (p0);
            global::System.GC.KeepAlive (p1);
        }
        /// <summary>
        /// Named in the Register attribute of SetTintColor(int); returns the cached delegate,
        /// building it on first call.
        /// </summary>
        private static Delegate GetSetTintColor_IHandler ()
        {
            if (cb_setTintColor_I == null)
                cb_setTintColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTintColor_I);
            return cb_setTintColor_I;
        }

        /// <summary>
        /// Called from Java with the JNI environment and the Java object the call was made on.
        /// </summary>
        static void n_SetTintColor_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            // DoNotTransfer because the callback does not own native__this; the lookup must leave
            // that reference to its caller.
            global::pdftron.PDF.Tools.Utils.SegmentedGroup __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SegmentedGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Goes through the C# virtual, so a managed override runs; the base version calls back
            // into Java.
            __this.SetTintColor (p0);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='SegmentedGroup']/method[@name='setTintColor' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setTintColor", "(I)V", "GetSetTintColor_IHandler")]
        public virtual unsafe void SetTintColor (int p0)
        {
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // The name plus JNI signature selects the one-int overload rather than the two-int
            // one.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setTintColor.(I)V", this, __args);
        }
        private static Delegate GetSetTintColor_IIHandler ()
        {
            if (cb_setTintColor_II == null)
                cb_setTintColor_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetTintColor_II);
            return cb_setTintColor_II;
        }

        /// <summary>
        /// Same callback pattern as the one-int overload, with both ints passed through in order.
        /// </summary>
        static void n_SetTintColor_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            global::pdftron.PDF.Tools.Utils.SegmentedGroup __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SegmentedGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetTintColor (p0, p1);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='SegmentedGroup']/method[@name='setTintColor' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register ("setTintColor", "(II)V", "GetSetTintColor_IIHandler")]
        public virtual unsafe void SetTintColor (int p0, int p1)
        {
            var __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            // Arguments reach Java in the order packed above, p0 first and p1 second.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setTintColor.(II)V", this, __args);
        }
        /// <summary>
        /// Named in the Register attribute of UpdateBackground; builds and caches its delegate the
        /// same way.
        /// </summary>
        private static Delegate GetUpdateBackgroundHandler ()
        {
            if (cb_updateBackground == null)
                cb_updateBackground = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateBackground);
            return cb_updateBackground;
        }

        static void n_UpdateBackground (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Tools.Utils.SegmentedGroup __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.SegmentedGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UpdateBackground ();
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='SegmentedGroup']/method[@name='updateBackground' and count(parameter)=0]"
        [Register ("updateBackground", "()V", "GetUpdateBackgroundHandler")]
        public virtual unsafe void UpdateBackground ()
        {
            // Null argument array because the Java method takes no parameters.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("updateBackground.()V", this, null);
        }
    }
}
