/*
 * Connects the Java tool's touch callbacks and annotation event methods to managed code in both
 * directions. Each Java method has a pair of members. One is a virtual wrapper that packs its
 * arguments into JNI values and calls the Java method by name and descriptor. The other is a
 * static callback that Java invokes when a managed subclass overrides that wrapper. Each wrapper's
 * Register attribute names a static getter that builds the callback delegate on first use and
 * caches it in a static field. Overloads that take a map turn the dictionary into a Java map local
 * reference and free it after the call.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using System;
using System.Collections.Generic;
namespace pdftron.PDF.Tools
{
	public abstract partial class Tool : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.ITool {
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that backs the Java onSingleTapConfirmed native method. The first
		/// call creates it with JNINativeWrapper.CreateDelegate and stores it in the static field,
		/// and later calls reuse that one instance. The static field also keeps the delegate
		/// reachable for as long as Java may call it. The (env, this, event) to bool shape mirrors
		/// the descriptor (Landroid/view/MotionEvent;)Z.
		/// </summary>
		static Delegate GetOnSingleTapConfirmed_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onSingleTapConfirmed_Landroid_view_MotionEvent_ == null)
				cb_onSingleTapConfirmed_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnSingleTapConfirmed_Landroid_view_MotionEvent_);
			return cb_onSingleTapConfirmed_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Runs when Java calls onSingleTapConfirmed on an object whose managed type overrides it.
		/// </summary>
		static bool n_OnSingleTapConfirmed_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer makes GetObject find or wrap the peer without taking ownership of the
			// handle Java passed, so the reference is not released here.
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An IntPtr.Zero event handle yields a null p0, which the override must tolerate.
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The virtual call reaches the managed override, and its bool result returns to Java
			// unchanged.
			bool __ret = __this.OnSingleTapConfirmed (p0);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Uses the same lazy build-and-cache step for onSingleTapUp, with the same (env, this,
		/// event) to bool delegate shape.
		/// </summary>
		static Delegate GetOnSingleTapUp_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onSingleTapUp_Landroid_view_MotionEvent_ == null)
				cb_onSingleTapUp_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnSingleTapUp_Landroid_view_MotionEvent_);
			return cb_onSingleTapUp_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Wraps the raw handles as peers without taking ownership and forwards them to the virtual
		/// OnSingleTapUp.
		/// </summary>
		static bool n_OnSingleTapUp_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnSingleTapUp (p0);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The delegate takes four IntPtr values: env, this, the motion event and the prior-event
		/// object. The second Java parameter is an object reference (L...; in the descriptor), not
		/// a primitive.
		/// </summary>
		static Delegate GetOnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_Handler ()
		{
			if (cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ == null)
				cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_);
			return cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;
		}

		static bool n_OnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The second argument is a Java object, so it is resolved to its managed peer type
			// rather than read as a number.
			global::ixratra.PDF.PDFViewCtrl.PriorEventType p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PriorEventType> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnUp (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// No-argument void method, so the delegate is only Action&lt;IntPtr, IntPtr&gt; (env and
		/// this), which matches ()V.
		/// </summary>
		static Delegate GetRaiseAnnotationActionEventHandler ()
		{
			if (cb_raiseAnnotationActionEvent == null)
				cb_raiseAnnotationActionEvent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RaiseAnnotationActionEvent);
			return cb_raiseAnnotationActionEvent;
		}

		/// <summary>
		/// Only the receiver needs resolving before the virtual call reaches any managed override.
		/// </summary>
		static void n_RaiseAnnotationActionEvent (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationActionEvent ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The delegate passes the annotation as a handle and the int as a plain value, following
		/// (Lcom/pdftron/pdf/Annot;I)V.
		/// </summary>
		static Delegate GetRaiseAnnotationAddedEvent_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_raiseAnnotationAddedEvent_Lcom_pdftron_pdf_Annot_I == null)
				cb_raiseAnnotationAddedEvent_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_RaiseAnnotationAddedEvent_Lcom_pdftron_pdf_Annot_I);
			return cb_raiseAnnotationAddedEvent_Lcom_pdftron_pdf_Annot_I;
		}

		static void n_RaiseAnnotationAddedEvent_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the annotation needs a peer lookup, because p1 already arrives as a C# int.
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationAddedEvent (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Register arguments give the Java name, its JNI descriptor and the name of the getter
		/// that the runtime uses to bind a managed override back to Java.
		/// </summary>
		[Register ("onSingleTapConfirmed", "(Landroid/view/MotionEvent;)Z", "GetOnSingleTapConfirmed_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnSingleTapConfirmed (global::Android.Views.MotionEvent p0)
		{
			// One stack slot for each Java parameter. The stackalloc memory lives only until this
			// method returns, which is enough because the Java call completes before that.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null event becomes IntPtr.Zero, which Java receives as null. Otherwise the peer's
			// existing handle is passed and no new reference is created.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The key is the Java name plus descriptor and must match the Java method exactly, or
			// the call cannot be resolved. InvokeVirtualBooleanMethod calls nonvirtually when the
			// runtime type is a managed subclass. A subclass calling base therefore reaches the
			// Java implementation instead of looping back through its own callback.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("onSingleTapConfirmed.(Landroid/view/MotionEvent;)Z", this, __args);
		}

		[Register ("onSingleTapUp", "(Landroid/view/MotionEvent;)Z", "GetOnSingleTapUp_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnSingleTapUp (global::Android.Views.MotionEvent p0)
		{
			// Same single-slot layout as OnSingleTapConfirmed, because the descriptor has one
			// object parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("onSingleTapUp.(Landroid/view/MotionEvent;)Z", this, __args);
		}

		/// <summary>
		/// The descriptor lists two object parameters and a Z (boolean) return, so both arguments
		/// travel as handles.
		/// </summary>
		[Register ("onUp", "(Landroid/view/MotionEvent;Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;)Z", "GetOnUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_Handler")]
		public virtual unsafe bool OnUp (global::Android.Views.MotionEvent p0, global::ixratra.PDF.PDFViewCtrl.PriorEventType p1)
		{
			// Two slots filled in descriptor order. Swapping them would hand Java the wrong object
			// types.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A null p1 is sent as Java null, the same way as the event.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("onUp.(Landroid/view/MotionEvent;Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;)Z", this, __args);
		}

		/// <summary>
		/// Protected, so only the tool and its subclasses can raise this event through Java.
		/// </summary>
		[Register ("raiseAnnotationActionEvent", "()V", "GetRaiseAnnotationActionEventHandler")]
		protected virtual unsafe void RaiseAnnotationActionEvent ()
		{
			// Passing null as the argument pointer is valid because ()V declares no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationActionEvent.()V", this, null);
		}

		/// <summary>
		/// Worked example of the descriptor (Lcom/pdftron/pdf/Annot;I)V: one object argument
		/// (L...;), one int (I), and a V (void) return. That gives two slots and an
		/// InvokeVirtualVoidMethod call.
		/// </summary>
		[Register ("raiseAnnotationAddedEvent", "(Lcom/pdftron/pdf/Annot;I)V", "GetRaiseAnnotationAddedEvent_Lcom_pdftron_pdf_Annot_IHandler")]
		protected virtual unsafe void RaiseAnnotationAddedEvent (global::ixratra.PDF.Annot p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The int is stored directly in its slot, so it needs no handle or null check.
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationAddedEvent.(Lcom/pdftron/pdf/Annot;I)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the map overload. It needs only one argument pointer, because the whole map
		/// arrives as a single Java object.
		/// </summary>
		static Delegate GetRaiseAnnotationAddedEvent_Ljava_util_Map_Handler ()
		{
			if (cb_raiseAnnotationAddedEvent_Ljava_util_Map_ == null)
				cb_raiseAnnotationAddedEvent_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RaiseAnnotationAddedEvent_Ljava_util_Map_);
			return cb_raiseAnnotationAddedEvent_Ljava_util_Map_;
		}

		static void n_RaiseAnnotationAddedEvent_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle presents the Java Map as an IDictionary without taking ownership of
			// the handle. Its values are Java.Lang.Integer objects, not C# ints.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationAddedEvent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The same Java name is overloaded by descriptor, and the (Ljava/util/Map;)V key selects
		/// this variant over the (Annot, int) one.
		/// </summary>
		[Register ("raiseAnnotationAddedEvent", "(Ljava/util/Map;)V", "GetRaiseAnnotationAddedEvent_Ljava_util_Map_Handler")]
		protected virtual unsafe void RaiseAnnotationAddedEvent (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			// ToLocalJniHandle produces a JNI local reference for the dictionary, and this method
			// owns that reference.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			// The try ensures the local reference is released even if the Java call throws. Local
			// reference slots are limited, and leaking them across many events could exhaust them.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationAddedEvent.(Ljava/util/Map;)V", this, __args);
			} finally {
				// Deleting the reference after the call is complete; Java must not keep this local
				// handle beyond the call.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the (Annot, int) callback delegate for the modified event, following the same
		/// pattern as the added event.
		/// </summary>
		static Delegate GetRaiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_raiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_I == null)
				cb_raiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_RaiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_I);
			return cb_raiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_I;
		}

		/// <summary>
		/// Resolves the receiver and annotation, passes the int through, and calls the two-argument
		/// virtual.
		/// </summary>
		static void n_RaiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationModifiedEvent (p0, p1);
		}
#pragma warning restore 0169

		[Register ("raiseAnnotationModifiedEvent", "(Lcom/pdftron/pdf/Annot;I)V", "GetRaiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_IHandler")]
		protected virtual unsafe void RaiseAnnotationModifiedEvent (global::ixratra.PDF.Annot p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationModifiedEvent.(Lcom/pdftron/pdf/Annot;I)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate carries env, this, annotation, int and bundle, which mirrors
		/// (Lcom/pdftron/pdf/Annot;ILandroid/os/Bundle;)V.
		/// </summary>
		static Delegate GetRaiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_ILandroid_os_Bundle_Handler ()
		{
			if (cb_raiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_ILandroid_os_Bundle_ == null)
				cb_raiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_ILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_RaiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_ILandroid_os_Bundle_);
			return cb_raiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_ILandroid_os_Bundle_;
		}

		static void n_RaiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_ILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Bundle is resolved like any other peer, and an IntPtr.Zero handle gives a null
			// p2.
			global::Android.OS.Bundle p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationModifiedEvent (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// A third overload of the modified event; the extra Bundle parameter distinguishes its
		/// descriptor.
		/// </summary>
		[Register ("raiseAnnotationModifiedEvent", "(Lcom/pdftron/pdf/Annot;ILandroid/os/Bundle;)V", "GetRaiseAnnotationModifiedEvent_Lcom_pdftron_pdf_Annot_ILandroid_os_Bundle_Handler")]
		protected virtual unsafe void RaiseAnnotationModifiedEvent (global::ixratra.PDF.Annot p0, int p1, global::Android.OS.Bundle p2)
		{
			// Three slots in descriptor order: annotation handle, raw int, then bundle handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// A null bundle is sent as Java null rather than as an empty Bundle.
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationModifiedEvent.(Lcom/pdftron/pdf/Annot;ILandroid/os/Bundle;)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Map variant of the modified-event getter, cached in its own static field so it is
		/// separate from the (Annot, int) delegate.
		/// </summary>
		static Delegate GetRaiseAnnotationModifiedEvent_Ljava_util_Map_Handler ()
		{
			if (cb_raiseAnnotationModifiedEvent_Ljava_util_Map_ == null)
				cb_raiseAnnotationModifiedEvent_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RaiseAnnotationModifiedEvent_Ljava_util_Map_);
			return cb_raiseAnnotationModifiedEvent_Ljava_util_Map_;
		}

		static void n_RaiseAnnotationModifiedEvent_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The values are read as Java.Lang.Integer, so callers unbox them through that type
			// rather than casting to int.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationModifiedEvent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Converts the dictionary to a local reference before the call, the same way as the
		/// added-event map overload.
		/// </summary>
		[Register ("raiseAnnotationModifiedEvent", "(Ljava/util/Map;)V", "GetRaiseAnnotationModifiedEvent_Ljava_util_Map_Handler")]
		protected virtual unsafe void RaiseAnnotationModifiedEvent (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationModifiedEvent.(Ljava/util/Map;)V", this, __args);
			} finally {
				// Released in finally so a throwing Java method does not leave the local reference
				// behind.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the pre-modify event, which takes an annotation and an int.
		/// </summary>
		static Delegate GetRaiseAnnotationPreModifyEvent_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_raiseAnnotationPreModifyEvent_Lcom_pdftron_pdf_Annot_I == null)
				cb_raiseAnnotationPreModifyEvent_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_RaiseAnnotationPreModifyEvent_Lcom_pdftron_pdf_Annot_I);
			return cb_raiseAnnotationPreModifyEvent_Lcom_pdftron_pdf_Annot_I;
		}

		/// <summary>
		/// Forwards a pre-modify event arriving from Java to any managed override of the
		/// two-argument method.
		/// </summary>
		static void n_RaiseAnnotationPreModifyEvent_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationPreModifyEvent (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Raises the pre-modify event on the Java side with one annotation and its int value.
		/// </summary>
		[Register ("raiseAnnotationPreModifyEvent", "(Lcom/pdftron/pdf/Annot;I)V", "GetRaiseAnnotationPreModifyEvent_Lcom_pdftron_pdf_Annot_IHandler")]
		protected virtual unsafe void RaiseAnnotationPreModifyEvent (global::ixratra.PDF.Annot p0, int p1)
		{
			// Two slots, the same layout as the added and modified (Annot, int) wrappers.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationPreModifyEvent.(Lcom/pdftron/pdf/Annot;I)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the map form of the pre-modify event.
		/// </summary>
		static Delegate GetRaiseAnnotationPreModifyEvent_Ljava_util_Map_Handler ()
		{
			if (cb_raiseAnnotationPreModifyEvent_Ljava_util_Map_ == null)
				cb_raiseAnnotationPreModifyEvent_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RaiseAnnotationPreModifyEvent_Ljava_util_Map_);
			return cb_raiseAnnotationPreModifyEvent_Ljava_util_Map_;
		}

		static void n_RaiseAnnotationPreModifyEvent_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java map as a dictionary keyed by Annot peers without taking
			// ownership of the handle.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationPreModifyEvent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Map form of the pre-modify event. The dictionary becomes a local reference that is owned
		/// and freed here.
		/// </summary>
		[Register ("raiseAnnotationPreModifyEvent", "(Ljava/util/Map;)V", "GetRaiseAnnotationPreModifyEvent_Ljava_util_Map_Handler")]
		protected virtual unsafe void RaiseAnnotationPreModifyEvent (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationPreModifyEvent.(Ljava/util/Map;)V", this, __args);
			} finally {
				// The cleanup runs whether or not the Java call returns normally.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the pre-remove event with an annotation and an int.
		/// </summary>
		static Delegate GetRaiseAnnotationPreRemoveEvent_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_raiseAnnotationPreRemoveEvent_Lcom_pdftron_pdf_Annot_I == null)
				cb_raiseAnnotationPreRemoveEvent_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_RaiseAnnotationPreRemoveEvent_Lcom_pdftron_pdf_Annot_I);
			return cb_raiseAnnotationPreRemoveEvent_Lcom_pdftron_pdf_Annot_I;
		}

		/// <summary>
		/// Maps the handles to peers and calls RaiseAnnotationPreRemoveEvent so that a managed
		/// override runs.
		/// </summary>
		static void n_RaiseAnnotationPreRemoveEvent_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationPreRemoveEvent (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's raiseAnnotationPreRemoveEvent with the annotation handle and the raw int.
		/// </summary>
		[Register ("raiseAnnotationPreRemoveEvent", "(Lcom/pdftron/pdf/Annot;I)V", "GetRaiseAnnotationPreRemoveEvent_Lcom_pdftron_pdf_Annot_IHandler")]
		protected virtual unsafe void RaiseAnnotationPreRemoveEvent (global::ixratra.PDF.Annot p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationPreRemoveEvent.(Lcom/pdftron/pdf/Annot;I)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the map form of the pre-remove event.
		/// </summary>
		static Delegate GetRaiseAnnotationPreRemoveEvent_Ljava_util_Map_Handler ()
		{
			if (cb_raiseAnnotationPreRemoveEvent_Ljava_util_Map_ == null)
				cb_raiseAnnotationPreRemoveEvent_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RaiseAnnotationPreRemoveEvent_Ljava_util_Map_);
			return cb_raiseAnnotationPreRemoveEvent_Ljava_util_Map_;
		}

		static void n_RaiseAnnotationPreRemoveEvent_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The map arrives as one handle and is exposed as an IDictionary of Annot to
			// Java.Lang.Integer.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationPreRemoveEvent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Local reference lifetime is limited to this call: created before the try and deleted in
		/// finally.
		/// </summary>
		[Register ("raiseAnnotationPreRemoveEvent", "(Ljava/util/Map;)V", "GetRaiseAnnotationPreRemoveEvent_Ljava_util_Map_Handler")]
		protected virtual unsafe void RaiseAnnotationPreRemoveEvent (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationPreRemoveEvent.(Ljava/util/Map;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the removed event with an annotation and an int.
		/// </summary>
		static Delegate GetRaiseAnnotationRemovedEvent_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_raiseAnnotationRemovedEvent_Lcom_pdftron_pdf_Annot_I == null)
				cb_raiseAnnotationRemovedEvent_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_RaiseAnnotationRemovedEvent_Lcom_pdftron_pdf_Annot_I);
			return cb_raiseAnnotationRemovedEvent_Lcom_pdftron_pdf_Annot_I;
		}

		/// <summary>
		/// Forwards a removed event from Java to the managed two-argument override.
		/// </summary>
		static void n_RaiseAnnotationRemovedEvent_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationRemovedEvent (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Raises the removed event in Java. A null annotation is sent as Java null.
		/// </summary>
		[Register ("raiseAnnotationRemovedEvent", "(Lcom/pdftron/pdf/Annot;I)V", "GetRaiseAnnotationRemovedEvent_Lcom_pdftron_pdf_Annot_IHandler")]
		protected virtual unsafe void RaiseAnnotationRemovedEvent (global::ixratra.PDF.Annot p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationRemovedEvent.(Lcom/pdftron/pdf/Annot;I)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Getter for the map form of the removed event, which needs a single map argument.
		/// </summary>
		static Delegate GetRaiseAnnotationRemovedEvent_Ljava_util_Map_Handler ()
		{
			if (cb_raiseAnnotationRemovedEvent_Ljava_util_Map_ == null)
				cb_raiseAnnotationRemovedEvent_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RaiseAnnotationRemovedEvent_Ljava_util_Map_);
			return cb_raiseAnnotationRemovedEvent_Ljava_util_Map_;
		}

		/// <summary>
		/// Receives the map form of the removed event from Java.
		/// </summary>
		static void n_RaiseAnnotationRemovedEvent_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer leaves the Java map's reference with the caller.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the dictionary overload, so the map form reaches an override of
			// that signature rather than the (Annot, int) one.
			__this.RaiseAnnotationRemovedEvent (p0);
		}
#pragma warning restore 0169
	}
}
