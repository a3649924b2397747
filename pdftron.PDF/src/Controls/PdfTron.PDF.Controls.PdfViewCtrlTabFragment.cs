/*
 * Exposes a Java fragment class's methods to C# by calling them through JNI and routing Java calls
 * back into managed overrides. Each instance method has three parts: a managed wrapper that packs
 * its arguments into a stack array of JNI values and invokes the Java method by name and
 * signature, a static `n_` callback that Java reaches when a managed subclass overrides that
 * method, and a `Get…Handler` method that builds and caches the delegate for that callback. The
 * `Register` attribute on each wrapper ties the three together by naming the Java method, its JNI
 * signature and the handler. The static `CreateBasicPdfViewCtrlTabBundle` overloads call Java
 * static methods and wrap the returned `Bundle`.
 */
using System;
using Android.Runtime;
using Android.Graphics;
using AndroidX.Fragment.App;
using Java.Interop;

namespace pdftron.PDF.Controls
{
	public partial class PdfViewCtrlTabFragment
	{

		/// <summary>
		/// The third `Register` argument names the handler that the Android runtime calls to get
		/// the callback delegate when a managed subclass overrides this method, so renaming either
		/// side breaks the Java-to-C# link.
		/// </summary>
		[global::Android.Runtime.Register ("addQuickMenuListener", "(Lcom/pdftron/pdf/tools/ToolManager$QuickMenuListener;)V", "GetAddQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_Handler")]
		public virtual unsafe void AddQuickMenuListener (global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener p0)
		{
			// The member key is the Java method name, a dot, then the JNI signature; `V` marks a
			// void return. The lookup fails if this text does not match a method on the Java
			// class.
			const string __id = "addQuickMenuListener.(Lcom/pdftron/pdf/tools/ToolManager$QuickMenuListener;)V";
			// One argument slot on the stack; the pointer is only valid inside this call, which is
			// why the method is `unsafe`.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener becomes a zero handle, which Java receives as null. The explicit
			// cast means a non-null argument must derive from `Java.Lang.Object`, or the cast
			// throws `InvalidCastException` before Java is reached.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Java.Interop calls the method virtually when the runtime type is this bound type.
			// For a managed subclass it calls the Java implementation non-virtually, so an
			// override that calls `base` does not loop back into its own callback.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the managed wrapper reachable until the Java call returns, so its handle
			// cannot be finalized and released while Java is still using it.
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on first request and reuses the cached copy afterwards. The
		/// Action's four pointers are the JNI environment, the Java `this`, and the two object
		/// arguments.
		/// </summary>
		static Delegate GetAddRecentFile_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_Lcom_pdftron_pdf_model_FileInfo_Handler ()
		{
			// `JNINativeWrapper.CreateDelegate` wraps the callback so that a managed exception is
			// passed to the runtime's exception handling instead of escaping across the JNI
			// boundary.
			if (cb_addRecentFile_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_Lcom_pdftron_pdf_model_FileInfo_ == null)
				cb_addRecentFile_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_Lcom_pdftron_pdf_model_FileInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddRecentFile_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_Lcom_pdftron_pdf_model_FileInfo_);
			return cb_addRecentFile_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_Lcom_pdftron_pdf_model_FileInfo_;
		}

		/// <summary>
		/// Java enters here when it calls `addRecentFile` on an object whose managed type overrides
		/// `AddRecentFile`. The pointers are JNI local references owned by the caller.
		/// </summary>
		static void n_AddRecentFile_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_Lcom_pdftron_pdf_model_FileInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// `DoNotTransfer` borrows the reference, so the JNI frame still releases it. The
			// wrapper that is looked up or created is the same managed instance whose override
			// should run.
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero handle gives a null C# argument, so an override must accept null for either
			// parameter.
			global::pdftron.PDF.Model.PdfViewCtrlTabInfo p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.PdfViewCtrlTabInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.FileInfo p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calls through the virtual slot, so the most-derived managed override runs; if that
			// override calls `base`, control goes back to Java through the wrapper below.
			__this.AddRecentFile (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='addRecentFile' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.model.PdfViewCtrlTabInfo'] and parameter[2][@type='com.pdftron.pdf.model.FileInfo']]"
		[global::Android.Runtime.Register ("addRecentFile", "(Lcom/pdftron/pdf/model/PdfViewCtrlTabInfo;Lcom/pdftron/pdf/model/FileInfo;)V", "GetAddRecentFile_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_Lcom_pdftron_pdf_model_FileInfo_Handler")]
		protected virtual unsafe void AddRecentFile (global::pdftron.PDF.Model.PdfViewCtrlTabInfo p0, global::pdftron.PDF.Model.FileInfo p1)
		{
			// `(…;…;)V` lists two object parameters and a void return; the order must match
			// `__args`.
			const string __id = "addRecentFile.(Lcom/pdftron/pdf/model/PdfViewCtrlTabInfo;Lcom/pdftron/pdf/model/FileInfo;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Each argument slot is filled on its own. Both arguments go through the same
			// null-to-zero conversion and cast rule as above.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Both argument wrappers stay alive until after the invoke; `this` is passed to the
			// invoke itself and stays alive for the call.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate takes three pointers because `addToRecentFilesManager` has a single object
		/// parameter.
		/// </summary>
		static Delegate GetAddToRecentFilesManager_Lcom_pdftron_pdf_model_FileInfo_Handler ()
		{
			if (cb_addToRecentFilesManager_Lcom_pdftron_pdf_model_FileInfo_ == null)
				cb_addToRecentFilesManager_Lcom_pdftron_pdf_model_FileInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddToRecentFilesManager_Lcom_pdftron_pdf_model_FileInfo_);
			return cb_addToRecentFilesManager_Lcom_pdftron_pdf_model_FileInfo_;
		}

		/// <summary>
		/// Reached from Java only for managed subclasses that override `AddToRecentFilesManager`;
		/// otherwise Java runs its own method and this is never entered.
		/// </summary>
		static void n_AddToRecentFilesManager_Lcom_pdftron_pdf_model_FileInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.FileInfo p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A null `FileInfo` from Java arrives here as null.
			__this.AddToRecentFilesManager (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='addToRecentFilesManager' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.FileInfo']]"
		[global::Android.Runtime.Register ("addToRecentFilesManager", "(Lcom/pdftron/pdf/model/FileInfo;)V", "GetAddToRecentFilesManager_Lcom_pdftron_pdf_model_FileInfo_Handler")]
		protected virtual unsafe void AddToRecentFilesManager (global::pdftron.PDF.Model.FileInfo p0)
		{
			// The single parameter is typed `FileInfo` in the signature, so passing any other Java
			// type through the handle would break the call on the Java side.
			const string __id = "addToRecentFilesManager.(Lcom/pdftron/pdf/model/FileInfo;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached after the first call; later calls return the same delegate.
		/// </summary>
		static Delegate GetAddToRecentList_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_Handler ()
		{
			if (cb_addToRecentList_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_ == null)
				cb_addToRecentList_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddToRecentList_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_);
			return cb_addToRecentList_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_;
		}

		/// <summary>
		/// Same pattern as the other callbacks, with a `PdfViewCtrlTabInfo` argument.
		/// </summary>
		static void n_AddToRecentList_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Model.PdfViewCtrlTabInfo p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.PdfViewCtrlTabInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddToRecentList (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='addToRecentList' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.PdfViewCtrlTabInfo']]"
		[global::Android.Runtime.Register ("addToRecentList", "(Lcom/pdftron/pdf/model/PdfViewCtrlTabInfo;)V", "GetAddToRecentList_Lcom_pdftron_pdf_model_PdfViewCtrlTabInfo_Handler")]
		protected virtual unsafe void AddToRecentList (global::pdftron.PDF.Model.PdfViewCtrlTabInfo p0)
		{
			// Unlike `AddRecentFile`, this signature takes only the tab info, without a
			// `FileInfo`.
			const string __id = "addToRecentList.(Lcom/pdftron/pdf/model/PdfViewCtrlTabInfo;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps `p0` alive past the JNI call for the same reason as the other object-argument
			// wrappers.
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Strings cross JNI as object references, so the delegate type still uses `IntPtr` for the
		/// string.
		/// </summary>
		static Delegate GetAnnotationsCouldNotBeAdded_Ljava_lang_String_Handler ()
		{
			if (cb_annotationsCouldNotBeAdded_Ljava_lang_String_ == null)
				cb_annotationsCouldNotBeAdded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AnnotationsCouldNotBeAdded_Ljava_lang_String_);
			return cb_annotationsCouldNotBeAdded_Ljava_lang_String_;
		}

		static void n_AnnotationsCouldNotBeAdded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `JNIEnv.GetString` copies the Java string's characters into a managed string and
			// does not take ownership of the reference, so the copy stays valid after the JNI
			// frame ends.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override receives a plain .NET string with no link back to the Java object.
			__this.AnnotationsCouldNotBeAdded (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This public method has no XPath metadata line above it, but it is registered in the same
		/// way as the others.
		/// </summary>
		[global::Android.Runtime.Register ("annotationsCouldNotBeAdded", "(Ljava/lang/String;)V", "GetAnnotationsCouldNotBeAdded_Ljava_lang_String_Handler")]
		public virtual unsafe void AnnotationsCouldNotBeAdded (string p0)
		{
			// `Ljava/lang/String;` is the JNI form of the string parameter.
			const string __id = "annotationsCouldNotBeAdded.(Ljava/lang/String;)V";
			// `NewString` creates a new Java string as a local reference, which must be freed by
			// hand because it is not wrapped in a managed object.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The `try` makes sure the local reference is freed even if the Java method throws,
			// since a Java exception surfaces here as a managed exception.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Local references are limited per JNI frame, so deleting them matters when this
				// is called many times in a loop from managed code.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate has three pointers; the `PointF` arrives as an object reference.
		/// </summary>
		static Delegate GetAttachFileSelected_Landroid_graphics_PointF_Handler ()
		{
			if (cb_attachFileSelected_Landroid_graphics_PointF_ == null)
				cb_attachFileSelected_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachFileSelected_Landroid_graphics_PointF_);
			return cb_attachFileSelected_Landroid_graphics_PointF_;
		}

		static void n_AttachFileSelected_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The point is wrapped as an `Android.Graphics.PointF` peer rather than copied into a
			// value type, so it refers to the Java object itself.
			global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AttachFileSelected (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The `PointF` argument is passed as a Java object handle, so a null point reaches Java as
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("attachFileSelected", "(Landroid/graphics/PointF;)V", "GetAttachFileSelected_Landroid_graphics_PointF_Handler")]
		public virtual unsafe void AttachFileSelected (global::Android.Graphics.PointF p0)
		{
			const string __id = "attachFileSelected.(Landroid/graphics/PointF;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Only the handle is passed; Java reads the point's coordinates from the same Java
			// object the wrapper refers to.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate is a `Func` because the callback must return a value, the boolean, to Java.
		/// </summary>
		static Delegate GetCanDocBeSavedHandler ()
		{
			if (cb_canDocBeSaved == null)
				cb_canDocBeSaved = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanDocBeSaved);
			return cb_canDocBeSaved;
		}

		/// <summary>
		/// The managed `bool` result is marshaled back to Java as the JNI boolean that the `Z`
		/// signature expects.
		/// </summary>
		static bool n_CanDocBeSaved (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result comes from whatever override is in effect for this instance.
			return __this.CanDocBeSaved ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='canDocBeSaved' and count(parameter)=0]"
		[global::Android.Runtime.Register ("canDocBeSaved", "()Z", "GetCanDocBeSavedHandler")]
		public virtual unsafe bool CanDocBeSaved ()
		{
			const string __id = "canDocBeSaved.()Z";
			// `null` is passed for the argument array because the signature `()Z` has no
			// parameters; the JNI boolean is returned directly.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached like the other handlers, so overrides of `CanResumeWithoutReloading` share one
		/// delegate.
		/// </summary>
		static Delegate GetCanResumeWithoutReloadingHandler ()
		{
			if (cb_canResumeWithoutReloading == null)
				cb_canResumeWithoutReloading = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanResumeWithoutReloading);
			return cb_canResumeWithoutReloading;
		}

		/// <summary>
		/// No arguments besides the environment and `this`, so only the instance lookup is needed.
		/// </summary>
		static bool n_CanResumeWithoutReloading (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanResumeWithoutReloading ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='canResumeWithoutReloading' and count(parameter)=0]"
		[global::Android.Runtime.Register ("canResumeWithoutReloading", "()Z", "GetCanResumeWithoutReloadingHandler")]
		protected virtual unsafe bool CanResumeWithoutReloading ()
		{
			const string __id = "canResumeWithoutReloading.()Z";
			// The method is protected, so only subclasses call it from C#; the Java result passes
			// straight through.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// `Action` with two pointers matches a void method with no parameters.
		/// </summary>
		static Delegate GetCancelFindTextHandler ()
		{
			if (cb_cancelFindText == null)
				cb_cancelFindText = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelFindText);
			return cb_cancelFindText;
		}

		static void n_CancelFindText (IntPtr jnienv, IntPtr native__this)
		{
			// The managed instance is found from the Java `this` without taking ownership of the
			// reference.
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelFindText ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("cancelFindText", "()V", "GetCancelFindTextHandler")]
		public virtual unsafe void CancelFindText ()
		{
			const string __id = "cancelFindText.()V";
			// With no arguments there is no stack array and nothing to keep alive.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached so that repeated registration uses a single delegate.
		/// </summary>
		static Delegate GetCheckDocIntegrityHandler ()
		{
			if (cb_checkDocIntegrity == null)
				cb_checkDocIntegrity = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckDocIntegrity);
			return cb_checkDocIntegrity;
		}

		static void n_CheckDocIntegrity (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed override of `CheckDocIntegrity` for this instance.
			__this.CheckDocIntegrity ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='checkDocIntegrity' and count(parameter)=0]"
		[global::Android.Runtime.Register ("checkDocIntegrity", "()V", "GetCheckDocIntegrityHandler")]
		protected virtual unsafe void CheckDocIntegrity ()
		{
			const string __id = "checkDocIntegrity.()V";
			// Whatever work the Java method does happens entirely on the Java side; only control
			// passes across.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// The same lazy creation as the other handlers, for `CheckPdfDoc`.
		/// </summary>
		static Delegate GetCheckPdfDocHandler ()
		{
			if (cb_checkPdfDoc == null)
				cb_checkPdfDoc = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckPdfDoc);
			return cb_checkPdfDoc;
		}

		static void n_CheckPdfDoc (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the override in place of the Java body for managed subclasses.
			__this.CheckPdfDoc ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='checkPdfDoc' and count(parameter)=0]"
		[global::Android.Runtime.Register ("checkPdfDoc", "()V", "GetCheckPdfDocHandler")]
		protected virtual unsafe void CheckPdfDoc ()
		{
			const string __id = "checkPdfDoc.()V";
			// The call returns only when the Java method finishes.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate type lists the JNI environment, `this`, an `int`, two `bool`s and a `bool`
		/// result, matching `(IZZ)Z`.
		/// </summary>
		static Delegate GetCheckTabConversionAndAlert_IZZHandler ()
		{
			// Primitive parameters appear as their own C# types in the delegate, with no handles
			// involved.
			if (cb_checkTabConversionAndAlert_IZZ == null)
				cb_checkTabConversionAndAlert_IZZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, bool, bool>) n_CheckTabConversionAndAlert_IZZ);
			return cb_checkTabConversionAndAlert_IZZ;
		}

		/// <summary>
		/// The `int` and `bool` arguments arrive already converted by value, so no lookup or
		/// release is needed for them.
		/// </summary>
		static bool n_CheckTabConversionAndAlert_IZZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1, bool p2)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The boolean result is returned to Java unchanged.
			return __this.CheckTabConversionAndAlert (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='checkTabConversionAndAlert' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("checkTabConversionAndAlert", "(IZZ)Z", "GetCheckTabConversionAndAlert_IZZHandler")]
		protected virtual unsafe bool CheckTabConversionAndAlert (int p0, bool p1, bool p2)
		{
			// `I` is a Java int and each `Z` a Java boolean, so the argument order must be int,
			// then the two flags.
			const string __id = "checkTabConversionAndAlert.(IZZ)Z";
			// Three slots, one for each primitive argument in signature order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			// No `GC.KeepAlive` is needed because none of the arguments is a managed wrapper whose
			// handle could be collected.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the void, no-argument `clearPageBackAndForwardStacks` callback.
		/// </summary>
		static Delegate GetClearPageBackAndForwardStacksHandler ()
		{
			if (cb_clearPageBackAndForwardStacks == null)
				cb_clearPageBackAndForwardStacks = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearPageBackAndForwardStacks);
			return cb_clearPageBackAndForwardStacks;
		}

		static void n_ClearPageBackAndForwardStacks (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reached only when a managed subclass overrides this method.
			__this.ClearPageBackAndForwardStacks ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("clearPageBackAndForwardStacks", "()V", "GetClearPageBackAndForwardStacksHandler")]
		public virtual unsafe void ClearPageBackAndForwardStacks ()
		{
			const string __id = "clearPageBackAndForwardStacks.()V";
			// Public with no parameters, so it can be called from outside the class with nothing
			// to marshal.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Built once, then shared.
		/// </summary>
		static Delegate GetCloseKeyboardHandler ()
		{
			if (cb_closeKeyboard == null)
				cb_closeKeyboard = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseKeyboard);
			return cb_closeKeyboard;
		}

		static void n_CloseKeyboard (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override runs on the thread that made the Java call.
			__this.CloseKeyboard ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='closeKeyboard' and count(parameter)=0]"
		[global::Android.Runtime.Register ("closeKeyboard", "()V", "GetCloseKeyboardHandler")]
		protected virtual unsafe void CloseKeyboard ()
		{
			const string __id = "closeKeyboard.()V";
			// Forwards to the Java `closeKeyboard` with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// The `Func` with three pointers and a `bool` result matches `(Lcom/…/FileInfo;)Z`.
		/// </summary>
		static Delegate GetContainsInRecentList_Lcom_pdftron_pdf_model_FileInfo_Handler ()
		{
			if (cb_containsInRecentList_Lcom_pdftron_pdf_model_FileInfo_ == null)
				cb_containsInRecentList_Lcom_pdftron_pdf_model_FileInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ContainsInRecentList_Lcom_pdftron_pdf_model_FileInfo_);
			return cb_containsInRecentList_Lcom_pdftron_pdf_model_FileInfo_;
		}

		/// <summary>
		/// Returns the override's answer to Java as a JNI boolean.
		/// </summary>
		static bool n_ContainsInRecentList_Lcom_pdftron_pdf_model_FileInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.PdfViewCtrlTabFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero handle from Java becomes a null `FileInfo`.
			global::pdftron.PDF.Model.FileInfo p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.ContainsInRecentList (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='containsInRecentList' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.model.FileInfo']]"
		[global::Android.Runtime.Register ("containsInRecentList", "(Lcom/pdftron/pdf/model/FileInfo;)Z", "GetContainsInRecentList_Lcom_pdftron_pdf_model_FileInfo_Handler")]
		protected virtual unsafe bool ContainsInRecentList (global::pdftron.PDF.Model.FileInfo p0)
		{
			// `Z` after the parameter list means the Java method returns a boolean.
			const string __id = "containsInRecentList.(Lcom/pdftron/pdf/model/FileInfo;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The result is held in a local first so that `GC.KeepAlive` can run after the invoke
			// and before the return.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			GC.KeepAlive (p0);
			// Returning only after the keep-alive ensures `p0` outlived the Java call.
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='createBasicPdfViewCtrlTabBundle' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("createBasicPdfViewCtrlTabBundle", "(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;)Landroid/os/Bundle;", "")]
		public static unsafe global::Android.OS.Bundle CreateBasicPdfViewCtrlTabBundle (global::Android.Content.Context p0, global::Android.Net.Uri p1, string p2)
		{
			// The empty third `Register` argument gives no handler, because a static Java method
			// cannot be overridden from C#.
			const string __id = "createBasicPdfViewCtrlTabBundle.(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;)Landroid/os/Bundle;";
			// Only the string needs a new Java reference; the context and URI already have
			// handles.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The context and URI go through the same null-to-zero conversion as instance
				// arguments, and each must be a `Java.Lang.Object` if it is not null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// Static methods are called on the class itself, so no instance is passed and no
				// virtual dispatch applies.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// `TransferLocalRef` hands the returned local reference to the `Bundle` wrapper,
				// which then owns and releases it. A null Java result gives a null `Bundle`.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The `finally` runs after the return value has been wrapped, so the inputs stay
				// alive through the call and the conversion of its result.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				// Only the string reference made here is deleted; the handles of `p0` and `p1`
				// belong to their wrappers.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='createBasicPdfViewCtrlTabBundle' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.pdftron.pdf.config.ViewerConfig']]"
		[global::Android.Runtime.Register ("createBasicPdfViewCtrlTabBundle", "(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;Lcom/pdftron/pdf/config/ViewerConfig;)Landroid/os/Bundle;", "")]
		public static unsafe global::Android.OS.Bundle CreateBasicPdfViewCtrlTabBundle (global::Android.Content.Context p0, global::Android.Net.Uri p1, string p2, global::pdftron.PDF.Config.ViewerConfig p3)
		{
			// This overload adds a `ViewerConfig` as the fourth JNI parameter and is otherwise the
			// same as the three-argument form.
			const string __id = "createBasicPdfViewCtrlTabBundle.(Landroid/content/Context;Landroid/net/Uri;Ljava/lang/String;Lcom/pdftron/pdf/config/ViewerConfig;)Landroid/os/Bundle;";
			// One local string reference, freed in the `finally` below.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// A null config reaches Java as null, and the Java overload handles that case.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned reference is owned by the new `Bundle` wrapper, so it is not
				// deleted in the `finally`.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				// The config is kept alive along with the other wrapper arguments until the Java
				// call and its result are done.
				GC.KeepAlive (p3);
				// The string reference made before the `try` is freed on both the success path and
				// the exception path.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='createBasicPdfViewCtrlTabBundle' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("createBasicPdfViewCtrlTabBundle", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;", "")]
		public static unsafe global::Android.OS.Bundle CreateBasicPdfViewCtrlTabBundle (string p0, string p1, string p2, string p3, int p4)
		{
			// This overload takes four strings and an int in place of a context and URI.
			const string __id = "createBasicPdfViewCtrlTabBundle.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Landroid/os/Bundle;";
			// Each string gets its own Java local reference; all four are released in the
			// `finally`.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				// The `int` is passed by value in the fifth slot, matching `I` in the signature.
				__args [4] = new JniArgumentValue (p4);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Ownership of the result moves to the returned `Bundle`, as in the other
				// overloads.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The four string references are deleted in the order they were created; none of
				// them is needed once the call has returned.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='createBasicPdfViewCtrlTabBundle' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='int'] and parameter[6][@type='com.pdftron.pdf.config.ViewerConfig']]"
		[global::Android.Runtime.Register ("createBasicPdfViewCtrlTabBundle", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILcom/pdftron/pdf/config/ViewerConfig;)Landroid/os/Bundle;", "")]
		public static unsafe global::Android.OS.Bundle CreateBasicPdfViewCtrlTabBundle (string p0, string p1, string p2, string p3, int p4, global::pdftron.PDF.Config.ViewerConfig p5)
		{
			// The six-argument form adds a `ViewerConfig` after the `int`, in the order the
			// signature gives.
			const string __id = "createBasicPdfViewCtrlTabBundle.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILcom/pdftron/pdf/config/ViewerConfig;)Landroid/os/Bundle;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// Six slots: four strings, the int, then the config handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				// Only the config is an existing Java peer here; the strings were made by this
				// method.
				__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The wrapped `Bundle` is the method's only result, and the caller owns it.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only `p5` needs keeping alive; the strings are raw references made here and are
				// released by the deletes below, not through any managed wrapper.
				GC.KeepAlive (p5);
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}
	}
}
