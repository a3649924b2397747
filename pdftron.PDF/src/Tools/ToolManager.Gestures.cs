/*
 * Links a set of gesture, rendering, document and annotation-event callbacks between Java and the
 * managed ToolManager, in both directions. Java calls in through static n_ methods, reached by
 * delegates that the Get…Handler methods build once and cache in static cb_ fields. Each n_ method
 * finds the managed ToolManager for the incoming object handle, wraps any object or map arguments,
 * and calls the matching public virtual method, so a managed override runs. Going the other way,
 * each public virtual method packs its arguments into a stack array of JNI values. It then invokes
 * the Java method named in its Register attribute through _members, keeping arguments alive or
 * freeing local references only after that call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	public partial class ToolManager : global::Java.Lang.Object, global::ixratra.PDF.PDFViewCtrl.IActionCompletedListener, global::ixratra.PDF.PDFViewCtrl.IToolManager {

#pragma warning disable 0169
		/// <summary>
		/// Called from Java: resolves the managed ToolManager bound to the calling Java object,
		/// then forwards to the virtual method, so an override in a managed subclass is what runs.
		/// </summary>
		static void n_OnQuickMenuShown (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnQuickMenuShown ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Register ties this method to the Java method onQuickMenuShown with descriptor ()V (no
		/// parameters, void result) and names the static getter the runtime asks for the callback
		/// delegate; the name and descriptor strings must stay exactly as Java declares them.
		/// </summary>
		[Register ("onQuickMenuShown", "()V", "GetOnQuickMenuShownHandler")]
		public virtual unsafe void OnQuickMenuShown ()
		{
			// __id joins the Java name and descriptor with a dot; _members uses it as the lookup
			// key for the Java method, so it has to agree with the Register attribute.
			const string __id = "onQuickMenuShown.()V";
			// With no parameters, null is passed in place of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on the first request and stores it in the static field, so
		/// later requests reuse the same instance and the delegate given to native code stays
		/// reachable for the life of the type.
		/// </summary>
		static Delegate GetOnReleaseEdgeEffectsHandler ()
		{
			if (cb_onReleaseEdgeEffects == null) {
				// CreateDelegate wraps n_OnReleaseEdgeEffects so that a managed exception raised
				// inside it is handed back to the Java side rather than crossing the native
				// boundary; the Action shape (env, this) matches a void Java method with no
				// parameters.
				cb_onReleaseEdgeEffects = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReleaseEdgeEffects);
			}
			return cb_onReleaseEdgeEffects;
		}

		static void n_OnReleaseEdgeEffects (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the incoming reference with JNI, which releases it
			// when this callback returns; the lookup only borrows it to find the managed peer.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReleaseEdgeEffects ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method onReleaseEdgeEffects, no parameters, void result; the getter named here
		/// supplies the delegate that routes Java calls into n_OnReleaseEdgeEffects.
		/// </summary>
		[Register ("onReleaseEdgeEffects", "()V", "GetOnReleaseEdgeEffectsHandler")]
		public virtual unsafe void OnReleaseEdgeEffects ()
		{
			const string __id = "onReleaseEdgeEffects.()V";
			// The virtual invoke dispatches on the Java object, so calling this base method from a
			// managed override reaches the Java implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the other getters: the delegate for n_OnRenderingFinished is built
		/// once and then reused.
		/// </summary>
		static Delegate GetOnRenderingFinishedHandler ()
		{
			if (cb_onRenderingFinished == null) {
				cb_onRenderingFinished = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRenderingFinished);
			}
			return cb_onRenderingFinished;
		}

		static void n_OnRenderingFinished (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer of the Java object and forwards the no-argument
			// notification to the virtual method.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRenderingFinished ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method onRenderingFinished, descriptor ()V.
		/// </summary>
		[Register ("onRenderingFinished", "()V", "GetOnRenderingFinishedHandler")]
		public virtual unsafe void OnRenderingFinished ()
		{
			const string __id = "onRenderingFinished.()V";
			// Void call with no arguments, so the argument pointer is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Func with a bool result because the Java method returns a boolean; the two floats come
		/// after the env and this pointers, in the same order as the Java parameters.
		/// </summary>
		static Delegate GetOnScale_FFHandler ()
		{
			if (cb_onScale_FF == null) {
				// The cast fixes the delegate's parameter list; it must match both n_OnScale_FF
				// and the (FF)Z descriptor, or the native registration would pass values into the
				// wrong slots.
				cb_onScale_FF = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScale_FF);
			}
			return cb_onScale_FF;
		}

		/// <summary>
		/// Primitive floats arrive unchanged, so only the object handle needs resolving before
		/// forwarding; the bool the managed method returns goes straight back to Java.
		/// </summary>
		static bool n_OnScale_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnScale (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (FF)Z: two floats, boolean result.
		/// </summary>
		[Register ("onScale", "(FF)Z", "GetOnScale_FFHandler")]
		public virtual unsafe bool OnScale (float p0, float p1)
		{
			const string __id = "onScale.(FF)Z";
			// One JNI value slot per Java parameter; the stack array only needs to live for the
			// duration of the call below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Slot order follows the descriptor: p0 becomes the first Java float and p1 the
			// second.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// The boolean from the Java method is returned as is.
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for n_OnScaleBegin_FF, with the same (env, this,
		/// float, float) → bool shape as onScale.
		/// </summary>
		static Delegate GetOnScaleBegin_FFHandler ()
		{
			if (cb_onScaleBegin_FF == null) {
				cb_onScaleBegin_FF = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScaleBegin_FF);
			}
			return cb_onScaleBegin_FF;
		}

		static bool n_OnScaleBegin_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			// Resolves the peer and hands both floats and the boolean result through unchanged.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnScaleBegin (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method onScaleBegin, two floats in, boolean out.
		/// </summary>
		[Register ("onScaleBegin", "(FF)Z", "GetOnScaleBegin_FFHandler")]
		public virtual unsafe bool OnScaleBegin (float p0, float p1)
		{
			const string __id = "onScaleBegin.(FF)Z";
			// Two slots, filled in Java parameter order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Whatever Java returns is passed back to the caller unchanged.
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for n_OnScaleEnd_FF.
		/// </summary>
		static Delegate GetOnScaleEnd_FFHandler ()
		{
			if (cb_onScaleEnd_FF == null) {
				cb_onScaleEnd_FF = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScaleEnd_FF);
			}
			return cb_onScaleEnd_FF;
		}

		static bool n_OnScaleEnd_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			// Forwards to the virtual OnScaleEnd so that a managed override receives the call from
			// Java.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnScaleEnd (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method onScaleEnd with descriptor (FF)Z.
		/// </summary>
		[Register ("onScaleEnd", "(FF)Z", "GetOnScaleEnd_FFHandler")]
		public virtual unsafe bool OnScaleEnd (float p0, float p1)
		{
			const string __id = "onScaleEnd.(FF)Z";
			// As with OnScale, p0 fills slot 0 and p1 fills slot 1.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Action with four ints after env and this: the Java method takes four int parameters and
		/// returns nothing.
		/// </summary>
		static Delegate GetOnScrollChanged_IIIIHandler ()
		{
			if (cb_onScrollChanged_IIII == null) {
				// The cast's six parameters line up one to one with n_OnScrollChanged_IIII; adding
				// or dropping one would break the match with (IIII)V.
				cb_onScrollChanged_IIII = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_OnScrollChanged_IIII);
			}
			return cb_onScrollChanged_IIII;
		}

		static void n_OnScrollChanged_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			// The four ints are passed on untouched; only the Java object handle is resolved.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnScrollChanged (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (IIII)V: four ints, void result.
		/// </summary>
		[Register ("onScrollChanged", "(IIII)V", "GetOnScrollChanged_IIIIHandler")]
		public virtual unsafe void OnScrollChanged (int p0, int p1, int p2, int p3)
		{
			const string __id = "onScrollChanged.(IIII)V";
			// For example, OnScrollChanged(10, 20, 0, 5) fills slots 0 to 3 with 10, 20, 0 and 5,
			// which Java receives as its first to fourth int parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for n_OnSetDoc.
		/// </summary>
		static Delegate GetOnSetDocHandler ()
		{
			if (cb_onSetDoc == null) {
				cb_onSetDoc = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSetDoc);
			}
			return cb_onSetDoc;
		}

		static void n_OnSetDoc (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the peer and forwards the notification without arguments.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSetDoc ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method onSetDoc, descriptor ()V.
		/// </summary>
		[Register ("onSetDoc", "()V", "GetOnSetDocHandler")]
		public virtual unsafe void OnSetDoc ()
		{
			const string __id = "onSetDoc.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Object arguments travel as IntPtr handles, so the delegate has three IntPtr parameters
		/// (env, this, event) and a bool result.
		/// </summary>
		static Delegate GetOnShowPress_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onShowPress_Landroid_view_MotionEvent_ == null) {
				cb_onShowPress_Landroid_view_MotionEvent_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnShowPress_Landroid_view_MotionEvent_);
			}
			return cb_onShowPress_Landroid_view_MotionEvent_;
		}

		static bool n_OnShowPress_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming MotionEvent handle in a managed object; with DoNotTransfer the
			// wrapper does not take over the local reference, which JNI frees when the callback
			// returns.
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnShowPress (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor names the Java class android/view/MotionEvent for the single parameter
		/// and Z for the boolean result.
		/// </summary>
		[Register ("onShowPress", "(Landroid/view/MotionEvent;)Z", "GetOnShowPress_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnShowPress (global::Android.Views.MotionEvent p0)
		{
			const string __id = "onShowPress.(Landroid/view/MotionEvent;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null event is sent as IntPtr.Zero, which Java sees as null; otherwise the
			// wrapper's existing handle is lent for the call without creating a new reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// Holds p0 reachable until after the Java call, so the wrapper cannot be finalized and
			// its handle released while Java is still using it.
			GC.KeepAlive (p0);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for the one-object, bool-returning
		/// onShowQuickMenu callback.
		/// </summary>
		static Delegate GetOnShowQuickMenu_Lcom_pdftron_pdf_Annot_Handler ()
		{
			if (cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_ == null) {
				cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnShowQuickMenu_Lcom_pdftron_pdf_Annot_);
			}
			return cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_;
		}

		static bool n_OnShowQuickMenu_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The annotation handle is wrapped as ixratra.PDF.Annot, the managed type used for the
			// Java class named in the descriptor.
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnShowQuickMenu (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor takes one object of Java class com/pdftron/pdf/Annot and returns a boolean.
		/// </summary>
		[Register ("onShowQuickMenu", "(Lcom/pdftron/pdf/Annot;)Z", "GetOnShowQuickMenu_Lcom_pdftron_pdf_Annot_Handler")]
		public virtual unsafe bool OnShowQuickMenu (global::ixratra.PDF.Annot p0)
		{
			const string __id = "onShowQuickMenu.(Lcom/pdftron/pdf/Annot;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null annotation becomes IntPtr.Zero, so Java receives null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// Keeps the annotation wrapper alive until the Java call has returned.
			GC.KeepAlive (p0);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for onSingleTapConfirmed.
		/// </summary>
		static Delegate GetOnSingleTapConfirmed_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onSingleTapConfirmed_Landroid_view_MotionEvent_ == null) {
				cb_onSingleTapConfirmed_Landroid_view_MotionEvent_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnSingleTapConfirmed_Landroid_view_MotionEvent_);
			}
			return cb_onSingleTapConfirmed_Landroid_view_MotionEvent_;
		}

		static bool n_OnSingleTapConfirmed_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed MotionEvent handle before forwarding it to the virtual method.
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnSingleTapConfirmed (p0);
		}
#pragma warning restore 0169

		[Register ("onSingleTapConfirmed", "(Landroid/view/MotionEvent;)Z", "GetOnSingleTapConfirmed_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnSingleTapConfirmed (global::Android.Views.MotionEvent p0)
		{
			// Key built from the Java name and the (Landroid/view/MotionEvent;)Z descriptor.
			const string __id = "onSingleTapConfirmed.(Landroid/view/MotionEvent;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the event's handle, or IntPtr.Zero when p0 is null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// The event must stay reachable until after the Java call, which is why KeepAlive
			// comes after the invoke.
			GC.KeepAlive (p0);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for onSingleTapUp.
		/// </summary>
		static Delegate GetOnSingleTapUp_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onSingleTapUp_Landroid_view_MotionEvent_ == null) {
				cb_onSingleTapUp_Landroid_view_MotionEvent_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnSingleTapUp_Landroid_view_MotionEvent_);
			}
			return cb_onSingleTapUp_Landroid_view_MotionEvent_;
		}

		static bool n_OnSingleTapUp_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the MotionEvent without taking ownership of its reference.
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnSingleTapUp (p0);
		}
#pragma warning restore 0169

		[Register ("onSingleTapUp", "(Landroid/view/MotionEvent;)Z", "GetOnSingleTapUp_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnSingleTapUp (global::Android.Views.MotionEvent p0)
		{
			// Must match the Register attribute so that _members finds onSingleTapUp with this
			// signature.
			const string __id = "onSingleTapUp.(Landroid/view/MotionEvent;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// Keeps p0 alive until the Java call is done.
			GC.KeepAlive (p0);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for the void, no-argument
		/// onSystemFontsFinishedLoaded callback.
		/// </summary>
		static Delegate GetOnSystemFontsFinishedLoadedHandler ()
		{
			if (cb_onSystemFontsFinishedLoaded == null) {
				cb_onSystemFontsFinishedLoaded = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSystemFontsFinishedLoaded);
			}
			return cb_onSystemFontsFinishedLoaded;
		}

		static void n_OnSystemFontsFinishedLoaded (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the Java notification to the managed virtual method.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSystemFontsFinishedLoaded ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method onSystemFontsFinishedLoaded, descriptor ()V.
		/// </summary>
		[Register ("onSystemFontsFinishedLoaded", "()V", "GetOnSystemFontsFinishedLoadedHandler")]
		public virtual unsafe void OnSystemFontsFinishedLoaded ()
		{
			const string __id = "onSystemFontsFinishedLoaded.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Four IntPtr parameters (env, this, event, prior-event object) and a bool result,
		/// matching the two-object Java signature.
		/// </summary>
		static Delegate GetOnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_Handler ()
		{
			if (cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ == null) {
				cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_);
			}
			return cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;
		}

		static bool n_OnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The second argument is also a Java object, so it is resolved from its handle in the
			// same way as the event, without taking ownership.
			global::ixratra.PDF.PDFViewCtrl.PriorEventType p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PriorEventType> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.OnUp (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// In the descriptor, $ marks a nested Java class: PriorEventMode declared inside
		/// PDFViewCtrl.
		/// </summary>
		[Register ("onUp", "(Landroid/view/MotionEvent;Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;)Z", "GetOnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_Handler")]
		public virtual unsafe bool OnUp (global::Android.Views.MotionEvent p0, global::ixratra.PDF.PDFViewCtrl.PriorEventType p1)
		{
			const string __id = "onUp.(Landroid/view/MotionEvent;Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Each argument is checked for null on its own, so either one can be sent as a Java
			// null.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// Both wrappers are held until the Java call finishes, because each handle was only
			// lent to it.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for the void raiseAllAnnotationsRemovedEvent
		/// callback.
		/// </summary>
		static Delegate GetRaiseAllAnnotationsRemovedEventHandler ()
		{
			if (cb_raiseAllAnnotationsRemovedEvent == null) {
				cb_raiseAllAnnotationsRemovedEvent = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RaiseAllAnnotationsRemovedEvent);
			}
			return cb_raiseAllAnnotationsRemovedEvent;
		}

		static void n_RaiseAllAnnotationsRemovedEvent (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the peer and forwards the call with no arguments.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAllAnnotationsRemovedEvent ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method raiseAllAnnotationsRemovedEvent, descriptor ()V.
		/// </summary>
		[Register ("raiseAllAnnotationsRemovedEvent", "()V", "GetRaiseAllAnnotationsRemovedEventHandler")]
		public virtual unsafe void RaiseAllAnnotationsRemovedEvent ()
		{
			const string __id = "raiseAllAnnotationsRemovedEvent.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for raiseAnnotationActionEvent.
		/// </summary>
		static Delegate GetRaiseAnnotationActionEventHandler ()
		{
			if (cb_raiseAnnotationActionEvent == null) {
				cb_raiseAnnotationActionEvent = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RaiseAnnotationActionEvent);
			}
			return cb_raiseAnnotationActionEvent;
		}

		static void n_RaiseAnnotationActionEvent (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the virtual method so a managed override receives the Java call.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationActionEvent ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method raiseAnnotationActionEvent, no parameters, void result.
		/// </summary>
		[Register ("raiseAnnotationActionEvent", "()V", "GetRaiseAnnotationActionEventHandler")]
		public virtual unsafe void RaiseAnnotationActionEvent ()
		{
			const string __id = "raiseAnnotationActionEvent.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Action with three IntPtr parameters: env, this and the Java Map handle; the method
		/// returns nothing.
		/// </summary>
		static Delegate GetRaiseAnnotationsAddedEvent_Ljava_util_Map_Handler ()
		{
			if (cb_raiseAnnotationsAddedEvent_Ljava_util_Map_ == null) {
				cb_raiseAnnotationsAddedEvent_Ljava_util_Map_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RaiseAnnotationsAddedEvent_Ljava_util_Map_);
			}
			return cb_raiseAnnotationsAddedEvent_Ljava_util_Map_;
		}

		static void n_RaiseAnnotationsAddedEvent_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle exposes the incoming Java Map as a managed dictionary keyed by
			// annotation with Java Integer values; DoNotTransfer leaves the map's reference owned
			// by JNI.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationsAddedEvent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor takes a java/util/Map and returns void; the managed side sees that map as an
		/// IDictionary of Annot to Integer.
		/// </summary>
		[Register ("raiseAnnotationsAddedEvent", "(Ljava/util/Map;)V", "GetRaiseAnnotationsAddedEvent_Ljava_util_Map_Handler")]
		public virtual unsafe void RaiseAnnotationsAddedEvent (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			const string __id = "raiseAnnotationsAddedEvent.(Ljava/util/Map;)V";
			// ToLocalJniHandle yields a JNI local reference to a Java Map for p0; this method owns
			// that reference and has to delete it.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			// The try/finally deletes the local reference even if the Java call throws, since
			// unreleased local references build up in a limited table until the native frame ends.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the reference here keeps repeated calls from piling up local
				// references; KeepAlive holds the managed dictionary until the Java call has
				// finished.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for raiseAnnotationsModifiedEvent, which takes a
		/// map and a Bundle and returns nothing.
		/// </summary>
		static Delegate GetRaiseAnnotationsModifiedEvent_Ljava_util_Map_Landroid_os_Bundle_Handler ()
		{
			if (cb_raiseAnnotationsModifiedEvent_Ljava_util_Map_Landroid_os_Bundle_ == null) {
				cb_raiseAnnotationsModifiedEvent_Ljava_util_Map_Landroid_os_Bundle_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RaiseAnnotationsModifiedEvent_Ljava_util_Map_Landroid_os_Bundle_);
			}
			return cb_raiseAnnotationsModifiedEvent_Ljava_util_Map_Landroid_os_Bundle_;
		}

		static void n_RaiseAnnotationsModifiedEvent_Ljava_util_Map_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The map is wrapped through FromJniHandle, and the Bundle is resolved as an ordinary
			// object handle.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationsModifiedEvent (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor takes a java/util/Map and an android/os/Bundle and returns void.
		/// </summary>
		[Register ("raiseAnnotationsModifiedEvent", "(Ljava/util/Map;Landroid/os/Bundle;)V", "GetRaiseAnnotationsModifiedEvent_Ljava_util_Map_Landroid_os_Bundle_Handler")]
		public virtual unsafe void RaiseAnnotationsModifiedEvent (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0, global::Android.OS.Bundle p1)
		{
			const string __id = "raiseAnnotationsModifiedEvent.(Ljava/util/Map;Landroid/os/Bundle;)V";
			// Only the map gets a new local reference here; the Bundle's existing handle is
			// borrowed, so native_p0 is the only reference deleted in finally.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null Bundle is sent as IntPtr.Zero.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the map's local reference first, then keeps both managed arguments
				// reachable up to this point, after the Java call.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for raiseAnnotationsPreModifyEvent.
		/// </summary>
		static Delegate GetRaiseAnnotationsPreModifyEvent_Ljava_util_Map_Handler ()
		{
			if (cb_raiseAnnotationsPreModifyEvent_Ljava_util_Map_ == null) {
				cb_raiseAnnotationsPreModifyEvent_Ljava_util_Map_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RaiseAnnotationsPreModifyEvent_Ljava_util_Map_);
			}
			return cb_raiseAnnotationsPreModifyEvent_Ljava_util_Map_;
		}

		static void n_RaiseAnnotationsPreModifyEvent_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming map as a managed dictionary before forwarding it.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationsPreModifyEvent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method raiseAnnotationsPreModifyEvent, one Map parameter, void result.
		/// </summary>
		[Register ("raiseAnnotationsPreModifyEvent", "(Ljava/util/Map;)V", "GetRaiseAnnotationsPreModifyEvent_Ljava_util_Map_Handler")]
		public virtual unsafe void RaiseAnnotationsPreModifyEvent (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			const string __id = "raiseAnnotationsPreModifyEvent.(Ljava/util/Map;)V";
			// A fresh local reference for the map, owned here until the finally block deletes it.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleted whether or not the Java call succeeded, so no local reference leaks on
				// failure.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate for raiseAnnotationsPreRemoveEvent, with the same
		/// one-map, void shape as raiseAnnotationsPreModifyEvent.
		/// </summary>
		static Delegate GetRaiseAnnotationsPreRemoveEvent_Ljava_util_Map_Handler ()
		{
			if (cb_raiseAnnotationsPreRemoveEvent_Ljava_util_Map_ == null) {
				cb_raiseAnnotationsPreRemoveEvent_Ljava_util_Map_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RaiseAnnotationsPreRemoveEvent_Ljava_util_Map_);
			}
			return cb_raiseAnnotationsPreRemoveEvent_Ljava_util_Map_;
		}

		static void n_RaiseAnnotationsPreRemoveEvent_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Exposes the Java Map as a managed dictionary without taking ownership of its
			// reference, then forwards it to the managed method.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationsPreRemoveEvent (p0);
		}
#pragma warning restore 0169
	}
}
