/*
 * Exposes a Java tool-configuration object to C# and lets Java call back into C#. Each public
 * member packs its arguments into JNI values and looks up the Java method through the shared
 * _members table, using a "name.signature" string. It then invokes that method on the wrapped Java
 * object and turns the result into a managed peer. In the other direction, Java reaches each n_
 * static method through a delegate that a matching Get...Handler creates and caches; the n_ method
 * finds the managed ToolConfig for the incoming handle and forwards to the virtual member, so a C#
 * subclass override runs when Java calls that method. The nested invoker does the same work for
 * Java objects that implement the pan long-press callback interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Config
{
	/// <summary>
	/// <para>Represents a bundle of configuration options to be passed to PDFViewCtrlTabHostFragment.<br />
	/// All options are supplied to PDFViewCtrlTabHostFragment through the Builder class. (PDFViewCtrlTabHostFragment.Builder.)<br />
	/// Also possible, but less common, is directly supplying a ToolConfig instance to PDFViewCtrlTabHostFragment.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/config/ToolConfig", DoNotGenerateAcw=true)]
	public class ToolConfig : global::Java.Lang.Object {
		/// <summary>
		/// Each cb_ field caches the JNI callback delegate for one Java method. It stays null until
		/// its Get...Handler is first called, and after that the same delegate is returned on every
		/// call.
		/// </summary>
		static System.Delegate cb_getFontList;
		static System.Delegate cb_setFontList_Ljava_util_ArrayList_;
		static System.Delegate cb_getPanLongPressSwitchToolCallback;
		static System.Delegate cb_addQMHideItem_I;
		static System.Delegate cb_disableAnnotEditing_arrayLjava_lang_Integer_;
		static System.Delegate cb_enableAnnotEditing_arrayLjava_lang_Integer_;
		static System.Delegate cb_getAnnotationHandlerToolMode_I;
		static System.Delegate cb_getToolModeByAnnotationToolbarItemId_I;
		static System.Delegate cb_getToolModeByQMItemId_I;
		static System.Delegate cb_isAnnotEditingDisabled_I;
		static System.Delegate cb_isHideQMItem_I;
		static System.Delegate cb_putAnnotationToolModePair_ILcom_pdftron_pdf_tools_ToolManager_ToolModeBase_;
		static System.Delegate cb_putCustomToolAnnotationToolbarItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		static System.Delegate cb_putCustomToolQMItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		static System.Delegate cb_removeQMHideItem_I;
		static System.Delegate cb_setPanToolLongPressSwitchToolCallback_Lcom_pdftron_pdf_config_ToolConfig_PanLongPressSwitchToolCallback_;
		/// <summary>
		/// Raw handle of the Java class object for this binding, read from the peer members table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object machinery the member table that resolves this class's
		/// method ids.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and which managed
		/// type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the new wrapper takes over the
		/// given JNI reference or leaves it owned by the caller.
		/// </summary>
		protected ToolConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Reached by name from the Register attribute on the FontList getter. The first call wraps
		/// n_GetFontList in a delegate for the JNI bridge, and later calls reuse the cached one.
		/// </summary>
		static Delegate GetGetFontListHandler ()
		{
			if (cb_getFontList == null)
				cb_getFontList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFontList);
			return cb_getFontList;
		}

		/// <summary>
		/// Entry point when Java calls getFontList. DoNotTransfer leaves the incoming handle owned
		/// by Java, the managed FontList (possibly overridden) is read, and the list becomes a new
		/// local JNI handle that Java receives as the return value.
		/// </summary>
		static IntPtr n_GetFontList (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaList<global::pdftron.PDF.Model.FontResource>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FontList);
		}

		static Delegate GetSetFontList_Ljava_util_ArrayList_Handler ()
		{
			if (cb_setFontList_Ljava_util_ArrayList_ == null)
				cb_setFontList_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFontList_Ljava_util_ArrayList_);
			return cb_setFontList_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Entry point when Java calls setFontList: the incoming ArrayList handle is wrapped
		/// without taking ownership and then passed to the virtual FontList setter.
		/// </summary>
		static void n_SetFontList_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Config.ToolConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::pdftron.PDF.Model.FontResource> p0 = global::Android.Runtime.JavaList<global::pdftron.PDF.Model.FontResource>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FontList = p0;
		}

		/// <summary>
		/// Font resources held by the Java configuration; reads and writes both go through Java's
		/// getFontList and setFontList.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::pdftron.PDF.Model.FontResource> FontList {
			[global::Android.Runtime.Register ("getFontList", "()Ljava/util/ArrayList;", "GetGetFontListHandler")]
			get {
				// The id string is the Java method name joined to its JNI signature; _members
				// resolves it to a method id.
				const string __id = "getFontList.()Ljava/util/ArrayList;";
				try {
					// TransferLocalRef hands the local reference returned by Java to the JavaList
					// wrapper, which then owns releasing it.
					return global::Android.Runtime.JavaList<global::pdftron.PDF.Model.FontResource>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setFontList", "(Ljava/util/ArrayList;)V", "GetSetFontList_Ljava_util_ArrayList_Handler")]
			set {
				const string __id = "setFontList.(Ljava/util/ArrayList;)V";
				// Builds a Java-side list handle from the managed list before the call.
				IntPtr native_value = global::Android.Runtime.JavaList<global::pdftron.PDF.Model.FontResource>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Calls Java's static getInstance and wraps the returned object as a managed ToolConfig,
		/// handing the returned local reference to the wrapper.
		/// </summary>
		public static unsafe global::pdftron.PDF.Config.ToolConfig Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/pdftron/pdf/config/ToolConfig;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/pdftron/pdf/config/ToolConfig;";
				try {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Like every other Get...Handler here, it is found by the name given in a Register
		/// attribute and creates its delegate only once.
		/// </summary>
		static Delegate GetGetPanLongPressSwitchToolCallbackHandler ()
		{
			if (cb_getPanLongPressSwitchToolCallback == null)
				cb_getPanLongPressSwitchToolCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPanLongPressSwitchToolCallback);
			return cb_getPanLongPressSwitchToolCallback;
		}

		/// <summary>
		/// Java reaches here for getPanLongPressSwitchToolCallback; the managed property's value is
		/// converted to a local JNI handle for the return.
		/// </summary>
		static IntPtr n_GetPanLongPressSwitchToolCallback (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PanLongPressSwitchToolCallback);
		}

		/// <summary>
		/// Read-only on the C# side; the value is set through
		/// SetPanToolLongPressSwitchToolCallback, and the Java object returned by the getter is
		/// wrapped as the callback interface.
		/// </summary>
		public virtual unsafe global::pdftron.PDF.Config.ToolConfig.IPanLongPressSwitchToolCallback PanLongPressSwitchToolCallback {
			[global::Android.Runtime.Register ("getPanLongPressSwitchToolCallback", "()Lcom/pdftron/pdf/config/ToolConfig$PanLongPressSwitchToolCallback;", "GetGetPanLongPressSwitchToolCallbackHandler")]
			get {
				const string __id = "getPanLongPressSwitchToolCallback.()Lcom/pdftron/pdf/config/ToolConfig$PanLongPressSwitchToolCallback;";
				try {
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig.IPanLongPressSwitchToolCallback> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetAddQMHideItem_IHandler ()
		{
			if (cb_addQMHideItem_I == null)
				cb_addQMHideItem_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_AddQMHideItem_I);
			return cb_addQMHideItem_I;
		}

		/// <summary>
		/// Java-to-C# path for addQMHideItem: finds the managed peer and forwards the int tool mode
		/// to the virtual method.
		/// </summary>
		static void n_AddQMHideItem_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AddQMHideItem (p0);
		}

		[global::Android.Runtime.Register ("addQMHideItem", "(I)V", "GetAddQMHideItem_IHandler")]
		/// <summary>
		/// <para>Hides the corresponding tool mode/annotation created option from the quick menu.</para>
		/// </summary>
		/// <param name="p0">Any of the pre-defined tool modes.</param>
		///         <java-name>
		/// addQMHideItem
		/// </java-name>
		public virtual unsafe void AddQMHideItem (int p0)
		{
			// The int goes across as a plain JNI int, so there is no handle to convert or release
			// afterwards.
			const string __id = "addQMHideItem.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetDisableAnnotEditing_arrayLjava_lang_Integer_Handler ()
		{
			if (cb_disableAnnotEditing_arrayLjava_lang_Integer_ == null)
				cb_disableAnnotEditing_arrayLjava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DisableAnnotEditing_arrayLjava_lang_Integer_);
			return cb_disableAnnotEditing_arrayLjava_lang_Integer_;
		}

		/// <summary>
		/// Java calls disableAnnotEditing with an Integer[]. The array is read into a managed
		/// Integer[] and passed to the virtual method. Afterwards it is written back into the Java
		/// array, so the Java caller sees any element changes the managed code made.
		/// </summary>
		static void n_DisableAnnotEditing_arrayLjava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Config.ToolConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer[] p0 = (global::Java.Lang.Integer[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Integer));
			__this.DisableAnnotEditing (p0);
			// When GetArray yields null, the copy back is skipped.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

		[global::Android.Runtime.Register ("disableAnnotEditing", "([Ljava/lang/Integer;)V", "GetDisableAnnotEditing_arrayLjava_lang_Integer_Handler")]
		public virtual unsafe void DisableAnnotEditing (global::Java.Lang.Integer[] p0)
		{
			const string __id = "disableAnnotEditing.([Ljava/lang/Integer;)V";
			// Creates a Java Integer[] from the managed array for the call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the Java call, element changes made on the Java side are copied back into
				// the managed array, then the local array reference is deleted; when p0 is null
				// these steps are all skipped.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		static Delegate GetEnableAnnotEditing_arrayLjava_lang_Integer_Handler ()
		{
			if (cb_enableAnnotEditing_arrayLjava_lang_Integer_ == null)
				cb_enableAnnotEditing_arrayLjava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EnableAnnotEditing_arrayLjava_lang_Integer_);
			return cb_enableAnnotEditing_arrayLjava_lang_Integer_;
		}

		/// <summary>
		/// Mirror of the disable path: the same array copy in, dispatch to EnableAnnotEditing, and
		/// copy back.
		/// </summary>
		static void n_EnableAnnotEditing_arrayLjava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Config.ToolConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer[] p0 = (global::Java.Lang.Integer[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Integer));
			__this.EnableAnnotEditing (p0);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

		[global::Android.Runtime.Register ("enableAnnotEditing", "([Ljava/lang/Integer;)V", "GetEnableAnnotEditing_arrayLjava_lang_Integer_Handler")]
		public virtual unsafe void EnableAnnotEditing (global::Java.Lang.Integer[] p0)
		{
			// Same marshalling as DisableAnnotEditing; only the Java method differs.
			const string __id = "enableAnnotEditing.([Ljava/lang/Integer;)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		static Delegate GetGetAnnotationHandlerToolMode_IHandler ()
		{
			if (cb_getAnnotationHandlerToolMode_I == null)
				cb_getAnnotationHandlerToolMode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetAnnotationHandlerToolMode_I);
			return cb_getAnnotationHandlerToolMode_I;
		}

		/// <summary>
		/// The result of GetAnnotationHandlerToolMode is converted into a local JNI handle so Java
		/// gets an object reference.
		/// </summary>
		static IntPtr n_GetAnnotationHandlerToolMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetAnnotationHandlerToolMode (p0));
		}

		/// <summary>
		/// Asks Java for the tool mode mapped to the int key; the result is wrapped as
		/// IToolModeBase, taking ownership of the returned local reference.
		/// </summary>
		[global::Android.Runtime.Register ("getAnnotationHandlerToolMode", "(I)Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetAnnotationHandlerToolMode_IHandler")]
		public virtual unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase GetAnnotationHandlerToolMode (int p0)
		{
			const string __id = "getAnnotationHandlerToolMode.(I)Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetGetToolModeByAnnotationToolbarItemId_IHandler ()
		{
			if (cb_getToolModeByAnnotationToolbarItemId_I == null)
				cb_getToolModeByAnnotationToolbarItemId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetToolModeByAnnotationToolbarItemId_I);
			return cb_getToolModeByAnnotationToolbarItemId_I;
		}

		static IntPtr n_GetToolModeByAnnotationToolbarItemId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetToolModeByAnnotationToolbarItemId (p0));
		}

		/// <summary>
		/// Same lookup pattern as GetAnnotationHandlerToolMode, but it returns the concrete
		/// ToolMode type instead of the IToolModeBase interface.
		/// </summary>
		[global::Android.Runtime.Register ("getToolModeByAnnotationToolbarItemId", "(I)Lcom/pdftron/pdf/tools/ToolManager$ToolMode;", "GetGetToolModeByAnnotationToolbarItemId_IHandler")]
		public virtual unsafe global::pdftron.PDF.Tools.ToolManager.ToolMode GetToolModeByAnnotationToolbarItemId (int p0)
		{
			const string __id = "getToolModeByAnnotationToolbarItemId.(I)Lcom/pdftron/pdf/tools/ToolManager$ToolMode;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetGetToolModeByQMItemId_IHandler ()
		{
			if (cb_getToolModeByQMItemId_I == null)
				cb_getToolModeByQMItemId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetToolModeByQMItemId_I);
			return cb_getToolModeByQMItemId_I;
		}

		static IntPtr n_GetToolModeByQMItemId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetToolModeByQMItemId (p0));
		}

		/// <summary>
		/// Same lookup shape as GetToolModeByAnnotationToolbarItemId, sent to Java's
		/// getToolModeByQMItemId.
		/// </summary>
		[global::Android.Runtime.Register ("getToolModeByQMItemId", "(I)Lcom/pdftron/pdf/tools/ToolManager$ToolMode;", "GetGetToolModeByQMItemId_IHandler")]
		public virtual unsafe global::pdftron.PDF.Tools.ToolManager.ToolMode GetToolModeByQMItemId (int p0)
		{
			const string __id = "getToolModeByQMItemId.(I)Lcom/pdftron/pdf/tools/ToolManager$ToolMode;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetIsAnnotEditingDisabled_IHandler ()
		{
			if (cb_isAnnotEditingDisabled_I == null)
				cb_isAnnotEditingDisabled_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsAnnotEditingDisabled_I);
			return cb_isAnnotEditingDisabled_I;
		}

		/// <summary>
		/// The JNI boolean is returned directly, with no handle conversion.
		/// </summary>
		static bool n_IsAnnotEditingDisabled_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsAnnotEditingDisabled (p0);
		}

		[global::Android.Runtime.Register ("isAnnotEditingDisabled", "(I)Z", "GetIsAnnotEditingDisabled_IHandler")]
		public virtual unsafe bool IsAnnotEditingDisabled (int p0)
		{
			const string __id = "isAnnotEditingDisabled.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// InvokeVirtualBooleanMethod returns the Java boolean directly as a C# bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetIsHideQMItem_IHandler ()
		{
			if (cb_isHideQMItem_I == null)
				cb_isHideQMItem_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsHideQMItem_I);
			return cb_isHideQMItem_I;
		}

		static bool n_IsHideQMItem_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsHideQMItem (p0);
		}

		[global::Android.Runtime.Register ("isHideQMItem", "(I)Z", "GetIsHideQMItem_IHandler")]
		public virtual unsafe bool IsHideQMItem (int p0)
		{
			const string __id = "isHideQMItem.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetPutAnnotationToolModePair_ILcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Handler ()
		{
			if (cb_putAnnotationToolModePair_ILcom_pdftron_pdf_tools_ToolManager_ToolModeBase_ == null)
				cb_putAnnotationToolModePair_ILcom_pdftron_pdf_tools_ToolManager_ToolModeBase_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_PutAnnotationToolModePair_ILcom_pdftron_pdf_tools_ToolManager_ToolModeBase_);
			return cb_putAnnotationToolModePair_ILcom_pdftron_pdf_tools_ToolManager_ToolModeBase_;
		}

		/// <summary>
		/// Java-to-C# path for putAnnotationToolModePair: the int key passes through, and the tool
		/// mode handle is wrapped as IToolModeBase without taking ownership before the virtual
		/// method runs.
		/// </summary>
		static void n_PutAnnotationToolModePair_ILcom_pdftron_pdf_tools_ToolManager_ToolModeBase_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Config.ToolConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.ToolManager.IToolModeBase p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.PutAnnotationToolModePair (p0, p1);
		}

		[global::Android.Runtime.Register ("putAnnotationToolModePair", "(ILcom/pdftron/pdf/tools/ToolManager$ToolModeBase;)V", "GetPutAnnotationToolModePair_ILcom_pdftron_pdf_tools_ToolManager_ToolModeBase_Handler")]
		public virtual unsafe void PutAnnotationToolModePair (int p0, global::pdftron.PDF.Tools.ToolManager.IToolModeBase p1)
		{
			const string __id = "putAnnotationToolModePair.(ILcom/pdftron/pdf/tools/ToolManager$ToolModeBase;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null tool mode is sent as IntPtr.Zero, a Java null. A non-null value must be a
				// Java.Lang.Object, or the cast throws InvalidCastException.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p1 reachable until Java has finished using its handle.
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetPutCustomToolAnnotationToolbarItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
		{
			if (cb_putCustomToolAnnotationToolbarItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
				cb_putCustomToolAnnotationToolbarItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_PutCustomToolAnnotationToolbarItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_);
			return cb_putCustomToolAnnotationToolbarItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		}

		/// <summary>
		/// Same as the annotation tool mode path, except the handle is wrapped as the concrete
		/// ToolMode type.
		/// </summary>
		static void n_PutCustomToolAnnotationToolbarItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Config.ToolConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.ToolManager.ToolMode p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.PutCustomToolAnnotationToolbarItemPair (p0, p1);
		}

		/// <summary>
		/// Pairs an int key with a ToolMode on the Java side; the argument layout matches
		/// PutAnnotationToolModePair.
		/// </summary>
		[global::Android.Runtime.Register ("putCustomToolAnnotationToolbarItemPair", "(ILcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", "GetPutCustomToolAnnotationToolbarItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler")]
		public virtual unsafe void PutCustomToolAnnotationToolbarItemPair (int p0, global::pdftron.PDF.Tools.ToolManager.ToolMode p1)
		{
			const string __id = "putCustomToolAnnotationToolbarItemPair.(ILcom/pdftron/pdf/tools/ToolManager$ToolMode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetPutCustomToolQMItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
		{
			if (cb_putCustomToolQMItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
				cb_putCustomToolQMItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_PutCustomToolQMItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_);
			return cb_putCustomToolQMItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_;
		}

		static void n_PutCustomToolQMItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Config.ToolConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.ToolManager.ToolMode p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.PutCustomToolQMItemPair (p0, p1);
		}

		/// <summary>
		/// Same two-argument marshalling as PutCustomToolAnnotationToolbarItemPair, sent to
		/// putCustomToolQMItemPair.
		/// </summary>
		[global::Android.Runtime.Register ("putCustomToolQMItemPair", "(ILcom/pdftron/pdf/tools/ToolManager$ToolMode;)V", "GetPutCustomToolQMItemPair_ILcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler")]
		public virtual unsafe void PutCustomToolQMItemPair (int p0, global::pdftron.PDF.Tools.ToolManager.ToolMode p1)
		{
			const string __id = "putCustomToolQMItemPair.(ILcom/pdftron/pdf/tools/ToolManager$ToolMode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetRemoveQMHideItem_IHandler ()
		{
			if (cb_removeQMHideItem_I == null)
				cb_removeQMHideItem_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_RemoveQMHideItem_I);
			return cb_removeQMHideItem_I;
		}

		/// <summary>
		/// Java's call to removeQMHideItem lands here and returns the managed method's bool
		/// unchanged.
		/// </summary>
		static bool n_RemoveQMHideItem_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoveQMHideItem (p0);
		}

		[global::Android.Runtime.Register ("removeQMHideItem", "(I)Z", "GetRemoveQMHideItem_IHandler")]
		/// <summary>
		/// <para>Remove the quick-menu hide mapping of the corresponding tool mode/annotation created option</para>
		/// </summary>
		/// <returns>
		/// <para>True if this hide was changed, false if there was no effect.</para>
		/// </returns>
		/// <param name="p0">Any of the pre-defined tool modes.</param>
		///         <java-name>
		/// removeQMHideItem
		/// </java-name>
		public virtual unsafe bool RemoveQMHideItem (int p0)
		{
			// Counterpart of AddQMHideItem; the Java boolean result comes back as a C# bool.
			const string __id = "removeQMHideItem.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetSetPanToolLongPressSwitchToolCallback_Lcom_pdftron_pdf_config_ToolConfig_PanLongPressSwitchToolCallback_Handler ()
		{
			if (cb_setPanToolLongPressSwitchToolCallback_Lcom_pdftron_pdf_config_ToolConfig_PanLongPressSwitchToolCallback_ == null)
				cb_setPanToolLongPressSwitchToolCallback_Lcom_pdftron_pdf_config_ToolConfig_PanLongPressSwitchToolCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPanToolLongPressSwitchToolCallback_Lcom_pdftron_pdf_config_ToolConfig_PanLongPressSwitchToolCallback_);
			return cb_setPanToolLongPressSwitchToolCallback_Lcom_pdftron_pdf_config_ToolConfig_PanLongPressSwitchToolCallback_;
		}

		/// <summary>
		/// Java's setPanToolLongPressSwitchToolCallback lands here. The callback handle is wrapped
		/// as the interface without taking ownership and handed to the virtual setter.
		/// </summary>
		static void n_SetPanToolLongPressSwitchToolCallback_Lcom_pdftron_pdf_config_ToolConfig_PanLongPressSwitchToolCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Config.ToolConfig __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Config.ToolConfig.IPanLongPressSwitchToolCallback p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig.IPanLongPressSwitchToolCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPanToolLongPressSwitchToolCallback (p0);
		}

		[global::Android.Runtime.Register ("setPanToolLongPressSwitchToolCallback", "(Lcom/pdftron/pdf/config/ToolConfig$PanLongPressSwitchToolCallback;)V", "GetSetPanToolLongPressSwitchToolCallback_Lcom_pdftron_pdf_config_ToolConfig_PanLongPressSwitchToolCallback_Handler")]
		public virtual unsafe void SetPanToolLongPressSwitchToolCallback (global::pdftron.PDF.Config.ToolConfig.IPanLongPressSwitchToolCallback p0)
		{
			const string __id = "setPanToolLongPressSwitchToolCallback.(Lcom/pdftron/pdf/config/ToolConfig$PanLongPressSwitchToolCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is sent as a Java null. An implementation that is not a
				// Java.Lang.Object makes the cast throw.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Member table for the Java class named here. Every __id string in ToolConfig is resolved
		/// through it, and it is created once when the class is initialized.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/config/ToolConfig", typeof (ToolConfig));

		/// <summary>
		/// Wraps a Java object that implements the callback interface but has no C# class of its
		/// own, so C# code can call it through IPanLongPressSwitchToolCallback.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/config/ToolConfig$PanLongPressSwitchToolCallback", DoNotGenerateAcw=true)]
		internal class IPanLongPressSwitchToolCallbackInvoker : global::Java.Lang.Object, global::pdftron.PDF.Config.ToolConfig.IPanLongPressSwitchToolCallback {
			/// <summary>
			/// Global reference to the wrapped object's own Java class, taken in the constructor
			/// and released in Dispose; method ids are resolved against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Java class of the interface itself, used by Validate for the instance-of check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a handle as the interface through the general Java.Lang.Object lookup.
			/// </summary>
			public static new global::pdftron.PDF.Config.ToolConfig.IPanLongPressSwitchToolCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig.IPanLongPressSwitchToolCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor and rejects a handle whose object does not
			/// implement the Java interface, naming both types in the exception message.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle),
							"com.pdftron.pdf.config.ToolConfig.PanLongPressSwitchToolCallback"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference and zeroes it, so a second Dispose does not
			/// delete it again, before the base class releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs inside the base call, so an invalid handle throws before any state is
			/// set.
			/// </summary>
			public IPanLongPressSwitchToolCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class is fetched as a local reference and promoted to a global one so it
				// survives beyond this JNI frame; the local reference is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for the Java-to-C# direction of onPanLongPressSwitchTool.
			/// </summary>
			static Delegate cb_onPanLongPressSwitchTool_Lcom_pdftron_pdf_Annot_ZZ;
#pragma warning disable 0169
			static Delegate GetOnPanLongPressSwitchTool_Lcom_pdftron_pdf_Annot_ZZHandler ()
			{
				if (cb_onPanLongPressSwitchTool_Lcom_pdftron_pdf_Annot_ZZ == null)
					cb_onPanLongPressSwitchTool_Lcom_pdftron_pdf_Annot_ZZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool, IntPtr>) n_OnPanLongPressSwitchTool_Lcom_pdftron_pdf_Annot_ZZ);
				return cb_onPanLongPressSwitchTool_Lcom_pdftron_pdf_Annot_ZZ;
			}

			/// <summary>
			/// Java calls the interface method on a managed implementation. The annotation handle
			/// is wrapped without ownership, the two flags pass through, and the returned ToolMode
			/// becomes a local handle for Java.
			/// </summary>
			static IntPtr n_OnPanLongPressSwitchTool_Lcom_pdftron_pdf_Annot_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2)
			{
				global::pdftron.PDF.Config.ToolConfig.IPanLongPressSwitchToolCallback __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ToolConfig.IPanLongPressSwitchToolCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OnPanLongPressSwitchTool (p0, p1, p2));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method id cached per invoker instance; it is resolved on the first call from
			/// class_ref and the JNI signature, then reused.
			/// </summary>
			IntPtr id_onPanLongPressSwitchTool_Lcom_pdftron_pdf_Annot_ZZ;
			public unsafe global::pdftron.PDF.Tools.ToolManager.ToolMode OnPanLongPressSwitchTool (global::ixratra.PDF.Annot p0, bool p1, bool p2)
			{
				if (id_onPanLongPressSwitchTool_Lcom_pdftron_pdf_Annot_ZZ == IntPtr.Zero)
					id_onPanLongPressSwitchTool_Lcom_pdftron_pdf_Annot_ZZ = JNIEnv.GetMethodID (class_ref, "onPanLongPressSwitchTool", "(Lcom/pdftron/pdf/Annot;ZZ)Lcom/pdftron/pdf/tools/ToolManager$ToolMode;");
				// Uses JValue and JNIEnv.CallObjectMethod directly rather than _members; a null
				// annotation becomes a Java null.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// TransferLocalRef lets the returned ToolMode wrapper own the local reference Java
				// returns.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (JNIEnv.CallObjectMethod (Handle, id_onPanLongPressSwitchTool_Lcom_pdftron_pdf_Annot_ZZ, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Member table for the interface's Java name; java_class_ref reads the class handle
			/// from it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/config/ToolConfig$PanLongPressSwitchToolCallback", typeof (IPanLongPressSwitchToolCallbackInvoker));
		}

		/// <summary>
		/// The third Register argument names the invoker type used when a Java implementation of
		/// this interface must be seen from C#.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/config/ToolConfig$PanLongPressSwitchToolCallback", "", "pdftron.PDF.Config.ToolConfig/IPanLongPressSwitchToolCallbackInvoker")]
		public interface IPanLongPressSwitchToolCallback : global::Android.Runtime.IJavaObject, IDisposable {
			/// <summary>
			/// The connector string names the handler getter, the invoker class that holds it and
			/// the assembly Tools, so Java can call a C# implementation.
			/// </summary>
			[global::Android.Runtime.Register ("onPanLongPressSwitchTool", "(Lcom/pdftron/pdf/Annot;ZZ)Lcom/pdftron/pdf/tools/ToolManager$ToolMode;", "GetOnPanLongPressSwitchTool_Lcom_pdftron_pdf_Annot_ZZHandler:pdftron.PDF.Config.ToolConfig/IPanLongPressSwitchToolCallbackInvoker, Tools")]
			global::pdftron.PDF.Tools.ToolManager.ToolMode OnPanLongPressSwitchTool (global::ixratra.PDF.Annot p0, bool p1, bool p2);

		}
	}
}
