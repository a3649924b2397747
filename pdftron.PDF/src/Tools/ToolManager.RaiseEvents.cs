/*
 * Bridges ToolManager's event-raising, listener-removal and reset operations between managed code
 * and the Java object they wrap, through JNI. Each public virtual method packs its arguments into
 * a stack-allocated JniArgumentValue array. It then calls the Java method of the same name,
 * identified by its JNI signature, through _members. For most methods, a static Get...Handler
 * lazily creates and caches a delegate to a static n_ callback, and the Register attribute names
 * that getter so calls from Java can reach a managed override. Each n_ callback resolves the
 * managed ToolManager from its borrowed handle, converts any object arguments, then calls the
 * virtual method. Map and List arguments are turned into local JNI references that are deleted in
 * a finally block once the Java call returns.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace pdftron.PDF.Tools
{
	public partial class ToolManager : global::ixratra.PDF.PDFViewCtrl.IToolManager
	{
		/// <summary>
		/// Register ties this method to the Java method raiseAnnotationsPreRemoveEvent with JNI
		/// signature (Ljava/util/Map;)V, meaning one Map argument and a void return; the third
		/// string names the static getter the runtime uses to bind a managed override.
		/// </summary>
		[Register ("raiseAnnotationsPreRemoveEvent", "(Ljava/util/Map;)V", "GetRaiseAnnotationsPreRemoveEvent_Ljava_util_Map_Handler")]
		unsafe public virtual void RaiseAnnotationsPreRemoveEvent (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			// ToLocalJniHandle yields a local JNI reference to a Java Map for the dictionary,
			// keyed by annotation with boxed Java Integer values; the finally block below must
			// delete it, because a local reference stays alive until deleted or until the native
			// frame returns.
			IntPtr native_p0 = JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				// The argument buffer lives on the stack and is valid only until this method
				// returns, which is enough because the Java call completes synchronously inside
				// it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The lookup key joins the Java method name and its JNI signature with a dot; it
				// has to match the signature in the Register attribute exactly, or the method
				// lookup fails.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationsPreRemoveEvent.(Ljava/util/Map;)V", this, __args);
			} finally {
				// Runs even when the Java call throws, so the local reference from
				// ToLocalJniHandle is never left behind; GC.KeepAlive then holds p0 reachable
				// until after the call, so its Java side cannot be collected while Java may still
				// be using it.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on the first request and returns the cached instance
		/// afterwards. The delegate type Action&lt;IntPtr, IntPtr, int&gt; mirrors the native
		/// shape: JNI environment, Java this, then the int argument.
		/// </summary>
		static Delegate GetRaiseAnnotationsRemovedEvent_IHandler ()
		{
			if (cb_raiseAnnotationsRemovedEvent_I == null)
				cb_raiseAnnotationsRemovedEvent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RaiseAnnotationsRemovedEvent_I);
			return cb_raiseAnnotationsRemovedEvent_I;
		}

		/// <summary>
		/// Entry point when Java calls raiseAnnotationsRemovedEvent(int) on an object with a
		/// managed peer; the int arrives by value and needs no conversion, unlike in the Map
		/// overload below.
		/// </summary>
		static void n_RaiseAnnotationsRemovedEvent_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer leaves ownership of native__this with the JVM caller, so the wrapper
			// found or created here does not delete that reference.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed subclass override of
			// RaiseAnnotationsRemovedEvent(int) receives the call.
			__this.RaiseAnnotationsRemovedEvent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shares its Java name with the Map overload; the JNI signature (I)V versus
		/// (Ljava/util/Map;)V is what selects the right Java overload and keeps the two handler
		/// getters and cached delegates apart.
		/// </summary>
		[Register ("raiseAnnotationsRemovedEvent", "(I)V", "GetRaiseAnnotationsRemovedEvent_IHandler")]
		unsafe public virtual void RaiseAnnotationsRemovedEvent (int p0)
		{
			// An int travels directly as a JNI primitive, so no local reference is created and no
			// finally block is needed, unlike in the Map overload.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationsRemovedEvent.(I)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as above, for the Map overload; its third delegate parameter is an
		/// IntPtr because the Map arrives as a JNI object handle.
		/// </summary>
		static Delegate GetRaiseAnnotationsRemovedEvent_Ljava_util_Map_Handler ()
		{
			if (cb_raiseAnnotationsRemovedEvent_Ljava_util_Map_ == null)
				cb_raiseAnnotationsRemovedEvent_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RaiseAnnotationsRemovedEvent_Ljava_util_Map_);
			return cb_raiseAnnotationsRemovedEvent_Ljava_util_Map_;
		}

		static void n_RaiseAnnotationsRemovedEvent_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the incoming Java Map as an IDictionary keyed by annotation,
			// with Java Integer values, without taking ownership of native_p0.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaiseAnnotationsRemovedEvent (p0);
		}
#pragma warning restore 0169

		[Register ("raiseAnnotationsRemovedEvent", "(Ljava/util/Map;)V", "GetRaiseAnnotationsRemovedEvent_Ljava_util_Map_Handler")]
		unsafe public virtual void RaiseAnnotationsRemovedEvent (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			// Same marshalling as RaiseAnnotationsPreRemoveEvent: the dictionary becomes a local
			// Map reference, and the finally block deletes it after the Java call whether or not
			// that call throws.
			IntPtr native_p0 = JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseAnnotationsRemovedEvent.(Ljava/util/Map;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for raiseBookmarkModified; the Java method takes no arguments, so
		/// the native shape is just the JNI environment and Java this.
		/// </summary>
		static Delegate GetRaiseBookmarkModifiedHandler ()
		{
			if (cb_raiseBookmarkModified == null)
				cb_raiseBookmarkModified = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RaiseBookmarkModified);
			return cb_raiseBookmarkModified;
		}

		static void n_RaiseBookmarkModified (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RaiseBookmarkModified ();
		}
#pragma warning restore 0169

		[Register ("raiseBookmarkModified", "()V", "GetRaiseBookmarkModifiedHandler")]
		unsafe public virtual void RaiseBookmarkModified ()
		{
			// With no parameters there is no argument buffer, so null is passed in its place.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("raiseBookmarkModified.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate is a Func returning bool because the Java method returns a boolean (Z),
		/// which goes back to the JVM as the callback's result.
		/// </summary>
		static Delegate GetRaiseInterceptAnnotationHandlingEvent_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
		{
			if (cb_raiseInterceptAnnotationHandlingEvent_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
				cb_raiseInterceptAnnotationHandlingEvent_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_RaiseInterceptAnnotationHandlingEvent_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_);
			return cb_raiseInterceptAnnotationHandlingEvent_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		}

		static bool n_RaiseInterceptAnnotationHandlingEvent_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each of the three object arguments is wrapped from a handle the JVM still owns
			// (DoNotTransfer), in the order annotation, Bundle, ToolMode, matching the JNI
			// signature.
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.ToolManager.ToolMode p2 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The override's bool answer goes back unchanged to the Java caller.
			bool __ret = __this.RaiseInterceptAnnotationHandlingEvent (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The final Z in the signature marks a boolean return, and ToolManager$ToolMode names
		/// ToolMode as a nested Java class, which is why the mode is passed as an object handle
		/// rather than an int.
		/// </summary>
		[Register ("raiseInterceptAnnotationHandlingEvent", "(Lcom/pdftron/pdf/Annot;Landroid/os/Bundle;Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)Z", "GetRaiseInterceptAnnotationHandlingEvent_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler")]
		unsafe public virtual bool RaiseInterceptAnnotationHandlingEvent (global::ixratra.PDF.Annot p0, global::Android.OS.Bundle p1, global::pdftron.PDF.Tools.ToolManager.ToolMode p2)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null managed argument is sent as IntPtr.Zero, which Java receives as null;
			// otherwise the wrapper's Handle is passed, and the cast to Java.Lang.Object gives
			// access to that Handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// The Java result is captured before the KeepAlive calls, so all three arguments stay
			// reachable until the Java call has finished.
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("raiseInterceptAnnotationHandlingEvent.(Lcom/pdftron/pdf/Annot;Landroid/os/Bundle;Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)Z", this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the bool-returning callback for raiseInterceptDialogEvent,
		/// whose native shape adds one object handle for the AlertDialog.
		/// </summary>
		static Delegate GetRaiseInterceptDialogEvent_Landroid_app_AlertDialog_Handler ()
		{
			if (cb_raiseInterceptDialogEvent_Landroid_app_AlertDialog_ == null)
				cb_raiseInterceptDialogEvent_Landroid_app_AlertDialog_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RaiseInterceptDialogEvent_Landroid_app_AlertDialog_);
			return cb_raiseInterceptDialogEvent_Landroid_app_AlertDialog_;
		}

		static bool n_RaiseInterceptDialogEvent_Landroid_app_AlertDialog_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the dialog handle without taking ownership; the wrapper refers to the same
			// Java dialog the caller passed, so changes the override makes to it are visible to
			// that caller.
			global::Android.App.AlertDialog p0 = global::Java.Lang.Object.GetObject<global::Android.App.AlertDialog> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RaiseInterceptDialogEvent (p0);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("raiseInterceptDialogEvent", "(Landroid/app/AlertDialog;)Z", "GetRaiseInterceptDialogEvent_Landroid_app_AlertDialog_Handler")]
		unsafe public virtual bool RaiseInterceptDialogEvent (global::Android.App.AlertDialog p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("raiseInterceptDialogEvent.(Landroid/app/AlertDialog;)Z", this, __args);
			// As in RaiseInterceptAnnotationHandlingEvent, the result is held until GC.KeepAlive
			// has kept p0 reachable through the Java call.
			GC.KeepAlive (p0);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for raisePageMoved; both ints pass through as JNI primitives after
		/// the environment and this handles.
		/// </summary>
		static Delegate GetRaisePageMoved_IIHandler ()
		{
			if (cb_raisePageMoved_II == null)
				cb_raisePageMoved_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_RaisePageMoved_II);
			return cb_raisePageMoved_II;
		}

		static void n_RaisePageMoved_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Argument order is kept: the first JNI int becomes p0 and the second p1.
			__this.RaisePageMoved (p0, p1);
		}
#pragma warning restore 0169

		[Register ("raisePageMoved", "(II)V", "GetRaisePageMoved_IIHandler")]
		unsafe public virtual void RaisePageMoved (int p0, int p1)
		{
			// Two slots, filled in the order of the (II)V signature; for RaisePageMoved(3, 7),
			// slot 0 holds 3 and slot 1 holds 7, and Java receives them as its first and second
			// parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("raisePageMoved.(II)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for raisePagesAdded, whose single List argument arrives as an object
		/// handle.
		/// </summary>
		static Delegate GetRaisePagesAdded_Ljava_util_List_Handler ()
		{
			if (cb_raisePagesAdded_Ljava_util_List_ == null)
				cb_raisePagesAdded_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RaisePagesAdded_Ljava_util_List_);
			return cb_raisePagesAdded_Ljava_util_List_;
		}

		static void n_RaisePagesAdded_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java List as an IList without taking ownership of native_p0; its entries
			// remain Java Integer objects rather than C# ints.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaisePagesAdded (p0);
		}
#pragma warning restore 0169

		[Register ("raisePagesAdded", "(Ljava/util/List;)V", "GetRaisePagesAdded_Ljava_util_List_Handler")]
		unsafe public virtual void RaisePagesAdded (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			// The list becomes a local JNI reference to a java.util.List for the call, deleted in
			// the finally block so repeated calls do not pile up local references.
			IntPtr native_p0 = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("raisePagesAdded.(Ljava/util/List;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the no-argument callback for raisePagesCropped.
		/// </summary>
		static Delegate GetRaisePagesCroppedHandler ()
		{
			if (cb_raisePagesCropped == null)
				cb_raisePagesCropped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RaisePagesCropped);
			return cb_raisePagesCropped;
		}

		static void n_RaisePagesCropped (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RaisePagesCropped ();
		}
#pragma warning restore 0169

		[Register ("raisePagesCropped", "()V", "GetRaisePagesCroppedHandler")]
		unsafe public virtual void RaisePagesCropped ()
		{
			// No arguments, so null is passed in place of the argument buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("raisePagesCropped.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same shape as the raisePagesAdded delegate, but kept in its own field, so each Java
		/// method binds to its own callback.
		/// </summary>
		static Delegate GetRaisePagesDeleted_Ljava_util_List_Handler ()
		{
			if (cb_raisePagesDeleted_Ljava_util_List_ == null)
				cb_raisePagesDeleted_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RaisePagesDeleted_Ljava_util_List_);
			return cb_raisePagesDeleted_Ljava_util_List_;
		}

		static void n_RaisePagesDeleted_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as in n_RaisePagesAdded_Ljava_util_List_: a borrowed Java List
			// viewed as an IList of Java Integer.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaisePagesDeleted (p0);
		}
#pragma warning restore 0169

		[Register ("raisePagesDeleted", "(Ljava/util/List;)V", "GetRaisePagesDeleted_Ljava_util_List_Handler")]
		unsafe public virtual void RaisePagesDeleted (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			// Local reference lifetime matches RaisePagesAdded: the reference is created here and
			// deleted in finally after the Java call.
			IntPtr native_p0 = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("raisePagesDeleted.(Ljava/util/List;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate bound to raisePagesRotated with the (Ljava/util/List;)V signature.
		/// </summary>
		static Delegate GetRaisePagesRotated_Ljava_util_List_Handler ()
		{
			if (cb_raisePagesRotated_Ljava_util_List_ == null)
				cb_raisePagesRotated_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RaisePagesRotated_Ljava_util_List_);
			return cb_raisePagesRotated_Ljava_util_List_;
		}

		static void n_RaisePagesRotated_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RaisePagesRotated (p0);
		}
#pragma warning restore 0169

		[Register ("raisePagesRotated", "(Ljava/util/List;)V", "GetRaisePagesRotated_Ljava_util_List_Handler")]
		unsafe public virtual void RaisePagesRotated (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			// Same List marshalling and cleanup as RaisePagesAdded and RaisePagesDeleted; only the
			// Java method name differs.
			IntPtr native_p0 = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("raisePagesRotated.(Ljava/util/List;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback used when Java calls removeAnnotationModificationListener on a
		/// managed peer; the listener arrives as an object handle.
		/// </summary>
		static Delegate GetRemoveAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_Handler ()
		{
			if (cb_removeAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_ == null)
				cb_removeAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_);
			return cb_removeAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_;
		}

		static void n_RemoveAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is wrapped as the managed IAnnotationModificationListener type from a
			// handle the JVM still owns.
			global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAnnotationModificationListener (p0);
		}
#pragma warning restore 0169

		[Register ("removeAnnotationModificationListener", "(Lcom/pdftron/pdf/tools/ToolManager$AnnotationModificationListener;)V", "GetRemoveAnnotationModificationListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationModificationListener_Handler")]
		unsafe public virtual void RemoveAnnotationModificationListener (global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The interface-typed listener is cast to Java.Lang.Object to reach its Handle, so a
			// listener that does not derive from Java.Lang.Object makes the cast throw
			// InvalidCastException before Java is called; null is sent as IntPtr.Zero.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeAnnotationModificationListener.(Lcom/pdftron/pdf/tools/ToolManager$AnnotationModificationListener;)V", this, __args);
			// Keeps the listener reachable until the Java call has returned.
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for removeOnLayoutListener, with the same shape as the other
		/// remove-listener handlers.
		/// </summary>
		static Delegate GetRemoveOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_Handler ()
		{
			if (cb_removeOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_ == null)
				cb_removeOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_);
			return cb_removeOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_;
		}

		static void n_RemoveOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveOnLayoutListener (p0);
		}
#pragma warning restore 0169

		[Register ("removeOnLayoutListener", "(Lcom/pdftron/pdf/tools/ToolManager$OnLayoutListener;)V", "GetRemoveOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_Handler")]
		unsafe public virtual void RemoveOnLayoutListener (global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same rules as RemoveAnnotationModificationListener: null becomes a zero handle, and
			// any other listener must derive from Java.Lang.Object for the cast to succeed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeOnLayoutListener.(Lcom/pdftron/pdf/tools/ToolManager$OnLayoutListener;)V", this, __args);
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for removePdfDocModificationListener.
		/// </summary>
		static Delegate GetRemovePdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_Handler ()
		{
			if (cb_removePdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_ == null)
				cb_removePdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemovePdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_);
			return cb_removePdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_;
		}

		static void n_RemovePdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemovePdfDocModificationListener (p0);
		}
#pragma warning restore 0169

		[Register ("removePdfDocModificationListener", "(Lcom/pdftron/pdf/tools/ToolManager$PdfDocModificationListener;)V", "GetRemovePdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_Handler")]
		unsafe public virtual void RemovePdfDocModificationListener (global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null becomes a zero handle; any other listener must derive from Java.Lang.Object.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removePdfDocModificationListener.(Lcom/pdftron/pdf/tools/ToolManager$PdfDocModificationListener;)V", this, __args);
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for removeToolChangedListener.
		/// </summary>
		static Delegate GetRemoveToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_Handler ()
		{
			if (cb_removeToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_ == null)
				cb_removeToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_);
			return cb_removeToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_;
		}

		static void n_RemoveToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.ToolManager.IToolChangedListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveToolChangedListener (p0);
		}
#pragma warning restore 0169

		[Register ("removeToolChangedListener", "(Lcom/pdftron/pdf/tools/ToolManager$ToolChangedListener;)V", "GetRemoveToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_Handler")]
		unsafe public virtual void RemoveToolChangedListener (global::pdftron.PDF.Tools.ToolManager.IToolChangedListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null becomes a zero handle; any other listener must derive from Java.Lang.Object.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeToolChangedListener.(Lcom/pdftron/pdf/tools/ToolManager$ToolChangedListener;)V", this, __args);
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the no-argument callback for reselectAnnot.
		/// </summary>
		static Delegate GetReselectAnnotHandler ()
		{
			if (cb_reselectAnnot == null)
				cb_reselectAnnot = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReselectAnnot);
			return cb_reselectAnnot;
		}

		static void n_ReselectAnnot (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReselectAnnot ();
		}
#pragma warning restore 0169

		[Register ("reselectAnnot", "()V", "GetReselectAnnotHandler")]
		unsafe public virtual void ReselectAnnot ()
		{
			// The work of reselectAnnot happens on the Java side; this method only forwards the
			// call, with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("reselectAnnot.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the no-argument callback for resetIndicator.
		/// </summary>
		static Delegate GetResetIndicatorHandler ()
		{
			if (cb_resetIndicator == null)
				cb_resetIndicator = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetIndicator);
			return cb_resetIndicator;
		}

		static void n_ResetIndicator (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetIndicator ();
		}
#pragma warning restore 0169

		[Register ("resetIndicator", "()V", "GetResetIndicatorHandler")]
		unsafe public virtual void ResetIndicator ()
		{
			// Forwards to Java resetIndicator with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resetIndicator.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the no-argument callback for resetSkipNextTapEvent.
		/// </summary>
		static Delegate GetResetSkipNextTapEventHandler ()
		{
			if (cb_resetSkipNextTapEvent == null)
				cb_resetSkipNextTapEvent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetSkipNextTapEvent);
			return cb_resetSkipNextTapEvent;
		}

		static void n_ResetSkipNextTapEvent (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed override of ResetSkipNextTapEvent receives calls
			// made from Java.
			__this.ResetSkipNextTapEvent ();
		}
#pragma warning restore 0169

		[Register ("resetSkipNextTapEvent", "()V", "GetResetSkipNextTapEventHandler")]
		unsafe public virtual void ResetSkipNextTapEvent ()
		{
			// Forwards to Java resetSkipNextTapEvent with no arguments; this method keeps no state
			// of its own.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resetSkipNextTapEvent.()V", this, null);
		}
	}
}
