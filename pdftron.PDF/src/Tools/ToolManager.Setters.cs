/*
 * Binds a group of Java ToolManager setter and selection methods to managed code in both
 * directions. Each Java method gets a public virtual wrapper that packs its arguments into a
 * stack-allocated JNI argument block and invokes the Java method by a name-and-signature id. Each
 * also gets a private static callback that Java uses to reach a managed override: it turns raw JNI
 * handles back into managed objects and then calls the same virtual. The [Register] attribute on
 * each wrapper names a connector getter that builds the callback delegate on first request and
 * caches it in a static field shared by all instances. Object arguments are kept alive with
 * GC.KeepAlive for the length of the call, and the one string argument is freed as a local
 * reference once the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {

	public partial class ToolManager : global::Java.Lang.Object,
		ixratra.PDF.PDFViewCtrl.IActionCompletedListener, ixratra.PDF.PDFViewCtrl.IToolManager
	{

		/// <summary>
		/// Holds the callback delegate for selectAnnot(Annot, int). It stays null until the
		/// connector below first runs, and that same delegate is returned from then on.
		/// </summary>
		static Delegate cb_selectAnnot_Lcom_pdftron_pdf_Annot_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the third argument of the [Register] attribute on SelectAnnot(Annot,
		/// int). Its Action&lt;IntPtr, IntPtr, IntPtr, int&gt; shape matches the native callback's
		/// parameters: the JNI environment, the Java this, the Annot handle and the int.
		/// </summary>
		static Delegate GetSelectAnnot_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the static method so it can serve as the JNI
			// entry point. The null check means the wrapping runs only on the first request.
			if (cb_selectAnnot_Lcom_pdftron_pdf_Annot_I == null)
				cb_selectAnnot_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SelectAnnot_Lcom_pdftron_pdf_Annot_I);
			// Returns the cached delegate. Callers get the same instance on every later request.
			return cb_selectAnnot_Lcom_pdftron_pdf_Annot_I;
		}

		/// <summary>
		/// Entry point for Java into managed code when selectAnnot(Annot, int) dispatches to a
		/// managed peer. Arguments arrive as raw handles and a primitive int.
		/// </summary>
		private static void n_SelectAnnot_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// Both handles are borrowed from the current JNI frame, so DoNotTransfer leaves their
			// release to JNI. The lookup yields the managed peer of the Java object.
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Annot handle into its managed wrapper type before the call.
			var p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Calls through the virtual method, so a managed subclass that overrides SelectAnnot
			// receives the call that Java made.
			__this.SelectAnnot (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// In the JNI signature (Lcom/pdftron/pdf/Annot;I)V, the parameters are one Annot object
		/// and one int, and V means a void return.
		/// </summary>
		[Register ("selectAnnot", "(Lcom/pdftron/pdf/Annot;I)V", "GetSelectAnnot_Lcom_pdftron_pdf_Annot_IHandler")]
		public virtual unsafe void SelectAnnot (ixratra.PDF.Annot p0, int p1)
		{
			// __id joins the Java method name and its JNI signature with a dot. Both parts must
			// match the Java method exactly, or the method cannot be found when the call is made.
			const string __id = "selectAnnot.(Lcom/pdftron/pdf/Annot;I)V";
			try {
				// Two slots, one per Java parameter, in declaration order. stackalloc keeps the
				// block on the stack for this call only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Annot is sent as a zero handle, which JNI treats as a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// For SelectAnnot(annot, 3), slot 0 carries annot's handle and slot 1 carries the
				// int 3 when Java's selectAnnot runs on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call has returned. Without it, the collector
				// could reclaim the wrapper while only its raw handle is still in use by Java.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for the string overload, selectAnnot(String, int), kept apart
		/// from the Annot overload's delegate.
		/// </summary>
		static Delegate cb_selectAnnot_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the string overload. The delegate shape matches the Annot version because
		/// a Java string also arrives as an IntPtr handle.
		/// </summary>
		static Delegate GetSelectAnnot_Ljava_lang_String_IHandler ()
		{
			// Built once on first request, then reused.
			if (cb_selectAnnot_Ljava_lang_String_I == null)
				cb_selectAnnot_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SelectAnnot_Ljava_lang_String_I);
			return cb_selectAnnot_Ljava_lang_String_I;
		}

		/// <summary>
		/// Java enters here when selectAnnot(String, int) dispatches to a managed override.
		/// </summary>
		private static void n_SelectAnnot_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.GetString copies the Java string's characters into a managed string.
			// DoNotTransfer leaves the incoming reference for the JNI frame to release.
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Resolves to the string overload of SelectAnnot because p0 is typed string.
			__this.SelectAnnot (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Ljava/lang/String;I)V means one String and one int with a void return. It differs from
		/// the Annot overload only in the first parameter type.
		/// </summary>
		[Register ("selectAnnot", "(Ljava/lang/String;I)V", "GetSelectAnnot_Ljava_lang_String_IHandler")]
		public virtual unsafe void SelectAnnot (string? p0, int p1)
		{
			const string __id = "selectAnnot.(Ljava/lang/String;I)V";
			// NewString creates a new Java string as a local reference, which the finally block
			// deletes. Local references are limited per JNI frame, so freeing this one on every
			// call keeps repeated calls from filling the table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 holds the new string's handle rather than a managed object's Handle, so
				// no GC.KeepAlive is needed here.
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// For SelectAnnot("abc", 1), Java receives a fresh String holding abc and the int
				// 1.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java call throws, so the local string reference is released on
				// every path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for setAdvancedAnnotationListener.
		/// </summary>
		static Delegate? cb_setAdvancedAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_AdvancedAnnotationListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the advanced annotation listener setter. Its three-IntPtr shape is the JNI
		/// environment, the Java this and the listener handle.
		/// </summary>
		static Delegate GetSetAdvancedAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_AdvancedAnnotationListener_Handler ()
		{
			// Created on the first lookup only.
			if (cb_setAdvancedAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_AdvancedAnnotationListener_ == null)
				cb_setAdvancedAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_AdvancedAnnotationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdvancedAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_AdvancedAnnotationListener_);
			return cb_setAdvancedAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_AdvancedAnnotationListener_;
		}

		/// <summary>
		/// Java calls this when setAdvancedAnnotationListener reaches a managed override.
		/// </summary>
		private static void n_SetAdvancedAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_AdvancedAnnotationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// There is no null-forgiving operator here, so a zero listener handle becomes a null
			// listener and is passed on to the setter as null.
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IAdvancedAnnotationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAdvancedAnnotationListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The $ in ToolManager$AdvancedAnnotationListener marks a nested Java type inside
		/// ToolManager.
		/// </summary>
		[Register ("setAdvancedAnnotationListener", "(Lcom/pdftron/pdf/tools/ToolManager$AdvancedAnnotationListener;)V", "GetSetAdvancedAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_AdvancedAnnotationListener_Handler")]
		public virtual unsafe void SetAdvancedAnnotationListener (global::pdftron.PDF.Tools.ToolManager.IAdvancedAnnotationListener? p0)
		{
			// Must match the Register signature exactly. Otherwise the Java method cannot be
			// found.
			const string __id = "setAdvancedAnnotationListener.(Lcom/pdftron/pdf/tools/ToolManager$AdvancedAnnotationListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object requires the listener implementation to derive from
				// it. If it does not, the cast throws InvalidCastException before any Java call. A
				// null listener is sent as a zero handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Hands the listener's handle to the Java setter on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener's wrapper alive until Java has received the handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for setAnnotationToolbarListener.
		/// </summary>
		static Delegate? cb_setAnnotationToolbarListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationToolbarListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the annotation toolbar listener setter, found by name through the Register
		/// attribute below.
		/// </summary>
		static Delegate GetSetAnnotationToolbarListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationToolbarListener_Handler ()
		{
			if (cb_setAnnotationToolbarListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationToolbarListener_ == null)
				cb_setAnnotationToolbarListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationToolbarListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAnnotationToolbarListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationToolbarListener_);
			return cb_setAnnotationToolbarListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationToolbarListener_;
		}

		/// <summary>
		/// Java enters here when setAnnotationToolbarListener is overridden in managed code.
		/// </summary>
		private static void n_SetAnnotationToolbarListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationToolbarListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The nested-interface handle becomes its managed listener type. A zero handle gives
			// null.
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IAnnotationToolbarListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAnnotationToolbarListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds to ToolManager$AnnotationToolbarListener, a nested Java interface.
		/// </summary>
		[Register ("setAnnotationToolbarListener", "(Lcom/pdftron/pdf/tools/ToolManager$AnnotationToolbarListener;)V", "GetSetAnnotationToolbarListener_Lcom_pdftron_pdf_tools_ToolManager_AnnotationToolbarListener_Handler")]
		public virtual unsafe void SetAnnotationToolbarListener (global::pdftron.PDF.Tools.ToolManager.IAnnotationToolbarListener? p0)
		{
			const string __id = "setAnnotationToolbarListener.(Lcom/pdftron/pdf/tools/ToolManager$AnnotationToolbarListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Uses the same null-to-zero mapping and cast requirement as the other listener
				// setters.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the toolbar listener wrapper alive across the Java call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for setBasicAnnotationListener.
		/// </summary>
		static Delegate? cb_setBasicAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_BasicAnnotationListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the basic annotation listener setter.
		/// </summary>
		static Delegate GetSetBasicAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_BasicAnnotationListener_Handler ()
		{
			if (cb_setBasicAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_BasicAnnotationListener_ == null)
				cb_setBasicAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_BasicAnnotationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBasicAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_BasicAnnotationListener_);
			return cb_setBasicAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_BasicAnnotationListener_;
		}

		/// <summary>
		/// Callback for Java dispatching setBasicAnnotationListener to a managed override.
		/// </summary>
		private static void n_SetBasicAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_BasicAnnotationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the handle into an IBasicAnnotationListener, or null for a zero handle.
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBasicAnnotationListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds to the nested Java interface ToolManager$BasicAnnotationListener.
		/// </summary>
		[Register ("setBasicAnnotationListener", "(Lcom/pdftron/pdf/tools/ToolManager$BasicAnnotationListener;)V", "GetSetBasicAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_BasicAnnotationListener_Handler")]
		public virtual unsafe void SetBasicAnnotationListener (global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener? p0)
		{
			const string __id = "setBasicAnnotationListener.(Lcom/pdftron/pdf/tools/ToolManager$BasicAnnotationListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One slot holds the listener handle, or zero for null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper reachable until the call ends.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for setCanOpenEditToolbarFromPan. In JNI signatures, Z denotes
		/// the Java boolean type.
		/// </summary>
		static Delegate cb_setCanOpenEditToolbarFromPan_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector whose Action&lt;IntPtr, IntPtr, bool&gt; shape passes the flag by value, with
		/// no handle to convert.
		/// </summary>
		static Delegate GetSetCanOpenEditToolbarFromPan_ZHandler ()
		{
			if (cb_setCanOpenEditToolbarFromPan_Z == null)
				cb_setCanOpenEditToolbarFromPan_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCanOpenEditToolbarFromPan_Z);
			return cb_setCanOpenEditToolbarFromPan_Z;
		}

		/// <summary>
		/// Only the this handle needs converting. The bool arrives ready to use.
		/// </summary>
		private static void n_SetCanOpenEditToolbarFromPan_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCanOpenEditToolbarFromPan (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Z)V is one boolean parameter and a void return.
		/// </summary>
		[Register ("setCanOpenEditToolbarFromPan", "(Z)V", "GetSetCanOpenEditToolbarFromPan_ZHandler")]
		public virtual unsafe void SetCanOpenEditToolbarFromPan (bool p0)
		{
			const string __id = "setCanOpenEditToolbarFromPan.(Z)V";
			try {
				// A single slot holds the flag. For SetCanOpenEditToolbarFromPan(true), Java
				// receives true.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The finally block below is empty because a bool holds no JNI reference and
				// nothing has to stay alive.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setCanResumePdfDocWithoutReloading.
		/// </summary>
		static Delegate cb_setCanResumePdfDocWithoutReloading_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the boolean setter. It is built on first use.
		/// </summary>
		static Delegate GetSetCanResumePdfDocWithoutReloading_ZHandler ()
		{
			if (cb_setCanResumePdfDocWithoutReloading_Z == null)
				cb_setCanResumePdfDocWithoutReloading_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCanResumePdfDocWithoutReloading_Z);
			return cb_setCanResumePdfDocWithoutReloading_Z;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides the setter.
		/// </summary>
		private static void n_SetCanResumePdfDocWithoutReloading_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCanResumePdfDocWithoutReloading (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One boolean argument, void return.
		/// </summary>
		[Register ("setCanResumePdfDocWithoutReloading", "(Z)V", "GetSetCanResumePdfDocWithoutReloading_ZHandler")]
		public virtual unsafe void SetCanResumePdfDocWithoutReloading (bool p0)
		{
			const string __id = "setCanResumePdfDocWithoutReloading.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag is copied by value into the single argument slot.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setDefaultToolCLass, which takes a Java Class object.
		/// </summary>
		static Delegate cb_setDefaultToolCLass_Ljava_lang_Class_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the Class-typed setter.
		/// </summary>
		static Delegate GetSetDefaultToolCLass_Ljava_lang_Class_Handler ()
		{
			if (cb_setDefaultToolCLass_Ljava_lang_Class_ == null)
				cb_setDefaultToolCLass_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultToolCLass_Ljava_lang_Class_);
			return cb_setDefaultToolCLass_Ljava_lang_Class_;
		}

		/// <summary>
		/// Java enters here with a handle to a java.lang.Class object.
		/// </summary>
		private static void n_SetDefaultToolCLass_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Class handle as Java.Lang.Class. A zero handle yields null, and that null
			// is passed through.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDefaultToolCLass (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (Ljava/lang/Class;)V takes a Java class object rather than an instance of that class.
		/// </summary>
		[Register ("setDefaultToolCLass", "(Ljava/lang/Class;)V", "GetSetDefaultToolCLass_Ljava_lang_Class_Handler")]
		public virtual unsafe void SetDefaultToolCLass (global::Java.Lang.Class? p0)
		{
			const string __id = "setDefaultToolCLass.(Ljava/lang/Class;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Class is sent as a zero handle. Java.Lang.Class already derives from
				// Java.Lang.Object, so the cast cannot fail.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Class wrapper alive until Java has the handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for setDisableQuickMenu.
		/// </summary>
		static Delegate cb_setDisableQuickMenu_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the quick-menu boolean setter.
		/// </summary>
		static Delegate GetSetDisableQuickMenu_ZHandler ()
		{
			if (cb_setDisableQuickMenu_Z == null)
				cb_setDisableQuickMenu_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDisableQuickMenu_Z);
			return cb_setDisableQuickMenu_Z;
		}

		/// <summary>
		/// Callback for Java dispatching setDisableQuickMenu to a managed override.
		/// </summary>
		private static void n_SetDisableQuickMenu_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDisableQuickMenu (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean setter with signature (Z)V.
		/// </summary>
		[Register ("setDisableQuickMenu", "(Z)V", "GetSetDisableQuickMenu_ZHandler")]
		public virtual unsafe void SetDisableQuickMenu (bool p0)
		{
			const string __id = "setDisableQuickMenu.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the flag by value. There are no references to release afterward.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setEditInkAnnots.
		/// </summary>
		static Delegate cb_setEditInkAnnots_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the ink editing boolean setter.
		/// </summary>
		static Delegate GetSetEditInkAnnots_ZHandler ()
		{
			if (cb_setEditInkAnnots_Z == null)
				cb_setEditInkAnnots_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEditInkAnnots_Z);
			return cb_setEditInkAnnots_Z;
		}

		/// <summary>
		/// Java calls this for a managed override of setEditInkAnnots.
		/// </summary>
		private static void n_SetEditInkAnnots_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetEditInkAnnots (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean setter with a void return.
		/// </summary>
		[Register ("setEditInkAnnots", "(Z)V", "GetSetEditInkAnnots_ZHandler")]
		public virtual unsafe void SetEditInkAnnots (bool p0)
		{
			const string __id = "setEditInkAnnots.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag goes straight into the single argument slot.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setExternalAnnotationManagerListener.
		/// </summary>
		static Delegate? cb_setExternalAnnotationManagerListener_Lcom_pdftron_pdf_tools_ToolManager_ExternalAnnotationManagerListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the external annotation manager listener setter.
		/// </summary>
		static Delegate GetSetExternalAnnotationManagerListener_Lcom_pdftron_pdf_tools_ToolManager_ExternalAnnotationManagerListener_Handler ()
		{
			if (cb_setExternalAnnotationManagerListener_Lcom_pdftron_pdf_tools_ToolManager_ExternalAnnotationManagerListener_ == null)
				cb_setExternalAnnotationManagerListener_Lcom_pdftron_pdf_tools_ToolManager_ExternalAnnotationManagerListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExternalAnnotationManagerListener_Lcom_pdftron_pdf_tools_ToolManager_ExternalAnnotationManagerListener_);
			return cb_setExternalAnnotationManagerListener_Lcom_pdftron_pdf_tools_ToolManager_ExternalAnnotationManagerListener_;
		}

		/// <summary>
		/// Java enters here with the listener handle.
		/// </summary>
		private static void n_SetExternalAnnotationManagerListener_Lcom_pdftron_pdf_tools_ToolManager_ExternalAnnotationManagerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle becomes a null listener.
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IExternalAnnotationManagerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetExternalAnnotationManagerListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds to the nested Java interface ToolManager$ExternalAnnotationManagerListener.
		/// </summary>
		[Register ("setExternalAnnotationManagerListener", "(Lcom/pdftron/pdf/tools/ToolManager$ExternalAnnotationManagerListener;)V", "GetSetExternalAnnotationManagerListener_Lcom_pdftron_pdf_tools_ToolManager_ExternalAnnotationManagerListener_Handler")]
		public virtual unsafe void SetExternalAnnotationManagerListener (global::pdftron.PDF.Tools.ToolManager.IExternalAnnotationManagerListener? p0)
		{
			const string __id = "setExternalAnnotationManagerListener.(Lcom/pdftron/pdf/tools/ToolManager$ExternalAnnotationManagerListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener must derive from Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive for the duration of the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for setOnGenericMotionEventListener.
		/// </summary>
		static Delegate? cb_setOnGenericMotionEventListener_Lcom_pdftron_pdf_tools_ToolManager_OnGenericMotionEventListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the generic motion event listener setter.
		/// </summary>
		static Delegate GetSetOnGenericMotionEventListener_Lcom_pdftron_pdf_tools_ToolManager_OnGenericMotionEventListener_Handler ()
		{
			if (cb_setOnGenericMotionEventListener_Lcom_pdftron_pdf_tools_ToolManager_OnGenericMotionEventListener_ == null)
				cb_setOnGenericMotionEventListener_Lcom_pdftron_pdf_tools_ToolManager_OnGenericMotionEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnGenericMotionEventListener_Lcom_pdftron_pdf_tools_ToolManager_OnGenericMotionEventListener_);
			return cb_setOnGenericMotionEventListener_Lcom_pdftron_pdf_tools_ToolManager_OnGenericMotionEventListener_;
		}

		/// <summary>
		/// Callback used when a managed override handles setOnGenericMotionEventListener.
		/// </summary>
		private static void n_SetOnGenericMotionEventListener_Lcom_pdftron_pdf_tools_ToolManager_OnGenericMotionEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the handle to IOnGenericMotionEventListener. A zero handle becomes null.
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnGenericMotionEventListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds to ToolManager$OnGenericMotionEventListener.
		/// </summary>
		[Register ("setOnGenericMotionEventListener", "(Lcom/pdftron/pdf/tools/ToolManager$OnGenericMotionEventListener;)V", "GetSetOnGenericMotionEventListener_Lcom_pdftron_pdf_tools_ToolManager_OnGenericMotionEventListener_Handler")]
		public virtual unsafe void SetOnGenericMotionEventListener (global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener? p0)
		{
			const string __id = "setOnGenericMotionEventListener.(Lcom/pdftron/pdf/tools/ToolManager$OnGenericMotionEventListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener travels as a zero handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable until Java returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for setPreToolManagerListener.
		/// </summary>
		static Delegate? cb_setPreToolManagerListener_Lcom_pdftron_pdf_tools_ToolManager_PreToolManagerListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the pre-tool-manager listener setter.
		/// </summary>
		static Delegate GetSetPreToolManagerListener_Lcom_pdftron_pdf_tools_ToolManager_PreToolManagerListener_Handler ()
		{
			if (cb_setPreToolManagerListener_Lcom_pdftron_pdf_tools_ToolManager_PreToolManagerListener_ == null)
				cb_setPreToolManagerListener_Lcom_pdftron_pdf_tools_ToolManager_PreToolManagerListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPreToolManagerListener_Lcom_pdftron_pdf_tools_ToolManager_PreToolManagerListener_);
			return cb_setPreToolManagerListener_Lcom_pdftron_pdf_tools_ToolManager_PreToolManagerListener_;
		}

		/// <summary>
		/// Java enters here with the listener handle for a managed override.
		/// </summary>
		private static void n_SetPreToolManagerListener_Lcom_pdftron_pdf_tools_ToolManager_PreToolManagerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the handle into IPreToolManagerListener, or null for zero.
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPreToolManagerListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds to the nested Java interface ToolManager$PreToolManagerListener.
		/// </summary>
		[Register ("setPreToolManagerListener", "(Lcom/pdftron/pdf/tools/ToolManager$PreToolManagerListener;)V", "GetSetPreToolManagerListener_Lcom_pdftron_pdf_tools_ToolManager_PreToolManagerListener_Handler")]
		public virtual unsafe void SetPreToolManagerListener (global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener? p0)
		{
			const string __id = "setPreToolManagerListener.(Lcom/pdftron/pdf/tools/ToolManager$PreToolManagerListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Uses the same cast requirement and null-to-zero mapping as the other listener
				// setters.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener's wrapper alive across the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for setQuickMenuListener.
		/// </summary>
		static Delegate? cb_setQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the quick menu listener setter.
		/// </summary>
		static Delegate GetSetQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_Handler ()
		{
			if (cb_setQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_ == null)
				cb_setQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_);
			return cb_setQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_;
		}

		/// <summary>
		/// Callback for Java dispatching setQuickMenuListener to managed code.
		/// </summary>
		private static void n_SetQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle gives a null IQuickMenuListener.
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetQuickMenuListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds to ToolManager$QuickMenuListener.
		/// </summary>
		[Register ("setQuickMenuListener", "(Lcom/pdftron/pdf/tools/ToolManager$QuickMenuListener;)V", "GetSetQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_Handler")]
		public virtual unsafe void SetQuickMenuListener (global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener? p0)
		{
			const string __id = "setQuickMenuListener.(Lcom/pdftron/pdf/tools/ToolManager$QuickMenuListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Packs the listener handle, or zero for null, into the only slot.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable until the call returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for setSelectedAnnot. It is separate from selectAnnot's
		/// delegate because Java treats these as distinct methods that can be overridden
		/// independently.
		/// </summary>
		static Delegate cb_setSelectedAnnot_Lcom_pdftron_pdf_Annot_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector with the same Annot-and-int shape as the selectAnnot connector.
		/// </summary>
		static Delegate GetSetSelectedAnnot_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_setSelectedAnnot_Lcom_pdftron_pdf_Annot_I == null)
				cb_setSelectedAnnot_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetSelectedAnnot_Lcom_pdftron_pdf_Annot_I);
			return cb_setSelectedAnnot_Lcom_pdftron_pdf_Annot_I;
		}

		/// <summary>
		/// Java enters here when setSelectedAnnot reaches a managed override.
		/// </summary>
		private static void n_SetSelectedAnnot_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Annot handle to its managed wrapper.
			var p0 = global::Java.Lang.Object.GetObject<ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches through the virtual so a managed override receives the call.
			__this.SetSelectedAnnot (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same (Lcom/pdftron/pdf/Annot;I)V signature as selectAnnot but a different Java method
		/// name, so the two ids do not collide.
		/// </summary>
		[Register ("setSelectedAnnot", "(Lcom/pdftron/pdf/Annot;I)V", "GetSetSelectedAnnot_Lcom_pdftron_pdf_Annot_IHandler")]
		public virtual unsafe void SetSelectedAnnot (ixratra.PDF.Annot p0, int p1)
		{
			const string __id = "setSelectedAnnot.(Lcom/pdftron/pdf/Annot;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Annot becomes a zero handle. For SetSelectedAnnot(annot, 2), slot 0
				// carries annot's handle and slot 1 carries 2.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// Calls the Java setSelectedAnnot with both slots in parameter order.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Annot wrapper alive until Java has finished with its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for setShowSavedSignatures.
		/// </summary>
		static Delegate cb_setShowSavedSignatures_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the saved-signatures boolean setter.
		/// </summary>
		static Delegate GetSetShowSavedSignatures_ZHandler ()
		{
			if (cb_setShowSavedSignatures_Z == null)
				cb_setShowSavedSignatures_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowSavedSignatures_Z);
			return cb_setShowSavedSignatures_Z;
		}

		/// <summary>
		/// Java calls this for a managed override of setShowSavedSignatures.
		/// </summary>
		private static void n_SetShowSavedSignatures_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetShowSavedSignatures (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One boolean parameter, void return.
		/// </summary>
		[Register ("setShowSavedSignatures", "(Z)V", "GetSetShowSavedSignatures_ZHandler")]
		public virtual unsafe void SetShowSavedSignatures (bool p0)
		{
			const string __id = "setShowSavedSignatures.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the flag by value, so there is nothing to release afterward.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for setSpecialAnnotationListener, following the same per-method
		/// pattern as the other listener setters.
		/// </summary>
		static Delegate? cb_setSpecialAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_SpecialAnnotationListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector that builds the special annotation listener callback delegate on first
		/// request.
		/// </summary>
		static Delegate GetSetSpecialAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_SpecialAnnotationListener_Handler ()
		{
			// The null check means the delegate is wrapped once and then reused.
			if (cb_setSpecialAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_SpecialAnnotationListener_ == null)
				cb_setSpecialAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_SpecialAnnotationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSpecialAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_SpecialAnnotationListener_);
			// Returns the cached delegate to the runtime that requested it.
			return cb_setSpecialAnnotationListener_Lcom_pdftron_pdf_tools_ToolManager_SpecialAnnotationListener_;
		}
#pragma warning restore 0169
	}
}
