/*
 * Exposes the three constants of a Java nested enum (Left, Middle, Right) as managed static
 * properties, and wraps a Java TabListener object so managed code can call its methods through
 * JNI. For calls going out to Java, the invoker's constructor first checks the object's type with
 * Validate and then holds a global reference to its class. Each method looks up its Java method ID
 * against that class on first use and passes its arguments as a stack-allocated JValue array. For
 * calls coming in from Java, the callbacks shown keep a static delegate, built lazily around an n_
 * function that turns the raw pointers back into managed objects and forwards to the ITabListener
 * implementation. Dispose releases the class reference that these lookups use, so the invoker is
 * only usable between construction and disposal.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']"
	public partial class PdfViewCtrlTabFragment : global::AndroidX.Fragment.App.Fragment, global::ixratra.PDF.PDFViewCtrl.IDocumentDownloadListener, global::ixratra.PDF.PDFViewCtrl.IDocumentLoadListener, global::ixratra.PDF.PDFViewCtrl.IPageChangeListener, global::ixratra.PDF.PDFViewCtrl.IRenderingListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener, global::pdftron.PDF.Controls.NativeReflowControl.IOnReflowTapListener, global::pdftron.PDF.Controls.NativeThumbnailSlider.IOnThumbnailSliderTrackingListener, global::pdftron.PDF.Controls.UndoRedoPopupWindow.IOnUndoRedoListener, global::pdftron.PDF.Tools.ToolManager.IAdvancedAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IToolChangedListener
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment.RegionSingleTap']"
		[global::Android.Runtime.Register("com/pdftron/pdf/controls/PdfViewCtrlTabFragment$RegionSingleTap", DoNotGenerateAcw=true)]
		public sealed class RegionSingleTap : global::Java.Lang.Enum {
			/// <summary>
			/// _members holds the JNI peer data for the Java enum, found by its JNI class name and
			/// paired with this managed type; the static getters and the threshold properties below
			/// all read from this one shared descriptor.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/pdf/controls/PdfViewCtrlTabFragment$RegionSingleTap", typeof (global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.RegionSingleTap));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment.RegionSingleTap']/field[@name='Left']"
			[Register ("Left")]
			public static global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.RegionSingleTap Left {
				get {
					// The field key is the Java field name and its JNI type descriptor joined by a
					// dot. GetObjectValue reads the static field as a local reference, and
					// TransferLocalRef passes ownership of that reference to GetObject so it is
					// not left open. Every read of this property makes a fresh JNI field read, so
					// cache the value if it is used in a loop.
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.RegionSingleTap> (_members.StaticFields.GetObjectValue ("Left.Lcom/pdftron/pdf/controls/PdfViewCtrlTabFragment$RegionSingleTap;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment.RegionSingleTap']/field[@name='Middle']"
			[Register ("Middle")]
			public static global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.RegionSingleTap Middle {
				get {
					// Same lookup as Left, differing only in the field name; the descriptor after
					// the dot must match the enum's own JNI signature, or the field cannot be
					// found.
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.RegionSingleTap> (_members.StaticFields.GetObjectValue ("Middle.Lcom/pdftron/pdf/controls/PdfViewCtrlTabFragment$RegionSingleTap;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment.RegionSingleTap']/field[@name='Right']"
			[Register ("Right")]
			public static global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.RegionSingleTap Right {
				get {
					// Same lookup again for "Right"; all three getters share the descriptor text,
					// so a change to the Java class name has to be made in all four strings of
					// this class.
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.RegionSingleTap> (_members.StaticFields.GetObjectValue ("Right.Lcom/pdftron/pdf/controls/PdfViewCtrlTabFragment$RegionSingleTap;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Returns the raw jclass handle owned by _members, for code that needs the class for
			/// JNIEnv calls; it is not a new reference, so callers must not delete it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returning the shared _members routes the base class's JNI member lookups through the
			/// same peer data the static getters use.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType identify this binding's Java class and managed type
			/// to the Java.Lang.Object base; both point at the enum itself.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Lets the runtime wrap an existing Java enum instance, with transfer saying whether
			/// the wrapper takes over the incoming reference. Because it is internal, code outside
			/// this assembly gets instances through the static properties instead.
			/// </summary>
			internal RegionSingleTap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}

		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/PdfViewCtrlTabFragment$TabListener", DoNotGenerateAcw=true)]
		internal partial class ITabListenerInvoker : global::Java.Lang.Object, ITabListener {

			/// <summary>
			/// Unlike the enum's class_ref, this one belongs to the instance: a global reference to
			/// the runtime class of the wrapped Java object, created in the constructor and
			/// released in Dispose. Every method ID below is looked up against it, so lookups
			/// resolve on the object's actual class.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The TabListener interface's class handle from the shared peer members, used by
			/// Validate for the instance check; it is not owned by the invoker and Dispose does not
			/// touch it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Same shared peer descriptor as the rest of the partial class, so base-class member
			/// lookups use the interface's peer data.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the per-instance class reference rather than the interface class, so the
			/// base treats the wrapped object's concrete class as the threshold.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the base static GetObject so callers receive the wrapper typed as
			/// ITabListener; ownership of handle follows transfer as with the base method.
			/// </summary>
			public static new ITabListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects a handle whose Java object is not a TabListener by throwing
			/// InvalidCastException that names both the actual Java class and the expected
			/// interface, so no wrapper is built around a mismatched object.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.PdfViewCtrlTabFragment.TabListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference before base disposal so it does not outlive the
			/// wrapper. Zeroing the field afterwards makes a second Dispose skip the delete, so the
			/// same reference is never deleted twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate(handle) runs as the base constructor argument, so the type check happens
			/// before the wrapper adopts the handle and an invalid handle never becomes a live
			/// wrapper.
			/// </summary>
			public ITabListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Handle is read after base construction, so it is the reference the base kept
				// under the given transfer rules.
				IntPtr jclass = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (jclass);
				// GetObjectClass returns a local reference that is only valid in the current JNI
				// frame; promoting it to a global one and freeing the local keeps class_ref usable
				// across later calls and threads without leaking the temporary.
				JNIEnv.DeleteLocalRef (jclass);
			}

			/// <summary>
			/// Each Java callback here pairs a static delegate field, a getter that builds it on
			/// first request, and a static n_ function that receives the JNI environment and the
			/// Java this pointer; keeping the delegate in a static field keeps it referenced for as
			/// long as the type is loaded.
			/// </summary>
			static Delegate cb_getToolbarHeight;
#pragma warning disable 0169
			/// <summary>
			/// Creates the wrapper delegate only when the field is still null and returns the
			/// cached one after that; the cast picks the delegate shape (env, this) returning int
			/// to match the n_ function.
			/// </summary>
			static Delegate GetGetToolbarHeightHandler ()
			{
				if (cb_getToolbarHeight == null)
					cb_getToolbarHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetToolbarHeight);
				return cb_getToolbarHeight;
			}

			/// <summary>
			/// DoNotTransfer is used because the this reference belongs to the calling Java frame;
			/// the managed object's ToolbarHeight is returned to Java as the JNI int.
			/// </summary>
			static int n_GetToolbarHeight (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToolbarHeight;
			}
#pragma warning restore 0169

			/// <summary>
			/// Caches the JNI method ID per instance, with zero meaning not yet looked up; the same
			/// convention holds for every id_ field in this class.
			/// </summary>
			IntPtr id_getToolbarHeight;
			public unsafe int ToolbarHeight {
				get {
					// "()I" means no arguments returning int; it must match the Java method
					// exactly, or GetMethodID finds nothing.
					if (id_getToolbarHeight == IntPtr.Zero)
						id_getToolbarHeight = JNIEnv.GetMethodID (class_ref, "getToolbarHeight", "()I");
					// Every read of ToolbarHeight makes a JNI call; the value itself is not
					// cached, only the method ID.
					return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getToolbarHeight);
				}
			}

			static Delegate cb_onBackPressed;
#pragma warning disable 0169
			static Delegate GetOnBackPressedHandler ()
			{
				if (cb_onBackPressed == null)
					cb_onBackPressed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnBackPressed);
				return cb_onBackPressed;
			}

			/// <summary>
			/// The bool returned here becomes the Java boolean result of onBackPressed, matching
			/// the "()Z" signature used on the outgoing side.
			/// </summary>
			static bool n_OnBackPressed (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnBackPressed ();
			}
#pragma warning restore 0169

			IntPtr id_onBackPressed;
			/// <summary>
			/// Returns the Java method's boolean unchanged, so its meaning is whatever the Java
			/// listener decides.
			/// </summary>
			public unsafe bool OnBackPressed ()
			{
				if (id_onBackPressed == IntPtr.Zero)
					id_onBackPressed = JNIEnv.GetMethodID (class_ref, "onBackPressed", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onBackPressed);
			}

			static Delegate cb_onDownloadedSuccessful;
#pragma warning disable 0169
			static Delegate GetOnDownloadedSuccessfulHandler ()
			{
				if (cb_onDownloadedSuccessful == null)
					cb_onDownloadedSuccessful = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDownloadedSuccessful);
				return cb_onDownloadedSuccessful;
			}

			/// <summary>
			/// Takes no arguments besides env and this, so it only resolves the managed listener
			/// and forwards the call.
			/// </summary>
			static void n_OnDownloadedSuccessful (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnDownloadedSuccessful ();
			}
#pragma warning restore 0169

			IntPtr id_onDownloadedSuccessful;
			/// <summary>
			/// Void with no arguments, so CallVoidMethod needs no JValue array.
			/// </summary>
			public unsafe void OnDownloadedSuccessful ()
			{
				if (id_onDownloadedSuccessful == IntPtr.Zero)
					id_onDownloadedSuccessful = JNIEnv.GetMethodID (class_ref, "onDownloadedSuccessful", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDownloadedSuccessful);
			}

			static Delegate cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_;
#pragma warning disable 0169
			static Delegate GetOnInkEditSelected_Lcom_pdftron_pdf_Annot_Handler ()
			{
				if (cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_ == null)
					cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnInkEditSelected_Lcom_pdftron_pdf_Annot_);
				return cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_;
			}

			static void n_OnInkEditSelected_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// The listener and the Annot argument are both wrapped with DoNotTransfer, since
				// Java still owns these references for the duration of the call.
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnInkEditSelected (p0);
			}
#pragma warning restore 0169

			IntPtr id_onInkEditSelected_Lcom_pdftron_pdf_Annot_;
			public unsafe void OnInkEditSelected (global::ixratra.PDF.Annot p0)
			{
				if (id_onInkEditSelected_Lcom_pdftron_pdf_Annot_ == IntPtr.Zero)
					id_onInkEditSelected_Lcom_pdftron_pdf_Annot_ = JNIEnv.GetMethodID (class_ref, "onInkEditSelected", "(Lcom/pdftron/pdf/Annot;)V");
				// One JValue is allocated on the stack for the single argument; a null Annot is
				// sent as a zero handle, which Java receives as null.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onInkEditSelected_Lcom_pdftron_pdf_Annot_, __args);
			}

			static Delegate cb_onOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_onOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_onOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr>) n_OnOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_);
				return cb_onOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			}

			static void n_OnOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
			{
				// The listener is resolved first, then the three Java strings are converted to
				// managed strings without taking over the Java references; the int arrives as a
				// plain value.
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
				__this.OnOpenAddNewTab (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			IntPtr id_onOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			public unsafe void OnOpenAddNewTab (int p0, string p1, string p2, string p3)
			{
				if (id_onOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_onOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onOpenAddNewTab", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				// Each NewString makes a local Java string reference that must live until the call
				// returns, which is why the deletes come after CallVoidMethod.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				// JValue order must follow the signature, with the int first: OnOpenAddNewTab(3,
				// "a", "b", "c") packs [3, ref a, ref b, ref c].
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				// Freeing the three local references right away keeps repeated calls from piling
				// them up in the current JNI frame, which holds only a limited number of them.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}

			static Delegate cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
#pragma warning disable 0169
			static Delegate GetOnOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
			{
				if (cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
					cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_);
				return cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
			}

			static void n_OnOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToolMode is a Java object wrapper, not a C# enum, so it is resolved through
				// GetObject like any other peer.
				global::pdftron.PDF.Tools.ToolManager.ToolMode p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnOpenAnnotationToolbar (p0);
			}
#pragma warning restore 0169

			IntPtr id_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
			public unsafe void OnOpenAnnotationToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0)
			{
				if (id_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == IntPtr.Zero)
					id_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNIEnv.GetMethodID (class_ref, "onOpenAnnotationToolbar", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V");
				JValue* __args = stackalloc JValue [1];
				// A null ToolMode is passed as a zero handle, so the Java listener can receive
				// null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_, __args);
			}

			static Delegate cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
#pragma warning disable 0169
			static Delegate GetOnOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
			{
				if (cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
					cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_);
				return cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
			}

			static void n_OnOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::pdftron.PDF.Tools.ToolManager.ToolMode p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnOpenEditToolbar (p0);
			}
#pragma warning restore 0169

			IntPtr id_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
			public unsafe void OnOpenEditToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0)
			{
				if (id_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == IntPtr.Zero)
					id_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNIEnv.GetMethodID (class_ref, "onOpenEditToolbar", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_, __args);
			}

			static Delegate cb_onOutlineOptionSelected;
#pragma warning disable 0169
			static Delegate GetOnOutlineOptionSelectedHandler ()
			{
				if (cb_onOutlineOptionSelected == null)
					cb_onOutlineOptionSelected = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnOutlineOptionSelected);
				return cb_onOutlineOptionSelected;
			}

			static void n_OnOutlineOptionSelected (IntPtr jnienv, IntPtr native__this)
			{
				// Like the other no-argument callbacks, it only resolves the listener from
				// native__this and forwards the call.
				global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnOutlineOptionSelected ();
			}
#pragma warning restore 0169

			IntPtr id_onOutlineOptionSelected;
			public unsafe void OnOutlineOptionSelected ()
			{
				if (id_onOutlineOptionSelected == IntPtr.Zero)
					id_onOutlineOptionSelected = JNIEnv.GetMethodID (class_ref, "onOutlineOptionSelected", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onOutlineOptionSelected);
			}

			static Delegate cb_onPageThumbnailOptionSelected_ZLjava_lang_Integer_;
#pragma warning disable 0169
			static Delegate GetOnPageThumbnailOptionSelected_ZLjava_lang_Integer_Handler ()
			{
				if (cb_onPageThumbnailOptionSelected_ZLjava_lang_Integer_ == null)
					cb_onPageThumbnailOptionSelected_ZLjava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr>) n_OnPageThumbnailOptionSelected_ZLjava_lang_Integer_);
				return cb_onPageThumbnailOptionSelected_ZLjava_lang_Integer_;
			}

			static void n_OnPageThumbnailOptionSelected_ZLjava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The second argument is a boxed Java Integer, not an int, so it stays a
				// Java.Lang.Integer wrapper on the managed side.
				global::Java.Lang.Integer p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnPageThumbnailOptionSelected (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onPageThumbnailOptionSelected_ZLjava_lang_Integer_;
			public unsafe void OnPageThumbnailOptionSelected (bool p0, global::Java.Lang.Integer p1)
			{
				if (id_onPageThumbnailOptionSelected_ZLjava_lang_Integer_ == IntPtr.Zero)
					id_onPageThumbnailOptionSelected_ZLjava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "onPageThumbnailOptionSelected", "(ZLjava/lang/Integer;)V");
				// Two JValues in signature order "(ZLjava/lang/Integer;)V": the bool first, then
				// the Integer handle, where null becomes a zero handle so Java sees null rather
				// than 0.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPageThumbnailOptionSelected_ZLjava_lang_Integer_, __args);
			}

			static Delegate cb_onSearchProgressHide;
#pragma warning disable 0169
			static Delegate GetOnSearchProgressHideHandler ()
			{
				if (cb_onSearchProgressHide == null)
					cb_onSearchProgressHide = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSearchProgressHide);
				return cb_onSearchProgressHide;
			}

			static void n_OnSearchProgressHide (IntPtr jnienv, IntPtr native__this)
			{
				// Hide and Show are separate no-argument calls, so the caller tracks which one was
				// sent last.
				global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnSearchProgressHide ();
			}
#pragma warning restore 0169

			IntPtr id_onSearchProgressHide;
			public unsafe void OnSearchProgressHide ()
			{
				if (id_onSearchProgressHide == IntPtr.Zero)
					id_onSearchProgressHide = JNIEnv.GetMethodID (class_ref, "onSearchProgressHide", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSearchProgressHide);
			}

			static Delegate cb_onSearchProgressShow;
#pragma warning disable 0169
			static Delegate GetOnSearchProgressShowHandler ()
			{
				if (cb_onSearchProgressShow == null)
					cb_onSearchProgressShow = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSearchProgressShow);
				return cb_onSearchProgressShow;
			}

			static void n_OnSearchProgressShow (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnSearchProgressShow ();
			}
#pragma warning restore 0169

			IntPtr id_onSearchProgressShow;
			public unsafe void OnSearchProgressShow ()
			{
				// Same lookup-then-call shape as OnSearchProgressHide, with only the Java method
				// name changed.
				if (id_onSearchProgressShow == IntPtr.Zero)
					id_onSearchProgressShow = JNIEnv.GetMethodID (class_ref, "onSearchProgressShow", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSearchProgressShow);
			}

			static Delegate cb_onShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II;
#pragma warning disable 0169
			static Delegate GetOnShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIHandler ()
			{
				if (cb_onShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II == null)
					cb_onShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, int>) n_OnShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II);
				return cb_onShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II;
			}

			static void n_OnShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4)
			{
				// Arguments arrive as three string handles followed by two ints; only the strings
				// need converting, and the ints pass straight through.
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnShowTabInfo (p0, p1, p2, p3, p4);
			}
#pragma warning restore 0169

			IntPtr id_onShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II;
			public unsafe void OnShowTabInfo (string p0, string p1, string p2, int p3, int p4)
			{
				if (id_onShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II == IntPtr.Zero)
					id_onShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II = JNIEnv.GetMethodID (class_ref, "onShowTabInfo", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;II)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				// Five JValues with the strings first, matching
				// "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;II)V":
				// OnShowTabInfo("x", "y", "z", 1, 2) packs [ref x, ref y, ref z, 1, 2].
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_II, __args);
				// The string references are freed only after the call, since Java reads them
				// during onShowTabInfo.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}

			static Delegate cb_onTabDocumentLoaded_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnTabDocumentLoaded_Ljava_lang_String_Handler ()
			{
				if (cb_onTabDocumentLoaded_Ljava_lang_String_ == null)
					cb_onTabDocumentLoaded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTabDocumentLoaded_Ljava_lang_String_);
				return cb_onTabDocumentLoaded_Ljava_lang_String_;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for the outgoing onTabDocumentLoaded call, zero until first lookup
			/// like the other id_ fields.
			/// </summary>
			IntPtr id_onTabDocumentLoaded_Ljava_lang_String_;

			/// <summary>
			/// From here on each callback has a static cb_ delegate for calls coming from Java and
			/// an instance id_ method ID for calls going to Java. The suffix spells out the Java
			/// parameters: here an int (I) followed by a String.
			/// </summary>
			static Delegate cb_onTabError_ILjava_lang_String_;
			IntPtr id_onTabError_ILjava_lang_String_;

			static Delegate cb_onTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
			/// <summary>
			/// The suffix lists four Strings followed by an int, the order any JValue array for
			/// onTabIdentityChanged has to follow.
			/// </summary>
			IntPtr id_onTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;

			static Delegate cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z;
			/// <summary>
			/// FileInfo_Z means a FileInfo object followed by a boolean.
			/// </summary>
			IntPtr id_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z;

			static Delegate cb_onTabSingleTapConfirmed;
			IntPtr id_onTabSingleTapConfirmed;

			static Delegate cb_onTabThumbSliderStopTrackingTouch;
			/// <summary>
			/// No suffix after the name means the Java method takes no arguments, as with
			/// onTabSingleTapConfirmed above.
			/// </summary>
			IntPtr id_onTabThumbSliderStopTrackingTouch;

			static Delegate cb_onToggleReflow;
			IntPtr id_onToggleReflow;

			static Delegate cb_onUndoRedoPopupClosed;
			IntPtr id_onUndoRedoPopupClosed;

			static Delegate cb_onUpdateOptionsMenu;
			IntPtr id_onUpdateOptionsMenu;

			static Delegate cb_resetHideToolbarsTimer;
			IntPtr id_resetHideToolbarsTimer;

			static Delegate cb_setToolbarsVisible_Z;
			/// <summary>
			/// The _Z suffix marks a single boolean parameter; setViewerOverlayUIVisible below has
			/// the same shape.
			/// </summary>
			IntPtr id_setToolbarsVisible_Z;

			static Delegate cb_setViewerOverlayUIVisible_Z;
			IntPtr id_setViewerOverlayUIVisible_Z;
		}
	}
}
