/*
 * Lets C# code call a set of the tab fragment's Java methods, and lets Java call back into C#
 * overrides of them. Each Java method has three parts: a static getter that builds a delegate once
 * and caches it in a static field, a static marshal method that turns raw JNI handles into managed
 * wrappers and calls the virtual C# method, and the virtual C# method itself. That method packs
 * its arguments into a stack array and invokes the Java method through the shared _members table.
 * The Register attribute on each virtual method links the Java name and JNI signature to the
 * getter's name, and the runtime uses that name to get the delegate when a managed subclass
 * overrides the method. Object arguments are kept alive for the length of each call, and each
 * returned Java reference is handed to the managed wrapper that receives it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']"
	public partial class PdfViewCtrlTabFragment : global::AndroidX.Fragment.App.Fragment, global::ixratra.PDF.PDFViewCtrl.IDocumentDownloadListener, global::ixratra.PDF.PDFViewCtrl.IDocumentLoadListener, global::ixratra.PDF.PDFViewCtrl.IPageChangeListener, global::ixratra.PDF.PDFViewCtrl.IRenderingListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener, global::NativeReflowControl.IOnReflowTapListener, global::NativeThumbnailSlider.IOnThumbnailSliderTrackingListener, global::UndoRedoPopupWindow.IOnUndoRedoListener, global::pdftron.PDF.Tools.ToolManager.IAdvancedAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IToolChangedListener
	{
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this getter by the name given in the Register attribute of
		/// CreateTabInfoFromFileInfo. The delegate is built on the first call only and reused after
		/// that, because the field stays non-null once set. The check and the assignment take no
		/// lock, so two threads making the first call together may each build a delegate, and the
		/// last one written is kept.
		/// </summary>
		static Delegate GetCreateTabInfoFromFileInfo_Lcom_pdftron_pdf_model_FileInfo_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the marshal method, so an exception thrown in
			// managed code is handled by the runtime instead of unwinding through the Java frames
			// that called it. The cast fixes the delegate's shape: JNI environment, Java this, one
			// object argument, and an object handle as the result.
			if (cb_createTabInfoFromFileInfo_Lcom_pdftron_pdf_model_FileInfo_ == null)
				cb_createTabInfoFromFileInfo_Lcom_pdftron_pdf_model_FileInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateTabInfoFromFileInfo_Lcom_pdftron_pdf_model_FileInfo_);
			return cb_createTabInfoFromFileInfo_Lcom_pdftron_pdf_model_FileInfo_;
		}

		/// <summary>
		/// Java enters here when a managed subclass overrides createTabInfoFromFileInfo. Every
		/// argument arrives as a raw JNI handle and must be turned into a managed object before the
		/// C# override can run.
		/// </summary>
		static IntPtr n_CreateTabInfoFromFileInfo_Lcom_pdftron_pdf_model_FileInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Looks up or creates the managed peer for the Java this. DoNotTransfer leaves the
			// handle owned by the Java caller, so this method must not release it.
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java argument comes through as IntPtr.Zero and becomes a null FileInfo, so
			// the override must be ready for a null p0.
			global::pdftron.PDF.Model.FileInfo p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The call is virtual, so it reaches the most derived C# override and not the base
			// method below.
			global::pdftron.PDF.Model.PdfViewCtrlTabInfo __ret = __this.CreateTabInfoFromFileInfo (p0);
			// Java expects a local reference as the return value. ToLocalJniHandle makes a new one
			// for the returned wrapper, so the managed object keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='createTabInfoFromFileInfo' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.FileInfo']]"
		[Register ("createTabInfoFromFileInfo", "(Lcom/pdftron/pdf/model/FileInfo;)Lcom/pdftron/pdf/model/PdfViewCtrlTabInfo;", "GetCreateTabInfoFromFileInfo_Lcom_pdftron_pdf_model_FileInfo_Handler")]
		protected virtual unsafe global::pdftron.PDF.Model.PdfViewCtrlTabInfo CreateTabInfoFromFileInfo (global::pdftron.PDF.Model.FileInfo p0)
		{
			// stackalloc puts the argument array on the stack, so no heap memory is used. This is
			// why the method is marked unsafe. The length must match the parameter count in the
			// JNI signature, which here is one.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null p0 is passed to Java as a null reference (IntPtr.Zero). Any other value
			// passes the handle of its Java peer.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			// The call runs with virtual semantics, except when this object is a managed subclass:
			// then the call is non-virtual, so base.CreateTabInfoFromFileInfo reaches the Java
			// code and does not loop back into the override. TransferLocalRef lets the new wrapper
			// take over the returned local reference and release it.
			global::pdftron.PDF.Model.PdfViewCtrlTabInfo __ret = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.PdfViewCtrlTabInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("createTabInfoFromFileInfo.(Lcom/pdftron/pdf/model/FileInfo;)Lcom/pdftron/pdf/model/PdfViewCtrlTabInfo;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p0 reachable until the Java call has returned. Without it, the garbage
			// collector could finalize p0 and free its handle while Java is still using it.
			GC.KeepAlive (p0);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter works the same way as the one for CreateTabInfoFromFileInfo. Because the
		/// Java method takes no arguments and returns void, the delegate is just (env, this).
		/// </summary>
		static Delegate GetDoDocumentLoadedHandler ()
		{
			if (cb_doDocumentLoaded == null)
				cb_doDocumentLoaded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DoDocumentLoaded);
			return cb_doDocumentLoaded;
		}

		/// <summary>
		/// Java calls this marshal method for doDocumentLoaded. No arguments or result need
		/// converting; it only resolves the managed peer and dispatches to the override.
		/// </summary>
		static void n_DoDocumentLoaded (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DoDocumentLoaded ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='doDocumentLoaded' and count(parameter)=0]"
		[Register ("doDocumentLoaded", "()V", "GetDoDocumentLoadedHandler")]
		protected virtual unsafe void DoDocumentLoaded ()
		{
			// A null argument pointer is enough because the JNI signature ()V takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("doDocumentLoaded.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate's bool parameter and bool result follow the Z in the signature (Z)Z. JNI
		/// booleans are passed by value, so no handle conversion is needed.
		/// </summary>
		static Delegate GetDocLock_ZHandler ()
		{
			if (cb_docLock_Z == null)
				cb_docLock_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_DocLock_Z);
			return cb_docLock_Z;
		}

		/// <summary>
		/// p0 arrives as a plain bool and the result goes back as a plain bool, so no references
		/// are created or released on this path.
		/// </summary>
		static bool n_DocLock_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's result is returned to Java unchanged.
			bool __ret = __this.DocLock (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='docLock' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("docLock", "(Z)Z", "GetDocLock_ZHandler")]
		protected virtual unsafe bool DocLock (bool p0)
		{
			// One slot is reserved for the single boolean parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualBooleanMethod is used because the signature returns Z. Using a method
			// for another return type would not match the Java method.
			bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("docLock.(Z)Z", this, __args);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter follows the same lazy caching as the others. The delegate has no arguments
		/// beyond env and this.
		/// </summary>
		static Delegate GetDocUnlockHandler ()
		{
			if (cb_docUnlock == null)
				cb_docUnlock = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DocUnlock);
			return cb_docUnlock;
		}

		/// <summary>
		/// Marshal method for docUnlock. It only resolves the peer and calls the C# method.
		/// </summary>
		static void n_DocUnlock (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DocUnlock ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='docUnlock' and count(parameter)=0]"
		[Register ("docUnlock", "()V", "GetDocUnlockHandler")]
		protected virtual unsafe void DocUnlock ()
		{
			// Calls Java's docUnlock with no arguments. A subclass that overrides DocLock or
			// DocUnlock and calls base still reaches the Java code.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("docUnlock.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for exitSearchMode the first time the runtime asks for
		/// it.
		/// </summary>
		static Delegate GetExitSearchModeHandler ()
		{
			if (cb_exitSearchMode == null)
				cb_exitSearchMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ExitSearchMode);
			return cb_exitSearchMode;
		}

		/// <summary>
		/// Java enters here when a managed override of exitSearchMode exists.
		/// </summary>
		static void n_ExitSearchMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ExitSearchMode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='exitSearchMode' and count(parameter)=0]"
		[Register ("exitSearchMode", "()V", "GetExitSearchModeHandler")]
		public virtual unsafe void ExitSearchMode ()
		{
			// This method is public, so outside callers can trigger it directly. The call still
			// goes through _members, so it reaches the Java implementation or an override in the
			// same way as the protected methods.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("exitSearchMode.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter caches the delegate for the version of fileAttachmentSelected that takes one
		/// FileAttachment argument.
		/// </summary>
		static Delegate GetFileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_Handler ()
		{
			if (cb_fileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_ == null)
				cb_fileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_);
			return cb_fileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_;
		}

		/// <summary>
		/// Marshal method for fileAttachmentSelected. It turns the attachment handle into a managed
		/// wrapper before dispatching.
		/// </summary>
		static void n_FileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the attachment reference belongs to the Java caller. A
			// null handle gives a null p0.
			global::ixratra.PDF.Annots.FileAttachment p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.FileAttachment> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FileAttachmentSelected (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='fileAttachmentSelected' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.annots.FileAttachment']]"
		[Register ("fileAttachmentSelected", "(Lcom/pdftron/pdf/annots/FileAttachment;)V", "GetFileAttachmentSelected_Lcom_pdftron_pdf_annots_FileAttachment_Handler")]
		public virtual unsafe void FileAttachmentSelected (global::ixratra.PDF.Annots.FileAttachment p0)
		{
			// Java gets a null reference when p0 is null. Otherwise it gets the handle of the peer
			// behind p0.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The void variant is used because the method returns V. The stack array holds the one
			// object argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("fileAttachmentSelected.(Lcom/pdftron/pdf/annots/FileAttachment;)V", this, __args);
			// Keeps the attachment wrapper alive until the Java method returns, so its handle
			// stays valid during the call.
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter caches the delegate for forceSave the first time the runtime asks for it.
		/// </summary>
		static Delegate GetForceSaveHandler ()
		{
			if (cb_forceSave == null)
				cb_forceSave = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ForceSave);
			return cb_forceSave;
		}

		/// <summary>
		/// Dispatches a Java call of forceSave to the managed peer's ForceSave.
		/// </summary>
		static void n_ForceSave (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForceSave ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='forceSave' and count(parameter)=0]"
		[Register ("forceSave", "()V", "GetForceSaveHandler")]
		public virtual unsafe void ForceSave ()
		{
			// Takes no arguments and returns nothing, so any result of the save can only be seen
			// through the fragment's other methods and callbacks.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("forceSave.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter caches the delegate for freeTextInlineEditingStarted.
		/// </summary>
		static Delegate GetFreeTextInlineEditingStartedHandler ()
		{
			if (cb_freeTextInlineEditingStarted == null)
				cb_freeTextInlineEditingStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FreeTextInlineEditingStarted);
			return cb_freeTextInlineEditingStarted;
		}

		/// <summary>
		/// Marshal method for freeTextInlineEditingStarted. It needs no argument conversion.
		/// </summary>
		static void n_FreeTextInlineEditingStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FreeTextInlineEditingStarted ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='freeTextInlineEditingStarted' and count(parameter)=0]"
		[Register ("freeTextInlineEditingStarted", "()V", "GetFreeTextInlineEditingStartedHandler")]
		public virtual unsafe void FreeTextInlineEditingStarted ()
		{
			// Invokes the Java method. An override that calls base reaches Java and does not
			// recurse into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("freeTextInlineEditingStarted.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter caches the delegate for freehandStylusUsedFirstTime.
		/// </summary>
		static Delegate GetFreehandStylusUsedFirstTimeHandler ()
		{
			if (cb_freehandStylusUsedFirstTime == null)
				cb_freehandStylusUsedFirstTime = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FreehandStylusUsedFirstTime);
			return cb_freehandStylusUsedFirstTime;
		}

		/// <summary>
		/// Resolves the managed peer and calls FreehandStylusUsedFirstTime.
		/// </summary>
		static void n_FreehandStylusUsedFirstTime (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FreehandStylusUsedFirstTime ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='freehandStylusUsedFirstTime' and count(parameter)=0]"
		[Register ("freehandStylusUsedFirstTime", "()V", "GetFreehandStylusUsedFirstTimeHandler")]
		public virtual unsafe void FreehandStylusUsedFirstTime ()
		{
			// The call takes no arguments, so there are no objects to keep alive after it.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("freehandStylusUsedFirstTime.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter caches the delegate for getCurrentTabInfo. The delegate takes one object
		/// argument and returns an object handle.
		/// </summary>
		static Delegate GetGetCurrentTabInfo_Landroid_app_Activity_Handler ()
		{
			if (cb_getCurrentTabInfo_Landroid_app_Activity_ == null)
				cb_getCurrentTabInfo_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCurrentTabInfo_Landroid_app_Activity_);
			return cb_getCurrentTabInfo_Landroid_app_Activity_;
		}

		/// <summary>
		/// Marshal method for getCurrentTabInfo. It converts the Activity handle and turns the
		/// returned tab info back into a JNI handle.
		/// </summary>
		static IntPtr n_GetCurrentTabInfo_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Activity is wrapped without taking ownership. A null handle gives a null p0,
			// which the override must handle.
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.PdfViewCtrlTabInfo __ret = __this.GetCurrentTabInfo (p0);
			// If the override returns tab info, it is handed back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getCurrentTabInfo' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("getCurrentTabInfo", "(Landroid/app/Activity;)Lcom/pdftron/pdf/model/PdfViewCtrlTabInfo;", "GetGetCurrentTabInfo_Landroid_app_Activity_Handler")]
		protected virtual unsafe global::pdftron.PDF.Model.PdfViewCtrlTabInfo GetCurrentTabInfo (global::Android.App.Activity p0)
		{
			// One stack slot holds the Activity argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The returned reference is taken over by the PdfViewCtrlTabInfo wrapper through
			// TransferLocalRef, so this method does not release it.
			global::pdftron.PDF.Model.PdfViewCtrlTabInfo __ret = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.PdfViewCtrlTabInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCurrentTabInfo.(Landroid/app/Activity;)Lcom/pdftron/pdf/model/PdfViewCtrlTabInfo;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the Activity reachable until after the Java call and the wrapping of its
			// result.
			GC.KeepAlive (p0);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter caches the delegate for getInfoFromRecentList. The delegate has the same
		/// shape as the one for createTabInfoFromFileInfo.
		/// </summary>
		static Delegate GetGetInfoFromRecentList_Lcom_pdftron_pdf_model_FileInfo_Handler ()
		{
			if (cb_getInfoFromRecentList_Lcom_pdftron_pdf_model_FileInfo_ == null)
				cb_getInfoFromRecentList_Lcom_pdftron_pdf_model_FileInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetInfoFromRecentList_Lcom_pdftron_pdf_model_FileInfo_);
			return cb_getInfoFromRecentList_Lcom_pdftron_pdf_model_FileInfo_;
		}

		/// <summary>
		/// Marshal method for getInfoFromRecentList. It converts the FileInfo and returns the
		/// override's tab info to Java.
		/// </summary>
		static IntPtr n_GetInfoFromRecentList_Lcom_pdftron_pdf_model_FileInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.FileInfo p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.PdfViewCtrlTabInfo __ret = __this.GetInfoFromRecentList (p0);
			// The override's result is returned as a local JNI handle.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getInfoFromRecentList' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.FileInfo']]"
		[Register ("getInfoFromRecentList", "(Lcom/pdftron/pdf/model/FileInfo;)Lcom/pdftron/pdf/model/PdfViewCtrlTabInfo;", "GetGetInfoFromRecentList_Lcom_pdftron_pdf_model_FileInfo_Handler")]
		protected virtual unsafe global::pdftron.PDF.Model.PdfViewCtrlTabInfo GetInfoFromRecentList (global::pdftron.PDF.Model.FileInfo p0)
		{
			// FileInfo is passed by its handle, and null becomes IntPtr.Zero.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			// The call and result handling work as in CreateTabInfoFromFileInfo: the call is
			// non-virtual from a managed subclass, and the new wrapper takes over the local
			// reference.
			global::pdftron.PDF.Model.PdfViewCtrlTabInfo __ret = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.PdfViewCtrlTabInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getInfoFromRecentList.(Lcom/pdftron/pdf/model/FileInfo;)Lcom/pdftron/pdf/model/PdfViewCtrlTabInfo;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter caches the delegate for getPDFViewCtrlConfig. The delegate takes a Context
		/// and returns a config object.
		/// </summary>
		static Delegate GetGetPDFViewCtrlConfig_Landroid_content_Context_Handler ()
		{
			if (cb_getPDFViewCtrlConfig_Landroid_content_Context_ == null)
				cb_getPDFViewCtrlConfig_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPDFViewCtrlConfig_Landroid_content_Context_);
			return cb_getPDFViewCtrlConfig_Landroid_content_Context_;
		}

		/// <summary>
		/// Marshal method for getPDFViewCtrlConfig, which a subclass can override to supply its own
		/// config.
		/// </summary>
		static IntPtr n_GetPDFViewCtrlConfig_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context handle is wrapped without taking ownership, so the Java caller still
			// owns it.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Config.PDFViewCtrlConfig __ret = __this.GetPDFViewCtrlConfig (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getPDFViewCtrlConfig' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getPDFViewCtrlConfig", "(Landroid/content/Context;)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", "GetGetPDFViewCtrlConfig_Landroid_content_Context_Handler")]
		protected virtual unsafe global::pdftron.PDF.Config.PDFViewCtrlConfig GetPDFViewCtrlConfig (global::Android.Content.Context p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The returned config reference is taken over by the managed wrapper, and this method
			// does not delete it.
			global::pdftron.PDF.Config.PDFViewCtrlConfig __ret = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.PDFViewCtrlConfig> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPDFViewCtrlConfig.(Landroid/content/Context;)Lcom/pdftron/pdf/config/PDFViewCtrlConfig;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter caches the delegate for getPagePresentationModeFromSettings. The delegate
		/// takes a string handle and returns an object handle.
		/// </summary>
		static Delegate GetGetPagePresentationModeFromSettings_Ljava_lang_String_Handler ()
		{
			if (cb_getPagePresentationModeFromSettings_Ljava_lang_String_ == null)
				cb_getPagePresentationModeFromSettings_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPagePresentationModeFromSettings_Ljava_lang_String_);
			return cb_getPagePresentationModeFromSettings_Ljava_lang_String_;
		}

		/// <summary>
		/// Marshal method for getPagePresentationModeFromSettings. Strings need their own
		/// conversion here and cannot go through GetObject.
		/// </summary>
		static IntPtr n_GetPagePresentationModeFromSettings_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. The Java reference stays with the
			// caller.
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFViewCtrl.PagePresentationModes __ret = __this.GetPagePresentationModeFromSettings (p0);
			// The result is a Java enum object, so it goes back to Java as a local object
			// reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getPagePresentationModeFromSettings' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getPagePresentationModeFromSettings", "(Ljava/lang/String;)Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;", "GetGetPagePresentationModeFromSettings_Ljava_lang_String_Handler")]
		protected virtual unsafe global::ixratra.PDF.PDFViewCtrl.PagePresentationModes GetPagePresentationModeFromSettings (string p0)
		{
			// NewString creates a Java string as a local reference that this method owns and must
			// delete itself.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The try block ensures that a failing JNI call still reaches the finally block, so
			// the local reference is released.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPagePresentationModeFromSettings.(Ljava/lang/String;)Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;", this, __args);
				// The returned enum reference is taken over by its managed wrapper before the
				// finally block runs.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PagePresentationModes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the string's local reference. Otherwise each call would use up another
				// local reference slot for as long as the current JNI frame lasts.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter caches the delegate for gotoNextSearch.
		/// </summary>
		static Delegate GetGotoNextSearchHandler ()
		{
			if (cb_gotoNextSearch == null)
				cb_gotoNextSearch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_GotoNextSearch);
			return cb_gotoNextSearch;
		}

		/// <summary>
		/// Marshal method for gotoNextSearch. It only dispatches to the peer.
		/// </summary>
		static void n_GotoNextSearch (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GotoNextSearch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='gotoNextSearch' and count(parameter)=0]"
		[Register ("gotoNextSearch", "()V", "GetGotoNextSearchHandler")]
		public virtual unsafe void GotoNextSearch ()
		{
			// Invokes Java's gotoNextSearch with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("gotoNextSearch.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter caches the delegate for gotoPreviousSearch.
		/// </summary>
		static Delegate GetGotoPreviousSearchHandler ()
		{
			if (cb_gotoPreviousSearch == null)
				cb_gotoPreviousSearch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_GotoPreviousSearch);
			return cb_gotoPreviousSearch;
		}

		/// <summary>
		/// Marshal method for gotoPreviousSearch. It only dispatches to the peer.
		/// </summary>
		static void n_GotoPreviousSearch (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GotoPreviousSearch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='gotoPreviousSearch' and count(parameter)=0]"
		[Register ("gotoPreviousSearch", "()V", "GetGotoPreviousSearchHandler")]
		public virtual unsafe void GotoPreviousSearch ()
		{
			// Invokes Java's gotoPreviousSearch. An override that calls base still reaches Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("gotoPreviousSearch.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter is for the version of handleExportAnnotations that takes an
		/// ExternalFileInfo. Each overload has its own cached delegate because the JNI signatures
		/// differ.
		/// </summary>
		static Delegate GetHandleExportAnnotations_Lcom_pdftron_pdf_model_ExternalFileInfo_Lcom_pdftron_pdf_PDFDoc_Handler ()
		{
			if (cb_handleExportAnnotations_Lcom_pdftron_pdf_model_ExternalFileInfo_Lcom_pdftron_pdf_PDFDoc_ == null)
				cb_handleExportAnnotations_Lcom_pdftron_pdf_model_ExternalFileInfo_Lcom_pdftron_pdf_PDFDoc_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_HandleExportAnnotations_Lcom_pdftron_pdf_model_ExternalFileInfo_Lcom_pdftron_pdf_PDFDoc_);
			return cb_handleExportAnnotations_Lcom_pdftron_pdf_model_ExternalFileInfo_Lcom_pdftron_pdf_PDFDoc_;
		}

		/// <summary>
		/// Marshal method for the ExternalFileInfo overload. Both object arguments are converted
		/// before dispatch.
		/// </summary>
		static void n_HandleExportAnnotations_Lcom_pdftron_pdf_model_ExternalFileInfo_Lcom_pdftron_pdf_PDFDoc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.ExternalFileInfo p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.ExternalFileInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A null document handle gives a null p1. The override receives it as it is.
			global::ixratra.PDF.PDFDoc p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.HandleExportAnnotations (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='handleExportAnnotations' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.model.ExternalFileInfo'] and parameter[2][@type='com.pdftron.pdf.PDFDoc']]"
		[Register ("handleExportAnnotations", "(Lcom/pdftron/pdf/model/ExternalFileInfo;Lcom/pdftron/pdf/PDFDoc;)V", "GetHandleExportAnnotations_Lcom_pdftron_pdf_model_ExternalFileInfo_Lcom_pdftron_pdf_PDFDoc_Handler")]
		protected virtual unsafe void HandleExportAnnotations (global::pdftron.PDF.Model.ExternalFileInfo p0, global::ixratra.PDF.PDFDoc p1)
		{
			// Two stack slots are used, in the same order as the parameters in the JNI signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			// Either argument may be null. Each one is passed to Java independently, as a null
			// reference or as its handle.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The full signature string selects this overload and not the java.io.File one, even
			// though the two share the same Java name.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("handleExportAnnotations.(Lcom/pdftron/pdf/model/ExternalFileInfo;Lcom/pdftron/pdf/PDFDoc;)V", this, __args);
			// Both arguments are kept alive until the call has returned, so neither handle is
			// freed while Java uses it.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter caches the delegate for the version of handleExportAnnotations that takes a
		/// java.io.File.
		/// </summary>
		static Delegate GetHandleExportAnnotations_Ljava_io_File_Lcom_pdftron_pdf_PDFDoc_Handler ()
		{
			if (cb_handleExportAnnotations_Ljava_io_File_Lcom_pdftron_pdf_PDFDoc_ == null)
				cb_handleExportAnnotations_Ljava_io_File_Lcom_pdftron_pdf_PDFDoc_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_HandleExportAnnotations_Ljava_io_File_Lcom_pdftron_pdf_PDFDoc_);
			return cb_handleExportAnnotations_Ljava_io_File_Lcom_pdftron_pdf_PDFDoc_;
		}

		/// <summary>
		/// Marshal method for the File overload of handleExportAnnotations.
		/// </summary>
		static void n_HandleExportAnnotations_Ljava_io_File_Lcom_pdftron_pdf_PDFDoc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The File handle is wrapped without taking ownership.
			global::Java.IO.File p0 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.HandleExportAnnotations (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='handleExportAnnotations' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='com.pdftron.pdf.PDFDoc']]"
		[Register ("handleExportAnnotations", "(Ljava/io/File;Lcom/pdftron/pdf/PDFDoc;)V", "GetHandleExportAnnotations_Ljava_io_File_Lcom_pdftron_pdf_PDFDoc_Handler")]
		protected virtual unsafe void HandleExportAnnotations (global::Java.IO.File p0, global::ixratra.PDF.PDFDoc p1)
		{
			// Two arguments are packed into two slots in signature order: the file first, then the
			// document.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Dispatches to Java through the File-and-PDFDoc signature, which keeps this overload
			// apart from the ExternalFileInfo one.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("handleExportAnnotations.(Ljava/io/File;Lcom/pdftron/pdf/PDFDoc;)V", this, __args);
			// Keeps both the file and the document wrapper alive across the call.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

#pragma warning disable 0169
		/// <summary>
		/// This getter caches the delegate for handleFailedSave. Its shape is a bool followed by an
		/// Exception handle, matching the signature ZLjava/lang/Exception.
		/// </summary>
		static Delegate GetHandleFailedSave_ZLjava_lang_Exception_Handler ()
		{
			if (cb_handleFailedSave_ZLjava_lang_Exception_ == null)
				cb_handleFailedSave_ZLjava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr>) n_HandleFailedSave_ZLjava_lang_Exception_);
			return cb_handleFailedSave_ZLjava_lang_Exception_;
		}

		/// <summary>
		/// The bool arrives by value. The exception arrives as a handle that is still owned by the
		/// Java caller.
		/// </summary>
		static void n_HandleFailedSave_ZLjava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java exception as a Java.Lang.Exception without taking ownership. A null
			// handle gives a null p1.
			global::Java.Lang.Exception p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Passes both values on to the virtual HandleFailedSave, so an override sees the flag
			// and the exception in the order Java sent them.
			__this.HandleFailedSave (p0, p1);
		}
#pragma warning restore 0169
	}
}
