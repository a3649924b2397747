/*
 * Bridges one group of ToolManager operations between managed code and the Java ToolManager
 * through JNI. These operations cover tool modes, annotation editing, the annotation manager,
 * annotation-change events, the page number, TTS and key generation. Each Java method mostly has
 * three pieces. A static Get…Handler lazily builds and caches a delegate in a static cb_ field. A
 * static n_ callback turns JNI handles back into managed values and calls the virtual method,
 * which lets managed overrides answer calls that start in Java. The public virtual method goes the
 * other way: it converts managed arguments to JNI values and invokes the Java method by its
 * "name.signature" key through _members.
 */
using System;
using System.Text;

using Android.Runtime;
using Android.OS;
using Java.Interop;
using Java.Lang;
using Org.Json;
using Java.IO;
using Android.Graphics;
using Android.Webkit;
using Android.Views.InputMethods;
using pdftron.PDF;
using Android.Content;

namespace pdftron.PDF.Tools
{
	public partial class ToolManager : Java.Lang.Object, ixratra.PDF.PDFViewCtrl.IActionCompletedListener, ixratra.PDF.PDFViewCtrl.IToolManager
	{
		/// <summary>
		/// Entry point for calls that start in Java. The managed peer is looked up with
		/// DoNotTransfer because the Java caller still owns the local references it passed in, so
		/// this callback must not release them.
		/// </summary>
		private static void n_DisableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetArray builds a managed array from the Java ToolMode array. The call below
			// receives that managed array, not the Java one.
			global::pdftron.PDF.Tools.ToolManager.ToolMode[] p0 = (global::pdftron.PDF.Tools.ToolManager.ToolMode[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::pdftron.PDF.Tools.ToolManager.ToolMode));
			__this.DisableToolMode (p0);
			// An override may change entries of the managed array. Copying them back into the Java
			// array lets the Java caller see those changes. A null array has nothing to copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		/// <summary>
		/// The Register attribute names the Java method, its JNI signature and the handler getter.
		/// The signature "([L…ToolMode;)V" reads as: takes a ToolMode array, returns void. The
		/// handler name is how the runtime reaches GetDisableToolMode_…Handler and then
		/// n_DisableToolMode_… when Java calls this method.
		/// </summary>
		[Register ("disableToolMode", "([Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", "GetDisableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler")]
		public virtual unsafe void DisableToolMode (global::pdftron.PDF.Tools.ToolManager.ToolMode[] p0)
		{
			// The managed array is copied into a new Java array, which the finally block must
			// release.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// The argument buffer lives on the stack and has one slot per Java parameter, so
				// it needs no freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java looks up and calls the method virtually by the "name.signature" key, so a
				// Java subclass override also runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("disableToolMode.([Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", this, __args);
			} finally {
				// After the call, any changes Java made to the array are copied back into the
				// caller's managed array. The local reference is then deleted. Both steps run only
				// for a non-null array.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps the managed array reachable until the Java call has fully returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The delegate is created on first request and kept in cb_editInkAnnots. Later
		/// registrations reuse it, and the static field keeps it from being collected while Java
		/// can still call it.
		/// </summary>
		private static Delegate GetEditInkAnnotsHandler ()
		{
			if (cb_editInkAnnots == null)
				cb_editInkAnnots = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_EditInkAnnots);
			return cb_editInkAnnots;
		}

		/// <summary>
		/// The boolean result of the managed method goes straight back to Java as the "Z" return of
		/// "()Z".
		/// </summary>
		private static bool n_EditInkAnnots (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EditInkAnnots ();
		}

		[Register ("editInkAnnots", "()Z", "GetEditInkAnnotsHandler")]
		public virtual unsafe bool EditInkAnnots ()
		{
			// Passes null as the argument pointer because "()Z" takes no parameters.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("editInkAnnots.()Z", this, null);
		}

		/// <summary>
		/// Same caching pattern as the other handlers, for the Integer-array overload.
		/// </summary>
		private static Delegate GetEnableAnnotEditing_arrayLjava_lang_Integer_Handler ()
		{
			if (cb_enableAnnotEditing_arrayLjava_lang_Integer_ == null)
				cb_enableAnnotEditing_arrayLjava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EnableAnnotEditing_arrayLjava_lang_Integer_);
			return cb_enableAnnotEditing_arrayLjava_lang_Integer_;
		}

		private static void n_EnableAnnotEditing_arrayLjava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The elements are Java.Lang.Integer wrappers, not int values, because the Java
			// signature is "[Ljava/lang/Integer;".
			global::Java.Lang.Integer[] p0 = (global::Java.Lang.Integer[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Integer));
			__this.EnableAnnotEditing (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[Register ("enableAnnotEditing", "([Ljava/lang/Integer;)V", "GetEnableAnnotEditing_arrayLjava_lang_Integer_Handler")]
		public virtual unsafe void EnableAnnotEditing (global::Java.Lang.Integer[] p0)
		{
			// Same array round trip as DisableToolMode: create the Java array, call, copy back,
			// release.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("enableAnnotEditing.([Ljava/lang/Integer;)V", this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Handler for the one-string overload of enableAnnotManager. The three overloads share one
		/// Java name, so each has its own callback field, keyed by its full signature.
		/// </summary>
		private static Delegate GetEnableAnnotManager_Ljava_lang_String_Handler ()
		{
			if (cb_enableAnnotManager_Ljava_lang_String_ == null)
				cb_enableAnnotManager_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EnableAnnotManager_Ljava_lang_String_);
			return cb_enableAnnotManager_Ljava_lang_String_;
		}

		private static void n_EnableAnnotManager_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is converted to a managed string. The JNI reference itself stays
			// with the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EnableAnnotManager (p0);
		}

		[Register ("enableAnnotManager", "(Ljava/lang/String;)V", "GetEnableAnnotManager_Ljava_lang_String_Handler")]
		public virtual unsafe void EnableAnnotManager (string p0)
		{
			// Creates a new local Java string from the managed one. Strings are only passed in, so
			// nothing is copied back.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("enableAnnotManager.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases the temporary Java string even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Handler for the three-argument overload (String, Bundle, AnnotationSyncingListener). Its
		/// delegate type carries five IntPtr values: the JNI environment, the instance and the
		/// three arguments.
		/// </summary>
		private static Delegate GetEnableAnnotManager_Ljava_lang_String_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_Handler ()
		{
			if (cb_enableAnnotManager_Ljava_lang_String_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_ == null)
				cb_enableAnnotManager_Ljava_lang_String_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_EnableAnnotManager_Ljava_lang_String_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_);
			return cb_enableAnnotManager_Ljava_lang_String_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_;
		}

		private static void n_EnableAnnotManager_Ljava_lang_String_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Bundle and the listener come through as existing Java objects, wrapped by
			// GetObject rather than copied.
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.AnnotManager.IAnnotationSyncingListener p2 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotManager.IAnnotationSyncingListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.EnableAnnotManager (p0, p1, p2);
		}

		[Register ("enableAnnotManager", "(Ljava/lang/String;Landroid/os/Bundle;Lcom/pdftron/pdf/tools/AnnotManager$AnnotationSyncingListener;)V", "GetEnableAnnotManager_Ljava_lang_String_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_Handler")]
		public virtual unsafe void EnableAnnotManager (string p0, global::Android.OS.Bundle p1, global::pdftron.PDF.Tools.AnnotManager.IAnnotationSyncingListener p2)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				// A null Bundle or listener is passed to Java as a null reference (IntPtr.Zero).
				// Otherwise the existing Java handle of the object is passed, so no new local
				// reference is created for them.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("enableAnnotManager.(Ljava/lang/String;Landroid/os/Bundle;Lcom/pdftron/pdf/tools/AnnotManager$AnnotationSyncingListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Only the string needed a local reference to delete. The object arguments only
				// need to stay alive until the call has returned.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Handler for the two-argument overload (String, AnnotationSyncingListener).
		/// </summary>
		private static Delegate GetEnableAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_Handler ()
		{
			if (cb_enableAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_ == null)
				cb_enableAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_EnableAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_);
			return cb_enableAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_;
		}

		private static void n_EnableAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.AnnotManager.IAnnotationSyncingListener p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotManager.IAnnotationSyncingListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.EnableAnnotManager (p0, p1);
		}

		/// <summary>
		/// This overload leaves out the Bundle; otherwise it marshals exactly as the three-argument
		/// form.
		/// </summary>
		[Register ("enableAnnotManager", "(Ljava/lang/String;Lcom/pdftron/pdf/tools/AnnotManager$AnnotationSyncingListener;)V", "GetEnableAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_tools_AnnotManager_AnnotationSyncingListener_Handler")]
		public virtual unsafe void EnableAnnotManager (string p0, global::pdftron.PDF.Tools.AnnotManager.IAnnotationSyncingListener p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("enableAnnotManager.(Ljava/lang/String;Lcom/pdftron/pdf/tools/AnnotManager$AnnotationSyncingListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Handler for enableToolMode, which mirrors disableToolMode with the same array type and
		/// the same copy-back rules.
		/// </summary>
		private static Delegate GetEnableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
		{
			if (cb_enableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
				cb_enableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EnableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_);
			return cb_enableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		}

		private static void n_EnableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.ToolManager.ToolMode[] p0 = (global::pdftron.PDF.Tools.ToolManager.ToolMode[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::pdftron.PDF.Tools.ToolManager.ToolMode));
			__this.EnableToolMode (p0);
			// Changes an override makes to the managed array are written back into the Java array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[Register ("enableToolMode", "([Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", "GetEnableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler")]
		public virtual unsafe void EnableToolMode (global::pdftron.PDF.Tools.ToolManager.ToolMode[] p0)
		{
			// Same array round trip as DisableToolMode, sent to enableToolMode instead.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("enableToolMode.([Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Handler for generateKey, whose Java return type is String.
		/// </summary>
		private static Delegate GetGenerateKeyHandler ()
		{
			if (cb_generateKey == null)
				cb_generateKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GenerateKey);
			return cb_generateKey;
		}

		private static IntPtr n_GenerateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a string reference back, so the managed result is turned into a new
			// Java string that is returned to the JNI caller.
			return JNIEnv.NewString (__this.GenerateKey ());
		}

		[Register ("generateKey", "()Ljava/lang/String;", "GetGenerateKeyHandler")]
		public virtual unsafe string GenerateKey ()
		{
			// TransferLocalRef hands the local reference that Java returned over to GetString,
			// which takes care of it after reading the text.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("generateKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static Java method, so it has no handler name or callback pair and is invoked through
		/// StaticMethods rather than InstanceMethods. It maps a ToolModeBase to a ToolMode.
		/// </summary>
		[Register ("getDefaultToolMode", "(Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;)Lcom/pdftron/pdf/tools/ToolManager$ToolMode;", "")]
		public static unsafe global::pdftron.PDF.Tools.ToolManager.ToolMode GetDefaultToolMode (global::pdftron.PDF.Tools.ToolManager.IToolModeBase p0)
		{
			const string __id = "getDefaultToolMode.(Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;)Lcom/pdftron/pdf/tools/ToolManager$ToolMode;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The returned ToolMode reference is taken over with TransferLocalRef when it is
			// wrapped as a managed ToolMode.
			global::pdftron.PDF.Tools.ToolManager.ToolMode __ret = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Handler for handleAnnotationChanged. Its delegate carries a plain bool for the "Z"
		/// parameter, which JNI passes by value.
		/// </summary>
		private static Delegate GetHandleAnnotationChanged_Ljava_lang_String_ZLorg_json_JSONArray_Handler ()
		{
			if (cb_handleAnnotationChanged_Ljava_lang_String_ZLorg_json_JSONArray_ == null)
				cb_handleAnnotationChanged_Ljava_lang_String_ZLorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_HandleAnnotationChanged_Ljava_lang_String_ZLorg_json_JSONArray_);
			return cb_handleAnnotationChanged_Ljava_lang_String_ZLorg_json_JSONArray_;
		}

		private static void n_HandleAnnotationChanged_Ljava_lang_String_ZLorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2)
		{
			ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONArray p2 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.HandleAnnotationChanged (p0, p1, p2);
		}

		[Register ("handleAnnotationChanged", "(Ljava/lang/String;ZLorg/json/JSONArray;)V", "GetHandleAnnotationChanged_Ljava_lang_String_ZLorg_json_JSONArray_Handler")]
		public virtual unsafe void HandleAnnotationChanged (string p0, bool p1, global::Org.Json.JSONArray p2)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				// The boolean is placed straight into the argument slot without conversion, unlike
				// the string and the JSONArray.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("handleAnnotationChanged.(Ljava/lang/String;ZLorg/json/JSONArray;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Handler for handleGotNewAnnotationData, which takes five String parameters. Its delegate
		/// has seven IntPtr slots: the environment, the instance and the five strings.
		/// </summary>
		private static Delegate GetHandleGotNewAnnotationData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_handleGotNewAnnotationData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_handleGotNewAnnotationData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_HandleGotNewAnnotationData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_handleGotNewAnnotationData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		private static void n_HandleGotNewAnnotationData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.HandleGotNewAnnotationData (p0, p1, p2, p3, p4);
		}

		[Register ("handleGotNewAnnotationData", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetHandleGotNewAnnotationData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void HandleGotNewAnnotationData (string p0, string p1, string p2, string p3, string p4)
		{
			// All five managed strings become local Java strings before the call. Each one is
			// deleted in the finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("handleGotNewAnnotationData.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the five temporary strings in the order they were created, whether or
				// not the call succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// Handler for handleUnreadMessageCountChanged, whose only parameter is a JSONArray.
		/// </summary>
		private static Delegate GetHandleUnreadMessageCountChanged_Lorg_json_JSONArray_Handler ()
		{
			if (cb_handleUnreadMessageCountChanged_Lorg_json_JSONArray_ == null)
				cb_handleUnreadMessageCountChanged_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleUnreadMessageCountChanged_Lorg_json_JSONArray_);
			return cb_handleUnreadMessageCountChanged_Lorg_json_JSONArray_;
		}

		private static void n_HandleUnreadMessageCountChanged_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONArray p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HandleUnreadMessageCountChanged (p0);
		}

		[Register ("handleUnreadMessageCountChanged", "(Lorg/json/JSONArray;)V", "GetHandleUnreadMessageCountChanged_Lorg_json_JSONArray_Handler")]
		public virtual unsafe void HandleUnreadMessageCountChanged (global::Org.Json.JSONArray p0)
		{
			// No local reference is created here because the JSONArray's existing handle is
			// passed, so this method needs no try/finally.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("handleUnreadMessageCountChanged.(Lorg/json/JSONArray;)V", this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Handler for the parameterless void method hideBuiltInPageNumber.
		/// </summary>
		private static Delegate GetHideBuiltInPageNumberHandler ()
		{
			if (cb_hideBuiltInPageNumber == null)
				cb_hideBuiltInPageNumber = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideBuiltInPageNumber);
			return cb_hideBuiltInPageNumber;
		}

		private static void n_HideBuiltInPageNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideBuiltInPageNumber ();
		}

		[Register ("hideBuiltInPageNumber", "()V", "GetHideBuiltInPageNumberHandler")]
		public virtual unsafe void HideBuiltInPageNumber ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("hideBuiltInPageNumber.()V", this, null);
		}

		/// <summary>
		/// Handler for initTTS, another parameterless void method that runs the same way as
		/// hideBuiltInPageNumber.
		/// </summary>
		private static Delegate GetInitTTSHandler ()
		{
			if (cb_initTTS == null)
				cb_initTTS = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitTTS);
			return cb_initTTS;
		}

		private static void n_InitTTS (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitTTS ();
		}

		[Register ("initTTS", "()V", "GetInitTTSHandler")]
		public virtual unsafe void InitTTS ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("initTTS.()V", this, null);
		}

		/// <summary>
		/// Handler for isAnnotEditingDisabled. Its delegate takes an int and returns a bool,
		/// matching the "(I)Z" signature.
		/// </summary>
		private static Delegate GetIsAnnotEditingDisabled_IHandler ()
		{
			if (cb_isAnnotEditingDisabled_I == null)
				cb_isAnnotEditingDisabled_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsAnnotEditingDisabled_I);
			return cb_isAnnotEditingDisabled_I;
		}

		private static bool n_IsAnnotEditingDisabled_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAnnotEditingDisabled (p0);
		}

		[Register ("isAnnotEditingDisabled", "(I)Z", "GetIsAnnotEditingDisabled_IHandler")]
		public virtual unsafe bool IsAnnotEditingDisabled (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int goes into the argument slot directly. Primitive values need no JNI
			// references.
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAnnotEditingDisabled.(I)Z", this, __args);
		}

		/// <summary>
		/// Handler for isToolModeDisabled, which takes a single ToolMode object.
		/// </summary>
		private static Delegate GetIsToolModeDisabled_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
		{
			if (cb_isToolModeDisabled_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
				cb_isToolModeDisabled_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsToolModeDisabled_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_);
			return cb_isToolModeDisabled_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		}

		private static bool n_IsToolModeDisabled_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ToolManager __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ToolMode handle is wrapped as a managed ToolMode, with no array conversion or
			// copy-back, because it is a single object.
			global::pdftron.PDF.Tools.ToolManager.ToolMode p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsToolModeDisabled (p0);
		}

		[Register ("isToolModeDisabled", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)Z", "GetIsToolModeDisabled_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler")]
		public virtual unsafe bool IsToolModeDisabled (global::pdftron.PDF.Tools.ToolManager.ToolMode p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The result is stored first so that the ToolMode argument can be kept alive until the
			// Java call has returned.
			bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isToolModeDisabled.(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)Z", this, __args);
			GC.KeepAlive (p0);
			return __ret;
		}
	}
}
