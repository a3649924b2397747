/*
 * Connects page, rendering, scale, scroll and quick-menu callbacks of a Java fragment with
 * overridable C# methods on PdfViewCtrlTabFragment, in both directions. For each Java method, a
 * static connector builds and caches a delegate once. That delegate's static n_ method turns the
 * raw JNI pointers into managed objects and calls the virtual C# method, so a managed override can
 * react to calls made on the Java side. Each public virtual method goes the other way: it packs
 * its arguments into a stack-allocated JNI argument array and invokes the Java method, named by
 * name and signature, through the shared _members table. Object arguments become JNI handles or a
 * zero handle, lists become temporary local references released in finally, and GC.KeepAlive holds
 * each managed wrapper until the Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls
{
	public partial class PdfViewCtrlTabFragment
	{
#pragma warning disable 0169
		/// <summary>
		/// Entry point for Java's onPageChange. It gets the existing managed peer for the receiver
		/// pointer, or creates one, wraps the PageChangeState argument the same way, and forwards
		/// both ints unchanged to the virtual OnPageChange so that a managed override sees the
		/// call. DoNotTransfer leaves the incoming references owned by the JNI caller, so nothing
		/// here frees them.
		/// </summary>
		static void n_OnPageChange_IILcom_pdftron_pdf_PDFViewCtrl_PageChangeState_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFViewCtrl.PageChangeState p2 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PageChangeState> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnPageChange (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// The attribute names the Java method, its JNI signature and the static connector the
		/// runtime calls to fetch the callback delegate. The signature reads as two ints, then a
		/// PDFViewCtrl.PageChangeState object ($ marks a nested class), returning void.
		/// </summary>
		[global::Android.Runtime.Register ("onPageChange", "(IILcom/pdftron/pdf/PDFViewCtrl$PageChangeState;)V", "GetOnPageChange_IILcom_pdftron_pdf_PDFViewCtrl_PageChangeState_Handler")]
		public virtual unsafe void OnPageChange (int p0, int p1, global::ixratra.PDF.PDFViewCtrl.PageChangeState p2)
		{
			// The id joins the Java name and JNI signature with a dot. _members resolves the Java
			// method from it, so it must match the Register signature character for character.
			const string __id = "onPageChange.(IILcom/pdftron/pdf/PDFViewCtrl$PageChangeState;)V";
			try {
				// stackalloc keeps the three JNI arguments on the stack for the length of the
				// call, so no heap array is created and nothing needs freeing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// A null state is passed to Java as IntPtr.Zero, which Java sees as null.
				// Otherwise the peer's existing handle is passed and no new reference is created.
				__args [2] = new JniArgumentValue ((p2 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Calls Java onPageChange on this object's peer. The n_ callback dispatches into
				// this virtual method, so an override that calls base ends up here and reaches the
				// Java implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p2 reachable until the Java call has returned, so its handle, already
				// copied into __args, stays valid while Java uses it.
				global::System.GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on OnPageMoved. The delegate is created on the
		/// first request and stored in cb_onPageMoved_II, and later requests return that same
		/// instance. The static field also keeps the delegate alive for as long as Java may call
		/// through it.
		/// </summary>
		static Delegate GetOnPageMoved_IIHandler ()
		{
			if (cb_onPageMoved_II == null)
				cb_onPageMoved_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnPageMoved_II);
			return cb_onPageMoved_II;
		}

		/// <summary>
		/// Called from Java with the JNI environment, the receiver pointer and two ints. The ints
		/// need no conversion and pass straight to OnPageMoved.
		/// </summary>
		static void n_OnPageMoved_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPageMoved (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// (II)V means two ints in and nothing returned.
		/// </summary>
		[global::Android.Runtime.Register ("onPageMoved", "(II)V", "GetOnPageMoved_IIHandler")]
		public virtual unsafe void OnPageMoved (int p0, int p1)
		{
			const string __id = "onPageMoved.(II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Only primitive ints are passed, so there is no managed wrapper to keep alive and
				// the finally block is empty.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy create-and-cache pattern. The Action takes three IntPtr values: the
		/// environment, the receiver and the list reference.
		/// </summary>
		static Delegate GetOnPagesAdded_Ljava_util_List_Handler ()
		{
			if (cb_onPagesAdded_Ljava_util_List_ == null)
				cb_onPagesAdded_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPagesAdded_Ljava_util_List_);
			return cb_onPagesAdded_Ljava_util_List_;
		}

		static void n_OnPagesAdded_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The java.util.List arrives as a raw reference and is wrapped as
			// IList<Java.Lang.Integer> without taking ownership. Its elements stay boxed Java
			// Integer objects, not C# ints.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPagesAdded (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Ljava/util/List;)V takes one java.util.List and returns void. A JNI signature carries
		/// no element type, so the Integer element type is fixed only on the C# side.
		/// </summary>
		[global::Android.Runtime.Register ("onPagesAdded", "(Ljava/util/List;)V", "GetOnPagesAdded_Ljava_util_List_Handler")]
		public virtual unsafe void OnPagesAdded (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			const string __id = "onPagesAdded.(Ljava/util/List;)V";
			// The local reference is created before the try block, so the finally below can delete
			// it whether or not the Java call throws.
			var native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The list goes to Java as its local reference rather than as a managed object.
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// JNI local references are limited per native frame. Deleting this one after every
				// call stops repeated page events from piling them up.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed list reachable until the conversion and the call have both
				// finished.
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the parameterless onPagesCropped, so the delegate only needs the
		/// environment and receiver pointers.
		/// </summary>
		static Delegate GetOnPagesCroppedHandler ()
		{
			if (cb_onPagesCropped == null)
				cb_onPagesCropped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPagesCropped);
			return cb_onPagesCropped;
		}

		/// <summary>
		/// Looks up the managed peer for the receiver and forwards the call with no arguments.
		/// </summary>
		static void n_OnPagesCropped (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPagesCropped ();
		}
#pragma warning restore 0169

		/// <summary>
		/// ()V means no arguments and no result, so the invocation below passes null instead of an
		/// argument array.
		/// </summary>
		[global::Android.Runtime.Register ("onPagesCropped", "()V", "GetOnPagesCroppedHandler")]
		public virtual unsafe void OnPagesCropped ()
		{
			const string __id = "onPagesCropped.()V";
			try {
				// Passing null for the arguments is valid here only because the signature lists
				// none.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached the same way as the other list callbacks, in its own static field.
		/// </summary>
		static Delegate GetOnPagesDeleted_Ljava_util_List_Handler ()
		{
			if (cb_onPagesDeleted_Ljava_util_List_ == null)
				cb_onPagesDeleted_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPagesDeleted_Ljava_util_List_);
			return cb_onPagesDeleted_Ljava_util_List_;
		}

		/// <summary>
		/// Mirrors the added-pages callback: peer lookup, list wrapping, then dispatch to the
		/// overridable method.
		/// </summary>
		static void n_OnPagesDeleted_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java list of deleted page numbers without deleting the caller's reference.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPagesDeleted (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same list signature as onPagesAdded. Only the Java method name differs.
		/// </summary>
		[global::Android.Runtime.Register ("onPagesDeleted", "(Ljava/util/List;)V", "GetOnPagesDeleted_Ljava_util_List_Handler")]
		public virtual unsafe void OnPagesDeleted (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			const string __id = "onPagesDeleted.(Ljava/util/List;)V";
			// The list is converted again on every call, and the resulting local reference lives
			// only until the finally block.
			var native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases this call's local reference for the same per-frame limit reason as in
				// OnPagesAdded.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onPagesRotated, which shares the three-pointer delegate shape used by the
		/// other page-list events.
		/// </summary>
		static Delegate GetOnPagesRotated_Ljava_util_List_Handler ()
		{
			if (cb_onPagesRotated_Ljava_util_List_ == null)
				cb_onPagesRotated_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPagesRotated_Ljava_util_List_);
			return cb_onPagesRotated_Ljava_util_List_;
		}

		/// <summary>
		/// Forwards the rotated pages list to the overridable handler after wrapping it.
		/// </summary>
		static void n_OnPagesRotated_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer again: the JNI frame that made the call still owns native_p0.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPagesRotated (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One java.util.List argument and a void return, like the other page-list methods.
		/// </summary>
		[global::Android.Runtime.Register ("onPagesRotated", "(Ljava/util/List;)V", "GetOnPagesRotated_Ljava_util_List_Handler")]
		public virtual unsafe void OnPagesRotated (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			const string __id = "onPagesRotated.(Ljava/util/List;)V";
			// As in the other list methods, the handle is taken outside the try so the finally
			// always has something to delete.
			var native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference in finally also covers the case where the Java
				// method throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the rectangle callback. Its delegate carries one object reference after
		/// the environment and receiver.
		/// </summary>
		static Delegate GetOnPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_onPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_ == null)
				cb_onPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_);
			return cb_onPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_;
		}

		/// <summary>
		/// Converts the Rect pointer to its managed peer before dispatching.
		/// </summary>
		static void n_OnPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Rect is looked up or wrapped as a managed peer. DoNotTransfer means this wrapper
			// does not own the incoming reference.
			global::ixratra.PDF.Rect p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPositionProgressIndicatorPage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Lcom/pdftron/pdf/Rect;)V takes one Rect object and returns void.
		/// </summary>
		[global::Android.Runtime.Register ("onPositionProgressIndicatorPage", "(Lcom/pdftron/pdf/Rect;)V", "GetOnPositionProgressIndicatorPage_Lcom_pdftron_pdf_Rect_Handler")]
		public virtual unsafe void OnPositionProgressIndicatorPage (global::ixratra.PDF.Rect p0)
		{
			const string __id = "onPositionProgressIndicatorPage.(Lcom/pdftron/pdf/Rect;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-zero-handle rule as for the page-change state.
				__args [0] = new JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the Rect wrapper alive until Java has finished using its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Z is JNI's code for boolean, so the delegate takes a bool as its third parameter.
		/// </summary>
		static Delegate GetOnProgressIndicatorPageVisibilityChanged_ZHandler ()
		{
			if (cb_onProgressIndicatorPageVisibilityChanged_Z == null)
				cb_onProgressIndicatorPageVisibilityChanged_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnProgressIndicatorPageVisibilityChanged_Z);
			return cb_onProgressIndicatorPageVisibilityChanged_Z;
		}

		/// <summary>
		/// The boolean arrives already converted to a C# bool and is forwarded unchanged.
		/// </summary>
		static void n_OnProgressIndicatorPageVisibilityChanged_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnProgressIndicatorPageVisibilityChanged (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Z)V takes one boolean and returns void.
		/// </summary>
		[global::Android.Runtime.Register ("onProgressIndicatorPageVisibilityChanged", "(Z)V", "GetOnProgressIndicatorPageVisibilityChanged_ZHandler")]
		public virtual unsafe void OnProgressIndicatorPageVisibilityChanged (bool p0)
		{
			const string __id = "onProgressIndicatorPageVisibilityChanged.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A bool is a primitive JNI argument, so no handle or KeepAlive is needed.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Unlike the Action delegates above, this is a Func returning bool, because Java's
		/// onQuickMenuClicked returns a boolean that must reach the Java caller.
		/// </summary>
		static Delegate GetOnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_Handler ()
		{
			if (cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_ == null)
				cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_);
			return cb_onQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_;
		}

		static bool n_OnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The QuickMenuItem is resolved to its managed peer without taking ownership of the
			// reference.
			global::pdftron.PDF.Tools.QuickMenuItem p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.QuickMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Whatever the managed method, possibly an override, returns is passed back unchanged
			// to the Java code that triggered the click.
			bool __ret = __this.OnQuickMenuClicked (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// (Lcom/pdftron/pdf/tools/QuickMenuItem;)Z takes one QuickMenuItem and returns a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("onQuickMenuClicked", "(Lcom/pdftron/pdf/tools/QuickMenuItem;)Z", "GetOnQuickMenuClicked_Lcom_pdftron_pdf_tools_QuickMenuItem_Handler")]
		public virtual unsafe bool OnQuickMenuClicked (global::pdftron.PDF.Tools.QuickMenuItem p0)
		{
			const string __id = "onQuickMenuClicked.(Lcom/pdftron/pdf/tools/QuickMenuItem;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The boolean-returning counterpart of the void calls above. The result is
				// returned from inside try, and the finally block still runs KeepAlive before the
				// method exits.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onQuickMenuDismissed, created once and then reused from its static field.
		/// </summary>
		static Delegate GetOnQuickMenuDismissedHandler ()
		{
			if (cb_onQuickMenuDismissed == null)
				cb_onQuickMenuDismissed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnQuickMenuDismissed);
			return cb_onQuickMenuDismissed;
		}

		/// <summary>
		/// No arguments to convert. Only the receiver is mapped to its managed peer.
		/// </summary>
		static void n_OnQuickMenuDismissed (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnQuickMenuDismissed ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onQuickMenuDismissed", "()V", "GetOnQuickMenuDismissedHandler")]
		public virtual unsafe void OnQuickMenuDismissed ()
		{
			const string __id = "onQuickMenuDismissed.()V";
			try {
				// null arguments, matching the ()V signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onQuickMenuShown, following the same cache-on-first-use rule.
		/// </summary>
		static Delegate GetOnQuickMenuShownHandler ()
		{
			if (cb_onQuickMenuShown == null)
				cb_onQuickMenuShown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnQuickMenuShown);
			return cb_onQuickMenuShown;
		}

		/// <summary>
		/// Forwards the shown notification to the overridable OnQuickMenuShown.
		/// </summary>
		static void n_OnQuickMenuShown (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnQuickMenuShown ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onQuickMenuShown", "()V", "GetOnQuickMenuShownHandler")]
		public virtual unsafe void OnQuickMenuShown ()
		{
			const string __id = "onQuickMenuShown.()V";
			try {
				// Calls the Java implementation with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the single-tap callback. The delegate carries one MotionEvent reference.
		/// </summary>
		static Delegate GetOnReflowSingleTapUp_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onReflowSingleTapUp_Landroid_view_MotionEvent_ == null)
				cb_onReflowSingleTapUp_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReflowSingleTapUp_Landroid_view_MotionEvent_);
			return cb_onReflowSingleTapUp_Landroid_view_MotionEvent_;
		}

		static void n_OnReflowSingleTapUp_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the MotionEvent pointer as an Android.Views.MotionEvent peer. DoNotTransfer
			// leaves the caller's reference alive and owned by the JNI frame.
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReflowSingleTapUp (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Landroid/view/MotionEvent;)V takes one MotionEvent and returns void.
		/// </summary>
		[global::Android.Runtime.Register ("onReflowSingleTapUp", "(Landroid/view/MotionEvent;)V", "GetOnReflowSingleTapUp_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe void OnReflowSingleTapUp (global::Android.Views.MotionEvent p0)
		{
			const string __id = "onReflowSingleTapUp.(Landroid/view/MotionEvent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null event becomes a zero handle. Otherwise the event's existing Java handle
				// is passed through.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the event wrapper alive until the Java call returns.
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onRemoveContentPendingIndicator, stored in its own static field.
		/// </summary>
		static Delegate GetOnRemoveContentPendingIndicatorHandler ()
		{
			if (cb_onRemoveContentPendingIndicator == null)
				cb_onRemoveContentPendingIndicator = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRemoveContentPendingIndicator);
			return cb_onRemoveContentPendingIndicator;
		}

		/// <summary>
		/// Parameterless dispatch to the overridable OnRemoveContentPendingIndicator.
		/// </summary>
		static void n_OnRemoveContentPendingIndicator (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRemoveContentPendingIndicator ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onRemoveContentPendingIndicator", "()V", "GetOnRemoveContentPendingIndicatorHandler")]
		public virtual unsafe void OnRemoveContentPendingIndicator ()
		{
			const string __id = "onRemoveContentPendingIndicator.()V";
			try {
				// Calls the Java method with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onRemoveProgressIndicator. Same pattern as the other parameterless events.
		/// </summary>
		static Delegate GetOnRemoveProgressIndicatorHandler ()
		{
			if (cb_onRemoveProgressIndicator == null)
				cb_onRemoveProgressIndicator = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRemoveProgressIndicator);
			return cb_onRemoveProgressIndicator;
		}

		/// <summary>
		/// Finds the receiver's peer and forwards the call.
		/// </summary>
		static void n_OnRemoveProgressIndicator (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRemoveProgressIndicator ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onRemoveProgressIndicator", "()V", "GetOnRemoveProgressIndicatorHandler")]
		public virtual unsafe void OnRemoveProgressIndicator ()
		{
			const string __id = "onRemoveProgressIndicator.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onRenderingFinished, created on first request and reused afterwards.
		/// </summary>
		static Delegate GetOnRenderingFinishedHandler ()
		{
			if (cb_onRenderingFinished == null)
				cb_onRenderingFinished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRenderingFinished);
			return cb_onRenderingFinished;
		}

		/// <summary>
		/// Dispatches Java's rendering-finished call to the overridable C# method.
		/// </summary>
		static void n_OnRenderingFinished (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRenderingFinished ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onRenderingFinished", "()V", "GetOnRenderingFinishedHandler")]
		public virtual unsafe void OnRenderingFinished ()
		{
			const string __id = "onRenderingFinished.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onRenderingStarted, cached like the finished handler.
		/// </summary>
		static Delegate GetOnRenderingStartedHandler ()
		{
			if (cb_onRenderingStarted == null)
				cb_onRenderingStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRenderingStarted);
			return cb_onRenderingStarted;
		}

		/// <summary>
		/// Dispatches Java's rendering-started call to the overridable C# method.
		/// </summary>
		static void n_OnRenderingStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRenderingStarted ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onRenderingStarted", "()V", "GetOnRenderingStartedHandler")]
		public virtual unsafe void OnRenderingStarted ()
		{
			const string __id = "onRenderingStarted.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Func taking two floats and returning bool, matching the (FF)Z signature of onScale.
		/// </summary>
		static Delegate GetOnScale_FFHandler ()
		{
			if (cb_onScale_FF == null)
				cb_onScale_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScale_FF);
			return cb_onScale_FF;
		}

		/// <summary>
		/// Both floats pass through unchanged, and the handler's boolean result goes back to Java.
		/// </summary>
		static bool n_OnScale_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnScale (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// F is JNI's code for float, so (FF)Z takes two floats and returns a boolean.
		/// </summary>
		[global::Android.Runtime.Register ("onScale", "(FF)Z", "GetOnScale_FFHandler")]
		public virtual unsafe bool OnScale (float p0, float p1)
		{
			const string __id = "onScale.(FF)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Floats are stored as float JNI values, with no rounding or widening.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Returns whatever the Java onScale returns.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onScaleBegin, with the same two-float, boolean-result shape as onScale.
		/// </summary>
		static Delegate GetOnScaleBegin_FFHandler ()
		{
			if (cb_onScaleBegin_FF == null)
				cb_onScaleBegin_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScaleBegin_FF);
			return cb_onScaleBegin_FF;
		}

		static bool n_OnScaleBegin_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes the boolean returned to Java.
			bool __ret = __this.OnScaleBegin (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same (FF)Z shape as onScale. Only the Java method name differs.
		/// </summary>
		[global::Android.Runtime.Register ("onScaleBegin", "(FF)Z", "GetOnScaleBegin_FFHandler")]
		public virtual unsafe bool OnScaleBegin (float p0, float p1)
		{
			const string __id = "onScaleBegin.(FF)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Returns the Java method's boolean result unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onScaleEnd. Its delegate type matches the other scale callbacks.
		/// </summary>
		static Delegate GetOnScaleEnd_FFHandler ()
		{
			if (cb_onScaleEnd_FF == null)
				cb_onScaleEnd_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScaleEnd_FF);
			return cb_onScaleEnd_FF;
		}

		static bool n_OnScaleEnd_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards both floats and returns the handler's boolean to Java.
			bool __ret = __this.OnScaleEnd (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same (FF)Z signature again, this time for onScaleEnd.
		/// </summary>
		[global::Android.Runtime.Register ("onScaleEnd", "(FF)Z", "GetOnScaleEnd_FFHandler")]
		public virtual unsafe bool OnScaleEnd (float p0, float p1)
		{
			const string __id = "onScaleEnd.(FF)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Returns the Java method's boolean result unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Six-parameter delegate: the environment, the receiver, then the four ints of
		/// onScrollChanged.
		/// </summary>
		static Delegate GetOnScrollChanged_IIIIHandler ()
		{
			if (cb_onScrollChanged_IIII == null)
				cb_onScrollChanged_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_OnScrollChanged_IIII);
			return cb_onScrollChanged_IIII;
		}

		static void n_OnScrollChanged_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The four ints are forwarded in the same order Java supplied them.
			__this.OnScrollChanged (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// (IIII)V takes four ints and returns void.
		/// </summary>
		[global::Android.Runtime.Register ("onScrollChanged", "(IIII)V", "GetOnScrollChanged_IIIIHandler")]
		public virtual unsafe void OnScrollChanged (int p0, int p1, int p2, int p3)
		{
			const string __id = "onScrollChanged.(IIII)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onShowContentPendingIndicator, cached on first use.
		/// </summary>
		static Delegate GetOnShowContentPendingIndicatorHandler ()
		{
			if (cb_onShowContentPendingIndicator == null)
				cb_onShowContentPendingIndicator = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnShowContentPendingIndicator);
			return cb_onShowContentPendingIndicator;
		}

		/// <summary>
		/// Parameterless dispatch to the overridable OnShowContentPendingIndicator.
		/// </summary>
		static void n_OnShowContentPendingIndicator (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnShowContentPendingIndicator ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onShowContentPendingIndicator", "()V", "GetOnShowContentPendingIndicatorHandler")]
		public virtual unsafe void OnShowContentPendingIndicator ()
		{
			const string __id = "onShowContentPendingIndicator.()V";
			try {
				// Calls the Java method with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onShowQuickMenu. Like the quick-menu click handler, it creates a Func
		/// returning bool, because that Java method takes an annotation and returns a boolean, and
		/// it caches the delegate in its static field.
		/// </summary>
		static Delegate GetOnShowQuickMenu_Lcom_pdftron_pdf_Annot_Handler ()
		{
			if (cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_ == null)
				cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnShowQuickMenu_Lcom_pdftron_pdf_Annot_);
			return cb_onShowQuickMenu_Lcom_pdftron_pdf_Annot_;
		}
#pragma warning restore 0169
	}
}
