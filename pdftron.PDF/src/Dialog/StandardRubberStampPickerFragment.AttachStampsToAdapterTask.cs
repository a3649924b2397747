/*
 * Wraps a Java async task nested in the stamp picker fragment, so each call marshals its arguments
 * into Java arrays, invokes the Java method by signature and copies the array contents back. Each
 * overridable method comes as three parts: a Get...Handler method that creates and caches a
 * delegate once, an n_ entry point that Java calls, which wraps the raw handles and calls the
 * virtual managed method, and the managed method itself, which calls back into Java. There are two
 * doInBackground overloads, one taking Object[] and returning one object and one taking Void[] and
 * returning a Bitmap array; onPostExecute takes a Bitmap array and onProgressUpdate a Void array.
 * In every method, changes that either side makes to the array elements are copied back to the
 * caller's array after the call.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace pdftron.PDF.Dialog
{
    public partial class StandardRubberStampPickerFragment
    {
        [Register ("com/pdftron/pdf/dialog/StandardRubberStampPickerFragment$AttachStampsToAdapterTask", DoNotGenerateAcw = true)]
        public class AttachStampsToAdapterTask : global::pdftron.PDF.Tools.Utils.CustomAsyncTask
        {
            /// <summary>
            /// Declared new so lookups use this nested Java class, whose name joins outer and inner
            /// with a dollar sign, instead of the base task's class.
            /// </summary>
            internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/StandardRubberStampPickerFragment$AttachStampsToAdapterTask", typeof (AttachStampsToAdapterTask));

            /// <summary>
            /// One cached delegate for each method that Java may call on a managed override, each
            /// created on first use.
            /// </summary>
            static Delegate cb_doInBackground_arrayLjava_lang_Object_;
            static Delegate cb_doInBackground_arrayLjava_lang_Void_;
            static Delegate cb_onPostExecute_arrayLandroid_graphics_Bitmap_;
            static Delegate cb_onProgressUpdate_arrayLjava_lang_Void_;

            internal static new IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// The only constructor wraps an existing Java reference, so managed code gets
            /// instances of this type from Java rather than creating them.
            /// </summary>
            protected AttachStampsToAdapterTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            static Delegate GetDoInBackground_arrayLjava_lang_Object_Handler ()
            {
                if (cb_doInBackground_arrayLjava_lang_Object_ == null)
                    cb_doInBackground_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoInBackground_arrayLjava_lang_Object_);
                return cb_doInBackground_arrayLjava_lang_Object_;
            }

            /// <summary>
            /// GetArray builds a managed copy of the Java array; after the call, CopyArray writes
            /// its elements back so that, for example, an override that sets p0[0] changes the
            /// array Java passed in.
            /// </summary>
            static IntPtr n_DoInBackground_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<AttachStampsToAdapterTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
                // The managed result must become a local reference that Java can receive as the
                // return value.
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DoInBackground (p0));
                if (p0 != null)
                    JNIEnv.CopyArray (p0, native_p0);
                return __ret;
            }

            [Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
            protected unsafe override global::Java.Lang.Object DoInBackground(params global::Java.Lang.Object[] p0)
            {
                // The Java copy of p0 is sent to Java, and the finally block copies Java's edits
                // back into p0 before deleting the reference, since the handle is invalid once
                // deleted.
                IntPtr ptr_p0 = JNIEnv.NewArray (p0);
                try {
                    const string __id = "doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;";
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue (ptr_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    if (p0 != null) {
                        JNIEnv.CopyArray (ptr_p0, p0);
                        JNIEnv.DeleteLocalRef (ptr_p0);
                    }
                }
            }

            static Delegate GetDoInBackground_arrayLjava_lang_Void_Handler ()
            {
                if (cb_doInBackground_arrayLjava_lang_Void_ == null)
                    cb_doInBackground_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoInBackground_arrayLjava_lang_Void_);
                return cb_doInBackground_arrayLjava_lang_Void_;
            }

            /// <summary>
            /// Same flow as the Object[] entry point, but the Bitmap[] result is turned into a new
            /// Java array instead of a single object reference.
            /// </summary>
            static IntPtr n_DoInBackground_arrayLjava_lang_Void_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<AttachStampsToAdapterTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = (global::Java.Lang.Void[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Void));
                IntPtr __ret = JNIEnv.NewArray (__this.DoInBackground (p0));
                if (p0 != null)
                    JNIEnv.CopyArray (p0, native_p0);
                return __ret;
            }

            [Register ("doInBackground", "([Ljava/lang/Void;)[Landroid/graphics/Bitmap;", "GetDoInBackground_arrayLjava_lang_Void_Handler")]
            protected virtual unsafe global::Android.Graphics.Bitmap[] DoInBackground (params global::Java.Lang.Void[] p0)
            {
                // The result is kept in __ret so the cleanup in finally can run before the method
                // returns.
                IntPtr ptr_p0 = JNIEnv.NewArray (p0);
                global::Android.Graphics.Bitmap[] __ret;
                try {
                    const string __id = "doInBackground.([Ljava/lang/Void;)[Landroid/graphics/Bitmap;";
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue (ptr_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // TransferLocalRef converts the returned Java array into a managed Bitmap
                    // array and releases the local reference Java returned.
                    __ret = (global::Android.Graphics.Bitmap[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.Graphics.Bitmap));
                } finally {
                    if (p0 != null) {
                        JNIEnv.CopyArray (ptr_p0, p0);
                        JNIEnv.DeleteLocalRef (ptr_p0);
                    }
                }
                // Keeps p0 reachable until after its elements have been copied back from Java.
                GC.KeepAlive (p0);
                return __ret;
            }

            static Delegate GetOnPostExecute_arrayLandroid_graphics_Bitmap_Handler ()
            {
                if (cb_onPostExecute_arrayLandroid_graphics_Bitmap_ == null)
                    cb_onPostExecute_arrayLandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPostExecute_arrayLandroid_graphics_Bitmap_);
                return cb_onPostExecute_arrayLandroid_graphics_Bitmap_;
            }

            /// <summary>
            /// Runs the managed OnPostExecute with a managed copy of the Bitmap array, then copies
            /// any element changes back into the Java array.
            /// </summary>
            static void n_OnPostExecute_arrayLandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<AttachStampsToAdapterTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = (global::Android.Graphics.Bitmap[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Android.Graphics.Bitmap));
                __this.OnPostExecute (p0);
                if (p0 != null)
                    JNIEnv.CopyArray (p0, native_p0);
            }

            [Register ("onPostExecute", "([Landroid/graphics/Bitmap;)V", "GetOnPostExecute_arrayLandroid_graphics_Bitmap_Handler")]
            protected virtual unsafe void OnPostExecute (global::Android.Graphics.Bitmap[] p0)
            {
                // As in doInBackground, copy-back has to come before DeleteLocalRef, which runs
                // even when the Java call throws.
                IntPtr ptr_p0 = JNIEnv.NewArray (p0);
                try {
                    const string __id = "onPostExecute.([Landroid/graphics/Bitmap;)V";
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue (ptr_p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    if (p0 != null) {
                        JNIEnv.CopyArray (ptr_p0, p0);
                        JNIEnv.DeleteLocalRef (ptr_p0);
                        GC.KeepAlive (p0);
                    }
                }
            }

            static Delegate GetOnProgressUpdate_arrayLjava_lang_Void_Handler ()
            {
                if (cb_onProgressUpdate_arrayLjava_lang_Void_ == null)
                    cb_onProgressUpdate_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnProgressUpdate_arrayLjava_lang_Void_);
                return cb_onProgressUpdate_arrayLjava_lang_Void_;
            }

            /// <summary>
            /// Entry point for progress updates, following the same wrap, call and copy-back steps
            /// as OnPostExecute.
            /// </summary>
            static void n_OnProgressUpdate_arrayLjava_lang_Void_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = global::Java.Lang.Object.GetObject<AttachStampsToAdapterTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = (global::Java.Lang.Void[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Void));
                __this.OnProgressUpdate (p0);
                if (p0 != null)
                    JNIEnv.CopyArray (p0, native_p0);
            }

            [Register ("onProgressUpdate", "([Ljava/lang/Void;)V", "GetOnProgressUpdate_arrayLjava_lang_Void_Handler")]
            protected virtual unsafe void OnProgressUpdate (params global::Java.Lang.Void[] p0)
            {
                // Sends a Java copy of the Void array; the cleanup below runs only when p0 is not
                // null.
                IntPtr ptr_p0 = JNIEnv.NewArray (p0);
                try {
                    const string __id = "onProgressUpdate.([Ljava/lang/Void;)V";
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue (ptr_p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    if (p0 != null) {
                        JNIEnv.CopyArray (ptr_p0, p0);
                        JNIEnv.DeleteLocalRef (ptr_p0);
                        GC.KeepAlive (p0);
                    }
                }
            }
        }
    }
}
