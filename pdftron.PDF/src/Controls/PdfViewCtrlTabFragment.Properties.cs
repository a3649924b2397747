/*
 * Exposes Java getters, a few setters and two listener or bookmark methods of
 * PdfViewCtrlTabFragment to C#, as one part of a partial class binding. Most members come as a
 * trio. A managed property or method calls Java through _members.InstanceMethods, using a string
 * that joins the Java name and JNI signature. A static n_ callback is the entry Java uses; it
 * finds the managed peer and reads or calls the managed member, so C# overrides take effect. A
 * static Get...Handler builds that callback's delegate once and caches it in a cb_ field, and the
 * Register attribute ties the three together.
 */
using System;
using Android.Runtime;
using Java.Interop;
using NativeAnnotationToolbar = ixratra.PDF.Tools.AnnotationToolbarBuilder.AnnotationToolbar;
using NativeReflowControl = ixratra.PDF.Tools.ReflowControl;
using NativeThumbnailSlider = ixratra.PDF.Tools.ThumbnailSlider;
namespace pdftron.PDF.Controls {
	public partial class PdfViewCtrlTabFragment : global::AndroidX.Fragment.App.Fragment, global::ixratra.PDF.PDFViewCtrl.IDocumentDownloadListener, global::ixratra.PDF.PDFViewCtrl.IDocumentLoadListener, global::ixratra.PDF.PDFViewCtrl.IPageChangeListener, global::ixratra.PDF.PDFViewCtrl.IRenderingListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener, NativeReflowControl.IOnReflowTapListener, NativeThumbnailSlider.IOnThumbnailSliderTrackingListener, UndoRedoPopupWindow.IOnUndoRedoListener, global::pdftron.PDF.Tools.ToolManager.IAdvancedAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IToolChangedListener {
		/// <summary>
		/// Java enters here when its dispatch for isNightModeForToolManager reaches managed code.
		/// GetObject with DoNotTransfer finds the managed peer for native__this without taking
		/// ownership of the JNI reference, because that reference belongs to the calling Java
		/// frame. It then reads the virtual property, so a managed override supplies the answer.
		/// </summary>
		static bool n_IsNightModeForToolManager (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsNightModeForToolManager;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isNightModeForToolManager' and count(parameter)=0]"
		protected virtual unsafe bool IsNightModeForToolManager {
			// Register binds this getter to Java's isNightModeForToolManager with JNI signature
			// ()Z, meaning no arguments and a boolean result. The third argument names the handler
			// the runtime asks for the n_ delegate when a managed subclass overrides the property.
			[Register ("isNightModeForToolManager", "()Z", "GetIsNightModeForToolManagerHandler")]
			get {
				// The id string is the Java method name, a dot, then its JNI signature, and null
				// is passed because there are no arguments. When this is a managed subclass, the
				// call is made non-virtually, so Java's own implementation runs instead of looping
				// back into n_IsNightModeForToolManager.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isNightModeForToolManager.()Z", this, null);
			}
		}

		/// <summary>
		/// The first call wraps n_IsNotPdf in a Func&lt;IntPtr, IntPtr, bool&gt; that matches the
		/// JNI shape (environment pointer, object handle, boolean result) and stores it in
		/// cb_isNotPdf. Later calls return the stored delegate, and the static field keeps it
		/// referenced while Java may still call it.
		/// </summary>
		static Delegate GetIsNotPdfHandler ()
		{
			if (cb_isNotPdf == null)
				cb_isNotPdf = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNotPdf);
			return cb_isNotPdf;
		}

		/// <summary>
		/// When Java calls isNotPdf on a managed subclass, the IsNotPdf property runs here. If that
		/// property is not overridden, it calls straight back into the Java implementation.
		/// </summary>
		static bool n_IsNotPdf (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsNotPdf;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isNotPdf' and count(parameter)=0]"
		public virtual unsafe bool IsNotPdf {
			[Register ("isNotPdf", "()Z", "GetIsNotPdfHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isNotPdf.()Z", this, null);
			}
		}

		/// <summary>
		/// The cast fixes the delegate type that CreateDelegate wraps. It has to agree with
		/// n_IsOpenFileFailed's parameters and with the ()Z signature in the Register attribute
		/// below.
		/// </summary>
		static Delegate GetIsOpenFileFailedHandler ()
		{
			if (cb_isOpenFileFailed == null)
				cb_isOpenFileFailed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOpenFileFailed);
			return cb_isOpenFileFailed;
		}

		static bool n_IsOpenFileFailed (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsOpenFileFailed;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isOpenFileFailed' and count(parameter)=0]"
		public virtual unsafe bool IsOpenFileFailed {
			[Register ("isOpenFileFailed", "()Z", "GetIsOpenFileFailedHandler")]
			get {
				// Nothing is cached on the managed side, so each read of this property is a fresh
				// JNI call and reflects Java's state at that moment.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isOpenFileFailed.()Z", this, null);
			}
		}

		static Delegate GetIsPasswordProtectedHandler ()
		{
			if (cb_isPasswordProtected == null)
				cb_isPasswordProtected = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPasswordProtected);
			return cb_isPasswordProtected;
		}

		static bool n_IsPasswordProtected (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsPasswordProtected;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isPasswordProtected' and count(parameter)=0]"
		public virtual unsafe bool IsPasswordProtected {
			// Like the other boolean getters above, only a getter is registered here, so password
			// protection can be read from C# but not set.
			[Register ("isPasswordProtected", "()Z", "GetIsPasswordProtectedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPasswordProtected.()Z", this, null);
			}
		}

		static Delegate GetIsSinglePageModeHandler ()
		{
			if (cb_isSinglePageMode == null)
				cb_isSinglePageMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSinglePageMode);
			return cb_isSinglePageMode;
		}

		static bool n_IsSinglePageMode (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsSinglePageMode;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isSinglePageMode' and count(parameter)=0]"
		public virtual unsafe bool IsSinglePageMode {
			[Register ("isSinglePageMode", "()Z", "GetIsSinglePageModeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSinglePageMode.()Z", this, null);
			}
		}

		static Delegate GetIsTabReadOnlyHandler ()
		{
			if (cb_isTabReadOnly == null)
				cb_isTabReadOnly = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTabReadOnly);
			return cb_isTabReadOnly;
		}

		static bool n_IsTabReadOnly (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsTabReadOnly;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isTabReadOnly' and count(parameter)=0]"
		public virtual unsafe bool IsTabReadOnly {
			[Register ("isTabReadOnly", "()Z", "GetIsTabReadOnlyHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isTabReadOnly.()Z", this, null);
			}
		}

		static Delegate GetIsThumbSliderVisibleHandler ()
		{
			if (cb_isThumbSliderVisible == null)
				cb_isThumbSliderVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsThumbSliderVisible);
			return cb_isThumbSliderVisible;
		}

		static bool n_IsThumbSliderVisible (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsThumbSliderVisible;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isThumbSliderVisible' and count(parameter)=0]"
		public virtual unsafe bool IsThumbSliderVisible {
			[Register ("isThumbSliderVisible", "()Z", "GetIsThumbSliderVisibleHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isThumbSliderVisible.()Z", this, null);
			}
		}

		/// <summary>
		/// Object-returning getters use Func&lt;IntPtr, IntPtr, IntPtr&gt;, because the result goes
		/// back to Java as a JNI handle rather than as a plain value.
		/// </summary>
		static Delegate GetGetPDFViewCtrlHandler ()
		{
			if (cb_getPDFViewCtrl == null)
				cb_getPDFViewCtrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPDFViewCtrl);
			return cb_getPDFViewCtrl;
		}

		static IntPtr n_GetPDFViewCtrl (IntPtr jnienv, IntPtr native__this)
		{
			// ToLocalJniHandle turns the managed PDFViewCtrl wrapper into a new JNI local
			// reference, which Java receives as the return value. A null property yields
			// IntPtr.Zero, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PDFViewCtrl);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getPDFViewCtrl' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.PDFViewCtrl PDFViewCtrl {
			// In the signature, the return type takes the JNI form L<class path>; so the Java
			// method is matched by its exact return class.
			[Register ("getPDFViewCtrl", "()Lcom/pdftron/pdf/PDFViewCtrl;", "GetGetPDFViewCtrlHandler")]
			get {
				// InvokeVirtualObjectMethod returns a local reference. GetObject with
				// TransferLocalRef takes ownership of it, finds or creates the managed wrapper,
				// and releases the local reference, so no JNI reference is left behind per call. A
				// zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPDFViewCtrl.()Lcom/pdftron/pdf/PDFViewCtrl;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetPdfDocHandler ()
		{
			if (cb_getPdfDoc == null)
				cb_getPdfDoc = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPdfDoc);
			return cb_getPdfDoc;
		}

		static IntPtr n_GetPdfDoc (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PdfDoc);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getPdfDoc' and count(parameter)=0]"
		public virtual unsafe global::ixratra.PDF.PDFDoc PdfDoc {
			[Register ("getPdfDoc", "()Lcom/pdftron/pdf/PDFDoc;", "GetGetPdfDocHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPdfDoc.()Lcom/pdftron/pdf/PDFDoc;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRecentFilesManagerHandler ()
		{
			if (cb_getRecentFilesManager == null)
				cb_getRecentFilesManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecentFilesManager);
			return cb_getRecentFilesManager;
		}

		static IntPtr n_GetRecentFilesManager (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RecentFilesManager);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getRecentFilesManager' and count(parameter)=0]"
		protected virtual unsafe global::pdftron.PDF.Tools.Utils.FileInfoManager RecentFilesManager {
			// This is protected to match the Java method's access, so only subclasses can read the
			// file-info manager. A subclass override is what n_GetRecentFilesManager hands back to
			// Java.
			[Register ("getRecentFilesManager", "()Lcom/pdftron/pdf/utils/FileInfoManager;", "GetGetRecentFilesManagerHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.FileInfoManager> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRecentFilesManager.()Lcom/pdftron/pdf/utils/FileInfoManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetIsReflowModeHandler ()
		{
			if (cb_isReflowMode == null)
				cb_isReflowMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReflowMode);
			return cb_isReflowMode;
		}

		static bool n_IsReflowMode (IntPtr jnienv, IntPtr native__this)
		{
			// Java's isReflowMode maps to the get side of ReflowMode, so a C# override of this
			// property answers Java's calls too.
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReflowMode;
		}

		static Delegate GetSetReflowMode_ZHandler ()
		{
			if (cb_setReflowMode_Z == null)
				cb_setReflowMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetReflowMode_Z);
			return cb_setReflowMode_Z;
		}

		/// <summary>
		/// Java's setReflowMode(boolean) lands here, and the _Z suffix is the JNI code for the
		/// boolean parameter. p0 is assigned through the managed setter, so a C# override sees the
		/// new value.
		/// </summary>
		static void n_SetReflowMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReflowMode = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isReflowMode' and count(parameter)=0]"
		public virtual unsafe bool ReflowMode {
			// The getter and setter are registered separately, each with its own Java name,
			// signature and handler, because Java sees them as two distinct methods.
			[Register ("isReflowMode", "()Z", "GetIsReflowModeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isReflowMode.()Z", this, null);
			}
			[Register ("setReflowMode", "(Z)V", "GetSetReflowMode_ZHandler")]
			set {
				// One argument slot is allocated on the stack. It only has to live for the
				// synchronous JNI call below, so no heap allocation or pinning is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is stored as a JNI boolean, matching the Z in (Z)V.
				__args [0] = new JniArgumentValue (value);
				// setReflowMode.(Z)V takes one boolean parameter and returns void, so nothing
				// comes back from this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setReflowMode.(Z)V", this, __args);
			}
		}

		static Delegate GetGetReflowTextSizeHandler ()
		{
			if (cb_getReflowTextSize == null)
				cb_getReflowTextSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReflowTextSize);
			return cb_getReflowTextSize;
		}

		static int n_GetReflowTextSize (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReflowTextSize;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getReflowTextSize' and count(parameter)=0]"
		public virtual unsafe int ReflowTextSize {
			[Register ("getReflowTextSize", "()I", "GetGetReflowTextSizeHandler")]
			get {
				// The Java int comes back unchanged as a C# int, with no conversion or range
				// check. Any unit or bounds belong to the Java method.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getReflowTextSize.()I", this, null);
			}
		}

		static Delegate GetIsRtlModeHandler ()
		{
			if (cb_isRtlMode == null)
				cb_isRtlMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRtlMode);
			return cb_isRtlMode;
		}

		static bool n_IsRtlMode (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RtlMode;
		}

		static Delegate GetSetRtlMode_ZHandler ()
		{
			if (cb_setRtlMode_Z == null)
				cb_setRtlMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRtlMode_Z);
			return cb_setRtlMode_Z;
		}

		static void n_SetRtlMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RtlMode = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isRtlMode' and count(parameter)=0]"
		public virtual unsafe bool RtlMode {
			// RtlMode pairs isRtlMode with setRtlMode in the same way as ReflowMode. Setting it
			// from C# calls Java, and Java's own calls to either method come back through
			// n_IsRtlMode and n_SetRtlMode_Z.
			[Register ("isRtlMode", "()Z", "GetIsRtlModeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isRtlMode.()Z", this, null);
			}
			[Register ("setRtlMode", "(Z)V", "GetSetRtlMode_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRtlMode.(Z)V", this, __args);
			}
		}

		static Delegate GetIsSearchModeHandler ()
		{
			if (cb_isSearchMode == null)
				cb_isSearchMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSearchMode);
			return cb_isSearchMode;
		}

		static bool n_IsSearchMode (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SearchMode;
		}

		static Delegate GetSetSearchMode_ZHandler ()
		{
			if (cb_setSearchMode_Z == null)
				cb_setSearchMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSearchMode_Z);
			return cb_setSearchMode_Z;
		}

		/// <summary>
		/// p0 arrives already as a C# bool, so no peer lookup is needed for it. Object parameters,
		/// such as the listeners further down, do need one.
		/// </summary>
		static void n_SetSearchMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SearchMode = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='isSearchMode' and count(parameter)=0]"
		public virtual unsafe bool SearchMode {
			[Register ("isSearchMode", "()Z", "GetIsSearchModeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSearchMode.()Z", this, null);
			}
			[Register ("setSearchMode", "(Z)V", "GetSetSearchMode_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSearchMode.(Z)V", this, __args);
			}
		}

		static Delegate GetGetTabErrorCodeHandler ()
		{
			if (cb_getTabErrorCode == null)
				cb_getTabErrorCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTabErrorCode);
			return cb_getTabErrorCode;
		}

		static int n_GetTabErrorCode (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TabErrorCode;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getTabErrorCode' and count(parameter)=0]"
		public virtual unsafe int TabErrorCode {
			[Register ("getTabErrorCode", "()I", "GetGetTabErrorCodeHandler")]
			get {
				// The integer passes through as Java returns it, because this binding defines no
				// constants or enum for its values.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTabErrorCode.()I", this, null);
			}
		}

		static Delegate GetGetTabSourceHandler ()
		{
			if (cb_getTabSource == null)
				cb_getTabSource = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTabSource);
			return cb_getTabSource;
		}

		static int n_GetTabSource (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TabSource;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getTabSource' and count(parameter)=0]"
		public virtual unsafe int TabSource {
			// Tab source is also a raw Java int, read through the same no-argument Int32 call
			// pattern as the error code.
			[Register ("getTabSource", "()I", "GetGetTabSourceHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTabSource.()I", this, null);
			}
		}

		static Delegate GetGetTabTagHandler ()
		{
			if (cb_getTabTag == null)
				cb_getTabTag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTabTag);
			return cb_getTabTag;
		}

		static IntPtr n_GetTabTag (IntPtr jnienv, IntPtr native__this)
		{
			// String results go back to Java as a new Java string that JNIEnv.NewString creates
			// from the managed value. A null TabTag becomes a null handle.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TabTag);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getTabTag' and count(parameter)=0]"
		public virtual unsafe string TabTag {
			[Register ("getTabTag", "()Ljava/lang/String;", "GetGetTabTagHandler")]
			get {
				// GetString copies the Java string into a managed string and, with
				// TransferLocalRef, frees the local reference the call returned. A null Java
				// result gives a null string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTabTag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTabTitleHandler ()
		{
			if (cb_getTabTitle == null)
				cb_getTabTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTabTitle);
			return cb_getTabTitle;
		}

		static IntPtr n_GetTabTitle (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TabTitle);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getTabTitle' and count(parameter)=0]"
		public virtual unsafe string TabTitle {
			[Register ("getTabTitle", "()Ljava/lang/String;", "GetGetTabTitleHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTabTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTabTitleWithExtensionHandler ()
		{
			if (cb_getTabTitleWithExtension == null)
				cb_getTabTitleWithExtension = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTabTitleWithExtension);
			return cb_getTabTitleWithExtension;
		}

		static IntPtr n_GetTabTitleWithExtension (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TabTitleWithExtension);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getTabTitleWithExtension' and count(parameter)=0]"
		public virtual unsafe string TabTitleWithExtension {
			[Register ("getTabTitleWithExtension", "()Ljava/lang/String;", "GetGetTabTitleWithExtensionHandler")]
			get {
				// The title with extension is fetched the same way as TabTitle but from a separate
				// Java method, so the two strings are independent calls.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTabTitleWithExtension.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetToolManagerHandler ()
		{
			if (cb_getToolManager == null)
				cb_getToolManager = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolManager);
			return cb_getToolManager;
		}

		static IntPtr n_GetToolManager (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToolManager);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getToolManager' and count(parameter)=0]"
		public virtual unsafe global::pdftron.PDF.Tools.ToolManager ToolManager {
			[Register ("getToolManager", "()Lcom/pdftron/pdf/tools/ToolManager;", "GetGetToolManagerHandler")]
			get {
				// GetObject returns the existing managed wrapper when the Java ToolManager already
				// has a registered peer, so repeated reads map to the same wrapper rather than new
				// ones each time.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getToolManager.()Lcom/pdftron/pdf/tools/ToolManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetUriFileHandler ()
		{
			if (cb_getUriFile == null)
				cb_getUriFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUriFile);
			return cb_getUriFile;
		}

		static IntPtr n_GetUriFile (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UriFile);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='getUriFile' and count(parameter)=0]"
		public virtual unsafe global::Android.Net.Uri UriFile {
			[Register ("getUriFile", "()Landroid/net/Uri;", "GetGetUriFileHandler")]
			get {
				// Android.Net.Uri is itself a Java-backed wrapper, so the same TransferLocalRef
				// lookup applies here, and a null Java Uri yields null.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUriFile.()Landroid/net/Uri;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// For methods with object parameters, the handler and cb_ names embed the JNI parameter
		/// type, with slashes and $ turned into underscores. This gives methods that differ only in
		/// parameter type distinct names.
		/// </summary>
		static Delegate GetAddAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_Handler ()
		{
			if (cb_addAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_ == null)
				cb_addAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_);
			return cb_addAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_;
		}

		/// <summary>
		/// Java passes the listener as a raw handle. Both it and native__this are resolved with
		/// DoNotTransfer, because those references belong to the Java caller and must not be
		/// released here.
		/// </summary>
		static void n_AddAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject looks up or wraps the Java listener as IAnnotationToolbarListener. A zero
			// handle gives null, which is passed on unchanged.
			var p0 = global::Java.Lang.Object.GetObject<NativeAnnotationToolbar.IAnnotationToolbarListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddAnnotationToolbarListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/method[@name='addAnnotationToolbarListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.AnnotationToolbar.AnnotationToolbarListener']]"
		[Register ("addAnnotationToolbarListener", "(Lcom/pdftron/pdf/controls/AnnotationToolbar$AnnotationToolbarListener;)V", "GetAddAnnotationToolbarListener_Lcom_pdftron_pdf_controls_AnnotationToolbar_AnnotationToolbarListener_Handler")]
		public virtual unsafe void AddAnnotationToolbarListener (NativeAnnotationToolbar.IAnnotationToolbarListener p0)
		{
			// __id holds the name-and-signature key. The $ in
			// AnnotationToolbar$AnnotationToolbarListener is the JNI form for a nested Java type.
			const string __id = "addAnnotationToolbarListener.(Lcom/pdftron/pdf/controls/AnnotationToolbar$AnnotationToolbarListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as IntPtr.Zero, which is Java null. A non-null p0 is
				// cast to Java.Lang.Object to reach its Handle, so the listener must be a
				// Java-backed object. An implementation that does not derive from Java.Lang.Object
				// throws InvalidCastException here.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Placing this in finally keeps p0 reachable until the JNI call has returned or
				// thrown. Without it, the wrapper behind the handle stored in __args could be
				// collected, and its handle released, while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// addPageToBookmark is ()V, with no arguments and no result, so its delegate is an
		/// Action&lt;IntPtr, IntPtr&gt; that carries only the environment and object handles.
		/// </summary>
		static Delegate GetAddPageToBookmarkHandler ()
		{
			if (cb_addPageToBookmark == null)
				cb_addPageToBookmark = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddPageToBookmark);
			return cb_addPageToBookmark;
		}

		static void n_AddPageToBookmark (IntPtr jnienv, IntPtr native__this)
		{
			// Java's addPageToBookmark reaches the protected managed method through this callback,
			// so a C# override replaces the Java behaviour even for calls made from Java.
			global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AddPageToBookmark ();
		}

		[Register ("addPageToBookmark", "()V", "GetAddPageToBookmarkHandler")]
		protected virtual unsafe void AddPageToBookmark ()
		{
			// No page argument is passed, so when this is not overridden, the Java side decides
			// which page gets bookmarked.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("addPageToBookmark.()V", this, null);
		}

		/// <summary>
		/// The handler name again embeds the parameter type, here ToolManager$QuickMenuListener,
		/// and follows the same create-once caching as the others.
		/// </summary>
		static Delegate GetAddQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_Handler ()
		{
			if (cb_addQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_ == null)
				cb_addQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_);
			return cb_addQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_;
		}

		static void n_AddQuickMenuListener_Lcom_pdftron_pdf_tools_ToolManager_QuickMenuListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<PdfViewCtrlTabFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The already-wrapped listener goes to the managed AddQuickMenuListener, so a C#
			// override of that method receives Java's calls with a managed listener rather than a
			// raw handle.
			__this.AddQuickMenuListener (p0);
		}

	}
}
