/*
 * Wraps the Java class com/pdftron/pdf/controls/DocumentActivity as a managed AppCompat activity
 * that also listens to its tab host fragment. Constants mirror the intent extra keys. Properties
 * read and write the Java instance fields on every access. Each overridable Java method has three
 * parts: a public or protected virtual method that calls the Java implementation through _members,
 * a static n_ method that Java calls and that forwards to that virtual method so managed overrides
 * run, and a Get…Handler method that builds and caches the delegate for the n_ method. The
 * connector name in each Register attribute ties a Java method to its handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls
{

    [global::Android.Runtime.Register ("com/pdftron/pdf/controls/DocumentActivity", DoNotGenerateAcw=true)]
    public partial class DocumentActivity : global::AndroidX.AppCompat.App.AppCompatActivity, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener	{
	
				/// <java-name>
		/// EXTRA_CONFIG
		/// </java-name>
		[global::Android.Runtime.Register ("EXTRA_CONFIG")]
		public const string ExtraConfig = "extra_config";       
		
		/// <summary>
		/// Intent extra key for the file password. A C# const is copied into every caller at build
		/// time, so this string must keep the same value as the Java EXTRA_FILE_PASSWORD field, as
		/// must the other Extra keys here.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("EXTRA_FILE_PASSWORD")]
		public const string ExtraFilePassword = "extra_file_password";

		/// <java-name>
		/// EXTRA_FILE_RES_ID
		/// </java-name>
		[global::Android.Runtime.Register ("EXTRA_FILE_RES_ID")]
		public const string ExtraFileResId = "extra_file_res_id";

		/// <java-name>
		/// EXTRA_FILE_URI
		/// </java-name>
		[global::Android.Runtime.Register ("EXTRA_FILE_URI")]
		public const string ExtraFileUri = "extra_file_uri";

		/// <summary>
		/// Peer member table bound to the JNI class name and this managed type. Every field access,
		/// method call and constructor call in this class goes through it and looks up the Java
		/// member by an id string of the form "name.signature".
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/DocumentActivity", typeof (DocumentActivity));

		/// <summary>
		/// Cached delegates for the Java-to-managed callbacks, one per overridable Java method.
		/// Each stays null until its Get…Handler method first runs, and is then reused for every
		/// later request.
		/// </summary>
		static Delegate cb_buildTabBundle_Landroid_net_Uri_Ljava_lang_String_;
		static Delegate cb_canRecreateActivity;
		static Delegate cb_canShowFileInFolder;
		static Delegate cb_onDocumentSelected;
		static Delegate cb_onDocumentSelected_Landroid_net_Uri_;
		static Delegate cb_onDocumentSelected_Landroid_net_Uri_Ljava_lang_String_;
		static Delegate cb_onExitSearchMode;
		static Delegate cb_onLastTabClosed;
		static Delegate cb_onNavButtonPressed;
		static Delegate cb_onOpenDocError;
		static Delegate cb_onShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I;
		static Delegate cb_onStartSearchMode;
		static Delegate cb_onTabChanged_Ljava_lang_String_;
		static Delegate cb_onTabHostHidden;
		static Delegate cb_onTabHostShown;
		static Delegate cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z;
		static Delegate cb_onToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_;
		static Delegate cb_onToolbarOptionsItemSelected_Landroid_view_MenuItem_;
		static Delegate cb_onToolbarPrepareOptionsMenu_Landroid_view_Menu_;
		static Delegate cb_startTabHostFragment_Landroid_os_Bundle_;

		/// <summary>
		/// Maps the Java field mPdfViewCtrlTabHostFragment. Nothing is cached on the managed side,
		/// so each get reads the current Java field value and each set writes straight into it.
		/// </summary>
		[global::Android.Runtime.Register ("mPdfViewCtrlTabHostFragment")]
		protected global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment MPdfViewCtrlTabHostFragment {
			get {
				const string __id = "mPdfViewCtrlTabHostFragment.Lcom/pdftron/pdf/controls/PdfViewCtrlTabHostFragment;";
				// GetObjectValue returns a new local reference. TransferLocalRef then hands that
				// reference to GetObject, which takes it over, so this getter does not delete it.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mPdfViewCtrlTabHostFragment.Lcom/pdftron/pdf/controls/PdfViewCtrlTabHostFragment;";
				// ToLocalJniHandle makes a temporary local reference for value. After SetValue,
				// the Java field holds its own reference, so the finally block deletes the
				// temporary one, even if SetValue throws, to keep the local reference table from
				// growing.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Reads and writes the Java int field mSampleRes directly as a 32-bit primitive, with no
		/// object wrapping and no reference cleanup.
		/// </summary>
		[global::Android.Runtime.Register ("mSampleRes")]
		protected int MSampleRes {
			get {
				const string __id = "mSampleRes.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mSampleRes.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Same direct int field access as MSampleRes, here for the Java field mToolbarMenuRes.
		/// </summary>
		[global::Android.Runtime.Register ("mToolbarMenuRes")]
		protected int MToolbarMenuRes {
			get {
				const string __id = "mToolbarMenuRes.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "mToolbarMenuRes.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Maps the Java field mViewerConfig. It uses the same local-reference handling as
		/// MPdfViewCtrlTabHostFragment: the get takes over the returned reference, and the set
		/// frees its temporary one in finally.
		/// </summary>
		[global::Android.Runtime.Register ("mViewerConfig")]
		protected global::pdftron.PDF.Config.ViewerConfig MViewerConfig {
			get {
				const string __id = "mViewerConfig.Lcom/pdftron/pdf/config/ViewerConfig;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Config.ViewerConfig> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mViewerConfig.Lcom/pdftron/pdf/config/ViewerConfig;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// JNI handle of the Java class, taken from the peer member table. Internal code can use it
		/// where a jclass is needed.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the runtime this class's member table so that invocations on this peer resolve
		/// against com/pdftron/pdf/controls/DocumentActivity.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold class and type tell the runtime at which class the Java bindings stop. They
		/// let it choose between a virtual and a non-virtual Java call when the instance is a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. The transfer value says whether
		/// this peer takes over javaReference or only borrows it.
		/// </summary>
		protected DocumentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java DocumentActivity. The base call starts with no handle, and the body
		/// then builds the Java side.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DocumentActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle is already set when the Java object was created first and the runtime
			// attached it to this peer, for example when Android starts the activity. Returning
			// here avoids making a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance uses GetType(), so a managed subclass gets a Java object of its
			// own Java class rather than the base class. SetHandle must run before
			// FinishCreateInstance runs the Java constructor, so that callbacks made during
			// construction can already find this peer.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Returns the delegate for the Java buildTabBundle callback, creating it only on the first
		/// call. JNINativeWrapper.CreateDelegate wraps n_BuildTabBundle… so that a managed
		/// exception is handled before control returns to Java.
		/// </summary>
		static Delegate GetBuildTabBundle_Landroid_net_Uri_Ljava_lang_String_Handler ()
		{
			if (cb_buildTabBundle_Landroid_net_Uri_Ljava_lang_String_ == null)
				cb_buildTabBundle_Landroid_net_Uri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_BuildTabBundle_Landroid_net_Uri_Ljava_lang_String_);
			return cb_buildTabBundle_Landroid_net_Uri_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for native__this and converts the
		/// arguments with DoNotTransfer, because these references belong to the calling Java frame.
		/// It then calls the virtual BuildTabBundle, so a managed override builds the bundle. The
		/// returned Bundle becomes a new local reference for Java to receive.
		/// </summary>
		static IntPtr n_BuildTabBundle_Landroid_net_Uri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			var text = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BuildTabBundle (uri, text));
		}

		/// <summary>
		/// The third Register argument names the handler above. A managed subclass that overrides
		/// BuildTabBundle is reached from Java through that handler.
		/// </summary>
		[global::Android.Runtime.Register ("buildTabBundle", "(Landroid/net/Uri;Ljava/lang/String;)Landroid/os/Bundle;", "GetBuildTabBundle_Landroid_net_Uri_Ljava_lang_String_Handler")]
		protected virtual unsafe global::Android.OS.Bundle BuildTabBundle (global::Android.Net.Uri p0, string p1)
		{
			const string __id = "buildTabBundle.(Landroid/net/Uri;Ljava/lang/String;)Landroid/os/Bundle;";
			// The Java copy of p1 is created before the try block so that finally can delete it
			// whether the call returns or throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			global::Android.OS.Bundle __result;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// For a managed subclass that overrides this method and calls base,
				// InvokeVirtualObjectMethod calls the Java implementation non-virtually, so the
				// call does not loop back through n_BuildTabBundle…. The returned local reference
				// is handed to GetObject with TransferLocalRef.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				__result = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// Keeps p0's managed peer reachable until the Java call has finished with its handle.
			global::System.GC.KeepAlive (p0);
			return __result;
		}

		static Delegate GetCanRecreateActivityHandler ()
		{
			if (cb_canRecreateActivity == null)
				cb_canRecreateActivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanRecreateActivity);
			return cb_canRecreateActivity;
		}

		/// <summary>
		/// Java-side callback. It resolves the peer and returns the managed override's boolean to
		/// Java unchanged.
		/// </summary>
		static bool n_CanRecreateActivity (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanRecreateActivity ();
		}

		/// <summary>
		/// Calls Java canRecreateActivity and returns its jboolean as a bool. It takes no
		/// arguments, so null is passed as the argument pointer.
		/// </summary>
		[global::Android.Runtime.Register ("canRecreateActivity", "()Z", "GetCanRecreateActivityHandler")]
		public virtual unsafe bool CanRecreateActivity ()
		{
			const string __id = "canRecreateActivity.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		static Delegate GetCanShowFileInFolderHandler ()
		{
			if (cb_canShowFileInFolder == null)
				cb_canShowFileInFolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanShowFileInFolder);
			return cb_canShowFileInFolder;
		}

		/// <summary>
		/// Java-side callback for canShowFileInFolder. It resolves the peer without taking over the
		/// reference and returns the override's answer.
		/// </summary>
		static bool n_CanShowFileInFolder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanShowFileInFolder ();
		}

		/// <summary>
		/// Calls Java canShowFileInFolder with no arguments and returns its boolean result.
		/// </summary>
		[global::Android.Runtime.Register ("canShowFileInFolder", "()Z", "GetCanShowFileInFolderHandler")]
		public virtual unsafe bool CanShowFileInFolder ()
		{
			const string __id = "canShowFileInFolder.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// The three onDocumentSelected overloads differ only by JNI signature. Each has its own
		/// cached delegate and its own handler, matched through the signature in the Register
		/// attribute.
		/// </summary>
		static Delegate GetOnDocumentSelectedHandler ()
		{
			if (cb_onDocumentSelected == null)
				cb_onDocumentSelected = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDocumentSelected);
			return cb_onDocumentSelected;
		}

		/// <summary>
		/// Forwards the no-argument onDocumentSelected from Java to the managed virtual method.
		/// </summary>
		static void n_OnDocumentSelected (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDocumentSelected ();
		}

		[global::Android.Runtime.Register ("onDocumentSelected", "()V", "GetOnDocumentSelectedHandler")]
		protected virtual unsafe void OnDocumentSelected ()
		{
			const string __id = "onDocumentSelected.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetOnDocumentSelected_Landroid_net_Uri_Handler ()
		{
			if (cb_onDocumentSelected_Landroid_net_Uri_ == null)
				cb_onDocumentSelected_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDocumentSelected_Landroid_net_Uri_);
			return cb_onDocumentSelected_Landroid_net_Uri_;
		}

		/// <summary>
		/// Wraps the borrowed Uri reference in a managed object without taking it over, then
		/// forwards it to the one-argument overload.
		/// </summary>
		static void n_OnDocumentSelected_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDocumentSelected (uri);
		}

		[global::Android.Runtime.Register ("onDocumentSelected", "(Landroid/net/Uri;)V", "GetOnDocumentSelected_Landroid_net_Uri_Handler")]
		protected virtual unsafe void OnDocumentSelected (global::Android.Net.Uri p0)
		{
			// A null Uri is passed to Java as a zero handle, which Java sees as null.
			const string __id = "onDocumentSelected.(Landroid/net/Uri;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
		}

		static Delegate GetOnDocumentSelected_Landroid_net_Uri_Ljava_lang_String_Handler ()
		{
			if (cb_onDocumentSelected_Landroid_net_Uri_Ljava_lang_String_ == null)
				cb_onDocumentSelected_Landroid_net_Uri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDocumentSelected_Landroid_net_Uri_Ljava_lang_String_);
			return cb_onDocumentSelected_Landroid_net_Uri_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both borrowed arguments, a Uri and a Java string read into a managed string,
		/// before calling the two-argument override.
		/// </summary>
		static void n_OnDocumentSelected_Landroid_net_Uri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			var text = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnDocumentSelected (uri, text);
		}

		[global::Android.Runtime.Register ("onDocumentSelected", "(Landroid/net/Uri;Ljava/lang/String;)V", "GetOnDocumentSelected_Landroid_net_Uri_Ljava_lang_String_Handler")]
		protected virtual unsafe void OnDocumentSelected (global::Android.Net.Uri p0, string p1)
		{
			const string __id = "onDocumentSelected.(Landroid/net/Uri;Ljava/lang/String;)V";
			// The Java string for p1 is freed in finally. KeepAlive for p0 also sits in finally,
			// so it runs after the Java call on both paths.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate GetOnExitSearchModeHandler ()
		{
			if (cb_onExitSearchMode == null)
				cb_onExitSearchMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnExitSearchMode);
			return cb_onExitSearchMode;
		}

		/// <summary>
		/// Java-side callback for onExitSearchMode. Resolves the peer and runs the managed
		/// override.
		/// </summary>
		static void n_OnExitSearchMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnExitSearchMode ();
		}

		/// <summary>
		/// The no-argument void callbacks onExitSearchMode, onLastTabClosed, onNavButtonPressed,
		/// onOpenDocError, onStartSearchMode, onTabHostHidden and onTabHostShown all follow this
		/// pattern: pass null arguments to InvokeVirtualVoidMethod under their own id.
		/// </summary>
		[global::Android.Runtime.Register ("onExitSearchMode", "()V", "GetOnExitSearchModeHandler")]
		public virtual unsafe void OnExitSearchMode ()
		{
			const string __id = "onExitSearchMode.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetOnLastTabClosedHandler ()
		{
			if (cb_onLastTabClosed == null)
				cb_onLastTabClosed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLastTabClosed);
			return cb_onLastTabClosed;
		}

		/// <summary>
		/// Java-side callback for onLastTabClosed. Resolves the peer without taking over the
		/// reference and runs the override.
		/// </summary>
		static void n_OnLastTabClosed (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLastTabClosed ();
		}

		[global::Android.Runtime.Register ("onLastTabClosed", "()V", "GetOnLastTabClosedHandler")]
		public virtual unsafe void OnLastTabClosed ()
		{
			const string __id = "onLastTabClosed.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetOnNavButtonPressedHandler ()
		{
			if (cb_onNavButtonPressed == null)
				cb_onNavButtonPressed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnNavButtonPressed);
			return cb_onNavButtonPressed;
		}

		/// <summary>
		/// Java-side callback for onNavButtonPressed. Forwards to the managed virtual method.
		/// </summary>
		static void n_OnNavButtonPressed (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnNavButtonPressed ();
		}

		[global::Android.Runtime.Register ("onNavButtonPressed", "()V", "GetOnNavButtonPressedHandler")]
		public virtual unsafe void OnNavButtonPressed ()
		{
			const string __id = "onNavButtonPressed.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetOnOpenDocErrorHandler ()
		{
			if (cb_onOpenDocError == null)
				cb_onOpenDocError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnOpenDocError);
			return cb_onOpenDocError;
		}

		/// <summary>
		/// Java-side callback for onOpenDocError. Forwards to the managed virtual method.
		/// </summary>
		static void n_OnOpenDocError (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnOpenDocError ();
		}

		[global::Android.Runtime.Register ("onOpenDocError", "()V", "GetOnOpenDocErrorHandler")]
		public virtual unsafe void OnOpenDocError ()
		{
			const string __id = "onOpenDocError.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetOnShowFileInFolder_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_onShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_onShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_OnShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I);
			return cb_onShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// The two borrowed Java strings are copied into managed strings. The int p2 comes as a
		/// primitive and is passed on as is.
		/// </summary>
		static void n_OnShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var first = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var second = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnShowFileInFolder (first, second, p2);
		}

		[global::Android.Runtime.Register ("onShowFileInFolder", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetOnShowFileInFolder_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe void OnShowFileInFolder (string p0, string p1, int p2)
		{
			const string __id = "onShowFileInFolder.(Ljava/lang/String;Ljava/lang/String;I)V";
			// Both Java strings are made before the try block, and both are deleted in finally. If
			// the call throws, neither local reference is left behind.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The int goes into the argument array directly as a JNI int, with no reference to
				// free.
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate GetOnStartSearchModeHandler ()
		{
			if (cb_onStartSearchMode == null)
				cb_onStartSearchMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStartSearchMode);
			return cb_onStartSearchMode;
		}

		/// <summary>
		/// Java-side callback for onStartSearchMode. Forwards to the managed virtual method.
		/// </summary>
		static void n_OnStartSearchMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStartSearchMode ();
		}

		[global::Android.Runtime.Register ("onStartSearchMode", "()V", "GetOnStartSearchModeHandler")]
		public virtual unsafe void OnStartSearchMode ()
		{
			const string __id = "onStartSearchMode.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetOnTabChanged_Ljava_lang_String_Handler ()
		{
			if (cb_onTabChanged_Ljava_lang_String_ == null)
				cb_onTabChanged_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTabChanged_Ljava_lang_String_);
			return cb_onTabChanged_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the borrowed Java string into a managed string and passes it to OnTabChanged.
		/// </summary>
		static void n_OnTabChanged_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var tag = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTabChanged (tag);
		}

		[global::Android.Runtime.Register ("onTabChanged", "(Ljava/lang/String;)V", "GetOnTabChanged_Ljava_lang_String_Handler")]
		public virtual unsafe void OnTabChanged (string p0)
		{
			const string __id = "onTabChanged.(Ljava/lang/String;)V";
			// The Java copy of p0 exists only for the length of the call and is deleted in
			// finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetOnTabHostHiddenHandler ()
		{
			if (cb_onTabHostHidden == null)
				cb_onTabHostHidden = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTabHostHidden);
			return cb_onTabHostHidden;
		}

		/// <summary>
		/// Java-side callback for onTabHostHidden. Forwards to the managed virtual method.
		/// </summary>
		static void n_OnTabHostHidden (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTabHostHidden ();
		}

		[global::Android.Runtime.Register ("onTabHostHidden", "()V", "GetOnTabHostHiddenHandler")]
		public virtual unsafe void OnTabHostHidden ()
		{
			const string __id = "onTabHostHidden.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetOnTabHostShownHandler ()
		{
			if (cb_onTabHostShown == null)
				cb_onTabHostShown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTabHostShown);
			return cb_onTabHostShown;
		}

		/// <summary>
		/// Java-side callback for onTabHostShown. Forwards to the managed virtual method.
		/// </summary>
		static void n_OnTabHostShown (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTabHostShown ();
		}

		[global::Android.Runtime.Register ("onTabHostShown", "()V", "GetOnTabHostShownHandler")]
		public virtual unsafe void OnTabHostShown ()
		{
			const string __id = "onTabHostShown.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetOnTabPaused_Lcom_pdftron_pdf_model_FileInfo_ZHandler ()
		{
			if (cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z == null)
				cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z);
			return cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z;
		}

		/// <summary>
		/// Wraps the borrowed FileInfo reference without taking it over. The bool comes across from
		/// Java's jboolean and is passed through as is.
		/// </summary>
		static void n_OnTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var fileInfo = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTabPaused (fileInfo, p1);
		}

		[global::Android.Runtime.Register ("onTabPaused", "(Lcom/pdftron/pdf/model/FileInfo;Z)V", "GetOnTabPaused_Lcom_pdftron_pdf_model_FileInfo_ZHandler")]
		public virtual unsafe void OnTabPaused (global::pdftron.PDF.Model.FileInfo p0, bool p1)
		{
			const string __id = "onTabPaused.(Lcom/pdftron/pdf/model/FileInfo;Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null FileInfo becomes a zero handle. The bool is stored in the argument array as a
			// JNI boolean.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
		}

		static Delegate GetOnToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_Handler ()
		{
			if (cb_onToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_ == null)
				cb_onToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_);
			return cb_onToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_;
		}

		/// <summary>
		/// Wraps the borrowed menu and inflater references. For the IMenu interface, GetObject
		/// supplies a managed object that implements it over the Java menu. The override's boolean
		/// is returned to Java.
		/// </summary>
		static bool n_OnToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var menu = global::Java.Lang.Object.GetObject<global::Android.Views.IMenu> (native_p0, JniHandleOwnership.DoNotTransfer);
			var inflater = global::Java.Lang.Object.GetObject<global::Android.Views.MenuInflater> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.OnToolbarCreateOptionsMenu (menu, inflater);
		}

		[global::Android.Runtime.Register ("onToolbarCreateOptionsMenu", "(Landroid/view/Menu;Landroid/view/MenuInflater;)Z", "GetOnToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_Handler")]
		public virtual unsafe bool OnToolbarCreateOptionsMenu (global::Android.Views.IMenu p0, global::Android.Views.MenuInflater p1)
		{
			const string __id = "onToolbarCreateOptionsMenu.(Landroid/view/Menu;Landroid/view/MenuInflater;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Casting to Java.Lang.Object throws InvalidCastException if p0 or p1 is not null but
			// is a managed implementation that does not derive from Java.Lang.Object.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The result is held until both KeepAlive calls have run, so the menu objects stay
			// reachable through the whole Java call.
			var __result = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
			return __result;
		}

		static Delegate GetOnToolbarOptionsItemSelected_Landroid_view_MenuItem_Handler ()
		{
			if (cb_onToolbarOptionsItemSelected_Landroid_view_MenuItem_ == null)
				cb_onToolbarOptionsItemSelected_Landroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnToolbarOptionsItemSelected_Landroid_view_MenuItem_);
			return cb_onToolbarOptionsItemSelected_Landroid_view_MenuItem_;
		}

		/// <summary>
		/// Wraps the borrowed menu item reference as IMenuItem and returns the override's boolean
		/// to Java.
		/// </summary>
		static bool n_OnToolbarOptionsItemSelected_Landroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var item = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnToolbarOptionsItemSelected (item);
		}

		[global::Android.Runtime.Register ("onToolbarOptionsItemSelected", "(Landroid/view/MenuItem;)Z", "GetOnToolbarOptionsItemSelected_Landroid_view_MenuItem_Handler")]
		public virtual unsafe bool OnToolbarOptionsItemSelected (global::Android.Views.IMenuItem p0)
		{
			const string __id = "onToolbarOptionsItemSelected.(Landroid/view/MenuItem;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// As with the menu overloads, a non-null p0 must derive from Java.Lang.Object for this
			// cast to succeed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __result = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
			return __result;
		}

		static Delegate GetOnToolbarPrepareOptionsMenu_Landroid_view_Menu_Handler ()
		{
			if (cb_onToolbarPrepareOptionsMenu_Landroid_view_Menu_ == null)
				cb_onToolbarPrepareOptionsMenu_Landroid_view_Menu_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnToolbarPrepareOptionsMenu_Landroid_view_Menu_);
			return cb_onToolbarPrepareOptionsMenu_Landroid_view_Menu_;
		}

		/// <summary>
		/// Wraps the borrowed menu reference and returns the override's boolean for
		/// onToolbarPrepareOptionsMenu.
		/// </summary>
		static bool n_OnToolbarPrepareOptionsMenu_Landroid_view_Menu_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var menu = global::Java.Lang.Object.GetObject<global::Android.Views.IMenu> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnToolbarPrepareOptionsMenu (menu);
		}

		[global::Android.Runtime.Register ("onToolbarPrepareOptionsMenu", "(Landroid/view/Menu;)Z", "GetOnToolbarPrepareOptionsMenu_Landroid_view_Menu_Handler")]
		public virtual unsafe bool OnToolbarPrepareOptionsMenu (global::Android.Views.IMenu p0)
		{
			const string __id = "onToolbarPrepareOptionsMenu.(Landroid/view/Menu;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __result = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
			return __result;
		}

		static Delegate GetStartTabHostFragment_Landroid_os_Bundle_Handler ()
		{
			if (cb_startTabHostFragment_Landroid_os_Bundle_ == null)
				cb_startTabHostFragment_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartTabHostFragment_Landroid_os_Bundle_);
			return cb_startTabHostFragment_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Wraps the borrowed Bundle reference and passes it to StartTabHostFragment, so a managed
		/// override receives the arguments Java supplied.
		/// </summary>
		static void n_StartTabHostFragment_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<DocumentActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var args = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartTabHostFragment (args);
		}

		/// <summary>
		/// Passes the Bundle handle to Java startTabHostFragment, or a zero handle for null, and
		/// keeps p0 reachable until the call returns.
		/// </summary>
		[global::Android.Runtime.Register ("startTabHostFragment", "(Landroid/os/Bundle;)V", "GetStartTabHostFragment_Landroid_os_Bundle_Handler")]
		protected virtual unsafe void StartTabHostFragment (global::Android.OS.Bundle p0)
		{
			const string __id = "startTabHostFragment.(Landroid/os/Bundle;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
		}
    }
}
