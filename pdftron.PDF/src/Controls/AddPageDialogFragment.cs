/*
 * Gives managed code access to a Java dialog fragment for adding pages, together with its nested
 * enums, listener interfaces and pager adapter, by forwarding each member through JNI. Calls from
 * C# go through a static _members table, which finds each Java field or method by a
 * "name.signature" key, packs arguments into a stack-allocated array and wraps returned handles
 * with GetObject. Calls from Java into managed overrides arrive at the static n_ methods, whose
 * delegates are created on first use and cached in cb_ fields. Each listener interface has an
 * Invoker, which wraps a Java object implementing it, and an Implementor, which is a Java object
 * that raises a C# event. The AddNewPages and CreateNewDocument events share the one Java listener
 * slot with the matching Set...Listener method.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']"
    [global::Android.Runtime.Register("com/pdftron/pdf/controls/AddPageDialogFragment", DoNotGenerateAcw = true)]
    public class AddPageDialogFragment : global::AndroidX.Fragment.App.DialogFragment
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/field[@name='PageColorStrings']"
        [Register("PageColorStrings")]
        public static IList<int> PageColorStrings
        {
            // Reads the Java static int-array field on each access; nothing is cached on the
            // managed side, so every read asks the JVM again.
            get
            {
                // The key is the Java field name, a dot, and its JNI type signature; "[I" is the
                // JNI signature for int[], and it must match the Java declaration or the field
                // lookup fails.
                const string __id = "PageColorStrings.[I";
                // GetObjectValue hands back a JNI local reference to whatever array the static
                // field holds at this moment.
                var __v = _members.StaticFields.GetObjectValue(__id);
                // TransferLocalRef makes the returned JavaArray responsible for the local
                // reference from GetObjectValue, so no separate delete is needed here.
                return global::Android.Runtime.JavaArray<int>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Replaces the Java static field with an int array built from the given managed list.
            set
            {
                const string __id = "PageColorStrings.[I";
                // ToLocalJniHandle builds a Java int[] from the managed list and returns a local
                // reference that this setter owns until the finally block.
                IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle(value);
                // The try/finally pairs the local reference with its delete, so a failing SetValue
                // does not leave the reference behind.
                try
                {
                    _members.StaticFields.SetValue(__id, new JniObjectReference(native_value));
                }
                finally
                {
                    // Once SetValue has stored the array in the static field, the field keeps the
                    // array reachable on the Java side, so the local reference can be dropped.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/field[@name='PageColorValues']"
        [Register("PageColorValues")]
        public static IList<int> PageColorValues
        {
            // Works like PageColorStrings: each get reads the Java static int-array field anew and
            // wraps the returned local reference.
            get
            {
                // Same "name.signature" key format as above, with "[I" for a Java int[].
                const string __id = "PageColorValues.[I";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Android.Runtime.JavaArray<int>.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Builds a Java int array from the list and stores it in the static field, then
            // releases the temporary local reference.
            set
            {
                const string __id = "PageColorValues.[I";
                // The local reference created here is owned by this setter and freed in the
                // finally block below.
                IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle(value);
                try
                {
                    _members.StaticFields.SetValue(__id, new JniObjectReference(native_value));
                }
                finally
                {
                    // Runs whether or not SetValue throws, so the temporary array reference is
                    // always released.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// JNI handle of the Java class this type binds, taken from the shared _members table
        /// rather than looked up separately.
        /// </summary>
        internal new static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Shared lookup table for all fields, constructors and methods of the bound Java class;
        /// every member of this class resolves its Java counterpart through it, keyed by strings
        /// such as "newInstance.()L...;".
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/controls/AddPageDialogFragment", typeof(AddPageDialogFragment));

        /// <summary>
        /// Reports the shared member table to the Java.Interop runtime so base-class machinery
        /// resolves members against the same Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Tells the Java.Lang.Object base which Java class this wrapper binds; it equals
        /// class_ref.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Tells the base which managed type this binding stands for; the runtime compares it with
        /// the object's actual type when it chooses how to dispatch calls.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, for example when
        /// GetObject meets a handle with no managed peer yet; it creates no new Java object.
        /// </summary>
        protected AddPageDialogFragment(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/constructor[@name='AddPageDialogFragment' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public AddPageDialogFragment()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the Java object was already created and attached before
            // this body ran, so creating a second one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates the Java object of the runtime type of this instance (GetType(), which may
            // be a managed subclass) without running its Java constructor yet.
            var __id_0 = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle is attached to this managed object before the Java constructor runs, so
            // any callback into managed code during construction can find this peer.
            SetHandle(__id_0.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java no-argument constructor on the object allocated above; both steps must
            // happen in this order.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/method[@name='newInstance' and count(parameter)=0]"
        [Register("newInstance", "()Lcom/pdftron/pdf/controls/AddPageDialogFragment;", "")]
        public static unsafe global::pdftron.PDF.Controls.AddPageDialogFragment NewInstance()
        {
            // Calls the Java static factory with no arguments; the key encodes the return type so
            // the right overload is found.
            const string __id = "newInstance.()Lcom/pdftron/pdf/controls/AddPageDialogFragment;";
            try
            {
                // A null argument pointer is passed because the Java method takes no parameters.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // GetObject returns the existing managed peer for the handle if there is one,
                // otherwise a new wrapper, and takes ownership of the local reference.
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/method[@name='newInstance' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
        [Register("newInstance", "(DD)Lcom/pdftron/pdf/controls/AddPageDialogFragment;", "")]
        public static unsafe global::pdftron.PDF.Controls.AddPageDialogFragment NewInstance(double p0, double p1)
        {
            // Selects the Java factory overload taking two doubles, whose JNI signature is "(DD)".
            const string __id = "newInstance.(DD)Lcom/pdftron/pdf/controls/AddPageDialogFragment;";
            try
            {
                // The arguments live on the stack only for the duration of the call; their order
                // must match the Java parameter order.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1);
                // InvokeObjectMethod returns a local reference to the new fragment, which
                // GetObject below wraps and takes ownership of.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of setInitialPageColor; it stays null until
        /// the runtime first asks for it.
        /// </summary>
        static Delegate cb_setInitialPageColor_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageColor_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of SetInitialPageColor; the runtime calls it when
        /// registering native methods for a managed subclass that overrides that method.
        /// </summary>
        static Delegate GetSetInitialPageColor_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageColor_Handler()
        {
            // Creates the delegate once and reuses it; JNINativeWrapper.CreateDelegate wraps the
            // target so managed exceptions are routed back to Java instead of escaping into native
            // code.
            if (cb_setInitialPageColor_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageColor_ == null)
                cb_setInitialPageColor_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageColor_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetInitialPageColor_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageColor_);
            return cb_setInitialPageColor_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageColor_;
        }

        /// <summary>
        /// Entry point when Java calls setInitialPageColor on an object whose managed type
        /// overrides it: it finds the managed peers for the receiver and argument, runs the managed
        /// override, and converts the result back to a handle.
        /// </summary>
        static IntPtr n_SetInitialPageColor_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageColor_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer because the receiver handle belongs to the Java caller; deleting it
            // here would break the caller.
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument handle also stays owned by the Java caller; a null handle gives a null
            // PageColor.
            var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor>(native_p0, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle returns a new local reference to the result, which JNI releases
            // once this native call returns to Java.
            return JNIEnv.ToLocalJniHandle(__this.SetInitialPageColor(p0));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/method[@name='setInitialPageColor' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.AddPageDialogFragment.PageColor']]"
        [Register("setInitialPageColor", "(Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageColor;)Lcom/pdftron/pdf/controls/AddPageDialogFragment;", "GetSetInitialPageColor_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageColor_Handler")]
        public virtual unsafe global::pdftron.PDF.Controls.AddPageDialogFragment SetInitialPageColor(global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor p0)
        {
            // The key names the Java method and its full signature, including the nested PageColor
            // class and the fragment return type.
            const string __id = "setInitialPageColor.(Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageColor;)Lcom/pdftron/pdf/controls/AddPageDialogFragment;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null PageColor becomes a zero handle, which Java sees as null; otherwise the
                // enum wrapper's existing handle is passed.
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // InvokeVirtualObjectMethod dispatches virtually when this object's type is
                // exactly the bound type, and non-virtually for managed subclasses, so a managed
                // override that calls base does not loop back into itself.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // The returned fragment lets calls be chained; GetObject gives back this same
                // managed instance when Java returns the receiver.
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps p0 reachable until the Java call has finished, so its handle cannot be
                // released by a finalizer while Java still uses it.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of setInitialPageSize, created on first
        /// request.
        /// </summary>
        static Delegate cb_setInitialPageSize_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageSize_;
#pragma warning disable 0169
        /// <summary>
        /// Looked up by name from the Register attribute of SetInitialPageSize when a managed
        /// subclass overrides it.
        /// </summary>
        static Delegate GetSetInitialPageSize_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageSize_Handler()
        {
            if (cb_setInitialPageSize_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageSize_ == null)
                cb_setInitialPageSize_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageSize_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetInitialPageSize_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageSize_);
            return cb_setInitialPageSize_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageSize_;
        }

        /// <summary>
        /// Java-to-managed bridge for setInitialPageSize: wraps the receiver and PageSize argument
        /// without taking their references, calls the managed method, and returns a new local
        /// reference to its result.
        /// </summary>
        static IntPtr n_SetInitialPageSize_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageSize_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetInitialPageSize(p0));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/method[@name='setInitialPageSize' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.AddPageDialogFragment.PageSize']]"
        [Register("setInitialPageSize", "(Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageSize;)Lcom/pdftron/pdf/controls/AddPageDialogFragment;", "GetSetInitialPageSize_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageSize_Handler")]
        public virtual unsafe global::pdftron.PDF.Controls.AddPageDialogFragment SetInitialPageSize(global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize p0)
        {
            // Key for setInitialPageSize with its PageSize parameter and fragment return type.
            const string __id = "setInitialPageSize.(Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageSize;)Lcom/pdftron/pdf/controls/AddPageDialogFragment;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Null becomes a zero handle and reaches Java as null.
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // Same virtual or non-virtual dispatch rule as SetInitialPageColor.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the PageSize wrapper alive until the Java call returns.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of setInitialPageType, created on first
        /// request.
        /// </summary>
        static Delegate cb_setInitialPageType_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageType_;
#pragma warning disable 0169
        /// <summary>
        /// Looked up by name from the Register attribute of SetInitialPageType.
        /// </summary>
        static Delegate GetSetInitialPageType_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageType_Handler()
        {
            if (cb_setInitialPageType_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageType_ == null)
                cb_setInitialPageType_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageType_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetInitialPageType_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageType_);
            return cb_setInitialPageType_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageType_;
        }

        /// <summary>
        /// Java-to-managed bridge for setInitialPageType: wraps the receiver and PageType argument
        /// without owning their handles, then returns a fresh local reference to the managed
        /// result.
        /// </summary>
        static IntPtr n_SetInitialPageType_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageType_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageType>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetInitialPageType(p0));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/method[@name='setInitialPageType' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.AddPageDialogFragment.PageType']]"
        [Register("setInitialPageType", "(Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageType;)Lcom/pdftron/pdf/controls/AddPageDialogFragment;", "GetSetInitialPageType_Lcom_pdftron_pdf_controls_AddPageDialogFragment_PageType_Handler")]
        public virtual unsafe global::pdftron.PDF.Controls.AddPageDialogFragment SetInitialPageType(global::pdftron.PDF.Controls.AddPageDialogFragment.PageType p0)
        {
            // Key for setInitialPageType with its PageType parameter and fragment return type.
            const string __id = "setInitialPageType.(Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageType;)Lcom/pdftron/pdf/controls/AddPageDialogFragment;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Null becomes a zero handle and reaches Java as null.
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // Returns the fragment Java hands back, wrapped as its managed peer, so calls can
                // be chained.
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the PageType wrapper alive until the Java call returns.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of setOnAddNewPagesListener.
        /// </summary>
        static Delegate cb_setOnAddNewPagesListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnAddNewPagesListener_;
#pragma warning disable 0169
        /// <summary>
        /// The void Java method maps to an Action taking the JNI environment, the receiver and one
        /// argument handle.
        /// </summary>
        static Delegate GetSetOnAddNewPagesListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnAddNewPagesListener_Handler()
        {
            if (cb_setOnAddNewPagesListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnAddNewPagesListener_ == null)
                cb_setOnAddNewPagesListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnAddNewPagesListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOnAddNewPagesListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnAddNewPagesListener_);
            return cb_setOnAddNewPagesListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnAddNewPagesListener_;
        }

        /// <summary>
        /// Java-to-managed bridge for setOnAddNewPagesListener; the listener handle is wrapped as a
        /// managed IOnAddNewPagesListener, either its existing peer or an Invoker.
        /// </summary>
        static void n_SetOnAddNewPagesListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnAddNewPagesListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            // No result is returned because the Java method is void.
            __this.SetOnAddNewPagesListener(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/method[@name='setOnAddNewPagesListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.AddPageDialogFragment.OnAddNewPagesListener']]"
        [Register("setOnAddNewPagesListener", "(Lcom/pdftron/pdf/controls/AddPageDialogFragment$OnAddNewPagesListener;)V", "GetSetOnAddNewPagesListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnAddNewPagesListener_Handler")]
        public virtual unsafe void SetOnAddNewPagesListener(global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListener p0)
        {
            // Key for the void setOnAddNewPagesListener with its listener parameter.
            const string __id = "setOnAddNewPagesListener.(Lcom/pdftron/pdf/controls/AddPageDialogFragment$OnAddNewPagesListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Passing null clears the Java listener; the remove accessor of AddNewPages relies
                // on this.
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // Replaces whatever listener Java holds, including one installed through the
                // AddNewPages event, whose handlers then stop receiving calls.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the listener wrapper alive until the Java call has stored its own
                // reference.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of setOnCreateNewDocumentListener.
        /// </summary>
        static Delegate cb_setOnCreateNewDocumentListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnCreateNewDocumentListener_;
#pragma warning disable 0169
        /// <summary>
        /// Looked up by name from the Register attribute of SetOnCreateNewDocumentListener.
        /// </summary>
        static Delegate GetSetOnCreateNewDocumentListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnCreateNewDocumentListener_Handler()
        {
            if (cb_setOnCreateNewDocumentListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnCreateNewDocumentListener_ == null)
                cb_setOnCreateNewDocumentListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnCreateNewDocumentListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOnCreateNewDocumentListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnCreateNewDocumentListener_);
            return cb_setOnCreateNewDocumentListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnCreateNewDocumentListener_;
        }

        /// <summary>
        /// Java-to-managed bridge for setOnCreateNewDocumentListener; the listener handle is
        /// wrapped without taking ownership.
        /// </summary>
        static void n_SetOnCreateNewDocumentListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnCreateNewDocumentListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnCreateNewDocumentListener(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/method[@name='setOnCreateNewDocumentListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.AddPageDialogFragment.OnCreateNewDocumentListener']]"
        [Register("setOnCreateNewDocumentListener", "(Lcom/pdftron/pdf/controls/AddPageDialogFragment$OnCreateNewDocumentListener;)V", "GetSetOnCreateNewDocumentListener_Lcom_pdftron_pdf_controls_AddPageDialogFragment_OnCreateNewDocumentListener_Handler")]
        public virtual unsafe void SetOnCreateNewDocumentListener(global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListener p0)
        {
            // Key for the void setOnCreateNewDocumentListener with its listener parameter.
            const string __id = "setOnCreateNewDocumentListener.(Lcom/pdftron/pdf/controls/AddPageDialogFragment$OnCreateNewDocumentListener;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Null clears the Java listener; the CreateNewDocument remove accessor passes null
                // once its last handler is gone.
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // Overwrites the single Java listener slot, so a listener set here replaces one
                // created by the CreateNewDocument event.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the listener wrapper alive until Java has taken its own reference.
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Points weakly at the Implementor currently installed for AddNewPages, so the fragment
        /// does not keep it alive by itself; EventHelper reads and replaces it in both accessors.
        /// </summary>
        WeakReference weak_implementor_SetOnAddNewPagesListener;

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/interface[@name='AddPageDialogFragment.OnAddNewPagesListener']"
        public event global::System.EventHandler<global::pdftron.PDF.Controls.AddPageDialogFragment.AddNewPagesEventArgs> AddNewPages
        {
            // On the first handler, or once the tracked Implementor is gone, a new Implementor is
            // created and installed with SetOnAddNewPagesListener; later handlers are added to
            // that same Implementor.
            add
            {
                // The arguments are the weak slot, the factory for a new Implementor, the setter
                // that installs it in Java, and the action that adds this handler to its Handler
                // delegate.
                global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListener, global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListenerImplementor>(
                        ref weak_implementor_SetOnAddNewPagesListener,
                        __CreateIOnAddNewPagesListenerImplementor,
                        SetOnAddNewPagesListener,
                        __h => __h.Handler += value);
            }
            // Removes the handler from the tracked Implementor; when __IsEmpty reports no handlers
            // left, the Java listener is cleared by passing null.
            remove
            {
                // Removing a handler that was never added leaves the delegate unchanged; the Java
                // listener is cleared only when the Handler delegate becomes null.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListener, global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListenerImplementor>(
                        ref weak_implementor_SetOnAddNewPagesListener,
                        global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListenerImplementor.__IsEmpty,
                        __v => SetOnAddNewPagesListener(null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Factory passed to EventHelper; the fragment becomes the sender reported to every
        /// AddNewPages handler.
        /// </summary>
        global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListenerImplementor __CreateIOnAddNewPagesListenerImplementor()
        {
            return new global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListenerImplementor(this);
        }

        /// <summary>
        /// <para>Interface containing callback method to add new pages to current document</para>
        /// </summary>
        /// <java-name>com/pdftron/pdf/controls/AddPageDialogFragment$OnAddNewPagesListener</java-name>
        [global::Android.Runtime.Register("com/pdftron/pdf/controls/AddPageDialogFragment$OnAddNewPagesListener", DoNotGenerateAcw = true)]
        internal class IOnAddNewPagesListenerInvoker : global::Java.Lang.Object, IOnAddNewPagesListener
        {
            /// <summary>
            /// Global reference to the actual Java class of the wrapped object; it is needed for
            /// method-ID lookups and must outlive local frames, so it is not a local reference.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Handle of the Java interface type itself, used only to check in Validate that a
            /// handle implements it.
            /// </summary>
            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Returns the wrapped object's own class rather than the interface, because the object
            /// may be any Java class implementing the listener.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            public static new global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListener>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor so a handle of the wrong Java type is rejected
            /// before any wrapper state is set up.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                // IsInstanceOf checks the Java object against the interface; on failure the
                // message names the object's actual Java class.
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException (string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.AddPageDialogFragment.OnAddNewPagesListener"));
                return handle;
            }

            /// <summary>
            /// Releases the class global reference when the wrapper is disposed; class_ref is
            /// zeroed right after, so a second Dispose skips the delete.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Created by the runtime when a Java object implementing the listener reaches managed
            /// code without a managed peer.
            /// </summary>
            public IOnAddNewPagesListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass yields a local reference that would become invalid when the
                // current native frame ends.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                // The global reference is what the wrapper keeps; the local one is deleted on the
                // next line so it does not build up in the frame.
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached delegate for Java calls to onAddNewPages on a managed implementation of the
            /// interface.
            /// </summary>
            static Delegate cb_onAddNewPages_arrayLcom_pdftron_pdf_Page_;
#pragma warning disable 0169
            /// <summary>
            /// Named in the Register attribute on IOnAddNewPagesListener.OnAddNewPages, so any
            /// managed implementation of the interface is reached through this Invoker's handler.
            /// </summary>
            static Delegate GetOnAddNewPages_arrayLcom_pdftron_pdf_Page_Handler()
            {
                if (cb_onAddNewPages_arrayLcom_pdftron_pdf_Page_ == null)
                    cb_onAddNewPages_arrayLcom_pdftron_pdf_Page_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnAddNewPages_arrayLcom_pdftron_pdf_Page_);
                return cb_onAddNewPages_arrayLcom_pdftron_pdf_Page_;
            }

            /// <summary>
            /// Java-to-managed bridge for onAddNewPages: converts the Java Page array to a managed
            /// array, calls the managed listener, then writes the elements back.
            /// </summary>
            static void n_OnAddNewPages_arrayLcom_pdftron_pdf_Page_(IntPtr jnienv, IntPtr native__this, IntPtr native_pages)
            {
                var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // GetArray builds a managed Page array from the Java array without taking
                // ownership of the Java array's reference.
                var pages = (global::ixratra.PDF.Page[]) global::Android.Runtime.JNIEnv.GetArray(native_pages, JniHandleOwnership.DoNotTransfer, typeof(global::ixratra.PDF.Page));
                __this.OnAddNewPages(pages);
                // Copies the managed elements back into the Java array after the call, so element
                // replacements made by the managed listener are visible to the Java caller; a null
                // array is skipped.
                if (pages != null)
                    global::Android.Runtime.JNIEnv.CopyArray(pages, native_pages);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onAddNewPages on this object's class, looked up on first call and then
            /// reused by later calls on this wrapper.
            /// </summary>
            IntPtr id_onAddNewPages_arrayLcom_pdftron_pdf_Page_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/interface[@name='AddPageDialogFragment.OnAddNewPagesListener']/method[@name='onAddNewPages' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Page[]']]"
            public unsafe void OnAddNewPages(global::ixratra.PDF.Page[] pages)
            {
                // The method ID is resolved against class_ref, the object's concrete class, so it
                // picks the right implementation.
                if (id_onAddNewPages_arrayLcom_pdftron_pdf_Page_ == IntPtr.Zero)
                    id_onAddNewPages_arrayLcom_pdftron_pdf_Page_ = JNIEnv.GetMethodID(class_ref, "onAddNewPages", "([Lcom/pdftron/pdf/Page;)V");
                // NewArray builds a Java Page array from the managed array and returns a local
                // reference to it.
                IntPtr native_pages = JNIEnv.NewArray(pages);
                JValue* __args = stackalloc JValue[1];
                __args [0] = new JValue (native_pages);
                // Calls the Java listener with the new array; JNI method IDs stay valid while the
                // class is loaded, and the global class_ref keeps it loaded.
                JNIEnv.CallVoidMethod(Handle, id_onAddNewPages_arrayLcom_pdftron_pdf_Page_, __args);
                // After the call the Java array's elements are copied back into the managed array,
                // and only then is the local reference deleted; both steps are skipped when pages
                // is null.
                if (pages != null) {
                    JNIEnv.CopyArray(native_pages, pages);
                    JNIEnv.DeleteLocalRef(native_pages);
                }
            }
            /// <summary>
            /// Member table for the Java interface; java_class_ref reads its class handle for the
            /// instance check in Validate.
            /// </summary>
            internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/AddPageDialogFragment$OnAddNewPagesListener", typeof (IOnAddNewPagesListenerInvoker));
        }

        /// <summary>
        /// <para>Interface containing callback method to add new pages to current document</para>
        /// </summary>
        [global::Android.Runtime.Register ("com/pdftron/pdf/controls/AddPageDialogFragment$OnAddNewPagesListener", "", "pdftron.PDF.Controls.AddPageDialogFragment/IOnAddNewPagesListenerInvoker")]
        public interface IOnAddNewPagesListener : IJavaObject, IDisposable
        {


            /// <summary>
            /// <para>Callback method to add pages to current document</para>
            /// </summary>
            /// <param name="pages">
            /// <para>Page array to add to the current document</para>
            /// </param>
            /// <java-name>onAddNewPages</java-name>
            [Register ("onAddNewPages", "([Lcom/pdftron/pdf/Page;)V", "GetOnAddNewPages_arrayLcom_pdftron_pdf_Page_Handler:pdftron.PDF.Controls.AddPageDialogFragment/IOnAddNewPagesListenerInvoker, Tools")]
            void OnAddNewPages(global::ixratra.PDF.Page[] pages);
        }



        /// <summary>
        /// Carries the Page array given to onAddNewPages to AddNewPages handlers.
        /// </summary>
        public class AddNewPagesEventArgs : global::System.EventArgs
        {

            /// <summary>
            /// Stores the array reference as given, so handlers see the same array instance the
            /// Implementor received.
            /// </summary>
            public AddNewPagesEventArgs(global::ixratra.PDF.Page[] pages)
            {
                this.pages = pages;
            }

            /// <summary>
            /// Backing field for Pages; it is set only in the constructor.
            /// </summary>
            global::ixratra.PDF.Page[] pages;
            public global::ixratra.PDF.Page[] Pages
            {
                get
                {
                    return pages;
                }
            }
        }

        /// <summary>
        /// Registered under a Java class name so the runtime can create a Java object whose
        /// onAddNewPages calls land in OnAddNewPages below.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/AddPageDialogFragment_OnAddNewPagesListenerImplementor")]
        internal sealed class IOnAddNewPagesListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListener
        {
            /// <summary>
            /// The object reported as sender to event handlers; EventHelper's factory passes the
            /// owning fragment.
            /// </summary>
            object sender;

            /// <summary>
            /// StartCreateInstance allocates the Java object of the registered class, and
            /// TransferLocalRef hands its local reference to this wrapper.
            /// </summary>
            public IOnAddNewPagesListenerImplementor (object sender)
                : base (
                    JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/AddPageDialogFragment_OnAddNewPagesListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                // Runs the Java no-argument constructor only after the handle is attached, so the
                // Java object is tied to this managed peer from the start.
                JNIEnv.FinishCreateInstance (Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Multicast delegate for all current AddNewPages handlers; EventHelper adds and
            /// removes handlers on it directly.
            /// </summary>
            public EventHandler<global::pdftron.PDF.Controls.AddPageDialogFragment.AddNewPagesEventArgs> Handler;

            /// <summary>
            /// Called from Java when the dialog reports pages to add; does nothing while no
            /// handlers are attached.
            /// </summary>
            public void OnAddNewPages (global::ixratra.PDF.Page[] pages)
            {
                // Reads the delegate once into a local, so a handler removed on another thread
                // between the null check and the call cannot cause a null reference.
                var __h = Handler;
                // A new event-args object is built for each call; with several handlers they all
                // receive the same args and array.
                if (__h != null)
                    __h (sender, new global::pdftron.PDF.Controls.AddPageDialogFragment.AddNewPagesEventArgs (pages));
            }

            /// <summary>
            /// Tells the remove accessor whether the last handler is gone, which is when the Java
            /// listener is cleared.
            /// </summary>
            internal static bool __IsEmpty (global::pdftron.PDF.Controls.AddPageDialogFragment.IOnAddNewPagesListenerImplementor value)
            {
                return value.Handler == null;
            }
        }
        /// <summary>
        /// Points weakly at the Implementor installed for CreateNewDocument; managed the same way
        /// as the AddNewPages slot.
        /// </summary>
        WeakReference weak_implementor_SetOnCreateNewDocumentListener;

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/interface[@name='AddPageDialogFragment.OnCreateNewDocumentListener']"
        public event global::System.EventHandler<global::pdftron.PDF.Controls.AddPageDialogFragment.CreateNewDocumentEventArgs> CreateNewDocument
        {
            // Installs a new Implementor through SetOnCreateNewDocumentListener on the first
            // handler, or when the tracked one is gone, then adds this handler to it.
            add
            {
                global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListener, global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListenerImplementor>(
                        ref weak_implementor_SetOnCreateNewDocumentListener,
                        __CreateIOnCreateNewDocumentListenerImplementor,
                        SetOnCreateNewDocumentListener,
                        __h => __h.Handler += value);
            }
            // Removes the handler; once none remain, the Java listener is cleared by passing null.
            remove
            {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListener, global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListenerImplementor>(
                        ref weak_implementor_SetOnCreateNewDocumentListener,
                        global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListenerImplementor.__IsEmpty,
                        __v => SetOnCreateNewDocumentListener(null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Factory passed to EventHelper; the fragment becomes the sender reported to
        /// CreateNewDocument handlers.
        /// </summary>
        global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListenerImplementor __CreateIOnCreateNewDocumentListenerImplementor()
        {
            return new global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListenerImplementor(this);
        }

        /// <summary>
        /// <para>Class describing the listener interface to enable to user to create a new <c>PDFDoc</c>.</para>
        /// </summary>
        /// <java-name>com/pdftron/pdf/controls/AddPageDialogFragment$OnCreateNewDocumentListener</java-name>
        [global::Android.Runtime.Register("com/pdftron/pdf/controls/AddPageDialogFragment$OnCreateNewDocumentListener", DoNotGenerateAcw = true)]
        internal class IOnCreateNewDocumentListenerInvoker : global::Java.Lang.Object, IOnCreateNewDocumentListener
        {
            /// <summary>
            /// Global reference to the wrapped object's concrete Java class, kept for method-ID
            /// lookup and released in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Handle of the Java interface type, used by Validate to check incoming handles.
            /// </summary>
            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Returns the object's concrete class, since the interface may be implemented by any
            /// Java class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            public static new global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListener>(handle, transfer);
            }

            /// <summary>
            /// Rejects a handle whose Java object does not implement the interface, before the base
            /// constructor stores it.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException (string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.AddPageDialogFragment.OnCreateNewDocumentListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the class global reference once and zeroes it, so a repeated Dispose does
            /// not delete it again.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Wraps an existing Java implementation of OnCreateNewDocumentListener that has no
            /// managed peer.
            /// </summary>
            public IOnCreateNewDocumentListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // The class comes back as a local reference; it is made global and the local copy
                // deleted at once.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached delegate for Java calls to onCreateNewDocument on a managed implementation.
            /// </summary>
            static Delegate cb_onCreateNewDocument_Lcom_pdftron_pdf_PDFDoc_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Takes four handles: the JNI environment, the receiver, the document and the title
            /// string.
            /// </summary>
            static Delegate GetOnCreateNewDocument_Lcom_pdftron_pdf_PDFDoc_Ljava_lang_String_Handler()
            {
                if (cb_onCreateNewDocument_Lcom_pdftron_pdf_PDFDoc_Ljava_lang_String_ == null)
                    cb_onCreateNewDocument_Lcom_pdftron_pdf_PDFDoc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_OnCreateNewDocument_Lcom_pdftron_pdf_PDFDoc_Ljava_lang_String_);
                return cb_onCreateNewDocument_Lcom_pdftron_pdf_PDFDoc_Ljava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed bridge for onCreateNewDocument: wraps the document without owning
            /// it, converts the title to a managed string, then calls the managed listener.
            /// </summary>
            static void n_OnCreateNewDocument_Lcom_pdftron_pdf_PDFDoc_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_pdfDoc, IntPtr native_title)
            {
                var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // DoNotTransfer leaves the document reference with the Java caller; a null handle
                // gives a null PDFDoc.
                var pdfDoc = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc>(native_pdfDoc, JniHandleOwnership.DoNotTransfer);
                // GetString copies the Java string's contents into a managed string and leaves the
                // Java reference untouched.
                string title = JNIEnv.GetString(native_title, JniHandleOwnership.DoNotTransfer);
                __this.OnCreateNewDocument(pdfDoc, title);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onCreateNewDocument, resolved on first call against the object's own
            /// class and reused afterwards.
            /// </summary>
            IntPtr id_onCreateNewDocument_Lcom_pdftron_pdf_PDFDoc_Ljava_lang_String_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment']/interface[@name='AddPageDialogFragment.OnCreateNewDocumentListener']/method[@name='onCreateNewDocument' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.PDFDoc'] and parameter[2][@type='java.lang.String']]"
            public unsafe void OnCreateNewDocument(global::ixratra.PDF.PDFDoc pdfDoc, string title)
            {
                // The signature string must match the Java method exactly: a PDFDoc followed by a
                // String, returning void.
                if (id_onCreateNewDocument_Lcom_pdftron_pdf_PDFDoc_Ljava_lang_String_ == IntPtr.Zero)
                    id_onCreateNewDocument_Lcom_pdftron_pdf_PDFDoc_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onCreateNewDocument", "(Lcom/pdftron/pdf/PDFDoc;Ljava/lang/String;)V");
                // The title is turned into a Java string held as a local reference that this
                // method must delete.
                IntPtr native_title = JNIEnv.NewString(title);
                JValue* __args = stackalloc JValue[2];
                // The document is passed by its existing handle; no new reference is created for
                // it.
                __args [0] = new JValue (pdfDoc);
                __args [1] = new JValue (native_title);
                // Calls the Java listener; the title reference has to stay valid until this call
                // returns.
                JNIEnv.CallVoidMethod(Handle, id_onCreateNewDocument_Lcom_pdftron_pdf_PDFDoc_Ljava_lang_String_, __args);
                // Deleted straight after the call rather than in a finally block, so an exception
                // thrown by the call skips this delete.
                JNIEnv.DeleteLocalRef(native_title);
            }
            /// <summary>
            /// Member table for the Java interface; java_class_ref reads its class handle for the
            /// Validate check.
            /// </summary>
            internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/AddPageDialogFragment$OnCreateNewDocumentListener", typeof (IOnCreateNewDocumentListenerInvoker));
        }

        /// <summary>
        /// <para>Interface containing callback method to create a new document when the current document is empty.</para>
        /// </summary>
        [global::Android.Runtime.Register ("com/pdftron/pdf/controls/AddPageDialogFragment$OnCreateNewDocumentListener", "", "pdftron.PDF.Controls.AddPageDialogFragment/IOnCreateNewDocumentListenerInvoker")]
        public interface IOnCreateNewDocumentListener : IJavaObject, IDisposable
        {


            /// <summary>
            /// <para>Callback method to notify the user of new document created</para>
            /// </summary>
            /// <java-name>onCreateNewDocument</java-name>
            [Register ("onCreateNewDocument", "(Lcom/pdftron/pdf/PDFDoc;Ljava/lang/String;)V", "GetOnCreateNewDocument_Lcom_pdftron_pdf_PDFDoc_Ljava_lang_String_Handler:pdftron.PDF.Controls.AddPageDialogFragment/IOnCreateNewDocumentListenerInvoker, Tools")]
            void OnCreateNewDocument(global::ixratra.PDF.PDFDoc pdfDoc, string title);
        }



        /// <summary>
        /// Carries the new document and its title from onCreateNewDocument to CreateNewDocument
        /// handlers.
        /// </summary>
        public class CreateNewDocumentEventArgs : global::System.EventArgs
        {

            /// <summary>
            /// Both values are stored as given; the document is the same wrapper the Implementor
            /// received.
            /// </summary>
            public CreateNewDocumentEventArgs(global::ixratra.PDF.PDFDoc pdfDoc, string title)
            {
                this.pdfDoc = pdfDoc;
                this.title = title;
            }

            global::ixratra.PDF.PDFDoc pdfDoc;
            public global::ixratra.PDF.PDFDoc PdfDoc
            {
                get
                {
                    return pdfDoc;
                }
            }

            string title;
            public string Title
            {
                get
                {
                    return title;
                }
            }
        }

        /// <summary>
        /// Registered under a Java class name so Java calls to onCreateNewDocument on this object
        /// land in the managed method below.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/AddPageDialogFragment_OnCreateNewDocumentListenerImplementor")]
        internal sealed class IOnCreateNewDocumentListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListener
        {
            object sender;

            /// <summary>
            /// Allocates the Java object, hands its local reference to this wrapper, then runs the
            /// Java constructor once the handle is attached.
            /// </summary>
            public IOnCreateNewDocumentListenerImplementor (object sender)
                : base (
                    JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/AddPageDialogFragment_OnCreateNewDocumentListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                JNIEnv.FinishCreateInstance (Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Multicast delegate for all CreateNewDocument handlers, edited directly by the event
            /// accessors.
            /// </summary>
            public EventHandler<global::pdftron.PDF.Controls.AddPageDialogFragment.CreateNewDocumentEventArgs> Handler;

            /// <summary>
            /// Does nothing when no handlers are attached; otherwise every handler gets one shared
            /// args object.
            /// </summary>
            public void OnCreateNewDocument (global::ixratra.PDF.PDFDoc pdfDoc, string title)
            {
                // Snapshot of the delegate so a concurrent removal cannot null it between the
                // check and the call.
                var __h = Handler;
                if (__h != null)
                    __h (sender, new global::pdftron.PDF.Controls.AddPageDialogFragment.CreateNewDocumentEventArgs (pdfDoc, title));
            }

            /// <summary>
            /// Reports whether the last handler is gone, which makes the remove accessor clear the
            /// Java listener.
            /// </summary>
            internal static bool __IsEmpty (global::pdftron.PDF.Controls.AddPageDialogFragment.IOnCreateNewDocumentListenerImplementor value)
            {
                return value.Handler == null;
            }
        }
        // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageColor']"
        [global::Android.Runtime.Register ("com/pdftron/pdf/controls/AddPageDialogFragment$PageColor", DoNotGenerateAcw=true)]
        public sealed class PageColor : global::Java.Lang.Enum
        {

            /// <summary>
            /// JNI handle of the Java enum class, read from this enum's own member table.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table for the nested Java enum; the "$" in the name is how JNI spells nested
            /// classes.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/AddPageDialogFragment$PageColor", typeof (PageColor));

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Binds this wrapper to the Java enum class for base-class dispatch.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal because enum values come only from Java, through the static properties,
            /// ValueOf or Values.
            /// </summary>
            internal PageColor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageColor']/field[@name='White']"
            [Register ("White")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor White {
                // Each read fetches the Java enum constant again; GetObject maps it to its managed
                // peer, so repeated reads can yield the same wrapper.
                get {
                    const string __id = "White.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageColor;";
                    // The static-field key gives the constant's name and the enum's own type
                    // signature.
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageColor']/field[@name='Yellow']"
            [Register ("Yellow")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor Yellow {
                // Reads the Yellow constant from the Java enum, with the same per-read lookup as
                // White.
                get {
                    const string __id = "Yellow.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageColor;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageColor']/field[@name='Blueprint']"
            [Register ("Blueprint")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor Blueprint {
                // Reads the Blueprint constant from the Java enum, with the same per-read lookup
                // as White.
                get {
                    const string __id = "Blueprint.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageColor;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageColor']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageColor;", "")]
            public static unsafe global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor ValueOf (string p0)
            {
                // Calls the enum's static valueOf, which maps a constant name to its value.
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageColor;";
                // The name becomes a Java string local reference, deleted in the finally block.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    // Java's Enum.valueOf throws for a name that matches no constant; the finally
                    // block still deletes the string reference.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Runs on both success and failure, so the name string never outlives this
                    // call.
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageColor']/method[@name='values' and count(parameter)=0]"
            [Register ("values", "()[Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageColor;", "")]
            public static unsafe global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor[] Values ()
            {
                // Calls the enum's static values(), which gives all constants in declaration
                // order.
                const string __id = "values.()[Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageColor;";
                try {
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    // GetArray converts the Java array into a managed PageColor array and takes
                    // ownership of the local reference; each call returns a new array.
                    return (global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::pdftron.PDF.Controls.AddPageDialogFragment.PageColor));
                } finally {
                }
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageOrientation']"
        [global::Android.Runtime.Register ("com/pdftron/pdf/controls/AddPageDialogFragment$PageOrientation", DoNotGenerateAcw=true)]
        public sealed class PageOrientation : global::Java.Lang.Enum
        {

            /// <summary>
            /// JNI handle of the PageOrientation Java enum class.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table for the nested PageOrientation enum.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/AddPageDialogFragment$PageOrientation", typeof (PageOrientation));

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
            /// Constants come only from Java, so the constructor is internal.
            /// </summary>
            internal PageOrientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageOrientation']/field[@name='Portrait']"
            [Register ("Portrait")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageOrientation Portrait {
                // Reads the Portrait constant from the Java enum on each access and maps it to its
                // managed peer.
                get {
                    const string __id = "Portrait.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageOrientation;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageOrientation>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageOrientation']/field[@name='Landscape']"
            [Register ("Landscape")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageOrientation Landscape {
                // Reads the Landscape constant from the Java enum on each access.
                get {
                    const string __id = "Landscape.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageOrientation;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageOrientation>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageOrientation']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageOrientation;", "")]
            public static unsafe global::pdftron.PDF.Controls.AddPageDialogFragment.PageOrientation ValueOf (string p0)
            {
                // Maps a constant name to a PageOrientation through Java's valueOf; the name
                // string is freed in finally.
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageOrientation;";
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    // An unknown name makes the Java side throw, and the finally block still runs.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageOrientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageOrientation']/method[@name='values' and count(parameter)=0]"
            [Register ("values", "()[Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageOrientation;", "")]
            public static unsafe global::pdftron.PDF.Controls.AddPageDialogFragment.PageOrientation[] Values ()
            {
                // Returns all PageOrientation constants as a new managed array on each call.
                const string __id = "values.()[Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageOrientation;";
                try {
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    return (global::pdftron.PDF.Controls.AddPageDialogFragment.PageOrientation[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::pdftron.PDF.Controls.AddPageDialogFragment.PageOrientation));
                } finally {
                }
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageSize']"
        [global::Android.Runtime.Register ("com/pdftron/pdf/controls/AddPageDialogFragment$PageSize", DoNotGenerateAcw=true)]
        public sealed class PageSize : global::Java.Lang.Enum
        {

            /// <summary>
            /// JNI handle of the PageSize Java enum class.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table for the nested PageSize enum.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/AddPageDialogFragment$PageSize", typeof (PageSize));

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
            /// Constants come only from Java, so the constructor is internal.
            /// </summary>
            internal PageSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageSize']/field[@name='Letter']"
            [Register ("Letter")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize Letter {
                // Reads the Letter constant from the Java enum on each access.
                get {
                    const string __id = "Letter.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageSize;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageSize']/field[@name='Legal']"
            [Register ("Legal")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize Legal {
                // Reads the Legal constant from the Java enum on each access.
                get {
                    const string __id = "Legal.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageSize;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageSize']/field[@name='Ledger']"
            [Register ("Ledger")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize Ledger {
                // Reads the Ledger constant from the Java enum on each access.
                get {
                    const string __id = "Ledger.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageSize;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageSize']/field[@name='A4']"
            [Register ("A4")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize A4 {
                // Reads the A4 constant from the Java enum on each access.
                get {
                    const string __id = "A4.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageSize;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageSize']/field[@name='A3']"
            [Register ("A3")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize A3 {
                // Reads the A3 constant from the Java enum on each access.
                get {
                    const string __id = "A3.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageSize;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageSize']/field[@name='Custom']"
            [Register ("Custom")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize Custom {
                // Reads the Custom constant from the Java enum on each access.
                get {
                    const string __id = "Custom.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageSize;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageSize']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageSize;", "")]
            public static unsafe global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize ValueOf (string p0)
            {
                // Maps a constant name to a PageSize through Java's valueOf; the name string is
                // freed in finally.
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageSize;";
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    // An unknown name makes the Java side throw, and the finally block still runs.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageSize']/method[@name='values' and count(parameter)=0]"
            [Register ("values", "()[Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageSize;", "")]
            public static unsafe global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize[] Values ()
            {
                // Returns all PageSize constants in Java declaration order as a new managed array.
                const string __id = "values.()[Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageSize;";
                try {
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    return (global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::pdftron.PDF.Controls.AddPageDialogFragment.PageSize));
                } finally {
                }
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageType']"
        [global::Android.Runtime.Register ("com/pdftron/pdf/controls/AddPageDialogFragment$PageType", DoNotGenerateAcw=true)]
        public sealed class PageType : global::Java.Lang.Enum
        {

            /// <summary>
            /// JNI handle of the PageType Java enum class.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table for the nested PageType enum.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/AddPageDialogFragment$PageType", typeof (PageType));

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
            /// Constants come only from Java, so the constructor is internal.
            /// </summary>
            internal PageType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageType']/field[@name='Blank']"
            [Register ("Blank")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageType Blank {
                // Reads the Blank constant from the Java enum on each access.
                get {
                    const string __id = "Blank.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageType;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageType']/field[@name='Graph']"
            [Register ("Graph")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageType Graph {
                // Reads the Graph constant from the Java enum on each access.
                get {
                    const string __id = "Graph.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageType;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageType']/field[@name='Grid']"
            [Register ("Grid")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageType Grid {
                // Reads the Grid constant from the Java enum on each access.
                get {
                    const string __id = "Grid.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageType;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageType']/field[@name='Lined']"
            [Register ("Lined")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageType Lined {
                // Reads the Lined constant from the Java enum on each access.
                get {
                    const string __id = "Lined.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageType;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageType']/field[@name='Music']"
            [Register ("Music")]
            public static global::pdftron.PDF.Controls.AddPageDialogFragment.PageType Music {
                // Reads the Music constant from the Java enum on each access.
                get {
                    const string __id = "Music.Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageType;";
                    var __v = _members.StaticFields.GetObjectValue (__id);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageType;", "")]
            public static unsafe global::pdftron.PDF.Controls.AddPageDialogFragment.PageType ValueOf (string p0)
            {
                // Maps a constant name to a PageType through Java's valueOf; the name string is
                // freed in finally.
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageType;";
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    // An unknown name makes the Java side throw, and the finally block still runs.
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageType']/method[@name='values' and count(parameter)=0]"
            [Register ("values", "()[Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageType;", "")]
            public static unsafe global::pdftron.PDF.Controls.AddPageDialogFragment.PageType[] Values ()
            {
                // Returns all PageType constants in Java declaration order as a new managed array.
                const string __id = "values.()[Lcom/pdftron/pdf/controls/AddPageDialogFragment$PageType;";
                try {
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    return (global::pdftron.PDF.Controls.AddPageDialogFragment.PageType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::pdftron.PDF.Controls.AddPageDialogFragment.PageType));
                } finally {
                }
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageTypePagerAdapter']"
        [global::Android.Runtime.Register ("com/pdftron/pdf/controls/AddPageDialogFragment$PageTypePagerAdapter", DoNotGenerateAcw=true)]
        public class PageTypePagerAdapter : global::AndroidX.ViewPager.Widget.PagerAdapter
        {

            /// <summary>
            /// JNI handle of the nested Java pager adapter class.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table for the pager adapter; Count and IsViewFromObject resolve their Java
            /// methods through it.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/AddPageDialogFragment$PageTypePagerAdapter", typeof (PageTypePagerAdapter));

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
            /// The only constructor shown wraps an existing Java adapter, so managed code gets
            /// instances from Java rather than creating them here.
            /// </summary>
            protected PageTypePagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Cached delegate for Java calls to getCount on a managed subclass that overrides
            /// Count.
            /// </summary>
            static Delegate cb_getCount;
#pragma warning disable 0169
            /// <summary>
            /// Named in the Register attribute on the Count getter; created once, then reused.
            /// </summary>
            static Delegate GetGetCountHandler()
            {
                if (cb_getCount == null)
                    cb_getCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetCount);
                return cb_getCount;
            }

            /// <summary>
            /// Java-to-managed bridge for getCount: finds the managed peer and returns its Count,
            /// which may be a managed override.
            /// </summary>
            static int n_GetCount(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageTypePagerAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Count;
            }
#pragma warning restore 0169

            /// <summary>
            /// Overrides PagerAdapter.Count so the managed binding forwards to the Java adapter's
            /// getCount.
            /// </summary>
            public override unsafe int Count {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageTypePagerAdapter']/method[@name='getCount' and count(parameter)=0]"
                [Register ("getCount", "()I", "GetGetCountHandler")]
                get {
                    // "()I" is the JNI signature of a no-argument method returning int.
                    const string __id = "getCount.()I";
                    try {
                        // Dispatches virtually for this exact type and non-virtually for managed
                        // subclasses, so a subclass calling base.Count reaches the Java
                        // implementation instead of itself.
                        return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                    } finally {
                    }
                }
            }

            /// <summary>
            /// Cached delegate for Java calls to isViewFromObject on a managed override.
            /// </summary>
            static Delegate cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_;
#pragma warning disable 0169
            /// <summary>
            /// Takes the JNI environment, the receiver, the view and the object key, and returns a
            /// bool.
            /// </summary>
            static Delegate GetIsViewFromObject_Landroid_view_View_Ljava_lang_Object_Handler()
            {
                if (cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_ == null)
                    cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>)n_IsViewFromObject_Landroid_view_View_Ljava_lang_Object_);
                return cb_isViewFromObject_Landroid_view_View_Ljava_lang_Object_;
            }

            /// <summary>
            /// Java-to-managed bridge for isViewFromObject: wraps both arguments without taking
            /// their references and returns the managed override's answer.
            /// </summary>
            static bool n_IsViewFromObject_Landroid_view_View_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AddPageDialogFragment.PageTypePagerAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
                // The key arrives as a plain Java object; GetObject returns its existing managed
                // peer if there is one.
                var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(native_p1, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.IsViewFromObject(p0, p1);
                return __ret;
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AddPageDialogFragment.PageTypePagerAdapter']/method[@name='isViewFromObject' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='java.lang.Object']]"
            [Register ("isViewFromObject", "(Landroid/view/View;Ljava/lang/Object;)Z", "GetIsViewFromObject_Landroid_view_View_Ljava_lang_Object_Handler")]
            public override unsafe bool IsViewFromObject(global::Android.Views.View p0, global::Java.Lang.Object p1)
            {
                // "Z" in the signature is JNI's code for a boolean return.
                const string __id = "isViewFromObject.(Landroid/view/View;Ljava/lang/Object;)Z";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    // Null views and keys are passed as zero handles, which Java sees as null.
                    __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                    // Uses the same virtual or non-virtual dispatch rule as Count.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                    return __rm;
                } finally {
                    // Keeps both wrappers reachable until the Java call has returned, so their
                    // handles stay valid during it.
                    GC.KeepAlive (p0);
                    GC.KeepAlive (p1);
                }
            }
        }
    }
}
