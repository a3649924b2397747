/*
 * Bridges managed C# code and Java listener objects of the PDF view control through JNI, in both
 * directions. The invoker classes wrap an existing Java object: each public method looks up a Java
 * method ID on first use, packs its arguments into a stack array and makes the JNI call. In the
 * other direction, each static n_ method is the entry point Java calls; it finds the managed peer
 * for the receiver handle and calls the matching interface method, and a Get...Handler method
 * builds its delegate once. The implementor creates its own Java instance and turns each callback
 * into a .NET event carrying UniversalDocumentConversionEventArgs. Method IDs resolve against
 * class_ref, so the constructor must set that reference before any call, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace ixratra.PDF {

	public partial class PDFViewCtrl
	{
		internal partial class IToolManagerInvoker : Java.Lang.Object, IToolManager
		{
			/// <summary>
			/// Called from Java, not from C#. jnienv and native__this are the JNI environment and
			/// the receiver; DoNotTransfer leaves ownership of that reference with the Java caller,
			/// so the managed wrapper does not release it.
			/// </summary>
			static void n_OnPullEdgeEffects_IF (IntPtr jnienv, IntPtr native__this, int p0, float p1)
			{
				var __this = Java.Lang.Object.GetObject<IToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnPullEdgeEffects (p0, p1);
			}

			/// <summary>
			/// Calls from C# into Java. The JNI signature "(IF)V" means an int and a float
			/// parameter and a void return, and it must match the Java method exactly, or
			/// GetMethodID finds nothing.
			/// </summary>
			public unsafe void OnPullEdgeEffects (int p0, float p1)
			{
				// IntPtr.Zero means the ID is not resolved yet, so only the first call pays for
				// the lookup and later calls reuse the cached ID.
				if (id_onPullEdgeEffects_IF == IntPtr.Zero)
					id_onPullEdgeEffects_IF = JNIEnv.GetMethodID (class_ref, "onPullEdgeEffects", "(IF)V");
				// The array lives on the stack only for this call. Its slot count and order must
				// match the signature: slot 0 is the int, slot 1 the float.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_onPullEdgeEffects_IF, __args);
			}

			/// <summary>
			/// Builds the delegate on first request and keeps it in a static field, so one instance
			/// is shared and stays referenced for as long as native code may call it.
			/// </summary>
			static Delegate GetOnReleaseEdgeEffectsHandler ()
			{
				if (cb_onReleaseEdgeEffects == null)
					cb_onReleaseEdgeEffects = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReleaseEdgeEffects);
				return cb_onReleaseEdgeEffects;
			}

			/// <summary>
			/// No arguments besides the environment and receiver, so the callback only resolves the
			/// peer and forwards the call.
			/// </summary>
			static void n_OnReleaseEdgeEffects (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<IToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnReleaseEdgeEffects ();
			}

			/// <summary>
			/// "()V" is a method with no parameters and no return value, so no argument array is
			/// needed.
			/// </summary>
			public void OnReleaseEdgeEffects ()
			{
				if (id_onReleaseEdgeEffects == IntPtr.Zero)
					id_onReleaseEdgeEffects = JNIEnv.GetMethodID (class_ref, "onReleaseEdgeEffects", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onReleaseEdgeEffects);
			}

			/// <summary>
			/// Same lazy, cached delegate pattern, wrapping n_OnRenderingFinished.
			/// </summary>
			static Delegate GetOnRenderingFinishedHandler ()
			{
				if (cb_onRenderingFinished == null)
					cb_onRenderingFinished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRenderingFinished);
				return cb_onRenderingFinished;
			}

			static void n_OnRenderingFinished (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<IToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnRenderingFinished ();
			}

			/// <summary>
			/// Forwards the call to the Java object's onRenderingFinished through the cached method
			/// ID.
			/// </summary>
			public void OnRenderingFinished ()
			{
				if (id_onRenderingFinished == IntPtr.Zero)
					id_onRenderingFinished = JNIEnv.GetMethodID (class_ref, "onRenderingFinished", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onRenderingFinished);
			}

			/// <summary>
			/// The delegate type returns bool because the Java method returns boolean; the result
			/// goes back to the Java caller.
			/// </summary>
			static Delegate GetOnScale_FFHandler ()
			{
				if (cb_onScale_FF == null)
					cb_onScale_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScale_FF);
				return cb_onScale_FF;
			}

			static bool n_OnScale_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
			{
				var __this = Java.Lang.Object.GetObject<IToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnScale (p0, p1);
			}

			/// <summary>
			/// "(FF)Z" means two float parameters and a boolean (Z) return; CallBooleanMethod
			/// converts that result to a C# bool.
			/// </summary>
			public unsafe bool OnScale (float p0, float p1)
			{
				if (id_onScale_FF == IntPtr.Zero)
					id_onScale_FF = JNIEnv.GetMethodID (class_ref, "onScale", "(FF)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				return JNIEnv.CallBooleanMethod (Handle, id_onScale_FF, __args);
			}

			/// <summary>
			/// Same pattern as the other scale callbacks, with two floats in and a bool out.
			/// </summary>
			static Delegate GetOnScaleBegin_FFHandler ()
			{
				if (cb_onScaleBegin_FF == null)
					cb_onScaleBegin_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScaleBegin_FF);
				return cb_onScaleBegin_FF;
			}

			static bool n_OnScaleBegin_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
			{
				var __this = Java.Lang.Object.GetObject<IToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnScaleBegin (p0, p1);
			}

			/// <summary>
			/// Same signature shape as OnScale, resolved under the Java name onScaleBegin.
			/// </summary>
			public unsafe bool OnScaleBegin (float p0, float p1)
			{
				if (id_onScaleBegin_FF == IntPtr.Zero)
					id_onScaleBegin_FF = JNIEnv.GetMethodID (class_ref, "onScaleBegin", "(FF)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				return JNIEnv.CallBooleanMethod (Handle, id_onScaleBegin_FF, __args);
			}

			/// <summary>
			/// The delegate is cached once per type for every instance, like the other handlers.
			/// </summary>
			static Delegate GetOnScaleEnd_FFHandler ()
			{
				if (cb_onScaleEnd_FF == null)
					cb_onScaleEnd_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScaleEnd_FF);
				return cb_onScaleEnd_FF;
			}

			static bool n_OnScaleEnd_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
			{
				var __this = Java.Lang.Object.GetObject<IToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnScaleEnd (p0, p1);
			}

			/// <summary>
			/// Same signature shape as OnScale, resolved under the Java name onScaleEnd.
			/// </summary>
			public unsafe bool OnScaleEnd (float p0, float p1)
			{
				if (id_onScaleEnd_FF == IntPtr.Zero)
					id_onScaleEnd_FF = JNIEnv.GetMethodID (class_ref, "onScaleEnd", "(FF)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				return JNIEnv.CallBooleanMethod (Handle, id_onScaleEnd_FF, __args);
			}

			/// <summary>
			/// Four int parameters after the environment and receiver, matching "(IIII)V".
			/// </summary>
			static Delegate GetOnScrollChanged_IIIIHandler ()
			{
				if (cb_onScrollChanged_IIII == null)
					cb_onScrollChanged_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_OnScrollChanged_IIII);
				return cb_onScrollChanged_IIII;
			}

			/// <summary>
			/// Arguments arrive in Java order: new left, new top, old left, old top. They are
			/// forwarded to the managed method in that same order.
			/// </summary>
			static void n_OnScrollChanged_IIII (IntPtr jnienv, IntPtr native__this, int left, int top, int oldLeft, int oldTop)
			{
				var __this = Java.Lang.Object.GetObject<IToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnScrollChanged (left, top, oldLeft, oldTop);
			}

			public unsafe void OnScrollChanged (int left, int top, int oldLeft, int oldTop)
			{
				if (id_onScrollChanged_IIII == IntPtr.Zero)
					id_onScrollChanged_IIII = JNIEnv.GetMethodID (class_ref, "onScrollChanged", "(IIII)V");
				// Four slots, filled in the same order as the Java parameters. Swapping two would
				// silently pass the old offsets as the new ones.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (left);
				__args [1] = new JValue (top);
				__args [2] = new JValue (oldLeft);
				__args [3] = new JValue (oldTop);
				JNIEnv.CallVoidMethod (Handle, id_onScrollChanged_IIII, __args);
			}

			/// <summary>
			/// Delegate for the parameterless document-set callback.
			/// </summary>
			static Delegate GetOnSetDocHandler ()
			{
				if (cb_onSetDoc == null)
					cb_onSetDoc = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSetDoc);
				return cb_onSetDoc;
			}

			static void n_OnSetDoc (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<IToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSetDoc ();
			}

			/// <summary>
			/// "()V" with no argument array, like the other parameterless methods.
			/// </summary>
			public void OnSetDoc ()
			{
				if (id_onSetDoc == IntPtr.Zero)
					id_onSetDoc = JNIEnv.GetMethodID (class_ref, "onSetDoc", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onSetDoc);
			}

			/// <summary>
			/// The third IntPtr is the JNI handle of the MotionEvent argument.
			/// </summary>
			static Delegate GetOnShowPress_Landroid_view_MotionEvent_Handler ()
			{
				if (cb_onShowPress_Landroid_view_MotionEvent_ == null)
					cb_onShowPress_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnShowPress_Landroid_view_MotionEvent_);
				return cb_onShowPress_Landroid_view_MotionEvent_;
			}

			/// <summary>
			/// Wraps the MotionEvent handle as a managed object without taking ownership of it,
			/// then returns the interface method's bool result to Java.
			/// </summary>
			static bool n_OnShowPress_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.OnShowPress (p0);
			}

			/// <summary>
			/// The MotionEvent goes as a JNI object reference; the "Landroid/view/MotionEvent;"
			/// signature names its Java class.
			/// </summary>
			public unsafe bool OnShowPress (MotionEvent p0)
			{
				if (id_onShowPress_Landroid_view_MotionEvent_ == IntPtr.Zero)
					id_onShowPress_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onShowPress", "(Landroid/view/MotionEvent;)Z");
				JValue* __args = stackalloc JValue [1];
				// A null managed event is sent as IntPtr.Zero, so Java receives null instead of a
				// dangling handle.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				return JNIEnv.CallBooleanMethod (Handle, id_onShowPress_Landroid_view_MotionEvent_, __args);
			}

			/// <summary>
			/// Cached delegate for the single-tap-confirmed callback.
			/// </summary>
			static Delegate GetOnSingleTapConfirmed_Landroid_view_MotionEvent_Handler ()
			{
				if (cb_onSingleTapConfirmed_Landroid_view_MotionEvent_ == null)
					cb_onSingleTapConfirmed_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnSingleTapConfirmed_Landroid_view_MotionEvent_);
				return cb_onSingleTapConfirmed_Landroid_view_MotionEvent_;
			}

			static bool n_OnSingleTapConfirmed_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.OnSingleTapConfirmed (p0);
			}

			/// <summary>
			/// Same single-MotionEvent signature as OnShowPress, resolved under the name
			/// onSingleTapConfirmed.
			/// </summary>
			public unsafe bool OnSingleTapConfirmed (MotionEvent p0)
			{
				if (id_onSingleTapConfirmed_Landroid_view_MotionEvent_ == IntPtr.Zero)
					id_onSingleTapConfirmed_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onSingleTapConfirmed", "(Landroid/view/MotionEvent;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				return JNIEnv.CallBooleanMethod (Handle, id_onSingleTapConfirmed_Landroid_view_MotionEvent_, __args);
			}

			/// <summary>
			/// Cached delegate for the single-tap-up callback.
			/// </summary>
			static Delegate GetOnSingleTapUp_Landroid_view_MotionEvent_Handler ()
			{
				if (cb_onSingleTapUp_Landroid_view_MotionEvent_ == null)
					cb_onSingleTapUp_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnSingleTapUp_Landroid_view_MotionEvent_);
				return cb_onSingleTapUp_Landroid_view_MotionEvent_;
			}

			static bool n_OnSingleTapUp_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.OnSingleTapUp (p0);
			}

			/// <summary>
			/// Same single-MotionEvent, boolean-returning pattern under the Java name
			/// onSingleTapUp.
			/// </summary>
			public unsafe bool OnSingleTapUp (MotionEvent p0)
			{
				if (id_onSingleTapUp_Landroid_view_MotionEvent_ == IntPtr.Zero)
					id_onSingleTapUp_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onSingleTapUp", "(Landroid/view/MotionEvent;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				return JNIEnv.CallBooleanMethod (Handle, id_onSingleTapUp_Landroid_view_MotionEvent_, __args);
			}

			/// <summary>
			/// The delegate takes two object handles: the MotionEvent and the prior event mode.
			/// </summary>
			static Delegate GetOnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_Handler ()
			{
				if (cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ == null)
					cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_);
				return cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;
			}

			/// <summary>
			/// Both object arguments are wrapped as managed peers without transferring ownership
			/// before dispatch.
			/// </summary>
			static bool n_OnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				var __this = Java.Lang.Object.GetObject<IToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				var p1 = Java.Lang.Object.GetObject<PriorEventType> (native_p1, JniHandleOwnership.DoNotTransfer);
				return __this.OnUp (p0, p1);
			}

			/// <summary>
			/// The second parameter's Java type is the nested class PDFViewCtrl$PriorEventMode,
			/// written with "$" as nested classes are in JNI signatures.
			/// </summary>
			public unsafe bool OnUp (MotionEvent p0, PriorEventType p1)
			{
				if (id_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ == IntPtr.Zero)
					id_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ = JNIEnv.GetMethodID (class_ref, "onUp", "(Landroid/view/MotionEvent;Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// Each object argument maps null to IntPtr.Zero on its own, so either one can be
				// null independently of the other.
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
				return JNIEnv.CallBooleanMethod (Handle, id_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_, __args);
			}
		}

		/// <summary>
		/// Register binds this class to the Java listener interface name; DoNotGenerateAcw stops a
		/// Java wrapper class from being generated, because this type only wraps Java objects that
		/// already exist.
		/// </summary>
		[Register ("com/pdftron/pdf/PDFViewCtrl$UniversalDocumentConversionListener", DoNotGenerateAcw=true)]
		internal class IUniversalDocumentConversionListenerInvoker : Java.Lang.Object, IUniversalDocumentConversionListener
		{
			/// <summary>
			/// Static table of JNI peer members keyed by the Java interface name, shared by every
			/// instance of this invoker.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/PDFViewCtrl$UniversalDocumentConversionListener", typeof (IUniversalDocumentConversionListenerInvoker));

			/// <summary>
			/// Class handle of the interface itself, which Validate uses for the instance check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the runtime class of the wrapped object, not the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, used for every
			/// method lookup. This instance owns it and deletes it in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer for a Java handle, with transfer saying who owns the
			/// reference afterwards.
			/// </summary>
			public static IUniversalDocumentConversionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IUniversalDocumentConversionListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle whose object does not implement
			/// the interface throws InvalidCastException before any wrapper exists. The message
			/// names the object's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.PDFViewCtrl.UniversalDocumentConversionListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once; setting the field to zero makes a second
			/// Dispose skip the delete. The base dispose runs last, so the class reference is
			/// already gone when the object handle is released.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which is valid only in the current JNI
			/// frame. It is promoted to a global reference for later calls, and the local one is
			/// deleted so it does not occupy the local reference table.
			/// </summary>
			public IUniversalDocumentConversionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Shared delegate cache for the conversion-event callback.
			/// </summary>
			static Delegate cb_onConversionEvent_Lcom_pdftron_pdf_PDFViewCtrl_ConversionState_I;

			static Delegate GetOnConversionEvent_Lcom_pdftron_pdf_PDFViewCtrl_ConversionState_IHandler ()
			{
				if (cb_onConversionEvent_Lcom_pdftron_pdf_PDFViewCtrl_ConversionState_I == null)
					cb_onConversionEvent_Lcom_pdftron_pdf_PDFViewCtrl_ConversionState_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnConversionEvent_Lcom_pdftron_pdf_PDFViewCtrl_ConversionState_I);
				return cb_onConversionEvent_Lcom_pdftron_pdf_PDFViewCtrl_ConversionState_I;
			}

			/// <summary>
			/// The state arrives as an object handle and is wrapped as a managed ConversionState;
			/// the page count arrives as a plain int.
			/// </summary>
			static void n_OnConversionEvent_Lcom_pdftron_pdf_PDFViewCtrl_ConversionState_I (IntPtr jnienv, IntPtr native__this, IntPtr native_state, int totalPagesConverted)
			{
				var __this = Java.Lang.Object.GetObject<IUniversalDocumentConversionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var state = Java.Lang.Object.GetObject<ConversionState> (native_state, JniHandleOwnership.DoNotTransfer);
				__this.OnConversionEvent (state, totalPagesConverted);
			}

			/// <summary>
			/// Method ID cached per instance, because it is looked up on this instance's class_ref.
			/// </summary>
			IntPtr id_onConversionEvent_Lcom_pdftron_pdf_PDFViewCtrl_ConversionState_I;

			/// <summary>
			/// Signature "(Lcom/pdftron/pdf/PDFViewCtrl$ConversionState;I)V": an object and an int,
			/// returning void. A null state is passed to Java as a null reference.
			/// </summary>
			public unsafe void OnConversionEvent (ConversionState state, int totalPagesConverted)
			{
				if (id_onConversionEvent_Lcom_pdftron_pdf_PDFViewCtrl_ConversionState_I == IntPtr.Zero)
					id_onConversionEvent_Lcom_pdftron_pdf_PDFViewCtrl_ConversionState_I = JNIEnv.GetMethodID (class_ref, "onConversionEvent", "(Lcom/pdftron/pdf/PDFViewCtrl$ConversionState;I)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (state == null ? IntPtr.Zero : state.Handle);
				__args [1] = new JValue (totalPagesConverted);
				// The cast picks the Handle of the Java.Lang.Object base class, the JNI reference
				// of the wrapped listener.
				JNIEnv.CallVoidMethod (((Java.Lang.Object) this).Handle, id_onConversionEvent_Lcom_pdftron_pdf_PDFViewCtrl_ConversionState_I, __args);
			}
		}

		/// <summary>
		/// Arguments for universal document conversion
		/// </summary>
		public partial class UniversalDocumentConversionEventArgs : EventArgs
		{
			/// <summary>
			/// Stores both values unchanged; the class exposes them only through read-only
			/// properties.
			/// </summary>
			public UniversalDocumentConversionEventArgs (ConversionState state, int totalPagesConverted)
			{
				this.state = state;
				this.totalPagesConverted = totalPagesConverted;
			}

			ConversionState state;
			public ConversionState State {
				get { return state; }
			}

			int totalPagesConverted;
			public int TotalPagesConverted {
				get { return totalPagesConverted; }
			}
		}

		[Register ("mono/com/pdftron/pdf/PDFViewCtrl_UniversalDocumentConversionListenerImplementor")]
		internal sealed partial class IUniversalDocumentConversionListenerImplementor : Java.Lang.Object, IUniversalDocumentConversionListener
		{
			/// <summary>
			/// Object handed to every handler as the sender argument, fixed at construction.
			/// </summary>
			object sender;

			/// <summary>
			/// Construction of the Java instance is split. StartCreateInstance provides the handle
			/// passed to the base class, which takes over the local reference, and
			/// FinishCreateInstance completes it with the same "()V" constructor signature once the
			/// managed peer exists.
			/// </summary>
			public IUniversalDocumentConversionListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/PDFViewCtrl_UniversalDocumentConversionListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (((Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Public delegate field, so subscribers are combined or removed by the caller. Each
			/// callback invokes every attached handler.
			/// </summary>
			public EventHandler<UniversalDocumentConversionEventArgs> Handler;

			public void OnConversionEvent (ConversionState state, int totalPagesConverted)
			{
				// Copying the field to a local first means a handler removed after the null check
				// cannot make the call fail.
				var __h = Handler;
				if (__h != null)
					__h (sender, new UniversalDocumentConversionEventArgs (state, totalPagesConverted));
			}

			/// <summary>
			/// Reports true when no handler is attached, by checking only the Handler field.
			/// </summary>
			internal static bool __IsEmpty (IUniversalDocumentConversionListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		[Register ("com/pdftron/pdf/PDFViewCtrl$UniversalDocumentProgressIndicatorListener", DoNotGenerateAcw=true)]
		internal partial class IUniversalDocumentProgressIndicatorListenerInvoker : Java.Lang.Object, IUniversalDocumentProgressIndicatorListener
		{
			/// <summary>
			/// Peer member table for the progress-indicator listener interface, built the same way
			/// as the conversion listener's table above.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/PDFViewCtrl$UniversalDocumentProgressIndicatorListener", typeof (IUniversalDocumentProgressIndicatorListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Per-instance global reference to the wrapped object's class, created in the
			/// constructor and released in Dispose, as in the conversion invoker.
			/// </summary>
			IntPtr class_ref;

			public static IUniversalDocumentProgressIndicatorListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IUniversalDocumentProgressIndicatorListener> (handle, transfer);
			}

			/// <summary>
			/// Checks the handle against the progress-indicator interface before the base
			/// constructor runs, and throws InvalidCastException on a mismatch.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.PDFViewCtrl.UniversalDocumentProgressIndicatorListener"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference once, then disposes the base object.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the class reference to global and frees the local one, as in the other
			/// invoker.
			/// </summary>
			public IUniversalDocumentProgressIndicatorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onAddProgressIndicator;

			/// <summary>
			/// Builds the add-indicator callback delegate once and keeps it referenced in a static
			/// field.
			/// </summary>
			static Delegate GetOnAddProgressIndicatorHandler ()
			{
				if (cb_onAddProgressIndicator == null)
					cb_onAddProgressIndicator = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAddProgressIndicator);
				return cb_onAddProgressIndicator;
			}

			static void n_OnAddProgressIndicator (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<IUniversalDocumentProgressIndicatorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnAddProgressIndicator ();
			}

			IntPtr id_onAddProgressIndicator;

			/// <summary>
			/// Parameterless call resolved by name and "()V" on first use.
			/// </summary>
			public void OnAddProgressIndicator ()
			{
				if (id_onAddProgressIndicator == IntPtr.Zero)
					id_onAddProgressIndicator = JNIEnv.GetMethodID (class_ref, "onAddProgressIndicator", "()V");
				JNIEnv.CallVoidMethod (((Java.Lang.Object) this).Handle, id_onAddProgressIndicator);
			}

			static Delegate cb_onPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_;

			static Delegate GetOnPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_Handler ()
			{
				if (cb_onPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_ == null)
					cb_onPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_);
				return cb_onPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_;
			}

			/// <summary>
			/// The position arrives as a handle to a Java Rect object and is wrapped without taking
			/// ownership.
			/// </summary>
			static void n_OnPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_position)
			{
				var __this = Java.Lang.Object.GetObject<IUniversalDocumentProgressIndicatorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var position = Java.Lang.Object.GetObject<Rect> (native_position, JniHandleOwnership.DoNotTransfer);
				__this.OnPositionProgressIndicatorPage (position);
			}

			IntPtr id_onPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_;

			/// <summary>
			/// A null position is sent as IntPtr.Zero; the Rect's Java class is named in the
			/// signature.
			/// </summary>
			public unsafe void OnPositionProgressIndicatorPage (Rect position)
			{
				if (id_onPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_ == IntPtr.Zero)
					id_onPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_ = JNIEnv.GetMethodID (class_ref, "onPositionProgressIndicatorPage", "(Lcom/pdftron/pdf/Rect;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (position == null ? IntPtr.Zero : position.Handle);
				JNIEnv.CallVoidMethod (((Java.Lang.Object) this).Handle, id_onPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_, __args);
			}

			/// <summary>
			/// Each pair below follows the layout of the members above: a static delegate cache
			/// shared by all instances and a per-instance method ID resolved against class_ref.
			/// </summary>
			static Delegate cb_onProgressIndicatorPageVisibilityChanged_Z;
			IntPtr id_onProgressIndicatorPageVisibilityChanged_Z;

			static Delegate cb_onRemoveContentPendingIndicator;
			IntPtr id_onRemoveContentPendingIndicator;

			static Delegate cb_onRemoveProgressIndicator;
			IntPtr id_onRemoveProgressIndicator;

			static Delegate cb_onShowContentPendingIndicator;
			IntPtr id_onShowContentPendingIndicator;
		}
	}
}
