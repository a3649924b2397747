/*
 * Connects the ToolManager tool and tool-changed listener interfaces between .NET and Java through
 * JNI, in both directions. Managed calls on an invoker look up a Java method ID once, pack their
 * arguments into a stack-allocated JValue array, and call that method on the wrapped Java object's
 * handle. The static n_ methods carry calls the other way: they turn raw handles from Java into
 * managed peers and forward to the managed interface method. Each GetXHandler method builds and
 * caches the delegate for one of those entry points. The implementor class is a Java object whose
 * toolChanged calls raise a managed EventHandler carrying ToolChangedEventArgs, and ToolMode
 * exposes Java enum constants by reading the Java class's static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	public partial class ToolManager : global::Java.Lang.Object, global::ixratra.PDF.PDFViewCtrl.IActionCompletedListener, global::ixratra.PDF.PDFViewCtrl.IToolManager
	{
		internal partial class IToolInvoker : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.ITool
		{
			/// <summary>
			/// Forwards to the Java method whose descriptor "(FF)Z" takes two floats and returns a
			/// boolean, and returns the Java side's answer unchanged.
			/// </summary>
			public unsafe bool OnScale (float x, float y)
			{
				// The method ID is resolved against class_ref only on the first call. IntPtr.Zero
				// marks it as not yet looked up, and every later call reuses the cached ID.
				if (id_onScale_FF == IntPtr.Zero)
					id_onScale_FF = JNIEnv.GetMethodID (class_ref, "onScale", "(FF)Z");
				// The argument array lives on the stack for this call only. Its order must match
				// the descriptor, so x goes in slot 0 and y in slot 1.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (x);
				__args [1] = new JValue (y);
				// The call goes to this object's own Java handle, so the Java implementation of
				// the object's runtime class answers it.
				var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onScale_FF, __args);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate that Java uses to reach n_OnScaleBegin_FF the first time it is
			/// asked for, and keeps it in a static field so later requests return the same
			/// instance. The Func type lists the JNI environment, the Java this handle, both floats
			/// and the boolean result, and must match n_OnScaleBegin_FF's signature exactly.
			/// </summary>
			static Delegate GetOnScaleBegin_FFHandler ()
			{
				if (cb_onScaleBegin_FF == null)
					cb_onScaleBegin_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScaleBegin_FF);
				return cb_onScaleBegin_FF;
			}

			/// <summary>
			/// Entry point for calls from Java. native__this is turned into its managed ITool peer,
			/// the call is forwarded to the managed OnScaleBegin, and its boolean goes back to
			/// Java.
			/// </summary>
			static bool n_OnScaleBegin_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
			{
				// DoNotTransfer leaves ownership of the handle with the caller, because the
				// reference belongs to the Java calling frame and must not be released here.
				global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnScaleBegin (x, y);
			}
#pragma warning restore 0169

			/// <summary>
			/// Same steps as OnScale, but against the Java "onScaleBegin" method; the boolean comes
			/// back unchanged.
			/// </summary>
			public unsafe bool OnScaleBegin (float x, float y)
			{
				if (id_onScaleBegin_FF == IntPtr.Zero)
					id_onScaleBegin_FF = JNIEnv.GetMethodID (class_ref, "onScaleBegin", "(FF)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (x);
				__args [1] = new JValue (y);
				var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onScaleBegin_FF, __args);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// Same lazy caching as the OnScaleBegin handler, but for n_OnScaleEnd_FF.
			/// </summary>
			static Delegate GetOnScaleEnd_FFHandler ()
			{
				if (cb_onScaleEnd_FF == null)
					cb_onScaleEnd_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScaleEnd_FF);
				return cb_onScaleEnd_FF;
			}

			/// <summary>
			/// Resolves the managed peer and forwards both floats; the boolean from the managed
			/// OnScaleEnd is handed back to Java.
			/// </summary>
			static bool n_OnScaleEnd_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
			{
				global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnScaleEnd (x, y);
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls the Java "onScaleEnd" method with x and y and returns its boolean result.
			/// </summary>
			public unsafe bool OnScaleEnd (float x, float y)
			{
				if (id_onScaleEnd_FF == IntPtr.Zero)
					id_onScaleEnd_FF = JNIEnv.GetMethodID (class_ref, "onScaleEnd", "(FF)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (x);
				__args [1] = new JValue (y);
				var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onScaleEnd_FF, __args);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// The delegate type is Action rather than Func because onScrollChanged returns void;
			/// it carries four ints after the environment and this handles.
			/// </summary>
			static Delegate GetOnScrollChanged_IIIIHandler ()
			{
				if (cb_onScrollChanged_IIII == null)
					cb_onScrollChanged_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_OnScrollChanged_IIII);
				return cb_onScrollChanged_IIII;
			}

			/// <summary>
			/// Forwards the four scroll positions in the order Java sends them: new left, new top,
			/// old left, old top.
			/// </summary>
			static void n_OnScrollChanged_IIII (IntPtr jnienv, IntPtr native__this, int left, int top, int oldLeft, int oldTop)
			{
				global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnScrollChanged (left, top, oldLeft, oldTop);
			}
#pragma warning restore 0169

			/// <summary>
			/// The descriptor "(IIII)V" takes four ints and returns nothing, so CallVoidMethod is
			/// used and no value comes back.
			/// </summary>
			public unsafe void OnScrollChanged (int left, int top, int oldLeft, int oldTop)
			{
				if (id_onScrollChanged_IIII == IntPtr.Zero)
					id_onScrollChanged_IIII = JNIEnv.GetMethodID (class_ref, "onScrollChanged", "(IIII)V");
				// Four slots filled in the descriptor's parameter order; swapping any two would
				// hand Java the wrong coordinates.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (left);
				__args [1] = new JValue (top);
				__args [2] = new JValue (oldLeft);
				__args [3] = new JValue (oldTop);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onScrollChanged_IIII, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for n_OnSetDoc. It takes only the environment and this handles,
			/// because onSetDoc has no parameters.
			/// </summary>
			static Delegate GetOnSetDocHandler ()
			{
				if (cb_onSetDoc == null)
					cb_onSetDoc = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSetDoc);
				return cb_onSetDoc;
			}

			/// <summary>
			/// Resolves the managed peer and calls its OnSetDoc; there is nothing to convert and
			/// nothing to return.
			/// </summary>
			static void n_OnSetDoc (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSetDoc ();
			}
#pragma warning restore 0169

			/// <summary>
			/// onSetDoc takes no arguments, so the call passes no JValue array at all.
			/// </summary>
			public unsafe void OnSetDoc ()
			{
				if (id_onSetDoc == IntPtr.Zero)
					id_onSetDoc = JNIEnv.GetMethodID (class_ref, "onSetDoc", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSetDoc);
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for n_OnShowPress_Landroid_view_MotionEvent_; the third IntPtr
			/// is the raw handle of the MotionEvent.
			/// </summary>
			static Delegate GetOnShowPress_Landroid_view_MotionEvent_Handler ()
			{
				if (cb_onShowPress_Landroid_view_MotionEvent_ == null)
					cb_onShowPress_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnShowPress_Landroid_view_MotionEvent_);
				return cb_onShowPress_Landroid_view_MotionEvent_;
			}

			/// <summary>
			/// Both the tool and the MotionEvent arrive as raw handles and are wrapped as managed
			/// objects before OnShowPress runs.
			/// </summary>
			static bool n_OnShowPress_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
			{
				global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The event is also wrapped with DoNotTransfer, so the managed wrapper neither
				// takes over nor releases the handle Java passed in.
				global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
				return __this.OnShowPress (e);
			}
#pragma warning restore 0169

			/// <summary>
			/// The descriptor takes one MotionEvent and returns a boolean, which this method passes
			/// straight back to its caller.
			/// </summary>
			public unsafe bool OnShowPress (global::Android.Views.MotionEvent e)
			{
				if (id_onShowPress_Landroid_view_MotionEvent_ == IntPtr.Zero)
					id_onShowPress_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onShowPress", "(Landroid/view/MotionEvent;)Z");
				JValue* __args = stackalloc JValue [1];
				// A null event is sent as IntPtr.Zero, which Java receives as null; otherwise the
				// event's own Java handle is passed.
				__args [0] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onShowPress_Landroid_view_MotionEvent_, __args);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for n_OnSingleTapConfirmed_Landroid_view_MotionEvent_ on first
			/// request.
			/// </summary>
			static Delegate GetOnSingleTapConfirmed_Landroid_view_MotionEvent_Handler ()
			{
				if (cb_onSingleTapConfirmed_Landroid_view_MotionEvent_ == null)
					cb_onSingleTapConfirmed_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnSingleTapConfirmed_Landroid_view_MotionEvent_);
				return cb_onSingleTapConfirmed_Landroid_view_MotionEvent_;
			}

			/// <summary>
			/// The event parameter is named p0 here, but it is converted and passed on in the same
			/// way as in the other MotionEvent callbacks.
			/// </summary>
			static bool n_OnSingleTapConfirmed_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.OnSingleTapConfirmed (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Sends p0 to the Java "onSingleTapConfirmed" method, mapping null to IntPtr.Zero, and
			/// returns the boolean result.
			/// </summary>
			public unsafe bool OnSingleTapConfirmed (global::Android.Views.MotionEvent p0)
			{
				if (id_onSingleTapConfirmed_Landroid_view_MotionEvent_ == IntPtr.Zero)
					id_onSingleTapConfirmed_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onSingleTapConfirmed", "(Landroid/view/MotionEvent;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onSingleTapConfirmed_Landroid_view_MotionEvent_, __args);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for n_OnSingleTapUp_Landroid_view_MotionEvent_; its signature
			/// carries one object handle and a boolean result.
			/// </summary>
			static Delegate GetOnSingleTapUp_Landroid_view_MotionEvent_Handler ()
			{
				if (cb_onSingleTapUp_Landroid_view_MotionEvent_ == null)
					cb_onSingleTapUp_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnSingleTapUp_Landroid_view_MotionEvent_);
				return cb_onSingleTapUp_Landroid_view_MotionEvent_;
			}

			/// <summary>
			/// Wraps the tool and the event without taking ownership, then returns the managed
			/// OnSingleTapUp result to Java.
			/// </summary>
			static bool n_OnSingleTapUp_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
			{
				global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
				return __this.OnSingleTapUp (e);
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls the Java "onSingleTapUp" method with one MotionEvent and returns its boolean.
			/// </summary>
			public unsafe bool OnSingleTapUp (global::Android.Views.MotionEvent e)
			{
				if (id_onSingleTapUp_Landroid_view_MotionEvent_ == IntPtr.Zero)
					id_onSingleTapUp_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onSingleTapUp", "(Landroid/view/MotionEvent;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onSingleTapUp_Landroid_view_MotionEvent_, __args);
				return __rm;
			}

#pragma warning disable 0169
			/// <summary>
			/// This delegate carries two object handles after this: the MotionEvent and the prior
			/// event mode.
			/// </summary>
			static Delegate GetOnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_Handler ()
			{
				if (cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ == null)
					cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_);
				return cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;
			}

			/// <summary>
			/// The Java descriptor names the second parameter's type PDFViewCtrl$PriorEventMode,
			/// and here that handle is wrapped as ixratra.PDF.PDFViewCtrl.PriorEventType before it
			/// is passed to OnUp.
			/// </summary>
			static bool n_OnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e, IntPtr native_priorEventMode)
			{
				global::pdftron.PDF.Tools.ToolManager.ITool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
				global::ixratra.PDF.PDFViewCtrl.PriorEventType priorEventMode = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PriorEventType> (native_priorEventMode, JniHandleOwnership.DoNotTransfer);
				return __this.OnUp (e, priorEventMode);
			}
#pragma warning restore 0169

			/// <summary>
			/// Both parameter types are spelled out in the descriptor. They must match the Java
			/// declaration exactly, or GetMethodID will not find the method.
			/// </summary>
			public unsafe bool OnUp (global::Android.Views.MotionEvent e, global::ixratra.PDF.PDFViewCtrl.PriorEventType priorEventMode)
			{
				if (id_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ == IntPtr.Zero)
					id_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ = JNIEnv.GetMethodID (class_ref, "onUp", "(Landroid/view/MotionEvent;Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// Either argument may be null; each one becomes a Java null reference
				// independently of the other.
				__args [1] = new JValue (priorEventMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) priorEventMode).Handle);
				var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_, __args);
				return __rm;
			}

			/// <summary>
			/// Ties the Java class "com/pdftron/pdf/tools/ToolManager$Tool" to IToolInvoker, so the
			/// runtime can find the Java type and members behind this managed type.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/ToolManager$Tool", typeof (IToolInvoker));
		}

		/// <summary>
		/// Wraps a Java object that already implements the listener interface named in Register.
		/// DoNotGenerateAcw means no Java-side wrapper class is created for this type.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$ToolChangedListener", DoNotGenerateAcw=true)]
		internal class IToolChangedListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.IToolChangedListener {
			/// <summary>
			/// Global reference to the Java class of the wrapped object. It is set in the
			/// constructor and released in Dispose, and method IDs are looked up against it.
			/// </summary>
			IntPtr class_ref;
			/// <summary>
			/// The listener interface's class as _members knows it; Validate checks incoming
			/// handles against it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the shared member table, so lookups made through this object use the
			/// listener interface's Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Gives the base object this instance's own Java class, the global reference held in
			/// class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Reports the managed type that _members registered for this Java class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed listener for a handle. transfer decides whether ownership of the
			/// reference passes to the returned object.
			/// </summary>
			public static global::pdftron.PDF.Tools.ToolManager.IToolChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolChangedListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, before any wrapper state exists. A handle
			/// that does not implement the Java listener interface is rejected with
			/// InvalidCastException naming its actual class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.ToolManager.ToolChangedListener"));
				return handle;
			}

			/// <summary>
			/// The global class reference is deleted only if it is set, and it is then cleared, so
			/// a second Dispose does not delete it again. base.Dispose runs last.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The base constructor receives the handle only after Validate has accepted it, with
			/// the caller's transfer mode.
			/// </summary>
			public IToolChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields a local reference that is valid only in the current JNI
				// frame. It is promoted to a global one so class_ref outlives this call, and the
				// local copy is freed right after.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache for the Java-to-managed delegate, shared by every instance and filled
			/// on first request.
			/// </summary>
			static Delegate cb_toolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate once from n_ToolChanged; the Action type lists the environment,
			/// this, new tool and old tool handles in that order.
			/// </summary>
			static Delegate GetToolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_Handler ()
			{
				if (cb_toolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_ == null)
					cb_toolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ToolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_);
				return cb_toolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_;
			}

			/// <summary>
			/// Called from Java with three object handles. Each is wrapped without taking
			/// ownership, and then the managed ToolChanged receives the new tool and the old tool.
			/// </summary>
			static void n_ToolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newTool, IntPtr native_oldTool)
			{
				global::pdftron.PDF.Tools.ToolManager.IToolChangedListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::pdftron.PDF.Tools.ToolManager.ITool newTool = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (native_newTool, JniHandleOwnership.DoNotTransfer);
				global::pdftron.PDF.Tools.ToolManager.ITool oldTool = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (native_oldTool, JniHandleOwnership.DoNotTransfer);
				__this.ToolChanged (newTool, oldTool);
			}
#pragma warning restore 0169

			/// <summary>
			/// Unlike the IDs in IToolInvoker, this method ID is an instance field, so each invoker
			/// resolves it once against its own class_ref.
			/// </summary>
			IntPtr id_toolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_;
			/// <summary>
			/// Sends the new tool and then the old tool to Java "toolChanged", mapping null to
			/// IntPtr.Zero; the method returns nothing.
			/// </summary>
			public unsafe void ToolChanged (global::pdftron.PDF.Tools.ToolManager.ITool newTool, global::pdftron.PDF.Tools.ToolManager.ITool oldTool)
			{
				if (id_toolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_ == IntPtr.Zero)
					id_toolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_ = JNIEnv.GetMethodID (class_ref, "toolChanged", "(Lcom/pdftron/pdf/tools/ToolManager$Tool;Lcom/pdftron/pdf/tools/ToolManager$Tool;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (newTool == null ? IntPtr.Zero : ((global::Java.Lang.Object) newTool).Handle);
				__args [1] = new JValue (oldTool == null ? IntPtr.Zero : ((global::Java.Lang.Object) oldTool).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_toolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_, __args);
			}

			/// <summary>
			/// Binds the Java listener interface name to this invoker type; java_class_ref and the
			/// threshold type both read from it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/ToolManager$ToolChangedListener", typeof (IToolChangedListenerInvoker));
		}

		/// <summary>
		/// Carries one tool change to managed handlers. Both tools are set once in the constructor
		/// and exposed only through read-only properties.
		/// </summary>
		public class ToolChangedEventArgs : global::System.EventArgs
		{
			private ITool newTool;
			private ITool oldTool;

			public ToolChangedEventArgs (ITool newTool, ITool oldTool)
			{
				this.newTool = newTool;
				this.oldTool = oldTool;
			}

			public ITool NewTool {
				get { return newTool; }
			}
			public ITool OldTool {
				get { return oldTool; }
			}
		}
		/// <summary>
		/// Register names the Java class this object is created as; toolChanged calls on that Java
		/// object land in ToolChanged below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/tools/ToolManager_ToolChangedListenerImplementor")]
		internal sealed class IToolChangedListenerImplementor : global::Java.Lang.Object, IToolChangedListener {
			/// <summary>
			/// The object reported as sender for every event this listener raises; it is fixed at
			/// construction.
			/// </summary>
			object sender;

			/// <summary>
			/// The base call allocates the Java instance and takes ownership of the returned local
			/// reference through TransferLocalRef. FinishCreateInstance then runs the Java
			/// no-argument constructor on it, and sender is stored last.
			/// </summary>
			public IToolChangedListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/tools/ToolManager_ToolChangedListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Multicast delegate for the handlers; it stays null until one is added and becomes
			/// null again when the last one is removed.
			/// </summary>
			public EventHandler<ToolChangedEventArgs> Handler;

#pragma warning disable 0169
			public void ToolChanged (global::pdftron.PDF.Tools.ToolManager.ITool newTool, global::pdftron.PDF.Tools.ToolManager.ITool oldTool)
			{
				// Handler is read into a local once, so the null check and the call use the same
				// delegate even if Handler changes in between. With no handler the notification is
				// dropped, and each call builds a new ToolChangedEventArgs.
				var __h = Handler;
				if (__h != null)
					__h (sender, new ToolChangedEventArgs (newTool, oldTool));
			}
#pragma warning restore 0169

			/// <summary>
			/// True once Handler is null, meaning no handlers remain. value must not be null,
			/// because it is dereferenced directly.
			/// </summary>
			internal static bool __IsEmpty (IToolChangedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <java-name>
		/// ToolMode
		/// </java-name>
		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$ToolMode", DoNotGenerateAcw=true)]
		public sealed partial class ToolMode : global::Java.Lang.Enum, global::pdftron.PDF.Tools.ToolManager.IToolModeBase
		{
			/// <java-name>
			/// ANNOT_EDIT
			/// </java-name>
			[global::Android.Runtime.Register ("ANNOT_EDIT")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode AnnotEdit {
				// Each getter reads the Java static field again on every access; nothing is cached
				// in this class.
				get {
					// The key is the Java field name, a dot, then the field's JNI type descriptor,
					// which for every constant here is the ToolMode class itself. TransferLocalRef
					// hands the returned local reference to the managed wrapper.
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("ANNOT_EDIT.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// ANNOT_EDIT_ADVANCED_SHAPE
			/// </java-name>
			[global::Android.Runtime.Register ("ANNOT_EDIT_ADVANCED_SHAPE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode AnnotEditAdvancedShape {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("ANNOT_EDIT_ADVANCED_SHAPE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// ANNOT_EDIT_LINE
			/// </java-name>
			[global::Android.Runtime.Register ("ANNOT_EDIT_LINE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode AnnotEditLine {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("ANNOT_EDIT_LINE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// ANNOT_EDIT_RECT_GROUP
			/// </java-name>
			[global::Android.Runtime.Register ("ANNOT_EDIT_RECT_GROUP")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode AnnotEditRectGroup {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("ANNOT_EDIT_RECT_GROUP.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// ANNOT_EDIT_TEXT_MARKUP
			/// </java-name>
			[global::Android.Runtime.Register ("ANNOT_EDIT_TEXT_MARKUP")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode AnnotEditTextMarkup {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("ANNOT_EDIT_TEXT_MARKUP.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// ARROW_CREATE
			/// </java-name>
			[global::Android.Runtime.Register ("ARROW_CREATE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode ArrowCreate {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("ARROW_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// CALLOUT_CREATE
			/// </java-name>
			[global::Android.Runtime.Register ("CALLOUT_CREATE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode CalloutCreate {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("CALLOUT_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// CLOUD_CREATE
			/// </java-name>
			[global::Android.Runtime.Register ("CLOUD_CREATE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode CloudCreate {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("CLOUD_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// DIGITAL_SIGNATURE
			/// </java-name>
			[global::Android.Runtime.Register ("DIGITAL_SIGNATURE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode DigitalSignature {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("DIGITAL_SIGNATURE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// FILE_ATTACHMENT_CREATE
			/// </java-name>
			[global::Android.Runtime.Register ("FILE_ATTACHMENT_CREATE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode FileAttachmentCreate {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("FILE_ATTACHMENT_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// FORM_CHECKBOX_CREATE
			/// </java-name>
			[global::Android.Runtime.Register ("FORM_CHECKBOX_CREATE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode FormCheckboxCreate {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("FORM_CHECKBOX_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// FORM_FILL
			/// </java-name>
			[global::Android.Runtime.Register ("FORM_FILL")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode FormFill {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("FORM_FILL.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// FORM_RADIO_GROUP_CREATE
			/// </java-name>
			[global::Android.Runtime.Register ("FORM_RADIO_GROUP_CREATE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode FormRadioGroupCreate {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("FORM_RADIO_GROUP_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// FORM_SIGNATURE_CREATE
			/// </java-name>
			[global::Android.Runtime.Register ("FORM_SIGNATURE_CREATE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode FormSignatureCreate {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("FORM_SIGNATURE_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// FORM_TEXT_FIELD_CREATE
			/// </java-name>
			[global::Android.Runtime.Register ("FORM_TEXT_FIELD_CREATE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode FormTextFieldCreate {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("FORM_TEXT_FIELD_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// FREE_HIGHLIGHTER
			/// </java-name>
			[global::Android.Runtime.Register ("FREE_HIGHLIGHTER")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode FreeHighlighter {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("FREE_HIGHLIGHTER.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// INK_CREATE
			/// </java-name>
			[global::Android.Runtime.Register ("INK_CREATE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode InkCreate {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("INK_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// INK_ERASER
			/// </java-name>
			[global::Android.Runtime.Register ("INK_ERASER")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode InkEraser {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("INK_ERASER.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// LINE_CREATE
			/// </java-name>
			[global::Android.Runtime.Register ("LINE_CREATE")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode LineCreate {
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("LINE_CREATE.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// LINK_ACTION
			/// </java-name>
			[global::Android.Runtime.Register ("LINK_ACTION")]
			public static global::pdftron.PDF.Tools.ToolManager.ToolMode LinkAction {
				// As with every constant here, the field name in the key matches the Register
				// attribute above it, and the two must be changed together.
				get {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticFields.GetObjectValue ("LINK_ACTION.Lcom/pdftron/pdf/tools/ToolManager$ToolMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
