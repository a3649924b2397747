/*
 * Exposes a Java search-results view to C# through JNI, together with its nested section-list
 * task, status enum, section record and listener types. Each managed method packs its arguments
 * into JNI values, calls the Java method with the same name on the peer object, and unwraps
 * whatever comes back. Each static n_ method works in the other direction: it turns a call
 * arriving from Java into a call on the managed object, so C# overrides take effect. The view
 * implements the find-text task callback through its OnFindTextTask methods. It reports outward
 * through a listener, which C# can supply directly or through the implementor that raises events.
 * Every member reaches Java through the object's Handle, so an instance must come from one of the
 * constructors before anything else is used.
 */
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;
using pdftron.PDF.AsyncTask;
using ixratra.PDF;
using System;
using System.Collections.Generic;
using System.Text;

namespace pdftron.PDF.Controls
{
    /// <summary>
    /// Managed peer of a Java relative-layout view. DoNotGenerateAcw marks the Java class as
    /// already existing rather than being produced from this type. Each instance is bound to one
    /// Java object through Handle.
    /// </summary>
    [Register("com/pdftron/pdf/controls/SearchResultsView", DoNotGenerateAcw = true)]
    public class SearchResultsView : Android.Widget.RelativeLayout, pdftron.PDF.AsyncTask.FindTextTask.ICallback
    {
        /// <summary>
        /// Binds a Java AsyncTask nested in the view. Only the protected handle constructor is
        /// shown, so C# gets instances handed over from Java or through a subclass. Its background
        /// step is typed to return Void, which leaves the section list passed to
        /// ICallback.OnPopulateSectionListFinished as the only typed output on this surface.
        /// </summary>
        [Register("com/pdftron/pdf/controls/SearchResultsView$PopulateSectionList", DoNotGenerateAcw = true)]
        public class PopulateSectionList : global::Android.OS.AsyncTask
        {
            /// <summary>
            /// Java callback interface for the section-list task. The Register attribute names
            /// ICallbackInvoker as the type to use when Java hands C# an object of this interface
            /// that has no managed implementation of its own.
            /// </summary>
            [Register("com/pdftron/pdf/controls/SearchResultsView$PopulateSectionList$Callback", "", "pdftron.PDF.Controls.SearchResultsView/PopulateSectionList/ICallbackInvoker")]
            public interface ICallback : IJavaObject, IDisposable
            {

                /// <summary>
                /// Receives the finished sections as a Java ArrayList, wrapped so C# can read it as
                /// an IList of Section.
                /// </summary>
                [Register("onPopulateSectionListFinished", "(Ljava/util/ArrayList;)V", "GetOnPopulateSectionListFinished_Ljava_util_ArrayList_Handler:pdftron.PDF.Controls.SearchResultsView/PopulateSectionList/ICallbackInvoker, Tools")]
                void OnPopulateSectionListFinished(global::System.Collections.Generic.IList<global::pdftron.PDF.Controls.SearchResultsView.Section> p0);

            }
            /// <summary>
            /// Wraps a Java object that implements the callback interface so that C# can call it.
            /// It keeps a global reference to that object's own class for method lookups, and
            /// Dispose releases that reference.
            /// </summary>
            [global::Android.Runtime.Register("com/pdftron/pdf/controls/SearchResultsView$PopulateSectionList$Callback", DoNotGenerateAcw = true)]
            internal class ICallbackInvoker : global::Java.Lang.Object, global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList.ICallback
            {

                /// <summary>
                /// Describes the Java interface type. Validate tests incoming objects against its
                /// class handle.
                /// </summary>
                internal static readonly JniPeerMembers _members = new JniPeerMembers("com/pdftron/pdf/controls/SearchResultsView$PopulateSectionList$Callback", typeof(ICallbackInvoker));

                /// <summary>
                /// Handle of the Java interface class itself, as opposed to class_ref, which is the
                /// concrete class of the wrapped object.
                /// </summary>
                static IntPtr java_class_ref
                {
                    get
                    {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                public override global::Java.Interop.JniPeerMembers JniPeerMembers
                {
                    get
                    {
                        return _members;
                    }
                }

                /// <summary>
                /// Returns the concrete class captured in the constructor; after Dispose it is
                /// IntPtr.Zero.
                /// </summary>
                protected override IntPtr ThresholdClass
                {
                    get
                    {
                        return class_ref;
                    }
                }

                protected override global::System.Type ThresholdType
                {
                    get
                    {
                        return _members.ManagedPeerType;
                    }
                }

                /// <summary>
                /// Global reference to the wrapped object's runtime class, owned by this invoker:
                /// it is created in the constructor and released in Dispose. The method IDs below
                /// are looked up against it.
                /// </summary>
                IntPtr class_ref;

                /// <summary>
                /// Wraps a raw handle as the callback interface; transfer decides who owns the
                /// handle afterwards.
                /// </summary>
                public static SearchResultsView.PopulateSectionList.ICallback GetObject(IntPtr handle, JniHandleOwnership transfer)
                {
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList.ICallback>(handle, transfer);
                }

                /// <summary>
                /// Runs before the base constructor, so a handle whose object does not implement
                /// the Java interface is rejected with InvalidCastException before any wrapper is
                /// built around it.
                /// </summary>
                static IntPtr Validate(IntPtr handle)
                {
                    if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                        throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance(handle), "com.pdftron.pdf.controls.SearchResultsView.PopulateSectionList.Callback"));
                    return handle;
                }

                /// <summary>
                /// Frees the class global reference and zeroes the field, so a second Dispose does
                /// not delete the same reference twice. The base Dispose then releases the object
                /// handle itself.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                    if (this.class_ref != IntPtr.Zero)
                        JNIEnv.DeleteGlobalRef(this.class_ref);
                    this.class_ref = IntPtr.Zero;
                    base.Dispose(disposing);
                }

                /// <summary>
                /// GetObjectClass returns a local reference, which becomes invalid when the current
                /// JNI frame ends. It is therefore promoted to a global reference for class_ref,
                /// and the local one is deleted at once.
                /// </summary>
                public ICallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
                {
                    IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                    this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                    JNIEnv.DeleteLocalRef(local_ref);
                }

                /// <summary>
                /// Static cache for the delegate that Java's native callback is bound to. The
                /// handler method named in the Register attribute fills it lazily.
                /// </summary>
                private static Delegate cb_onPopulateSectionListFinished_Ljava_util_ArrayList_;
#pragma warning disable 0169
                /// <summary>
                /// Builds the delegate on the first request and returns the same instance on every
                /// later request.
                /// </summary>
                private static Delegate GetOnPopulateSectionListFinished_Ljava_util_ArrayList_Handler()
                {
                    if (cb_onPopulateSectionListFinished_Ljava_util_ArrayList_ == null)
                        cb_onPopulateSectionListFinished_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnPopulateSectionListFinished_Ljava_util_ArrayList_);
                    return cb_onPopulateSectionListFinished_Ljava_util_ArrayList_;
                }

                /// <summary>
                /// Entry point Java uses when the callback method is dispatched to a managed
                /// implementation. It finds the managed object behind native__this, wraps the Java
                /// list without taking ownership of either handle, and forwards the call.
                /// </summary>
                private static void n_OnPopulateSectionListFinished_Ljava_util_ArrayList_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
                {
                    global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList.ICallback __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList.ICallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    global::System.Collections.Generic.IList<global::pdftron.PDF.Controls.SearchResultsView.Section>p0 = global::Android.Runtime.JavaList<global::pdftron.PDF.Controls.SearchResultsView.Section>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
                    __this.OnPopulateSectionListFinished(p0);
                }
#pragma warning restore 0169

                /// <summary>
                /// Method ID cached after the first call. It is looked up through class_ref, so it
                /// matches the wrapped object's concrete class.
                /// </summary>
                IntPtr id_onPopulateSectionListFinished_Ljava_util_ArrayList_;
                /// <summary>
                /// Calls the Java implementation directly through JNI. The managed list becomes a
                /// local Java list reference, is passed as the single argument, and is deleted
                /// after the call returns.
                /// </summary>
                public unsafe void OnPopulateSectionListFinished(global::System.Collections.Generic.IList<global::pdftron.PDF.Controls.SearchResultsView.Section> p0)
                {
                    if (id_onPopulateSectionListFinished_Ljava_util_ArrayList_ == IntPtr.Zero)
                        id_onPopulateSectionListFinished_Ljava_util_ArrayList_ = JNIEnv.GetMethodID(class_ref, "onPopulateSectionListFinished", "(Ljava/util/ArrayList;)V");
                    // The resulting local reference must be deleted further down, because local
                    // references accumulate until control returns to Java.
                    IntPtr native_p0 = global::Android.Runtime.JavaList<global::pdftron.PDF.Controls.SearchResultsView.Section>.ToLocalJniHandle (p0);
                    JValue* __args = stackalloc JValue[1];
                    __args [0] = new JValue (native_p0);
                    JNIEnv.CallVoidMethod(Handle, id_onPopulateSectionListFinished_Ljava_util_ArrayList_, __args);
                    JNIEnv.DeleteLocalRef(native_p0);
                }

            }

            /// <summary>
            /// Binding metadata for the Java task class, shared by all instances. The member calls
            /// below find Java methods through it by name and signature.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/controls/SearchResultsView$PopulateSectionList", typeof(PopulateSectionList));

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            protected override IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps a Java task object that already exists; transfer says whether this wrapper
            /// takes over the handle.
            /// </summary>
            protected PopulateSectionList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Static class handle of the Java task type. The invokers, by contrast, keep a
            /// per-instance global reference named class_ref.
            /// </summary>
            internal static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Static delegate cache for the Object[] doInBackground bridge.
            /// </summary>
            private static Delegate cb_doInBackground_arrayLjava_lang_Object_;
#pragma warning disable 0169
            private static Delegate GetDoInBackground_arrayLjava_lang_Object_Handler()
            {
                if (cb_doInBackground_arrayLjava_lang_Object_ == null)
                    cb_doInBackground_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_DoInBackground_arrayLjava_lang_Object_);
                return cb_doInBackground_arrayLjava_lang_Object_;
            }

            /// <summary>
            /// Called from Java when doInBackground(Object[]) reaches a managed override. The Java
            /// array is copied into a managed array, the override runs, and its result goes back to
            /// Java as a new local reference.
            /// </summary>
            private static IntPtr n_DoInBackground_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Java.Lang.Object[] p0 = (global::Java.Lang.Object[]) JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Object));
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.DoInBackground(p0));
                // Elements the override replaced are written back into the Java array so Java sees
                // them; a null array skips this step.
                if (p0 != null)
                    JNIEnv.CopyArray(p0, native_p0);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Runs the Java doInBackground(Object[]) on this task. The managed array becomes a
            /// Java array, and afterwards its elements are copied back so the caller sees any that
            /// Java changed. The wrapper takes over the local reference to the returned object.
            /// </summary>
            [Register("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
            protected override unsafe global::Java.Lang.Object DoInBackground(params global::Java.Lang.Object[] p0)
            {
                IntPtr native_p0 = JNIEnv.NewArray(p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue (native_p0);
                    global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // When the argument is null, nothing is copied back or deleted.
                    if (p0 != null) {
                        JNIEnv.CopyArray(native_p0, p0);
                        JNIEnv.DeleteLocalRef(native_p0);
                    }
                }
            }

            private static Delegate cb_doInBackground_arrayLjava_lang_Void_;
#pragma warning disable 0169
            private static Delegate GetDoInBackground_arrayLjava_lang_Void_Handler()
            {
                if (cb_doInBackground_arrayLjava_lang_Void_ == null)
                    cb_doInBackground_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_DoInBackground_arrayLjava_lang_Void_);
                return cb_doInBackground_arrayLjava_lang_Void_;
            }

            private static IntPtr n_DoInBackground_arrayLjava_lang_Void_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Java.Lang.Void[] p0 = (global::Java.Lang.Void[]) JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Void));
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.DoInBackground(p0));
                if (p0 != null)
                    JNIEnv.CopyArray(p0, native_p0);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Same pattern as the Object[] overload but for the Void-typed signature; the result
            /// is wrapped as a Java Void reference.
            /// </summary>
            [Register("doInBackground", "([Ljava/lang/Void;)Ljava/lang/Void;", "GetDoInBackground_arrayLjava_lang_Void_Handler")]
            protected virtual unsafe global::Java.Lang.Void DoInBackground(params global::Java.Lang.Void[] p0)
            {
                IntPtr native_p0 = JNIEnv.NewArray(p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue (native_p0);
                    global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("doInBackground.([Ljava/lang/Void;)Ljava/lang/Void;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Void> (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    if (p0 != null) {
                        JNIEnv.CopyArray(native_p0, p0);
                        JNIEnv.DeleteLocalRef(native_p0);
                    }
                }
            }

            private static Delegate cb_onPostExecute_Ljava_lang_Void_;
#pragma warning disable 0169
            private static Delegate GetOnPostExecute_Ljava_lang_Void_Handler()
            {
                if (cb_onPostExecute_Ljava_lang_Void_ == null)
                    cb_onPostExecute_Ljava_lang_Void_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnPostExecute_Ljava_lang_Void_);
                return cb_onPostExecute_Ljava_lang_Void_;
            }

            /// <summary>
            /// Bridge for onPostExecute overrides. It wraps the Void argument without taking
            /// ownership and forwards it to the managed method.
            /// </summary>
            private static void n_OnPostExecute_Ljava_lang_Void_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Java.Lang.Void p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Void>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnPostExecute(p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls the Java onPostExecute(Void) on this task; a null argument is sent as a null
            /// Java reference.
            /// </summary>
            [Register("onPostExecute", "(Ljava/lang/Void;)V", "GetOnPostExecute_Ljava_lang_Void_Handler")]
            protected virtual unsafe void OnPostExecute(global::Java.Lang.Void p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onPostExecute.(Ljava/lang/Void;)V", this, __args);
                // Keeps p0 reachable until the Java call has returned, so a collection cannot
                // release its handle while Java is still using it.
                GC.KeepAlive (p0);
            }

            private static Delegate cb_setCallback_Lcom_pdftron_pdf_controls_SearchResultsView_PopulateSectionList_Callback_;
#pragma warning disable 0169
            private static Delegate GetSetCallback_Lcom_pdftron_pdf_controls_SearchResultsView_PopulateSectionList_Callback_Handler()
            {
                if (cb_setCallback_Lcom_pdftron_pdf_controls_SearchResultsView_PopulateSectionList_Callback_ == null)
                    cb_setCallback_Lcom_pdftron_pdf_controls_SearchResultsView_PopulateSectionList_Callback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetCallback_Lcom_pdftron_pdf_controls_SearchResultsView_PopulateSectionList_Callback_);
                return cb_setCallback_Lcom_pdftron_pdf_controls_SearchResultsView_PopulateSectionList_Callback_;
            }

            private static void n_SetCallback_Lcom_pdftron_pdf_controls_SearchResultsView_PopulateSectionList_Callback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList.ICallback p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList.ICallback>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.SetCallback(p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Registers the callback on the Java task through setCallback. Only the callback's
            /// Handle is sent, so it must be a Java.Lang.Object for the cast below to succeed.
            /// </summary>
            [Register("setCallback", "(Lcom/pdftron/pdf/controls/SearchResultsView$PopulateSectionList$Callback;)V", "GetSetCallback_Lcom_pdftron_pdf_controls_SearchResultsView_PopulateSectionList_Callback_Handler")]
            public virtual unsafe void SetCallback(global::pdftron.PDF.Controls.SearchResultsView.PopulateSectionList.ICallback p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setCallback.(Lcom/pdftron/pdf/controls/SearchResultsView$PopulateSectionList$Callback;)V", this, __args);
                GC.KeepAlive (p0);
            }

        }

        /// <summary>
        /// Java enum bound as a sealed class. Its four constants are read from Java static fields
        /// on each access, and Value returns whatever int Java's getValue returns for a constant.
        /// </summary>
        [global::Android.Runtime.Register("com/pdftron/pdf/controls/SearchResultsView$SearchResultStatus", DoNotGenerateAcw = true)]
        public sealed class SearchResultStatus : global::Java.Lang.Enum
        {
            /// <summary>
            /// Each read fetches the static field again and wraps the returned local reference,
            /// taking ownership of it.
            /// </summary>
            [Register("HANDLED")]
            public static SearchResultsView.SearchResultStatus Handled
            {
                get
                {
                    return Java.Lang.Object.GetObject<SearchResultsView.SearchResultStatus>(_members.StaticFields.GetObjectValue("HANDLED.Lcom/pdftron/pdf/controls/SearchResultsView$SearchResultStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("NOT_HANDLED")]
            public static SearchResultsView.SearchResultStatus NotHandled
            {
                get
                {
                    return Java.Lang.Object.GetObject<SearchResultsView.SearchResultStatus>(_members.StaticFields.GetObjectValue("NOT_HANDLED.Lcom/pdftron/pdf/controls/SearchResultsView$SearchResultStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("USE_FINDTEXT")]
            public static SearchResultsView.SearchResultStatus UseFindtext
            {
                get
                {
                    return Java.Lang.Object.GetObject<SearchResultsView.SearchResultStatus>(_members.StaticFields.GetObjectValue("USE_FINDTEXT.Lcom/pdftron/pdf/controls/SearchResultsView$SearchResultStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("USE_FINDTEXT_FROM_END")]
            public static SearchResultsView.SearchResultStatus UseFindtextFromEnd
            {
                get
                {
                    return Java.Lang.Object.GetObject<SearchResultsView.SearchResultStatus>(_members.StaticFields.GetObjectValue("USE_FINDTEXT_FROM_END.Lcom/pdftron/pdf/controls/SearchResultsView$SearchResultStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/controls/SearchResultsView$SearchResultStatus", typeof(SearchResultsView.SearchResultStatus));

            internal static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Internal, so constants are only ever built around handles that Java returns, never
            /// constructed freely from outside the assembly.
            /// </summary>
            internal SearchResultStatus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Calls getValue through InvokeAbstractInt32Method, which dispatches virtually on the
            /// constant's Java object.
            /// </summary>
            public int Value
            {
                [Register("getValue", "()I", "GetGetValueHandler")]
                get
                {
                    const string __id = "getValue.()I";
                    try {
                        var __rm = _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
                        return __rm;
                    } finally {
                    }
                }
            }
        }

        /// <summary>
        /// Java record pairing a bookmark and a page number with four double bounds. It holds no
        /// managed state: every property reads or writes the Java field through JNI on each access,
        /// so each read inside a loop crosses into Java again.
        /// </summary>
        [Register("com/pdftron/pdf/controls/SearchResultsView$Section", DoNotGenerateAcw = true)]
        public class Section : Java.Lang.Object
        {
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/controls/SearchResultsView$Section", typeof(SearchResultsView.Section));

            internal static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps an existing Java Section without creating a new one.
            /// </summary>
            protected Section(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates a new Java Section from a bookmark and a page number, and binds this managed
            /// object to it.
            /// </summary>
            [Register(".ctor", "(Lcom/pdftron/pdf/Bookmark;I)V", "")]
            public unsafe Section(global::ixratra.PDF.Bookmark p0, int p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // If Java is itself constructing this managed object, the handle is already set
                // when this body runs. Creating a second Java object would orphan the first, so
                // the body returns early.
                if (Handle != IntPtr.Zero)
                    return;

                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (p1);
                // StartCreateInstance creates the Java object for the runtime type. SetHandle then
                // binds this wrapper to it and takes over the local reference, and
                // FinishCreateInstance completes construction with the same arguments. These three
                // steps must stay in this order.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Bookmark;I)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Bookmark;I)V", this, __args);
                // The bookmark must stay alive until the JNI calls that read its handle have
                // finished.
                GC.KeepAlive (p0);
            }

            /// <summary>
            /// The bounds are Java double fields. Each getter and setter addresses its field by
            /// name and signature on every use, with no range check on this side.
            /// </summary>
            [Register("bottom")]
            public double Bottom
            {
                get
                {
                    return _members.InstanceFields.GetDoubleValue("bottom.D", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("bottom.D", this, value);
                }
            }

            [Register("left")]
            public double Left
            {
                get
                {
                    return _members.InstanceFields.GetDoubleValue("left.D", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("left.D", this, value);
                }
            }

            /// <summary>
            /// Each read looks up the Java field again and wraps whatever bookmark it currently
            /// holds, so a value Java assigned since the last read is what comes back.
            /// </summary>
            [Register("mBookmark")]
            public global::ixratra.PDF.Bookmark MBookmark
            {
                get
                {
                    return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark>(_members.InstanceFields.GetObjectValue("mBookmark.Lcom/pdftron/pdf/Bookmark;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    // The value is a local reference only for the duration of the set, and finally
                    // deletes it even if SetValue throws. Once stored, the Java field holds the
                    // object itself.
                    IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue("mBookmark.Lcom/pdftron/pdf/Bookmark;", this, new JniObjectReference (local_value));
                    } finally {
                        JNIEnv.DeleteLocalRef(local_value);
                    }
                }
            }

            /// <summary>
            /// Page number kept in a Java int field, read and written directly with no validation
            /// on the managed side.
            /// </summary>
            [Register("mPageNum")]
            public int MPageNum
            {
                get
                {
                    return _members.InstanceFields.GetInt32Value("mPageNum.I", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("mPageNum.I", this, value);
                }
            }

            [Register("right")]
            public double Right
            {
                get
                {
                    return _members.InstanceFields.GetDoubleValue("right.D", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("right.D", this, value);
                }
            }

            [Register("top")]
            public double Top
            {
                get
                {
                    return _members.InstanceFields.GetDoubleValue("top.D", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("top.D", this, value);
                }
            }
        }

        /// <summary>
        /// Listener interface with three callbacks: start of a full-text search, a found
        /// TextSearchResult, and a clicked TextSearchResult. The Register attribute names the
        /// invoker used for Java-implemented listeners.
        /// </summary>
        [Register("com/pdftron/pdf/controls/SearchResultsView$SearchResultsListener", "", "pdftron.PDF.Controls.SearchResultsView/ISearchResultsListenerInvoker")]
        public interface ISearchResultsListener : IJavaObject, IDisposable
        {

            [Register("onFullTextSearchStart", "()V", "GetOnFullTextSearchStartHandler:pdftron.PDF.Controls.SearchResultsView/ISearchResultsListenerInvoker, Tools")]
            void OnFullTextSearchStart();

            [Register("onSearchResultClicked", "(Lcom/pdftron/pdf/TextSearchResult;)V", "GetOnSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_Handler:pdftron.PDF.Controls.SearchResultsView/ISearchResultsListenerInvoker, Tools")]
            void OnSearchResultClicked(global::ixratra.PDF.TextSearchResult p0);

            [Register("onSearchResultFound", "(Lcom/pdftron/pdf/TextSearchResult;)V", "GetOnSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_Handler:pdftron.PDF.Controls.SearchResultsView/ISearchResultsListenerInvoker, Tools")]
            void OnSearchResultFound(global::ixratra.PDF.TextSearchResult p0);

        }

        /// <summary>
        /// Lets C# call a listener implemented in Java. It is built the same way as
        /// ICallbackInvoker: the handle is validated and a global reference to the object's class
        /// is kept.
        /// </summary>
        [global::Android.Runtime.Register("com/pdftron/pdf/controls/SearchResultsView$SearchResultsListener", DoNotGenerateAcw = true)]
        internal class ISearchResultsListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener
        {

            internal static readonly JniPeerMembers _members = new JniPeerMembers("com/pdftron/pdf/controls/SearchResultsView$SearchResultsListener", typeof(ISearchResultsListenerInvoker));

            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            protected override IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            IntPtr class_ref;

            public static SearchResultsView.ISearchResultsListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener>(handle, transfer);
            }

            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance(handle), "com.pdftron.pdf.controls.SearchResultsView.SearchResultsListener"));
                return handle;
            }

            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Validate has already confirmed that the handle implements the listener interface.
            /// The class reference kept here is freed in Dispose.
            /// </summary>
            public ISearchResultsListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            private static Delegate cb_onFullTextSearchStart;
#pragma warning disable 0169
            private static Delegate GetOnFullTextSearchStartHandler()
            {
                if (cb_onFullTextSearchStart == null)
                    cb_onFullTextSearchStart = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnFullTextSearchStart);
                return cb_onFullTextSearchStart;
            }

            private static void n_OnFullTextSearchStart(IntPtr jnienv, IntPtr native__this)
            {
                global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnFullTextSearchStart();
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached per invoker instance, so each new wrapper looks the ID up once, on first use.
            /// </summary>
            IntPtr id_onFullTextSearchStart;
            /// <summary>
            /// Calls onFullTextSearchStart on the Java object with no arguments, looking the method
            /// ID up on first use.
            /// </summary>
            public void OnFullTextSearchStart()
            {
                if (id_onFullTextSearchStart == IntPtr.Zero)
                    id_onFullTextSearchStart = JNIEnv.GetMethodID(class_ref, "onFullTextSearchStart", "()V");
                JNIEnv.CallVoidMethod(Handle, id_onFullTextSearchStart);
            }

            private static Delegate cb_onSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_;
#pragma warning disable 0169
            private static Delegate GetOnSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_Handler()
            {
                if (cb_onSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_ == null)
                    cb_onSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_);
                return cb_onSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_;
            }

            private static void n_OnSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::ixratra.PDF.TextSearchResult p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.TextSearchResult>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnSearchResultClicked(p0);
            }
#pragma warning restore 0169

            IntPtr id_onSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_;
            /// <summary>
            /// Passes the result through a JValue built from the wrapper and calls the Java method;
            /// the ID is cached after the first lookup.
            /// </summary>
            public unsafe void OnSearchResultClicked(global::ixratra.PDF.TextSearchResult p0)
            {
                if (id_onSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_ == IntPtr.Zero)
                    id_onSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_ = JNIEnv.GetMethodID(class_ref, "onSearchResultClicked", "(Lcom/pdftron/pdf/TextSearchResult;)V");
                JValue* __args = stackalloc JValue[1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod(Handle, id_onSearchResultClicked_Lcom_pdftron_pdf_TextSearchResult_, __args);
            }

            private static Delegate cb_onSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_;
#pragma warning disable 0169
            private static Delegate GetOnSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_Handler()
            {
                if (cb_onSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_ == null)
                    cb_onSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_);
                return cb_onSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_;
            }

            private static void n_OnSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::ixratra.PDF.TextSearchResult p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.TextSearchResult>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnSearchResultFound(p0);
            }
#pragma warning restore 0169

            IntPtr id_onSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_;
            public unsafe void OnSearchResultFound(global::ixratra.PDF.TextSearchResult p0)
            {
                if (id_onSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_ == IntPtr.Zero)
                    id_onSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_ = JNIEnv.GetMethodID(class_ref, "onSearchResultFound", "(Lcom/pdftron/pdf/TextSearchResult;)V");
                JValue* __args = stackalloc JValue[1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod(Handle, id_onSearchResultFound_Lcom_pdftron_pdf_TextSearchResult_, __args);
            }

        }

        /// <summary>
        /// Java-backed listener that turns each callback into a C# delegate call, so event-style
        /// code can act as the listener. Each callback reads its own handler field and does nothing
        /// when that field is null.
        /// </summary>
        [Register("mono/com/pdftron/pdf/controls/SearchResultsView_SearchResultsListenerImplementor")]
        internal sealed class ISearchResultsListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener
        {

            /// <summary>
            /// The Java helper object is created and finished before any managed field is set. The
            /// sender is stored so that every raised event reports the object passed here.
            /// </summary>
            public ISearchResultsListenerImplementor(object sender) : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/pdftron/pdf/controls/SearchResultsView_SearchResultsListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object) this).Handle, "()V");
                __sender = sender;
            }

            /// <summary>
            /// Passed as the sender argument to every handler.
            /// </summary>
            object __sender;

            /// <summary>
            /// Invoked with a fresh empty EventArgs each time Java calls onFullTextSearchStart.
            /// </summary>
            public System.EventHandler    OnFullTextSearchStartHandler;

            public void OnFullTextSearchStart()
            {
                // The field is copied to a local before the null test. If another thread clears
                // the field between the test and the call, the copied delegate is still invoked,
                // never a null one.
                var __h = OnFullTextSearchStartHandler;
                if (__h != null)
                    __h(__sender, new System.EventArgs());
            }


            public System.EventHandler<SearchResultClickedEventArgs>    OnSearchResultClickedHandler;

            public void OnSearchResultClicked(global::ixratra.PDF.TextSearchResult p0)
            {
                // Same copy-then-test pattern; each click wraps the result in a new
                // SearchResultClickedEventArgs.
                var __h = OnSearchResultClickedHandler;
                if (__h != null)
                    __h(__sender, new SearchResultClickedEventArgs (p0));
            }


            public System.EventHandler<SearchResultFoundEventArgs>    OnSearchResultFoundHandler;

            public void OnSearchResultFound(global::ixratra.PDF.TextSearchResult p0)
            {
                var __h = OnSearchResultFoundHandler;
                if (__h != null)
                    __h(__sender, new SearchResultFoundEventArgs (p0));
            }


            /// <summary>
            /// True only when all three handler fields are null; an implementor with any handler
            /// still attached is not empty.
            /// </summary>
            internal static bool __IsEmpty(ISearchResultsListenerImplementor value)
            {
                return value.OnFullTextSearchStartHandler == null && value.OnSearchResultClickedHandler == null && value.OnSearchResultFoundHandler == null;
            }
        }


        /// <summary>
        /// Event data for a clicked result; P0 returns exactly the reference passed to the
        /// constructor.
        /// </summary>
        public class SearchResultClickedEventArgs : global::System.EventArgs
        {
            public SearchResultClickedEventArgs (global::ixratra.PDF.TextSearchResult p0)
            {
                this.p0 = p0;
            }

            global::ixratra.PDF.TextSearchResult p0;
            public global::ixratra.PDF.TextSearchResult P0 {
                get { return p0; }
            }
        }

        /// <summary>
        /// Event data for a found result, holding a single result reference in the same way as the
        /// clicked variant.
        /// </summary>
        public class SearchResultFoundEventArgs : global::System.EventArgs
        {
            public SearchResultFoundEventArgs (global::ixratra.PDF.TextSearchResult p0)
            {
                this.p0 = p0;
            }

            global::ixratra.PDF.TextSearchResult p0;
            public global::ixratra.PDF.TextSearchResult P0 {
                get { return p0; }
            }
        }

        /// <summary>
        /// Binding metadata for the Java view class. Every instance member below uses it to find
        /// Java methods by name and signature.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/controls/SearchResultsView", typeof(SearchResultsView));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a view object that already exists in Java without creating another; transfer
        /// decides handle ownership.
        /// </summary>
        protected SearchResultsView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Three-argument constructor taking a context, an attribute set and an int. Each argument
        /// is forwarded unchanged to the Java constructor with the matching signature.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe SearchResultsView(global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means Java is already creating this object and activating its
            // managed peer, so no second Java view is made.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            // A null context or attribute set reaches Java as a null reference.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            __args [2] = new JniArgumentValue (p2);
            // Create, bind, then finish construction. SetHandle takes over the local reference so
            // the wrapper owns it, and the order of these steps must not change.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
            // The context and attributes stay reachable until Java's constructor has finished with
            // their handles.
            GC.KeepAlive (p0);
            GC.KeepAlive (p1);
        }

        /// <summary>
        /// Two-argument form, taking a context and an attribute set, built by the same create, bind
        /// and finish sequence.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe SearchResultsView(global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
            GC.KeepAlive (p0);
            GC.KeepAlive (p1);
        }

        /// <summary>
        /// Context-only form, using the same sequence with a single argument.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe SearchResultsView(global::Android.Content.Context p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
            GC.KeepAlive (p0);
        }

        /// <summary>
        /// Static cache for the getDoc bridge delegate.
        /// </summary>
        private static Delegate cb_getDoc;
#pragma warning disable 0169
        /// <summary>
        /// Builds, on first use, the delegate registered for getDoc, so that Java calls reach a C#
        /// override of Doc.
        /// </summary>
        private static Delegate GetGetDocHandler()
        {
            if (cb_getDoc == null)
                cb_getDoc = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDoc);
            return cb_getDoc;
        }

        /// <summary>
        /// Java calling getDoc on a managed subclass lands here. The override's document is
        /// returned as a new local reference for Java.
        /// </summary>
        private static IntPtr n_GetDoc(IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle( __this.Doc);
        }
#pragma warning restore 0169

        /// <summary>
        /// Fetches the document from Java on every read. The wrapper takes over the returned local
        /// reference, so callers have nothing to free.
        /// </summary>
        public virtual unsafe global::ixratra.PDF.PDFDoc Doc
        {
            [Register("getDoc", "()Lcom/pdftron/pdf/PDFDoc;", "GetGetDocHandler")]
            get
            {
                const string __id = "getDoc.()Lcom/pdftron/pdf/PDFDoc;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        private static Delegate cb_isActive;
#pragma warning disable 0169
        private static Delegate GetIsActiveHandler()
        {
            if (cb_isActive == null)
                cb_isActive = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsActive);
            return cb_isActive;
        }

        private static bool n_IsActive(IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsActive;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads Java isActive on every access. Nothing is cached on the managed side, so the value
        /// always reflects the Java state at that moment.
        /// </summary>
        public virtual unsafe bool IsActive
        {
            [Register("isActive", "()Z", "GetIsActiveHandler")]
            get
            {
                const string __id = "isActive.()Z";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        private static Delegate cb_getSearchPattern;
#pragma warning disable 0169
        private static Delegate GetGetSearchPatternHandler()
        {
            if (cb_getSearchPattern == null)
                cb_getSearchPattern = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSearchPattern);
            return cb_getSearchPattern;
        }

        /// <summary>
        /// Returns the override's pattern to Java as a newly created Java string.
        /// </summary>
        private static IntPtr n_GetSearchPattern(IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString( __this.SearchPattern);
        }
#pragma warning restore 0169

        /// <summary>
        /// Converts the returned Java string to a C# string and releases its local reference
        /// through TransferLocalRef.
        /// </summary>
        public virtual unsafe string SearchPattern
        {
            [Register("getSearchPattern", "()Ljava/lang/String;", "GetGetSearchPatternHandler")]
            get
            {
                const string __id = "getSearchPattern.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        private static Delegate cb_add_Lcom_pdftron_pdf_TextSearchResult_;
#pragma warning disable 0169
        private static Delegate GetAdd_Lcom_pdftron_pdf_TextSearchResult_Handler()
        {
            if (cb_add_Lcom_pdftron_pdf_TextSearchResult_ == null)
                cb_add_Lcom_pdftron_pdf_TextSearchResult_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Add_Lcom_pdftron_pdf_TextSearchResult_);
            return cb_add_Lcom_pdftron_pdf_TextSearchResult_;
        }

        /// <summary>
        /// Bridge for overrides of add: it wraps the incoming result without taking ownership and
        /// forwards it.
        /// </summary>
        private static void n_Add_Lcom_pdftron_pdf_TextSearchResult_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::ixratra.PDF.TextSearchResult p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.TextSearchResult>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Add(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java add with one search result. A null result is sent as a null reference, and
        /// the result stays reachable until the call returns.
        /// </summary>
        [Register("add", "(Lcom/pdftron/pdf/TextSearchResult;)V", "GetAdd_Lcom_pdftron_pdf_TextSearchResult_Handler")]
        public virtual unsafe void Add(global::ixratra.PDF.TextSearchResult p0)
        {
            const string __id = "add.(Lcom/pdftron/pdf/TextSearchResult;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        private static Delegate cb_cancelGetResult;
#pragma warning disable 0169
        private static Delegate GetCancelGetResultHandler()
        {
            if (cb_cancelGetResult == null)
                cb_cancelGetResult = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_CancelGetResult);
            return cb_cancelGetResult;
        }

        private static void n_CancelGetResult(IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CancelGetResult();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java cancelGetResult with no arguments; nothing comes back to say whether anything
        /// was cancelled.
        /// </summary>
        [Register("cancelGetResult", "()V", "GetCancelGetResultHandler")]
        public virtual unsafe void CancelGetResult()
        {
            const string __id = "cancelGetResult.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        private static Delegate cb_findText_Ljava_lang_String_;
#pragma warning disable 0169
        private static Delegate GetFindText_Ljava_lang_String_Handler()
        {
            if (cb_findText_Ljava_lang_String_ == null)
                cb_findText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_FindText_Ljava_lang_String_);
            return cb_findText_Ljava_lang_String_;
        }

        /// <summary>
        /// Turns the incoming Java string into a C# string without taking ownership of it, then
        /// calls FindText so that a C# override receives the pattern.
        /// </summary>
        private static void n_FindText_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.FindText(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java findText with the pattern. The pattern is converted to a Java string that
        /// lives only for the duration of this call.
        /// </summary>
        [Register("findText", "(Ljava/lang/String;)V", "GetFindText_Ljava_lang_String_Handler")]
        public virtual unsafe void FindText(string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString (p0);
            const string __id = "findText.(Ljava/lang/String;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Runs in finally, so the local reference is freed even if the Java call throws.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        private static Delegate cb_onFindTextTaskCancelled;
#pragma warning disable 0169
        private static Delegate GetOnFindTextTaskCancelledHandler()
        {
            if (cb_onFindTextTaskCancelled == null)
                cb_onFindTextTaskCancelled = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnFindTextTaskCancelled);
            return cb_onFindTextTaskCancelled;
        }

        /// <summary>
        /// Bridge through which Java reports a cancelled find-text task to a managed override.
        /// </summary>
        private static void n_OnFindTextTaskCancelled(IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnFindTextTaskCancelled();
        }
#pragma warning restore 0169

        /// <summary>
        /// Implements the FindTextTask callback by calling the Java method of the same name. A C#
        /// subclass that overrides it also receives calls coming from Java, through the bridge
        /// above.
        /// </summary>
        [Register("onFindTextTaskCancelled", "()V", "GetOnFindTextTaskCancelledHandler")]
        public virtual unsafe void OnFindTextTaskCancelled()
        {
            const string __id = "onFindTextTaskCancelled.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        private static Delegate cb_onFindTextTaskFinished_ILjava_util_ArrayList_;
#pragma warning disable 0169
        private static Delegate GetOnFindTextTaskFinished_ILjava_util_ArrayList_Handler()
        {
            if (cb_onFindTextTaskFinished_ILjava_util_ArrayList_ == null)
                cb_onFindTextTaskFinished_ILjava_util_ArrayList_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, IntPtr>)n_OnFindTextTaskFinished_ILjava_util_ArrayList_);
            return cb_onFindTextTaskFinished_ILjava_util_ArrayList_;
        }

        /// <summary>
        /// Receives an int and a Java ArrayList of results, wraps the list without taking its
        /// handle, and forwards both arguments in order.
        /// </summary>
        private static void n_OnFindTextTaskFinished_ILjava_util_ArrayList_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::ixratra.PDF.TextSearchResult>p1 = global::Android.Runtime.JavaList<global::ixratra.PDF.TextSearchResult>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnFindTextTaskFinished(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the int and the result list to the Java method. The list becomes a local Java list
        /// reference for the call and is deleted in finally. p1 is kept alive so the managed list
        /// behind it cannot be collected mid-call.
        /// </summary>
        [Register("onFindTextTaskFinished", "(ILjava/util/ArrayList;)V", "GetOnFindTextTaskFinished_ILjava_util_ArrayList_Handler")]
        public virtual unsafe void OnFindTextTaskFinished(int p0, global::System.Collections.Generic.IList<global::ixratra.PDF.TextSearchResult> p1)
        {
            IntPtr native_p1 = global::Android.Runtime.JavaList<global::ixratra.PDF.TextSearchResult>.ToLocalJniHandle (p1);
            const string __id = "onFindTextTaskFinished.(ILjava/util/ArrayList;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
                GC.KeepAlive (p1);
            }
        }

        private static Delegate cb_onFindTextTaskProgressUpdated_ZILjava_util_ArrayList_;
#pragma warning disable 0169
        private static Delegate GetOnFindTextTaskProgressUpdated_ZILjava_util_ArrayList_Handler()
        {
            if (cb_onFindTextTaskProgressUpdated_ZILjava_util_ArrayList_ == null)
                cb_onFindTextTaskProgressUpdated_ZILjava_util_ArrayList_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool, int, IntPtr>)n_OnFindTextTaskProgressUpdated_ZILjava_util_ArrayList_);
            return cb_onFindTextTaskProgressUpdated_ZILjava_util_ArrayList_;
        }

        /// <summary>
        /// Bridge for progress updates: a bool, an int and a result list arrive from Java and are
        /// forwarded in that order.
        /// </summary>
        private static void n_OnFindTextTaskProgressUpdated_ZILjava_util_ArrayList_(IntPtr jnienv, IntPtr native__this, bool p0, int p1, IntPtr native_p2)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::ixratra.PDF.TextSearchResult>p2 = global::Android.Runtime.JavaList<global::ixratra.PDF.TextSearchResult>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.OnFindTextTaskProgressUpdated(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards the bool, the int and the list to Java. Argument slots 0, 1 and 2 must follow
        /// the (Z, I, ArrayList) signature order, or the JNI call reads the wrong values.
        /// </summary>
        [Register("onFindTextTaskProgressUpdated", "(ZILjava/util/ArrayList;)V", "GetOnFindTextTaskProgressUpdated_ZILjava_util_ArrayList_Handler")]
        public virtual unsafe void OnFindTextTaskProgressUpdated(bool p0, int p1, global::System.Collections.Generic.IList<global::ixratra.PDF.TextSearchResult> p2)
        {
            IntPtr native_p2 = global::Android.Runtime.JavaList<global::ixratra.PDF.TextSearchResult>.ToLocalJniHandle (p2);
            const string __id = "onFindTextTaskProgressUpdated.(ZILjava/util/ArrayList;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (native_p2);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p2);
                GC.KeepAlive (p2);
            }
        }

        private static Delegate cb_onFindTextTaskStarted;
#pragma warning disable 0169
        private static Delegate GetOnFindTextTaskStartedHandler()
        {
            if (cb_onFindTextTaskStarted == null)
                cb_onFindTextTaskStarted = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnFindTextTaskStarted);
            return cb_onFindTextTaskStarted;
        }

        private static void n_OnFindTextTaskStarted(IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnFindTextTaskStarted();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the Java onFindTextTaskStarted, the start notification of the FindTextTask
        /// callback, with no arguments.
        /// </summary>
        [Register("onFindTextTaskStarted", "()V", "GetOnFindTextTaskStartedHandler")]
        public virtual unsafe void OnFindTextTaskStarted()
        {
            const string __id = "onFindTextTaskStarted.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        private static Delegate cb_reset;
#pragma warning disable 0169
        private static Delegate GetResetHandler()
        {
            if (cb_reset == null)
                cb_reset = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Reset);
            return cb_reset;
        }

        private static void n_Reset(IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Reset();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java reset with no arguments.
        /// </summary>
        [Register("reset", "()V", "GetResetHandler")]
        public virtual unsafe void Reset()
        {
            const string __id = "reset.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        private static Delegate cb_setListener_Lcom_pdftron_pdf_controls_SearchResultsView_SearchResultsListener_;
#pragma warning disable 0169
        private static Delegate GetSetListener_Lcom_pdftron_pdf_controls_SearchResultsView_SearchResultsListener_Handler()
        {
            if (cb_setListener_Lcom_pdftron_pdf_controls_SearchResultsView_SearchResultsListener_ == null)
                cb_setListener_Lcom_pdftron_pdf_controls_SearchResultsView_SearchResultsListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetListener_Lcom_pdftron_pdf_controls_SearchResultsView_SearchResultsListener_);
            return cb_setListener_Lcom_pdftron_pdf_controls_SearchResultsView_SearchResultsListener_;
        }

        /// <summary>
        /// Wraps the incoming Java listener, through the invoker type when it has no managed
        /// implementation, and forwards it.
        /// </summary>
        private static void n_SetListener_Lcom_pdftron_pdf_controls_SearchResultsView_SearchResultsListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetListener(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Installs the listener on the Java view. Only the listener's Java handle is sent, so the
        /// object must be a Java.Lang.Object for the cast below to succeed.
        /// </summary>
        [Register("setListener", "(Lcom/pdftron/pdf/controls/SearchResultsView$SearchResultsListener;)V", "GetSetListener_Lcom_pdftron_pdf_controls_SearchResultsView_SearchResultsListener_Handler")]
        public virtual unsafe void SetListener(global::pdftron.PDF.Controls.SearchResultsView.ISearchResultsListener p0)
        {
            const string __id = "setListener.(Lcom/pdftron/pdf/controls/SearchResultsView$SearchResultsListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        private static Delegate cb_setMatchCase_Z;
#pragma warning disable 0169
        private static Delegate GetSetMatchCase_ZHandler()
        {
            if (cb_setMatchCase_Z == null)
                cb_setMatchCase_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetMatchCase_Z);
            return cb_setMatchCase_Z;
        }

        private static void n_SetMatchCase_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetMatchCase(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the match-case flag to Java setMatchCase.
        /// </summary>
        [Register("setMatchCase", "(Z)V", "GetSetMatchCase_ZHandler")]
        public virtual unsafe void SetMatchCase(bool p0)
        {
            const string __id = "setMatchCase.(Z)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        private static Delegate cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
#pragma warning disable 0169
        private static Delegate GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler()
        {
            if (cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ == null)
                cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_);
            return cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
        }

        private static void n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::ixratra.PDF.PDFViewCtrl p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetPdfViewCtrl(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Attaches the view control. A null control is sent as a null reference, and the control
        /// is kept reachable until the call returns.
        /// </summary>
        [Register("setPdfViewCtrl", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler")]
        public virtual unsafe void SetPdfViewCtrl(global::ixratra.PDF.PDFViewCtrl p0)
        {
            const string __id = "setPdfViewCtrl.(Lcom/pdftron/pdf/PDFViewCtrl;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        private static Delegate cb_setWholeWord_Z;
#pragma warning disable 0169
        private static Delegate GetSetWholeWord_ZHandler()
        {
            if (cb_setWholeWord_Z == null)
                cb_setWholeWord_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetWholeWord_Z);
            return cb_setWholeWord_Z;
        }

        private static void n_SetWholeWord_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::pdftron.PDF.Controls.SearchResultsView __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.SearchResultsView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetWholeWord(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the whole-word flag to Java setWholeWord.
        /// </summary>
        [Register("setWholeWord", "(Z)V", "GetSetWholeWord_ZHandler")]
        public virtual unsafe void SetWholeWord(bool p0)
        {
            const string __id = "setWholeWord.(Z)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Creates a listener implementor whose events report this view as their sender.
        /// </summary>
        private ISearchResultsListenerImplementor __CreateISearchResultsListenerImplementor()
        {
            return new ISearchResultsListenerImplementor (this);
        }

    }
}
