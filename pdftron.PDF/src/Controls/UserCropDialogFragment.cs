/*
 * Binds a Java dialog fragment class, its three nested task classes, a nested enum, a nested data
 * class and a dismiss listener interface to .NET through JNI. Each managed method packs its
 * arguments into JNI values and calls the Java method through its class's shared peer-member
 * table. Each static n_ method runs the reverse path: when Java calls an override in a managed
 * subclass, it is reached through a delegate that a Get…Handler method creates once and caches.
 * The UserCropDialogDismiss event rides on SetOnUserCropDialogDismissListener: the first handler
 * added installs a Java listener object that forwards each dismiss callback to the managed
 * handlers, and removing the last handler clears that listener again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls
{
    /// <summary>
    /// DoNotGenerateAcw tells the Android build not to emit a Java wrapper class for this type,
    /// because it binds the existing Java class named in the first argument; managed subclasses of
    /// it still get Java wrappers of their own.
    /// </summary>
    [global::Android.Runtime.Register("com/pdftron/pdf/controls/UserCropDialogFragment", DoNotGenerateAcw = true)]
    public class UserCropDialogFragment : global::AndroidX.Fragment.App.DialogFragment
    {
        /// <summary>
        /// Cached delegates for the three overridable fragment methods; each starts null, is filled
        /// on first request by its Get…Handler connector and is then reused for every later
        /// registration.
        /// </summary>
        static Delegate? cb_setImageToCropBitmap_Landroid_graphics_Bitmap_;
        static Delegate? cb_setOnUserCropDialogDismissListener_Lcom_pdftron_pdf_controls_UserCropDialogFragment_OnUserCropDialogDismissListener_;
        static Delegate? cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
        /// <summary>
        /// Weak link to the listener object behind the UserCropDialogDismiss event; EventHelper
        /// reads and replaces it by ref, and because it is weak it does not by itself keep that
        /// object alive, so a collected object just leads to a fresh one on the next add.
        /// </summary>
        WeakReference? weak_implementor_SetOnUserCropDialogDismissListener;

        /// <summary>
        /// Managed face of a Java background task nested in the fragment and derived from
        /// CustomAsyncTask; its overloads take a Boolean result and Integer progress values, and
        /// its constructor needs the outer fragment, a Context, a Rect, a PDFDoc and a
        /// MultiApplyMode.
        /// </summary>
        [global::Android.Runtime.Register("com/pdftron/pdf/controls/UserCropDialogFragment$ApplyCropToPagesTask", DoNotGenerateAcw = true)]
        public class ApplyCropToPagesTask : global::pdftron.PDF.Tools.Utils.CustomAsyncTask
        {
            /// <summary>
            /// One cached callback delegate per overridable Java method; the Object[] and Void[]
            /// doInBackground forms need separate entries because their JNI signatures differ.
            /// </summary>
            static Delegate? cb_doInBackground_arrayLjava_lang_Object_;
            static Delegate? cb_doInBackground_arrayLjava_lang_Void_;
            static Delegate? cb_onCancelled_Ljava_lang_Boolean_;
            static Delegate? cb_onPostExecute_Ljava_lang_Boolean_;
            static Delegate? cb_onProgressUpdate_arrayLjava_lang_Integer_;
            /// <summary>
            /// Handle of the nested Java class object, read from the peer table; new hides the base
            /// class_ref so code in this type resolves to this class rather than CustomAsyncTask's.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns this type's own peer table, so JNI lookups keyed on this instance use the
            /// nested Java class and not the base class.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Threshold class and type mark where the bound Java class ends; an instance whose
            /// runtime type is a managed subclass is told apart from one of exactly this type.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Managed type paired with ThresholdClass, compared with the instance's actual type
            /// when deciding whether a call should bypass Java virtual dispatch.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Activation constructor: wraps a Java object that already exists, such as one handed
            /// over from Java, owning or sharing its reference as transfer says; it never creates a
            /// Java object.
            /// </summary>
            protected ApplyCropToPagesTask(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment.ApplyCropToPagesTask']/constructor[@name='UserCropDialogFragment.ApplyCropToPagesTask' and count(parameter)=5 and parameter[1][@type='com.pdftron.pdf.controls.UserCropDialogFragment'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='com.pdftron.pdf.Rect'] and parameter[4][@type='com.pdftron.pdf.PDFDoc'] and parameter[5][@type='com.pdftron.pdf.controls.UserCropDialogFragment.MultiApplyMode']]"
            [global::Android.Runtime.RegisterAttribute(".ctor", "(Lcom/pdftron/pdf/controls/UserCropDialogFragment;Landroid/content/Context;Lcom/pdftron/pdf/Rect;Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/controls/UserCropDialogFragment$MultiApplyMode;)V", "")]
            public unsafe ApplyCropToPagesTask(global::pdftron.PDF.Controls.UserCropDialogFragment __self, global::Android.Content.Context? p1, global::ixratra.PDF.Rect? p2, global::ixratra.PDF.PDFDoc? p3, global::pdftron.PDF.Controls.UserCropDialogFragment.MultiApplyMode? p4) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // JNI signature of the Java constructor; the outer fragment comes first because
                // the nested Java class takes its enclosing instance, and its JNI name is read at
                // run time from the declaring type of the runtime type instead of being written
                // out.
                string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName(GetType().DeclaringType) + ";Landroid/content/Context;Lcom/pdftron/pdf/Rect;Lcom/pdftron/pdf/PDFDoc;Lcom/pdftron/pdf/controls/UserCropDialogFragment$MultiApplyMode;)V";
                // A non-zero handle means the Java object already exists, for example when the
                // activation path made this peer first, so no second Java instance is constructed.
                if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                    return;

                // Five JNI argument slots on the stack, one per parameter in signature order;
                // stack memory needs no freeing and cannot outlive this call.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[5];
                // Each reference argument becomes its JNI handle, or a null reference when the
                // managed argument is null, so Java receives null for that parameter.
                __args[0] = new global::Java.Interop.JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args[2] = new global::Java.Interop.JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
                __args[3] = new global::Java.Interop.JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
                __args[4] = new global::Java.Interop.JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
                // StartCreateInstance and FinishCreateInstance together build the Java object for
                // the actual managed type, which for a managed subclass is its own Java wrapper
                // class; the split lets SetHandle bind the new object to this peer in between.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((global::System.Object) this).GetType(), __args);
                // Takes ownership of the local reference from StartCreateInstance; from here this
                // peer holds the Java object's handle and the local one must not be deleted
                // separately.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Has to follow SetHandle, so the Java constructor runs against an object already
                // tied to this managed instance.
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
                // Keeps the managed wrappers of all five arguments reachable until the JNI calls
                // are done, so none is collected and its handle released while Java may still use
                // it.
                global::System.GC.KeepAlive(__self);
                global::System.GC.KeepAlive(p1);
                global::System.GC.KeepAlive(p2);
                global::System.GC.KeepAlive(p3);
                global::System.GC.KeepAlive(p4);
            }


            /// <summary>
            /// Connector named in the Register attribute below; when a managed subclass overrides
            /// DoInBackground(Object[]), its Java wrapper registers this delegate as the native
            /// body, created once and cached in the static field.
            /// </summary>
            static Delegate GetDoInBackground_arrayLjava_lang_Object_Handler()
            {
                if (cb_doInBackground_arrayLjava_lang_Object_ == null)
                    cb_doInBackground_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_DoInBackground_arrayLjava_lang_Object_);
                return cb_doInBackground_arrayLjava_lang_Object_;
            }

            /// <summary>
            /// Native entry point Java calls on a managed subclass: turns the raw handles back into
            /// managed objects, runs the virtual override and turns the result back into a JNI
            /// handle.
            /// </summary>
            static IntPtr n_DoInBackground_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                // Finds or makes the managed peer for the Java this without owning its reference,
                // since JNI frees the local reference when this native method returns; the !
                // relies on Java never calling with a null this.
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.ApplyCropToPagesTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Copies the Java array into a new managed array; a null JNI array gives null
                // here.
                global::Java.Lang.Object[]? p0 = (global::Java.Lang.Object[]?)global::Android.Runtime.JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Object));
                var __ret = __this.DoInBackground(p0);
                // Writes back any elements the override replaced, so the Java caller sees changes
                // made to its argument array; skipped when the array was null.
                if (p0 != null)
                    global::Android.Runtime.JNIEnv.CopyArray(p0, native_p0);
                // Hands Java a new local reference to the result for it to own; a null result
                // becomes a null reference.
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__ret);
            }

            /// <summary>
            /// Bound form of the Object[] to Object signature, overriding the same method of
            /// CustomAsyncTask; the Void[] to Boolean form below is bound separately, and the two
            /// reach Java doInBackground under different JNI signatures.
            /// </summary>
            [Register("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
            protected override unsafe global::Java.Lang.Object? DoInBackground(params global::Java.Lang.Object?[]? p0)
            {
                // Builds a Java array holding the handles of p0's elements; the finally block
                // tests p0 before copying back and freeing, matching when an array was built.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                    // Calls the Java method through the peer table: virtually when this is exactly
                    // the bound type, non-virtually on this class's method when it is a managed
                    // subclass, so an override that calls base reaches the Java body instead of
                    // looping back into itself.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
                    // Wraps the returned object and takes over its local reference; a null Java
                    // result gives null.
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Runs even when the Java call throws: copies elements Java stored in the
                    // array back into p0, then frees the local array reference so repeated calls
                    // do not fill the local reference table.
                    if (p0 != null)
                    {
                        global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                    }

                    // Keeps p0 and its elements' wrappers reachable until the Java array is gone.
                    global::System.GC.KeepAlive(p0);
                }
            }

            /// <summary>
            /// Connector for the Void[] form; same once-only caching as the Object[] connector but
            /// a separate field, since each JNI signature registers its own native method.
            /// </summary>
            static Delegate GetDoInBackground_arrayLjava_lang_Void_Handler()
            {
                if (cb_doInBackground_arrayLjava_lang_Void_ == null)
                    cb_doInBackground_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_DoInBackground_arrayLjava_lang_Void_);
                return cb_doInBackground_arrayLjava_lang_Void_;
            }

            /// <summary>
            /// Native entry for doInBackground(Void[]) on a managed subclass; same path as the
            /// Object[] entry, but the array is read as Void elements and the Boolean result goes
            /// back as a local reference.
            /// </summary>
            static IntPtr n_DoInBackground_arrayLjava_lang_Void_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.ApplyCropToPagesTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Void[]? p0 = (global::Java.Lang.Void[]?)global::Android.Runtime.JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Void));
                var __ret = __this.DoInBackground(p0);
                if (p0 != null)
                    global::Android.Runtime.JNIEnv.CopyArray(p0, native_p0);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__ret);
            }

            /// <summary>
            /// Typed form matching the Java doInBackground that takes Void[] and returns Boolean.
            /// </summary>
            [Register("doInBackground", "([Ljava/lang/Void;)Ljava/lang/Boolean;", "GetDoInBackground_arrayLjava_lang_Void_Handler")]
            protected virtual unsafe global::Java.Lang.Boolean? DoInBackground(params global::Java.Lang.Void?[]? p0)
            {
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                    // The Void[] to Boolean signature string makes the lookup find the typed Java
                    // method, not the Object[] one.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("doInBackground.([Ljava/lang/Void;)Ljava/lang/Boolean;", this, __args);
                    // The result is read as a Java Boolean object, so a null return from Java
                    // gives null rather than false.
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    if (p0 != null)
                    {
                        global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                    }

                    global::System.GC.KeepAlive(p0);
                }
            }

            /// <summary>
            /// Connector for onCancelled(Boolean); an Action delegate, since the Java method
            /// returns void.
            /// </summary>
            static Delegate GetOnCancelled_Ljava_lang_Boolean_Handler()
            {
                if (cb_onCancelled_Ljava_lang_Boolean_ == null)
                    cb_onCancelled_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnCancelled_Ljava_lang_Boolean_);
                return cb_onCancelled_Ljava_lang_Boolean_;
            }

            /// <summary>
            /// Native entry forwarding a Java onCancelled call to the managed override.
            /// </summary>
            static void n_OnCancelled_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.ApplyCropToPagesTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Wraps the Boolean without owning it; a null JNI argument gives null, which is
                // passed on unchanged.
                var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnCancelled(p0);
            }

            /// <summary>
            /// Calls Java onCancelled with the given Boolean; a null p0 reaches Java as null.
            /// </summary>
            [Register("onCancelled", "(Ljava/lang/Boolean;)V", "GetOnCancelled_Ljava_lang_Boolean_Handler")]
            protected virtual unsafe void OnCancelled(global::Java.Lang.Boolean? p0)
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onCancelled.(Ljava/lang/Boolean;)V", this, __args);
                // Keeps p0's wrapper, and so its handle, valid until the void call has returned.
                global::System.GC.KeepAlive(p0);
            }

            /// <summary>
            /// Connector for onPostExecute(Boolean), building its delegate only on first request.
            /// </summary>
            static Delegate GetOnPostExecute_Ljava_lang_Boolean_Handler()
            {
                if (cb_onPostExecute_Ljava_lang_Boolean_ == null)
                    cb_onPostExecute_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnPostExecute_Ljava_lang_Boolean_);
                return cb_onPostExecute_Ljava_lang_Boolean_;
            }

            /// <summary>
            /// Native entry that hands a Java onPostExecute call to the managed override, with the
            /// Boolean wrapped but not owned.
            /// </summary>
            static void n_OnPostExecute_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.ApplyCropToPagesTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnPostExecute(p0);
            }

            /// <summary>
            /// Passes a Boolean result to Java onPostExecute; like the other peer-table calls it
            /// goes non-virtual when this is a managed subclass.
            /// </summary>
            [Register("onPostExecute", "(Ljava/lang/Boolean;)V", "GetOnPostExecute_Ljava_lang_Boolean_Handler")]
            protected virtual unsafe void OnPostExecute(global::Java.Lang.Boolean? p0)
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPostExecute.(Ljava/lang/Boolean;)V", this, __args);
                global::System.GC.KeepAlive(p0);
            }

            /// <summary>
            /// Connector for onProgressUpdate(Integer[]), cached in its own static field.
            /// </summary>
            static Delegate GetOnProgressUpdate_arrayLjava_lang_Integer_Handler()
            {
                if (cb_onProgressUpdate_arrayLjava_lang_Integer_ == null)
                    cb_onProgressUpdate_arrayLjava_lang_Integer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnProgressUpdate_arrayLjava_lang_Integer_);
                return cb_onProgressUpdate_arrayLjava_lang_Integer_;
            }

            /// <summary>
            /// Native entry for progress updates on a managed subclass.
            /// </summary>
            static void n_OnProgressUpdate_arrayLjava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.ApplyCropToPagesTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Integer values arrive as a JNI array and are copied into a managed Integer
                // array, null when the JNI array is null.
                global::Java.Lang.Integer[]? p0 = (global::Java.Lang.Integer[]?)global::Android.Runtime.JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Integer));
                __this.OnProgressUpdate(p0);
                // After the override returns, its changes to the array are copied back to the Java
                // array before control goes back to Java.
                if (p0 != null)
                    global::Android.Runtime.JNIEnv.CopyArray(p0, native_p0);
            }

            /// <summary>
            /// Sends progress values to Java onProgressUpdate; params lets callers pass them as
            /// separate Integer arguments.
            /// </summary>
            [Register("onProgressUpdate", "([Ljava/lang/Integer;)V", "GetOnProgressUpdate_arrayLjava_lang_Integer_Handler")]
            protected virtual unsafe void OnProgressUpdate(params global::Java.Lang.Integer?[]? p0)
            {
                // Java array built from p0's elements, freed in the finally block when p0 is
                // non-null.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("onProgressUpdate.([Ljava/lang/Integer;)V", this, __args);
                }
                finally
                {
                    // Copies Java's changes back into p0 and frees the local array reference, even
                    // when the Java call threw.
                    if (p0 != null)
                    {
                        global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                        global::System.GC.KeepAlive(p0);
                    }
                }
            }

            /// <summary>
            /// Peer table for the nested Java class: holds its JNI class reference and caches the
            /// method and constructor IDs looked up by the name.signature strings above; static
            /// readonly, so one table serves every instance.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/controls/UserCropDialogFragment$ApplyCropToPagesTask", typeof(ApplyCropToPagesTask));
        }
        /// <summary>
        /// Managed face of a second Java task nested in the fragment and derived from
        /// CustomAsyncTask; it produces a Bitmap and also exposes isDone, getPageNumber and
        /// cancelRasterizing.
        /// </summary>
        [global::Android.Runtime.Register("com/pdftron/pdf/controls/UserCropDialogFragment$DrawImageTask", DoNotGenerateAcw = true)]
        public class DrawImageTask : global::pdftron.PDF.Tools.Utils.CustomAsyncTask
        {
            /// <summary>
            /// Seven cached callback delegates, one per overridable Java method, each filled on
            /// first use by its connector.
            /// </summary>
            static Delegate? cb_isDone;
            static Delegate? cb_getPageNumber;
            static Delegate? cb_cancelRasterizing;
            static Delegate? cb_doInBackground_arrayLjava_lang_Object_;
            static Delegate? cb_doInBackground_arrayLjava_lang_Void_;
            static Delegate? cb_onCancelled_Landroid_graphics_Bitmap_;
            static Delegate? cb_onPostExecute_Landroid_graphics_Bitmap_;
            /// <summary>
            /// Handle of this nested Java class from the peer table, hiding the base class_ref.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Routes JNI lookups made through this instance to this class's own peer table.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Java class that marks the bound boundary for this type.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Managed type compared with the instance's actual type to spot managed subclasses.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps an existing Java DrawImageTask; creates nothing on the Java side.
            /// </summary>
            protected DrawImageTask(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment.DrawImageTask']/constructor[@name='UserCropDialogFragment.DrawImageTask' and count(parameter)=4 and parameter[1][@type='com.pdftron.pdf.controls.UserCropDialogFragment'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='int'] and parameter[4][@type='com.pdftron.pdf.Point']]"
            [global::Android.Runtime.RegisterAttribute(".ctor", "(Lcom/pdftron/pdf/controls/UserCropDialogFragment;Landroid/content/Context;ILcom/pdftron/pdf/Point;)V", "")]
            public unsafe DrawImageTask(global::pdftron.PDF.Controls.UserCropDialogFragment __self, global::Android.Content.Context? p1, int p2, global::ixratra.PDF.Point? p3) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Constructor signature with the outer fragment first, its name read at run time
                // from the enclosing type, then Context, a JNI int (I) and Point.
                string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName(GetType().DeclaringType) + ";Landroid/content/Context;ILcom/pdftron/pdf/Point;)V";
                // Skips construction when the Java object already exists.
                if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                    return;

                // Four JNI slots filled in signature order.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
                __args[0] = new global::Java.Interop.JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // The int goes to Java by value, so unlike the reference arguments it needs no
                // null test and no KeepAlive.
                __args[2] = new global::Java.Interop.JniArgumentValue (p2);
                __args[3] = new global::Java.Interop.JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
                // Builds the Java object for the actual runtime type; SetHandle and then
                // FinishCreateInstance bind it to this peer and finish the Java constructor, in
                // that order.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((global::System.Object) this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
                // Keeps the three reference arguments alive past the JNI calls; p2 is a plain int
                // and is left out.
                global::System.GC.KeepAlive(__self);
                global::System.GC.KeepAlive(p1);
                global::System.GC.KeepAlive(p3);
            }

            /// <summary>
            /// Connector for isDone; Java wrappers of managed subclasses that override IsDone
            /// register this delegate.
            /// </summary>
            static Delegate GetIsDoneHandler()
            {
                if (cb_isDone == null)
                    cb_isDone = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsDone);
                return cb_isDone;
            }

            /// <summary>
            /// Native entry returning the override's IsDone value straight back as a JNI boolean,
            /// with no object conversion.
            /// </summary>
            static bool n_IsDone(IntPtr jnienv, IntPtr native__this)
            {
                return global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.DrawImageTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsDone;
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment.DrawImageTask']/method[@name='isDone' and count(parameter)=0]"
            public virtual unsafe bool IsDone
            {
                // Register sits on the getter because the Java isDone method is bound as this
                // read-only property.
                [Register("isDone", "()Z", "GetIsDoneHandler")]
                get
                {
                    const string __id = "isDone.()Z";
                    // Calls Java isDone with no arguments, so null is passed for the argument
                    // array.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
            }

            /// <summary>
            /// Connector for getPageNumber, bound as the PageNumber property.
            /// </summary>
            static Delegate GetGetPageNumberHandler()
            {
                if (cb_getPageNumber == null)
                    cb_getPageNumber = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetPageNumber);
                return cb_getPageNumber;
            }

            /// <summary>
            /// Native entry returning the override's PageNumber as a JNI int, unchanged.
            /// </summary>
            static int n_GetPageNumber(IntPtr jnienv, IntPtr native__this)
            {
                return global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.DrawImageTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PageNumber;
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment.DrawImageTask']/method[@name='getPageNumber' and count(parameter)=0]"
            public virtual unsafe int PageNumber
            {
                // Register on the getter maps Java getPageNumber to this property.
                [Register("getPageNumber", "()I", "GetGetPageNumberHandler")]
                get
                {
                    const string __id = "getPageNumber.()I";
                    // The int result from Java is returned as is, with no range check.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
            }

            /// <summary>
            /// Connector for cancelRasterizing overrides in managed subclasses.
            /// </summary>
            static Delegate GetCancelRasterizingHandler()
            {
                if (cb_cancelRasterizing == null)
                    cb_cancelRasterizing = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_CancelRasterizing);
                return cb_cancelRasterizing;
            }

            /// <summary>
            /// Native entry returning the override's boolean straight back to Java.
            /// </summary>
            static bool n_CancelRasterizing(IntPtr jnienv, IntPtr native__this)
            {
                return global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.DrawImageTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CancelRasterizing();
            }

            /// <summary>
            /// Bound as a method rather than a property, since the Java name has no get or is
            /// prefix.
            /// </summary>
            [Register("cancelRasterizing", "()Z", "GetCancelRasterizingHandler")]
            public virtual unsafe bool CancelRasterizing()
            {
                const string __id = "cancelRasterizing.()Z";
                // Returns Java's boolean result unchanged.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                return __rm;
            }

            /// <summary>
            /// Connector for the Object[] form of doInBackground, cached in its own field.
            /// </summary>
            static Delegate GetDoInBackground_arrayLjava_lang_Object_Handler()
            {
                if (cb_doInBackground_arrayLjava_lang_Object_ == null)
                    cb_doInBackground_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_DoInBackground_arrayLjava_lang_Object_);
                return cb_doInBackground_arrayLjava_lang_Object_;
            }

            /// <summary>
            /// Java-to-managed path for doInBackground(Object[]) on a managed subclass.
            /// </summary>
            static IntPtr n_DoInBackground_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.DrawImageTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Object[]? p0 = (global::Java.Lang.Object[]?)global::Android.Runtime.JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Object));
                // Runs the managed override, then copies array changes back before returning the
                // result as a new local reference.
                var __ret = __this.DoInBackground(p0);
                if (p0 != null)
                    global::Android.Runtime.JNIEnv.CopyArray(p0, native_p0);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__ret);
            }

            /// <summary>
            /// Overrides CustomAsyncTask's Object[] form; the Bitmap-returning Void[] form is bound
            /// below.
            /// </summary>
            [Register("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
            protected override unsafe global::Java.Lang.Object? DoInBackground(params global::Java.Lang.Object?[]? p0)
            {
                // Java copy of the argument array, freed in the finally block.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                    // Virtual or non-virtual call chosen by runtime type, as for the other
                    // peer-table instance calls.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Copies back and frees the Java array whether or not the call threw.
                    if (p0 != null)
                    {
                        global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                    }

                    global::System.GC.KeepAlive(p0);
                }
            }

            /// <summary>
            /// Connector for the Void[] form returning a Bitmap.
            /// </summary>
            static Delegate GetDoInBackground_arrayLjava_lang_Void_Handler()
            {
                if (cb_doInBackground_arrayLjava_lang_Void_ == null)
                    cb_doInBackground_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_DoInBackground_arrayLjava_lang_Void_);
                return cb_doInBackground_arrayLjava_lang_Void_;
            }

            /// <summary>
            /// Native entry for the typed form; the returned Bitmap goes back to Java as a new
            /// local reference, or null.
            /// </summary>
            static IntPtr n_DoInBackground_arrayLjava_lang_Void_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.DrawImageTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Void[]? p0 = (global::Java.Lang.Void[]?)global::Android.Runtime.JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Void));
                var __ret = __this.DoInBackground(p0);
                if (p0 != null)
                    global::Android.Runtime.JNIEnv.CopyArray(p0, native_p0);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__ret);
            }

            /// <summary>
            /// Typed form for the Java doInBackground that takes Void[] and returns a Bitmap.
            /// </summary>
            [Register("doInBackground", "([Ljava/lang/Void;)Landroid/graphics/Bitmap;", "GetDoInBackground_arrayLjava_lang_Void_Handler")]
            protected virtual unsafe global::Android.Graphics.Bitmap? DoInBackground(params global::Java.Lang.Void?[]? p0)
            {
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("doInBackground.([Ljava/lang/Void;)Landroid/graphics/Bitmap;", this, __args);
                    // Wraps the returned Bitmap, taking over its local reference; null when Java
                    // returns null.
                    return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Same cleanup as the Object[] form: copy back and free only when p0 is
                    // non-null.
                    if (p0 != null)
                    {
                        global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                    }

                    global::System.GC.KeepAlive(p0);
                }
            }

            /// <summary>
            /// Connector for onCancelled(Bitmap), created on first request.
            /// </summary>
            static Delegate GetOnCancelled_Landroid_graphics_Bitmap_Handler()
            {
                if (cb_onCancelled_Landroid_graphics_Bitmap_ == null)
                    cb_onCancelled_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnCancelled_Landroid_graphics_Bitmap_);
                return cb_onCancelled_Landroid_graphics_Bitmap_;
            }

            /// <summary>
            /// Native entry for onCancelled(Bitmap) on a managed subclass.
            /// </summary>
            static void n_OnCancelled_Landroid_graphics_Bitmap_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.DrawImageTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The Bitmap is wrapped without owning the caller's reference; null stays null.
                var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnCancelled(p0);
            }

            /// <summary>
            /// Calls Java onCancelled with a Bitmap, or a Java null when p0 is null.
            /// </summary>
            [Register("onCancelled", "(Landroid/graphics/Bitmap;)V", "GetOnCancelled_Landroid_graphics_Bitmap_Handler")]
            protected virtual unsafe void OnCancelled(global::Android.Graphics.Bitmap? p0)
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onCancelled.(Landroid/graphics/Bitmap;)V", this, __args);
                global::System.GC.KeepAlive(p0);
            }

            /// <summary>
            /// Connector for onPostExecute(Bitmap).
            /// </summary>
            static Delegate GetOnPostExecute_Landroid_graphics_Bitmap_Handler()
            {
                if (cb_onPostExecute_Landroid_graphics_Bitmap_ == null)
                    cb_onPostExecute_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnPostExecute_Landroid_graphics_Bitmap_);
                return cb_onPostExecute_Landroid_graphics_Bitmap_;
            }

            /// <summary>
            /// Native entry forwarding the Bitmap result to the managed override.
            /// </summary>
            static void n_OnPostExecute_Landroid_graphics_Bitmap_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.DrawImageTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnPostExecute(p0);
            }

            /// <summary>
            /// Passes a Bitmap to Java onPostExecute, non-virtually for managed subclasses.
            /// </summary>
            [Register("onPostExecute", "(Landroid/graphics/Bitmap;)V", "GetOnPostExecute_Landroid_graphics_Bitmap_Handler")]
            protected virtual unsafe void OnPostExecute(global::Android.Graphics.Bitmap? p0)
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // The JNI signature string picks the Bitmap overload among the Java onPostExecute
                // methods.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPostExecute.(Landroid/graphics/Bitmap;)V", this, __args);
                global::System.GC.KeepAlive(p0);
            }

            /// <summary>
            /// Peer table for this nested Java class, shared by all instances.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/controls/UserCropDialogFragment$DrawImageTask", typeof(DrawImageTask));
        }
        /// <summary>
        /// Managed face of a Java enum nested in the fragment; sealed, with only an internal
        /// activation constructor, so instances come from the three static properties or from Java.
        /// ApplyCropToPagesTask takes one as its last constructor argument.
        /// </summary>
        [global::Android.Runtime.Register("com/pdftron/pdf/controls/UserCropDialogFragment$MultiApplyMode", DoNotGenerateAcw = true)]
        public sealed class MultiApplyMode : global::Java.Lang.Enum
        {

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment.MultiApplyMode']/field[@name='All']"
            [Register("All")]
            public static global::pdftron.PDF.Controls.UserCropDialogFragment.MultiApplyMode? All
            {
                // Each read fetches the Java static field anew through JNI; nothing is cached in
                // managed code.
                get
                {
                    const string __id = "All.Lcom/pdftron/pdf/controls/UserCropDialogFragment$MultiApplyMode;";
                    // Wraps the field's value and takes over the local reference returned by
                    // GetObjectValue.
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropDialogFragment.MultiApplyMode>(_members.StaticFields.GetObjectValue(__id).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment.MultiApplyMode']/field[@name='Even']"
            [Register("Even")]
            public static global::pdftron.PDF.Controls.UserCropDialogFragment.MultiApplyMode? Even
            {
                get
                {
                    // Same read-and-wrap pattern for the Even field.
                    const string __id = "Even.Lcom/pdftron/pdf/controls/UserCropDialogFragment$MultiApplyMode;";
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropDialogFragment.MultiApplyMode>(_members.StaticFields.GetObjectValue(__id).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment.MultiApplyMode']/field[@name='Odd']"
            [Register("Odd")]
            public static global::pdftron.PDF.Controls.UserCropDialogFragment.MultiApplyMode? Odd
            {
                get
                {
                    // Same read-and-wrap pattern for the Odd field.
                    const string __id = "Odd.Lcom/pdftron/pdf/controls/UserCropDialogFragment$MultiApplyMode;";
                    return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropDialogFragment.MultiApplyMode>(_members.StaticFields.GetObjectValue(__id).Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// JNI class handle of the enum from the peer table.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Routes lookups for enum instances to this peer table.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Threshold class for the enum.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Threshold type for the enum.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps an existing enum constant; internal, so only this assembly makes such
            /// wrappers.
            /// </summary>
            internal MultiApplyMode(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Peer table for the enum class; its StaticFields member resolves the three field IDs
            /// read above.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/controls/UserCropDialogFragment$MultiApplyMode", typeof(MultiApplyMode));
        }
        /// <summary>
        /// Wrapper for a Java data class nested in the fragment; it binds no fields or methods and
        /// has only the activation constructor, so managed code can hold and pass such objects but
        /// not create or inspect them.
        /// </summary>
        [global::Android.Runtime.Register("com/pdftron/pdf/controls/UserCropDialogFragment$PageCropProperties", DoNotGenerateAcw = true)]
        public class PageCropProperties : global::Java.Lang.Object
        {

            /// <summary>
            /// JNI class handle from the peer table.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Routes lookups on instances to this class's peer table.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Threshold class for this type.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Threshold type for this type.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Protected activation constructor wrapping a Java instance received from Java.
            /// </summary>
            protected PageCropProperties(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Peer table for this class, used here only for class lookup since nothing else is
            /// bound.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/controls/UserCropDialogFragment$PageCropProperties", typeof(PageCropProperties));
        }
        /// <summary>
        /// Third nested Java task on CustomAsyncTask, built from the fragment, a Context and a
        /// PDFDoc, with a Boolean result and Integer progress like ApplyCropToPagesTask.
        /// </summary>
        [global::Android.Runtime.Register("com/pdftron/pdf/controls/UserCropDialogFragment$SetCropBoxTask", DoNotGenerateAcw = true)]
        public class SetCropBoxTask : global::pdftron.PDF.Tools.Utils.CustomAsyncTask
        {
            /// <summary>
            /// Cached callback delegates for the five overridable Java methods.
            /// </summary>
            static Delegate? cb_doInBackground_arrayLjava_lang_Object_;
            static Delegate? cb_doInBackground_arrayLjava_lang_Void_;
            static Delegate? cb_onCancelled_Ljava_lang_Boolean_;
            static Delegate? cb_onPostExecute_Ljava_lang_Boolean_;
            static Delegate? cb_onProgressUpdate_arrayLjava_lang_Integer_;
            /// <summary>
            /// JNI class handle of this nested class, hiding the base class_ref.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Points instance lookups at this class's own peer table.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Threshold class for this task type.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Threshold type for this task type.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Activation constructor for an existing Java SetCropBoxTask.
            /// </summary>
            protected SetCropBoxTask(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment.SetCropBoxTask']/constructor[@name='UserCropDialogFragment.SetCropBoxTask' and count(parameter)=3 and parameter[1][@type='com.pdftron.pdf.controls.UserCropDialogFragment'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='com.pdftron.pdf.PDFDoc']]"
            [global::Android.Runtime.RegisterAttribute(".ctor", "(Lcom/pdftron/pdf/controls/UserCropDialogFragment;Landroid/content/Context;Lcom/pdftron/pdf/PDFDoc;)V", "")]
            public unsafe SetCropBoxTask(global::pdftron.PDF.Controls.UserCropDialogFragment __self, global::Android.Content.Context? p1, global::ixratra.PDF.PDFDoc? p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Constructor signature: outer fragment, its name read at run time from the
                // enclosing type, then Context and PDFDoc.
                string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName(GetType().DeclaringType) + ";Landroid/content/Context;Lcom/pdftron/pdf/PDFDoc;)V";
                // Skips when the Java object already exists.
                if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                    return;

                // Three JNI slots in signature order.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // A null PDFDoc goes to Java as a null reference.
                __args[2] = new global::Java.Interop.JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
                // Creation is split in two so the new handle is bound to this peer before the Java
                // constructor finishes.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((global::System.Object) this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
                // Keeps the three argument wrappers alive until construction is done.
                global::System.GC.KeepAlive(__self);
                global::System.GC.KeepAlive(p1);
                global::System.GC.KeepAlive(p2);
            }


            /// <summary>
            /// Connector for the Object[] form of doInBackground.
            /// </summary>
            static Delegate GetDoInBackground_arrayLjava_lang_Object_Handler()
            {
                if (cb_doInBackground_arrayLjava_lang_Object_ == null)
                    cb_doInBackground_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_DoInBackground_arrayLjava_lang_Object_);
                return cb_doInBackground_arrayLjava_lang_Object_;
            }

            /// <summary>
            /// Native entry: wraps this and the array, runs the override, copies array changes back
            /// and returns the result as a local reference.
            /// </summary>
            static IntPtr n_DoInBackground_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.SetCropBoxTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Object[]? p0 = (global::Java.Lang.Object[]?)global::Android.Runtime.JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Object));
                var __ret = __this.DoInBackground(p0);
                if (p0 != null)
                    global::Android.Runtime.JNIEnv.CopyArray(p0, native_p0);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__ret);
            }

            /// <summary>
            /// Overrides CustomAsyncTask's Object[] form.
            /// </summary>
            [Register("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
            protected override unsafe global::Java.Lang.Object? DoInBackground(params global::Java.Lang.Object?[]? p0)
            {
                // Java copy of p0, freed in the finally block when p0 is non-null.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                    // Non-virtual for managed subclasses, so base calls reach the Java body.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Copy-back and free run even if the Java call threw.
                    if (p0 != null)
                    {
                        global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                    }

                    global::System.GC.KeepAlive(p0);
                }
            }

            /// <summary>
            /// Connector for the typed Void[] form returning Boolean.
            /// </summary>
            static Delegate GetDoInBackground_arrayLjava_lang_Void_Handler()
            {
                if (cb_doInBackground_arrayLjava_lang_Void_ == null)
                    cb_doInBackground_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_DoInBackground_arrayLjava_lang_Void_);
                return cb_doInBackground_arrayLjava_lang_Void_;
            }

            /// <summary>
            /// Native entry for the typed form on a managed subclass.
            /// </summary>
            static IntPtr n_DoInBackground_arrayLjava_lang_Void_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.SetCropBoxTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Void[]? p0 = (global::Java.Lang.Void[]?)global::Android.Runtime.JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Void));
                var __ret = __this.DoInBackground(p0);
                if (p0 != null)
                    global::Android.Runtime.JNIEnv.CopyArray(p0, native_p0);
                return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__ret);
            }

            /// <summary>
            /// Typed form for doInBackground(Void[]) returning Boolean.
            /// </summary>
            [Register("doInBackground", "([Ljava/lang/Void;)Ljava/lang/Boolean;", "GetDoInBackground_arrayLjava_lang_Void_Handler")]
            protected virtual unsafe global::Java.Lang.Boolean? DoInBackground(params global::Java.Lang.Void?[]? p0)
            {
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("doInBackground.([Ljava/lang/Void;)Ljava/lang/Boolean;", this, __args);
                    // A null Java result gives null, not false.
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Same cleanup as the other array calls.
                    if (p0 != null)
                    {
                        global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                    }

                    global::System.GC.KeepAlive(p0);
                }
            }

            /// <summary>
            /// Connector for onCancelled(Boolean).
            /// </summary>
            static Delegate GetOnCancelled_Ljava_lang_Boolean_Handler()
            {
                if (cb_onCancelled_Ljava_lang_Boolean_ == null)
                    cb_onCancelled_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnCancelled_Ljava_lang_Boolean_);
                return cb_onCancelled_Ljava_lang_Boolean_;
            }

            /// <summary>
            /// Native entry; the Boolean is wrapped without ownership and may be null.
            /// </summary>
            static void n_OnCancelled_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.SetCropBoxTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnCancelled(p0);
            }

            /// <summary>
            /// Calls Java onCancelled with p0, or null.
            /// </summary>
            [Register("onCancelled", "(Ljava/lang/Boolean;)V", "GetOnCancelled_Ljava_lang_Boolean_Handler")]
            protected virtual unsafe void OnCancelled(global::Java.Lang.Boolean? p0)
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onCancelled.(Ljava/lang/Boolean;)V", this, __args);
                global::System.GC.KeepAlive(p0);
            }

            /// <summary>
            /// Connector for onPostExecute(Boolean).
            /// </summary>
            static Delegate GetOnPostExecute_Ljava_lang_Boolean_Handler()
            {
                if (cb_onPostExecute_Ljava_lang_Boolean_ == null)
                    cb_onPostExecute_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnPostExecute_Ljava_lang_Boolean_);
                return cb_onPostExecute_Ljava_lang_Boolean_;
            }

            /// <summary>
            /// Native entry passing the Boolean result to the managed override.
            /// </summary>
            static void n_OnPostExecute_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.SetCropBoxTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnPostExecute(p0);
            }

            /// <summary>
            /// Calls Java onPostExecute with p0, or null.
            /// </summary>
            [Register("onPostExecute", "(Ljava/lang/Boolean;)V", "GetOnPostExecute_Ljava_lang_Boolean_Handler")]
            protected virtual unsafe void OnPostExecute(global::Java.Lang.Boolean? p0)
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPostExecute.(Ljava/lang/Boolean;)V", this, __args);
                global::System.GC.KeepAlive(p0);
            }

            /// <summary>
            /// Connector for onProgressUpdate(Integer[]).
            /// </summary>
            static Delegate GetOnProgressUpdate_arrayLjava_lang_Integer_Handler()
            {
                if (cb_onProgressUpdate_arrayLjava_lang_Integer_ == null)
                    cb_onProgressUpdate_arrayLjava_lang_Integer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnProgressUpdate_arrayLjava_lang_Integer_);
                return cb_onProgressUpdate_arrayLjava_lang_Integer_;
            }

            /// <summary>
            /// Native entry; progress values are copied to a managed array, passed to the override
            /// and copied back.
            /// </summary>
            static void n_OnProgressUpdate_arrayLjava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment.SetCropBoxTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Integer[]? p0 = (global::Java.Lang.Integer[]?)global::Android.Runtime.JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Integer));
                __this.OnProgressUpdate(p0);
                if (p0 != null)
                    global::Android.Runtime.JNIEnv.CopyArray(p0, native_p0);
            }

            /// <summary>
            /// Sends progress values to Java; params accepts them as separate arguments.
            /// </summary>
            [Register("onProgressUpdate", "([Ljava/lang/Integer;)V", "GetOnProgressUpdate_arrayLjava_lang_Integer_Handler")]
            protected virtual unsafe void OnProgressUpdate(params global::Java.Lang.Integer?[]? p0)
            {
                // Java array built from p0, freed afterwards when p0 is non-null.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("onProgressUpdate.([Ljava/lang/Integer;)V", this, __args);
                }
                finally
                {
                    // Copies Java's changes into p0 and frees the local array reference.
                    if (p0 != null)
                    {
                        global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                        global::System.GC.KeepAlive(p0);
                    }
                }
            }

            /// <summary>
            /// Peer table for this nested Java class, shared by every instance.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/controls/UserCropDialogFragment$SetCropBoxTask", typeof(SetCropBoxTask));
        }
        /// <summary>
        /// Event data for UserCropDialogDismiss, carrying the one int that Java passes to
        /// onUserCropDialogDismiss, unchanged.
        /// </summary>
        public class UserCropDialogDismissEventArgs : global::System.EventArgs
        {

            /// <summary>
            /// Stores the value as given, with no range check.
            /// </summary>
            public UserCropDialogDismissEventArgs(int p0)
            {
                this.p0 = p0;
            }
            int p0;

            /// <summary>
            /// Read-only access to the stored int.
            /// </summary>
            public int P0
            {
                get
                {
                    return p0;
                }
            }
        }


        /// <summary>
        /// Java-visible listener object behind the event: its Register name gives it a Java class
        /// of its own that implements the Java listener interface, so Java can call
        /// OnUserCropDialogDismiss on it.
        /// </summary>
        [global::Android.Runtime.Register("mono/com/pdftron/pdf/controls/UserCropDialogFragment_OnUserCropDialogDismissListenerImplementor")]
        internal sealed class IOnUserCropDialogDismissListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Controls.UserCropDialogFragment.IOnUserCropDialogDismissListener
        {
            /// <summary>
            /// Object reported as the event sender; the fragment passes itself when creating this
            /// listener.
            /// </summary>
            object sender;

            /// <summary>
            /// Multicast delegate of all managed handlers; EventHelper adds and removes handlers on
            /// it, and null means none remain.
            /// </summary>
            public EventHandler<UserCropDialogFragment.UserCropDialogDismissEventArgs>? Handler;

            /// <summary>
            /// Starts the Java object through the no-argument constructor of the listener class and
            /// takes over the returned local reference.
            /// </summary>
            public IOnUserCropDialogDismissListenerImplementor(object sender) : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/pdftron/pdf/controls/UserCropDialogFragment_OnUserCropDialogDismissListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                // Finishes the Java constructor against the handle this peer now owns.
                global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Called from Java on dismiss; raises the handlers with the stored sender and a new
            /// event-args object holding p0.
            /// </summary>
            public void OnUserCropDialogDismiss (int p0)
            {
                // Copies Handler to a local first, so a handler removed on another thread between
                // the test and the call cannot make the call hit null.
                EventHandler<UserCropDialogFragment.UserCropDialogDismissEventArgs>? __h = Handler;
                if (__h != null)
                    __h (sender, new UserCropDialogFragment.UserCropDialogDismissEventArgs (p0));
            }

            /// <summary>
            /// Test used by RemoveEventHandler: true once the last handler is gone, which triggers
            /// clearing the Java listener.
            /// </summary>
            internal static bool __IsEmpty (IOnUserCropDialogDismissListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Wraps a Java object that implements the listener interface but has no managed class, so
        /// managed code can call it through IOnUserCropDialogDismissListener; the interface's
        /// Register attribute names this type for that role.
        /// </summary>
        [global::Android.Runtime.Register("com/pdftron/pdf/controls/UserCropDialogFragment$OnUserCropDialogDismissListener", DoNotGenerateAcw = true)]
        internal class IOnUserCropDialogDismissListenerInvoker : global::Java.Lang.Object, IOnUserCropDialogDismissListener
        {
            /// <summary>
            /// Global reference to the wrapped object's actual Java class, used as the threshold
            /// class and for method lookup; released in Dispose.
            /// </summary>
            IntPtr class_ref;
            /// <summary>
            /// Cached native-callback delegate for managed implementations of the listener.
            /// </summary>
            static Delegate? cb_onUserCropDialogDismiss_I;
            /// <summary>
            /// Method ID of onUserCropDialogDismiss on the wrapped object's class; zero until the
            /// first call looks it up.
            /// </summary>
            IntPtr id_onUserCropDialogDismiss_I;


            /// <summary>
            /// Handle of the listener interface class, used by Validate for the instance-of test.
            /// </summary>
            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Peer table for the interface.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// Returns the object's own concrete class rather than the interface, since JNI method
            /// IDs are looked up on that class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            /// <summary>
            /// Threshold type from the interface's peer table.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Finds or makes the managed wrapper for a Java listener handle; a Java object with no
            /// managed peer is wrapped by this invoker.
            /// </summary>
            public static IOnUserCropDialogDismissListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnUserCropDialogDismissListener> (handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor sees the handle: throws InvalidCastException naming
            /// the object's Java class when it does not implement the listener interface, otherwise
            /// passes the handle through.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.UserCropDialogFragment.OnUserCropDialogDismissListener"));
                return handle;
            }

            /// <summary>
            /// Frees the class global reference once and zeros the field, so a second Dispose
            /// leaves it alone; then lets the base class release the object's own reference.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// After Validate, reads the object's class, keeps a global reference to it and deletes
            /// the temporary local one, so class_ref stays valid beyond this JNI frame.
            /// </summary>
            public IOnUserCropDialogDismissListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Connector for managed classes implementing the listener: their Java wrappers
            /// register this cached delegate as the native onUserCropDialogDismiss.
            /// </summary>
            static Delegate GetOnUserCropDialogDismiss_IHandler ()
            {
                if (cb_onUserCropDialogDismiss_I == null)
                    cb_onUserCropDialogDismiss_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnUserCropDialogDismiss_I);
                return cb_onUserCropDialogDismiss_I;
            }

            /// <summary>
            /// Native entry when Java calls a managed implementation; resolves the Java this to the
            /// interface and dispatches to the managed method with p0.
            /// </summary>
            static void n_OnUserCropDialogDismiss_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::pdftron.PDF.Controls.UserCropDialogFragment.IOnUserCropDialogDismissListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropDialogFragment.IOnUserCropDialogDismissListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnUserCropDialogDismiss (p0);
            }

            /// <summary>
            /// Calls the wrapped Java listener; the method ID is looked up on first use from the
            /// object's class and cached for this invoker, and the call is a plain virtual JNI call
            /// with one int argument.
            /// </summary>
            public unsafe void OnUserCropDialogDismiss (int p0)
            {
                if (id_onUserCropDialogDismiss_I == IntPtr.Zero)
                    id_onUserCropDialogDismiss_I = JNIEnv.GetMethodID (class_ref, "onUserCropDialogDismiss", "(I)V");
                // One JValue slot holding p0 as a JNI int.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUserCropDialogDismiss_I, __args);
            }

            /// <summary>
            /// Peer table for the interface class; a plain JniPeerMembers here, where the other
            /// types use XAPeerMembers.
            /// </summary>
            internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/UserCropDialogFragment$OnUserCropDialogDismissListener", typeof (IOnUserCropDialogDismissListenerInvoker));
        }

        /// <summary>
        /// Java listener interface; the third Register argument names the invoker type used to wrap
        /// Java implementations of it.
        /// </summary>
        [Register ("com/pdftron/pdf/controls/UserCropDialogFragment$OnUserCropDialogDismissListener", "", "pdftron.PDF.Controls.UserCropDialogFragment/IOnUserCropDialogDismissListenerInvoker")]
        public interface IOnUserCropDialogDismissListener : IJavaObject, IDisposable
        {
            /// <summary>
            /// The connector string names the handler method plus the class and assembly it lives
            /// in, since an interface cannot hold the static handler itself.
            /// </summary>
            [Register ("onUserCropDialogDismiss", "(I)V", "GetOnUserCropDialogDismiss_IHandler:pdftron.PDF.Controls.UserCropDialogFragment/IOnUserCropDialogDismissListenerInvoker, Tools")]
            void OnUserCropDialogDismiss (int p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment']/method[@name='newInstance' and count(parameter)=0]"
        [Register ("newInstance", "()Lcom/pdftron/pdf/controls/UserCropDialogFragment;", "")]
        public static unsafe global::pdftron.PDF.Controls.UserCropDialogFragment? NewInstance ()
        {
            // Static Java factory with no arguments, called through the static-method table, so no
            // instance or virtual dispatch is involved.
            const string __id = "newInstance.()Lcom/pdftron/pdf/controls/UserCropDialogFragment;";
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            // Wraps the returned fragment and takes over its local reference; a null Java result
            // gives null.
            return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment']/method[@name='newInstance' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
        [Register ("newInstance", "(ZZ)Lcom/pdftron/pdf/controls/UserCropDialogFragment;", "")]
        public static unsafe global::pdftron.PDF.Controls.UserCropDialogFragment? NewInstance (bool p0, bool p1)
        {
            // Factory overload taking two booleans, passed to Java in order as JNI booleans.
            const string __id = "newInstance.(ZZ)Lcom/pdftron/pdf/controls/UserCropDialogFragment;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // Wraps the result with ownership of its local reference, or returns null.
            return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for SetImageToCropBitmap overrides in managed subclasses.
        /// </summary>
        static Delegate GetSetImageToCropBitmap_Landroid_graphics_Bitmap_Handler ()
        {
            if (cb_setImageToCropBitmap_Landroid_graphics_Bitmap_ == null)
                cb_setImageToCropBitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetImageToCropBitmap_Landroid_graphics_Bitmap_);
            return cb_setImageToCropBitmap_Landroid_graphics_Bitmap_;
        }

        /// <summary>
        /// Native entry: wraps the fragment and the Bitmap without owning either reference and
        /// calls the virtual method, so a managed override receives the Java call.
        /// </summary>
        static void n_SetImageToCropBitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Controls.UserCropDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Graphics.Bitmap? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetImageToCropBitmap (p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment']/method[@name='setImageToCropBitmap' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
        [Register ("setImageToCropBitmap", "(Landroid/graphics/Bitmap;)V", "GetSetImageToCropBitmap_Landroid_graphics_Bitmap_Handler")]
        public virtual unsafe void SetImageToCropBitmap (global::Android.Graphics.Bitmap? p0)
        {
            const string __id = "setImageToCropBitmap.(Landroid/graphics/Bitmap;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null Bitmap is passed to Java as null.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Non-virtual for managed subclasses, so calling base from an override reaches the
            // Java method.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Holds the Bitmap wrapper until the call has returned.
            GC.KeepAlive (p0);
        }

        /// <summary>
        /// Connector for SetOnUserCropDialogDismissListener overrides.
        /// </summary>
        static Delegate GetSetOnUserCropDialogDismissListener_Lcom_pdftron_pdf_controls_UserCropDialogFragment_OnUserCropDialogDismissListener_Handler ()
        {
            if (cb_setOnUserCropDialogDismissListener_Lcom_pdftron_pdf_controls_UserCropDialogFragment_OnUserCropDialogDismissListener_ == null)
                cb_setOnUserCropDialogDismissListener_Lcom_pdftron_pdf_controls_UserCropDialogFragment_OnUserCropDialogDismissListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnUserCropDialogDismissListener_Lcom_pdftron_pdf_controls_UserCropDialogFragment_OnUserCropDialogDismissListener_);
            return cb_setOnUserCropDialogDismissListener_Lcom_pdftron_pdf_controls_UserCropDialogFragment_OnUserCropDialogDismissListener_;
        }

        /// <summary>
        /// Native entry for the listener setter.
        /// </summary>
        static void n_SetOnUserCropDialogDismissListener_Lcom_pdftron_pdf_controls_UserCropDialogFragment_OnUserCropDialogDismissListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Controls.UserCropDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The listener is wrapped as the interface, which yields either the managed
            // implementation bound to that Java object or an invoker around a plain Java one.
            global::pdftron.PDF.Controls.UserCropDialogFragment.IOnUserCropDialogDismissListener? p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropDialogFragment.IOnUserCropDialogDismissListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnUserCropDialogDismissListener (p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment']/method[@name='setOnUserCropDialogDismissListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.UserCropDialogFragment.OnUserCropDialogDismissListener']]"
        [Register ("setOnUserCropDialogDismissListener", "(Lcom/pdftron/pdf/controls/UserCropDialogFragment$OnUserCropDialogDismissListener;)V", "GetSetOnUserCropDialogDismissListener_Lcom_pdftron_pdf_controls_UserCropDialogFragment_OnUserCropDialogDismissListener_Handler")]
        public virtual unsafe void SetOnUserCropDialogDismissListener (global::pdftron.PDF.Controls.UserCropDialogFragment.IOnUserCropDialogDismissListener? p0)
        {
            // Sets the Java listener directly; the UserCropDialogDismiss event also calls this
            // method, with its own listener object when adding and with null when its last handler
            // is removed.
            const string __id = "setOnUserCropDialogDismissListener.(Lcom/pdftron/pdf/controls/UserCropDialogFragment$OnUserCropDialogDismissListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Implementors and invokers are both Java.Lang.Object, so the cast yields the Java
            // handle; null is passed as a Java null.
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            GC.KeepAlive (p0);
        }

        /// <summary>
        /// Connector for SetPdfViewCtrl; a Func delegate, because the Java method returns an
        /// object.
        /// </summary>
        static Delegate GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler ()
        {
            if (cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ == null)
                cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_);
            return cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
        }

        /// <summary>
        /// Native entry: the override's returned fragment goes back to Java as a new local
        /// reference, or null.
        /// </summary>
        static IntPtr n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Controls.UserCropDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::ixratra.PDF.PDFViewCtrl? p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (native_p0, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a reference of its own, independent of the wrapper's.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetPdfViewCtrl (p0));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment']/method[@name='setPdfViewCtrl' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
        [Register ("setPdfViewCtrl", "(Lcom/pdftron/pdf/PDFViewCtrl;)Lcom/pdftron/pdf/controls/UserCropDialogFragment;", "GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler")]
        public virtual unsafe global::pdftron.PDF.Controls.UserCropDialogFragment? SetPdfViewCtrl (global::ixratra.PDF.PDFViewCtrl? p0)
        {
            // Passes the view control to Java and wraps the fragment Java returns.
            const string __id = "setPdfViewCtrl.(Lcom/pdftron/pdf/PDFViewCtrl;)Lcom/pdftron/pdf/controls/UserCropDialogFragment;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // The returned fragment is wrapped with ownership of its local reference; a null
            // return gives null.
            var __r = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserCropDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // KeepAlive comes after the result is wrapped, covering the whole JNI call.
            GC.KeepAlive (p0);
            return __r;
        }

        /// <summary>
        /// Managed event over the Java dismiss listener; all handlers share one listener object,
        /// found through the weak field.
        /// </summary>
        public event EventHandler<UserCropDialogFragment.UserCropDialogDismissEventArgs> UserCropDialogDismiss {
            add {
                // If no listener object is alive, creates one with the factory below and registers
                // it through SetOnUserCropDialogDismissListener; then adds value to its Handler.
                global::Java.Interop.EventHelper.AddEventHandler<UserCropDialogFragment.IOnUserCropDialogDismissListener, UserCropDialogFragment.IOnUserCropDialogDismissListenerImplementor> (
                        ref weak_implementor_SetOnUserCropDialogDismissListener,
                        __CreateIOnUserCropDialogDismissListenerImplementor,
                        SetOnUserCropDialogDismissListener,
                        __h => __h.Handler += value);
            }
            remove {
                // Removes value from the listener's Handler; when __IsEmpty then reports no
                // handlers left, calls SetOnUserCropDialogDismissListener(null) to detach it from
                // Java.
                global::Java.Interop.EventHelper.RemoveEventHandler<UserCropDialogFragment.IOnUserCropDialogDismissListener, UserCropDialogFragment.IOnUserCropDialogDismissListenerImplementor> (
                        ref weak_implementor_SetOnUserCropDialogDismissListener,
                        UserCropDialogFragment.IOnUserCropDialogDismissListenerImplementor.__IsEmpty,
                        __v => SetOnUserCropDialogDismissListener (null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Factory handed to EventHelper; passes this fragment as the sender every event will
        /// report.
        /// </summary>
        UserCropDialogFragment.IOnUserCropDialogDismissListenerImplementor __CreateIOnUserCropDialogDismissListenerImplementor ()
        {
            return new UserCropDialogFragment.IOnUserCropDialogDismissListenerImplementor (this);
        }

        /// <summary>
        /// Peer table for the fragment class; static readonly, shared by all instances and used by
        /// every instance and static call above.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/UserCropDialogFragment", typeof (UserCropDialogFragment));

        /// <summary>
        /// JNI class handle, hiding DialogFragment's class_ref.
        /// </summary>
        internal static new IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Routes lookups on this fragment to its own peer table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Threshold class for the fragment.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Threshold type for the fragment.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Activation constructor for wrapping an existing Java fragment, such as one returned by
        /// the factories or SetPdfViewCtrl.
        /// </summary>
        protected UserCropDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='UserCropDialogFragment']/constructor[@name='UserCropDialogFragment' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe UserCropDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Signature of the public no-argument Java constructor.
            const string __id = "()V";
            // Skips creation when a Java object is already bound, so the activation path does not
            // lead to a second instance.
            if (Handle != IntPtr.Zero)
                return;

            // Creates the Java object for the actual runtime type; for a managed subclass that is
            // its own Java wrapper class.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((global::System.Object) this).GetType (), null);
            // Binds the new object to this peer before FinishCreateInstance runs the Java
            // constructor.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

    }
}
