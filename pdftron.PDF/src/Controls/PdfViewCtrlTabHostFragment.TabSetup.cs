/*
 * Exposes a Java tab-host fragment to C# by routing every property and method through the JNI
 * peer-member table `_members`, with each member keyed by its Java name plus type descriptor.
 * Field properties read and write Java instance fields directly, and method wrappers call the Java
 * method with virtual dispatch. For each virtual member, a static handler factory and an `n_`
 * callback let Java call back into a managed override. Every Java string or object handle the
 * wrapper creates for an argument is released in a `finally` block. Returned handles are adopted
 * with `TransferLocalRef`, so the wrapper that receives them owns them.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;
using Android.Content.PM;
using Google.Android.Material.Tabs;
using Java.Interop;
using pdftron.PDF.Config;
using pdftron.PDF.Controls;
using pdftron.PDF.Dialog;
using pdftron.PDF.Tools.Utils;
using AndroidX.AppCompat.Widget;

namespace pdftron.PDF.Controls {
	public partial class PdfViewCtrlTabHostFragment : global::AndroidX.Fragment.App.Fragment, global::Google.Android.Material.Tabs.TabLayout.IOnTabSelectedListener, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Android.Views.View.IOnLayoutChangeListener, global::Android.Views.View.IOnSystemUiVisibilityChangeListener, NativeAnnotationToolbar.IAnnotationToolbarListener, BookmarksTabLayout.IBookmarksTabsListener, PdfViewCtrlTabFragment.ITabListener, SearchResultsView.ISearchResultsListener, ThumbnailsViewFragment.IOnExportThumbnailsListener, ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener, ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener, UserCropDialogFragment.IOnUserCropDialogDismissListener, UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener, global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListener, global::pdftron.PDF.Dialog.ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener {
		/// <summary>
		/// Binds the Java instance field `mStartupTabTag`; no managed copy is kept, so every get
		/// and set goes to the Java object.
		/// </summary>
		[Register ("mStartupTabTag")]
		protected string MStartupTabTag {
			get {
				// `TransferLocalRef` hands the local reference returned for the field to
				// `GetString`, which reads the characters and releases the reference, so repeated
				// reads do not pile up local references.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mStartupTabTag.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Builds a Java string as a local reference; the Java field keeps the string
				// object after the local reference is deleted below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mStartupTabTag.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					// Runs even if `SetValue` throws, so the local reference is always freed;
					// leaving it would fill the JNI local-reference table when this setter runs
					// many times in one native frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The lookup key joins the field name and its JNI descriptor with a dot; `I` marks a Java
		/// int, so the value crosses as a plain `int` and there is no handle to free.
		/// </summary>
		[Register ("mSystemWindowInsetTop")]
		protected int MSystemWindowInsetTop {
			get {
				return _members.InstanceFields.GetInt32Value ("mSystemWindowInsetTop.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mSystemWindowInsetTop.I", this, value);
			}
		}

		/// <summary>
		/// Binds a Java `java.util.List` field to a non-generic `IList`; the getter wraps whatever
		/// list object the field holds at the moment of the call.
		/// </summary>
		[Register ("mTabHostListeners")]
		protected System.Collections.IList MTabHostListeners {
			get {
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("mTabHostListeners.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Converts the managed list into a Java list handle owned by this setter, which is
				// why it is deleted in the `finally` after the field is set.
				var native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mTabHostListeners.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Returns the managed wrapper for the `CustomFragmentTabLayout` the Java field refers to;
		/// the descriptor must match the Java class path exactly, or the field lookup fails.
		/// </summary>
		[Register ("mTabLayout")]
		protected CustomFragmentTabLayout MTabLayout {
			get {
				return global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.CustomFragmentTabLayout> (_members.InstanceFields.GetObjectValue ("mTabLayout.Lcom/pdftron/pdf/controls/CustomFragmentTabLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// `ToLocalJniHandle` yields a new local reference to the wrapper's Java object, so
				// the setter deletes it after storing; a null value is stored as Java null.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mTabLayout.Lcom/pdftron/pdf/controls/CustomFragmentTabLayout;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same read and write pattern as the tab layout field, typed to `ThumbnailsViewFragment`.
		/// </summary>
		[Register ("mThumbFragment")]
		protected ThumbnailsViewFragment MThumbFragment {
			get {
				return global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.ThumbnailsViewFragment> (_members.InstanceFields.GetObjectValue ("mThumbFragment.Lcom/pdftron/pdf/controls/ThumbnailsViewFragment;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mThumbFragment.Lcom/pdftron/pdf/controls/ThumbnailsViewFragment;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same pattern, typed to the AndroidX AppCompat `Toolbar`; the descriptor uses the
		/// `androidx/appcompat/widget` class path.
		/// </summary>
		[Register ("mToolbar")]
		protected global::AndroidX.AppCompat.Widget.Toolbar MToolbar {
			get {
				return global::Java.Lang.Object.GetObject<global::AndroidX.AppCompat.Widget.Toolbar> (_members.InstanceFields.GetObjectValue ("mToolbar.Landroidx/appcompat/widget/Toolbar;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mToolbar.Landroidx/appcompat/widget/Toolbar;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Plain int field read and written straight through JNI with no handle management.
		/// </summary>
		[Register ("mToolbarMenuRes")]
		protected int MToolbarMenuRes {
			get {
				return _members.InstanceFields.GetInt32Value ("mToolbarMenuRes.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mToolbarMenuRes.I", this, value);
			}
		}

		/// <summary>
		/// Same int-field pattern as `MToolbarMenuRes`.
		/// </summary>
		[Register ("mToolbarNavRes")]
		protected int MToolbarNavRes {
			get {
				return _members.InstanceFields.GetInt32Value ("mToolbarNavRes.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mToolbarNavRes.I", this, value);
			}
		}

		/// <summary>
		/// Same object-field pattern, typed to `ViewerConfig`.
		/// </summary>
		[Register ("mViewerConfig")]
		protected ViewerConfig MViewerConfig {
			get {
				return global::Java.Lang.Object.GetObject<pdftron.PDF.Config.ViewerConfig> (_members.InstanceFields.GetObjectValue ("mViewerConfig.Lcom/pdftron/pdf/config/ViewerConfig;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mViewerConfig.Lcom/pdftron/pdf/config/ViewerConfig;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Exposes the JNI class handle held by `_members` so other code in this type can reference
		/// the Java class without looking it up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the `Java.Lang.Object` machinery this type's member table so that inherited calls
		/// resolve against the Java class bound here.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this managed type is bound to; the `Java.Lang.Object` base
		/// compares it with the runtime class when dispatching calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the matching managed type, which the base uses alongside `ThresholdClass`.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; `transfer` says whether this
		/// wrapper takes over the reference it is given.
		/// </summary>
		protected PdfViewCtrlTabHostFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe PdfViewCtrlTabHostFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means a Java instance is already attached, for example when
			// the object is being created from the Java side, so a second Java object must not be
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// Starts construction of the Java peer using the runtime managed type, so a C#
			// subclass gets a Java object whose overrides call back into it.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be attached before `FinishCreateInstance` runs, because finishing
			// calls the Java constructor on this wrapper's object.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Builds the JNI callback delegate on first request and caches it in a static field, so
		/// every later registration reuses one delegate instead of allocating a new one.
		/// </summary>
		static Delegate GetGetCurrentPdfViewCtrlFragmentHandler ()
		{
			if (cb_getCurrentPdfViewCtrlFragment == null)
				cb_getCurrentPdfViewCtrlFragment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentPdfViewCtrlFragment);
			return cb_getCurrentPdfViewCtrlFragment;
		}

		/// <summary>
		/// Called from Java when Java code calls `getCurrentPdfViewCtrlFragment`; it finds the
		/// managed wrapper without taking ownership of `native__this`, runs the managed property
		/// and returns a new local handle for the result.
		/// </summary>
		static IntPtr n_GetCurrentPdfViewCtrlFragment (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CurrentPdfViewCtrlFragment);
		}

		/// <summary>
		/// The getter dispatches virtually on the Java side, so a Java override runs; a managed
		/// override replaces this getter and is reached from Java through the registered callback.
		/// </summary>
		public virtual unsafe global::pdftron.PDF.Controls.PdfViewCtrlTabFragment CurrentPdfViewCtrlFragment {
			[Register ("getCurrentPdfViewCtrlFragment", "()Lcom/pdftron/pdf/controls/PdfViewCtrlTabFragment;", "GetGetCurrentPdfViewCtrlFragmentHandler")]
			get {
				// The Java method's returned local reference is handed to `GetObject`, which
				// releases it once the managed wrapper has been resolved.
				return global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabFragment> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCurrentPdfViewCtrlFragment.()Lcom/pdftron/pdf/controls/PdfViewCtrlTabFragment;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same cached-delegate pattern for the `getCurrentTabTag` callback.
		/// </summary>
		static Delegate GetGetCurrentTabTagHandler ()
		{
			if (cb_getCurrentTabTag == null)
				cb_getCurrentTabTag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentTabTag);
			return cb_getCurrentTabTag;
		}

		static IntPtr n_GetCurrentTabTag (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string to a new Java string local reference, which becomes the
			// callback's return value for Java to use.
			return JNIEnv.NewString (__this.CurrentTabTag);
		}

		/// <summary>
		/// Protected, so only subclasses can read or override it; the Java string result is
		/// converted and its local reference released in a single step.
		/// </summary>
		protected virtual unsafe string CurrentTabTag {
			[Register ("getCurrentTabTag", "()Ljava/lang/String;", "GetGetCurrentTabTagHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCurrentTabTag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the `getTabCount` callback; an int result needs no handle
		/// conversion.
		/// </summary>
		static Delegate GetGetTabCountHandler ()
		{
			if (cb_getTabCount == null)
				cb_getTabCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTabCount);
			return cb_getTabCount;
		}

		static int n_GetTabCount (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TabCount;
		}

		/// <summary>
		/// Reads the count from the Java method on each access; nothing is cached on the managed
		/// side, so the value is always current.
		/// </summary>
		public virtual unsafe int TabCount {
			[Register ("getTabCount", "()I", "GetGetTabCountHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTabCount.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the `getToolbarHeight` callback.
		/// </summary>
		static Delegate GetGetToolbarHeightHandler ()
		{
			if (cb_getToolbarHeight == null)
				cb_getToolbarHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetToolbarHeight);
			return cb_getToolbarHeight;
		}

		static int n_GetToolbarHeight (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ToolbarHeight;
		}

		/// <summary>
		/// Same pass-through int getter pattern as `TabCount`.
		/// </summary>
		public virtual unsafe int ToolbarHeight {
			[Register ("getToolbarHeight", "()I", "GetGetToolbarHeightHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getToolbarHeight.()I", this, null);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the `addHostListener` callback, which takes one object argument.
		/// </summary>
		static Delegate GetAddHostListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabHostFragment_TabHostListener_Handler ()
		{
			if (cb_addHostListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabHostFragment_TabHostListener_ == null)
				cb_addHostListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabHostFragment_TabHostListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddHostListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabHostFragment_TabHostListener_);
			return cb_addHostListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabHostFragment_TabHostListener_;
		}

		static void n_AddHostListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabHostFragment_TabHostListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle comes from Java and is borrowed for the call only, hence
			// `DoNotTransfer`.
			pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener p0 = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddHostListener (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// The registration ties this method to the Java signature taking the nested
		/// `TabHostListener` interface, named with `$` in the descriptor.
		/// </summary>
		[Register ("addHostListener", "(Lcom/pdftron/pdf/controls/PdfViewCtrlTabHostFragment$TabHostListener;)V", "GetAddHostListener_Lcom_pdftron_pdf_controls_PdfViewCtrlTabHostFragment_TabHostListener_Handler")]
		public virtual unsafe void AddHostListener (pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener p0)
		{
			const string __id = "addHostListener.(Lcom/pdftron/pdf/controls/PdfViewCtrlTabHostFragment$TabHostListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is passed to Java as a zero handle, that is Java null; whatever the
			// Java method does with null decides the outcome.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener wrapper alive until the JNI call returns, so its handle cannot be
			// collected while Java is still reading it.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cached delegate for the no-argument `addNewPage` callback.
		/// </summary>
		static Delegate GetAddNewPageHandler ()
		{
			if (cb_addNewPage == null)
				cb_addNewPage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddNewPage);
			return cb_addNewPage;
		}

		static void n_AddNewPage (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddNewPage ();
		}

		/// <summary>
		/// Protected hook that runs the Java method with no arguments and no return value.
		/// </summary>
		[Register ("addNewPage", "()V", "GetAddNewPageHandler")]
		protected virtual unsafe void AddNewPage ()
		{
			const string __id = "addNewPage.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for `addTab`; the delegate type lists the receiver, one bundle, four
		/// strings and an int, then an object result.
		/// </summary>
		static Delegate GetAddTab_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_addTab_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_addTab_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddTab_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I);
			return cb_addTab_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Every incoming string and the bundle are borrowed handles; the managed override's
		/// returned `Tab` is turned into a new local handle for Java.
		/// </summary>
		static IntPtr n_AddTab_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, int p5)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			global::Google.Android.Material.Tabs.TabLayout.Tab __ret = __this.AddTab (p0, p1, p2, p3, p4, p5);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
		#pragma warning restore 0169

		[Register ("addTab", "(Landroid/os/Bundle;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Lcom/google/android/material/tabs/TabLayout$Tab;", "GetAddTab_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe global::Google.Android.Material.Tabs.TabLayout.Tab AddTab (global::Android.OS.Bundle p0, string p1, string p2, string p3, string p4, int p5)
		{
			const string __id = "addTab.(Landroid/os/Bundle;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)Lcom/google/android/material/tabs/TabLayout$Tab;";
			// Creates four Java string local references before the call; all four are freed in the
			// `finally`, even if the call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			global::Google.Android.Material.Tabs.TabLayout.Tab __r;
			try {
				// Argument slots follow the Java parameter order exactly: bundle, four strings,
				// int; a wrong order would silently pass values to the wrong parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (p5);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Adopts the returned `Tab` reference, so the wrapper owns it and the runtime
				// releases it.
				__r = global::Java.Lang.Object.GetObject<global::Google.Android.Material.Tabs.TabLayout.Tab> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
			}
			// Keeps the bundle wrapper reachable until after the call; the strings need no such
			// step because their handles were created here and deleted above.
			GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Cached delegate for the no-argument `adjustConfiguration` callback.
		/// </summary>
		static Delegate GetAdjustConfigurationHandler ()
		{
			if (cb_adjustConfiguration == null)
				cb_adjustConfiguration = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AdjustConfiguration);
			return cb_adjustConfiguration;
		}

		static void n_AdjustConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AdjustConfiguration ();
		}

		/// <summary>
		/// Protected hook; the virtual Java call lets a Java subclass replace the behaviour.
		/// </summary>
		[Register ("adjustConfiguration", "()V", "GetAdjustConfigurationHandler")]
		protected virtual unsafe void AdjustConfiguration ()
		{
			const string __id = "adjustConfiguration.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for `canAddNewDocumentToTabList`, taking an int and returning a boolean.
		/// </summary>
		static Delegate GetCanAddNewDocumentToTabList_IHandler ()
		{
			if (cb_canAddNewDocumentToTabList_I == null)
				cb_canAddNewDocumentToTabList_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_CanAddNewDocumentToTabList_I);
			return cb_canAddNewDocumentToTabList_I;
		}

		static bool n_CanAddNewDocumentToTabList_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanAddNewDocumentToTabList (p0);
		}

		/// <summary>
		/// The int goes to Java unchanged in one argument slot, and the Java boolean comes back as
		/// a C# `bool`.
		/// </summary>
		[Register ("canAddNewDocumentToTabList", "(I)Z", "GetCanAddNewDocumentToTabList_IHandler")]
		protected virtual unsafe bool CanAddNewDocumentToTabList (int p0)
		{
			const string __id = "canAddNewDocumentToTabList.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the `canRecreateActivity` callback.
		/// </summary>
		static Delegate GetCanRecreateActivityHandler ()
		{
			if (cb_canRecreateActivity == null)
				cb_canRecreateActivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanRecreateActivity);
			return cb_canRecreateActivity;
		}

		static bool n_CanRecreateActivity (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanRecreateActivity ();
		}

		/// <summary>
		/// Protected boolean query forwarded to Java with no arguments.
		/// </summary>
		[Register ("canRecreateActivity", "()Z", "GetCanRecreateActivityHandler")]
		protected virtual unsafe bool CanRecreateActivity ()
		{
			const string __id = "canRecreateActivity.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// The two `checkTabConversionAndAlert` overloads are told apart only by JNI descriptor,
		/// `(IZ)Z` versus `(IZZ)Z`, so each has its own cached delegate and callback.
		/// </summary>
		static Delegate GetCheckTabConversionAndAlert_IZHandler ()
		{
			if (cb_checkTabConversionAndAlert_IZ == null)
				cb_checkTabConversionAndAlert_IZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, bool>) n_CheckTabConversionAndAlert_IZ);
			return cb_checkTabConversionAndAlert_IZ;
		}

		static bool n_CheckTabConversionAndAlert_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CheckTabConversionAndAlert (p0, p1);
		}

		/// <summary>
		/// Two-argument overload: an int and a boolean are packed into two argument slots, in Java
		/// parameter order.
		/// </summary>
		[Register ("checkTabConversionAndAlert", "(IZ)Z", "GetCheckTabConversionAndAlert_IZHandler")]
		public virtual unsafe bool CheckTabConversionAndAlert (int p0, bool p1)
		{
			const string __id = "checkTabConversionAndAlert.(IZ)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		static Delegate GetCheckTabConversionAndAlert_IZZHandler ()
		{
			if (cb_checkTabConversionAndAlert_IZZ == null)
				cb_checkTabConversionAndAlert_IZZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, bool, bool>) n_CheckTabConversionAndAlert_IZZ);
			return cb_checkTabConversionAndAlert_IZZ;
		}

		static bool n_CheckTabConversionAndAlert_IZZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1, bool p2)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CheckTabConversionAndAlert (p0, p1, p2);
		}

		/// <summary>
		/// Three-argument overload bound to `(IZZ)Z`; overriding one overload in C# does not change
		/// the other, because each is registered separately.
		/// </summary>
		[Register ("checkTabConversionAndAlert", "(IZZ)Z", "GetCheckTabConversionAndAlert_IZZHandler")]
		public virtual unsafe bool CheckTabConversionAndAlert (int p0, bool p1, bool p2)
		{
			const string __id = "checkTabConversionAndAlert.(IZZ)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the `clearHostListeners` callback.
		/// </summary>
		static Delegate GetClearHostListenersHandler ()
		{
			if (cb_clearHostListeners == null)
				cb_clearHostListeners = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearHostListeners);
			return cb_clearHostListeners;
		}

		static void n_ClearHostListeners (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearHostListeners ();
		}

		/// <summary>
		/// Forwards to Java; this wrapper keeps no managed list of its own to clear.
		/// </summary>
		[Register ("clearHostListeners", "()V", "GetClearHostListenersHandler")]
		public virtual unsafe void ClearHostListeners ()
		{
			const string __id = "clearHostListeners.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the `createAnnotationDialogTab` callback, which returns an object.
		/// </summary>
		static Delegate GetCreateAnnotationDialogTabHandler ()
		{
			if (cb_createAnnotationDialogTab == null)
				cb_createAnnotationDialogTab = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateAnnotationDialogTab);
			return cb_createAnnotationDialogTab;
		}

		static IntPtr n_CreateAnnotationDialogTab (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CreateAnnotationDialogTab ());
		}

		/// <summary>
		/// The Java result type sits in the `com/pdftron/pdf/utils` package but maps to the managed
		/// `pdftron.PDF.Tools.Utils.DialogFragmentTab`.
		/// </summary>
		[Register ("createAnnotationDialogTab", "()Lcom/pdftron/pdf/utils/DialogFragmentTab;", "GetCreateAnnotationDialogTabHandler")]
		protected virtual unsafe global::pdftron.PDF.Tools.Utils.DialogFragmentTab CreateAnnotationDialogTab ()
		{
			const string __id = "createAnnotationDialogTab.()Lcom/pdftron/pdf/utils/DialogFragmentTab;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Takes ownership of the returned local reference while resolving the managed wrapper;
			// a Java null comes back as a null wrapper.
			return global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.Utils.DialogFragmentTab> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the `createBookmarkDialogFragmentInstance` callback, which returns
		/// an object.
		/// </summary>
		static Delegate GetCreateBookmarkDialogFragmentInstanceHandler ()
		{
			if (cb_createBookmarkDialogFragmentInstance == null)
				cb_createBookmarkDialogFragmentInstance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateBookmarkDialogFragmentInstance);
			return cb_createBookmarkDialogFragmentInstance;
		}

		/// <summary>
		/// Called from Java, it runs the managed `CreateBookmarkDialogFragmentInstance` on the
		/// borrowed receiver and returns a new local handle for the result.
		/// </summary>
		static IntPtr n_CreateBookmarkDialogFragmentInstance (IntPtr jnienv, IntPtr native__this)
		{
			PdfViewCtrlTabHostFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.PdfViewCtrlTabHostFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CreateBookmarkDialogFragmentInstance ());
		}
	}
}
