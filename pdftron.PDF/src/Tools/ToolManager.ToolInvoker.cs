/*
 * Connects a Java tool object and managed code through JNI, in both directions. Each public method
 * sends a managed call to the Java object behind Handle. It looks up the Java method ID on first
 * use and caches it in a static id_ field, packs the arguments into a JValue array on the stack,
 * and calls CallBooleanMethod or CallVoidMethod. Calls from Java start with the static
 * Get...Handler methods, which build a delegate around the matching n_ method and cache it in a
 * static cb_ field. When Java calls that delegate, the n_ method wraps the raw JNI handles as
 * managed objects and dispatches to the managed ITool. References in both directions are borrowed:
 * a null becomes IntPtr.Zero going out, and incoming handles are wrapped with DoNotTransfer.
 */
using System;
using Android.Runtime;
using Android.Views;
using pdftron.PDF;

namespace pdftron.PDF.Tools
{
    public partial class ToolManager
    {
        internal partial class IToolInvoker
        {
            /// <summary>
            /// Calls Java onDoubleTap on the wrapped object and returns its boolean unchanged. The
            /// descriptor "(Landroid/view/MotionEvent;)Z" means one MotionEvent in and a Java
            /// boolean out, so this C# signature and that string must change together.
            /// </summary>
            public unsafe bool OnDoubleTap (Android.Views.MotionEvent p0)
            {
                // The lookup by name and descriptor against class_ref runs only while the cached
                // ID is still IntPtr.Zero. Later calls reuse the stored ID and skip the
                // reflection-style search.
                if (id_onDoubleTap_Landroid_view_MotionEvent_ == IntPtr.Zero)
                    id_onDoubleTap_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onDoubleTap", "(Landroid/view/MotionEvent;)Z");
                // Holds one slot per Java parameter. Because stackalloc places the array on this
                // method's stack, the method must be unsafe and the pointer is valid only until it
                // returns.
                JValue* __args = stackalloc JValue [1];
                // A null event is sent as IntPtr.Zero, which Java sees as null. Otherwise the
                // wrapper's existing JNI handle goes into the slot as is.
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                return JNIEnv.CallBooleanMethod (  Handle, id_onDoubleTap_Landroid_view_MotionEvent_, __args);
            }

            /// <summary>
            /// Creates the delegate Java uses for onDoubleTapEnd on the first request and keeps it
            /// in a static field, so later requests get the same instance. Action&lt;IntPtr,
            /// IntPtr, IntPtr&gt; stands for the JNI environment, the receiver and the event, with
            /// no result because the Java method is void.
            /// </summary>
            private static System.Delegate GetOnDoubleTapEnd_Landroid_view_MotionEvent_Handler ()
            {
                if (cb_onDoubleTapEnd_Landroid_view_MotionEvent_ == null)
                    cb_onDoubleTapEnd_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDoubleTapEnd_Landroid_view_MotionEvent_);
                return cb_onDoubleTapEnd_Landroid_view_MotionEvent_;
            }

            /// <summary>
            /// Entry point when Java calls onDoubleTapEnd. jnienv and native__this identify the
            /// environment and the receiver, and native_e is the event. DoNotTransfer leaves
            /// ownership of both JNI references with the caller, so nothing is released here.
            /// </summary>
            private static void n_OnDoubleTapEnd_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
                // Dispatches through the ITool interface, so whichever managed class stands behind
                // native__this receives the event.
                __this.OnDoubleTapEnd (p0);
            }

            /// <summary>
            /// Sends a managed call to Java onDoubleTapEnd. The descriptor ends in V for a void
            /// method, so CallVoidMethod is used and no result comes back.
            /// </summary>
            public unsafe void OnDoubleTapEnd (Android.Views.MotionEvent p0)
            {
                if (id_onDoubleTapEnd_Landroid_view_MotionEvent_ == IntPtr.Zero)
                    id_onDoubleTapEnd_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onDoubleTapEnd", "(Landroid/view/MotionEvent;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                JNIEnv.CallVoidMethod (  Handle, id_onDoubleTapEnd_Landroid_view_MotionEvent_, __args);
            }

            /// <summary>
            /// The delegate is a Func ending in bool because Java onDoubleTapEvent returns a
            /// boolean. The return type here must match the "Z" at the end of the descriptor.
            /// </summary>
            private static System.Delegate GetOnDoubleTapEvent_Landroid_view_MotionEvent_Handler ()
            {
                if (cb_onDoubleTapEvent_Landroid_view_MotionEvent_ == null)
                    cb_onDoubleTapEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnDoubleTapEvent_Landroid_view_MotionEvent_);
                return cb_onDoubleTapEvent_Landroid_view_MotionEvent_;
            }

            /// <summary>
            /// The managed implementation's bool is returned straight to Java as the result of
            /// onDoubleTapEvent.
            /// </summary>
            private static bool n_OnDoubleTapEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
                return __this.OnDoubleTapEvent (p0);
            }

            /// <summary>
            /// Same shape as OnDoubleTap but bound to onDoubleTapEvent. Its own cached ID is kept
            /// separately, so the two lookups never share a field.
            /// </summary>
            public unsafe bool OnDoubleTapEvent (Android.Views.MotionEvent p0)
            {
                if (id_onDoubleTapEvent_Landroid_view_MotionEvent_ == IntPtr.Zero)
                    id_onDoubleTapEvent_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onDoubleTapEvent", "(Landroid/view/MotionEvent;)Z");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                return JNIEnv.CallBooleanMethod (  Handle, id_onDoubleTapEvent_Landroid_view_MotionEvent_, __args);
            }

            /// <summary>
            /// Parameterless Java callbacks use Action&lt;IntPtr, IntPtr&gt;, which carries only
            /// the JNI environment and the receiver handle.
            /// </summary>
            private static System.Delegate GetOnDoubleTapZoomAnimationBeginHandler ()
            {
                if (cb_onDoubleTapZoomAnimationBegin == null)
                    cb_onDoubleTapZoomAnimationBegin = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDoubleTapZoomAnimationBegin);
                return cb_onDoubleTapZoomAnimationBegin;
            }

            /// <summary>
            /// Only the receiver needs wrapping, since onDoubleTapZoomAnimationBegin carries no
            /// arguments.
            /// </summary>
            private static void n_OnDoubleTapZoomAnimationBegin (IntPtr jnienv, IntPtr native__this)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnDoubleTapZoomAnimationBegin ();
            }

            /// <summary>
            /// Takes no arguments, so no JValue array is built and no unsafe context is needed. The
            /// descriptor "()V" is a void method with an empty parameter list.
            /// </summary>
            public void OnDoubleTapZoomAnimationBegin ()
            {
                if (id_onDoubleTapZoomAnimationBegin == IntPtr.Zero)
                    id_onDoubleTapZoomAnimationBegin = JNIEnv.GetMethodID (class_ref, "onDoubleTapZoomAnimationBegin", "()V");
                JNIEnv.CallVoidMethod (  Handle, id_onDoubleTapZoomAnimationBegin);
            }

            /// <summary>
            /// Caches the callback for the end of the double-tap zoom animation, built in the same
            /// lazy way as the begin handler.
            /// </summary>
            private static System.Delegate GetOnDoubleTapZoomAnimationEndHandler ()
            {
                if (cb_onDoubleTapZoomAnimationEnd == null)
                    cb_onDoubleTapZoomAnimationEnd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDoubleTapZoomAnimationEnd);
                return cb_onDoubleTapZoomAnimationEnd;
            }

            /// <summary>
            /// Wraps the receiver with DoNotTransfer and forwards the call with no arguments.
            /// </summary>
            private static void n_OnDoubleTapZoomAnimationEnd (IntPtr jnienv, IntPtr native__this)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnDoubleTapZoomAnimationEnd ();
            }

            /// <summary>
            /// Counterpart of OnDoubleTapZoomAnimationBegin with its own cached method ID. Both
            /// call void Java methods with no arguments.
            /// </summary>
            public void OnDoubleTapZoomAnimationEnd ()
            {
                if (id_onDoubleTapZoomAnimationEnd == IntPtr.Zero)
                    id_onDoubleTapZoomAnimationEnd = JNIEnv.GetMethodID (class_ref, "onDoubleTapZoomAnimationEnd", "()V");
                JNIEnv.CallVoidMethod (  Handle, id_onDoubleTapZoomAnimationEnd);
            }

            /// <summary>
            /// Func&lt;IntPtr, IntPtr, IntPtr, bool&gt; carries the environment, the receiver and
            /// one event handle, and returns the boolean Java expects from onDown.
            /// </summary>
            private static System.Delegate GetOnDown_Landroid_view_MotionEvent_Handler ()
            {
                if (cb_onDown_Landroid_view_MotionEvent_ == null)
                    cb_onDown_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnDown_Landroid_view_MotionEvent_);
                return cb_onDown_Landroid_view_MotionEvent_;
            }

            /// <summary>
            /// Wraps the event without taking ownership, then returns the managed result to Java.
            /// </summary>
            private static bool n_OnDown_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
                return __this.OnDown (p0);
            }

            /// <summary>
            /// Sends onDown to Java. The returned boolean comes straight from CallBooleanMethod,
            /// with no change made here.
            /// </summary>
            public unsafe bool OnDown (Android.Views.MotionEvent p0)
            {
                if (id_onDown_Landroid_view_MotionEvent_ == IntPtr.Zero)
                    id_onDown_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onDown", "(Landroid/view/MotionEvent;)Z");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                return JNIEnv.CallBooleanMethod (  Handle, id_onDown_Landroid_view_MotionEvent_, __args);
            }

            /// <summary>
            /// Uses four IntPtr parameters: the environment, the receiver, the canvas handle and
            /// the matrix handle, in the order of
            /// "(Landroid/graphics/Canvas;Landroid/graphics/Matrix;)V".
            /// </summary>
            private static System.Delegate GetOnDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_Handler ()
            {
                if (cb_onDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_ == null)
                    cb_onDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_);
                return cb_onDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_;
            }

            /// <summary>
            /// native_canvas and native_tfm are wrapped separately. Each gets the managed type that
            /// matches its Java class, Canvas and Matrix, before both are passed on by position.
            /// </summary>
            private static void n_OnDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas, IntPtr native_tfm)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
                Android.Graphics.Matrix p1 = global::Java.Lang.Object.GetObject<Android.Graphics.Matrix> (native_tfm, JniHandleOwnership.DoNotTransfer);
                __this.OnDraw (p0, p1);
            }

            /// <summary>
            /// Needs two object slots in descriptor order: canvas first, then tfm. Each null is
            /// turned into IntPtr.Zero separately, so a null matrix with a real canvas still
            /// reaches Java.
            /// </summary>
            public unsafe void OnDraw (Android.Graphics.Canvas canvas, Android.Graphics.Matrix tfm)
            {
                if (id_onDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_ == IntPtr.Zero)
                    id_onDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Landroid/graphics/Canvas;Landroid/graphics/Matrix;)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (canvas == null ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
                __args [1] = new JValue (tfm == null ? IntPtr.Zero : ((global::Java.Lang.Object) tfm).Handle);
                JNIEnv.CallVoidMethod (  Handle, id_onDraw_Landroid_graphics_Canvas_Landroid_graphics_Matrix_, __args);
            }

            /// <summary>
            /// Matches "(Landroid/graphics/Canvas;II)Z": after the environment and receiver come
            /// one canvas handle and two ints, and the result is a boolean.
            /// </summary>
            private static System.Delegate GetOnDrawEdgeEffects_Landroid_graphics_Canvas_IIHandler ()
            {
                if (cb_onDrawEdgeEffects_Landroid_graphics_Canvas_II == null)
                    cb_onDrawEdgeEffects_Landroid_graphics_Canvas_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, bool>) n_OnDrawEdgeEffects_Landroid_graphics_Canvas_II);
                return cb_onDrawEdgeEffects_Landroid_graphics_Canvas_II;
            }

            /// <summary>
            /// Only the canvas needs wrapping. p1 and p2 are JNI ints that already arrive as
            /// managed int values.
            /// </summary>
            private static bool n_OnDrawEdgeEffects_Landroid_graphics_Canvas_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.OnDrawEdgeEffects (p0, p1, p2);
            }

            public unsafe bool OnDrawEdgeEffects (Android.Graphics.Canvas p0, int p1, int p2)
            {
                if (id_onDrawEdgeEffects_Landroid_graphics_Canvas_II == IntPtr.Zero)
                    id_onDrawEdgeEffects_Landroid_graphics_Canvas_II = JNIEnv.GetMethodID (class_ref, "onDrawEdgeEffects", "(Landroid/graphics/Canvas;II)Z");
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                return JNIEnv.CallBooleanMethod (  Handle, id_onDrawEdgeEffects_Landroid_graphics_Canvas_II, __args);
            }

            /// <summary>
            /// Caches a Func&lt;IntPtr, IntPtr, bool&gt; for onFlingStop, a boolean method with no
            /// parameters.
            /// </summary>
            private static System.Delegate GetOnFlingStopHandler ()
            {
                if (cb_onFlingStop == null)
                    cb_onFlingStop = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnFlingStop);
                return cb_onFlingStop;
            }

            /// <summary>
            /// Wraps the receiver, calls the managed OnFlingStop and hands its bool back to Java.
            /// </summary>
            private static bool n_OnFlingStop (IntPtr jnienv, IntPtr native__this)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.OnFlingStop ();
            }

            /// <summary>
            /// Takes no arguments, so the call passes only the receiver and method ID. The "()Z"
            /// descriptor makes CallBooleanMethod the matching call.
            /// </summary>
            public bool OnFlingStop ()
            {
                if (id_onFlingStop == IntPtr.Zero)
                    id_onFlingStop = JNIEnv.GetMethodID (class_ref, "onFlingStop", "()Z");
                return JNIEnv.CallBooleanMethod (  Handle, id_onFlingStop);
            }

            /// <summary>
            /// The delegate lists int before IntPtr to mirror "(ILandroid/view/KeyEvent;)Z", where
            /// the key code comes before the event.
            /// </summary>
            private static System.Delegate GetOnKeyUp_ILandroid_view_KeyEvent_Handler ()
            {
                if (cb_onKeyUp_ILandroid_view_KeyEvent_ == null)
                    cb_onKeyUp_ILandroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool>) n_OnKeyUp_ILandroid_view_KeyEvent_);
                return cb_onKeyUp_ILandroid_view_KeyEvent_;
            }

            /// <summary>
            /// keyCode arrives as a plain int and is passed on unchanged. Only native_event is
            /// wrapped as a KeyEvent without taking ownership.
            /// </summary>
            private static bool n_OnKeyUp_ILandroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, int keyCode, IntPtr native_event)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Android.Views.KeyEvent p1 = global::Java.Lang.Object.GetObject<Android.Views.KeyEvent> (native_event, JniHandleOwnership.DoNotTransfer);
                return __this.OnKeyUp (keyCode, p1);
            }

            /// <summary>
            /// Slot 0 holds the key code and slot 1 the event handle. Swapping them would pass an
            /// int where Java expects an object reference.
            /// </summary>
            public unsafe bool OnKeyUp (int keyCode, Android.Views.KeyEvent event_)
            {
                if (id_onKeyUp_ILandroid_view_KeyEvent_ == IntPtr.Zero)
                    id_onKeyUp_ILandroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "onKeyUp", "(ILandroid/view/KeyEvent;)Z");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (keyCode);
                __args [1] = new JValue (event_ == null ? IntPtr.Zero : ((global::Java.Lang.Object) event_).Handle);
                return JNIEnv.CallBooleanMethod (  Handle, id_onKeyUp_ILandroid_view_KeyEvent_, __args);
            }

            /// <summary>
            /// The seven-parameter delegate carries the environment, the receiver, one bool and
            /// four ints, matching "(ZIIII)V".
            /// </summary>
            private static System.Delegate GetOnLayout_ZIIIIHandler ()
            {
                if (cb_onLayout_ZIIII == null)
                    cb_onLayout_ZIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, int, int, int, int>) n_OnLayout_ZIIII);
                return cb_onLayout_ZIIII;
            }

            /// <summary>
            /// All five layout values are primitives, so they go to the managed OnLayout without
            /// any wrapping.
            /// </summary>
            private static void n_OnLayout_ZIIII (IntPtr jnienv, IntPtr native__this, bool changed, int left, int top, int right, int bottom)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnLayout (changed, left, top, right, bottom);
            }

            /// <summary>
            /// Packs the five values in descriptor order. With changed = true and bounds 0, 0,
            /// 1080, 1920, the slots hold true, 0, 0, 1080 and 1920, and Java reads them in that
            /// order as changed, left, top, right and bottom.
            /// </summary>
            public unsafe void OnLayout (bool changed, int left, int top, int right, int bottom)
            {
                if (id_onLayout_ZIIII == IntPtr.Zero)
                    id_onLayout_ZIIII = JNIEnv.GetMethodID (class_ref, "onLayout", "(ZIIII)V");
                JValue* __args = stackalloc JValue [5];
                __args [0] = new JValue (changed);
                __args [1] = new JValue (left);
                __args [2] = new JValue (top);
                __args [3] = new JValue (right);
                __args [4] = new JValue (bottom);
                JNIEnv.CallVoidMethod (  Handle, id_onLayout_ZIIII, __args);
            }

            /// <summary>
            /// Caches the boolean callback for onLongPress, which takes the same single event as
            /// onDown.
            /// </summary>
            private static System.Delegate GetOnLongPress_Landroid_view_MotionEvent_Handler ()
            {
                if (cb_onLongPress_Landroid_view_MotionEvent_ == null)
                    cb_onLongPress_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnLongPress_Landroid_view_MotionEvent_);
                return cb_onLongPress_Landroid_view_MotionEvent_;
            }

            /// <summary>
            /// Wraps native_e as a MotionEvent and returns whether the managed tool handled the
            /// long press.
            /// </summary>
            private static bool n_OnLongPress_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
                return __this.OnLongPress (p0);
            }

            /// <summary>
            /// Sends onLongPress to Java with a single event slot and returns Java's boolean.
            /// </summary>
            public unsafe bool OnLongPress (Android.Views.MotionEvent p0)
            {
                if (id_onLongPress_Landroid_view_MotionEvent_ == IntPtr.Zero)
                    id_onLongPress_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onLongPress", "(Landroid/view/MotionEvent;)Z");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                return JNIEnv.CallBooleanMethod (  Handle, id_onLongPress_Landroid_view_MotionEvent_, __args);
            }

            /// <summary>
            /// The delegate carries two event handles followed by two floats and returns a bool,
            /// mirroring "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z".
            /// </summary>
            private static System.Delegate GetOnMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler ()
            {
                if (cb_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF == null)
                    cb_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, float, float, bool>) n_OnMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF);
                return cb_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
            }

            /// <summary>
            /// Wraps native_e1 and native_e2 as separate MotionEvent objects. xDist and yDist pass
            /// through as plain floats.
            /// </summary>
            private static bool n_OnMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_e1, IntPtr native_e2, float xDist, float yDist)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_e1, JniHandleOwnership.DoNotTransfer);
                Android.Views.MotionEvent p1 = global::Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_e2, JniHandleOwnership.DoNotTransfer);
                return __this.OnMove (p0, p1, xDist, yDist);
            }

            /// <summary>
            /// Fills four slots: e1, e2, xDist and yDist. With xDist = 12.5 and yDist = -3.0, slots
            /// 2 and 3 hold those floats, and either event may be null and is then sent as
            /// IntPtr.Zero.
            /// </summary>
            public unsafe bool OnMove (Android.Views.MotionEvent e1, Android.Views.MotionEvent e2, float xDist, float yDist)
            {
                if (id_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF == IntPtr.Zero)
                    id_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF = JNIEnv.GetMethodID (class_ref, "onMove", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z");
                JValue* __args = stackalloc JValue [4];
                __args [0] = new JValue (e1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) e1).Handle);
                __args [1] = new JValue (e2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) e2).Handle);
                __args [2] = new JValue (xDist);
                __args [3] = new JValue (yDist);
                return JNIEnv.CallBooleanMethod (  Handle, id_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF, __args);
            }

            /// <summary>
            /// Caches an Action&lt;IntPtr, IntPtr, bool&gt; for onNightModeUpdated, a void method
            /// that takes one boolean.
            /// </summary>
            private static System.Delegate GetOnNightModeUpdated_ZHandler ()
            {
                if (cb_onNightModeUpdated_Z == null)
                    cb_onNightModeUpdated_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnNightModeUpdated_Z);
                return cb_onNightModeUpdated_Z;
            }

            /// <summary>
            /// The JNI boolean arrives already marshalled as a managed bool and is forwarded as is.
            /// </summary>
            private static void n_OnNightModeUpdated_Z (IntPtr jnienv, IntPtr native__this, bool isNightMode)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnNightModeUpdated (isNightMode);
            }

            /// <summary>
            /// Sends the flag in one JValue slot built from a bool, matching the single Z in
            /// "(Z)V".
            /// </summary>
            public unsafe void OnNightModeUpdated (bool isNightMode)
            {
                if (id_onNightModeUpdated_Z == IntPtr.Zero)
                    id_onNightModeUpdated_Z = JNIEnv.GetMethodID (class_ref, "onNightModeUpdated", "(Z)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (isNightMode);
                JNIEnv.CallVoidMethod (  Handle, id_onNightModeUpdated_Z, __args);
            }

            /// <summary>
            /// Two int parameters follow the environment and receiver handles, in the order of
            /// "(II)V": old page, then current page.
            /// </summary>
            private static System.Delegate GetOnPageTurning_IIHandler ()
            {
                if (cb_onPageTurning_II == null)
                    cb_onPageTurning_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnPageTurning_II);
                return cb_onPageTurning_II;
            }

            /// <summary>
            /// Passes oldPage and curPage in the order they arrive. The managed handler relies on
            /// that order to tell them apart.
            /// </summary>
            private static void n_OnPageTurning_II (IntPtr jnienv, IntPtr native__this, int oldPage, int curPage)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnPageTurning (oldPage, curPage);
            }

            /// <summary>
            /// Slot 0 is oldPage and slot 1 is curPage. Turning from page 3 to page 4 sends 3 then
            /// 4, and reversing the slots would make Java read the turn backwards.
            /// </summary>
            public unsafe void OnPageTurning (int oldPage, int curPage)
            {
                if (id_onPageTurning_II == IntPtr.Zero)
                    id_onPageTurning_II = JNIEnv.GetMethodID (class_ref, "onPageTurning", "(II)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (oldPage);
                __args [1] = new JValue (curPage);
                JNIEnv.CallVoidMethod (  Handle, id_onPageTurning_II, __args);
            }

            /// <summary>
            /// Caches the boolean callback for onPointerDown, which takes one MotionEvent.
            /// </summary>
            private static System.Delegate GetOnPointerDown_Landroid_view_MotionEvent_Handler ()
            {
                if (cb_onPointerDown_Landroid_view_MotionEvent_ == null)
                    cb_onPointerDown_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnPointerDown_Landroid_view_MotionEvent_);
                return cb_onPointerDown_Landroid_view_MotionEvent_;
            }

            /// <summary>
            /// Wraps native_p0 without taking ownership and returns the managed result to Java.
            /// </summary>
            private static bool n_OnPointerDown_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.OnPointerDown (p0);
            }

            /// <summary>
            /// Sends onPointerDown with one event slot and returns Java's boolean unchanged.
            /// </summary>
            public unsafe bool OnPointerDown (Android.Views.MotionEvent p0)
            {
                if (id_onPointerDown_Landroid_view_MotionEvent_ == IntPtr.Zero)
                    id_onPointerDown_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onPointerDown", "(Landroid/view/MotionEvent;)Z");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                return JNIEnv.CallBooleanMethod (  Handle, id_onPointerDown_Landroid_view_MotionEvent_, __args);
            }

            /// <summary>
            /// Caches a void callback with no arguments for onPostSingleTapConfirmed.
            /// </summary>
            private static System.Delegate GetOnPostSingleTapConfirmedHandler ()
            {
                if (cb_onPostSingleTapConfirmed == null)
                    cb_onPostSingleTapConfirmed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPostSingleTapConfirmed);
                return cb_onPostSingleTapConfirmed;
            }

            /// <summary>
            /// Wraps only the receiver and forwards the call.
            /// </summary>
            private static void n_OnPostSingleTapConfirmed (IntPtr jnienv, IntPtr native__this)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnPostSingleTapConfirmed ();
            }

            /// <summary>
            /// Calls the void Java method "()V" with no argument array.
            /// </summary>
            public void OnPostSingleTapConfirmed ()
            {
                if (id_onPostSingleTapConfirmed == IntPtr.Zero)
                    id_onPostSingleTapConfirmed = JNIEnv.GetMethodID (class_ref, "onPostSingleTapConfirmed", "()V");
                JNIEnv.CallVoidMethod (  Handle, id_onPostSingleTapConfirmed);
            }

            /// <summary>
            /// Action&lt;IntPtr, IntPtr, int, float&gt; mirrors "(IF)V": an int followed by a
            /// float, with no result.
            /// </summary>
            private static System.Delegate GetOnPullEdgeEffects_IFHandler ()
            {
                if (cb_onPullEdgeEffects_IF == null)
                    cb_onPullEdgeEffects_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float>) n_OnPullEdgeEffects_IF);
                return cb_onPullEdgeEffects_IF;
            }

            /// <summary>
            /// p0 and p1 are primitives and go to the managed handler unchanged.
            /// </summary>
            private static void n_OnPullEdgeEffects_IF (IntPtr jnienv, IntPtr native__this, int p0, float p1)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnPullEdgeEffects (p0, p1);
            }

            /// <summary>
            /// Slot 0 gets the int and slot 1 the float. Each JValue constructor overload stores
            /// the matching JNI primitive type.
            /// </summary>
            public unsafe void OnPullEdgeEffects (int p0, float p1)
            {
                if (id_onPullEdgeEffects_IF == IntPtr.Zero)
                    id_onPullEdgeEffects_IF = JNIEnv.GetMethodID (class_ref, "onPullEdgeEffects", "(IF)V");
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                JNIEnv.CallVoidMethod (  Handle, id_onPullEdgeEffects_IF, __args);
            }

            /// <summary>
            /// Caches a void callback with no arguments for onReleaseEdgeEffects.
            /// </summary>
            private static System.Delegate GetOnReleaseEdgeEffectsHandler ()
            {
                if (cb_onReleaseEdgeEffects == null)
                    cb_onReleaseEdgeEffects = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReleaseEdgeEffects);
                return cb_onReleaseEdgeEffects;
            }

            /// <summary>
            /// Wraps the receiver and forwards the call with no arguments.
            /// </summary>
            private static void n_OnReleaseEdgeEffects (IntPtr jnienv, IntPtr native__this)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnReleaseEdgeEffects ();
            }

            /// <summary>
            /// Calls the void Java method with no arguments using its own cached ID.
            /// </summary>
            public void OnReleaseEdgeEffects ()
            {
                if (id_onReleaseEdgeEffects == IntPtr.Zero)
                    id_onReleaseEdgeEffects = JNIEnv.GetMethodID (class_ref, "onReleaseEdgeEffects", "()V");
                JNIEnv.CallVoidMethod (  Handle, id_onReleaseEdgeEffects);
            }

            /// <summary>
            /// Caches a void callback with no arguments for onRenderingFinished.
            /// </summary>
            private static System.Delegate GetOnRenderingFinishedHandler ()
            {
                if (cb_onRenderingFinished == null)
                    cb_onRenderingFinished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRenderingFinished);
                return cb_onRenderingFinished;
            }

            /// <summary>
            /// Wraps the receiver and notifies the managed tool.
            /// </summary>
            private static void n_OnRenderingFinished (IntPtr jnienv, IntPtr native__this)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnRenderingFinished ();
            }

            /// <summary>
            /// Forwards to Java onRenderingFinished with no argument array, since the descriptor is
            /// "()V".
            /// </summary>
            public void OnRenderingFinished ()
            {
                if (id_onRenderingFinished == IntPtr.Zero)
                    id_onRenderingFinished = JNIEnv.GetMethodID (class_ref, "onRenderingFinished", "()V");
                JNIEnv.CallVoidMethod (  Handle, id_onRenderingFinished);
            }

            /// <summary>
            /// Func&lt;IntPtr, IntPtr, float, float, bool&gt; matches a boolean method taking two
            /// floats, as the FF suffix in the name shows.
            /// </summary>
            private static System.Delegate GetOnScale_FFHandler ()
            {
                if (cb_onScale_FF == null)
                    cb_onScale_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScale_FF);
                return cb_onScale_FF;
            }

            /// <summary>
            /// Both arguments are floats, so nothing needs wrapping beyond the receiver. The
            /// managed result is returned to Java as the boolean of the scale call.
            /// </summary>
            private static bool n_OnScale_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
            {
                global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.OnScale (x, y);
            }
        }
    }
}
