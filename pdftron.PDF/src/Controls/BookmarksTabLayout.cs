/*
 * Exposes a Java tab-layout class and its nested listener and pager-adapter types to C#, so
 * managed code can create, call, subclass and listen to them. Each public method packs its
 * arguments into a JNI argument array and invokes the same-named Java method through the shared
 * `_members` lookup. Each `n_` method is the reverse path: Java calls it, it finds the managed
 * peer, and it dispatches to the virtual method so a managed override runs. The .NET events adapt
 * the Java listener interfaces to `EventHandler` delegates through implementor objects.
 * `IBookmarksTabsListenerInvoker` wraps Java-side listeners that have no managed class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls {
	/// <summary>
	/// The attribute maps this type to the Java class it names. DoNotGenerateAcw=true tells the
	/// build not to create a Java callable wrapper for this type, because that Java class already
	/// exists. Managed subclasses still get their own wrapper class.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/controls/BookmarksTabLayout", DoNotGenerateAcw=true)]
	public class BookmarksTabLayout : global::pdftron.PDF.Controls.CustomFragmentTabLayout, global::pdftron.PDF.Controls.AnnotationDialogFragment.IAnnotationDialogListener, global::pdftron.PDF.Controls.OutlineDialogFragment.IOutlineDialogListener, global::pdftron.PDF.Controls.UserBookmarkDialogFragment.IUserBookmarkDialogListener {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']"
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/pdf/controls/BookmarksTabLayout", typeof (BookmarksTabLayout));

		/// <summary>
		/// JNI handle of the Java class, resolved through `_members` and shared by every instance.
		/// It stays valid for the life of the process because `_members` holds the class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the static `_members` makes every instance-method lookup and call in this
		/// class resolve against the Java class named in the Register attribute.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an instance's actual type with `ThresholdType`. When they differ (a
		/// managed subclass), binding calls go non-virtually to this Java class. A subclass
		/// override that calls base therefore reaches the Java implementation instead of
		/// re-entering its own override through the `n_` callback.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Pairs with `ThresholdClass`: this is the managed type whose calls may use ordinary
		/// virtual Java dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists. `transfer` says whether
		/// this wrapper takes over, copies or leaves alone the JNI reference it is given.
		/// </summary>
		protected BookmarksTabLayout (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// The Register attribute records the JNI constructor signature `(Context, AttributeSet,
		/// int)`. The runtime uses that string to match Java-side construction to this constructor,
		/// so it must stay identical to the Java signature.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe BookmarksTabLayout (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object was constructed first and this managed peer
			// is being activated for it. Creating a second Java object here would orphan one of
			// them, so the constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			// The argument array lives on the stack only for this call. A null Context or
			// AttributeSet is sent as a zero handle, which Java receives as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			// Passing the runtime type lets a managed subclass allocate an instance of its own
			// Java wrapper class rather than the base Java class. Only allocation happens here;
			// the Java constructor has not run yet.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", ((object) this).GetType (), __args);
			// Binding the handle before the Java constructor runs means any virtual call that
			// constructor makes back into managed code finds this object. TransferLocalRef hands
			// the local reference to the peer, which keeps a global one instead.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same descriptor and arguments used to allocate,
			// completing the two-step creation.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			// Only raw handles went into the argument array, so nothing else keeps `p0` and `p1`
			// reachable. Without these calls the collector could finalize them mid-call and
			// release the Java objects the handles point to.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
		/// <summary>
		/// Two-argument form of the same allocate, bind, construct and keep-alive sequence. It
		/// matches the Java `(Context, AttributeSet)` constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe BookmarksTabLayout (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
		/// <summary>
		/// One-argument form of the same creation sequence. A null context is passed to Java as
		/// null rather than rejected here.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe BookmarksTabLayout (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			GC.KeepAlive (p0);
		}
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of `OnAnnotationClicked`. The runtime calls it when it
		/// registers Java native methods for a managed subclass. The delegate is built once and
		/// cached in the static field, so every instance shares it. `CreateDelegate` wraps the
		/// callback so a managed exception goes to the runtime's unhandled-exception handling
		/// instead of escaping through the JNI frame.
		/// </summary>
		static Delegate GetOnAnnotationClicked_Lcom_pdftron_pdf_Annot_IHandler ()
		{
			if (cb_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I == null)
				cb_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnAnnotationClicked_Lcom_pdftron_pdf_Annot_I);
			return cb_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I;
		}

		/// <summary>
		/// Java enters here when it calls `onAnnotationClicked` on an object whose class was
		/// registered with the handler above. DoNotTransfer borrows the handles without taking
		/// ownership. The `!` asserts the peer exists. A zero annotation handle becomes a null
		/// `Annot`, and the page number passes through unchanged.
		/// </summary>
		static void n_OnAnnotationClicked_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Controls.BookmarksTabLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ixratra.PDF.Annot? p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationClicked (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/method[@name='onAnnotationClicked' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.Annot'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("onAnnotationClicked", "(Lcom/pdftron/pdf/Annot;I)V", "GetOnAnnotationClicked_Lcom_pdftron_pdf_Annot_IHandler")]
		public virtual unsafe void OnAnnotationClicked (global::ixratra.PDF.Annot? p0, int p1)
		{
			// The id joins the Java method name and its JNI descriptor: an `Annot` and an `int`,
			// returning void. `_members` uses it as the key for its cached method-ID lookup, so it
			// must match the Java method exactly.
			const string __id = "onAnnotationClicked.(Lcom/pdftron/pdf/Annot;I)V";
			// The finally block keeps the annotation reachable even when the Java method throws,
			// because Java exceptions surface here as managed exceptions.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// Dispatches virtually or non-virtually according to the threshold comparison. The
				// int argument is copied by value, so only `p0` needs keeping alive.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached handler pattern for `onAnnotationMenuItemClicked`. The delegate takes
		/// only the environment, the target and one object handle.
		/// </summary>
		static Delegate GetOnAnnotationMenuItemClicked_Landroid_view_MenuItem_Handler ()
		{
			if (cb_onAnnotationMenuItemClicked_Landroid_view_MenuItem_ == null)
				cb_onAnnotationMenuItemClicked_Landroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnnotationMenuItemClicked_Landroid_view_MenuItem_);
			return cb_onAnnotationMenuItemClicked_Landroid_view_MenuItem_;
		}

		/// <summary>
		/// The menu item arrives as an interface type. `GetObject` returns a managed wrapper for
		/// the Java object behind the handle, or null for a zero handle.
		/// </summary>
		static void n_OnAnnotationMenuItemClicked_Landroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.BookmarksTabLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.IMenuItem? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationMenuItemClicked (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/method[@name='onAnnotationMenuItemClicked' and count(parameter)=1 and parameter[1][@type='android.view.MenuItem']]"
		[global::Android.Runtime.Register ("onAnnotationMenuItemClicked", "(Landroid/view/MenuItem;)V", "GetOnAnnotationMenuItemClicked_Landroid_view_MenuItem_Handler")]
		public virtual unsafe void OnAnnotationMenuItemClicked (global::Android.Views.IMenuItem? p0)
		{
			// The descriptor declares a single `android.view.MenuItem` argument and no return
			// value.
			const string __id = "onAnnotationMenuItemClicked.(Landroid/view/MenuItem;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The explicit cast requires the menu item to be a `Java.Lang.Object` at runtime.
				// Any other implementation of the interface throws InvalidCastException before
				// Java is called.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for `onExportAnnotations`, created on the first registration request and
		/// reused afterwards.
		/// </summary>
		static Delegate GetOnExportAnnotations_Lcom_pdftron_pdf_PDFDoc_Handler ()
		{
			if (cb_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_ == null)
				cb_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnExportAnnotations_Lcom_pdftron_pdf_PDFDoc_);
			return cb_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_;
		}

		/// <summary>
		/// Wraps the incoming document handle as a `PDFDoc` (null when Java passes null) and
		/// forwards it to the virtual method.
		/// </summary>
		static void n_OnExportAnnotations_Lcom_pdftron_pdf_PDFDoc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.BookmarksTabLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ixratra.PDF.PDFDoc? p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnExportAnnotations (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/method[@name='onExportAnnotations' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFDoc']]"
		[global::Android.Runtime.Register ("onExportAnnotations", "(Lcom/pdftron/pdf/PDFDoc;)V", "GetOnExportAnnotations_Lcom_pdftron_pdf_PDFDoc_Handler")]
		public virtual unsafe void OnExportAnnotations (global::ixratra.PDF.PDFDoc? p0)
		{
			// The descriptor declares one `PDFDoc` argument and a void return.
			const string __id = "onExportAnnotations.(Lcom/pdftron/pdf/PDFDoc;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The document's handle is valid only while `p0` is alive, which the finally block
				// guarantees for the whole call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for the two-argument `onOutlineClicked` callback. The delegate signature
		/// has four pointers: the environment, the target and two bookmark handles.
		/// </summary>
		static Delegate GetOnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_Handler ()
		{
			if (cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ == null)
				cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_);
			return cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_;
		}

		/// <summary>
		/// Each bookmark handle is wrapped independently, so either one may arrive as null. They
		/// are forwarded in the same order they came.
		/// </summary>
		static void n_OnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Controls.BookmarksTabLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ixratra.PDF.Bookmark? p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Bookmark? p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnOutlineClicked (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/method[@name='onOutlineClicked' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.Bookmark'] and parameter[2][@type='com.pdftron.pdf.Bookmark']]"
		[global::Android.Runtime.Register ("onOutlineClicked", "(Lcom/pdftron/pdf/Bookmark;Lcom/pdftron/pdf/Bookmark;)V", "GetOnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_Handler")]
		public virtual unsafe void OnOutlineClicked (global::ixratra.PDF.Bookmark? p0, global::ixratra.PDF.Bookmark? p1)
		{
			// The descriptor lists two `Bookmark` arguments. Their order in the array must match
			// the order in this string.
			const string __id = "onOutlineClicked.(Lcom/pdftron/pdf/Bookmark;Lcom/pdftron/pdf/Bookmark;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both bookmarks are kept alive because only their raw handles were passed to
				// Java.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler for `onUserBookmarkClicked`. This is the layout's own method; the
		/// listener interface below names its method `onUserBookmarkClick`, and each name is
		/// matched exactly.
		/// </summary>
		static Delegate GetOnUserBookmarkClicked_IHandler ()
		{
			if (cb_onUserBookmarkClicked_I == null)
				cb_onUserBookmarkClicked_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnUserBookmarkClicked_I);
			return cb_onUserBookmarkClicked_I;
		}

		/// <summary>
		/// Only an int crosses the boundary, so no object wrapping is needed beyond finding the
		/// peer.
		/// </summary>
		static void n_OnUserBookmarkClicked_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.BookmarksTabLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnUserBookmarkClicked (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/method[@name='onUserBookmarkClicked' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onUserBookmarkClicked", "(I)V", "GetOnUserBookmarkClicked_IHandler")]
		public virtual unsafe void OnUserBookmarkClicked (int p0)
		{
			// With just a primitive argument there is nothing to keep alive, which is why this
			// method has no try/finally block.
			const string __id = "onUserBookmarkClicked.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler used when a managed subclass overrides `SetAnalyticsEventListener`.
		/// </summary>
		static Delegate GetSetAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_Handler ()
		{
			if (cb_setAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_ == null)
				cb_setAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_);
			return cb_setAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_;
		}

		/// <summary>
		/// Wraps the Java listener as the managed interface type; a zero handle becomes null. If
		/// the object has no managed class, the runtime uses that interface's invoker type.
		/// </summary>
		static void n_SetAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.BookmarksTabLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener? p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAnalyticsEventListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/method[@name='setAnalyticsEventListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.NavigationListDialogFragment.AnalyticsEventListener']]"
		[global::Android.Runtime.Register ("setAnalyticsEventListener", "(Lcom/pdftron/pdf/controls/NavigationListDialogFragment$AnalyticsEventListener;)V", "GetSetAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_Handler")]
		public virtual unsafe void SetAnalyticsEventListener (global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener? p0)
		{
			// The `$` in the descriptor marks `AnalyticsEventListener` as a nested type of
			// `NavigationListDialogFragment`.
			const string __id = "setAnalyticsEventListener.(Lcom/pdftron/pdf/controls/NavigationListDialogFragment$AnalyticsEventListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passing null sends Java null, which is how the `AnalyticsEvent` remove accessor
				// detaches the listener. A direct call here does not update
				// `weak_implementor_SetAnalyticsEventListener`.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached handler used when a managed subclass overrides `SetBookmarksTabsListener`.
		/// </summary>
		static Delegate GetSetBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_Handler ()
		{
			if (cb_setBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_ == null)
				cb_setBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_);
			return cb_setBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_;
		}

		/// <summary>
		/// If the Java listener has no managed peer, `GetObject` wraps it in
		/// `IBookmarksTabsListenerInvoker` through the interface's Register attribute.
		/// </summary>
		static void n_SetBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.BookmarksTabLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener? p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBookmarksTabsListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/method[@name='setBookmarksTabsListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.BookmarksTabLayout.BookmarksTabsListener']]"
		[global::Android.Runtime.Register ("setBookmarksTabsListener", "(Lcom/pdftron/pdf/controls/BookmarksTabLayout$BookmarksTabsListener;)V", "GetSetBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_Handler")]
		public virtual unsafe void SetBookmarksTabsListener (global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener? p0)
		{
			// Descriptor for the nested `BookmarksTabsListener` interface, again written with `$`.
			const string __id = "setBookmarksTabsListener.(Lcom/pdftron/pdf/controls/BookmarksTabLayout$BookmarksTabsListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The four listener events install their shared implementor through this method. A
				// direct call with another listener passes a different object to Java, while
				// `weak_implementor_SetBookmarksTabsListener` still points at the implementor.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/method[@name='setDebug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setDebug", "(Z)V", "")]
		public static unsafe void SetDebug (bool p0)
		{
			// A static method has no override path, so the Register attribute names no handler and
			// the call goes through `StaticMethods` without an instance. The C# bool becomes a
			// Java boolean.
			const string __id = "setDebug.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The handler name contains the older support-library package, while the JNI signature
		/// uses androidx. The runtime finds the handler by this exact string, so renaming it means
		/// changing the Register attribute on `Setup` to match.
		/// </summary>
		static Delegate GetSetup_Landroid_content_Context_Landroid_support_v4_app_FragmentManager_ILcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Bookmark_Handler ()
		{
			if (cb_setup_Landroid_content_Context_Landroid_support_v4_app_FragmentManager_ILcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Bookmark_ == null)
				cb_setup_Landroid_content_Context_Landroid_support_v4_app_FragmentManager_ILcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Bookmark_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_Setup_Landroid_content_Context_Landroid_support_v4_app_FragmentManager_ILcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Bookmark_);
			return cb_setup_Landroid_content_Context_Landroid_support_v4_app_FragmentManager_ILcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Bookmark_;
		}

		/// <summary>
		/// Five arguments arrive, four as handles and the int `p2` by value. Each handle is wrapped
		/// separately and may be null.
		/// </summary>
		static void n_Setup_Landroid_content_Context_Landroid_support_v4_app_FragmentManager_ILcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Bookmark_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::pdftron.PDF.Controls.BookmarksTabLayout __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.Fragment.App.FragmentManager? p1 = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentManager> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFViewCtrl? p3 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Bookmark? p4 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.Setup (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/method[@name='setup' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='androidx.fragment.app.FragmentManager'] and parameter[3][@type='int'] and parameter[4][@type='com.pdftron.pdf.PDFViewCtrl'] and parameter[5][@type='com.pdftron.pdf.Bookmark']]"
		[global::Android.Runtime.Register ("setup", "(Landroid/content/Context;Landroidx/fragment/app/FragmentManager;ILcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Bookmark;)V", "GetSetup_Landroid_content_Context_Landroid_support_v4_app_FragmentManager_ILcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Bookmark_Handler")]
		public virtual unsafe void Setup (global::Android.Content.Context? p0, global::AndroidX.Fragment.App.FragmentManager? p1, int p2, global::ixratra.PDF.PDFViewCtrl? p3, global::ixratra.PDF.Bookmark? p4)
		{
			// The descriptor's parameter order is Context, FragmentManager, int, PDFViewCtrl and
			// Bookmark. The argument array below follows that order slot for slot.
			const string __id = "setup.(Landroid/content/Context;Landroidx/fragment/app/FragmentManager;ILcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Bookmark;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The int sits in slot 2 between object handles. It is copied by value and so is
				// absent from the keep-alive list.
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The four object arguments are kept alive for the whole call, including when Java
				// throws.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p4);
			}
		}

		/// <summary>
		/// Adapts the Java analytics listener to a .NET event. Subscribers share one implementor
		/// object stored weakly in `weak_implementor_SetAnalyticsEventListener`.
		/// </summary>
		public event global::System.EventHandler AnalyticsEvent {
			add {
				// Reuses the implementor if the weak reference still has a live target. Otherwise
				// it creates one with the factory, passes it to `SetAnalyticsEventListener` and
				// stores it weakly. Then it appends `value` to the implementor's `Handler`.
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener, global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListenerImplementor> (
						ref weak_implementor_SetAnalyticsEventListener,
						__CreateIAnalyticsEventListenerImplementor,
						SetAnalyticsEventListener,
						__v => __v.Handler += value);
			}
			// Removes `value` from the implementor's handler. Only when `__IsEmpty` reports
			// nothing left does it call `SetAnalyticsEventListener(null)` and drop the weak
			// reference.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener, global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListenerImplementor> (
						ref weak_implementor_SetAnalyticsEventListener,
						global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListenerImplementor.__IsEmpty,
						__v => SetAnalyticsEventListener (null),
						__v => __v.Handler -= value);
			}
		}
		/// <summary>
		/// Factory handed to `AddEventHandler`. It passes this layout to the implementor's
		/// constructor.
		/// </summary>
		private global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListenerImplementor __CreateIAnalyticsEventListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListenerImplementor (this);
		}
		
		/// <summary>
		/// `AnnotationClicked`, `ExportAnnotations`, `OutlineClicked` and `UserBookmarkClick` share
		/// one `IBookmarksTabsListenerImplementor` and one weak reference. The first subscription
		/// to any of them installs the Java listener; later subscriptions only add a delegate to
		/// the matching handler field.
		/// </summary>
		public event global::System.EventHandler<AnnotationClickedEventArgs> AnnotationClicked {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						__CreateIBookmarksTabsListenerImplementor,
						SetBookmarksTabsListener,
						__v => __v.OnAnnotationClickedHandler += value);
			}
			// The Java listener is cleared only when all four handler fields are null. Example:
			// subscribe to `AnnotationClicked` and `OutlineClicked`, then remove
			// `AnnotationClicked`. `OnOutlineClickedHandler` is still set, `__IsEmpty` returns
			// false and the listener stays installed.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor.__IsEmpty,
						__v => SetBookmarksTabsListener (null),
						__v => __v.OnAnnotationClickedHandler -= value);
			}
		}
		
		/// <summary>
		/// Same shared-implementor pattern, here attaching to `OnExportAnnotationsHandler`.
		/// </summary>
		public event global::System.EventHandler<ExportAnnotationsEventArgs> ExportAnnotations {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						__CreateIBookmarksTabsListenerImplementor,
						SetBookmarksTabsListener,
						__v => __v.OnExportAnnotationsHandler += value);
			}
			// Detaches from `OnExportAnnotationsHandler` and clears the Java listener only if the
			// other three handlers are empty too.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor.__IsEmpty,
						__v => SetBookmarksTabsListener (null),
						__v => __v.OnExportAnnotationsHandler -= value);
			}
		}
		
		/// <summary>
		/// Same pattern for `OnOutlineClickedHandler`. Handlers receive both the parent and the
		/// clicked bookmark.
		/// </summary>
		public event global::System.EventHandler<OutlineClickedEventArgs> OutlineClicked {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						__CreateIBookmarksTabsListenerImplementor,
						SetBookmarksTabsListener,
						__v => __v.OnOutlineClickedHandler += value);
			}
			// Removal leaves the listener installed while any other shared handler remains.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor.__IsEmpty,
						__v => SetBookmarksTabsListener (null),
						__v => __v.OnOutlineClickedHandler -= value);
			}
		}
		
		/// <summary>
		/// The event is named `UserBookmarkClick`, following the listener's `onUserBookmarkClick`,
		/// not the layout's own `OnUserBookmarkClicked` method.
		/// </summary>
		public event global::System.EventHandler<UserBookmarkClickEventArgs> UserBookmarkClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						__CreateIBookmarksTabsListenerImplementor,
						SetBookmarksTabsListener,
						__v => __v.OnUserBookmarkClickHandler += value);
			}
			// The last of the four removals to empty the implementor passes null to
			// `SetBookmarksTabsListener`.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor> (
						ref weak_implementor_SetBookmarksTabsListener,
						global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor.__IsEmpty,
						__v => SetBookmarksTabsListener (null),
						__v => __v.OnUserBookmarkClickHandler -= value);
			}
		}
		
		/// <summary>
		/// Passes this layout as the implementor's `sender`, so every handler of the four events
		/// receives the layout as its sender argument.
		/// </summary>
		private global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor __CreateIBookmarksTabsListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor (this);
		}

		/// <summary>
		/// Per-method delegate caches for the `Get…Handler` methods. They are static, so one
		/// delegate serves all instances, and each stays null until Java first asks for its
		/// handler.
		/// </summary>
		static Delegate cb_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I;
		static Delegate cb_onAnnotationMenuItemClicked_Landroid_view_MenuItem_;
		static Delegate cb_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_;
		static Delegate cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_;
		static Delegate cb_onUserBookmarkClicked_I;
		static Delegate cb_setAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_;
		static Delegate cb_setBookmarksTabsListener_Lcom_pdftron_pdf_controls_BookmarksTabLayout_BookmarksTabsListener_;
		static Delegate cb_setup_Landroid_content_Context_Landroid_support_v4_app_FragmentManager_ILcom_pdftron_pdf_PDFViewCtrl_Lcom_pdftron_pdf_Bookmark_;
		/// <summary>
		/// Weak references, so this layout does not by itself keep its implementors alive. If a
		/// target has been collected, the next subscription creates and installs a fresh
		/// implementor.
		/// </summary>
		WeakReference? weak_implementor_SetAnalyticsEventListener;
		WeakReference? weak_implementor_SetBookmarksTabsListener;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/field[@name='TAG_TAB_ANNOTATION']"
		[global::Android.Runtime.Register ("TAG_TAB_ANNOTATION")]
		public const string TagTabAnnotation = (string) "tab-annotation";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/field[@name='TAG_TAB_BOOKMARK']"
		[global::Android.Runtime.Register ("TAG_TAB_BOOKMARK")]
		public const string TagTabBookmark = (string) "tab-bookmark";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/field[@name='TAG_TAB_OUTLINE']"
		[global::Android.Runtime.Register ("TAG_TAB_OUTLINE")]
		public const string TagTabOutline = (string) "tab-outline";

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout']/method[@name='getNavigationId' and count(parameter)=1 and parameter[1][@type='com.google.android.material.tabs.TabLayout.Tab']]"
		[global::Android.Runtime.Register ("getNavigationId", "(Lcom/google/android/material/tabs/TabLayout$Tab;)I", "")]
		public static unsafe int GetNavigationId (global::Google.Android.Material.Tabs.TabLayout.Tab? p0)
		{
			// Static call, so no instance or threshold check is involved. The descriptor takes a
			// Material `TabLayout.Tab` and returns a Java int.
			const string __id = "getNavigationId.(Lcom/google/android/material/tabs/TabLayout$Tab;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null tab is sent as Java null. Handling of that case happens entirely in the
				// Java method.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int result comes back by value and is returned as is. The finally block only
				// keeps the tab alive until the call completes.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Wraps a Java object that implements `BookmarksTabsListener` but has no managed class of
		/// its own, such as a listener created in Java. The interface's Register attribute names
		/// this type so the runtime can find it.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/BookmarksTabLayout$BookmarksTabsListener", DoNotGenerateAcw=true)]
		internal class IBookmarksTabsListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener {
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.controls']/interface[@name='BookmarksTabLayout.BookmarksTabsListener']"
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/BookmarksTabLayout$BookmarksTabsListener", typeof (IBookmarksTabsListenerInvoker));

			/// <summary>
			/// Handle of the interface's Java class, used only by `Validate` for the instance-of
			/// check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the outer class, the threshold here is the wrapped object's concrete Java
			/// class, captured in the constructor, rather than the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class. The invoker owns it, uses it
			/// for method-ID lookups and releases it in `Dispose`.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Convenience lookup that returns the existing managed peer for a handle, or a new
			/// wrapper, typed as the listener interface.
			/// </summary>
			public static global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base-constructor argument, so the check happens before any wrapper state
			/// exists. A handle whose object does not implement the interface throws
			/// InvalidCastException naming the actual and expected classes.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.BookmarksTabLayout.BookmarksTabsListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference once and zeroes it, so a second `Dispose` skips
			/// the delete. The base class then releases the object handle itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// `GetObjectClass` returns a local reference that would become invalid when the
			/// current JNI frame ends. It is promoted to a global reference, then the local one is
			/// deleted so it does not occupy a slot in the local reference table.
			/// </summary>
			public IBookmarksTabsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Handler cache for managed classes that implement the interface. Java calls reach
			/// them through the handler named in the interface method's Register attribute.
			/// </summary>
			static Delegate cb_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I;
#pragma warning disable 0169
			static Delegate GetOnAnnotationClicked_Lcom_pdftron_pdf_Annot_IHandler ()
			{
				if (cb_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I == null)
					cb_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnAnnotationClicked_Lcom_pdftron_pdf_Annot_I);
				return cb_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I;
			}

			/// <summary>
			/// Parameter names follow the interface declaration. A zero annotation handle becomes
			/// null, and the page number is forwarded unchanged to whichever managed implementation
			/// owns the target.
			/// </summary>
			static void n_OnAnnotationClicked_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_annotation, int pageNum)
			{
				global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::ixratra.PDF.Annot? p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_annotation, JniHandleOwnership.DoNotTransfer);
				__this.OnAnnotationClicked (p0, pageNum);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance. Zero means it has not been looked up yet; the
			/// first call resolves it against `class_ref`.
			/// </summary>
			IntPtr id_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I;
			public unsafe void OnAnnotationClicked (global::ixratra.PDF.Annot? annotation, int pageNum)
			{
				if (id_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I == IntPtr.Zero)
					id_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I = JNIEnv.GetMethodID (class_ref, "onAnnotationClicked", "(Lcom/pdftron/pdf/Annot;I)V");
				// `JValue` with `JNIEnv.CallVoidMethod` is an older calling path than the
				// `JniArgumentValue` path of the outer class. A null argument is still sent as a
				// zero handle.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (annotation == null ? IntPtr.Zero : ((global::Java.Lang.Object) annotation).Handle);
				__args [1] = new JValue (pageNum);
				// Calls the Java method virtually on the wrapped object, so the Java listener's
				// own implementation runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAnnotationClicked_Lcom_pdftron_pdf_Annot_I, __args);
			}

			/// <summary>
			/// Handler cache for the export callback, filled on first request.
			/// </summary>
			static Delegate cb_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_;
#pragma warning disable 0169
			static Delegate GetOnExportAnnotations_Lcom_pdftron_pdf_PDFDoc_Handler ()
			{
				if (cb_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_ == null)
					cb_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnExportAnnotations_Lcom_pdftron_pdf_PDFDoc_);
				return cb_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_;
			}

			/// <summary>
			/// Wraps the output document (null when Java passes null) and forwards it to the
			/// managed implementation.
			/// </summary>
			static void n_OnExportAnnotations_Lcom_pdftron_pdf_PDFDoc_ (IntPtr jnienv, IntPtr native__this, IntPtr native_outputDoc)
			{
				global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::ixratra.PDF.PDFDoc? p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_outputDoc, JniHandleOwnership.DoNotTransfer);
				__this.OnExportAnnotations (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cached method ID for `onExportAnnotations`, resolved lazily like the
			/// others.
			/// </summary>
			IntPtr id_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_;
			public unsafe void OnExportAnnotations (global::ixratra.PDF.PDFDoc? outputDoc)
			{
				if (id_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_ == IntPtr.Zero)
					id_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_ = JNIEnv.GetMethodID (class_ref, "onExportAnnotations", "(Lcom/pdftron/pdf/PDFDoc;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (outputDoc == null ? IntPtr.Zero : ((global::Java.Lang.Object) outputDoc).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onExportAnnotations_Lcom_pdftron_pdf_PDFDoc_, __args);
			}

			/// <summary>
			/// Handler cache for the two-bookmark outline callback.
			/// </summary>
			static Delegate cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_;
#pragma warning disable 0169
			static Delegate GetOnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_Handler ()
			{
				if (cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ == null)
					cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_);
				return cb_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_;
			}

			/// <summary>
			/// `native_parent` and `native_bookmark` are wrapped in that order. Either may be a
			/// zero handle, which yields null.
			/// </summary>
			static void n_OnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent, IntPtr native_bookmark)
			{
				global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::ixratra.PDF.Bookmark? p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (native_parent, JniHandleOwnership.DoNotTransfer);
				global::ixratra.PDF.Bookmark? p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (native_bookmark, JniHandleOwnership.DoNotTransfer);
				__this.OnOutlineClicked (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cached method ID for `onOutlineClicked`.
			/// </summary>
			IntPtr id_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_;
			public unsafe void OnOutlineClicked (global::ixratra.PDF.Bookmark? parent, global::ixratra.PDF.Bookmark? bookmark)
			{
				if (id_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ == IntPtr.Zero)
					id_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_ = JNIEnv.GetMethodID (class_ref, "onOutlineClicked", "(Lcom/pdftron/pdf/Bookmark;Lcom/pdftron/pdf/Bookmark;)V");
				// The array order `parent` then `bookmark` must match the descriptor used in the
				// lookup above.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (parent == null ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				__args [1] = new JValue (bookmark == null ? IntPtr.Zero : ((global::Java.Lang.Object) bookmark).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_, __args);
			}

			/// <summary>
			/// The Java method here is `onUserBookmarkClick`, distinct from the outer class's
			/// `onUserBookmarkClicked`. The names in this handler, its Register entry and the
			/// method lookup must all agree.
			/// </summary>
			static Delegate cb_onUserBookmarkClick_I;
#pragma warning disable 0169
			static Delegate GetOnUserBookmarkClick_IHandler ()
			{
				if (cb_onUserBookmarkClick_I == null)
					cb_onUserBookmarkClick_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnUserBookmarkClick_I);
				return cb_onUserBookmarkClick_I;
			}

			/// <summary>
			/// Only a page number crosses, so no argument wrapping is needed.
			/// </summary>
			static void n_OnUserBookmarkClick_I (IntPtr jnienv, IntPtr native__this, int pageNum)
			{
				global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnUserBookmarkClick (pageNum);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cached method ID for `onUserBookmarkClick`.
			/// </summary>
			IntPtr id_onUserBookmarkClick_I;
			public unsafe void OnUserBookmarkClick (int pageNum)
			{
				if (id_onUserBookmarkClick_I == IntPtr.Zero)
					id_onUserBookmarkClick_I = JNIEnv.GetMethodID (class_ref, "onUserBookmarkClick", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (pageNum);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUserBookmarkClick_I, __args);
			}

		}

		/// <summary>
		/// The third Register argument names the invoker type. The runtime uses it when it must
		/// present an arbitrary Java implementation of this interface to managed code.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/BookmarksTabLayout$BookmarksTabsListener", "", "pdftron.PDF.Controls.BookmarksTabLayout/IBookmarksTabsListenerInvoker")]
		public interface IBookmarksTabsListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

			/// <summary>
			/// Each member's attribute carries the Java name, the JNI descriptor and the handler
			/// with its declaring type and assembly. The runtime follows that string to register
			/// callbacks for managed implementations.
			/// </summary>
			[global::Android.Runtime.Register ("onAnnotationClicked", "(Lcom/pdftron/pdf/Annot;I)V", "GetOnAnnotationClicked_Lcom_pdftron_pdf_Annot_IHandler:pdftron.PDF.Controls.BookmarksTabLayout/IBookmarksTabsListenerInvoker, Tools")]
			void OnAnnotationClicked (global::ixratra.PDF.Annot? annotation, int pageNum);

			[global::Android.Runtime.Register ("onExportAnnotations", "(Lcom/pdftron/pdf/PDFDoc;)V", "GetOnExportAnnotations_Lcom_pdftron_pdf_PDFDoc_Handler:pdftron.PDF.Controls.BookmarksTabLayout/IBookmarksTabsListenerInvoker, Tools")]
			void OnExportAnnotations (global::ixratra.PDF.PDFDoc? outputDoc);

			[global::Android.Runtime.Register ("onOutlineClicked", "(Lcom/pdftron/pdf/Bookmark;Lcom/pdftron/pdf/Bookmark;)V", "GetOnOutlineClicked_Lcom_pdftron_pdf_Bookmark_Lcom_pdftron_pdf_Bookmark_Handler:pdftron.PDF.Controls.BookmarksTabLayout/IBookmarksTabsListenerInvoker, Tools")]
			void OnOutlineClicked (global::ixratra.PDF.Bookmark? parent, global::ixratra.PDF.Bookmark? bookmark);

			[global::Android.Runtime.Register ("onUserBookmarkClick", "(I)V", "GetOnUserBookmarkClick_IHandler:pdftron.PDF.Controls.BookmarksTabLayout/IBookmarksTabsListenerInvoker, Tools")]
			void OnUserBookmarkClick (int pageNum);
		}

		/// <summary>
		/// Managed implementation behind the four listener events. The Java class named in the
		/// attribute is its Java counterpart, through which Java's listener calls reach these
		/// methods. It is sealed and internal, so only this layout's event accessors create it.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/BookmarksTabLayout_BookmarksTabsListenerImplementor")]
		internal sealed class IBookmarksTabsListenerImplementor : global::Java.Lang.Object, global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListener, global::Android.Runtime.IJavaObject
		{
			/// <summary>
			/// Value passed as the sender to every handler. It is set once in the constructor and
			/// is the layout for implementors created by
			/// `__CreateIBookmarksTabsListenerImplementor`.
			/// </summary>
			object sender;

			/// <summary>
			/// Allocates the Java counterpart with its no-argument constructor descriptor.
			/// TransferLocalRef lets the base class take ownership of the returned local reference.
			/// </summary>
			public IBookmarksTabsListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/BookmarksTabLayout_BookmarksTabsListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor only after the handle is bound, completing the same
				// two-step creation used by the layout's constructors.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Public field so the event accessors can add and remove delegates with the lambdas
			/// passed to `EventHelper`. A Java `onAnnotationClicked` call lands in the method
			/// below.
			/// </summary>
			public global::System.EventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.AnnotationClickedEventArgs>? OnAnnotationClickedHandler;
			public void OnAnnotationClicked (global::ixratra.PDF.Annot? annotation, int pageNum)
			{
				// The delegate is copied to a local before the null test. A handler removed on
				// another thread between the test and the call therefore cannot cause a null
				// invocation. With no subscribers the callback is silently dropped.
				var __h = OnAnnotationClickedHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Controls.BookmarksTabLayout.AnnotationClickedEventArgs (annotation, pageNum));
			}

			public global::System.EventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.ExportAnnotationsEventArgs>? OnExportAnnotationsHandler;
			public void OnExportAnnotations (global::ixratra.PDF.PDFDoc? outputDoc)
			{
				// Same copy-then-test guard. A fresh `ExportAnnotationsEventArgs` is built for
				// each call, carrying the document exactly as Java supplied it.
				var __h = OnExportAnnotationsHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Controls.BookmarksTabLayout.ExportAnnotationsEventArgs (outputDoc));
			}

			public global::System.EventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.OutlineClickedEventArgs>? OnOutlineClickedHandler;
			public void OnOutlineClicked (global::ixratra.PDF.Bookmark? parent, global::ixratra.PDF.Bookmark? bookmark)
			{
				// Same guard. The event args keep the argument order, `parent` then `bookmark`.
				var __h = OnOutlineClickedHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Controls.BookmarksTabLayout.OutlineClickedEventArgs (parent, bookmark));
			}

			public global::System.EventHandler<global::pdftron.PDF.Controls.BookmarksTabLayout.UserBookmarkClickEventArgs>? OnUserBookmarkClickHandler;
			public void OnUserBookmarkClick (int pageNum)
			{
				// Same guard. Only the page number is carried to handlers.
				var __h = OnUserBookmarkClickHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Controls.BookmarksTabLayout.UserBookmarkClickEventArgs (pageNum));
			}

			/// <summary>
			/// Returns true only when all four handler fields are null. The remove accessors use it
			/// so the shared Java listener is detached only after the last subscriber of any of the
			/// four events leaves.
			/// </summary>
			internal static bool __IsEmpty (global::pdftron.PDF.Controls.BookmarksTabLayout.IBookmarksTabsListenerImplementor value)
			{
				return value.OnAnnotationClickedHandler == null && value.OnExportAnnotationsHandler == null && value.OnOutlineClickedHandler == null && value.OnUserBookmarkClickHandler == null;
			}
		}

		/// <summary>
		/// Read-only carrier for one annotation click. Values are stored once in the constructor
		/// and exposed through getters only. The annotation may be null if Java passed null.
		/// </summary>
		public class AnnotationClickedEventArgs : global::System.EventArgs {

			public AnnotationClickedEventArgs (global::ixratra.PDF.Annot? annotation, int pageNum)
			{
				this.annotation = annotation;
				this.pageNum = pageNum;
			}

			global::ixratra.PDF.Annot? annotation;
			public global::ixratra.PDF.Annot? Annotation {
				get { return annotation; }
			}

			int pageNum;
			public int PageNum {
				get { return pageNum; }
			}
		}

		/// <summary>
		/// Read-only carrier for the export callback's output document, which may be null.
		/// </summary>
		public class ExportAnnotationsEventArgs : global::System.EventArgs {

			public ExportAnnotationsEventArgs (global::ixratra.PDF.PDFDoc? outputDoc)
			{
				this.outputDoc = outputDoc;
			}

			global::ixratra.PDF.PDFDoc? outputDoc;
			public global::ixratra.PDF.PDFDoc? OutputDoc {
				get { return outputDoc; }
			}
		}

		/// <summary>
		/// Read-only carrier for an outline click. `Parent` and `Bookmark` hold whatever Java
		/// passed, null included.
		/// </summary>
		public class OutlineClickedEventArgs : global::System.EventArgs {

			public OutlineClickedEventArgs (global::ixratra.PDF.Bookmark? parent, global::ixratra.PDF.Bookmark? bookmark)
			{
				this.parent = parent;
				this.bookmark = bookmark;
			}

			global::ixratra.PDF.Bookmark? parent;
			public global::ixratra.PDF.Bookmark? Parent {
				get { return parent; }
			}

			global::ixratra.PDF.Bookmark? bookmark;
			public global::ixratra.PDF.Bookmark? Bookmark {
				get { return bookmark; }
			}
		}

		/// <summary>
		/// Read-only carrier for a user-bookmark click, holding only the page number Java supplied.
		/// </summary>
		public class UserBookmarkClickEventArgs : global::System.EventArgs {

			public UserBookmarkClickEventArgs (int pageNum)
			{
				this.pageNum = pageNum;
			}

			int pageNum;
			public int PageNum {
				get { return pageNum; }
			}
		}
		/// <summary>
		/// Managed view of the layout's nested Java pager adapter. Its only constructor is the
		/// protected handle-wrapping one, so managed code gets instances by wrapping existing Java
		/// objects or through subclasses.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/BookmarksTabLayout$BookmarkViewPagerAdapter", DoNotGenerateAcw=true)]
		public class BookmarkViewPagerAdapter : global::AndroidX.Fragment.App.FragmentStatePagerAdapter {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout.BookmarkViewPagerAdapter']"
			internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/pdf/controls/BookmarksTabLayout$BookmarkViewPagerAdapter", typeof (BookmarkViewPagerAdapter));

			/// <summary>
			/// Because this type declares its own `_members` and `class_ref`, these names resolve
			/// to the adapter's Java class inside this nested type, not to the outer layout's
			/// fields of the same names.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold pair for the adapter. Subclass calls to `Count` and `GetItem` go
			/// non-virtually to the adapter's Java methods.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java adapter. `transfer` decides ownership of `javaReference`.
			/// </summary>
			protected BookmarkViewPagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
#pragma warning disable 0169
			/// <summary>
			/// Handler cache for `getCount`. It is a `Func` because the Java method returns an int.
			/// </summary>
			static Delegate GetGetCountHandler ()
			{
				if (cb_getCount == null)
					cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
				return cb_getCount;
			}

			/// <summary>
			/// Reads `Count` on the managed peer, so a managed override of the property answers
			/// Java's `getCount` calls.
			/// </summary>
			static int n_GetCount (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout.BookmarkViewPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Count;
			}
#pragma warning restore 0169

			/// <summary>
			/// The getter calls Java `getCount` with no arguments, which is why null is passed in
			/// place of an argument array.
			/// </summary>
			public override unsafe int Count {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout.BookmarkViewPagerAdapter']/method[@name='getCount' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getCount", "()I", "GetGetCountHandler")]
				get {
					const string __id = "getCount.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler cache for `getItem`. The delegate returns a handle because the Java method
			/// returns an object.
			/// </summary>
			static Delegate GetGetItem_IHandler ()
			{
				if (cb_getItem_I == null)
					cb_getItem_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetItem_I);
				return cb_getItem_I;
			}

			static IntPtr n_GetItem_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// The fragment from `GetItem` is turned into a new local JNI reference for Java to
				// receive. A null fragment becomes a zero handle, which Java sees as null.
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.BookmarksTabLayout.BookmarkViewPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetItem (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='BookmarksTabLayout.BookmarkViewPagerAdapter']/method[@name='getItem' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("getItem", "(I)Landroidx/fragment/app/Fragment;", "GetGetItem_IHandler")]
			public override unsafe global::AndroidX.Fragment.App.Fragment? GetItem (int p0)
			{
				// The descriptor takes an int position and returns an androidx `Fragment`.
				const string __id = "getItem.(I)Landroidx/fragment/app/Fragment;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef gives the wrapper ownership of the returned local
					// reference. A Java null result comes back as a null fragment.
					return global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Static delegate caches for the adapter's two overridable methods, filled on the
			/// first handler request and shared by all adapter instances.
			/// </summary>
			static Delegate cb_getCount;
			static Delegate cb_getItem_I;
		}
	}
}
