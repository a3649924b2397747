/*
 * Connects a managed Android view class to methods of its Java peer class, in both directions, for
 * a group of settings and actions such as listeners, selection mode, zoom, thumbnails, annotations
 * and undo snapshots. Each public virtual method packs its arguments into a JNI argument array and
 * calls the Java method named in its Register attribute. Each matching static connector lazily
 * builds and caches a native callback delegate, and its `n_` target wraps the raw JNI handles and
 * calls back into the managed virtual method, so a C# subclass override can run when Java calls
 * the method. Object arguments are kept reachable with GC.KeepAlive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF {
    public partial class PDFViewCtrl : global::Android.Views.ViewGroup {
        /// <summary>
        /// Cache for the callback delegates built by the connector methods below. Each field starts
        /// null and is filled the first time its connector runs, and later calls reuse the same
        /// delegate. The field name ends with the JNI parameter signature so each Java overload
        /// gets its own slot.
        /// </summary>
        static Delegate cb_setTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_;
        static Delegate cb_setTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_;
        static Delegate cb_setThinLineAdjustment_ZZ;
        static Delegate cb_setUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_;
        static Delegate cb_setUrlExtraction_Z;
        static Delegate cb_setVerticalAlign_I;
        static Delegate cb_setZoom_D;
        static Delegate cb_setZoom_DZ;
        static Delegate cb_setZoom_IID;
        static Delegate cb_setZoom_IIDZ;
        static Delegate cb_setZoom_IIDZZ;
        static Delegate cb_setZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_ZoomLimitMode_DD;
        static Delegate cb_setupThumbnails_ZZZIJD;
        static Delegate cb_showAnnotation_Lcom_pdftron_pdf_Annot_;
        static Delegate cb_showRect_ILcom_pdftron_pdf_Rect_;
        static Delegate cb_smartZoom_II;
        static Delegate cb_smartZoom_IIZ;
        static Delegate cb_takeUndoSnapshot_Ljava_lang_String_;
        static Delegate cb_turnPageInNonContinuousMode_IZ;

        /// <summary>
        /// Connector named in the Register attribute of SetTextSearchListener. It hands the runtime
        /// a delegate to `n_SetTextSearchListener_...` so Java can reach the managed method when it
        /// calls setTextSearchListener.
        /// </summary>
        static Delegate GetSetTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_Handler ()
        {
            // Builds the delegate only on first use. The Action shape is (JNIEnv pointer, Java
            // `this` handle, listener handle), matching the `(L...;)V` signature: one object
            // argument and a void return.
            if (cb_setTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_ == null)
                cb_setTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_);
            return cb_setTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_;
        }

        /// <summary>
        /// Entry point from Java. Turns the raw handles back into managed objects and calls the
        /// virtual managed method, so an override in a subclass runs instead of the base binding.
        /// </summary>
        static void n_SetTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer wraps the handle without taking ownership of the JNI reference, which
            // stays owned by the calling Java frame.
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl.ITextSearchListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetTextSearchListener (p0);
        }

        /// <summary>
        /// Register maps this method to the Java method name and JNI signature, and names the
        /// connector above as the way to build the Java-to-managed callback.
        /// </summary>
        [global::Android.Runtime.Register ("setTextSearchListener", "(Lcom/pdftron/pdf/PDFViewCtrl$TextSearchListener;)V", "GetSetTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_Handler")]
        public virtual unsafe void SetTextSearchListener (ixratra.PDF.PDFViewCtrl.ITextSearchListener p0)
        {
            // The member id is "name.signature". _members looks up the Java method by this id, so
            // it must match the Register attribute exactly.
            const string __id = "setTextSearchListener.(Lcom/pdftron/pdf/PDFViewCtrl$TextSearchListener;)V";
            // A null listener is passed as IntPtr.Zero, which Java receives as null. Otherwise the
            // double cast needs the listener object to derive from Java.Lang.Object, or the cast
            // throws InvalidCastException before any Java call is made.
            IntPtr native_p0 = (p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (object) p0).Handle;
            try {
                // The one-element argument array is allocated on the stack and freed when the
                // method returns. This is why the method is marked unsafe.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the listener's managed wrapper reachable until the Java call has returned,
                // so it cannot be collected or finalized while Java is still using its handle. The
                // finally block runs even when the call throws.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for setTextSelectionMode. It has the same (env, this, object) shape as the
        /// listener connector, because the mode is passed as a Java object rather than as a
        /// primitive.
        /// </summary>
        static Delegate GetSetTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_Handler ()
        {
            if (cb_setTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_ == null)
                cb_setTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_);
            return cb_setTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_;
        }

        static void n_SetTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The mode arrives as a Java object handle and is wrapped as a TextSelectionModes
            // instance, without taking ownership.
            var p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl.TextSelectionModes> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetTextSelectionMode (p0);
        }

        [global::Android.Runtime.Register ("setTextSelectionMode", "(Lcom/pdftron/pdf/PDFViewCtrl$TextSelectionMode;)V", "GetSetTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_Handler")]
        public virtual unsafe void SetTextSelectionMode (ixratra.PDF.PDFViewCtrl.TextSelectionModes p0)
        {
            const string __id = "setTextSelectionMode.(Lcom/pdftron/pdf/PDFViewCtrl$TextSelectionMode;)V";
            // The `(object)` cast makes this a reference null check, so a null mode is sent to
            // Java as a null handle.
            IntPtr native_p0 = ((object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for setThinLineAdjustment. The signature `(ZZ)V` means two booleans and a void
        /// return, which gives the Action its two bool parameters after env and `this`.
        /// </summary>
        static Delegate GetSetThinLineAdjustment_ZZHandler ()
        {
            if (cb_setThinLineAdjustment_ZZ == null)
                cb_setThinLineAdjustment_ZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool>) n_SetThinLineAdjustment_ZZ);
            return cb_setThinLineAdjustment_ZZ;
        }

        static void n_SetThinLineAdjustment_ZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetThinLineAdjustment (p0, p1);
        }

        [global::Android.Runtime.Register ("setThinLineAdjustment", "(ZZ)V", "GetSetThinLineAdjustment_ZZHandler")]
        public virtual unsafe void SetThinLineAdjustment (bool p0, bool p1)
        {
            const string __id = "setThinLineAdjustment.(ZZ)V";
            // Both arguments are primitives, so nothing needs GC.KeepAlive and no try/finally is
            // used. The values are copied straight into the two stack slots in Java parameter
            // order.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Connector for setUniversalDocumentProgressIndicatorListener. It follows the same
        /// object-argument pattern as the text search listener connector.
        /// </summary>
        static Delegate GetSetUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_Handler ()
        {
            if (cb_setUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_ == null)
                cb_setUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_);
            return cb_setUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_;
        }

        static void n_SetUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener handle is wrapped as the managed listener interface type before the
            // virtual setter is called.
            var p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetUniversalDocumentProgressIndicatorListener (p0);
        }

        [global::Android.Runtime.Register ("setUniversalDocumentProgressIndicatorListener", "(Lcom/pdftron/pdf/PDFViewCtrl$UniversalDocumentProgressIndicatorListener;)V", "GetSetUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_Handler")]
        public virtual unsafe void SetUniversalDocumentProgressIndicatorListener (ixratra.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener p0)
        {
            const string __id = "setUniversalDocumentProgressIndicatorListener.(Lcom/pdftron/pdf/PDFViewCtrl$UniversalDocumentProgressIndicatorListener;)V";
            // The same null and cast rules as SetTextSearchListener apply here: the implementation
            // must be a Java.Lang.Object, and null becomes IntPtr.Zero.
            IntPtr native_p0 = (p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (object) p0).Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for setUrlExtraction `(Z)V`, one boolean and a void return.
        /// </summary>
        static Delegate GetSetUrlExtraction_ZHandler ()
        {
            if (cb_setUrlExtraction_Z == null)
                cb_setUrlExtraction_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUrlExtraction_Z);
            return cb_setUrlExtraction_Z;
        }

        static void n_SetUrlExtraction_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetUrlExtraction (p0);
        }

        /// <summary>
        /// Forwards a single boolean to the Java setUrlExtraction method with no handle
        /// bookkeeping.
        /// </summary>
        [global::Android.Runtime.Register ("setUrlExtraction", "(Z)V", "GetSetUrlExtraction_ZHandler")]
        public virtual unsafe void SetUrlExtraction (bool p0)
        {
            const string __id = "setUrlExtraction.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Connector for setVerticalAlign `(I)V`. The int arrives from Java unchanged as a 32-bit
        /// value.
        /// </summary>
        static Delegate GetSetVerticalAlign_IHandler ()
        {
            if (cb_setVerticalAlign_I == null)
                cb_setVerticalAlign_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVerticalAlign_I);
            return cb_setVerticalAlign_I;
        }

        static void n_SetVerticalAlign_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetVerticalAlign (p0);
        }

        /// <summary>
        /// Forwards the int unchanged. Any check on its range happens on the Java side, not here.
        /// </summary>
        [global::Android.Runtime.Register ("setVerticalAlign", "(I)V", "GetSetVerticalAlign_IHandler")]
        public virtual unsafe void SetVerticalAlign (int p0)
        {
            const string __id = "setVerticalAlign.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// The connector name in Register is empty, so no Java-to-managed callback exists for this
        /// method. As a static method it cannot be overridden in C# anyway.
        /// </summary>
        [global::Android.Runtime.Register ("setViewerCache", "(Lcom/pdftron/sdf/SDFDoc;IZ)V", "")]
        public static unsafe void SetViewerCache (ixratra.SDF.SDFDoc p0, int p1, bool p2)
        {
            const string __id = "setViewerCache.(Lcom/pdftron/sdf/SDFDoc;IZ)V";
            // The document argument is sent as a null handle when it is null, otherwise as its own
            // handle, with no cast needed because SDFDoc exposes Handle directly.
            IntPtr native_p0 = ((object) p0 == null) ? IntPtr.Zero : p0.Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                // Static call with no `this`, made against the Java class itself. The three
                // arguments keep the signature order: object, int, boolean.
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for setZoom `(D)Z`. The trailing Z after the parentheses is a boolean return,
        /// so a Func whose last type argument is bool is used instead of an Action.
        /// </summary>
        static Delegate GetSetZoom_DHandler ()
        {
            if (cb_setZoom_D == null)
                cb_setZoom_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, bool>) n_SetZoom_D);
            return cb_setZoom_D;
        }

        /// <summary>
        /// The managed bool result is returned to the Java caller as the JNI boolean result.
        /// </summary>
        static bool n_SetZoom_D (IntPtr jnienv, IntPtr native__this, double p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SetZoom (p0);
        }

        /// <summary>
        /// Single-double setZoom overload. The Java boolean result is passed straight back to the
        /// caller.
        /// </summary>
        [global::Android.Runtime.Register ("setZoom", "(D)Z", "GetSetZoom_DHandler")]
        public virtual unsafe bool SetZoom (double p0)
        {
            const string __id = "setZoom.(D)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // InvokeVirtualBooleanMethod returns the Java boolean as a C# bool, so no conversion
            // of the result is needed.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// Connector for setZoom `(DZ)Z`. The Func type arguments are env, this, double, bool and
        /// then the bool return.
        /// </summary>
        static Delegate GetSetZoom_DZHandler ()
        {
            if (cb_setZoom_DZ == null)
                cb_setZoom_DZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, bool, bool>) n_SetZoom_DZ);
            return cb_setZoom_DZ;
        }

        static bool n_SetZoom_DZ (IntPtr jnienv, IntPtr native__this, double p0, bool p1)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SetZoom (p0, p1);
        }

        /// <summary>
        /// Two-argument setZoom overload, (double, boolean). The overloads are told apart only by
        /// their JNI signatures.
        /// </summary>
        [global::Android.Runtime.Register ("setZoom", "(DZ)Z", "GetSetZoom_DZHandler")]
        public virtual unsafe bool SetZoom (double p0, bool p1)
        {
            const string __id = "setZoom.(DZ)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// Connector for setZoom `(IID)Z`. For example the Func types read (IntPtr env, IntPtr
        /// this, int, int, double) and then the bool result.
        /// </summary>
        static Delegate GetSetZoom_IIDHandler ()
        {
            if (cb_setZoom_IID == null)
                cb_setZoom_IID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, double, bool>) n_SetZoom_IID);
            return cb_setZoom_IID;
        }

        static bool n_SetZoom_IID (IntPtr jnienv, IntPtr native__this, int p0, int p1, double p2)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SetZoom (p0, p1, p2);
        }

        /// <summary>
        /// Three-argument overload that passes two ints and a double in that order. Swapping the
        /// slots would send the values into the wrong Java parameters.
        /// </summary>
        [global::Android.Runtime.Register ("setZoom", "(IID)Z", "GetSetZoom_IIDHandler")]
        public virtual unsafe bool SetZoom (int p0, int p1, double p2)
        {
            const string __id = "setZoom.(IID)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue (p2);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// Connector for setZoom `(IIDZ)Z`, which is the `(IID)Z` form with one more boolean.
        /// </summary>
        static Delegate GetSetZoom_IIDZHandler ()
        {
            if (cb_setZoom_IIDZ == null)
                cb_setZoom_IIDZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, double, bool, bool>) n_SetZoom_IIDZ);
            return cb_setZoom_IIDZ;
        }

        static bool n_SetZoom_IIDZ (IntPtr jnienv, IntPtr native__this, int p0, int p1, double p2, bool p3)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SetZoom (p0, p1, p2, p3);
        }

        /// <summary>
        /// Four-argument overload. The stack array has four slots, one for each JNI argument in the
        /// signature.
        /// </summary>
        [global::Android.Runtime.Register ("setZoom", "(IIDZ)Z", "GetSetZoom_IIDZHandler")]
        public virtual unsafe bool SetZoom (int p0, int p1, double p2, bool p3)
        {
            const string __id = "setZoom.(IIDZ)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue (p2);
            __args [3] = new JniArgumentValue (p3);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// Connector for setZoom `(IIDZZ)Z`, the longest overload, with two trailing booleans.
        /// </summary>
        static Delegate GetSetZoom_IIDZZHandler ()
        {
            if (cb_setZoom_IIDZZ == null)
                cb_setZoom_IIDZZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, double, bool, bool, bool>) n_SetZoom_IIDZZ);
            return cb_setZoom_IIDZZ;
        }

        static bool n_SetZoom_IIDZZ (IntPtr jnienv, IntPtr native__this, int p0, int p1, double p2, bool p3, bool p4)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SetZoom (p0, p1, p2, p3, p4);
        }

        /// <summary>
        /// Five-argument overload that forwards all values unchanged and returns the Java boolean.
        /// </summary>
        [global::Android.Runtime.Register ("setZoom", "(IIDZZ)Z", "GetSetZoom_IIDZZHandler")]
        public virtual unsafe bool SetZoom (int p0, int p1, double p2, bool p3, bool p4)
        {
            const string __id = "setZoom.(IIDZZ)Z";
            // The array size must match the parameter count in the signature: here 5 for I, I, D,
            // Z, Z.
            JniArgumentValue* __args = stackalloc JniArgumentValue [5];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue (p2);
            __args [3] = new JniArgumentValue (p3);
            __args [4] = new JniArgumentValue (p4);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// Connector for setZoomLimits. The first argument is a Java object handle and the other
        /// two are doubles, so the Action carries IntPtr, double, double after env and `this`.
        /// </summary>
        static Delegate GetSetZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_ZoomLimitMode_DDHandler ()
        {
            if (cb_setZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_ZoomLimitMode_DD == null)
                cb_setZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_ZoomLimitMode_DD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, double, double>) n_SetZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_ZoomLimitMode_DD);
            return cb_setZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_ZoomLimitMode_DD;
        }

        static void n_SetZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_ZoomLimitMode_DD (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1, double p2)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Only the mode is an object and needs wrapping. The two doubles arrive as plain
            // values.
            var p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl.ZoomLimitModes> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetZoomLimits (p0, p1, p2);
        }

        /// <summary>
        /// Sends one object and two doubles to Java setZoomLimits and returns nothing.
        /// </summary>
        [global::Android.Runtime.Register ("setZoomLimits", "(Lcom/pdftron/pdf/PDFViewCtrl$ZoomLimitMode;DD)V", "GetSetZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_ZoomLimitMode_DDHandler")]
        public virtual unsafe void SetZoomLimits (ixratra.PDF.PDFViewCtrl.ZoomLimitModes p0, double p1, double p2)
        {
            const string __id = "setZoomLimits.(Lcom/pdftron/pdf/PDFViewCtrl$ZoomLimitMode;DD)V";
            // A null mode becomes a null Java reference. A non-null mode is cast to
            // Java.Lang.Object to read its handle.
            IntPtr native_p0 = ((object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Only the mode needs to be kept alive, because the doubles are plain values
                // copied into the argument array.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for setupThumbnails `(ZZZIJD)V`. J is the JNI code for a 64-bit long, matching
        /// the C# long in the Action.
        /// </summary>
        static Delegate GetSetupThumbnails_ZZZIJDHandler ()
        {
            if (cb_setupThumbnails_ZZZIJD == null)
                cb_setupThumbnails_ZZZIJD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool, bool, int, long, double>) n_SetupThumbnails_ZZZIJD);
            return cb_setupThumbnails_ZZZIJD;
        }

        static void n_SetupThumbnails_ZZZIJD (IntPtr jnienv, IntPtr native__this, bool p0, bool p1, bool p2, int p3, long p4, double p5)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetupThumbnails (p0, p1, p2, p3, p4, p5);
        }

        /// <summary>
        /// Six primitive arguments: three booleans, an int, a long and a double. They are forwarded
        /// in that order with no handle handling.
        /// </summary>
        [global::Android.Runtime.Register ("setupThumbnails", "(ZZZIJD)V", "GetSetupThumbnails_ZZZIJDHandler")]
        public virtual unsafe void SetupThumbnails (bool p0, bool p1, bool p2, int p3, long p4, double p5)
        {
            const string __id = "setupThumbnails.(ZZZIJD)V";
            // Six stack slots, one for each letter of ZZZIJD.
            JniArgumentValue* __args = stackalloc JniArgumentValue [6];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue (p2);
            __args [3] = new JniArgumentValue (p3);
            __args [4] = new JniArgumentValue (p4);
            __args [5] = new JniArgumentValue (p5);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Connector for showAnnotation, taking one Annot object and returning void.
        /// </summary>
        static Delegate GetShowAnnotation_Lcom_pdftron_pdf_Annot_Handler ()
        {
            if (cb_showAnnotation_Lcom_pdftron_pdf_Annot_ == null)
                cb_showAnnotation_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShowAnnotation_Lcom_pdftron_pdf_Annot_);
            return cb_showAnnotation_Lcom_pdftron_pdf_Annot_;
        }

        static void n_ShowAnnotation_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The annotation handle is wrapped as a managed Annot without taking ownership before
            // the virtual method is called.
            var p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ShowAnnotation (p0);
        }

        [global::Android.Runtime.Register ("showAnnotation", "(Lcom/pdftron/pdf/Annot;)V", "GetShowAnnotation_Lcom_pdftron_pdf_Annot_Handler")]
        public virtual unsafe void ShowAnnotation (ixratra.PDF.Annot p0)
        {
            const string __id = "showAnnotation.(Lcom/pdftron/pdf/Annot;)V";
            // A null annotation becomes a null Java reference.
            IntPtr native_p0 = ((object) p0 == null) ? IntPtr.Zero : p0.Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Connector for showRect `(ILcom/.../Rect;)Z`: an int, a Rect object and a boolean return.
        /// </summary>
        static Delegate GetShowRect_ILcom_pdftron_pdf_Rect_Handler ()
        {
            if (cb_showRect_ILcom_pdftron_pdf_Rect_ == null)
                cb_showRect_ILcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool>) n_ShowRect_ILcom_pdftron_pdf_Rect_);
            return cb_showRect_ILcom_pdftron_pdf_Rect_;
        }

        static bool n_ShowRect_ILcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Only the second argument is an object, so only it needs GetObject. The int is passed
            // through directly.
            var p1 = global::Java.Lang.Object.GetObject<ixratra.PDF.Rect> (native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.ShowRect (p0, p1);
        }

        [global::Android.Runtime.Register ("showRect", "(ILcom/pdftron/pdf/Rect;)Z", "GetShowRect_ILcom_pdftron_pdf_Rect_Handler")]
        public virtual unsafe bool ShowRect (int p0, ixratra.PDF.Rect p1)
        {
            const string __id = "showRect.(ILcom/pdftron/pdf/Rect;)Z";
            // The Rect handle is read before the try block, and a null Rect becomes IntPtr.Zero.
            IntPtr native_p1 = ((object) p1 == null) ? IntPtr.Zero : p1.Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                // The result is returned from inside try, but the finally block still runs, so the
                // Rect stays reachable until after the Java call returns.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Connector for smartZoom `(II)Z`, two ints and a boolean result.
        /// </summary>
        static Delegate GetSmartZoom_IIHandler ()
        {
            if (cb_smartZoom_II == null)
                cb_smartZoom_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, bool>) n_SmartZoom_II);
            return cb_smartZoom_II;
        }

        static bool n_SmartZoom_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SmartZoom (p0, p1);
        }

        /// <summary>
        /// Forwards both ints unchanged and returns the Java boolean.
        /// </summary>
        [global::Android.Runtime.Register ("smartZoom", "(II)Z", "GetSmartZoom_IIHandler")]
        public virtual unsafe bool SmartZoom (int p0, int p1)
        {
            const string __id = "smartZoom.(II)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// Connector for the smartZoom overload with a third boolean argument, `(IIZ)Z`.
        /// </summary>
        static Delegate GetSmartZoom_IIZHandler ()
        {
            if (cb_smartZoom_IIZ == null)
                cb_smartZoom_IIZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, bool, bool>) n_SmartZoom_IIZ);
            return cb_smartZoom_IIZ;
        }

        static bool n_SmartZoom_IIZ (IntPtr jnienv, IntPtr native__this, int p0, int p1, bool p2)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SmartZoom (p0, p1, p2);
        }

        /// <summary>
        /// Three-argument smartZoom overload. The extra boolean goes in the third slot.
        /// </summary>
        [global::Android.Runtime.Register ("smartZoom", "(IIZ)Z", "GetSmartZoom_IIZHandler")]
        public virtual unsafe bool SmartZoom (int p0, int p1, bool p2)
        {
            const string __id = "smartZoom.(IIZ)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue (p2);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// Connector for takeUndoSnapshot, which takes and returns a Java String. Both are handles,
        /// so the Func is (env, this, string handle) returning a handle.
        /// </summary>
        static Delegate GetTakeUndoSnapshot_Ljava_lang_String_Handler ()
        {
            if (cb_takeUndoSnapshot_Ljava_lang_String_ == null)
                cb_takeUndoSnapshot_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_TakeUndoSnapshot_Ljava_lang_String_);
            return cb_takeUndoSnapshot_Ljava_lang_String_;
        }

        static IntPtr n_TakeUndoSnapshot_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the incoming Java string into a managed string. DoNotTransfer leaves the
            // caller's reference alone.
            var p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            var __ret = __this.TakeUndoSnapshot (p0);
            // The managed result is turned into a new Java string handle, and that handle is what
            // the Java caller receives.
            return global::Android.Runtime.JNIEnv.NewString (__ret);
        }

        /// <summary>
        /// Unlike the object-taking methods above, this one builds its own JNI string from the
        /// managed argument instead of reading an existing handle.
        /// </summary>
        [global::Android.Runtime.Register ("takeUndoSnapshot", "(Ljava/lang/String;)Ljava/lang/String;", "GetTakeUndoSnapshot_Ljava_lang_String_Handler")]
        public virtual unsafe string TakeUndoSnapshot (string p0)
        {
            const string __id = "takeUndoSnapshot.(Ljava/lang/String;)Ljava/lang/String;";
            // NewString creates a JNI local reference that this method owns. It must be released
            // in the finally block below, or every call would leave one more local reference
            // behind.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef hands ownership of the returned reference to GetString, which
                // copies the text into a managed string and releases the Java reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Frees the argument string's local reference after the call, whether the call
                // returns normally or throws.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Connector for turnPageInNonContinuousMode `(IZ)Z`, an int and a boolean with a boolean
        /// result.
        /// </summary>
        static Delegate GetTurnPageInNonContinuousMode_IZHandler ()
        {
            if (cb_turnPageInNonContinuousMode_IZ == null)
                cb_turnPageInNonContinuousMode_IZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, bool>) n_TurnPageInNonContinuousMode_IZ);
            return cb_turnPageInNonContinuousMode_IZ;
        }

        static bool n_TurnPageInNonContinuousMode_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
        {
            var __this = global::Java.Lang.Object.GetObject<ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the managed TurnPageInNonContinuousMode on the wrapped view, so a C# override
            // runs when Java calls this method, and returns its boolean to Java.
            return __this.TurnPageInNonContinuousMode (p0, p1);
        }

    }
}
