/*
 * Exposes a group of Java ToolManager methods to managed code and lets managed subclasses override
 * them. Each public virtual method packs its arguments into a stack array of JNI values and calls
 * the Java method through _members, using an id made of the Java name and its JNI signature. For
 * each method, a static Get...Handler is named in the Register attribute; it builds a delegate to
 * a static n_ method and caches it in a cb_ field. When Java calls one of these methods, the n_
 * method turns the raw JNI handles back into managed objects and calls the virtual managed method,
 * so an override runs. Local references made for strings, arrays and maps are deleted in finally
 * blocks, and GC.KeepAlive keeps passed wrappers reachable until the Java call returns.
 */
using System;


using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Java.Interop;
using Java.Lang;
using Java.Util;
using Java.IO;
using pdftron.PDF.Controls;
using pdftron.PDF.Model;
using ixratra.PDF;
using Object = Java.Lang.Object;

namespace pdftron.PDF.Tools
{
	public partial class ToolManager : global::Java.Lang.Object, global::ixratra.PDF.PDFViewCtrl.IActionCompletedListener, global::ixratra.PDF.PDFViewCtrl.IToolManager {

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='canResumePdfDocWithoutReloading' and count(parameter)=0]"
		[Register ("canResumePdfDocWithoutReloading", "()Z", "GetCanResumePdfDocWithoutReloadingHandler")]
		public virtual unsafe bool CanResumePdfDocWithoutReloading ()
		{
			// There are no parameters, so the argument pointer is null. In the id
			// "canResumePdfDocWithoutReloading.()Z", "()" means no parameters and "Z" means a JNI
			// boolean result, which comes back as a C# bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canResumePdfDocWithoutReloading.()Z", this, null);
		}

		#pragma warning disable 0169
		/// <summary>
		/// The runtime asks for this delegate by the name in the Register attribute when it needs
		/// Java to call back into managed code. It is created on first use and then reused from the
		/// static cb_ field.
		/// </summary>
		static Delegate GetCanResumePdfDocWithoutReloadingHandler ()
		{
			// The delegate is created once per process. Every later call returns the same cached
			// instance, which also keeps it from being collected while Java may still call it.
			if (cb_canResumePdfDocWithoutReloading == null)
				cb_canResumePdfDocWithoutReloading = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanResumePdfDocWithoutReloading);
			return cb_canResumePdfDocWithoutReloading;
		}

		/// <summary>
		/// Java reaches this entry point with raw JNI pointers: the environment and the Java object
		/// the call was made on. It returns a JNI boolean.
		/// </summary>
		static bool n_CanResumePdfDocWithoutReloading (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject finds or creates the managed peer for the Java object. DoNotTransfer
			// leaves ownership of native__this with the JNI caller, so this code must not release
			// it.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Going through the virtual method means a managed override runs. Without an override,
			// the call goes on to the Java method.
			return __this.CanResumePdfDocWithoutReloading ();
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='createDefaultTool' and count(parameter)=0]"
		[Register ("createDefaultTool", "()Lcom/pdftron/pdf/tools/Pan;", "GetCreateDefaultToolHandler")]
		public virtual unsafe global::pdftron.PDF.Tools.Pan CreateDefaultTool ()
		{
			// TransferLocalRef gives the local reference that Java returned to the Pan wrapper,
			// which then owns and releases it. That is why no DeleteLocalRef appears here.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Pan> (_members.InstanceMethods.InvokeVirtualObjectMethod ("createDefaultTool.()Lcom/pdftron/pdf/tools/Pan;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		#pragma warning disable 0169
		static Delegate GetCreateDefaultToolHandler ()
		{
			if (cb_createDefaultTool == null)
				cb_createDefaultTool = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateDefaultTool);
			return cb_createDefaultTool;
		}

		/// <summary>
		/// Returns an IntPtr because the Java caller expects a JNI reference for the Pan result,
		/// not a managed object.
		/// </summary>
		static IntPtr n_CreateDefaultTool (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java caller a new local reference to the managed result
			// instead of the object's own reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateDefaultTool ());
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='createTool' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.tools.ToolManager.ToolModeBase'] and parameter[2][@type='com.pdftron.pdf.tools.ToolManager.Tool']]"
		[Register ("createTool", "(Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;Lcom/pdftron/pdf/tools/ToolManager$Tool;)Lcom/pdftron/pdf/tools/ToolManager$Tool;", "GetCreateTool_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Lcom_pdftron_pdf_tools_ToolManager_Tool_Handler")]
		public virtual unsafe global::pdftron.PDF.Tools.ToolManager.ITool CreateTool (global::pdftron.PDF.Tools.ToolManager.IToolModeBase p0, global::pdftron.PDF.Tools.ToolManager.ITool p1)
		{
			// The signature has two parameters, ToolManager$ToolModeBase and ToolManager$Tool, and
			// returns ToolManager$Tool. The "$" marks a Java nested type and each "L...;" names a
			// class.
			const string __id = "createTool.(Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;Lcom/pdftron/pdf/tools/ToolManager$Tool;)Lcom/pdftron/pdf/tools/ToolManager$Tool;";
			try {
				// stackalloc puts the two-slot argument array on the stack, which is why the
				// method is unsafe. It is freed when the method returns, so the finally block does
				// not need to release it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Interface arguments are cast to Java.Lang.Object to reach their JNI handle, so
				// they must be Java.Lang.Object subclasses or the cast throws. A null argument
				// becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// __rm holds the local reference that Java returns. It is handed straight to
				// GetObject with TransferLocalRef, so ownership moves to the returned wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps p0 and p1 reachable until the Java call has finished, so their
				// handles cannot be released by collection while Java is still using them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		#pragma warning disable 0169
		static Delegate GetCreateTool_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Lcom_pdftron_pdf_tools_ToolManager_Tool_Handler ()
		{
			// The Func shape matches the n_ method: environment, this, two argument handles, and a
			// returned handle.
			if (cb_createTool_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Lcom_pdftron_pdf_tools_ToolManager_Tool_ == null)
				cb_createTool_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Lcom_pdftron_pdf_tools_ToolManager_Tool_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateTool_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Lcom_pdftron_pdf_tools_ToolManager_Tool_);
			return cb_createTool_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Lcom_pdftron_pdf_tools_ToolManager_Tool_;
		}

		static IntPtr n_CreateTool_Lcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Lcom_pdftron_pdf_tools_ToolManager_Tool_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// The receiver and both argument handles are wrapped with DoNotTransfer because these
			// local references belong to the Java caller's JNI frame.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.ToolManager.IToolModeBase p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.ToolManager.ITool p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ITool> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The ITool returned by the managed CreateTool, possibly an override, is turned back
			// into a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.CreateTool (p0, p1));
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='deselectAll' and count(parameter)=0]"
		[Register ("deselectAll", "()V", "GetDeselectAllHandler")]
		public virtual unsafe void DeselectAll ()
		{
			// This is a void call with no arguments, so there is nothing to marshal in either
			// direction.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("deselectAll.()V", this, null);
		}

		#pragma warning disable 0169
		static Delegate GetDeselectAllHandler ()
		{
			// The Action shape has no return value because deselectAll returns void ("()V").
			if (cb_deselectAll == null)
				cb_deselectAll = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DeselectAll);
			return cb_deselectAll;
		}

		static void n_DeselectAll (IntPtr jnienv, IntPtr native__this)
		{
			// The managed peer is found from the Java object; no arguments need converting.
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeselectAll ();
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			// The managed side only forwards the call. Whatever is released is decided by the Java
			// implementation or by a managed override.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
		}

		#pragma warning disable 0169
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Java reaches this callback when destroy runs on a managed subclass instance. It forwards
		/// to the virtual Destroy.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='annotationCouldNotBeAdded' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("annotationCouldNotBeAdded", "(Ljava/lang/String;)V", "GetAnnotationCouldNotBeAdded_Ljava_lang_String_Handler")]
		public virtual unsafe void AnnotationCouldNotBeAdded (string p0)
		{
			// NewString creates a Java string local reference from p0. It has to be deleted after
			// the call, which the finally block does even if the Java method throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("annotationCouldNotBeAdded.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting the string's local reference right away stops the thread's JNI
				// local-reference table from growing when this is called many times before control
				// returns to Java.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		#pragma warning disable 0169
		static Delegate GetAnnotationCouldNotBeAdded_Ljava_lang_String_Handler ()
		{
			if (cb_annotationCouldNotBeAdded_Ljava_lang_String_ == null)
				cb_annotationCouldNotBeAdded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AnnotationCouldNotBeAdded_Ljava_lang_String_);
			return cb_annotationCouldNotBeAdded_Ljava_lang_String_;
		}

		static void n_AnnotationCouldNotBeAdded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string. DoNotTransfer leaves the
			// local reference with the JNI caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AnnotationCouldNotBeAdded (p0);
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='addToolChangedListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.ToolManager.ToolChangedListener']]"
		[Register ("addToolChangedListener", "(Lcom/pdftron/pdf/tools/ToolManager$ToolChangedListener;)V", "GetAddToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_Handler")]
		public virtual unsafe void AddToolChangedListener (global::pdftron.PDF.Tools.ToolManager.IToolChangedListener p0)
		{
			const string __id = "addToolChangedListener.(Lcom/pdftron/pdf/tools/ToolManager$ToolChangedListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener is passed by its existing handle, so no new reference is created or
				// deleted. A null listener reaches Java as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only KeepAlive is needed in the finally block, because the listener wrapper
				// already owns its handle.
				GC.KeepAlive (p0);
			}
		}

		#pragma warning disable 0169
		static Delegate GetAddToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_Handler ()
		{
			if (cb_addToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_ == null)
				cb_addToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_);
			return cb_addToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_;
		}

		static void n_AddToolChangedListener_Lcom_pdftron_pdf_tools_ToolManager_ToolChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java listener object is wrapped as the managed listener interface. A managed
			// implementation gets its existing peer back.
			global::pdftron.PDF.Tools.ToolManager.IToolChangedListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddToolChangedListener (p0);
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='addPdfDocModificationListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.ToolManager.PdfDocModificationListener']]"
		[Register ("addPdfDocModificationListener", "(Lcom/pdftron/pdf/tools/ToolManager$PdfDocModificationListener;)V", "GetAddPdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_Handler")]
		public virtual unsafe void AddPdfDocModificationListener (global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener p0)
		{
			const string __id = "addPdfDocModificationListener.(Lcom/pdftron/pdf/tools/ToolManager$PdfDocModificationListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same pattern as AddToolChangedListener: the handle is passed directly, and a
				// null listener becomes IntPtr.Zero.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		#pragma warning disable 0169
		static Delegate GetAddPdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_Handler ()
		{
			if (cb_addPdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_ == null)
				cb_addPdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddPdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_);
			return cb_addPdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_;
		}

		static void n_AddPdfDocModificationListener_Lcom_pdftron_pdf_tools_ToolManager_PdfDocModificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java listener is turned back into the managed interface before the virtual
			// AddPdfDocModificationListener runs.
			global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddPdfDocModificationListener (p0);
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='addPendingFreeText' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.model.FreeTextInfo'] and parameter[2][@type='boolean']]"
		[Register ("addPendingFreeText", "(Lcom/pdftron/pdf/model/FreeTextInfo;Z)V", "GetAddPendingFreeText_Lcom_pdftron_pdf_model_FreeTextInfo_ZHandler")]
		public virtual unsafe void AddPendingFreeText (global::pdftron.PDF.Model.FreeTextInfo p0, bool p1)
		{
			// In "(Lcom/pdftron/pdf/model/FreeTextInfo;Z)V", the FreeTextInfo class is followed by
			// "Z" for a primitive boolean, and "V" means void.
			const string __id = "addPendingFreeText.(Lcom/pdftron/pdf/model/FreeTextInfo;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The bool goes straight into its argument slot as a JNI boolean value. Only the
				// FreeTextInfo object needs a handle and KeepAlive.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		#pragma warning disable 0169
		static Delegate GetAddPendingFreeText_Lcom_pdftron_pdf_model_FreeTextInfo_ZHandler ()
		{
			if (cb_addPendingFreeText_Lcom_pdftron_pdf_model_FreeTextInfo_Z == null)
				cb_addPendingFreeText_Lcom_pdftron_pdf_model_FreeTextInfo_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_AddPendingFreeText_Lcom_pdftron_pdf_model_FreeTextInfo_Z);
			return cb_addPendingFreeText_Lcom_pdftron_pdf_model_FreeTextInfo_Z;
		}

		/// <summary>
		/// p1 arrives as a plain bool because JNI passes primitives by value rather than as
		/// references.
		/// </summary>
		static void n_AddPendingFreeText_Lcom_pdftron_pdf_model_FreeTextInfo_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The FreeTextInfo handle is wrapped without taking ownership and passed on with the
			// unchanged bool.
			global::pdftron.PDF.Model.FreeTextInfo p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FreeTextInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddPendingFreeText (p0, p1);
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='addOnLayoutListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.ToolManager.OnLayoutListener']]"
		[Register ("addOnLayoutListener", "(Lcom/pdftron/pdf/tools/ToolManager$OnLayoutListener;)V", "GetAddOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_Handler")]
		public virtual unsafe void AddOnLayoutListener (global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener p0)
		{
			const string __id = "addOnLayoutListener.(Lcom/pdftron/pdf/tools/ToolManager$OnLayoutListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The layout listener is passed by handle like the other listeners, and the
				// wrapper is kept alive in finally.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		#pragma warning disable 0169
		static Delegate GetAddOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_Handler ()
		{
			if (cb_addOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_ == null)
				cb_addOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_);
			return cb_addOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_;
		}

		static void n_AddOnLayoutListener_Lcom_pdftron_pdf_tools_ToolManager_OnLayoutListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The OnLayoutListener handle becomes the managed interface before the virtual method
			// runs.
			global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IOnLayoutListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddOnLayoutListener (p0);
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='addCustomizedTool' and count(parameter)=1 and parameter[1][@type='java.util.HashMap']]"
		[Register ("addCustomizedTool", "(Ljava/util/HashMap;)V", "GetAddCustomizedTool_Ljava_util_HashMap_Handler")]
		public virtual unsafe void AddCustomizedTool (global::System.Collections.Generic.IDictionary<global::pdftron.PDF.Tools.ToolManager.IToolModeBase, global::Java.Lang.Class> p0)
		{
			// JavaDictionary.ToLocalJniHandle turns the managed dictionary into a Java map
			// reference to match the java.util.HashMap parameter. Each key is a tool mode and each
			// value a Java Class.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::pdftron.PDF.Tools.ToolManager.IToolModeBase, global::Java.Lang.Class>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addCustomizedTool.(Ljava/util/HashMap;)V", this, __args);
			} finally {
				// The map reference was created for this call, so it is deleted here. KeepAlive
				// then keeps the managed dictionary reachable until after the call.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		#pragma warning disable 0169
		static Delegate GetAddCustomizedTool_Ljava_util_HashMap_Handler ()
		{
			if (cb_addCustomizedTool_Ljava_util_HashMap_ == null)
				cb_addCustomizedTool_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddCustomizedTool_Ljava_util_HashMap_);
			return cb_addCustomizedTool_Ljava_util_HashMap_;
		}

		static void n_AddCustomizedTool_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle turns the Java HashMap into a managed IDictionary without taking
			// ownership of the caller's local reference.
			global::System.Collections.Generic.IDictionary<global::pdftron.PDF.Tools.ToolManager.IToolModeBase, global::Java.Lang.Class> p0 = global::Android.Runtime.JavaDictionary<global::pdftron.PDF.Tools.ToolManager.IToolModeBase, global::Java.Lang.Class>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddCustomizedTool (p0);
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='addCustomizedToolParams' and count(parameter)=1 and parameter[1][@type='java.util.HashMap']]"
		[Register ("addCustomizedToolParams", "(Ljava/util/HashMap;)V", "GetAddCustomizedToolParams_Ljava_util_HashMap_Handler")]
		public virtual unsafe void AddCustomizedToolParams (global::System.Collections.Generic.IDictionary<global::pdftron.PDF.Tools.ToolManager.IToolModeBase, global::Java.Lang.Object[]> p0)
		{
			// Same conversion as AddCustomizedTool, except each tool mode key maps to an array of
			// Java objects.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::pdftron.PDF.Tools.ToolManager.IToolModeBase, global::Java.Lang.Object[]>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addCustomizedToolParams.(Ljava/util/HashMap;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		#pragma warning disable 0169
		static Delegate GetAddCustomizedToolParams_Ljava_util_HashMap_Handler ()
		{
			if (cb_addCustomizedToolParams_Ljava_util_HashMap_ == null)
				cb_addCustomizedToolParams_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddCustomizedToolParams_Ljava_util_HashMap_);
			return cb_addCustomizedToolParams_Ljava_util_HashMap_;
		}

		static void n_AddCustomizedToolParams_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java map is turned into an IDictionary whose values are Java.Lang.Object arrays
			// before the override is called.
			global::System.Collections.Generic.IDictionary<global::pdftron.PDF.Tools.ToolManager.IToolModeBase, global::Java.Lang.Object[]> p0 = global::Android.Runtime.JavaDictionary<global::pdftron.PDF.Tools.ToolManager.IToolModeBase, global::Java.Lang.Object[]>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddCustomizedToolParams (p0);
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='addCustomizedTool' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.tools.Tool'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("addCustomizedTool", "(Lcom/pdftron/pdf/tools/Tool;[Ljava/lang/Object;)V", "GetAddCustomizedTool_Lcom_pdftron_pdf_tools_Tool_arrayLjava_lang_Object_Handler")]
		public virtual unsafe void AddCustomizedTool (global::pdftron.PDF.Tools.Tool p0, params global::Java.Lang.Object[] p1)
		{
			// The "[Ljava/lang/Object;" in the id is the Java varargs array. On the managed side
			// it appears as a params array, so callers can list objects directly.
			const string __id = "addCustomizedTool.(Lcom/pdftron/pdf/tools/Tool;[Ljava/lang/Object;)V";
			// NewArray copies the managed params array into a new Java Object[] local reference
			// before the call.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p1 != null) {
					// CopyArray writes the Java array's elements back into p1 after the call, so
					// any element the Java method replaced shows up in the caller's array. The
					// local reference is then deleted.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p0);
					GC.KeepAlive (p1);
				}
			}
		}

		#pragma warning disable 0169
		static Delegate GetAddCustomizedTool_Lcom_pdftron_pdf_tools_Tool_arrayLjava_lang_Object_Handler ()
		{
			if (cb_addCustomizedTool_Lcom_pdftron_pdf_tools_Tool_arrayLjava_lang_Object_ == null)
				cb_addCustomizedTool_Lcom_pdftron_pdf_tools_Tool_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddCustomizedTool_Lcom_pdftron_pdf_tools_Tool_arrayLjava_lang_Object_);
			return cb_addCustomizedTool_Lcom_pdftron_pdf_tools_Tool_arrayLjava_lang_Object_;
		}

		static void n_AddCustomizedTool_Lcom_pdftron_pdf_tools_Tool_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.Tool p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed array from the Java array's elements so the managed
			// override receives ordinary Java.Lang.Object values.
			global::Java.Lang.Object[] p1 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			__this.AddCustomizedTool (p0, p1);
			// After the override returns, any elements it changed are copied back into the Java
			// array, so the Java caller sees the same in-out behaviour as in the managed-to-Java
			// direction.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the callback delegate for disableToolMode. Going by the
		/// Register-style name and the Action&lt;IntPtr, IntPtr, IntPtr&gt; shape, it takes a
		/// single array handle of ToolManager$ToolMode values and returns nothing.
		/// </summary>
		static Delegate GetDisableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
		{
			if (cb_disableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
				cb_disableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DisableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_);
			return cb_disableToolMode_arrayLcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='disableAnnotEditing' and count(parameter)=1 and parameter[1][@type='java.lang.Integer...']]"
		[Register ("disableAnnotEditing", "([Ljava/lang/Integer;)V", "GetDisableAnnotEditing_arrayLjava_lang_Integer_Handler")]
		public virtual unsafe void DisableAnnotEditing (global::Java.Lang.Integer[] p0)
		{
			// NewArray builds a Java Integer[] from the boxed Integer wrappers, as the
			// "[Ljava/lang/Integer;" signature requires.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("disableAnnotEditing.([Ljava/lang/Integer;)V", this, __args);
			} finally {
				if (p0 != null) {
					// The Java array's contents are copied back into p0 before the local reference
					// is deleted, so changes made by the Java method are visible to the caller.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		#pragma warning disable 0169
		static Delegate GetDisableAnnotEditing_arrayLjava_lang_Integer_Handler ()
		{
			if (cb_disableAnnotEditing_arrayLjava_lang_Integer_ == null)
				cb_disableAnnotEditing_arrayLjava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DisableAnnotEditing_arrayLjava_lang_Integer_);
			return cb_disableAnnotEditing_arrayLjava_lang_Integer_;
		}

		static void n_DisableAnnotEditing_arrayLjava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Integer[] is copied into a managed Java.Lang.Integer array for the managed
			// override.
			global::Java.Lang.Integer[] p0 = (global::Java.Lang.Integer[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Integer));
			__this.DisableAnnotEditing (p0);
			// Elements the override changed are written back into the Java array the caller passed
			// in.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

//		Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']/method[@name='defineTranslateSelected' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.graphics.RectF'] and parameter[3][@type='java.lang.Boolean']]"
		[Register ("defineTranslateSelected", "(Ljava/lang/String;Landroid/graphics/RectF;Ljava/lang/Boolean;)V", "GetDefineTranslateSelected_Ljava_lang_String_Landroid_graphics_RectF_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void DefineTranslateSelected (string p0, global::Android.Graphics.RectF p1, global::Java.Lang.Boolean p2)
		{
			const string __id = "defineTranslateSelected.(Ljava/lang/String;Landroid/graphics/RectF;Ljava/lang/Boolean;)V";
			// Only the string needs a new local reference. RectF and Boolean are already Java
			// objects, so their handles are passed directly and kept alive but never deleted.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// p2 is a boxed java.lang.Boolean, not the primitive "Z" used in
				// addPendingFreeText, so it travels as an object handle and can be null.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The string reference made by NewString is deleted in finally. p1 and p2 only
				// need KeepAlive because their wrappers own their handles.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		#pragma warning disable 0169
		static Delegate GetDefineTranslateSelected_Ljava_lang_String_Landroid_graphics_RectF_Ljava_lang_Boolean_Handler ()
		{
			if (cb_defineTranslateSelected_Ljava_lang_String_Landroid_graphics_RectF_Ljava_lang_Boolean_ == null)
				cb_defineTranslateSelected_Ljava_lang_String_Landroid_graphics_RectF_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DefineTranslateSelected_Ljava_lang_String_Landroid_graphics_RectF_Ljava_lang_Boolean_);
			return cb_defineTranslateSelected_Ljava_lang_String_Landroid_graphics_RectF_Ljava_lang_Boolean_;
		}

		static void n_DefineTranslateSelected_Ljava_lang_String_Landroid_graphics_RectF_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::pdftron.PDF.Tools.ToolManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string without taking ownership of the
			// caller's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.RectF p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The boxed Boolean is wrapped as Java.Lang.Boolean, which keeps a Java null distinct
			// from true and false.
			global::Java.Lang.Boolean p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.DefineTranslateSelected (p0, p1, p2);
		}
#pragma warning restore 0169
		}
}
