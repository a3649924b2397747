/*
 * Exposes a Java dialog fragment class to managed code by forwarding its constructors, fields and
 * methods across JNI to the Java object each instance wraps. Managed calls go through _members,
 * which looks up Java members by "name.signature" strings and invokes them on the Java peer. Java
 * calls into overridable methods arrive through static n_ callbacks, whose delegates the
 * Get...Handler methods build lazily and cache in static fields. Listener interfaces are bridged
 * both ways: an Invoker wraps a Java-side listener for managed callers, and an Implementor is a
 * Java-visible object that turns Java callbacks into .NET events. Each event registers a shared
 * implementor through its Set...Listener method and passes null to that method once the
 * implementor reports it has no handlers.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Dialog
{
	/// <summary>
	/// Binds this managed type to the named Java class; DoNotGenerateAcw=true stops a Java wrapper
	/// class being generated for it, because the Java class already exists.
	/// </summary>
	[Register ("com/pdftron/pdf/dialog/BookmarksDialogFragment", DoNotGenerateAcw=true)]
	public class BookmarksDialogFragment : global::AndroidX.Fragment.App.DialogFragment, global::Google.Android.Material.Tabs.TabLayout.IOnTabSelectedListener {

		/// <summary>
		/// Lookup cache for the Java class's fields, methods and constructors, shared by every
		/// instance; each member is addressed by a string of its name, a dot and its JNI signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/BookmarksDialogFragment", typeof (BookmarksDialogFragment));

		/// <summary>
		/// JNI handle of the Java class, taken from _members; this is the static class_ref, not the
		/// per-instance field of the same name in the nested invoker.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let _members compare the runtime type with the bound
		/// type, so a managed subclass calling a base method gets a non-virtual Java call instead
		/// of recursing back into its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// this wrapper takes over the given reference or must leave it to the caller.
		/// </summary>
		protected BookmarksDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Reads and writes the Java field mInitialTabIndex directly, with no Java getter or setter
		/// involved; every access is a separate JNI call.
		/// </summary>
		[Register ("mInitialTabIndex")]
		protected int MInitialTabIndex {
			get {
				// The ".I" suffix is the JNI type code for int, so the name and type must both
				// match the Java field or the lookup fails.
				return _members.InstanceFields.GetInt32Value ("mInitialTabIndex.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mInitialTabIndex.I", this, value);
			}
		}

		[Register ("mTabLayout")]
		protected pdftron.PDF.Controls.BookmarksTabLayout MTabLayout {
			get {
				// GetObjectValue yields a local reference; TransferLocalRef lets GetObject take
				// and release it, and a null Java field gives a zero handle, which GetObject turns
				// into null.
				return Java.Lang.Object.GetObject<pdftron.PDF.Controls.BookmarksTabLayout>(_members.InstanceFields.GetObjectValue("mTabLayout.Lcom/pdftron/pdf/controls/BookmarksTabLayout;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The local reference made for value is zero when value is null, so the field is
				// cleared; the finally block deletes the local reference after the store, on
				// success or failure, while the Java field keeps its own reference.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue("mTabLayout.Lcom/pdftron/pdf/controls/BookmarksTabLayout;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same field access pattern as MTabLayout, for the mToolbar field typed as an AndroidX
		/// Toolbar.
		/// </summary>
		[Register ("mToolbar")]
		protected AndroidX.AppCompat.Widget.Toolbar MToolbar {
			get {
				return Java.Lang.Object.GetObject<AndroidX.AppCompat.Widget.Toolbar>(_members.InstanceFields.GetObjectValue("mToolbar.Landroidx/appcompat/widget/Toolbar;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue("mToolbar.Landroidx/appcompat/widget/Toolbar;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The base call passes no handle, so Handle is normally zero on entry.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe BookmarksDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means a Java instance is already bound to this peer, so
			// creating a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation runs in two phases: StartCreateInstance allocates the Java object for
				// the runtime type (a managed subclass gets its own Java type), SetHandle binds
				// it, and only then does FinishCreateInstance run the Java constructor, so
				// callbacks made during construction already find this peer.
				var __peer = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__peer.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Calls the Java static factory newInstance; the returned local reference is handed to
		/// GetObject, which either reuses an existing managed peer or creates a new wrapper.
		/// </summary>
		[Register ("newInstance", "()Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;", "")]
		public static unsafe BookmarksDialogFragment NewInstance ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.()Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;", null);
				return Java.Lang.Object.GetObject<BookmarksDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed onTabReselected callback; null until the runtime
		/// first asks for it.
		/// </summary>
		static Delegate cb_onTabReselected_Landroid_support_design_widget_TabLayout_Tab_;

		/// <summary>
		/// Named as the third argument of the Register attribute on OnTabReselected; the runtime
		/// calls it when a managed subclass overrides that method, and the delegate is built on
		/// first use and reused afterwards.
		/// </summary>
		static Delegate GetOnTabReselected_Landroid_support_design_widget_TabLayout_Tab_Handler ()
		{
			if (cb_onTabReselected_Landroid_support_design_widget_TabLayout_Tab_ == null)
				cb_onTabReselected_Landroid_support_design_widget_TabLayout_Tab_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTabReselected_Landroid_support_design_widget_TabLayout_Tab_);
			return cb_onTabReselected_Landroid_support_design_widget_TabLayout_Tab_;
		}

		/// <summary>
		/// Entry point for Java calls to onTabReselected on a managed subclass; both handles are
		/// borrowed from the JNI caller, hence DoNotTransfer, and the call then dispatches
		/// virtually to the managed override.
		/// </summary>
		static void n_OnTabReselected_Landroid_support_design_widget_TabLayout_Tab_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<BookmarksDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Google.Android.Material.Tabs.TabLayout.Tab> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTabReselected (p0);
		}

		/// <summary>
		/// Forwards to the Java onTabReselected; a null tab is sent as a zero handle.
		/// </summary>
		[Register ("onTabReselected", "(Lcom/google/android/material/tabs/TabLayout$Tab;)V", "GetOnTabReselected_Landroid_support_design_widget_TabLayout_Tab_Handler")]
		public virtual unsafe void OnTabReselected (global::Google.Android.Material.Tabs.TabLayout.Tab p0)
		{
			const string __id = "onTabReselected.(Lcom/google/android/material/tabs/TabLayout$Tab;)V";
			try {
				// One stack-allocated argument slot holds the tab's raw handle, so no heap
				// allocation is needed per call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the raw handle of p0 is passed, so KeepAlive stops the garbage collector
				// from finalizing the managed wrapper before the Java call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same lazily built callback pattern as onTabReselected, here for onTabSelected.
		/// </summary>
		static Delegate cb_onTabSelected_Landroid_support_design_widget_TabLayout_Tab_;

		static Delegate GetOnTabSelected_Landroid_support_design_widget_TabLayout_Tab_Handler ()
		{
			if (cb_onTabSelected_Landroid_support_design_widget_TabLayout_Tab_ == null)
				cb_onTabSelected_Landroid_support_design_widget_TabLayout_Tab_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTabSelected_Landroid_support_design_widget_TabLayout_Tab_);
			return cb_onTabSelected_Landroid_support_design_widget_TabLayout_Tab_;
		}

		static void n_OnTabSelected_Landroid_support_design_widget_TabLayout_Tab_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<BookmarksDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Google.Android.Material.Tabs.TabLayout.Tab> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTabSelected (p0);
		}

		/// <summary>
		/// Forwards to the Java onTabSelected with the same null handling and KeepAlive reasoning
		/// as OnTabReselected.
		/// </summary>
		[Register ("onTabSelected", "(Lcom/google/android/material/tabs/TabLayout$Tab;)V", "GetOnTabSelected_Landroid_support_design_widget_TabLayout_Tab_Handler")]
		public virtual unsafe void OnTabSelected (global::Google.Android.Material.Tabs.TabLayout.Tab p0)
		{
			const string __id = "onTabSelected.(Lcom/google/android/material/tabs/TabLayout$Tab;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same lazily built callback pattern, here for onTabUnselected.
		/// </summary>
		static Delegate cb_onTabUnselected_Landroid_support_design_widget_TabLayout_Tab_;

		static Delegate GetOnTabUnselected_Landroid_support_design_widget_TabLayout_Tab_Handler ()
		{
			if (cb_onTabUnselected_Landroid_support_design_widget_TabLayout_Tab_ == null)
				cb_onTabUnselected_Landroid_support_design_widget_TabLayout_Tab_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTabUnselected_Landroid_support_design_widget_TabLayout_Tab_);
			return cb_onTabUnselected_Landroid_support_design_widget_TabLayout_Tab_;
		}

		static void n_OnTabUnselected_Landroid_support_design_widget_TabLayout_Tab_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<BookmarksDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Google.Android.Material.Tabs.TabLayout.Tab> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTabUnselected (p0);
		}

		/// <summary>
		/// Forwards to the Java onTabUnselected; passing null sends a zero handle to Java.
		/// </summary>
		[Register ("onTabUnselected", "(Lcom/google/android/material/tabs/TabLayout$Tab;)V", "GetOnTabUnselected_Landroid_support_design_widget_TabLayout_Tab_Handler")]
		public virtual unsafe void OnTabUnselected (global::Google.Android.Material.Tabs.TabLayout.Tab p0)
		{
			const string __id = "onTabUnselected.(Lcom/google/android/material/tabs/TabLayout$Tab;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate that lets a managed override of SetBookmarksDialogListener receive calls
		/// made from Java.
		/// </summary>
		static Delegate cb_setBookmarksDialogListener_Lcom_pdftron_pdf_dialog_BookmarksDialogFragment_BookmarksDialogListener_;

		static Delegate GetSetBookmarksDialogListener_Lcom_pdftron_pdf_dialog_BookmarksDialogFragment_BookmarksDialogListener_Handler ()
		{
			if (cb_setBookmarksDialogListener_Lcom_pdftron_pdf_dialog_BookmarksDialogFragment_BookmarksDialogListener_ == null)
				cb_setBookmarksDialogListener_Lcom_pdftron_pdf_dialog_BookmarksDialogFragment_BookmarksDialogListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBookmarksDialogListener_Lcom_pdftron_pdf_dialog_BookmarksDialogFragment_BookmarksDialogListener_);
			return cb_setBookmarksDialogListener_Lcom_pdftron_pdf_dialog_BookmarksDialogFragment_BookmarksDialogListener_;
		}

		static void n_SetBookmarksDialogListener_Lcom_pdftron_pdf_dialog_BookmarksDialogFragment_BookmarksDialogListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<BookmarksDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java listener handle is wrapped as IBookmarksDialogListener; for a Java-only
			// object this goes through IBookmarksDialogListenerInvoker, named in the interface's
			// Register attribute.
			var p0 = global::Java.Lang.Object.GetObject<IBookmarksDialogListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBookmarksDialogListener (p0);
		}

		/// <summary>
		/// Hands the listener to the Java fragment; passing null sends a zero handle, which the
		/// BookmarksDialogDismissed remove accessor uses to unregister.
		/// </summary>
		[Register ("setBookmarksDialogListener", "(Lcom/pdftron/pdf/dialog/BookmarksDialogFragment$BookmarksDialogListener;)V", "GetSetBookmarksDialogListener_Lcom_pdftron_pdf_dialog_BookmarksDialogFragment_BookmarksDialogListener_Handler")]
		public virtual unsafe void SetBookmarksDialogListener (global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListener p0)
		{
			const string __id = "setBookmarksDialogListener.(Lcom/pdftron/pdf/dialog/BookmarksDialogFragment$BookmarksDialogListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Weak reference to the implementor that backs BookmarksDialogDismissed; EventHelper
		/// reuses it while it is still alive, and the fragment itself does not keep it from being
		/// collected.
		/// </summary>
		WeakReference weak_implementor_SetBookmarksDialogListener;

		public event global::System.EventHandler<global::pdftron.PDF.Dialog.BookmarksDialogFragment.BookmarksDialogEventArgs> BookmarksDialogDismissed {
			add {
				// On add, EventHelper reuses the live implementor or creates one with the factory
				// and registers it through SetBookmarksDialogListener, then combines the handler
				// into its Handler field.
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListener, global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListenerImplementor> (
						ref weak_implementor_SetBookmarksDialogListener,
						__CreateIBookmarksDialogListenerImplementor,
						SetBookmarksDialogListener,
						(__h) => __h.Handler += value
				);
			}
			remove {
				// On remove, the handler is taken out first; when __IsEmpty then returns true,
				// SetBookmarksDialogListener(null) detaches the implementor from the Java
				// fragment.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListener, global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListenerImplementor> (
						ref weak_implementor_SetBookmarksDialogListener,
						global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListenerImplementor.__IsEmpty,
						(__v) => SetBookmarksDialogListener (null),
						(__h) => __h.Handler -= value
				);
			}
		}

		/// <summary>
		/// Factory given to EventHelper; passing this makes the fragment the sender of every
		/// BookmarksDialogDismissed event.
		/// </summary>
		IBookmarksDialogListenerImplementor __CreateIBookmarksDialogListenerImplementor ()
		{
			return new IBookmarksDialogListenerImplementor (this);
		}

		/// <summary>
		/// Cached delegate that lets a managed override of SetBookmarksTabsListener receive calls
		/// made from Java.
		/// </summary>
		static Delegate cb_setBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_;

		static Delegate GetSetBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_Handler ()
		{
			if (cb_setBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_ == null)
				cb_setBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_);
			return cb_setBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_;
		}

		static void n_SetBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<BookmarksDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBookmarksTabsListener (p0);
		}

		[Register ("setBookmarksTabsListener", "(Lcom/pdftron/pdf/controls/BookmarksTabLayout$BookmarksTabsListener;)V", "GetSetBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_Handler")]
		public virtual unsafe void SetBookmarksTabsListener (global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener p0)
		{
			const string __id = "setBookmarksTabsListener.(Lcom/pdftron/pdf/controls/BookmarksTabLayout$BookmarksTabsListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Shared by AnnotationClicked, ExportAnnotations, OutlineClicked and UserBookmarkClick, so
		/// all four attach to one implementor and only one tabs listener is registered on the Java
		/// side.
		/// </summary>
		WeakReference weak_implementor_SetBookmarksTabsListener;

		/// <summary>
		/// Adds to the implementor's OnAnnotationClickedHandler; the Java listener is cleared only
		/// when IBookmarksTabsListenerImplementor.__IsEmpty returns true for the shared
		/// implementor.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.AnnotationClickedEventArgs> AnnotationClicked {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						__CreateIBookmarksTabsListenerImplementor,
						SetBookmarksTabsListener,
						(__h) => __h.OnAnnotationClickedHandler += value
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor.__IsEmpty,
						(__v) => SetBookmarksTabsListener (null),
						(__h) => __h.OnAnnotationClickedHandler -= value
				);
			}
		}

		/// <summary>
		/// Same shared implementor as AnnotationClicked, using its OnExportAnnotationsHandler
		/// field.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.ExportAnnotationsEventArgs> ExportAnnotations {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						__CreateIBookmarksTabsListenerImplementor,
						SetBookmarksTabsListener,
						(__h) => __h.OnExportAnnotationsHandler += value
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor.__IsEmpty,
						(__v) => SetBookmarksTabsListener (null),
						(__h) => __h.OnExportAnnotationsHandler -= value
				);
			}
		}

		/// <summary>
		/// Same shared implementor, using its OnOutlineClickedHandler field.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.OutlineClickedEventArgs> OutlineClicked {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						__CreateIBookmarksTabsListenerImplementor,
						SetBookmarksTabsListener,
						(__h) => __h.OnOutlineClickedHandler += value
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor.__IsEmpty,
						(__v) => SetBookmarksTabsListener (null),
						(__h) => __h.OnOutlineClickedHandler -= value
				);
			}
		}

		/// <summary>
		/// Same shared implementor, using its OnUserBookmarkClickHandler field.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.UserBookmarkClickEventArgs> UserBookmarkClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						__CreateIBookmarksTabsListenerImplementor,
						SetBookmarksTabsListener,
						(__h) => __h.OnUserBookmarkClickHandler += value
				);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor.__IsEmpty,
						(__v) => SetBookmarksTabsListener (null),
						(__h) => __h.OnUserBookmarkClickHandler -= value
				);
			}
		}

		/// <summary>
		/// Factory for the shared tabs implementor, with the fragment passed as the event sender.
		/// </summary>
		global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor __CreateIBookmarksTabsListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor (this);
		}

		/// <summary>
		/// Cached delegate for Java calls to setCurrentBookmark on a managed subclass; its Func
		/// type returns the result handle to Java.
		/// </summary>
		static Delegate cb_setCurrentBookmark_Lcom_pdftron_pdf_Bookmark_;

		static Delegate GetSetCurrentBookmark_Lcom_pdftron_pdf_Bookmark_Handler ()
		{
			if (cb_setCurrentBookmark_Lcom_pdftron_pdf_Bookmark_ == null)
				cb_setCurrentBookmark_Lcom_pdftron_pdf_Bookmark_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCurrentBookmark_Lcom_pdftron_pdf_Bookmark_);
			return cb_setCurrentBookmark_Lcom_pdftron_pdf_Bookmark_;
		}

		static IntPtr n_SetCurrentBookmark_Lcom_pdftron_pdf_Bookmark_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<BookmarksDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new local reference for Java to receive; a null
			// result becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.SetCurrentBookmark (p0));
		}

		/// <summary>
		/// Returns the fragment object Java returns, which allows calls to be chained as fluent
		/// setters.
		/// </summary>
		[Register ("setCurrentBookmark", "(Lcom/pdftron/pdf/Bookmark;)Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;", "GetSetCurrentBookmark_Lcom_pdftron_pdf_Bookmark_Handler")]
		public virtual unsafe global::pdftron.PDF.Dialog.BookmarksDialogFragment SetCurrentBookmark (global::ixratra.PDF.Bookmark p0)
		{
			const string __id = "setCurrentBookmark.(Lcom/pdftron/pdf/Bookmark;)Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to GetObject, which reuses
				// the existing managed peer when Java returns this same object.
				return global::Java.Lang.Object.GetObject<pdftron.PDF.Dialog.BookmarksDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to the one-argument setDialogFragmentTabs on a managed
		/// subclass.
		/// </summary>
		static Delegate cb_setDialogFragmentTabs_Ljava_util_ArrayList_;

		static Delegate GetSetDialogFragmentTabs_Ljava_util_ArrayList_Handler ()
		{
			if (cb_setDialogFragmentTabs_Ljava_util_ArrayList_ == null)
				cb_setDialogFragmentTabs_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDialogFragmentTabs_Ljava_util_ArrayList_);
			return cb_setDialogFragmentTabs_Ljava_util_ArrayList_;
		}

		static IntPtr n_SetDialogFragmentTabs_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<BookmarksDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Presents the incoming Java ArrayList as a managed IList without taking ownership of
			// the caller's reference.
			IList<global::pdftron.PDF.Tools.Utils.DialogFragmentTab> p0 = global::Android.Runtime.JavaList<global::pdftron.PDF.Tools.Utils.DialogFragmentTab>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDialogFragmentTabs (p0));
		}

		/// <summary>
		/// The Java method expects a java.util.ArrayList, so p0 is converted into a Java list
		/// handle before the call.
		/// </summary>
		[Register ("setDialogFragmentTabs", "(Ljava/util/ArrayList;)Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;", "GetSetDialogFragmentTabs_Ljava_util_ArrayList_Handler")]
		public virtual unsafe global::pdftron.PDF.Dialog.BookmarksDialogFragment SetDialogFragmentTabs (global::System.Collections.Generic.IList<global::pdftron.PDF.Tools.Utils.DialogFragmentTab> p0)
		{
			const string __id = "setDialogFragmentTabs.(Ljava/util/ArrayList;)Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;";
			// The list's local reference is made before the try block, so the finally block can
			// always delete it after the call, whether or not the call throws.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::pdftron.PDF.Tools.Utils.DialogFragmentTab>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.BookmarksDialogFragment>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to the overload of setDialogFragmentTabs that also takes
		/// an int.
		/// </summary>
		static Delegate cb_setDialogFragmentTabs_Ljava_util_ArrayList_I;

		static Delegate GetSetDialogFragmentTabs_Ljava_util_ArrayList_IHandler ()
		{
			if (cb_setDialogFragmentTabs_Ljava_util_ArrayList_I == null)
				cb_setDialogFragmentTabs_Ljava_util_ArrayList_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetDialogFragmentTabs_Ljava_util_ArrayList_I);
			return cb_setDialogFragmentTabs_Ljava_util_ArrayList_I;
		}

		static IntPtr n_SetDialogFragmentTabs_Ljava_util_ArrayList_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<BookmarksDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IList<global::pdftron.PDF.Tools.Utils.DialogFragmentTab> p0 = global::Android.Runtime.JavaList<global::pdftron.PDF.Tools.Utils.DialogFragmentTab>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDialogFragmentTabs (p0, p1));
		}

		/// <summary>
		/// Same conversion and cleanup as the one-argument overload; p1 goes to Java unchanged as
		/// the second argument.
		/// </summary>
		[Register ("setDialogFragmentTabs", "(Ljava/util/ArrayList;I)Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;", "GetSetDialogFragmentTabs_Ljava_util_ArrayList_IHandler")]
		public virtual unsafe global::pdftron.PDF.Dialog.BookmarksDialogFragment SetDialogFragmentTabs (global::System.Collections.Generic.IList<global::pdftron.PDF.Tools.Utils.DialogFragmentTab> p0, int p1)
		{
			const string __id = "setDialogFragmentTabs.(Ljava/util/ArrayList;I)Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;";
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::pdftron.PDF.Tools.Utils.DialogFragmentTab>.ToLocalJniHandle (p0);
			try {
				// Two argument slots: the list handle first, then the int, matching the
				// "(Ljava/util/ArrayList;I)" signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.BookmarksDialogFragment>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setPdfViewCtrl on a managed subclass.
		/// </summary>
		static Delegate cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;

		static Delegate GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler ()
		{
			if (cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ == null)
				cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_);
			return cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
		}

		static IntPtr n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<BookmarksDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPdfViewCtrl (p0));
		}

		/// <summary>
		/// Passes the viewer control's handle, or zero for null, and returns the fragment Java
		/// gives back for chaining.
		/// </summary>
		[Register ("setPdfViewCtrl", "(Lcom/pdftron/pdf/PDFViewCtrl;)Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;", "GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler")]
		public virtual unsafe global::pdftron.PDF.Dialog.BookmarksDialogFragment SetPdfViewCtrl (global::ixratra.PDF.PDFViewCtrl p0)
		{
			const string __id = "setPdfViewCtrl.(Lcom/pdftron/pdf/PDFViewCtrl;)Lcom/pdftron/pdf/dialog/BookmarksDialogFragment;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<pdftron.PDF.Dialog.BookmarksDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The third Register argument names the invoker type the runtime uses to wrap a Java
		/// object that implements this interface but has no managed peer.
		/// </summary>
		[Register ("com/pdftron/pdf/dialog/BookmarksDialogFragment$BookmarksDialogListener", "", "pdftron.PDF.Dialog.BookmarksDialogFragment/IBookmarksDialogListenerInvoker")]
		public interface IBookmarksDialogListener : IJavaObject, IDisposable
		{
			/// <summary>
			/// The connector string points to the handler method inside
			/// IBookmarksDialogListenerInvoker in the Tools assembly, for managed classes that
			/// implement this interface.
			/// </summary>
			[Register ("onBookmarksDialogDismissed", "(I)V", "GetOnBookmarksDialogDismissed_IHandler:pdftron.PDF.Dialog.BookmarksDialogFragment/IBookmarksDialogListenerInvoker, Tools")]
			void OnBookmarksDialogDismissed(int p0);
		}

		/// <summary>
		/// Wraps any Java object that implements BookmarksDialogListener so managed code can call
		/// it through the interface.
		/// </summary>
		[Register ("com/pdftron/pdf/dialog/BookmarksDialogFragment$BookmarksDialogListener", DoNotGenerateAcw=true)]
		internal class IBookmarksDialogListenerInvoker : global::Java.Lang.Object, IBookmarksDialogListener {

			/// <summary>
			/// Looks up members on the interface itself; java_class_ref from it is used only by
			/// Validate.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/dialog/BookmarksDialogFragment$BookmarksDialogListener", typeof (IBookmarksDialogListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the concrete class of the wrapped object rather than the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete class; this invoker owns it and
			/// releases it in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static IBookmarksDialogListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IBookmarksDialogListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle, so an object that does not
			/// implement the listener interface is rejected with an InvalidCastException naming its
			/// actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.dialog.BookmarksDialogFragment.BookmarksDialogListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The handle is deleted once and then zeroed, so a second Dispose does not delete
				// the same global reference again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IBookmarksDialogListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class reference is promoted to a global reference so it stays valid after
				// the current JNI call returns, and the temporary local reference is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for Java calls to onBookmarksDialogDismissed on a managed
			/// implementation of the interface.
			/// </summary>
			static Delegate cb_onBookmarksDialogDismissed_I;

			static Delegate GetOnBookmarksDialogDismissed_IHandler ()
			{
				if (cb_onBookmarksDialogDismissed_I == null)
					cb_onBookmarksDialogDismissed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnBookmarksDialogDismissed_I);
				return cb_onBookmarksDialogDismissed_I;
			}

			static void n_OnBookmarksDialogDismissed_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// Resolves the managed object that implements the interface and passes the int
				// argument through unchanged.
				var __this = global::Java.Lang.Object.GetObject<IBookmarksDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnBookmarksDialogDismissed (p0);
			}

			/// <summary>
			/// Method ID looked up on first call and cached per invoker; it stays valid while
			/// class_ref holds the class.
			/// </summary>
			IntPtr id_onBookmarksDialogDismissed_I;

			public unsafe void OnBookmarksDialogDismissed (int p0)
			{
				if (id_onBookmarksDialogDismissed_I == IntPtr.Zero)
					id_onBookmarksDialogDismissed_I = JNIEnv.GetMethodID (class_ref, "onBookmarksDialogDismissed", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBookmarksDialogDismissed_I, __args);
			}
		}

		/// <summary>
		/// Carries the int that Java passed to onBookmarksDialogDismissed; P0 returns it unchanged,
		/// so a dismissal reported as 2 gives P0 == 2.
		/// </summary>
		public class BookmarksDialogEventArgs: EventArgs
		{
			private int p0;
			public BookmarksDialogEventArgs(int p0)
			{
				this.p0 = p0;
			}
			public int P0 { get { return p0; } }
		}

		/// <summary>
		/// Java-visible class, registered under the mono/... name, whose onBookmarksDialogDismissed
		/// calls are routed back to this managed object.
		/// </summary>
		[Register ("mono/com/pdftron/pdf/dialog/BookmarksDialogFragment_BookmarksDialogListenerImplementor")]
		internal sealed class IBookmarksDialogListenerImplementor : global::Java.Lang.Object, IBookmarksDialogListener {

			/// <summary>
			/// The object passed in by the event's factory; it is used as the sender of every
			/// raised event.
			/// </summary>
			object sender;

			/// <summary>
			/// Two-phase creation: the base constructor receives the freshly allocated Java object,
			/// and FinishCreateInstance runs its Java constructor once the managed peer exists.
			/// </summary>
			public IBookmarksDialogListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/dialog/BookmarksDialogFragment_BookmarksDialogListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Multicast delegate that the BookmarksDialogDismissed add and remove accessors
			/// combine and split.
			/// </summary>
			public EventHandler<BookmarksDialogEventArgs> Handler;

			public void OnBookmarksDialogDismissed (int p0)
			{
				// Copying to a local first means a handler removed on another thread between the
				// null check and the call cannot cause a null dereference; with no handlers the
				// callback does nothing.
				var __h = Handler;
				if (__h != null)
					__h (sender, new BookmarksDialogEventArgs (p0));
			}

			/// <summary>
			/// EventHelper calls this after each removal; true means no handlers remain, which
			/// triggers SetBookmarksDialogListener(null).
			/// </summary>
			internal static bool __IsEmpty (IBookmarksDialogListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
