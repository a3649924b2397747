/*
 * Connects Java callbacks on the Java Tool class with managed C# subclasses, in both directions.
 * Each callback has up to three parts: a static n_ entry point that Java reaches through JNI, a
 * Get…Handler that builds and caches a delegate for that entry point, and a method tagged with
 * Register whose default body calls the Java implementation through the _members invoker. A call
 * from Java goes from n_ to the managed virtual method, so a C# override runs; the default body
 * then forwards to Java using the method's JNI name-and-descriptor string. Object arguments cross
 * as raw JNI handles, with null mapped to IntPtr.Zero, and results come back as bool or nothing.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Tools
{
    public abstract partial class Tool : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.ITool
    {
        /// <summary>
        /// Entry point Java calls when a managed subclass overrides OnDrawEdgeEffects. Every n_
        /// method starts with jnienv and the Java this, followed by the Java arguments in
        /// descriptor order: here a Canvas handle and two ints.
        /// </summary>
        static bool n_OnDrawEdgeEffects_Landroid_graphics_Canvas_II(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1, int p2)
        {
            // DoNotTransfer leaves the JNI reference owned by the caller, so the peer wrapper
            // found here neither takes it over nor releases it.
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // A null Canvas from Java arrives as IntPtr.Zero and comes back as null. The ! only
            // silences the nullable warning, and the nullable parameter of OnDrawEdgeEffects
            // accepts null.
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // This is a virtual call, so a C# override receives the event, and its bool goes
            // straight back to Java as the method's result.
            bool __ret = __this.OnDrawEdgeEffects(p0, p1, p2);
            return __ret;
        }

        [global::Android.Runtime.Register("onDrawEdgeEffects", "(Landroid/graphics/Canvas;II)Z", "GetOnDrawEdgeEffects_Landroid_graphics_Canvas_IIHandler")]
        public virtual unsafe bool OnDrawEdgeEffects(global::Android.Graphics.Canvas? p0, int p1, int p2)
        {
            // There is one slot per Java parameter. stackalloc keeps the slots on the stack for
            // the call only, which is why the method is unsafe.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
            // Null becomes a zero handle, which Java sees as null. Any other value passes the
            // Canvas's own handle, so Java receives the same underlying object.
            __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            __args[2] = new global::Java.Interop.JniArgumentValue(p2);
            // The key must match the Java method's name and descriptor exactly, or the method
            // lookup fails. An override that calls base.OnDrawEdgeEffects reaches the Java
            // implementation through this line.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onDrawEdgeEffects.(Landroid/graphics/Canvas;II)Z", this, __args);
            return __rm;
        }

#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for n_OnFlingStop on the first request and caches it in
        /// cb_onFlingStop, so later requests reuse that instance. CreateDelegate wraps the call so
        /// that a managed exception is handled at the JNI boundary instead of unwinding into Java
        /// frames.
        /// </summary>
        static global::System.Delegate GetOnFlingStopHandler() =>
            cb_onFlingStop ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, bool>(n_OnFlingStop));
#pragma warning restore 0169

        /// <summary>
        /// Takes only the two JNI pointers, matching the empty parameter list in the ()Z
        /// descriptor.
        /// </summary>
        static bool n_OnFlingStop(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The override's answer becomes the boolean returned to Java.
            bool __ret = __this.OnFlingStop();
            return __ret;
        }

        /// <summary>
        /// ()Z means no parameters and a boolean result.
        /// </summary>
        [global::Android.Runtime.Register("onFlingStop", "()Z", "GetOnFlingStopHandler")]
        public virtual unsafe bool OnFlingStop()
        {
            const string __id = "onFlingStop.()Z";
            // null replaces the argument array because the Java method takes no parameters.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            return __rm;
        }

        /// <summary>
        /// The connector is empty and the method is not virtual, so no handler exists for Java to
        /// call back into C#. A C# subclass cannot override this callback; the method only calls
        /// into Java.
        /// </summary>
        [global::Android.Runtime.Register("onInterceptAnnotationHandling", "(Lcom/pdftron/pdf/Annot;)Z", "")]
        protected unsafe bool OnInterceptAnnotationHandling(global::ixratra.PDF.Annot? p0)
        {
            const string __id = "onInterceptAnnotationHandling.(Lcom/pdftron/pdf/Annot;)Z";
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // A nonvirtual call runs the implementation declared on the Java Tool class itself and
            // skips any Java subclass override of onInterceptAnnotationHandling.
            var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// This overload also passes a Bundle. The extra Landroid/os/Bundle; in the descriptor is
        /// the only thing that selects this Java overload over the one-argument form.
        /// </summary>
        [global::Android.Runtime.Register("onInterceptAnnotationHandling", "(Lcom/pdftron/pdf/Annot;Landroid/os/Bundle;)Z", "")]
        protected unsafe bool OnInterceptAnnotationHandling(global::ixratra.PDF.Annot? p0, global::Android.OS.Bundle? p1)
        {
            const string __id = "onInterceptAnnotationHandling.(Lcom/pdftron/pdf/Annot;Landroid/os/Bundle;)Z";
            // Two slots, Annot first and Bundle second, in the same order as the descriptor.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // Each argument is checked for null on its own, so a null Bundle with a non-null Annot
            // passes one real handle and one zero.
            __args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, __args);
            return __rm;
        }

#pragma warning disable 0169
        /// <summary>
        /// Func with three IntPtr parameters and a bool result: jnienv, the Java this and the
        /// AlertDialog handle.
        /// </summary>
        static global::System.Delegate GetOnInterceptDialogEvent_Landroid_app_AlertDialog_Handler() =>
            cb_onInterceptDialogEvent_Landroid_app_AlertDialog_ ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, bool>(n_OnInterceptDialogEvent_Landroid_app_AlertDialog_));
#pragma warning restore 0169

        /// <summary>
        /// Java reaches this entry point only through the delegate built above.
        /// </summary>
        static bool n_OnInterceptDialogEvent_Landroid_app_AlertDialog_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The AlertDialog is wrapped without taking ownership of its reference, the same as
            // the Tool itself.
            var p0 = global::Java.Lang.Object.GetObject<global::Android.App.AlertDialog>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.OnInterceptDialogEvent(p0);
            return __ret;
        }

        /// <summary>
        /// Protected but still virtual and given a handler, unlike OnInterceptAnnotationHandling. A
        /// C# subclass can therefore override it, and Java calls will reach that override.
        /// </summary>
        [global::Android.Runtime.Register("onInterceptDialogEvent", "(Landroid/app/AlertDialog;)Z", "GetOnInterceptDialogEvent_Landroid_app_AlertDialog_Handler")]
        protected virtual unsafe bool OnInterceptDialogEvent(global::Android.App.AlertDialog? p0)
        {
            // The key pairs the Java name with its descriptor, because the lookup needs both.
            const string __id = "onInterceptDialogEvent.(Landroid/app/AlertDialog;)Z";
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            // Null dialogs become a zero handle.
            __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
            return __rm;
        }

#pragma warning disable 0169
        /// <summary>
        /// Func&lt;IntPtr, IntPtr, int, IntPtr, bool&gt; mirrors (ILandroid/view/KeyEvent;)Z, with
        /// the two JNI pointers in front.
        /// </summary>
        static global::System.Delegate GetOnKeyUp_ILandroid_view_KeyEvent_Handler() =>
            cb_onKeyUp_ILandroid_view_KeyEvent_ ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, int, global::System.IntPtr, bool>(n_OnKeyUp_ILandroid_view_KeyEvent_));
#pragma warning restore 0169

        /// <summary>
        /// p0 is a primitive int and crosses unchanged; only the KeyEvent needs a handle lookup.
        /// </summary>
        static bool n_OnKeyUp_ILandroid_view_KeyEvent_(global::System.IntPtr jnienv, global::System.IntPtr native__this, int p0, global::System.IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // A null KeyEvent handle gives null here and reaches OnKeyUp as null.
            var p1 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent>(native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.OnKeyUp(p0, p1);
            return __ret;
        }

        /// <summary>
        /// The int comes before the KeyEvent in both the descriptor and the argument slots.
        /// </summary>
        [global::Android.Runtime.Register("onKeyUp", "(ILandroid/view/KeyEvent;)Z", "GetOnKeyUp_ILandroid_view_KeyEvent_Handler")]
        public virtual unsafe bool OnKeyUp(int p0, global::Android.Views.KeyEvent? p1)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            // Primitive ints are stored by value; no handle is involved.
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            // The key string is written inline rather than as a const; the lookup behaves the same
            // either way.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onKeyUp.(ILandroid/view/KeyEvent;)Z", this, __args);
            return __rm;
        }

#pragma warning disable 0169
        /// <summary>
        /// Action rather than Func because onLayout returns void (V), so the entry point has
        /// nothing to hand back.
        /// </summary>
        static global::System.Delegate GetOnLayout_ZIIIIHandler() =>
            cb_onLayout_ZIIII ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr, bool, int, int, int, int>(n_OnLayout_ZIIII));
#pragma warning restore 0169

        /// <summary>
        /// Receives one bool and four ints after the JNI pointers, as (ZIIII)V lists them.
        /// </summary>
        static void n_OnLayout_ZIIII(global::System.IntPtr jnienv, global::System.IntPtr native__this, bool p0, int p1, int p2, int p3, int p4)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // There is no result to return, so control goes back to Java once the override
            // finishes.
            __this.OnLayout(p0, p1, p2, p3, p4);
        }

        /// <summary>
        /// (ZIIII)V means one boolean and four ints, returning nothing.
        /// </summary>
        [global::Android.Runtime.Register("onLayout", "(ZIIII)V", "GetOnLayout_ZIIIIHandler")]
        public virtual unsafe void OnLayout(bool p0, int p1, int p2, int p3, int p4)
        {
            // The five slots follow descriptor order. Swapping two int slots would still compile
            // but would pass the values to the wrong Java parameters.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[5];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            __args[2] = new global::Java.Interop.JniArgumentValue(p2);
            __args[3] = new global::Java.Interop.JniArgumentValue(p3);
            __args[4] = new global::Java.Interop.JniArgumentValue(p4);
            // Void invocation: any Java exception surfaces here, and nothing is returned.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onLayout.(ZIIII)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for n_OnLongPress_Landroid_view_MotionEvent_.
        /// </summary>
        static global::System.Delegate GetOnLongPress_Landroid_view_MotionEvent_Handler() =>
            cb_onLongPress_Landroid_view_MotionEvent_ ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, bool>(n_OnLongPress_Landroid_view_MotionEvent_));
#pragma warning restore 0169

        /// <summary>
        /// Called by Java with a MotionEvent handle, which may be zero.
        /// </summary>
        static bool n_OnLongPress_Landroid_view_MotionEvent_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The bool from the override is the value Java gets back.
            bool __ret = __this.OnLongPress(p0);
            return __ret;
        }

        /// <summary>
        /// (Landroid/view/MotionEvent;)Z means one MotionEvent and a boolean result.
        /// </summary>
        [global::Android.Runtime.Register("onLongPress", "(Landroid/view/MotionEvent;)Z", "GetOnLongPress_Landroid_view_MotionEvent_Handler")]
        public virtual unsafe bool OnLongPress(global::Android.Views.MotionEvent? p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            // Passes the event's handle, or zero when no event is given.
            __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onLongPress.(Landroid/view/MotionEvent;)Z", this, __args);
            return __rm;
        }

#pragma warning disable 0169
        /// <summary>
        /// Four IntPtr parameters and two floats: the JNI pointers, two MotionEvent handles, then
        /// the float values.
        /// </summary>
        static global::System.Delegate GetOnMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler() =>
            cb_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, float, float, bool>(n_OnMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF));
#pragma warning restore 0169

        /// <summary>
        /// Both events are looked up separately, so either one can be null independently.
        /// </summary>
        static bool n_OnMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, global::System.IntPtr native_p1, float p2, float p3)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent>(native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The arguments go to OnMove in the order Java sent them.
            bool __ret = __this.OnMove(p0, p1, p2, p3);
            return __ret;
        }

        /// <summary>
        /// The descriptor lists two MotionEvents followed by two floats (FF), with a boolean
        /// result.
        /// </summary>
        [global::Android.Runtime.Register("onMove", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z", "GetOnMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler")]
        public virtual unsafe bool OnMove(global::Android.Views.MotionEvent? p0, global::Android.Views.MotionEvent? p1, float p2, float p3)
        {
            // Four slots: two handles, then two floats stored by value.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
            __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            __args[2] = new global::Java.Interop.JniArgumentValue(p2);
            __args[3] = new global::Java.Interop.JniArgumentValue(p3);
            // The boolean result is returned to the caller without change.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onMove.(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z", this, __args);
            return __rm;
        }

#pragma warning disable 0169
        /// <summary>
        /// Action&lt;IntPtr, IntPtr, bool&gt; because onNightModeUpdated takes one boolean and
        /// returns void.
        /// </summary>
        static global::System.Delegate GetOnNightModeUpdated_ZHandler() =>
            cb_onNightModeUpdated_Z ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr, bool>(n_OnNightModeUpdated_Z));
#pragma warning restore 0169

        /// <summary>
        /// A JNI boolean arrives here already converted to a C# bool.
        /// </summary>
        static void n_OnNightModeUpdated_Z(global::System.IntPtr jnienv, global::System.IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnNightModeUpdated(p0);
        }

        /// <summary>
        /// (Z)V means one boolean parameter and no result.
        /// </summary>
        [global::Android.Runtime.Register("onNightModeUpdated", "(Z)V", "GetOnNightModeUpdated_ZHandler")]
        public virtual unsafe void OnNightModeUpdated(bool p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            // The single boolean slot is forwarded to the Java implementation.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onNightModeUpdated.(Z)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Two ints and no result, so the delegate type is an Action.
        /// </summary>
        static global::System.Delegate GetOnPageTurning_IIHandler() =>
            cb_onPageTurning_II ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr, int, int>(n_OnPageTurning_II));
#pragma warning restore 0169

        /// <summary>
        /// Forwards the two ints unchanged.
        /// </summary>
        static void n_OnPageTurning_II(global::System.IntPtr jnienv, global::System.IntPtr native__this, int p0, int p1)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnPageTurning(p0, p1);
        }

        /// <summary>
        /// (II)V means two ints, returning void.
        /// </summary>
        [global::Android.Runtime.Register("onPageTurning", "(II)V", "GetOnPageTurning_IIHandler")]
        public virtual unsafe void OnPageTurning(int p0, int p1)
        {
            // The slot order matches the descriptor: p0, then p1.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onPageTurning.(II)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Same delegate shape as the long-press handler: one object handle and a bool result.
        /// </summary>
        static global::System.Delegate GetOnPointerDown_Landroid_view_MotionEvent_Handler() =>
            cb_onPointerDown_Landroid_view_MotionEvent_ ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, bool>(n_OnPointerDown_Landroid_view_MotionEvent_));
#pragma warning restore 0169

        /// <summary>
        /// Entry point for onPointerDown.
        /// </summary>
        static bool n_OnPointerDown_Landroid_view_MotionEvent_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The MotionEvent handle is wrapped without taking ownership.
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.OnPointerDown(p0);
            return __ret;
        }

        /// <summary>
        /// Another single-MotionEvent callback that returns boolean.
        /// </summary>
        [global::Android.Runtime.Register("onPointerDown", "(Landroid/view/MotionEvent;)Z", "GetOnPointerDown_Landroid_view_MotionEvent_Handler")]
        public virtual unsafe bool OnPointerDown(global::Android.Views.MotionEvent? p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            // A zero handle stands for a null event.
            __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onPointerDown.(Landroid/view/MotionEvent;)Z", this, __args);
            return __rm;
        }

#pragma warning disable 0169
        /// <summary>
        /// Action&lt;IntPtr, IntPtr&gt; because the callback has neither arguments nor a result.
        /// </summary>
        static global::System.Delegate GetOnPostSingleTapConfirmedHandler() =>
            cb_onPostSingleTapConfirmed ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr>(n_OnPostSingleTapConfirmed));
#pragma warning restore 0169

        /// <summary>
        /// Needs only the Tool peer, since the callback carries no data.
        /// </summary>
        static void n_OnPostSingleTapConfirmed(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The override runs, then control goes back to Java.
            __this.OnPostSingleTapConfirmed();
        }

        /// <summary>
        /// ()V means no parameters and no result.
        /// </summary>
        [global::Android.Runtime.Register("onPostSingleTapConfirmed", "()V", "GetOnPostSingleTapConfirmedHandler")]
        public virtual unsafe void OnPostSingleTapConfirmed()
        {
            const string __id = "onPostSingleTapConfirmed.()V";
            // A null argument array matches the empty parameter list.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// Action over an int and a float, matching (IF)V.
        /// </summary>
        static global::System.Delegate GetOnPullEdgeEffects_IFHandler() =>
            cb_onPullEdgeEffects_IF ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr, int, float>(n_OnPullEdgeEffects_IF));
#pragma warning restore 0169

        /// <summary>
        /// The int comes first and the float second, as the descriptor orders them.
        /// </summary>
        static void n_OnPullEdgeEffects_IF(global::System.IntPtr jnienv, global::System.IntPtr native__this, int p0, float p1)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnPullEdgeEffects(p0, p1);
        }

        /// <summary>
        /// (IF)V means one int, one float, returning void.
        /// </summary>
        [global::Android.Runtime.Register("onPullEdgeEffects", "(IF)V", "GetOnPullEdgeEffects_IFHandler")]
        public virtual unsafe void OnPullEdgeEffects(int p0, float p1)
        {
            // Two slots, each holding its primitive value directly.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onPullEdgeEffects.(IF)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Func over one QuickMenuItem handle that returns bool.
        /// </summary>
        static global::System.Delegate GetOnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_Handler() =>
            cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_ ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, bool>(n_OnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_));
#pragma warning restore 0169

        /// <summary>
        /// Entry point for onQuickMenuClicked.
        /// </summary>
        static bool n_OnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Wraps the handle as a pdftron.PDF.Tools.QuickMenuItem peer; a zero handle gives
            // null.
            var p0 = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.QuickMenuItem>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.OnQuickMenuClicked(p0);
            return __ret;
        }

        /// <summary>
        /// The parameter type is the managed QuickMenuItem, and the descriptor names its Java
        /// class.
        /// </summary>
        [global::Android.Runtime.Register("onQuickMenuClicked", "(Lcom/pdftron/pdf/tools/QuickMenuItem;)Z", "GetOnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_Handler")]
        public virtual unsafe bool OnQuickMenuClicked(global::pdftron.PDF.Tools.QuickMenuItem? p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            // Reads p0.Handle directly without casting to Java.Lang.Object; null still maps to a
            // zero handle.
            __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
            // Whatever the Java implementation returns is passed back unchanged.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onQuickMenuClicked.(Lcom/pdftron/pdf/tools/QuickMenuItem;)Z", this, __args);
            return __rm;
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for the argument-free release callback.
        /// </summary>
        static global::System.Delegate GetOnReleaseEdgeEffectsHandler() =>
            cb_onReleaseEdgeEffects ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr>(n_OnReleaseEdgeEffects));
#pragma warning restore 0169

        /// <summary>
        /// Only the Tool peer is resolved, since Java passes nothing else.
        /// </summary>
        static void n_OnReleaseEdgeEffects(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnReleaseEdgeEffects();
        }

        /// <summary>
        /// ()V means no parameters and no result.
        /// </summary>
        [global::Android.Runtime.Register("onReleaseEdgeEffects", "()V", "GetOnReleaseEdgeEffectsHandler")]
        public virtual unsafe void OnReleaseEdgeEffects()
        {
            const string __id = "onReleaseEdgeEffects.()V";
            // Invokes the Java body with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// Same delegate shape as the other void, argument-free callbacks.
        /// </summary>
        static global::System.Delegate GetOnRenderingFinishedHandler() =>
            cb_onRenderingFinished ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr>(n_OnRenderingFinished));
#pragma warning restore 0169

        /// <summary>
        /// Entry point for onRenderingFinished.
        /// </summary>
        static void n_OnRenderingFinished(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnRenderingFinished();
        }

        /// <summary>
        /// ()V again: nothing passed, nothing returned.
        /// </summary>
        [global::Android.Runtime.Register("onRenderingFinished", "()V", "GetOnRenderingFinishedHandler")]
        public virtual unsafe void OnRenderingFinished()
        {
            const string __id = "onRenderingFinished.()V";
            // Forwards to the Java implementation with a null argument array.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// Two floats in and a bool out, matching (FF)Z.
        /// </summary>
        static global::System.Delegate GetOnScale_FFHandler() =>
            cb_onScale_FF ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, float, float, bool>(n_OnScale_FF));
#pragma warning restore 0169

        /// <summary>
        /// Floats cross JNI by value, so no lookups are needed beyond the Tool peer.
        /// </summary>
        static bool n_OnScale_FF(global::System.IntPtr jnienv, global::System.IntPtr native__this, float p0, float p1)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.OnScale(p0, p1);
            return __ret;
        }

        /// <summary>
        /// (FF)Z means two floats and a boolean result.
        /// </summary>
        [global::Android.Runtime.Register("onScale", "(FF)Z", "GetOnScale_FFHandler")]
        public virtual unsafe bool OnScale(float p0, float p1)
        {
            // p0 goes in slot zero and p1 in slot one, in descriptor order.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onScale.(FF)Z", this, __args);
            return __rm;
        }

#pragma warning disable 0169
        /// <summary>
        /// Same shape as the OnScale handler, but wired to n_OnScaleBegin_FF.
        /// </summary>
        static global::System.Delegate GetOnScaleBegin_FFHandler() =>
            cb_onScaleBegin_FF ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, float, float, bool>(n_OnScaleBegin_FF));
#pragma warning restore 0169

        /// <summary>
        /// Forwards both floats to the virtual OnScaleBegin.
        /// </summary>
        static bool n_OnScaleBegin_FF(global::System.IntPtr jnienv, global::System.IntPtr native__this, float p0, float p1)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.OnScaleBegin(p0, p1);
            return __ret;
        }

        /// <summary>
        /// (FF)Z, the same signature as onScale; the two are told apart by method name alone.
        /// </summary>
        [global::Android.Runtime.Register("onScaleBegin", "(FF)Z", "GetOnScaleBegin_FFHandler")]
        public virtual unsafe bool OnScaleBegin(float p0, float p1)
        {
            // Two float slots, in descriptor order.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onScaleBegin.(FF)Z", this, __args);
            return __rm;
        }

#pragma warning disable 0169
        /// <summary>
        /// Delegate for n_OnScaleEnd_FF, cached in its own field.
        /// </summary>
        static global::System.Delegate GetOnScaleEnd_FFHandler() =>
            cb_onScaleEnd_FF ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, float, float, bool>(n_OnScaleEnd_FF));
#pragma warning restore 0169

        /// <summary>
        /// Passes the two floats through and returns the override's bool.
        /// </summary>
        static bool n_OnScaleEnd_FF(global::System.IntPtr jnienv, global::System.IntPtr native__this, float p0, float p1)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.OnScaleEnd(p0, p1);
            return __ret;
        }

        /// <summary>
        /// The third of the three scale callbacks that share the (FF)Z descriptor.
        /// </summary>
        [global::Android.Runtime.Register("onScaleEnd", "(FF)Z", "GetOnScaleEnd_FFHandler")]
        public virtual unsafe bool OnScaleEnd(float p0, float p1)
        {
            // The two floats are forwarded in order.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onScaleEnd.(FF)Z", this, __args);
            return __rm;
        }

#pragma warning disable 0169
        /// <summary>
        /// Four ints and no result, so the delegate is an Action with six parameters.
        /// </summary>
        static global::System.Delegate GetOnScrollChanged_IIIIHandler() =>
            cb_onScrollChanged_IIII ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr, int, int, int, int>(n_OnScrollChanged_IIII));
#pragma warning restore 0169

        /// <summary>
        /// Forwards the four ints in the order Java sent them.
        /// </summary>
        static void n_OnScrollChanged_IIII(global::System.IntPtr jnienv, global::System.IntPtr native__this, int p0, int p1, int p2, int p3)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnScrollChanged(p0, p1, p2, p3);
        }

        /// <summary>
        /// (IIII)V means four ints, returning void.
        /// </summary>
        [global::Android.Runtime.Register("onScrollChanged", "(IIII)V", "GetOnScrollChanged_IIIIHandler")]
        public virtual unsafe void OnScrollChanged(int p0, int p1, int p2, int p3)
        {
            // Four slots in descriptor order. Swapping any two would pass the values to the wrong
            // Java parameters without a compile error.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
            __args[0] = new global::Java.Interop.JniArgumentValue(p0);
            __args[1] = new global::Java.Interop.JniArgumentValue(p1);
            __args[2] = new global::Java.Interop.JniArgumentValue(p2);
            __args[3] = new global::Java.Interop.JniArgumentValue(p3);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onScrollChanged.(IIII)V", this, __args);
        }

#pragma warning disable 0169
        /// <summary>
        /// Void callback with no arguments, cached in cb_onSetDoc.
        /// </summary>
        static global::System.Delegate GetOnSetDocHandler() =>
            cb_onSetDoc ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr>(n_OnSetDoc));
#pragma warning restore 0169

        /// <summary>
        /// Entry point for onSetDoc.
        /// </summary>
        static void n_OnSetDoc(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.OnSetDoc();
        }

        /// <summary>
        /// ()V means no parameters and no result.
        /// </summary>
        [global::Android.Runtime.Register("onSetDoc", "()V", "GetOnSetDocHandler")]
        public virtual unsafe void OnSetDoc()
        {
            // The key is written inline and no argument array is needed.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onSetDoc.()V", this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// One MotionEvent handle in and a bool out, like the other single-event callbacks.
        /// </summary>
        static global::System.Delegate GetOnShowPress_Landroid_view_MotionEvent_Handler() =>
            cb_onShowPress_Landroid_view_MotionEvent_ ??= global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, bool>(n_OnShowPress_Landroid_view_MotionEvent_));
#pragma warning restore 0169

        /// <summary>
        /// Entry point for onShowPress.
        /// </summary>
        static bool n_OnShowPress_Landroid_view_MotionEvent_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Tool>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // A null event from Java arrives as null despite the ! annotation.
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.OnShowPress(p0);
            return __ret;
        }

        /// <summary>
        /// (Landroid/view/MotionEvent;)Z means one MotionEvent and a boolean result.
        /// </summary>
        [global::Android.Runtime.Register("onShowPress", "(Landroid/view/MotionEvent;)Z", "GetOnShowPress_Landroid_view_MotionEvent_Handler")]
        public virtual unsafe bool OnShowPress(global::Android.Views.MotionEvent? p0)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            // The handle passes through unchanged, or as zero when the event is null.
            __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("onShowPress.(Landroid/view/MotionEvent;)Z", this, __args);
            return __rm;
        }
    }
}
