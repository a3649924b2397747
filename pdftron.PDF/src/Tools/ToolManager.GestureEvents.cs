/*
 * Maps the Java ToolManager's listener callbacks onto .NET events and binds the Java
 * AdvancedAnnotationListener interface in both directions. Each event accessor pair goes through
 * EventHelper. Adding a handler reuses or creates one implementor per listener kind, installs it
 * with the matching Set...Listener call and attaches the handler. Removing detaches the handler
 * and uninstalls the listener once the implementor has none left. Gesture and scroll events share
 * one implementor, the quick-menu events share another, and SpecialAnnotation has its own. The
 * nested invoker caches JNI method IDs per instance for outgoing calls and static callback
 * delegates for incoming ones.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Content.Res;

using pdftron.PDF.Annots;
using pdftron.PDF.Config;
using pdftron.PDF.Controls;
using pdftron.PDF.Model;

using ixratra.Common;
using ixratra.PDF;
using ixratra.PDF.Annots;
using ixratra.PDF.Controls;
using Java.Interop;

namespace pdftron.PDF.Tools
{
    unsafe public partial class ToolManager : Java.Lang.Object, ixratra.PDF.PDFViewCtrl.IActionCompletedListener, ixratra.PDF.PDFViewCtrl.IToolManager
    {
        /// <summary>
        /// JNI binding metadata for the Java class com/pdftron/pdf/tools/ToolManager; built once
        /// when the type initializes and shared by every instance for member lookups.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/pdftron/pdf/tools/ToolManager", typeof(ToolManager));

        /// <summary>
        /// Every pre-tool-manager event, LongPress through Up, shares one implementor held in
        /// weak_implementor_SetPreToolManagerListener, so one Java listener serves all of them.
        /// Example: adding a LongPress handler creates the implementor and calls
        /// SetPreToolManagerListener with it; adding a Move handler afterwards finds that same
        /// implementor and only appends to OnMoveHandler.
        /// </summary>
        public event EventHandler<LongPressEventArgs> LongPress {
            add {
                // Create-or-reuse step: the factory runs only when the weak reference holds no
                // live implementor, and the last lambda attaches this handler to the implementor's
                // long-press delegate.
                EventHelper.AddEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    __CreateIPreToolManagerListenerImplementor,
                    SetPreToolManagerListener,
                    __h => __h.OnLongPressHandler += value);
            }
            remove {
                // Detaches the handler, then asks __IsEmpty whether any handler for any of the
                // shared events remains; only when none does is the Java listener cleared by
                // passing null. Continuing the example, removing LongPress while a Move handler
                // exists leaves the listener installed, and removing Move afterwards clears it.
                EventHelper.RemoveEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    IPreToolManagerListenerImplementor.__IsEmpty,
                    __v => SetPreToolManagerListener(null),
                    __h => __h.OnLongPressHandler -= value);
            }
        }

        /// <summary>
        /// Same shared implementor as LongPress; this accessor pair differs only in touching
        /// OnMoveHandler.
        /// </summary>
        public event EventHandler<MoveEventArgs> Move {
            add {
                EventHelper.AddEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    __CreateIPreToolManagerListenerImplementor,
                    SetPreToolManagerListener,
                    __h => __h.OnMoveHandler += value);
            }
            remove {
                EventHelper.RemoveEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    IPreToolManagerListenerImplementor.__IsEmpty,
                    __v => SetPreToolManagerListener(null),
                    __h => __h.OnMoveHandler -= value);
            }
        }

        /// <summary>
        /// Scale, ScaleBegin and ScaleEnd are three separate delegates on the same implementor, so
        /// a subscriber to just one of them still installs the whole pre-tool-manager listener.
        /// </summary>
        public event EventHandler<ScaleEventArgs> Scale {
            add {
                EventHelper.AddEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    __CreateIPreToolManagerListenerImplementor,
                    SetPreToolManagerListener,
                    __h => __h.OnScaleHandler += value);
            }
            remove {
                EventHelper.RemoveEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    IPreToolManagerListenerImplementor.__IsEmpty,
                    __v => SetPreToolManagerListener(null),
                    __h => __h.OnScaleHandler -= value);
            }
        }

        public event EventHandler<ScaleBeginEventArgs> ScaleBegin {
            add {
                EventHelper.AddEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    __CreateIPreToolManagerListenerImplementor,
                    SetPreToolManagerListener,
                    __h => __h.OnScaleBeginHandler += value);
            }
            remove {
                EventHelper.RemoveEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    IPreToolManagerListenerImplementor.__IsEmpty,
                    __v => SetPreToolManagerListener(null),
                    __h => __h.OnScaleBeginHandler -= value);
            }
        }

        public event EventHandler<ScaleEndEventArgs> ScaleEnd {
            add {
                EventHelper.AddEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    __CreateIPreToolManagerListenerImplementor,
                    SetPreToolManagerListener,
                    __h => __h.OnScaleEndHandler += value);
            }
            remove {
                EventHelper.RemoveEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    IPreToolManagerListenerImplementor.__IsEmpty,
                    __v => SetPreToolManagerListener(null),
                    __h => __h.OnScaleEndHandler -= value);
            }
        }

        /// <summary>
        /// ScrollChanged also rides the pre-tool-manager listener, so its handlers count toward
        /// __IsEmpty exactly like the gesture events.
        /// </summary>
        public event EventHandler<ScrollChangedEventArgs> ScrollChanged {
            add {
                EventHelper.AddEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    __CreateIPreToolManagerListenerImplementor,
                    SetPreToolManagerListener,
                    __h => __h.OnScrollChangedHandler += value);
            }
            remove {
                EventHelper.RemoveEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    IPreToolManagerListenerImplementor.__IsEmpty,
                    __v => SetPreToolManagerListener(null),
                    __h => __h.OnScrollChangedHandler -= value);
            }
        }

        /// <summary>
        /// While any SingleTapConfirmed handler is attached, the shared listener stays installed
        /// even if every other gesture event has been unsubscribed.
        /// </summary>
        public event EventHandler<SingleTapConfirmedEventArgs> SingleTapConfirmed {
            add {
                EventHelper.AddEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    __CreateIPreToolManagerListenerImplementor,
                    SetPreToolManagerListener,
                    __h => __h.OnSingleTapConfirmedHandler += value);
            }
            remove {
                EventHelper.RemoveEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    IPreToolManagerListenerImplementor.__IsEmpty,
                    __v => SetPreToolManagerListener(null),
                    __h => __h.OnSingleTapConfirmedHandler -= value);
            }
        }

        /// <summary>
        /// Last of the pre-tool-manager events; removing its handler is the step that uninstalls
        /// the shared listener when it was the only handler left.
        /// </summary>
        public event EventHandler<UpEventArgs> Up {
            add {
                EventHelper.AddEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    __CreateIPreToolManagerListenerImplementor,
                    SetPreToolManagerListener,
                    __h => __h.OnUpHandler += value);
            }
            remove {
                EventHelper.RemoveEventHandler<IPreToolManagerListener, IPreToolManagerListenerImplementor>(
                    ref weak_implementor_SetPreToolManagerListener,
                    IPreToolManagerListenerImplementor.__IsEmpty,
                    __v => SetPreToolManagerListener(null),
                    __h => __h.OnUpHandler -= value);
            }
        }

        /// <summary>
        /// Factory handed to EventHelper; it is invoked only when no live implementor exists, so
        /// repeated subscriptions do not create extra Java listener objects.
        /// </summary>
        IPreToolManagerListenerImplementor __CreateIPreToolManagerListenerImplementor()
        {
            return new IPreToolManagerListenerImplementor(this);
        }

        /// <summary>
        /// Quick-menu events use a second, independent implementor in
        /// weak_implementor_SetQuickMenuListener, so subscribing or unsubscribing here never
        /// installs or clears the pre-tool-manager listener.
        /// </summary>
        public event EventHandler<QuickMenuClickedEventArgs> QuickMenuClicked {
            add {
                EventHelper.AddEventHandler<IQuickMenuListener, IQuickMenuListenerImplementor>(
                    ref weak_implementor_SetQuickMenuListener,
                    __CreateIQuickMenuListenerImplementor,
                    SetQuickMenuListener,
                    __h => __h.OnQuickMenuClickedHandler += value);
            }
            remove {
                EventHelper.RemoveEventHandler<IQuickMenuListener, IQuickMenuListenerImplementor>(
                    ref weak_implementor_SetQuickMenuListener,
                    IQuickMenuListenerImplementor.__IsEmpty,
                    __v => SetQuickMenuListener(null),
                    __h => __h.OnQuickMenuClickedHandler -= value);
            }
        }

        /// <summary>
        /// Declared with the plain EventHandler type because this callback carries no
        /// event-specific arguments; it still shares the quick-menu implementor.
        /// </summary>
        public event EventHandler QuickMenuDismissed {
            add {
                EventHelper.AddEventHandler<IQuickMenuListener, IQuickMenuListenerImplementor>(
                    ref weak_implementor_SetQuickMenuListener,
                    __CreateIQuickMenuListenerImplementor,
                    SetQuickMenuListener,
                    __h => __h.OnQuickMenuDismissedHandler += value);
            }
            remove {
                EventHelper.RemoveEventHandler<IQuickMenuListener, IQuickMenuListenerImplementor>(
                    ref weak_implementor_SetQuickMenuListener,
                    IQuickMenuListenerImplementor.__IsEmpty,
                    __v => SetQuickMenuListener(null),
                    __h => __h.OnQuickMenuDismissedHandler -= value);
            }
        }

        public event EventHandler QuickMenuShown {
            add {
                EventHelper.AddEventHandler<IQuickMenuListener, IQuickMenuListenerImplementor>(
                    ref weak_implementor_SetQuickMenuListener,
                    __CreateIQuickMenuListenerImplementor,
                    SetQuickMenuListener,
                    __h => __h.OnQuickMenuShownHandler += value);
            }
            remove {
                EventHelper.RemoveEventHandler<IQuickMenuListener, IQuickMenuListenerImplementor>(
                    ref weak_implementor_SetQuickMenuListener,
                    IQuickMenuListenerImplementor.__IsEmpty,
                    __v => SetQuickMenuListener(null),
                    __h => __h.OnQuickMenuShownHandler -= value);
            }
        }

        /// <summary>
        /// Fourth event on the quick-menu implementor; the quick-menu listener is cleared only
        /// after handlers for all four quick-menu events are gone.
        /// </summary>
        public event EventHandler<ShowQuickMenuEventArgs> ShowQuickMenu {
            add {
                EventHelper.AddEventHandler<IQuickMenuListener, IQuickMenuListenerImplementor>(
                    ref weak_implementor_SetQuickMenuListener,
                    __CreateIQuickMenuListenerImplementor,
                    SetQuickMenuListener,
                    __h => __h.OnShowQuickMenuHandler += value);
            }
            remove {
                EventHelper.RemoveEventHandler<IQuickMenuListener, IQuickMenuListenerImplementor>(
                    ref weak_implementor_SetQuickMenuListener,
                    IQuickMenuListenerImplementor.__IsEmpty,
                    __v => SetQuickMenuListener(null),
                    __h => __h.OnShowQuickMenuHandler -= value);
            }
        }

        /// <summary>
        /// Factory for the quick-menu implementor, run only when the weak reference holds no live
        /// one.
        /// </summary>
        IQuickMenuListenerImplementor __CreateIQuickMenuListenerImplementor()
        {
            return new IQuickMenuListenerImplementor(this);
        }

        /// <summary>
        /// SpecialAnnotation is the only event on its listener, so __IsEmpty becomes true as soon
        /// as its last handler is removed and the Java listener is then set to null. The
        /// implementor's single delegate is named Handler rather than after the event.
        /// </summary>
        public event EventHandler<SpecialAnnotationEventArgs> SpecialAnnotation {
            add {
                EventHelper.AddEventHandler<ISpecialAnnotationListener, ISpecialAnnotationListenerImplementor>(
                    ref weak_implementor_SetSpecialAnnotationListener,
                    __CreateISpecialAnnotationListenerImplementor,
                    SetSpecialAnnotationListener,
                    __h => __h.Handler += value);
            }
            remove {
                EventHelper.RemoveEventHandler<ISpecialAnnotationListener, ISpecialAnnotationListenerImplementor>(
                    ref weak_implementor_SetSpecialAnnotationListener,
                    ISpecialAnnotationListenerImplementor.__IsEmpty,
                    __v => SetSpecialAnnotationListener(null),
                    __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Factory for the special-annotation implementor, run only when the weak reference holds
        /// no live one.
        /// </summary>
        ISpecialAnnotationListenerImplementor __CreateISpecialAnnotationListenerImplementor()
        {
            return new ISpecialAnnotationListenerImplementor(this);
        }

        [global::Android.Runtime.Register("com/pdftron/pdf/tools/ToolManager$AdvancedAnnotationListener", DoNotGenerateAcw=true)]
        internal partial class IAdvancedAnnotationListenerInvoker : global::Java.Lang.Object, IAdvancedAnnotationListener {

            /// <summary>
            /// Global JNI reference to the runtime Java class of the wrapped object; the method IDs
            /// below are resolved against it. Created in the constructor and released in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Static cb_ fields cache the delegates Java invokes for incoming calls, one per
            /// callback and shared across instances; the paired id_ fields cache method IDs per
            /// instance for outgoing calls and stay IntPtr.Zero until first used.
            /// </summary>
            static Delegate cb_attachFileSelected_Landroid_graphics_PointF_;
            IntPtr id_attachFileSelected_Landroid_graphics_PointF_;
            static Delegate cb_fileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_;
            IntPtr id_fileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_;
            static Delegate cb_freeTextInlineEditingStarted;
            IntPtr id_freeTextInlineEditingStarted;
            static Delegate cb_freehandStylusUsedFirstTime;
            IntPtr id_freehandStylusUsedFirstTime;
            static Delegate cb_imageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_;
            IntPtr id_imageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_;
            static Delegate cb_imageStamperSelected_Landroid_graphics_PointF_;
            IntPtr id_imageStamperSelected_Landroid_graphics_PointF_;

            /// <summary>
            /// JNI metadata for the listener interface itself; java_class_ref reads its class
            /// handle for the instance-of check in Validate.
            /// </summary>
            static readonly JniPeerMembers _listener_members = new XAPeerMembers("com/pdftron/pdf/tools/ToolManager$AdvancedAnnotationListener", typeof(IAdvancedAnnotationListenerInvoker));

            static IntPtr java_class_ref {
                get { return _listener_members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns the managed peer for a Java handle; transfer decides whether ownership of
            /// the handle's reference passes to the returned wrapper.
            /// </summary>
            public static IAdvancedAnnotationListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IAdvancedAnnotationListener>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor because it is evaluated in the base(...) argument
            /// list, so a handle whose object does not implement AdvancedAnnotationListener throws
            /// InvalidCastException before any wrapper state is set up; the message names the
            /// object's actual Java class.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.pdftron.pdf.tools.ToolManager.AdvancedAnnotationListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference at most once: the zero check and reset make a
            /// second Dispose a no-op for it, and base disposal runs afterwards.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            public IAdvancedAnnotationListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass yields a local reference valid only in the current JNI frame, so
                // it is promoted to a global reference for later calls and the local one is
                // deleted right away to free its slot in the local reference table.
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Creates the JNI callback delegate on first request and returns the cached one
            /// afterwards; the Action signature (env, this, point) must match
            /// n_AttachFileSelected_Landroid_graphics_PointF_ exactly.
            /// </summary>
            static Delegate GetAttachFileSelected_Landroid_graphics_PointF_Handler()
            {
                if (cb_attachFileSelected_Landroid_graphics_PointF_ == null)
                    cb_attachFileSelected_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AttachFileSelected_Landroid_graphics_PointF_);
                return cb_attachFileSelected_Landroid_graphics_PointF_;
            }

            /// <summary>
            /// Entry point for Java: resolves the managed object behind native__this and the PointF
            /// argument without taking ownership of either Java reference, then forwards to the
            /// managed implementation. A null Java point arrives as a null PointF.
            /// </summary>
            static void n_AttachFileSelected_Landroid_graphics_PointF_(IntPtr jnienv, IntPtr native__this, IntPtr native_targetPoint)
            {
                var __this = global::Java.Lang.Object.GetObject<IAdvancedAnnotationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var targetPoint = global::Java.Lang.Object.GetObject<PointF>(native_targetPoint, JniHandleOwnership.DoNotTransfer);
                __this.AttachFileSelected(targetPoint);
            }

            /// <summary>
            /// Outgoing direction: calls attachFileSelected on the wrapped Java object. The method
            /// ID is looked up once with the JNI signature (Landroid/graphics/PointF;)V, meaning
            /// one PointF argument and void return, then reused by later calls on this instance.
            /// </summary>
            public unsafe void AttachFileSelected(PointF targetPoint)
            {
                if (id_attachFileSelected_Landroid_graphics_PointF_ == IntPtr.Zero)
                    id_attachFileSelected_Landroid_graphics_PointF_ = JNIEnv.GetMethodID(class_ref, "attachFileSelected", "(Landroid/graphics/PointF;)V");
                // The argument buffer lives on the stack and is released when the method returns,
                // so nothing needs pinning; a null point is sent to Java as null through
                // IntPtr.Zero.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(targetPoint == null ? IntPtr.Zero : targetPoint.Handle);
                JNIEnv.CallVoidMethod(Handle, id_attachFileSelected_Landroid_graphics_PointF_, __args);
            }

            /// <summary>
            /// Same lazy caching scheme as the attach-file callback, for the FileAttachment
            /// variant.
            /// </summary>
            static Delegate GetFileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_Handler()
            {
                if (cb_fileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_ == null)
                    cb_fileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_FileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_);
                return cb_fileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_;
            }

            /// <summary>
            /// Wraps the incoming attachment handle as ixratra.PDF.Annots.FileAttachment, again
            /// without taking ownership, before forwarding.
            /// </summary>
            static void n_FileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_(IntPtr jnienv, IntPtr native__this, IntPtr native_attachment)
            {
                var __this = global::Java.Lang.Object.GetObject<IAdvancedAnnotationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var attachment = global::Java.Lang.Object.GetObject<ixratra.PDF.Annots.FileAttachment>(native_attachment, JniHandleOwnership.DoNotTransfer);
                __this.FileAttachmentSelected(attachment);
            }

            /// <summary>
            /// The signature (Lcom/pdftron/pdf/annots/FileAttachment;)V must match the Java
            /// declaration for GetMethodID to find the method; a null attachment is passed as
            /// IntPtr.Zero.
            /// </summary>
            public unsafe void FileAttachmentSelected(ixratra.PDF.Annots.FileAttachment attachment)
            {
                if (id_fileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_ == IntPtr.Zero)
                    id_fileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_ = JNIEnv.GetMethodID(class_ref, "fileAttachmentSelected", "(Lcom/pdftron/pdf/annots/FileAttachment;)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(attachment == null ? IntPtr.Zero : attachment.Handle);
                JNIEnv.CallVoidMethod(Handle, id_fileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_, __args);
            }

            /// <summary>
            /// No-argument callbacks use Action&lt;IntPtr, IntPtr&gt;: only the JNI environment
            /// pointer and the Java this are passed in.
            /// </summary>
            static Delegate GetFreeTextInlineEditingStartedHandler()
            {
                if (cb_freeTextInlineEditingStarted == null)
                    cb_freeTextInlineEditingStarted = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_FreeTextInlineEditingStarted);
                return cb_freeTextInlineEditingStarted;
            }

            static void n_FreeTextInlineEditingStarted(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<IAdvancedAnnotationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.FreeTextInlineEditingStarted();
            }

            /// <summary>
            /// No stackalloc buffer here because ()V takes no arguments, so the CallVoidMethod
            /// overload without an argument array is used.
            /// </summary>
            public void FreeTextInlineEditingStarted()
            {
                if (id_freeTextInlineEditingStarted == IntPtr.Zero)
                    id_freeTextInlineEditingStarted = JNIEnv.GetMethodID(class_ref, "freeTextInlineEditingStarted", "()V");
                JNIEnv.CallVoidMethod(Handle, id_freeTextInlineEditingStarted);
            }

            /// <summary>
            /// Same no-argument pattern as the free-text callback; the delegate is built on first
            /// request and cached in the static field.
            /// </summary>
            static Delegate GetFreehandStylusUsedFirstTimeHandler()
            {
                if (cb_freehandStylusUsedFirstTime == null)
                    cb_freehandStylusUsedFirstTime = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_FreehandStylusUsedFirstTime);
                return cb_freehandStylusUsedFirstTime;
            }

            static void n_FreehandStylusUsedFirstTime(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<IAdvancedAnnotationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.FreehandStylusUsedFirstTime();
            }

            /// <summary>
            /// The Java method ID is resolved lazily on the first call and cached for this
            /// instance.
            /// </summary>
            public void FreehandStylusUsedFirstTime()
            {
                if (id_freehandStylusUsedFirstTime == IntPtr.Zero)
                    id_freehandStylusUsedFirstTime = JNIEnv.GetMethodID(class_ref, "freehandStylusUsedFirstTime", "()V");
                JNIEnv.CallVoidMethod(Handle, id_freehandStylusUsedFirstTime);
            }

            /// <summary>
            /// Five-parameter delegate: environment, this, the PointF handle, a Java int passed by
            /// value, and a java.lang.Long handle, matching the
            /// (Landroid/graphics/PointF;ILjava/lang/Long;) part of the callback name.
            /// </summary>
            static Delegate GetImageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_Handler()
            {
                if (cb_imageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_ == null)
                    cb_imageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>)n_ImageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_);
                return cb_imageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_;
            }

            /// <summary>
            /// The int arrives as a plain value and needs no lookup, while the two object handles
            /// are wrapped as PointF and Java.Lang.Long; a null Long handle gives a null p2 rather
            /// than zero.
            /// </summary>
            static void n_ImageSignatureSelected_Landroid_graphics_PointF_ILjava_lang_Long_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
            {
                var __this = global::Java.Lang.Object.GetObject<IAdvancedAnnotationListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = global::Java.Lang.Object.GetObject<PointF>(native_p0, JniHandleOwnership.DoNotTransfer);
                var p2 = global::Java.Lang.Object.GetObject<Java.Lang.Long>(native_p2, JniHandleOwnership.DoNotTransfer);
                __this.ImageSignatureSelected(p0, p1, p2);
            }
        }
    }
}
