/*
 * Connects Java methods of the PDF viewer tab fragment to overridable C# methods, covering search
 * settings, the tab listener, thumbnail slider and toolbar visibility, the viewer top margin,
 * annotation toolbar display, alerts and toasts, timer and handler stops, reflow and RTL toggles,
 * tool changes and undo. Each Java method has a matching trio of members. A static Get…Handler
 * lazily builds and caches a delegate. A static n_… callback receives raw JNI handles from Java,
 * looks up the managed fragment and calls its virtual method. The public or protected virtual
 * method packs its arguments and calls the Java implementation through `_members`, so a managed
 * override is reachable from Java while the base behaviour stays in Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls
{
	public partial class PdfViewCtrlTabFragment : AndroidX.Fragment.App.Fragment, ixratra.PDF.PDFViewCtrl.IDocumentDownloadListener, ixratra.PDF.PDFViewCtrl.IDocumentLoadListener, ixratra.PDF.PDFViewCtrl.IPageChangeListener, ixratra.PDF.PDFViewCtrl.IRenderingListener, ixratra.PDF.PDFViewCtrl.IUniversalDocumentConversionListener, ixratra.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener, NativeReflowControl.IOnReflowTapListener
		 , NativeThumbnailSlider.IOnThumbnailSliderTrackingListener
		 , UndoRedoPopupWindow.IOnUndoRedoListener
		 , pdftron.PDF.Tools.ToolManager.IAdvancedAnnotationListener
		 , pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener
		 , pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener
		 , pdftron.PDF.Tools.ToolManager.IOnGenericMotionEventListener
		 , pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener
		 , pdftron.PDF.Tools.ToolManager.IPreToolManagerListener
		 , pdftron.PDF.Tools.ToolManager.IQuickMenuListener
		 , pdftron.PDF.Tools.ToolManager.IToolChangedListener
	{
		/// <summary>
		/// Connector named by the Register attribute below. The runtime asks it for a delegate when
		/// a managed subclass overrides SetSearchMatchCase, so Java calls reach the override.
		/// </summary>
		private static Delegate GetSetSearchMatchCase_ZHandler()
		{
			// The delegate is built once and kept in a static field. Later lookups return the same
			// instance, and the static reference keeps it reachable for as long as Java may call
			// it.
			if (cb_setSearchMatchCase_Z == null)
			{
				// The delegate parameters follow the JNI calling shape: the JNI environment
				// pointer, the handle of the Java object receiving the call, then one argument per
				// Java parameter, here a single boolean.
				cb_setSearchMatchCase_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetSearchMatchCase_Z));
			}
			return cb_setSearchMatchCase_Z;
		}

		/// <summary>
		/// Entry point Java calls when its setSearchMatchCase is dispatched to a managed override;
		/// it forwards to the virtual method so the override runs.
		/// </summary>
		private static void n_SetSearchMatchCase_Z(IntPtr jnienv, IntPtr nativeThis, bool matchCase)
		{
			// DoNotTransfer leaves ownership of the incoming handle with the Java caller, so the
			// managed wrapper never deletes a reference it does not own.
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.SetSearchMatchCase(matchCase);
		}

		/// <summary>
		/// The signature "(Z)V" means one boolean parameter and a void return; the third string
		/// names the connector method above.
		/// </summary>
		[Register("setSearchMatchCase", "(Z)V", "GetSetSearchMatchCase_ZHandler")]
		public virtual unsafe void SetSearchMatchCase(bool matchCase)
		{
			// Argument array on the stack with one slot per Java parameter; its length and order
			// must match the signature or the JNI call receives wrong values.
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(matchCase);
			// The key is the Java name joined to its signature, and the call is virtual, so a Java
			// subclass override of setSearchMatchCase runs instead of the base method.
			_members.InstanceMethods.InvokeVirtualVoidMethod("setSearchMatchCase.(Z)V", this, args);
		}

		private static Delegate GetSetSearchNavButtonsVisible_ZHandler()
		{
			if (cb_setSearchNavButtonsVisible_Z == null)
			{
				cb_setSearchNavButtonsVisible_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetSearchNavButtonsVisible_Z));
			}
			return cb_setSearchNavButtonsVisible_Z;
		}

		private static void n_SetSearchNavButtonsVisible_Z(IntPtr jnienv, IntPtr nativeThis, bool visible)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.SetSearchNavButtonsVisible(visible);
		}

		/// <summary>
		/// Same pattern as SetSearchMatchCase: "(Z)V" takes one boolean for whether the search
		/// navigation buttons are shown.
		/// </summary>
		[Register("setSearchNavButtonsVisible", "(Z)V", "GetSetSearchNavButtonsVisible_ZHandler")]
		public virtual unsafe void SetSearchNavButtonsVisible(bool visible)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(visible);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setSearchNavButtonsVisible.(Z)V", this, args);
		}

		/// <summary>
		/// The string argument arrives from Java as a raw object handle, so the delegate takes
		/// three IntPtr values rather than a managed string.
		/// </summary>
		private static Delegate GetSetSearchQuery_Ljava_lang_String_Handler()
		{
			if (cb_setSearchQuery_Ljava_lang_String_ == null)
			{
				cb_setSearchQuery_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetSearchQuery_Ljava_lang_String_));
			}
			return cb_setSearchQuery_Ljava_lang_String_;
		}

		private static void n_SetSearchQuery_Ljava_lang_String_(IntPtr jnienv, IntPtr nativeThis, IntPtr nativeQuery)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; with DoNotTransfer the caller's local
			// reference is left for the Java frame to release.
			string query = JNIEnv.GetString(nativeQuery, JniHandleOwnership.DoNotTransfer);
			fragment.SetSearchQuery(query);
		}

		[Register("setSearchQuery", "(Ljava/lang/String;)V", "GetSetSearchQuery_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSearchQuery(string query)
		{
			// Creates a new local reference to a Java copy of the query; this method owns it and
			// must delete it itself.
			IntPtr nativeQuery = JNIEnv.NewString(query);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nativeQuery);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setSearchQuery.(Ljava/lang/String;)V", this, args);
			}
			finally
			{
				// Deleting in finally releases the local reference even when the Java call throws,
				// so repeated calls do not fill the thread's local reference table.
				JNIEnv.DeleteLocalRef(nativeQuery);
			}
		}

		/// <summary>
		/// "ZZ" marks two boolean parameters, so this delegate carries both search flags in one
		/// call.
		/// </summary>
		private static Delegate GetSetSearchSettings_ZZHandler()
		{
			if (cb_setSearchSettings_ZZ == null)
			{
				cb_setSearchSettings_ZZ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool, bool>(n_SetSearchSettings_ZZ));
			}
			return cb_setSearchSettings_ZZ;
		}

		/// <summary>
		/// Java passes matchCase first and wholeWord second, matching the order of the signature.
		/// </summary>
		private static void n_SetSearchSettings_ZZ(IntPtr jnienv, IntPtr nativeThis, bool matchCase, bool wholeWord)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.SetSearchSettings(matchCase, wholeWord);
		}

		[Register("setSearchSettings", "(ZZ)V", "GetSetSearchSettings_ZZHandler")]
		public virtual unsafe void SetSearchSettings(bool matchCase, bool wholeWord)
		{
			// Two slots because "(ZZ)V" has two booleans. For example, SetSearchSettings(true,
			// false) puts true in slot 0 and false in slot 1, which Java reads as matchCase and
			// wholeWord.
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(matchCase);
			args[1] = new JniArgumentValue(wholeWord);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setSearchSettings.(ZZ)V", this, args);
		}

		private static Delegate GetSetSearchWholeWord_ZHandler()
		{
			if (cb_setSearchWholeWord_Z == null)
			{
				cb_setSearchWholeWord_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetSearchWholeWord_Z));
			}
			return cb_setSearchWholeWord_Z;
		}

		private static void n_SetSearchWholeWord_Z(IntPtr jnienv, IntPtr nativeThis, bool wholeWord)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.SetSearchWholeWord(wholeWord);
		}

		/// <summary>
		/// Same single-boolean pattern as SetSearchMatchCase, setting only the whole-word flag.
		/// </summary>
		[Register("setSearchWholeWord", "(Z)V", "GetSetSearchWholeWord_ZHandler")]
		public virtual unsafe void SetSearchWholeWord(bool wholeWord)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(wholeWord);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setSearchWholeWord.(Z)V", this, args);
		}

		/// <summary>
		/// Connector for setTabListener; the listener arrives as an object handle, so the
		/// delegate's third parameter is an IntPtr.
		/// </summary>
		private static Delegate GetSetTabListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabFragment_TabListener_Handler()
		{
			if (cb_setTabListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabFragment_TabListener_ == null)
			{
				cb_setTabListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabFragment_TabListener_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetTabListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabFragment_TabListener_));
			}
			return cb_setTabListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabFragment_TabListener_;
		}

		private static void n_SetTabListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabFragment_TabListener_(IntPtr jnienv, IntPtr nativeThis, IntPtr nativeListener)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			// The handle is resolved to the ITabListener interface, not a concrete class, so any
			// implementation Java passes can be forwarded.
			var listener = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment.ITabListener>(nativeListener, JniHandleOwnership.DoNotTransfer);
			fragment.SetTabListener(listener);
		}

		[Register("setTabListener", "(Lcom/pdftron/pdf/controls/PdfViewCtrlTabFragment$TabListener;)V", "GetSetTabListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabFragment_TabListener_Handler")]
		public virtual unsafe void SetTabListener(PdfViewCtrlTabFragment.ITabListener listener)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// A null listener becomes IntPtr.Zero, which Java receives as null. Otherwise the
			// listener must be a Java.Lang.Object to supply a handle, and the cast throws
			// InvalidCastException if it is not.
			args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object)(object)listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setTabListener.(Lcom/pdftron/pdf/controls/PdfViewCtrlTabFragment$TabListener;)V", this, args);
			// Keeps the managed listener reachable until the Java call returns, so its handle
			// stays valid while Java uses it.
			GC.KeepAlive(listener);
		}

		private static Delegate GetSetThumbSliderVisible_ZZHandler()
		{
			if (cb_setThumbSliderVisible_ZZ == null)
			{
				cb_setThumbSliderVisible_ZZ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool, bool>(n_SetThumbSliderVisible_ZZ));
			}
			return cb_setThumbSliderVisible_ZZ;
		}

		/// <summary>
		/// fromUser travels as the second boolean, after visible, following the "(ZZ)V" signature.
		/// </summary>
		private static void n_SetThumbSliderVisible_ZZ(IntPtr jnienv, IntPtr nativeThis, bool visible, bool fromUser)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.SetThumbSliderVisible(visible, fromUser);
		}

		[Register("setThumbSliderVisible", "(ZZ)V", "GetSetThumbSliderVisible_ZZHandler")]
		public virtual unsafe void SetThumbSliderVisible(bool visible, bool fromUser)
		{
			// Slot order must follow the signature: visible goes in slot 0 and fromUser in slot 1.
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(visible);
			args[1] = new JniArgumentValue(fromUser);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setThumbSliderVisible.(ZZ)V", this, args);
		}

		private static Delegate GetSetViewerTopMargin_IHandler()
		{
			if (cb_setViewerTopMargin_I == null)
			{
				// "I" in the signature is a Java int, carried here as a 32-bit C# int.
				cb_setViewerTopMargin_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetViewerTopMargin_I));
			}
			return cb_setViewerTopMargin_I;
		}

		private static void n_SetViewerTopMargin_I(IntPtr jnienv, IntPtr nativeThis, int topMargin)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.SetViewerTopMargin(topMargin);
		}

		[Register("setViewerTopMargin", "(I)V", "GetSetViewerTopMargin_IHandler")]
		public virtual unsafe void SetViewerTopMargin(int topMargin)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// The margin value is passed unchanged; this method does no range check, so any bounds
			// are enforced only in Java.
			args[0] = new JniArgumentValue(topMargin);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setViewerTopMargin.(I)V", this, args);
		}

		private static Delegate GetSetVisibilityOfImaginedToolbar_ZHandler()
		{
			if (cb_setVisibilityOfImaginedToolbar_Z == null)
			{
				cb_setVisibilityOfImaginedToolbar_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_SetVisibilityOfImaginedToolbar_Z));
			}
			return cb_setVisibilityOfImaginedToolbar_Z;
		}

		private static void n_SetVisibilityOfImaginedToolbar_Z(IntPtr jnienv, IntPtr nativeThis, bool visible)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.SetVisibilityOfImaginedToolbar(visible);
		}

		/// <summary>
		/// Same single-boolean pattern; the odd member name is used exactly as Java registers it.
		/// </summary>
		[Register("setVisibilityOfImaginedToolbar", "(Z)V", "GetSetVisibilityOfImaginedToolbar_ZHandler")]
		public virtual unsafe void SetVisibilityOfImaginedToolbar(bool visible)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(visible);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setVisibilityOfImaginedToolbar.(Z)V", this, args);
		}

		/// <summary>
		/// Connector for the four-argument showAnnotationToolbar; the delegate has six parameters,
		/// the JNI environment and target handle followed by int, two object handles and a boolean.
		/// </summary>
		private static Delegate GetShowAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ZHandler()
		{
			if (cb_showAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Z == null)
			{
				cb_showAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, IntPtr, IntPtr, bool>(n_ShowAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Z));
			}
			return cb_showAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Z;
		}

		private static void n_ShowAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Z(IntPtr jnienv, IntPtr nativeThis, int actionId, IntPtr nativeAnnot, IntPtr nativeMode, bool replaceExisting)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			// Resolves the annotation handle to its managed wrapper without taking ownership of
			// the Java reference.
			var annot = Java.Lang.Object.GetObject<ixratra.PDF.Annot>(nativeAnnot, JniHandleOwnership.DoNotTransfer);
			// The tool mode arrives as a Java object handle and is wrapped as a managed ToolMode
			// before forwarding.
			var startToolbarFromMode = Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.ToolMode>(nativeMode, JniHandleOwnership.DoNotTransfer);
			fragment.ShowAnnotationToolbar(actionId, annot, startToolbarFromMode, replaceExisting);
		}

		[Register("showAnnotationToolbar", "(ILcom/pdftron/pdf/Annot;Lcom/pdftron/pdf/tools/ToolManager$ToolMode;Z)V", "GetShowAnnotationToolbar_ILcom_pdftron_pdf_Annot_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ZHandler")]
		public virtual unsafe void ShowAnnotationToolbar(int actionId, ixratra.PDF.Annot annot, pdftron.PDF.Tools.ToolManager.ToolMode startToolbarFromMode, bool replaceExisting)
		{
			// Four slots, one per Java parameter in signature order: int, Annot, ToolMode,
			// boolean.
			JniArgumentValue* args = stackalloc JniArgumentValue[4];
			args[0] = new JniArgumentValue(actionId);
			// A null annotation or tool mode is sent as IntPtr.Zero, so Java receives null for
			// that parameter.
			args[1] = new JniArgumentValue(annot == null ? IntPtr.Zero : ((Java.Lang.Object)annot).Handle);
			args[2] = new JniArgumentValue(startToolbarFromMode == null ? IntPtr.Zero : ((Java.Lang.Object)startToolbarFromMode).Handle);
			args[3] = new JniArgumentValue(replaceExisting);
			_members.InstanceMethods.InvokeVirtualVoidMethod("showAnnotationToolbar.(ILcom/pdftron/pdf/Annot;Lcom/pdftron/pdf/tools/ToolManager$ToolMode;Z)V", this, args);
			// Both managed wrappers stay reachable until after the Java call, so their handles
			// cannot be released mid-call.
			GC.KeepAlive(annot);
			GC.KeepAlive(startToolbarFromMode);
		}

		/// <summary>
		/// Connector for a Java method with no parameters; the delegate carries only the JNI
		/// environment and the target handle.
		/// </summary>
		private static Delegate GetShowDocumentSavedToastHandler()
		{
			if (cb_showDocumentSavedToast == null)
			{
				cb_showDocumentSavedToast = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_ShowDocumentSavedToast));
			}
			return cb_showDocumentSavedToast;
		}

		private static void n_ShowDocumentSavedToast(IntPtr jnienv, IntPtr nativeThis)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.ShowDocumentSavedToast();
		}

		[Register("showDocumentSavedToast", "()V", "GetShowDocumentSavedToastHandler")]
		protected virtual unsafe void ShowDocumentSavedToast()
		{
			// Passing null as the argument pointer matches the empty "()V" signature, so no
			// argument array is allocated.
			_members.InstanceMethods.InvokeVirtualVoidMethod("showDocumentSavedToast.()V", this, null);
		}

		/// <summary>
		/// Connector for showReadOnlyAlert; the connector name is used exactly as the Register
		/// attribute below spells it, so the two must stay identical.
		/// </summary>
		private static Delegate GetShowReadOnlyAlert_Landroid_support_v4_app_DialogFragment_Handler()
		{
			if (cb_showReadOnlyAlert_Landroid_support_v4_app_DialogFragment_ == null)
			{
				cb_showReadOnlyAlert_Landroid_support_v4_app_DialogFragment_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_ShowReadOnlyAlert_Landroid_support_v4_app_DialogFragment_));
			}
			return cb_showReadOnlyAlert_Landroid_support_v4_app_DialogFragment_;
		}

		private static void n_ShowReadOnlyAlert_Landroid_support_v4_app_DialogFragment_(IntPtr jnienv, IntPtr nativeThis, IntPtr nativeDialog)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			// The dialog handle is resolved to the AndroidX DialogFragment wrapper before being
			// forwarded.
			var dialog = Java.Lang.Object.GetObject<AndroidX.Fragment.App.DialogFragment>(nativeDialog, JniHandleOwnership.DoNotTransfer);
			fragment.ShowReadOnlyAlert(dialog);
		}

		/// <summary>
		/// The JNI signature names androidx.fragment.app.DialogFragment, which must match the Java
		/// method's real parameter type for lookup to succeed.
		/// </summary>
		[Register("showReadOnlyAlert", "(Landroidx/fragment/app/DialogFragment;)V", "GetShowReadOnlyAlert_Landroid_support_v4_app_DialogFragment_Handler")]
		public virtual unsafe void ShowReadOnlyAlert(AndroidX.Fragment.App.DialogFragment dialog)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// A null dialog is passed to Java as a null reference.
			args[0] = new JniArgumentValue(dialog == null ? IntPtr.Zero : ((Java.Lang.Object)dialog).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod("showReadOnlyAlert.(Landroidx/fragment/app/DialogFragment;)V", this, args);
			// Keeps the dialog wrapper reachable until the Java call has returned.
			GC.KeepAlive(dialog);
		}

		/// <summary>
		/// Connector for stopHandlers; it follows the same lazy, cached delegate pattern as the
		/// other no-argument methods.
		/// </summary>
		private static Delegate GetStopHandlersHandler()
		{
			if (cb_stopHandlers == null)
			{
				cb_stopHandlers = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_StopHandlers));
			}
			return cb_stopHandlers;
		}

		private static void n_StopHandlers(IntPtr jnienv, IntPtr nativeThis)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.StopHandlers();
		}

		/// <summary>
		/// Protected, yet still registered, so a managed subclass override is reached when Java
		/// calls stopHandlers.
		/// </summary>
		[Register("stopHandlers", "()V", "GetStopHandlersHandler")]
		protected virtual unsafe void StopHandlers()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod("stopHandlers.()V", this, null);
		}

		private static Delegate GetStopHidePageBackButtonTimerHandler()
		{
			if (cb_stopHidePageBackButtonTimer == null)
			{
				cb_stopHidePageBackButtonTimer = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_StopHidePageBackButtonTimer));
			}
			return cb_stopHidePageBackButtonTimer;
		}

		private static void n_StopHidePageBackButtonTimer(IntPtr jnienv, IntPtr nativeThis)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.StopHidePageBackButtonTimer();
		}

		/// <summary>
		/// No-argument pattern as with StopHandlers, for the page back button timer.
		/// </summary>
		[Register("stopHidePageBackButtonTimer", "()V", "GetStopHidePageBackButtonTimerHandler")]
		protected virtual unsafe void StopHidePageBackButtonTimer()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod("stopHidePageBackButtonTimer.()V", this, null);
		}

		private static Delegate GetStopHidePageNumberIndicatorTimerHandler()
		{
			if (cb_stopHidePageNumberIndicatorTimer == null)
			{
				cb_stopHidePageNumberIndicatorTimer = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_StopHidePageNumberIndicatorTimer));
			}
			return cb_stopHidePageNumberIndicatorTimer;
		}

		private static void n_StopHidePageNumberIndicatorTimer(IntPtr jnienv, IntPtr nativeThis)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.StopHidePageNumberIndicatorTimer();
		}

		/// <summary>
		/// No-argument pattern as with StopHandlers, for the page number indicator timer.
		/// </summary>
		[Register("stopHidePageNumberIndicatorTimer", "()V", "GetStopHidePageNumberIndicatorTimerHandler")]
		protected virtual unsafe void StopHidePageNumberIndicatorTimer()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod("stopHidePageNumberIndicatorTimer.()V", this, null);
		}

		/// <summary>
		/// A Func is used because toggleReflow returns a boolean, and that value must flow back to
		/// Java.
		/// </summary>
		private static Delegate GetToggleReflowHandler()
		{
			if (cb_toggleReflow == null)
			{
				cb_toggleReflow = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_ToggleReflow));
			}
			return cb_toggleReflow;
		}

		private static bool n_ToggleReflow(IntPtr jnienv, IntPtr nativeThis)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's boolean to the Java caller as the method's result.
			return fragment.ToggleReflow();
		}

		[Register("toggleReflow", "()Z", "GetToggleReflowHandler")]
		public virtual unsafe bool ToggleReflow()
		{
			// "()Z" has no arguments and a boolean return, so the boolean variant of the virtual
			// invoke is used and its result is returned directly.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod("toggleReflow.()Z", this, null);
		}

		/// <summary>
		/// Same boolean-returning pattern as toggleReflow, applied to toggleRtlMode.
		/// </summary>
		private static Delegate GetToggleRtlModeHandler()
		{
			if (cb_toggleRtlMode == null)
			{
				cb_toggleRtlMode = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_ToggleRtlMode));
			}
			return cb_toggleRtlMode;
		}

		private static bool n_ToggleRtlMode(IntPtr jnienv, IntPtr nativeThis)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			return fragment.ToggleRtlMode();
		}

		[Register("toggleRtlMode", "()Z", "GetToggleRtlModeHandler")]
		public virtual unsafe bool ToggleRtlMode()
		{
			// The boolean comes straight from the Java implementation; its meaning is defined
			// there.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod("toggleRtlMode.()Z", this, null);
		}

		private static Delegate GetToggleViewerVisibility_ZHandler()
		{
			if (cb_toggleViewerVisibility_Z == null)
			{
				cb_toggleViewerVisibility_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_ToggleViewerVisibility_Z));
			}
			return cb_toggleViewerVisibility_Z;
		}

		private static void n_ToggleViewerVisibility_Z(IntPtr jnienv, IntPtr nativeThis, bool visible)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.ToggleViewerVisibility(visible);
		}

		/// <summary>
		/// Protected and virtual, so a subclass can change how the viewer's visibility is set while
		/// Java still routes calls to it.
		/// </summary>
		[Register("toggleViewerVisibility", "(Z)V", "GetToggleViewerVisibility_ZHandler")]
		protected virtual unsafe void ToggleViewerVisibility(bool visible)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(visible);
			_members.InstanceMethods.InvokeVirtualVoidMethod("toggleViewerVisibility.(Z)V", this, args);
		}

		/// <summary>
		/// Connector for toolChanged, which receives the new tool and the old tool as two object
		/// handles.
		/// </summary>
		private static Delegate GetToolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_Handler()
		{
			if (cb_toolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_ == null)
			{
				cb_toolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_ToolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_));
			}
			return cb_toolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_;
		}

		private static void n_ToolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_(IntPtr jnienv, IntPtr nativeThis, IntPtr nativeNewTool, IntPtr nativeOldTool)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			// Both tools are resolved as the ITool interface, in the same new-then-old order Java
			// passes them.
			var newTool = Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.ITool>(nativeNewTool, JniHandleOwnership.DoNotTransfer);
			var oldTool = Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.ITool>(nativeOldTool, JniHandleOwnership.DoNotTransfer);
			fragment.ToolChanged(newTool, oldTool);
		}

		[Register("toolChanged", "(Lcom/pdftron/pdf/tools/ToolManager$Tool;Lcom/pdftron/pdf/tools/ToolManager$Tool;)V", "GetToolChanged_Lcom_pdftron_pdf_tools_ToolManager_Tool_Lcom_pdftron_pdf_tools_ToolManager_Tool_Handler")]
		public virtual unsafe void ToolChanged(pdftron.PDF.Tools.ToolManager.ITool newTool, pdftron.PDF.Tools.ToolManager.ITool oldTool)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			// Each tool must be a Java.Lang.Object to supply a handle; a null tool is sent as
			// IntPtr.Zero.
			args[0] = new JniArgumentValue(newTool == null ? IntPtr.Zero : ((Java.Lang.Object)(object)newTool).Handle);
			args[1] = new JniArgumentValue(oldTool == null ? IntPtr.Zero : ((Java.Lang.Object)(object)oldTool).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod("toolChanged.(Lcom/pdftron/pdf/tools/ToolManager$Tool;Lcom/pdftron/pdf/tools/ToolManager$Tool;)V", this, args);
			// Both tool wrappers are kept reachable until the Java call returns.
			GC.KeepAlive(newTool);
			GC.KeepAlive(oldTool);
		}

		/// <summary>
		/// Connector for the parameterless undo overload. Its cache field is separate from that of
		/// undo(boolean), because each Java overload needs its own delegate.
		/// </summary>
		private static Delegate GetUndoHandler()
		{
			if (cb_undo == null)
			{
				cb_undo = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Undo));
			}
			return cb_undo;
		}

		private static void n_Undo(IntPtr jnienv, IntPtr nativeThis)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.Undo();
		}

		[Register("undo", "()V", "GetUndoHandler")]
		protected virtual unsafe void Undo()
		{
			// Virtual call with no arguments, as "()V" requires.
			_members.InstanceMethods.InvokeVirtualVoidMethod("undo.()V", this, null);
		}

		/// <summary>
		/// Connector for the undo(boolean) overload, distinguished from the parameterless one by
		/// the "_Z" suffix in its member and field names.
		/// </summary>
		private static Delegate GetUndo_ZHandler()
		{
			if (cb_undo_Z == null)
			{
				cb_undo_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_Undo_Z));
			}
			return cb_undo_Z;
		}

		/// <summary>
		/// Dispatches to the Undo overload that takes the boolean, so Java's undo(boolean) reaches
		/// that overload rather than the parameterless Undo.
		/// </summary>
		private static void n_Undo_Z(IntPtr jnienv, IntPtr nativeThis, bool showUndoRedoDialog)
		{
			var fragment = Java.Lang.Object.GetObject<PdfViewCtrlTabFragment>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			fragment.Undo(showUndoRedoDialog);
		}
	}
}
