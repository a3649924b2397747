/*
 * Exposes a Java dialog fragment and its nested types to managed code through JNI, so C# can
 * create the fragment, configure it and hear when a bookmark is clicked. Each managed method packs
 * its arguments into JNI values and calls the Java method through the cached `_members` lookup
 * table. Each paired static `n_` callback carries Java calls back into the managed virtual method,
 * so managed overrides take effect. The `UserBookmarkClicked` event wraps the Java listener
 * interface with an implementor object. The invoker class wraps a Java object that implements that
 * interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Android;
using Android.Content;
using Android.OS;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Interop;
using CO.Cyredex.Android.Itemtouchhelperdemo.Helper;
#pragma warning disable 618

namespace pdftron.PDF.Controls
{
	/// <summary>
	/// The Register attribute binds this class to the named Java class, so each managed instance
	/// stands for one Java object reached through its Handle.
	/// </summary>
	[Register ("com/pdftron/pdf/controls/UserBookmarkDialogFragment", DoNotGenerateAcw=true)]
	public class UserBookmarkDialogFragment : NavigationListDialogFragment
	{
		/// <summary>
		/// Registered against the Java constant name, so managed and Java code share one key
		/// string.
		/// </summary>
		[Register ("BUNDLE_FILE_PATH")]
		public const string BundleFilePath = "file_path";

		[Register ("BUNDLE_IS_READ_ONLY")]
		public const string BundleIsReadOnly = "is_read_only";

		// -------- CALLBACK ---------
		public class UserBookmarkDialogEventArgs : EventArgs
		{
			/// <summary>
			/// The page number received from Java's onUserBookmarkClicked, passed on unchanged to
			/// event subscribers.
			/// </summary>
			private int pageNum;
			public UserBookmarkDialogEventArgs(int pageNum)
			{
				this.pageNum = pageNum;
			}
			public int PageNum
			{
				get
				{
					return pageNum;
				}
			}
		}

		[Android.Runtime.Register ("com/pdftron/pdf/controls/UserBookmarkDialogFragment$UserBookmarkDialogListener", "", "pdftron.PDF.Controls.UserBookmarkDialogFragment/IUserBookmarkDialogListenerInvoker")]
		public partial interface IUserBookmarkDialogListener : global::Android.Runtime.IJavaObject, IDisposable
		{
			/// <summary>
			/// The signature "(I)V" means the method takes one int and returns nothing. The third
			/// part names the connector on the invoker that Java uses when a managed type
			/// implements this interface.
			/// </summary>
			[global::Android.Runtime.Register ("onUserBookmarkClicked", "(I)V", "GetOnUserBookmarkClicked_IHandler:pdftron.PDF.Controls.UserBookmarkDialogFragment/IUserBookmarkDialogListenerInvoker, Tools")]
			void OnUserBookmarkClicked (int pageNum);
		}

		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/UserBookmarkDialogFragment_UserBookmarkDialogListenerImplementor")]
		internal sealed partial class IUserBookmarkDialogListenerImplementor : global::Java.Lang.Object, IUserBookmarkDialogListener
		{
			/// <summary>
			/// The object reported as sender to handlers; the fragment passes itself in
			/// __CreateIUserBookmarkDialogListenerImplementor.
			/// </summary>
			object sender;
			
			/// <summary>
			/// Creates the Java peer object first, then binds its handle. The Java constructor
			/// finishes only after the managed object is attached, so callbacks reach this
			/// instance.
			/// </summary>
			public IUserBookmarkDialogListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/UserBookmarkDialogFragment_UserBookmarkDialogListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Holds every subscription added through UserBookmarkClicked; it is null once all of
			/// them are removed.
			/// </summary>
			public EventHandler<UserBookmarkDialogEventArgs> Handler;
			#pragma warning disable 3010
			public void OnUserBookmarkClicked (int pageNum)
			{
				// Copies the delegate to a local first, so an unsubscribe between the null check
				// and the call cannot cause a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new UserBookmarkDialogEventArgs (pageNum));
			}
			#pragma warning restore 3010
			/// <summary>
			/// Used when a handler is removed, to decide whether the Java listener should be
			/// detached.
			/// </summary>
			internal static bool __IsEmpty (IUserBookmarkDialogListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Per-class cache of JNI class and member lookups, keyed by the Java class name; every
		/// method call below is resolved by its name and signature string.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/pdftron/pdf/controls/UserBookmarkDialogFragment", typeof (UserBookmarkDialogFragment));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// With ThresholdType, lets the binding runtime tell an exact Java peer from a managed
		/// subclass and choose non-virtual or virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; ownership of the
		/// reference follows `transfer`.
		/// </summary>
		protected UserBookmarkDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public UserBookmarkDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means Java created the object first and the runtime is now
			// building its managed peer, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Passes the runtime type, so a managed subclass gets an instance of its own Java
			// class rather than this base class.
			SetHandle (
				_members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null).Handle,
				JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("newInstance", "()Lcom/pdftron/pdf/controls/UserBookmarkDialogFragment;", "")]
		public static unsafe global::pdftron.PDF.Controls.UserBookmarkDialogFragment NewInstance ()
		{
			// Calls the static Java factory. The returned local reference is handed to the
			// wrapper, which releases it.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.()Lcom/pdftron/pdf/controls/UserBookmarkDialogFragment;", null);
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserBookmarkDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached once, on first request, so repeated registrations reuse one delegate.
		/// </summary>
		static Delegate cb_setFilePath_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of SetFilePath. Java uses it to route calls to a managed
		/// override.
		/// </summary>
		static Delegate GetSetFilePath_Ljava_lang_String_Handler ()
		{
			if (cb_setFilePath_Ljava_lang_String_ == null)
				cb_setFilePath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFilePath_Ljava_lang_String_);
			return cb_setFilePath_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts Java's `this` and string into managed values and calls the virtual SetFilePath.
		/// It returns a new local reference to the result for Java to consume.
		/// </summary>
		static IntPtr n_SetFilePath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			UserBookmarkDialogFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserBookmarkDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetFilePath (p0));
		}
#pragma warning restore 0169

		[Register ("setFilePath", "(Ljava/lang/String;)Lcom/pdftron/pdf/controls/UserBookmarkDialogFragment;", "GetSetFilePath_Ljava_lang_String_Handler")]
		public unsafe virtual global::pdftron.PDF.Controls.UserBookmarkDialogFragment SetFilePath (string p0)
		{
			// NewString creates a local reference. The finally block deletes it even if the Java
			// call throws, so local references do not pile up.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Virtual invocation, so a Java subclass override of setFilePath is honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setFilePath.(Ljava/lang/String;)Lcom/pdftron/pdf/controls/UserBookmarkDialogFragment;", this, __args);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserBookmarkDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
#pragma warning disable 0169
		static Delegate GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler ()
		{
			if (cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ == null)
				cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_);
			return cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
		}

		static IntPtr n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			UserBookmarkDialogFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserBookmarkDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument arrives as a Java handle and is wrapped without taking ownership, since
			// Java still holds it.
			global::ixratra.PDF.PDFViewCtrl p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPdfViewCtrl (p0));
		}
#pragma warning restore 0169

		[Register ("setPdfViewCtrl", "(Lcom/pdftron/pdf/PDFViewCtrl;)Lcom/pdftron/pdf/controls/UserBookmarkDialogFragment;", "GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler")]
		public unsafe virtual global::pdftron.PDF.Controls.UserBookmarkDialogFragment SetPdfViewCtrl (global::ixratra.PDF.PDFViewCtrl p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null view control is sent to Java as a zero handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::pdftron.PDF.Controls.UserBookmarkDialogFragment __rm = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserBookmarkDialogFragment> (_members.InstanceMethods.InvokeVirtualObjectMethod ("setPdfViewCtrl.(Lcom/pdftron/pdf/PDFViewCtrl;)Lcom/pdftron/pdf/controls/UserBookmarkDialogFragment;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p0 reachable until the Java call has returned, so its handle cannot be
			// released mid-call.
			GC.KeepAlive (p0);
			return __rm;
		}

		static Delegate cb_setReadOnly_Z;
#pragma warning disable 0169
		static Delegate GetSetReadOnly_ZHandler ()
		{
			if (cb_setReadOnly_Z == null)
				cb_setReadOnly_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetReadOnly_Z);
			return cb_setReadOnly_Z;
		}

		/// <summary>
		/// The boolean arrives already converted, so only `this` needs wrapping.
		/// </summary>
		static IntPtr n_SetReadOnly_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			UserBookmarkDialogFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserBookmarkDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetReadOnly (p0));
		}
#pragma warning restore 0169

		[Register ("setReadOnly", "(Z)Lcom/pdftron/pdf/controls/UserBookmarkDialogFragment;", "GetSetReadOnly_ZHandler")]
		public unsafe virtual global::pdftron.PDF.Controls.UserBookmarkDialogFragment SetReadOnly (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// A bool crosses JNI by value, so there is no reference to keep alive afterwards.
			global::pdftron.PDF.Controls.UserBookmarkDialogFragment __rm = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserBookmarkDialogFragment> (_members.InstanceMethods.InvokeVirtualObjectMethod ("setReadOnly.(Z)Lcom/pdftron/pdf/controls/UserBookmarkDialogFragment;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		static Delegate cb_setUserBookmarkListener_Lcom_pdftron_pdf_controls_UserBookmarkDialogFragment_UserBookmarkDialogListener_;
#pragma warning disable 0169
		static Delegate GetSetUserBookmarkListener_Lcom_pdftron_pdf_controls_UserBookmarkDialogFragment_UserBookmarkDialogListener_Handler ()
		{
			if (cb_setUserBookmarkListener_Lcom_pdftron_pdf_controls_UserBookmarkDialogFragment_UserBookmarkDialogListener_ == null)
				cb_setUserBookmarkListener_Lcom_pdftron_pdf_controls_UserBookmarkDialogFragment_UserBookmarkDialogListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserBookmarkListener_Lcom_pdftron_pdf_controls_UserBookmarkDialogFragment_UserBookmarkDialogListener_);
			return cb_setUserBookmarkListener_Lcom_pdftron_pdf_controls_UserBookmarkDialogFragment_UserBookmarkDialogListener_;
		}

		/// <summary>
		/// Uses Action rather than Func because the Java method returns void.
		/// </summary>
		static void n_SetUserBookmarkListener_Lcom_pdftron_pdf_controls_UserBookmarkDialogFragment_UserBookmarkDialogListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			UserBookmarkDialogFragment __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.UserBookmarkDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Controls.UserBookmarkDialogFragment.IUserBookmarkDialogListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserBookmarkDialogFragment.IUserBookmarkDialogListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetUserBookmarkListener (p0);
		}
#pragma warning restore 0169

		[Register ("setUserBookmarkListener", "(Lcom/pdftron/pdf/controls/UserBookmarkDialogFragment$UserBookmarkDialogListener;)V", "GetSetUserBookmarkListener_Lcom_pdftron_pdf_controls_UserBookmarkDialogFragment_UserBookmarkDialogListener_Handler")]
		public unsafe virtual void SetUserBookmarkListener (global::pdftron.PDF.Controls.UserBookmarkDialogFragment.IUserBookmarkDialogListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passing null sends a zero handle; the event's remove path relies on this to detach
			// the listener.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setUserBookmarkListener.(Lcom/pdftron/pdf/controls/UserBookmarkDialogFragment$UserBookmarkDialogListener;)V", this, __args);
			GC.KeepAlive (p0);
		}

        /// <summary>
        /// Weak reference to the implementor created for the event, so the fragment does not keep
        /// it alive strongly on the managed side.
        /// </summary>
        WeakReference weak_implementor_SetUserBookmarkListener;
        public event EventHandler<UserBookmarkDialogEventArgs> UserBookmarkClicked {
            add {
                // Reuses the implementor still held by the weak reference, or creates one and
                // registers it through SetUserBookmarkListener, then appends the handler. Two
                // subscriptions therefore share one implementor and one Java listener.
                global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.UserBookmarkDialogFragment.IUserBookmarkDialogListener, global::pdftron.PDF.Controls.UserBookmarkDialogFragment.IUserBookmarkDialogListenerImplementor>(
                        ref weak_implementor_SetUserBookmarkListener,
                        __CreateIUserBookmarkDialogListenerImplementor,
                        SetUserBookmarkListener,
                        __h => __h.Handler += value);
            }
            remove {
                // Removes the handler. If __IsEmpty then reports no handlers left, calls
                // SetUserBookmarkListener(null) so Java stops calling the empty implementor.
                global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.UserBookmarkDialogFragment.IUserBookmarkDialogListener, global::pdftron.PDF.Controls.UserBookmarkDialogFragment.IUserBookmarkDialogListenerImplementor>(
                        ref weak_implementor_SetUserBookmarkListener,
                        global::pdftron.PDF.Controls.UserBookmarkDialogFragment.IUserBookmarkDialogListenerImplementor.__IsEmpty,
                        __v => SetUserBookmarkListener (null),
                        __h => __h.Handler -= value);
            }
        }
        /// <summary>
        /// Supplies the fragment as sender, so subscribers see this fragment in their handlers.
        /// </summary>
        private IUserBookmarkDialogListenerImplementor __CreateIUserBookmarkDialogListenerImplementor()
        {
            return new IUserBookmarkDialogListenerImplementor (this);
        }

		[Register ("com/pdftron/pdf/controls/UserBookmarkDialogFragment$BookmarkItemTouchHelperCallback", DoNotGenerateAcw=true)]
		public partial class BookmarkItemTouchHelperCallback : global::CO.Cyredex.Android.Itemtouchhelperdemo.Helper.SimpleItemTouchHelperCallback
		{
			/// <summary>
			/// A separate lookup table, so member lookups for this nested type resolve against its
			/// own Java class rather than the fragment's.
			/// </summary>
			internal new static readonly JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/pdftron/pdf/controls/UserBookmarkDialogFragment$BookmarkItemTouchHelperCallback", typeof (BookmarkItemTouchHelperCallback));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// The only constructor takes an existing handle. Managed code gets instances wrapped
			/// from Java objects, or through a subclass.
			/// </summary>
			protected BookmarkItemTouchHelperCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[Register ("com/pdftron/pdf/controls/UserBookmarkDialogFragment$UserBookmarkDialogListener", DoNotGenerateAcw=true)]
		internal partial class IUserBookmarkDialogListenerInvoker : global::Java.Lang.Object, IUserBookmarkDialogListener
		{
			/// <summary>
			/// Lets managed code call a Java object that implements the listener interface;
			/// GetObject returns instances of this type for such handles.
			/// </summary>
			internal new static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/UserBookmarkDialogFragment$UserBookmarkDialogListener", typeof (IUserBookmarkDialogListenerInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Returns the concrete class of the wrapped object, captured in the constructor,
				// rather than the interface class.
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete Java class; method IDs are looked
			/// up on it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			public static UserBookmarkDialogFragment.IUserBookmarkDialogListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<UserBookmarkDialogFragment.IUserBookmarkDialogListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle, and throws InvalidCastException
			/// if the object does not implement the listener interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (String.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.UserBookmarkDialogFragment.UserBookmarkDialogListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global reference once and zeroes the field, so a repeated Dispose
				// does not delete it twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IUserBookmarkDialogListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which lasts only for the current JNI
				// frame. It is promoted to a global one and the local is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onUserBookmarkClicked_I;
#pragma warning disable 0169
			/// <summary>
			/// Named in the interface's Register attribute. Java reaches managed implementors, such
			/// as IUserBookmarkDialogListenerImplementor, through this delegate.
			/// </summary>
			static Delegate GetOnUserBookmarkClicked_IHandler ()
			{
				if (cb_onUserBookmarkClicked_I == null)
					cb_onUserBookmarkClicked_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnUserBookmarkClicked_I);
				return cb_onUserBookmarkClicked_I;
			}

			static void n_OnUserBookmarkClicked_I (IntPtr jnienv, IntPtr native__this, int pageNum)
			{
				// Wraps Java's `this` without taking ownership and forwards the page number. For
				// the implementor, that raises UserBookmarkClicked.
				UserBookmarkDialogFragment.IUserBookmarkDialogListener __this = global::Java.Lang.Object.GetObject<UserBookmarkDialogFragment.IUserBookmarkDialogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnUserBookmarkClicked (pageNum);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker on first call; it stays valid because class_ref is held
			/// as a global reference.
			/// </summary>
			IntPtr id_onUserBookmarkClicked_I;
			public unsafe void OnUserBookmarkClicked (int pageNum)
			{
				if (id_onUserBookmarkClicked_I == IntPtr.Zero)
					id_onUserBookmarkClicked_I = JNIEnv.GetMethodID (class_ref, "onUserBookmarkClicked", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (pageNum);
				// Calls the Java method on the wrapped object, so the page number reaches the Java
				// listener's own implementation.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onUserBookmarkClicked_I, __args);
			}

		}

	}
}
