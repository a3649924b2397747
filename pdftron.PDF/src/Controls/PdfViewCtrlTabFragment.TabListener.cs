/*
 * Binds a Java listener interface to C# as ITabListener; the tab fragment uses it to report
 * document, toolbar, search and navigation events to its host. ITabListenerInvoker carries calls
 * across JNI in both directions. Calls made from C# on an invoker look up a Java method ID once.
 * They then turn strings into Java local references, pack the arguments into a stack array, call
 * the Java object behind Handle, and free those references. Calls coming from Java enter static n_
 * methods, which the Get...Handler methods wrap into cached delegates named in the Register
 * attributes. The n_ methods find the managed implementor from its handle, convert the arguments
 * back and forward the call.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace pdftron.PDF.Controls {
	public partial class PdfViewCtrlTabFragment : global::AndroidX.Fragment.App.Fragment, global::ixratra.PDF.PDFViewCtrl.IDocumentDownloadListener, global::ixratra.PDF.PDFViewCtrl.IDocumentLoadListener, global::ixratra.PDF.PDFViewCtrl.IPageChangeListener, global::ixratra.PDF.PDFViewCtrl.IRenderingListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener, global::ixratra.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener, global::NativeReflowControl.IOnReflowTapListener, global::NativeThumbnailSlider.IOnThumbnailSliderTrackingListener, global::UndoRedoPopupWindow.IOnUndoRedoListener, global::pdftron.PDF.Tools.ToolManager.IAdvancedAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener, global::pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener, global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener, global::pdftron.PDF.Tools.ToolManager.IToolChangedListener {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']"
		[Register ("com/pdftron/pdf/controls/PdfViewCtrlTabFragment$TabListener", "", "pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker")]
		public interface ITabListener : IJavaObject {
			/// <summary>
			/// The Register attribute maps this getter to the Java method getToolbarHeight with JNI
			/// signature ()I, so the value crosses as a Java int. The third string gives the
			/// connector method and the assembly Tools, which the runtime uses to hook a managed
			/// implementation into Java.
			/// </summary>
			int ToolbarHeight {
				// Metadata.xml XPath managed getter reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='getToolbarHeight' and count(parameter)=0]"
				[Register ("getToolbarHeight", "()I", "GetGetToolbarHeightHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")] get ;
			}

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onBackPressed' and count(parameter)=0]"
			[Register ("onBackPressed", "()Z", "GetOnBackPressedHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			bool OnBackPressed();

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onDownloadedSuccessful' and count(parameter)=0]"
			[Register ("onDownloadedSuccessful", "()V", "GetOnDownloadedSuccessfulHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnDownloadedSuccessful();

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onInkEditSelected' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
			[Register ("onInkEditSelected", "(Lcom/pdftron/pdf/Annot;)V", "GetOnInkEditSelected_Lcom_pdftron_pdf_Annot_Handler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnInkEditSelected (global::ixratra.PDF.Annot p0);

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onOpenAddNewTab' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
			[Register ("onOpenAddNewTab", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnOpenAddNewTab_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnOpenAddNewTab (int p0, string p1, string p2, string p3);

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onOpenAnnotationToolbar' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.ToolManager.ToolMode']]"
			[Register ("onOpenAnnotationToolbar", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", "GetOnOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnOpenAnnotationToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0);

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onOpenEditToolbar' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.ToolManager.ToolMode']]"
			[Register ("onOpenEditToolbar", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", "GetOnOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnOpenEditToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0);

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onOutlineOptionSelected' and count(parameter)=0]"
			[Register ("onOutlineOptionSelected", "()V", "GetOnOutlineOptionSelectedHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnOutlineOptionSelected();

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onPageThumbnailOptionSelected' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.Integer']]"
			[Register ("onPageThumbnailOptionSelected", "(ZLjava/lang/Integer;)V", "GetOnPageThumbnailOptionSelected_ZLjava_lang_Integer_Handler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnPageThumbnailOptionSelected (bool p0, global::Java.Lang.Integer p1);

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onSearchProgressHide' and count(parameter)=0]"
			[Register ("onSearchProgressHide", "()V", "GetOnSearchProgressHideHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnSearchProgressHide();

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onSearchProgressShow' and count(parameter)=0]"
			[Register ("onSearchProgressShow", "()V", "GetOnSearchProgressShowHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnSearchProgressShow();

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onShowTabInfo' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
			[Register ("onShowTabInfo", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;II)V", "GetOnShowTabInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IIHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnShowTabInfo (string p0, string p1, string p2, int p3, int p4);

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onTabDocumentLoaded' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onTabDocumentLoaded", "(Ljava/lang/String;)V", "GetOnTabDocumentLoaded_Ljava_lang_String_Handler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnTabDocumentLoaded (string p0);

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onTabError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register ("onTabError", "(ILjava/lang/String;)V", "GetOnTabError_ILjava_lang_String_Handler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnTabError (int p0, string p1);

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onTabIdentityChanged' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='int']]"
			[Register ("onTabIdentityChanged", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V", "GetOnTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnTabIdentityChanged (string p0, string p1, string p2, string p3, int p4);

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onTabPaused' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.model.FileInfo'] and parameter[2][@type='boolean']]"
			[Register ("onTabPaused", "(Lcom/pdftron/pdf/model/FileInfo;Z)V", "GetOnTabPaused_Lcom_pdftron_pdf_model_FileInfo_ZHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnTabPaused (global::pdftron.PDF.Model.FileInfo p0, bool p1);

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onTabSingleTapConfirmed' and count(parameter)=0]"
			[Register ("onTabSingleTapConfirmed", "()V", "GetOnTabSingleTapConfirmedHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnTabSingleTapConfirmed();

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onTabThumbSliderStopTrackingTouch' and count(parameter)=0]"
			[Register ("onTabThumbSliderStopTrackingTouch", "()V", "GetOnTabThumbSliderStopTrackingTouchHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnTabThumbSliderStopTrackingTouch();

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onToggleReflow' and count(parameter)=0]"
			[Register ("onToggleReflow", "()V", "GetOnToggleReflowHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnToggleReflow();

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onUndoRedoPopupClosed' and count(parameter)=0]"
			[Register ("onUndoRedoPopupClosed", "()V", "GetOnUndoRedoPopupClosedHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnUndoRedoPopupClosed();

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='onUpdateOptionsMenu' and count(parameter)=0]"
			[Register ("onUpdateOptionsMenu", "()V", "GetOnUpdateOptionsMenuHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void OnUpdateOptionsMenu();

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='resetHideToolbarsTimer' and count(parameter)=0]"
			[Register ("resetHideToolbarsTimer", "()V", "GetResetHideToolbarsTimerHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void ResetHideToolbarsTimer();

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='setToolbarsVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setToolbarsVisible", "(Z)V", "GetSetToolbarsVisible_ZHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void SetToolbarsVisible (bool p0);

			// Metadata.xml XPath method reference: path="//package[@name='com.pdftron.pdf.controls']/class[@name='PdfViewCtrlTabFragment']/interface[@name='PdfViewCtrlTabFragment.TabListener']/method[@name='setViewerOverlayUIVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setViewerOverlayUIVisible", "(Z)V", "GetSetViewerOverlayUIVisible_ZHandler:pdftron.PDF.Controls.PdfViewCtrlTabFragment/ITabListenerInvoker, Tools")]
			void SetViewerOverlayUIVisible (bool p0);
		}

		internal partial class ITabListenerInvoker : global::Java.Lang.Object, ITabListener {
	
			/// <summary>
			/// Pairs the JNI class name, where $ marks the Java nested type TabListener inside
			/// PdfViewCtrlTabFragment, with this invoker type, so Java.Interop can locate the Java
			/// class and its members for this peer.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/pdftron/pdf/controls/PdfViewCtrlTabFragment$TabListener", typeof (ITabListenerInvoker));

			/// <summary>
			/// Java calls this entry point. jnienv is the JNI environment, native__this is the Java
			/// object the call was made on, and native_p0 is a JNI reference to the Java string
			/// argument.
			/// </summary>
			static void n_OnTabDocumentLoaded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// GetObject returns the managed peer registered for the Java object. DoNotTransfer
				// leaves the incoming reference owned by JNI, because references passed into a
				// native method are released by the JVM once that method returns.
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string's characters into a managed string. The JNI reference is
				// left alone, as DoNotTransfer requires, so nothing needs deleting here.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// The managed implementor runs on the thread that made the Java call, so any UI
				// work it does must suit that thread.
				__this.OnTabDocumentLoaded (p0);
			}
	
			/// <summary>
			/// Managed-to-Java direction: used when C# code holds an invoker around a Java
			/// TabListener and needs to pass the loaded-document string to it.
			/// </summary>
			public unsafe void OnTabDocumentLoaded (string p0)
			{
				// The method ID is looked up against class_ref on the first call only and reused
				// afterwards, with IntPtr.Zero meaning "not yet looked up". The name and signature
				// must match the Java declaration exactly, or the lookup fails.
				if (id_onTabDocumentLoaded_Ljava_lang_String_ == IntPtr.Zero)
					id_onTabDocumentLoaded_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onTabDocumentLoaded", "(Ljava/lang/String;)V");
				// Creates a Java string local reference from p0. It is deleted after the call, so
				// repeated calls do not pile up local references.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// stackalloc puts the argument array on the stack, which is why the method is
				// marked unsafe. The array only has to live until CallVoidMethod returns, because
				// that call is synchronous.
				JValue* __args = stackalloc JValue [1];
				// The JValue holds the string's reference as an object argument, in the position
				// the signature (Ljava/lang/String;)V expects.
				__args [0] = new JValue (native_p0);
				// CallVoidMethod dispatches virtually on the Java object behind Handle, so the
				// override in whatever Java class implements TabListener is the one that runs.
				JNIEnv.CallVoidMethod (Handle, id_onTabDocumentLoaded_Ljava_lang_String_, __args);
				// Deleted only after the call, because the Java method must still be able to read
				// the string while it runs.
				JNIEnv.DeleteLocalRef (native_p0);
			}
	
			/// <summary>
			/// The runtime calls this through the connector name in OnTabError's Register attribute
			/// when it hooks a managed implementor into Java. Storing the delegate in a static
			/// field keeps it reachable, so it is not collected while native code holds a pointer
			/// to it.
			/// </summary>
			static Delegate GetOnTabError_ILjava_lang_String_Handler ()
			{
				// The delegate is built once and reused. JNINativeWrapper.CreateDelegate wraps
				// n_OnTabError_ILjava_lang_String_ so that managed exceptions are handled by the
				// runtime instead of unwinding through Java frames. The cast fixes the native
				// shape: env, this, int, string reference.
				if (cb_onTabError_ILjava_lang_String_ == null)
					cb_onTabError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnTabError_ILjava_lang_String_);
				return cb_onTabError_ILjava_lang_String_;
			}
	
			/// <summary>
			/// The Java int arrives as a C# int directly, since both are 32-bit signed. Only the
			/// string reference needs converting.
			/// </summary>
			static void n_OnTabError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The message text is copied into managed memory before the implementor sees it,
				// so the implementor may keep it after this call returns.
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				// Arguments are forwarded in the same order as the Java signature
				// (ILjava/lang/String;)V: code first, then message.
				__this.OnTabError (p0, p1);
			}
	
			/// <summary>
			/// Sends an error code and message to the Java listener. The int travels by value, and
			/// the string becomes a temporary Java reference.
			/// </summary>
			public unsafe void OnTabError (int p0, string p1)
			{
				// Cached after the first lookup, as in the other methods; the signature string has
				// to stay in step with the Register attribute on the interface member.
				if (id_onTabError_ILjava_lang_String_ == IntPtr.Zero)
					id_onTabError_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onTabError", "(ILjava/lang/String;)V");
				// This is the only JNI object created here, so it is the only one released at the
				// end.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [2];
				// Argument positions must follow the Java parameter order. Swapping these two
				// entries would hand Java an int where it expects a String reference.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// Runs synchronously on the calling thread. The Java listener has returned by the
				// time the next statement executes.
				JNIEnv.CallVoidMethod (Handle, id_onTabError_ILjava_lang_String_, __args);
				// Frees the local reference made for p1; p0 needed none.
				JNIEnv.DeleteLocalRef (native_p1);
			}
	
			/// <summary>
			/// Builds the delegate for the five-argument identity callback once. The Action type
			/// lists the four string references as IntPtr and the final Java int as int.
			/// </summary>
			static Delegate GetOnTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler ()
			{
				if (cb_onTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == null)
					cb_onTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>) n_OnTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I);
				return cb_onTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
			}
	
			/// <summary>
			/// Java hands over four string references and one int. Each reference is converted
			/// separately below, in parameter order.
			/// </summary>
			static void n_OnTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The four conversions are independent copies. Their order does not affect the
				// result, but the variable-to-parameter pairing must match the Java signature.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
				// Forwards all five values unchanged to the managed implementor.
				__this.OnTabIdentityChanged (p0, p1, p2, p3, p4);
			}
	
			/// <summary>
			/// Sends four strings and an int to the Java listener. Four temporary Java strings are
			/// created and all four are freed after the call.
			/// </summary>
			public unsafe void OnTabIdentityChanged (string p0, string p1, string p2, string p3, int p4)
			{
				if (id_onTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
					id_onTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "onTabIdentityChanged", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)V");
				// One local reference per string argument. Each one created here has a matching
				// DeleteLocalRef after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				// Five slots, filled to match (Ljava/lang/String; x4, I). For example, slot 4
				// carries p4 as a Java int.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				__args [4] = new JValue (p4);
				// The four string references must still be valid at this point, which is why the
				// deletions come only after it.
				JNIEnv.CallVoidMethod (Handle, id_onTabIdentityChanged_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I, __args);
				// Releases the temporary strings. The order among these four deletions does not
				// matter.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
	
			/// <summary>
			/// The delegate for the pause callback takes the FileInfo reference as IntPtr and the
			/// Java boolean as a C# bool, matching the Z in the signature.
			/// </summary>
			static Delegate GetOnTabPaused_Lcom_pdftron_pdf_model_FileInfo_ZHandler ()
			{
				if (cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z == null)
					cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z);
				return cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z;
			}
	
			/// <summary>
			/// The FileInfo arrives as a raw reference and must be resolved to its managed wrapper
			/// before the implementor can use it.
			/// </summary>
			static void n_OnTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// This GetObject overload takes no JNI environment and returns the managed
				// FileInfo peer for the Java object. DoNotTransfer again leaves ownership with
				// JNI.
				global::pdftron.PDF.Model.FileInfo p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnTabPaused (p0, p1);
			}
	
			/// <summary>
			/// Unlike the string-passing methods, this one creates no temporary references, because
			/// FileInfo already wraps a Java object with its own handle.
			/// </summary>
			public unsafe void OnTabPaused (global::pdftron.PDF.Model.FileInfo p0, bool p1)
			{
				if (id_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z == IntPtr.Zero)
					id_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z = JNIEnv.GetMethodID (class_ref, "onTabPaused", "(Lcom/pdftron/pdf/model/FileInfo;Z)V");
				JValue* __args = stackalloc JValue [2];
				// A null p0 is sent to Java as a null reference (IntPtr.Zero). Otherwise the
				// existing handle of the FileInfo wrapper is passed, so no release is needed
				// afterwards.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The C# bool becomes a Java boolean in the second slot, matching Z in
				// (Lcom/pdftron/pdf/model/FileInfo;Z)V.
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z, __args);
			}
	
			/// <summary>
			/// A callback with no parameters needs only the environment and the target, hence
			/// Action&lt;IntPtr, IntPtr&gt;.
			/// </summary>
			static Delegate GetOnTabSingleTapConfirmedHandler ()
			{
				if (cb_onTabSingleTapConfirmed == null)
					cb_onTabSingleTapConfirmed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTabSingleTapConfirmed);
				return cb_onTabSingleTapConfirmed;
			}
	
			static void n_OnTabSingleTapConfirmed (IntPtr jnienv, IntPtr native__this)
			{
				// Only the target object has to be resolved; there are no arguments to convert.
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnTabSingleTapConfirmed ();
			}
	
			/// <summary>
			/// With no arguments, the CallVoidMethod overload without a JValue array is used, so no
			/// stack allocation and no unsafe modifier are needed.
			/// </summary>
			public void OnTabSingleTapConfirmed ()
			{
				// Same lazy method-ID lookup as above, with signature ()V.
				if (id_onTabSingleTapConfirmed == IntPtr.Zero)
					id_onTabSingleTapConfirmed = JNIEnv.GetMethodID (class_ref, "onTabSingleTapConfirmed", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onTabSingleTapConfirmed);
			}
	
			/// <summary>
			/// Caches the delegate for the slider-release callback. The empty parameter list gives
			/// the same two-pointer shape as the single-tap handler.
			/// </summary>
			static Delegate GetOnTabThumbSliderStopTrackingTouchHandler ()
			{
				if (cb_onTabThumbSliderStopTrackingTouch == null)
					cb_onTabThumbSliderStopTrackingTouch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTabThumbSliderStopTrackingTouch);
				return cb_onTabThumbSliderStopTrackingTouch;
			}
	
			/// <summary>
			/// Resolves the managed listener and forwards the callback with nothing else to
			/// marshal.
			/// </summary>
			static void n_OnTabThumbSliderStopTrackingTouch (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnTabThumbSliderStopTrackingTouch ();
			}
	
			/// <summary>
			/// Forwards the slider-release notification to the Java listener with no arguments and
			/// nothing to clean up.
			/// </summary>
			public void OnTabThumbSliderStopTrackingTouch ()
			{
				if (id_onTabThumbSliderStopTrackingTouch == IntPtr.Zero)
					id_onTabThumbSliderStopTrackingTouch = JNIEnv.GetMethodID (class_ref, "onTabThumbSliderStopTrackingTouch", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onTabThumbSliderStopTrackingTouch);
			}
	
			/// <summary>
			/// Caches the delegate for the reflow callback on first request.
			/// </summary>
			static Delegate GetOnToggleReflowHandler ()
			{
				if (cb_onToggleReflow == null)
					cb_onToggleReflow = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnToggleReflow);
				return cb_onToggleReflow;
			}
	
			/// <summary>
			/// Java-to-managed path for the reflow toggle. The implementor receives no arguments.
			/// </summary>
			static void n_OnToggleReflow (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnToggleReflow ();
			}
	
			/// <summary>
			/// Managed-to-Java path for the reflow toggle. Because nothing is allocated, there is
			/// nothing to release after the call.
			/// </summary>
			public void OnToggleReflow ()
			{
				if (id_onToggleReflow == IntPtr.Zero)
					id_onToggleReflow = JNIEnv.GetMethodID (class_ref, "onToggleReflow", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onToggleReflow);
			}
	
			/// <summary>
			/// Caches the delegate for the undo/redo popup callback.
			/// </summary>
			static Delegate GetOnUndoRedoPopupClosedHandler ()
			{
				if (cb_onUndoRedoPopupClosed == null)
					cb_onUndoRedoPopupClosed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnUndoRedoPopupClosed);
				return cb_onUndoRedoPopupClosed;
			}
	
			/// <summary>
			/// Forwards the popup-closed callback from Java to the managed implementor.
			/// </summary>
			static void n_OnUndoRedoPopupClosed (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnUndoRedoPopupClosed ();
			}
	
			/// <summary>
			/// Tells the Java listener the undo/redo popup closed. The method ID is looked up on
			/// the first call only.
			/// </summary>
			public void OnUndoRedoPopupClosed ()
			{
				if (id_onUndoRedoPopupClosed == IntPtr.Zero)
					id_onUndoRedoPopupClosed = JNIEnv.GetMethodID (class_ref, "onUndoRedoPopupClosed", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onUndoRedoPopupClosed);
			}
	
			/// <summary>
			/// Caches the delegate for the options-menu callback.
			/// </summary>
			static Delegate GetOnUpdateOptionsMenuHandler ()
			{
				if (cb_onUpdateOptionsMenu == null)
					cb_onUpdateOptionsMenu = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnUpdateOptionsMenu);
				return cb_onUpdateOptionsMenu;
			}
	
			/// <summary>
			/// Resolves the peer and forwards the menu-update request without arguments.
			/// </summary>
			static void n_OnUpdateOptionsMenu (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnUpdateOptionsMenu ();
			}
	
			/// <summary>
			/// Calls onUpdateOptionsMenu on the Java listener. The ()V signature means no arguments
			/// and no return value.
			/// </summary>
			public void OnUpdateOptionsMenu ()
			{
				if (id_onUpdateOptionsMenu == IntPtr.Zero)
					id_onUpdateOptionsMenu = JNIEnv.GetMethodID (class_ref, "onUpdateOptionsMenu", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onUpdateOptionsMenu);
			}
	
			/// <summary>
			/// Caches the delegate for the timer-reset callback.
			/// </summary>
			static Delegate GetResetHideToolbarsTimerHandler ()
			{
				if (cb_resetHideToolbarsTimer == null)
					cb_resetHideToolbarsTimer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetHideToolbarsTimer);
				return cb_resetHideToolbarsTimer;
			}
	
			/// <summary>
			/// Forwards the timer-reset request from Java to the managed implementor.
			/// </summary>
			static void n_ResetHideToolbarsTimer (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ResetHideToolbarsTimer ();
			}
	
			/// <summary>
			/// Asks the Java listener to reset its toolbar-hiding timer. The invoker itself keeps
			/// no timer state.
			/// </summary>
			public void ResetHideToolbarsTimer ()
			{
				if (id_resetHideToolbarsTimer == IntPtr.Zero)
					id_resetHideToolbarsTimer = JNIEnv.GetMethodID (class_ref, "resetHideToolbarsTimer", "()V");
				JNIEnv.CallVoidMethod (Handle, id_resetHideToolbarsTimer);
			}
	
			/// <summary>
			/// The delegate's bool parameter stands for the Java boolean in (Z)V.
			/// </summary>
			static Delegate GetSetToolbarsVisible_ZHandler ()
			{
				if (cb_setToolbarsVisible_Z == null)
					cb_setToolbarsVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetToolbarsVisible_Z);
				return cb_setToolbarsVisible_Z;
			}
	
			/// <summary>
			/// The boolean needs no conversion and is passed straight to the implementor.
			/// </summary>
			static void n_SetToolbarsVisible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetToolbarsVisible (p0);
			}
	
			/// <summary>
			/// Passes the visibility flag to the Java listener. A single stack slot holds it as a
			/// Java boolean.
			/// </summary>
			public unsafe void SetToolbarsVisible (bool p0)
			{
				// The method ID is looked up once, on first use.
				if (id_setToolbarsVisible_Z == IntPtr.Zero)
					id_setToolbarsVisible_Z = JNIEnv.GetMethodID (class_ref, "setToolbarsVisible", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setToolbarsVisible_Z, __args);
			}
	
			/// <summary>
			/// Caches the delegate for the overlay-visibility callback; its shape matches the
			/// toolbar-visibility one.
			/// </summary>
			static Delegate GetSetViewerOverlayUIVisible_ZHandler ()
			{
				if (cb_setViewerOverlayUIVisible_Z == null)
					cb_setViewerOverlayUIVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetViewerOverlayUIVisible_Z);
				return cb_setViewerOverlayUIVisible_Z;
			}
	
			/// <summary>
			/// Forwards the overlay visibility flag from Java to the managed implementor.
			/// </summary>
			static void n_SetViewerOverlayUIVisible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabFragment.ITabListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetViewerOverlayUIVisible (p0);
			}
	
			/// <summary>
			/// Sends the overlay visibility flag to the Java listener. p0 is copied into a one-slot
			/// JValue array, and no references need releasing.
			/// </summary>
			public unsafe void SetViewerOverlayUIVisible (bool p0)
			{
				if (id_setViewerOverlayUIVisible_Z == IntPtr.Zero)
					id_setViewerOverlayUIVisible_Z = JNIEnv.GetMethodID (class_ref, "setViewerOverlayUIVisible", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setViewerOverlayUIVisible_Z, __args);
			}

		}
	}
}
