using System;
using Android.Runtime;

namespace ixratra.PDF {
	public partial class PDFViewCtrl : global::Android.Views.ViewGroup {

        /// <summary>
        /// Sets the scaling factor used by the view to convert between logical and physical coordinates.
        /// <para>The scaling factors for the x and y axis are the same and should be the value returned from getPixelDensity().</para>
        /// <para>[Android API] `PDFViewCtrl.setDevicePixelDensity`</para>
        /// </summary>
        /// <param name="p0"></param>
        /// <param name="p1"></param>
        [global::Android.Runtime.Register ("setDevicePixelDensity", "(DD)V", "GetSetDevicePixelDensity_DDHandler")]
        public virtual unsafe void SetDevicePixelDensity (double p0, double p1)
        {
            // The arguments live on the stack for the duration of the call only, so nothing is
            // allocated on the heap per call. The slot count must equal the number of parameters
            // in "(DD)V".
            var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue (p1);
            // The method is resolved by its name plus JNI descriptor. If the descriptor does not
            // match a Java method, the lookup fails at call time rather than at compile time.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setDevicePixelDensity.(DD)V", this, __args);
        }


        /// <summary>
        /// The runtime calls this handler, which it finds by name through the Register attribute,
        /// to get the callback for Java-side calls to setDrawAnnotations. A Java subclass or
        /// override then reaches the managed SetDrawAnnotations.
        /// </summary>
        static Delegate GetSetDrawAnnotations_ZHandler ()
        {
            // The delegate is created once and then cached in a static field. The cache also keeps
            // the delegate from being collected while native code still holds a pointer to it. The
            // null check is not locked, so two threads racing here can each create a delegate, and
            // one of them is simply discarded.
            if (cb_setDrawAnnotations_Z == null)
                cb_setDrawAnnotations_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDrawAnnotations_Z);
            return cb_setDrawAnnotations_Z;
        }

        /// <summary>
        /// This is the entry point from Java. It resolves the managed peer for the Java instance
        /// and dispatches virtually, so a managed override is the one that runs.
        /// </summary>
        static void n_SetDrawAnnotations_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            // DoNotTransfer is used because the JNI reference for "this" belongs to the calling
            // frame and must not be released here.
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetDrawAnnotations (p0);
        }

        /// <summary>
        /// Specify whether annotations should be rendered.
        /// <para>If annotations are not being rendered, they will still be visible when selected or drawn dynamically. [Android API] `PDFViewCtrl.setDrawAnnotations`</para>
        /// </summary>
        /// <param name="p0"><c>true</c> for draw, default value is <c>true</c>. If <c>true</c>, need to set flags in <see cref="!:ixratra.PDF.PDFDoc#setRenderAnnotFlags(int flags)" /> to <c>0</c> to avoid double rendering.</param>
        [global::Android.Runtime.Register ("setDrawAnnotations", "(Z)V", "GetSetDrawAnnotations_ZHandler")]
        public virtual unsafe void SetDrawAnnotations (bool p0)
        {
            // There is one slot for the single Z (boolean) parameter. The bool is marshalled as a
            // JNI jboolean.
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            // The call is virtual, so a Java subclass override of setDrawAnnotations runs instead
            // of the base method.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setDrawAnnotations.(Z)V", this, __args);
        }

        static Delegate GetSetErrorReportListener_Lcom_pdftron_pdf_PDFViewCtrl_ErrorReportListener_Handler ()
        {
            if (cb_setErrorReportListener_Lcom_pdftron_pdf_PDFViewCtrl_ErrorReportListener_ == null)
                cb_setErrorReportListener_Lcom_pdftron_pdf_PDFViewCtrl_ErrorReportListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetErrorReportListener_Lcom_pdftron_pdf_PDFViewCtrl_ErrorReportListener_);
            return cb_setErrorReportListener_Lcom_pdftron_pdf_PDFViewCtrl_ErrorReportListener_;
        }

        static void n_SetErrorReportListener_Lcom_pdftron_pdf_PDFViewCtrl_ErrorReportListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer leaves ownership of the incoming JNI reference with the caller.
            // GetObject wraps it or reuses the existing peer without deleting the local reference,
            // and a zero handle comes back as null.
            global::ixratra.PDF.PDFViewCtrl.IErrorReportListener? p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.IErrorReportListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.SetErrorReportListener (p0);
        }

        /// <summary>
        /// The connector name in this attribute must exactly match the static handler method's
        /// name. The type registration finds that method by this string, so renaming one without
        /// the other breaks overriding from Java.
        /// </summary>
        [global::Android.Runtime.Register ("setErrorReportListener", "(Lcom/pdftron/pdf/PDFViewCtrl$ErrorReportListener;)V", "GetSetErrorReportListener_Lcom_pdftron_pdf_PDFViewCtrl_ErrorReportListener_Handler")]
        public virtual unsafe void SetErrorReportListener (global::ixratra.PDF.PDFViewCtrl.IErrorReportListener? p0)
        {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            // A null listener is sent as IntPtr.Zero, so the Java side receives null. Any non-null
            // value must derive from Java.Lang.Object, because the cast to reach its Handle throws
            // InvalidCastException otherwise.
            __args [0] = new global::Java.Interop.JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setErrorReportListener.(Lcom/pdftron/pdf/PDFViewCtrl$ErrorReportListener;)V", this, __args);
            // GC.KeepAlive holds the managed listener reachable until the Java call has returned.
            // Without it, the collector could finalize the wrapper after its Handle was read and
            // release the Java peer while the call is still using it.
            global::System.GC.KeepAlive (p0);
        }


        static Delegate GetSetGamma_DHandler ()
        {
            if (cb_setGamma_D == null)
                cb_setGamma_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetGamma_D);
            return cb_setGamma_D;
        }

        static void n_SetGamma_D (IntPtr jnienv, IntPtr native__this, double p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetGamma (p0);
        }

        /// <summary>
        /// Changes the weighting used when combining colors. The gamma value is a modifier on how much weight is given to lighter or darker colors.
        /// <para>The default value is 1.0, where most of the color is evenly weighted.</para>
        /// <para>If you find that there is a lot of contrast in images with little variance, a lower gamma value can help tease out details. [Android API] `PDFViewCtrl.setGamma`</para>
        /// </summary>
        /// <param name="p0"></param>
        [global::Android.Runtime.Register ("setGamma", "(D)V", "GetSetGamma_DHandler")]
        public virtual unsafe void SetGamma (double p0)
        {
            // The gamma value is forwarded unchanged, and this wrapper checks no range.
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setGamma.(D)V", this, __args);
        }


        static Delegate GetSetHighlightFields_ZHandler ()
        {
            if (cb_setHighlightFields_Z == null)
                cb_setHighlightFields_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHighlightFields_Z);
            return cb_setHighlightFields_Z;
        }

        static void n_SetHighlightFields_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetHighlightFields (p0);
        }

        /// <summary>
        /// Set whether form fields should be highlighted.
        /// <para>By default, form fields will not be highlighted. [Android API] `PDFViewCtrl.setHighlightFields`</para>
        /// </summary>
        /// <param name="p0"></param>
        [global::Android.Runtime.Register ("setHighlightFields", "(Z)V", "GetSetHighlightFields_ZHandler")]
        public virtual unsafe void SetHighlightFields (bool p0)
        {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setHighlightFields.(Z)V", this, __args);
        }


        static Delegate GetSetHorizontalAlign_IHandler ()
        {
            if (cb_setHorizontalAlign_I == null)
                cb_setHorizontalAlign_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHorizontalAlign_I);
            return cb_setHorizontalAlign_I;
        }

        static void n_SetHorizontalAlign_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetHorizontalAlign (p0);
        }

        /// <summary>
        /// Specify the placement of the pages when over scrolling is enabled.
        /// <para>Read <see cref="F:ixratra.PDF.PDFViewCtrl.HORIZONTAL_ALIGN_NEAR" />, <see cref="F:ixratra.PDF.PDFViewCtrl.HORIZONTAL_ALIGN_FAR" />, <see cref="F:ixratra.PDF.PDFViewCtrl.HORIZONTAL_ALIGN_CENTER" /> to find out more about each.</para>
        /// <para>[Android API] `PDFViewCtrl.setHorizontalAlign`</para>
        /// </summary>
        /// <param name="p0"></param>
        [global::Android.Runtime.Register ("setHorizontalAlign", "(I)V", "GetSetHorizontalAlign_IHandler")]
        public virtual unsafe void SetHorizontalAlign (int p0)
        {
            // The alignment is passed as a raw int. No validation against the HORIZONTAL_ALIGN
            // constants happens on this side.
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setHorizontalAlign.(I)V", this, __args);
        }


        static Delegate GetSetImageSmoothing_ZHandler ()
        {
            if (cb_setImageSmoothing_Z == null)
                cb_setImageSmoothing_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetImageSmoothing_Z);
            return cb_setImageSmoothing_Z;
        }

        static void n_SetImageSmoothing_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetImageSmoothing (p0);
        }

        /// <summary>
        /// Smooth out images.
        /// <para>On some systems (eg Nexus 7) images will be arbitrarily scaled down to 2048 pixels by Android/Java. This interpolation can lead to pixelation.</para>
        /// <para>Enabling the Smoothing will call filtering on the image helping reduce some of the interpolation. [Android API] `PDFViewCtrl.setImageSmoothing`</para>
        /// </summary>
        /// <param name="p0"><c>true</c> to enable, <c>false</c> to disable; default value is <c>true</c>.</param>
        [global::Android.Runtime.Register ("setImageSmoothing", "(Z)V", "GetSetImageSmoothing_ZHandler")]
        public virtual unsafe void SetImageSmoothing (bool p0)
        {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setImageSmoothing.(Z)V", this, __args);
        }


        static Delegate GetSetInteractionEnabled_ZHandler ()
        {
            if (cb_setInteractionEnabled_Z == null)
                cb_setInteractionEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetInteractionEnabled_Z);
            return cb_setInteractionEnabled_Z;
        }

        static void n_SetInteractionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetInteractionEnabled (p0);
        }

        /// <summary>
        /// Sets whether interactions are enabled on this PDFViewCtrl widget.
        /// <para>If interactions are not enabled, they cannot be re-enabled by calling this function.
        /// [Android API] `PDFViewCtrl.setInteractionEnabled`</para>
        /// </summary>
        /// <param name="p0">new state</param>
        [global::Android.Runtime.Register ("setInteractionEnabled", "(Z)V", "GetSetInteractionEnabled_ZHandler")]
        public virtual unsafe void SetInteractionEnabled (bool p0)
        {
            // The flag is passed unchanged to Java. Whether false can later be undone is decided
            // by the Java side.
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setInteractionEnabled.(Z)V", this, __args);
        }


        static Delegate GetSetMinimumRefZoomForMaximumZoomLimit_DHandler ()
        {
            if (cb_setMinimumRefZoomForMaximumZoomLimit_D == null)
                cb_setMinimumRefZoomForMaximumZoomLimit_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetMinimumRefZoomForMaximumZoomLimit_D);
            return cb_setMinimumRefZoomForMaximumZoomLimit_D;
        }

        static void n_SetMinimumRefZoomForMaximumZoomLimit_D (IntPtr jnienv, IntPtr native__this, double p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetMinimumRefZoomForMaximumZoomLimit (p0);
        }

        /// <summary>
        /// Sets the minimum reference zoom for the maximum allowed zoom.
        /// <para>Typically denser page devices will allow for a greater high zoom value. [Android API] `PDFViewCtrl.setMinimumRefZoomForMaximumZoomLimit`</para>
        /// </summary>
        /// <param name="p0"></param>
        [global::Android.Runtime.Register ("setMinimumRefZoomForMaximumZoomLimit", "(D)V", "GetSetMinimumRefZoomForMaximumZoomLimit_DHandler")]
        public virtual unsafe void SetMinimumRefZoomForMaximumZoomLimit (double p0)
        {
            // The double is forwarded as-is with no clamping.
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setMinimumRefZoomForMaximumZoomLimit.(D)V", this, __args);
        }


        /// <summary>
        /// This lazily creates and caches the callback for the three-argument setter. The Action
        /// type parameters must follow the (IIZ) signature order.
        /// </summary>
        static Delegate GetSetNextOnLayoutAdjustments_IIZHandler ()
        {
            if (cb_setNextOnLayoutAdjustments_IIZ == null)
                cb_setNextOnLayoutAdjustments_IIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, bool>) n_SetNextOnLayoutAdjustments_IIZ);
            return cb_setNextOnLayoutAdjustments_IIZ;
        }

        static void n_SetNextOnLayoutAdjustments_IIZ (IntPtr jnienv, IntPtr native__this, int p0, int p1, bool p2)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetNextOnLayoutAdjustments (p0, p1, p2);
        }

        [global::Android.Runtime.Register ("setNextOnLayoutAdjustments", "(IIZ)V", "GetSetNextOnLayoutAdjustments_IIZHandler")]
        public virtual unsafe void SetNextOnLayoutAdjustments (int p0, int p1, bool p2)
        {
            // There are three slots in signature order: int, int, then boolean.
            var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue (p1);
            __args [2] = new global::Java.Interop.JniArgumentValue (p2);
            // Each slot's JNI type must line up with "(IIZ)V". A mismatch is not detected before
            // the call and can corrupt the values Java receives.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setNextOnLayoutAdjustments.(IIZ)V", this, __args);
        }


        static Delegate GetSetOverprint_Lcom_pdftron_pdf_PDFViewCtrl_OverPrintMode_Handler ()
        {
            if (cb_setOverprint_Lcom_pdftron_pdf_PDFViewCtrl_OverPrintMode_ == null)
                cb_setOverprint_Lcom_pdftron_pdf_PDFViewCtrl_OverPrintMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOverprint_Lcom_pdftron_pdf_PDFViewCtrl_OverPrintMode_);
            return cb_setOverprint_Lcom_pdftron_pdf_PDFViewCtrl_OverPrintMode_;
        }

        static void n_SetOverprint_Lcom_pdftron_pdf_PDFViewCtrl_OverPrintMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The mode handle is wrapped without taking ownership. A zero handle yields null,
            // which is then passed on to SetOverprint.
            global::ixratra.PDF.PDFViewCtrl.OverprintPreviewModes p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.OverprintPreviewModes> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.SetOverprint (p0);
        }

        /// <summary>
        /// Sets the overprint preview mode. The overprint preview is simulated using a set of heuristic rules.
        /// <para>The accuracy of the overprint simulation depend on whether the color spaces being overprinted are ICCBased or Separation color spaces However, the results may still not be accurate when the two overlapping objects are of different colors and have a different (non-white) tintTransform. For precise results it is recommended that preview be done on-screen (which is always accurate)</para>
        /// <para>[Android API] `PDFViewCtrl.setOverprint`</para>
        /// </summary>
        /// <param name="p0">specifies the simulated overprint mode.</param>
        [global::Android.Runtime.Register ("setOverprint", "(Lcom/pdftron/pdf/PDFViewCtrl$OverPrintMode;)V", "GetSetOverprint_Lcom_pdftron_pdf_PDFViewCtrl_OverPrintMode_Handler")]
        public virtual unsafe void SetOverprint (global::ixratra.PDF.PDFViewCtrl.OverprintPreviewModes p0)
        {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            // Enum-like modes are Java objects in this binding, so the argument is a handle rather
            // than an int. That is why it needs the null check and the KeepAlive that follows.
            __args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setOverprint.(Lcom/pdftron/pdf/PDFViewCtrl$OverPrintMode;)V", this, __args);
            // This keeps the mode object alive across the JNI call for the same reason as the
            // listener setters. A null mode is passed through as a Java null.
            global::System.GC.KeepAlive (p0);
        }


        static Delegate GetSetPageBorderVisibility_ZHandler ()
        {
            if (cb_setPageBorderVisibility_Z == null)
                cb_setPageBorderVisibility_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPageBorderVisibility_Z);
            return cb_setPageBorderVisibility_Z;
        }

        static void n_SetPageBorderVisibility_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetPageBorderVisibility (p0);
        }

        /// <summary>
        /// Sets the visibility of page borders. Page borders are turned on by default.
        /// <para>[Android API] `PDFViewCtrl.setPageBorderVisibility`</para>
        /// </summary>
        /// <param name="p0"><c>true</c> to make page borders visible, <c>false</c> otherwise</param>
        [global::Android.Runtime.Register ("setPageBorderVisibility", "(Z)V", "GetSetPageBorderVisibility_ZHandler")]
        public virtual unsafe void SetPageBorderVisibility (bool p0)
        {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setPageBorderVisibility.(Z)V", this, __args);
        }


        /// <summary>
        /// The Action has four int parameters after the env and instance pointers, matching
        /// "(IIII)".
        /// </summary>
        static Delegate GetSetPageSpacing_IIIIHandler ()
        {
            if (cb_setPageSpacing_IIII == null)
                cb_setPageSpacing_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetPageSpacing_IIII);
            return cb_setPageSpacing_IIII;
        }

        static void n_SetPageSpacing_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetPageSpacing (p0, p1, p2, p3);
        }

        /// <summary>
        /// Sets the distance between each page when in a page layout.
        /// <para>Values are in pixels where higher values will spread out the pages further apart while lower values will make the pages return closer together.
        /// [Android API] `PDFViewCtrl.setPageSpacing`</para>
        /// </summary>
        /// <param name="p0"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        [global::Android.Runtime.Register ("setPageSpacing", "(IIII)V", "GetSetPageSpacing_IIIIHandler")]
        public virtual unsafe void SetPageSpacing (int p0, int p1, int p2, int p3)
        {
            // Four int slots are passed in the same order as p0 through p3. The Java side decides
            // what each one means.
            var __args = stackalloc global::Java.Interop.JniArgumentValue [4];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue (p1);
            __args [2] = new global::Java.Interop.JniArgumentValue (p2);
            __args [3] = new global::Java.Interop.JniArgumentValue (p3);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setPageSpacing.(IIII)V", this, __args);
        }


        static Delegate GetSetPageSpacingDP_IIIIHandler ()
        {
            if (cb_setPageSpacingDP_IIII == null)
                cb_setPageSpacingDP_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetPageSpacingDP_IIII);
            return cb_setPageSpacingDP_IIII;
        }

        static void n_SetPageSpacingDP_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetPageSpacingDP (p0, p1, p2, p3);
        }

        /// <summary>
        /// This setter (like <see cref="!:setPageSpacing(int, int, int, int)" />) takes in values which are distances when in a page layout.
        /// <para>The values are denoted in DP which is a form of pixels, but the distances will be equal across densities.
        /// [Android API] `PDFViewCtrl.setPageSpacingDP`</para>
        /// </summary>
        /// <param name="p0"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        [global::Android.Runtime.Register ("setPageSpacingDP", "(IIII)V", "GetSetPageSpacingDP_IIIIHandler")]
        public virtual unsafe void SetPageSpacingDP (int p0, int p1, int p2, int p3)
        {
            // This uses the same four-int layout as SetPageSpacing. The values are handed over
            // unchanged, and any conversion from DP to pixels is left to Java.
            var __args = stackalloc global::Java.Interop.JniArgumentValue [4];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue (p1);
            __args [2] = new global::Java.Interop.JniArgumentValue (p2);
            __args [3] = new global::Java.Interop.JniArgumentValue (p3);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setPageSpacingDP.(IIII)V", this, __args);
        }


        static Delegate GetSetPageTransparencyGrid_ZHandler ()
        {
            if (cb_setPageTransparencyGrid_Z == null)
                cb_setPageTransparencyGrid_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPageTransparencyGrid_Z);
            return cb_setPageTransparencyGrid_Z;
        }

        static void n_SetPageTransparencyGrid_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetPageTransparencyGrid (p0);
        }

        /// <summary>
        /// Should the transparency grid pattern be rendered as the page background when the document itself is transparent.
        /// <para>By default, the checkered transparency pattern will be rendered. If this is set to false, white background will be rendered. [Android API] `PDFViewCtrl.setPageTransparencyGrid`</para>
        /// </summary>
        /// <param name="p0"></param>
        [global::Android.Runtime.Register ("setPageTransparencyGrid", "(Z)V", "GetSetPageTransparencyGrid_ZHandler")]
        public virtual unsafe void SetPageTransparencyGrid (bool p0)
        {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setPageTransparencyGrid.(Z)V", this, __args);
        }


        static Delegate GetSetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZHandler ()
        {
            if (cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZ == null)
                cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, bool>) n_SetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZ);
            return cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZ;
        }

        /// <summary>
        /// The view mode arrives as a handle and is wrapped before the virtual dispatch. The
        /// remaining arguments pass straight through.
        /// </summary>
        static void n_SetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, bool p3)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::ixratra.PDF.PDFViewCtrl.PageViewModes p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PageViewModes> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.SetPageViewMode (p0, p1, p2, p3);
        }

        [global::Android.Runtime.Register ("setPageViewMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;IIZ)V", "GetSetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZHandler")]
        public virtual unsafe void SetPageViewMode (global::ixratra.PDF.PDFViewCtrl.PageViewModes p0, int p1, int p2, bool p3)
        {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [4];
            // The mode goes first in the argument array, and the order must match the (L...;IIZ)
            // JNI signature exactly. The JNI call trusts the declared layout and does not check
            // the types it is given.
            __args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new global::Java.Interop.JniArgumentValue (p1);
            __args [2] = new global::Java.Interop.JniArgumentValue (p2);
            __args [3] = new global::Java.Interop.JniArgumentValue (p3);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setPageViewMode.(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;IIZ)V", this, __args);
            // This keeps the view-mode wrapper reachable until setPageViewMode has returned on the
            // Java side.
            global::System.GC.KeepAlive (p0);
        }


        static Delegate GetSetPathHinting_ZHandler ()
        {
            if (cb_setPathHinting_Z == null)
                cb_setPathHinting_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPathHinting_Z);
            return cb_setPathHinting_Z;
        }

        static void n_SetPathHinting_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetPathHinting (p0);
        }

        /// <summary>
        /// Path hinting will only draw paths which measure over 8 pixels on the screen.
        /// <para>This can greatly increase performance with a minimal loss in image quality.
        /// [Android API] `PDFViewCtrl.setPathHinting`</para>
        /// </summary>
        /// <param name="p0"></param>
        [global::Android.Runtime.Register ("setPathHinting", "(Z)V", "GetSetPathHinting_ZHandler")]
        public virtual unsafe void SetPathHinting (bool p0)
        {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setPathHinting.(Z)V", this, __args);
        }


        /// <summary>
        /// The Action type parameters (bool, int, int) follow the "(ZII)" descriptor order.
        /// </summary>
        static Delegate GetSetProgressiveRendering_ZIIHandler ()
        {
            if (cb_setProgressiveRendering_ZII == null)
                cb_setProgressiveRendering_ZII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, int, int>) n_SetProgressiveRendering_ZII);
            return cb_setProgressiveRendering_ZII;
        }

        static void n_SetProgressiveRendering_ZII (IntPtr jnienv, IntPtr native__this, bool p0, int p1, int p2)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetProgressiveRendering (p0, p1, p2);
        }

        /// <summary>
        /// Progressive rendering allows the PDFView to display a blurry example of the displayed page while it is being fully rendered.
        /// <para>[Android API] `PDFViewCtrl.setProgressiveRendering`</para>
        /// </summary>
        /// <param name="p0"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        [global::Android.Runtime.Register ("setProgressiveRendering", "(ZII)V", "GetSetProgressiveRendering_ZIIHandler")]
        public virtual unsafe void SetProgressiveRendering (bool p0, int p1, int p2)
        {
            // The boolean goes first, then the two ints, in the order given by "(ZII)V".
            var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            __args [1] = new global::Java.Interop.JniArgumentValue (p1);
            __args [2] = new global::Java.Interop.JniArgumentValue (p2);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setProgressiveRendering.(ZII)V", this, __args);
        }


        static Delegate GetSetRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DDHandler ()
        {
            if (cb_setRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DD == null)
                cb_setRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, double, double>) n_SetRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DD);
            return cb_setRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DD;
        }

        /// <summary>
        /// The mode handle is resolved to its managed wrapper, and the two doubles pass through
        /// unchanged.
        /// </summary>
        static void n_SetRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DD (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1, double p2)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::ixratra.PDF.PDFViewCtrl.PageViewModes p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PageViewModes> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.SetRelativeZoomLimits (p0, p1, p2);
        }

        [global::Android.Runtime.Register ("setRelativeZoomLimits", "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;DD)V", "GetSetRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DDHandler")]
        public virtual unsafe void SetRelativeZoomLimits (global::ixratra.PDF.PDFViewCtrl.PageViewModes p0, double p1, double p2)
        {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
            // The argument slots follow the signature (PageViewMode, double, double). Swapping the
            // two doubles would compile and run, but the values would reach Java in the wrong
            // order.
            __args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new global::Java.Interop.JniArgumentValue (p1);
            __args [2] = new global::Java.Interop.JniArgumentValue (p2);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setRelativeZoomLimits.(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;DD)V", this, __args);
            // This keeps the view-mode wrapper alive until the native zoom-limit call returns.
            global::System.GC.KeepAlive (p0);
        }


        /// <summary>
        /// The Action uses long because the JNI descriptor J is a 64-bit Java long.
        /// </summary>
        static Delegate GetSetRenderedContentCacheSize_JHandler ()
        {
            if (cb_setRenderedContentCacheSize_J == null)
                cb_setRenderedContentCacheSize_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetRenderedContentCacheSize_J);
            return cb_setRenderedContentCacheSize_J;
        }

        static void n_SetRenderedContentCacheSize_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetRenderedContentCacheSize (p0);
        }

        /// <summary>
        /// Sets the maximum size of memory that will be allocated for the rendered page cache.
        /// <para>By making this number smaller, less memory will be taken up by the rendered page cache. [Android API] `PDFViewCtrl.setRenderedContentCacheSize`</para>
        /// </summary>
        [global::Android.Runtime.Register ("setRenderedContentCacheSize", "(J)V", "GetSetRenderedContentCacheSize_JHandler")]
        public virtual unsafe void SetRenderedContentCacheSize (long p0)
        {
            // The 64-bit value is passed as a jlong, so large byte counts are not truncated on the
            // managed side.
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new global::Java.Interop.JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setRenderedContentCacheSize.(J)V", this, __args);
        }


        /// <summary>
        /// This caches the callback for setRenderingListener, which takes one object handle after
        /// the env and instance pointers.
        /// </summary>
        static Delegate GetSetRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_Handler ()
        {
            if (cb_setRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_ == null)
                cb_setRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_);
            return cb_setRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_;
        }

        static void n_SetRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            PDFViewCtrl __this = global::Java.Lang.Object.GetObject<PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The listener handle is wrapped without ownership transfer. A zero handle gives null,
            // which means the listener is cleared.
            global::ixratra.PDF.PDFViewCtrl.IRenderingListener? p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.IRenderingListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.SetRenderingListener (p0);
        }

        [global::Android.Runtime.Register ("setRenderingListener", "(Lcom/pdftron/pdf/PDFViewCtrl$RenderingListener;)V", "GetSetRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_Handler")]
        public virtual unsafe void SetRenderingListener (global::ixratra.PDF.PDFViewCtrl.IRenderingListener? p0)
        {
            var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            // Passing null here hands a Java null to setRenderingListener.
            __args [0] = new global::Java.Interop.JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setRenderingListener.(Lcom/pdftron/pdf/PDFViewCtrl$RenderingListener;)V", this, __args);
            // This keeps the rendering listener's peer reachable until the Java setter has stored
            // its own reference.
            global::System.GC.KeepAlive (p0);
        }

	}
}
