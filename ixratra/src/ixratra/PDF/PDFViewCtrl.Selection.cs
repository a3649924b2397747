/*
 * Forwards selection, listener, rendering and page-setting calls between managed code and a Java
 * PDF view control over JNI. Each public method packs its arguments into a stack-allocated
 * JniArgumentValue array, in the order its JNI signature lists them. It then calls the Java method
 * through the shared _members lookup, keyed by a "name.signature" string. For calls coming the
 * other way, each static Get...Handler builds and caches a delegate over an n_ method, and the
 * Register attribute names that getter as the connector. The n_ method finds the managed peer for
 * the Java this reference and calls the virtual managed method, so Java callers reach managed
 * overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF {
	public partial class PDFViewCtrl : global::Android.Views.ViewGroup {

		/// <summary>
		/// JNI signature (DDIDDI)Z means double, double, int, double, double, int in and boolean
		/// out. The argument array below must follow exactly this order and these types, or Java
		/// receives values in the wrong parameters.
		/// </summary>
		[Register ("select", "(DDIDDI)Z", "GetSelect_DDIDDIHandler")]
		public virtual unsafe bool Select (double p0, double p1, int p2, double p3, double p4, int p5)
		{
			// The id joins the Java method name and its JNI signature with a dot, and _members
			// uses it to find the Java method. It must match the Register attribute character for
			// character, or the lookup targets a different method or fails.
			const string __id = "select.(DDIDDI)Z";
			try {
				// There are six slots, one per signature parameter. stackalloc puts the array on
				// the stack, where it lives only for this call, which is why the method is marked
				// unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				// Virtual invocation runs a Java-side override of select if one exists, and the
				// Java boolean comes back unchanged as the managed result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// The delegate is created on the first request and stored in the static field. Later
		/// requests reuse that one instance, and the static reference keeps it reachable while Java
		/// holds a pointer to it.
		/// </summary>
		static Delegate GetSelectAllHandler ()
		{
			if (cb_selectAll == null)
				cb_selectAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SelectAll);
			return cb_selectAll;
		}

		/// <summary>
		/// Runs when Java calls selectAll on an object that has a managed peer. It turns the raw
		/// this pointer back into the managed PDFViewCtrl and calls the virtual SelectAll, so a
		/// managed override takes effect.
		/// </summary>
		static void n_SelectAll (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the incoming JNI reference with the caller; the
			// managed side only borrows it to find or wrap the peer.
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SelectAll ();
		}

		[Register ("selectAll", "()V", "GetSelectAllHandler")]
		public virtual unsafe void SelectAll ()
		{
			const string __id = "selectAll.()V";
			try {
				// selectAll takes no parameters, so null stands in for the argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The Func shape is JNI environment, Java this, Highlights handle, then the boolean handed
		/// back to Java. It has to match the parameters of the n_ method it wraps.
		/// </summary>
		static Delegate GetSelectAndJumpWithHighlights_Lcom_pdftron_pdf_Highlights_Handler ()
		{
			if (cb_selectAndJumpWithHighlights_Lcom_pdftron_pdf_Highlights_ == null)
				cb_selectAndJumpWithHighlights_Lcom_pdftron_pdf_Highlights_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SelectAndJumpWithHighlights_Lcom_pdftron_pdf_Highlights_);
			return cb_selectAndJumpWithHighlights_Lcom_pdftron_pdf_Highlights_;
		}

		/// <summary>
		/// Both the view and the Highlights argument arrive as raw JNI handles and are resolved to
		/// managed objects before the managed method is called.
		/// </summary>
		static bool n_SelectAndJumpWithHighlights_Lcom_pdftron_pdf_Highlights_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject finds or creates the managed wrapper for the Highlights handle without
			// taking ownership of the reference.
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Highlights> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SelectAndJumpWithHighlights (p0);
			return __ret;
		}

		/// <summary>
		/// The signature takes one reference to the Java Highlights class and returns a boolean.
		/// The L...; form is how JNI spells an object type.
		/// </summary>
		[Register ("selectAndJumpWithHighlights", "(Lcom/pdftron/pdf/Highlights;)Z", "GetSelectAndJumpWithHighlights_Lcom_pdftron_pdf_Highlights_Handler")]
		public virtual unsafe bool SelectAndJumpWithHighlights (global::ixratra.PDF.Highlights p0)
		{
			const string __id = "selectAndJumpWithHighlights.(Lcom/pdftron/pdf/Highlights;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Highlights becomes IntPtr.Zero, which Java sees as null; otherwise the
				// peer's JNI handle is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// This keeps p0 reachable until the Java call has returned. Without it, the
				// garbage collector could finalize the peer and release its handle while Java is
				// still using it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same lazy caching as the other getters, here for a delegate taking four doubles and
		/// returning a boolean.
		/// </summary>
		static Delegate GetSelectByRect_DDDDHandler ()
		{
			if (cb_selectByRect_DDDD == null)
				cb_selectByRect_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, bool>) n_SelectByRect_DDDD);
			return cb_selectByRect_DDDD;
		}

		/// <summary>
		/// The four doubles from Java are passed through to SelectByRect in the same order.
		/// </summary>
		static bool n_SelectByRect_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SelectByRect (p0, p1, p2, p3);
			return __ret;
		}

		/// <summary>
		/// (DDDD)Z means four doubles in and boolean out.
		/// </summary>
		[Register ("selectByRect", "(DDDD)Z", "GetSelectByRect_DDDDHandler")]
		public virtual unsafe bool SelectByRect (double p0, double p1, double p2, double p3)
		{
			const string __id = "selectByRect.(DDDD)Z";
			try {
				// The four slots hold p0 to p3 in signature order; no conversion beyond wrapping
				// each double.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Same shape as the SelectByRect handler, but it wraps a different n_ method, so the two
		/// must not share a cached field.
		/// </summary>
		static Delegate GetSelectByStructWithSmartSnapping_DDDDHandler ()
		{
			if (cb_selectByStructWithSmartSnapping_DDDD == null)
				cb_selectByStructWithSmartSnapping_DDDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, double, bool>) n_SelectByStructWithSmartSnapping_DDDD);
			return cb_selectByStructWithSmartSnapping_DDDD;
		}

		/// <summary>
		/// Forwards four doubles to the managed SelectByStructWithSmartSnapping and returns its
		/// result to Java.
		/// </summary>
		static bool n_SelectByStructWithSmartSnapping_DDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SelectByStructWithSmartSnapping (p0, p1, p2, p3);
			return __ret;
		}

		/// <summary>
		/// This has the same (DDDD)Z signature as SelectByRect; only the Java method name in the
		/// attribute and the id tells them apart.
		/// </summary>
		[Register ("selectByStructWithSmartSnapping", "(DDDD)Z", "GetSelectByStructWithSmartSnapping_DDDDHandler")]
		public virtual unsafe bool SelectByStructWithSmartSnapping (double p0, double p1, double p2, double p3)
		{
			const string __id = "selectByStructWithSmartSnapping.(DDDD)Z";
			try {
				// Arguments are laid out exactly as in SelectByRect.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the selectWithHighlights callback, typed the same as the
		/// selectAndJumpWithHighlights one.
		/// </summary>
		static Delegate GetSelectWithHighlights_Lcom_pdftron_pdf_Highlights_Handler ()
		{
			if (cb_selectWithHighlights_Lcom_pdftron_pdf_Highlights_ == null)
				cb_selectWithHighlights_Lcom_pdftron_pdf_Highlights_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SelectWithHighlights_Lcom_pdftron_pdf_Highlights_);
			return cb_selectWithHighlights_Lcom_pdftron_pdf_Highlights_;
		}

		/// <summary>
		/// Resolves the view and the Highlights argument from their handles, then calls the virtual
		/// managed SelectWithHighlights.
		/// </summary>
		static bool n_SelectWithHighlights_Lcom_pdftron_pdf_Highlights_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Highlights> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SelectWithHighlights (p0);
			return __ret;
		}

		/// <summary>
		/// The argument handling matches SelectAndJumpWithHighlights; only the Java method bound
		/// differs.
		/// </summary>
		[Register ("selectWithHighlights", "(Lcom/pdftron/pdf/Highlights;)Z", "GetSelectWithHighlights_Lcom_pdftron_pdf_Highlights_Handler")]
		public virtual unsafe bool SelectWithHighlights (global::ixratra.PDF.Highlights p0)
		{
			const string __id = "selectWithHighlights.(Lcom/pdftron/pdf/Highlights;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to a zero handle, so Java receives null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the Highlights peer alive for the whole duration of the Java call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the delegate for calls where Java passes a Selection object back to a managed
		/// override.
		/// </summary>
		static Delegate GetSelectWithSelection_Lcom_pdftron_pdf_PDFViewCtrl_Selection_Handler ()
		{
			if (cb_selectWithSelection_Lcom_pdftron_pdf_PDFViewCtrl_Selection_ == null)
				cb_selectWithSelection_Lcom_pdftron_pdf_PDFViewCtrl_Selection_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SelectWithSelection_Lcom_pdftron_pdf_PDFViewCtrl_Selection_);
			return cb_selectWithSelection_Lcom_pdftron_pdf_PDFViewCtrl_Selection_;
		}

		/// <summary>
		/// The argument is resolved as the managed nested type PDFViewCtrl.Selection.
		/// </summary>
		static bool n_SelectWithSelection_Lcom_pdftron_pdf_PDFViewCtrl_Selection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.Selection> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SelectWithSelection (p0);
			return __ret;
		}

		/// <summary>
		/// In the signature, $ is JNI's separator for a nested class, so PDFViewCtrl$Selection is
		/// Selection declared inside PDFViewCtrl.
		/// </summary>
		[Register ("selectWithSelection", "(Lcom/pdftron/pdf/PDFViewCtrl$Selection;)Z", "GetSelectWithSelection_Lcom_pdftron_pdf_PDFViewCtrl_Selection_Handler")]
		public virtual unsafe bool SelectWithSelection (global::ixratra.PDF.PDFViewCtrl.Selection p0)
		{
			const string __id = "selectWithSelection.(Lcom/pdftron/pdf/PDFViewCtrl$Selection;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Selection is sent to Java as a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Holds the Selection peer until the Java call returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// This is an Action rather than a Func because setActionCompletedListener returns void.
		/// </summary>
		static Delegate GetSetActionCompletedListener_Lcom_pdftron_pdf_PDFViewCtrl_ActionCompletedListener_Handler ()
		{
			if (cb_setActionCompletedListener_Lcom_pdftron_pdf_PDFViewCtrl_ActionCompletedListener_ == null)
				cb_setActionCompletedListener_Lcom_pdftron_pdf_PDFViewCtrl_ActionCompletedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetActionCompletedListener_Lcom_pdftron_pdf_PDFViewCtrl_ActionCompletedListener_);
			return cb_setActionCompletedListener_Lcom_pdftron_pdf_PDFViewCtrl_ActionCompletedListener_;
		}

		/// <summary>
		/// GetObject resolves the handle as the IActionCompletedListener interface type, so any
		/// Java object implementing that interface gets a managed wrapper.
		/// </summary>
		static void n_SetActionCompletedListener_Lcom_pdftron_pdf_PDFViewCtrl_ActionCompletedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.IActionCompletedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetActionCompletedListener (p0);
		}

		/// <summary>
		/// (L...ActionCompletedListener;)V means one listener reference in and no result.
		/// </summary>
		[Register ("setActionCompletedListener", "(Lcom/pdftron/pdf/PDFViewCtrl$ActionCompletedListener;)V", "GetSetActionCompletedListener_Lcom_pdftron_pdf_PDFViewCtrl_ActionCompletedListener_Handler")]
		public virtual unsafe void SetActionCompletedListener (global::ixratra.PDF.PDFViewCtrl.IActionCompletedListener p0)
		{
			const string __id = "setActionCompletedListener.(Lcom/pdftron/pdf/PDFViewCtrl$ActionCompletedListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener's JNI handle is passed, or zero for null, which Java receives as a
				// null listener.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener peer alive until Java has finished the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the delegate for a void callback taking one boolean.
		/// </summary>
		static Delegate GetSetAntiAliasing_ZHandler ()
		{
			if (cb_setAntiAliasing_Z == null)
				cb_setAntiAliasing_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAntiAliasing_Z);
			return cb_setAntiAliasing_Z;
		}

		/// <summary>
		/// Java's boolean arrives as a managed bool and is passed straight through.
		/// </summary>
		static void n_SetAntiAliasing_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAntiAliasing (p0);
		}

		/// <summary>
		/// Z is JNI's code for boolean.
		/// </summary>
		[Register ("setAntiAliasing", "(Z)V", "GetSetAntiAliasing_ZHandler")]
		public virtual unsafe void SetAntiAliasing (bool p0)
		{
			const string __id = "setAntiAliasing.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue wraps the bool in the form the JNI call expects.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for a void callback taking one int.
		/// </summary>
		static Delegate GetSetBuiltInPageSlidingAnimationDuration_IHandler ()
		{
			if (cb_setBuiltInPageSlidingAnimationDuration_I == null)
				cb_setBuiltInPageSlidingAnimationDuration_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBuiltInPageSlidingAnimationDuration_I);
			return cb_setBuiltInPageSlidingAnimationDuration_I;
		}

		/// <summary>
		/// Passes the int from Java to the managed setter unchanged.
		/// </summary>
		static void n_SetBuiltInPageSlidingAnimationDuration_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBuiltInPageSlidingAnimationDuration (p0);
		}

		/// <summary>
		/// (I)V means one int in and no result. No range is checked here, so any int reaches Java
		/// as given.
		/// </summary>
		[Register ("setBuiltInPageSlidingAnimationDuration", "(I)V", "GetSetBuiltInPageSlidingAnimationDuration_IHandler")]
		public virtual unsafe void SetBuiltInPageSlidingAnimationDuration (int p0)
		{
			const string __id = "setBuiltInPageSlidingAnimationDuration.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the boolean page-sliding setter.
		/// </summary>
		static Delegate GetSetBuiltInPageSlidingEnabled_ZHandler ()
		{
			if (cb_setBuiltInPageSlidingEnabled_Z == null)
				cb_setBuiltInPageSlidingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBuiltInPageSlidingEnabled_Z);
			return cb_setBuiltInPageSlidingEnabled_Z;
		}

		static void n_SetBuiltInPageSlidingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBuiltInPageSlidingEnabled (p0);
		}

		/// <summary>
		/// (Z)V means one boolean in and no result.
		/// </summary>
		[Register ("setBuiltInPageSlidingEnabled", "(Z)V", "GetSetBuiltInPageSlidingEnabled_ZHandler")]
		public virtual unsafe void SetBuiltInPageSlidingEnabled (bool p0)
		{
			const string __id = "setBuiltInPageSlidingEnabled.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the int threshold setter.
		/// </summary>
		static Delegate GetSetBuiltInPageSlidingThreshSpeed_IHandler ()
		{
			if (cb_setBuiltInPageSlidingThreshSpeed_I == null)
				cb_setBuiltInPageSlidingThreshSpeed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBuiltInPageSlidingThreshSpeed_I);
			return cb_setBuiltInPageSlidingThreshSpeed_I;
		}

		static void n_SetBuiltInPageSlidingThreshSpeed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBuiltInPageSlidingThreshSpeed (p0);
		}

		/// <summary>
		/// (I)V: the int is passed through as is, with no range check on this side.
		/// </summary>
		[Register ("setBuiltInPageSlidingThreshSpeed", "(I)V", "GetSetBuiltInPageSlidingThreshSpeed_IHandler")]
		public virtual unsafe void SetBuiltInPageSlidingThreshSpeed (int p0)
		{
			const string __id = "setBuiltInPageSlidingThreshSpeed.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the zoom animation duration setter.
		/// </summary>
		static Delegate GetSetBuiltInZoomAnimationDuration_IHandler ()
		{
			if (cb_setBuiltInZoomAnimationDuration_I == null)
				cb_setBuiltInZoomAnimationDuration_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBuiltInZoomAnimationDuration_I);
			return cb_setBuiltInZoomAnimationDuration_I;
		}

		static void n_SetBuiltInZoomAnimationDuration_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBuiltInZoomAnimationDuration (p0);
		}

		/// <summary>
		/// (I)V: the int is handed to Java without any validation here.
		/// </summary>
		[Register ("setBuiltInZoomAnimationDuration", "(I)V", "GetSetBuiltInZoomAnimationDuration_IHandler")]
		public virtual unsafe void SetBuiltInZoomAnimationDuration (int p0)
		{
			const string __id = "setBuiltInZoomAnimationDuration.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the caching on/off setter.
		/// </summary>
		static Delegate GetSetCaching_ZHandler ()
		{
			if (cb_setCaching_Z == null)
				cb_setCaching_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCaching_Z);
			return cb_setCaching_Z;
		}

		static void n_SetCaching_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCaching (p0);
		}

		/// <summary>
		/// (Z)V means one boolean in and no result.
		/// </summary>
		[Register ("setCaching", "(Z)V", "GetSetCaching_ZHandler")]
		public virtual unsafe void SetCaching (bool p0)
		{
			const string __id = "setCaching.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The delegate takes three ints and a bool after the environment and this pointers,
		/// matching the n_ method below.
		/// </summary>
		static Delegate GetSetClientBackgroundColor_IIIZHandler ()
		{
			if (cb_setClientBackgroundColor_IIIZ == null)
				cb_setClientBackgroundColor_IIIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, bool>) n_SetClientBackgroundColor_IIIZ);
			return cb_setClientBackgroundColor_IIIZ;
		}

		/// <summary>
		/// All four values pass from Java to the managed method in the same order.
		/// </summary>
		static void n_SetClientBackgroundColor_IIIZ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, bool p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetClientBackgroundColor (p0, p1, p2, p3);
		}

		/// <summary>
		/// (IIIZ)V means three ints, then a boolean, and no result.
		/// </summary>
		[Register ("setClientBackgroundColor", "(IIIZ)V", "GetSetClientBackgroundColor_IIIZHandler")]
		public virtual unsafe void SetClientBackgroundColor (int p0, int p1, int p2, bool p3)
		{
			const string __id = "setClientBackgroundColor.(IIIZ)V";
			try {
				// The four slots are filled as three ints, then the boolean. Reordering them would
				// shift values into the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the two-int color post-process setter.
		/// </summary>
		static Delegate GetSetColorPostProcessColors_IIHandler ()
		{
			if (cb_setColorPostProcessColors_II == null)
				cb_setColorPostProcessColors_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetColorPostProcessColors_II);
			return cb_setColorPostProcessColors_II;
		}

		static void n_SetColorPostProcessColors_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetColorPostProcessColors (p0, p1);
		}

		/// <summary>
		/// (II)V means two ints in and no result.
		/// </summary>
		[Register ("setColorPostProcessColors", "(II)V", "GetSetColorPostProcessColors_IIHandler")]
		public virtual unsafe void SetColorPostProcessColors (int p0, int p1)
		{
			const string __id = "setColorPostProcessColors.(II)V";
			try {
				// p0 fills the first slot and p1 the second, matching their order in the
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The argument type comes from a separate Java filters package and maps to
		/// ixratra.Filters.Filter.
		/// </summary>
		static Delegate GetSetColorPostProcessMapFile_Lcom_pdftron_filters_Filter_Handler ()
		{
			if (cb_setColorPostProcessMapFile_Lcom_pdftron_filters_Filter_ == null)
				cb_setColorPostProcessMapFile_Lcom_pdftron_filters_Filter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetColorPostProcessMapFile_Lcom_pdftron_filters_Filter_);
			return cb_setColorPostProcessMapFile_Lcom_pdftron_filters_Filter_;
		}

		/// <summary>
		/// The Filter handle is wrapped as ixratra.Filters.Filter without taking ownership of the
		/// reference.
		/// </summary>
		static void n_SetColorPostProcessMapFile_Lcom_pdftron_filters_Filter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.Filters.Filter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetColorPostProcessMapFile (p0);
		}

		[Register ("setColorPostProcessMapFile", "(Lcom/pdftron/filters/Filter;)V", "GetSetColorPostProcessMapFile_Lcom_pdftron_filters_Filter_Handler")]
		public virtual unsafe void SetColorPostProcessMapFile (global::ixratra.Filters.Filter p0)
		{
			const string __id = "setColorPostProcessMapFile.(Lcom/pdftron/filters/Filter;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Filter is sent to Java as a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Filter peer reachable until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Unlike the neighbouring setters, this one returns Java's boolean, so its delegate is a
		/// Func rather than an Action.
		/// </summary>
		static Delegate GetSetCurrentPage_IHandler ()
		{
			if (cb_setCurrentPage_I == null)
				cb_setCurrentPage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_SetCurrentPage_I);
			return cb_setCurrentPage_I;
		}

		/// <summary>
		/// The managed result is returned to Java, so a managed override decides the value Java
		/// sees.
		/// </summary>
		static bool n_SetCurrentPage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetCurrentPage (p0);
			return __ret;
		}

		/// <summary>
		/// (I)Z means one int in and boolean out.
		/// </summary>
		[Register ("setCurrentPage", "(I)Z", "GetSetCurrentPage_IHandler")]
		public virtual unsafe bool SetCurrentPage (int p0)
		{
			const string __id = "setCurrentPage.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The Java boolean is returned unchanged as the managed result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the debug flag setter.
		/// </summary>
		static Delegate GetSetDebug_ZHandler ()
		{
			if (cb_setDebug_Z == null)
				cb_setDebug_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDebug_Z);
			return cb_setDebug_Z;
		}

		static void n_SetDebug_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDebug (p0);
		}

		/// <summary>
		/// (Z)V means one boolean in and no result.
		/// </summary>
		[Register ("setDebug", "(Z)V", "GetSetDebug_ZHandler")]
		public virtual unsafe void SetDebug (bool p0)
		{
			const string __id = "setDebug.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This getter serves the one-int overload of setDefaultPageColor. The three-int overload
		/// has its own getter, field and n_ method.
		/// </summary>
		static Delegate GetSetDefaultPageColor_IHandler ()
		{
			if (cb_setDefaultPageColor_I == null)
				cb_setDefaultPageColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDefaultPageColor_I);
			return cb_setDefaultPageColor_I;
		}

		/// <summary>
		/// Resolves the view and forwards the single int to the one-int overload.
		/// </summary>
		static void n_SetDefaultPageColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefaultPageColor (p0);
		}

		/// <summary>
		/// Both overloads share the Java name setDefaultPageColor. They are kept apart by
		/// signature, (I)V here and (III)V below, and so by their ids.
		/// </summary>
		[Register ("setDefaultPageColor", "(I)V", "GetSetDefaultPageColor_IHandler")]
		public virtual unsafe void SetDefaultPageColor (int p0)
		{
			const string __id = "setDefaultPageColor.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the three-int overload, separate from the one-int handler above.
		/// </summary>
		static Delegate GetSetDefaultPageColor_IIIHandler ()
		{
			if (cb_setDefaultPageColor_III == null)
				cb_setDefaultPageColor_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetDefaultPageColor_III);
			return cb_setDefaultPageColor_III;
		}

		/// <summary>
		/// The three ints are forwarded in order to the three-int overload.
		/// </summary>
		static void n_SetDefaultPageColor_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefaultPageColor (p0, p1, p2);
		}

		/// <summary>
		/// (III)V means three ints in and no result. The id below must keep the (III) suffix, or
		/// the lookup reaches the one-int overload instead.
		/// </summary>
		[Register ("setDefaultPageColor", "(III)V", "GetSetDefaultPageColor_IIIHandler")]
		public virtual unsafe void SetDefaultPageColor (int p0, int p1, int p2)
		{
			const string __id = "setDefaultPageColor.(III)V";
			try {
				// Three slots hold p0, p1 and p2 in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for a void callback taking two doubles.
		/// </summary>
		static Delegate GetSetDevicePixelDensity_DDHandler ()
		{
			if (cb_setDevicePixelDensity_DD == null)
				cb_setDevicePixelDensity_DD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double>) n_SetDevicePixelDensity_DD);
			return cb_setDevicePixelDensity_DD;
		}

		/// <summary>
		/// The two doubles from Java are passed to SetDevicePixelDensity in the order they arrive.
		/// </summary>
		static void n_SetDevicePixelDensity_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDevicePixelDensity (p0, p1);
		}
	}
}
