/*
 * Exposes the Java tab host fragment's host-listener callbacks as C# events, and wraps Java
 * listener objects so managed code can call them. Every event's add and remove accessors share one
 * weakly held implementor: the first add creates it and registers it with AddHostListener, and
 * later adds only attach a delegate to it. A remove detaches the delegate and, once __IsEmpty
 * reports no handlers left, unregisters the implementor through RemoveHostListener. The nested
 * invoker goes the other way: it checks that a Java handle implements the listener interface,
 * keeps a global reference to that object's class, and calls Java methods through method IDs it
 * resolves lazily. Its static delegates forward native calls back into the matching managed
 * interface methods.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Controls
{
    [global::Android.Runtime.Register ("com/pdftron/pdf/controls/PdfViewCtrlTabHostFragment", DoNotGenerateAcw=true)]
    public partial class PdfViewCtrlTabHostFragment : global::AndroidX.Fragment.App.Fragment, global::Google.Android.Material.Tabs.TabLayout.IOnTabSelectedListener, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Android.Views.View.IOnLayoutChangeListener, global::Android.Views.View.IOnSystemUiVisibilityChangeListener, global::pdftron.PDF.Dialog.BookmarksDialogFragment.IBookmarksDialogListener, global::BookmarksTabLayout.IBookmarksTabsListener, global::NativeAnnotationToolbar.IAnnotationToolbarListener, global::PdfViewCtrlTabFragment.ITabListener, global::pdftron.PDF.Dialog.ViewModePickerDialogFragment.IViewModePickerDialogFragmentListener, global::SearchResultsView.ISearchResultsListener, global::ThumbnailsViewFragment.IOnExportThumbnailsListener, global::ThumbnailsViewFragment.IOnThumbnailsEditAttemptWhileReadOnlyListener, global::ThumbnailsViewFragment.IOnThumbnailsViewDialogDismissListener, global::UserCropDialogFragment.IOnUserCropDialogDismissListener, global::UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener, global::pdftron.PDF.Tools.ToolManager.IQuickMenuListener {
		/// <summary>
		/// Peer-member table keyed by the JNI class name. The nested invoker reuses this same table
		/// for its JniPeerMembers and its ThresholdType.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/pdf/controls/PdfViewCtrlTabHostFragment", typeof (PdfViewCtrlTabHostFragment));

		/// <summary>
		/// Factory that AddEventHandler calls only when weak_implementor_AddHostListener holds no
		/// live implementor. The new implementor is bound to this fragment, so one implementor ends
		/// up serving every event below.
		/// </summary>
		global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor __CreateITabHostListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor (this);
		}

		/// <summary>
		/// The first event to subscribe, whichever it is, creates and registers the shared
		/// implementor. Subscribing here when another event already created it only adds this
		/// delegate, so the Java side still sees a single listener.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.CanShowFileInFolderEventArgs> CanShowFileInFolder {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.CanShowFileInFolderHandler += value);
			}
			// Removing a delegate never touches other events' handlers. RemoveHostListener runs
			// only when the implementor has no handlers left for any event, and the weak reference
			// is cleared with it.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.CanShowFileInFolderHandler -= value);
			}
		}

		/// <summary>
		/// Same add path as the other events. The handler needs no event data because the Java
		/// callback it pairs with, onExitSearchMode, has no parameters.
		/// </summary>
		public event global::System.EventHandler ExitSearchModeEvent {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnExitSearchModeHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnExitSearchModeHandler -= value);
			}
		}

		/// <summary>
		/// Shares the implementor with every other event here. Unsubscribing from this event alone
		/// does not unregister the Java listener while other events still have handlers.
		/// </summary>
		public event global::System.EventHandler LastTabClosed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnLastTabClosedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnLastTabClosedHandler -= value);
			}
		}

		/// <summary>
		/// Wired the same way. The only difference from the neighbouring events is the handler
		/// field on the implementor that the lambda adds to or removes from.
		/// </summary>
		public event global::System.EventHandler NavButtonPressed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnNavButtonPressedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnNavButtonPressedHandler -= value);
			}
		}

		/// <summary>
		/// Plain EventHandler with no custom arguments. Any detail about the failure would have to
		/// come from elsewhere in the fragment.
		/// </summary>
		public event global::System.EventHandler OpenDocError {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnOpenDocErrorHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnOpenDocErrorHandler -= value);
			}
		}

		/// <summary>
		/// Per the invoker's field name, the paired Java callback is onShowFileInFolder and takes
		/// two strings and an int. ShowFileInFolderEventArgs is the managed carrier for that call.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ShowFileInFolderEventArgs> ShowFileInFolder {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnShowFileInFolderHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnShowFileInFolderHandler -= value);
			}
		}

		/// <summary>
		/// Subscribing here registers the shared listener with the Java fragment if no other event
		/// has done so yet.
		/// </summary>
		public event global::System.EventHandler StartSearchMode {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnStartSearchModeHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnStartSearchModeHandler -= value);
			}
		}

		/// <summary>
		/// The paired Java callback, onTabChanged, takes a single String, as the JNI-style suffix
		/// on the invoker's field shows. TabChangedEventArgs carries the call to managed handlers.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.TabChangedEventArgs> TabChanged {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnTabChangedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnTabChangedHandler -= value);
			}
		}

		/// <summary>
		/// Hidden and shown are separate events. A handler on one does not receive the other.
		/// </summary>
		public event global::System.EventHandler TabHostHidden {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnTabHostHiddenHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnTabHostHiddenHandler -= value);
			}
		}

		/// <summary>
		/// Like every event here, adding a handler can register the shared implementor with the
		/// Java fragment as a side effect.
		/// </summary>
		public event global::System.EventHandler TabHostShown {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnTabHostShownHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnTabHostShownHandler -= value);
			}
		}

		/// <summary>
		/// The paired Java callback takes a FileInfo and a boolean. The trailing Z in the invoker's
		/// field name is the JNI code for boolean.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.TabPausedEventArgs> TabPaused {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnTabPausedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnTabPausedHandler -= value);
			}
		}

		/// <summary>
		/// The paired Java callback receives a Menu and a MenuInflater, matching the descriptor
		/// embedded in the invoker's field name.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ToolbarCreateOptionsMenuEventArgs> ToolbarCreateOptionsMenu {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnToolbarCreateOptionsMenuHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnToolbarCreateOptionsMenuHandler -= value);
			}
		}

		/// <summary>
		/// The paired Java callback receives the selected MenuItem, per the invoker's field name.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ToolbarOptionsItemSelectedEventArgs> ToolbarOptionsItemSelected {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnToolbarOptionsItemSelectedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnToolbarOptionsItemSelectedHandler -= value);
			}
		}

		/// <summary>
		/// The paired Java callback receives only the Menu, with no inflater, unlike the
		/// create-menu event above.
		/// </summary>
		public event global::System.EventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ToolbarPrepareOptionsMenuEventArgs> ToolbarPrepareOptionsMenu {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor> (
						ref weak_implementor_AddHostListener,
						__CreateITabHostListenerImplementor,
						AddHostListener,
						__h => __h.OnToolbarPrepareOptionsMenuHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener, global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor>(
						ref weak_implementor_AddHostListener,
						global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListenerImplementor.__IsEmpty,
						__v => RemoveHostListener (__v),
						__h => __h.OnToolbarPrepareOptionsMenuHandler -= value);
			}
		}

		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/PdfViewCtrlTabHostFragment$TabHostListener", DoNotGenerateAcw=true)]
		internal partial class ITabHostListenerInvoker : global::Java.Lang.Object, ITabHostListener {

			/// <summary>
			/// Global JNI reference to the runtime Java class of the wrapped object. It is created
			/// in the constructor, used to look up method IDs and serve ThresholdClass, and
			/// released in Dispose.
			/// </summary>
			nint class_ref;

			/// <summary>
			/// Peer-member table for the listener interface's own Java class. In the shown code it
			/// is only used to get java_class_ref, which Validate checks handles against.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _listener_members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/pdf/controls/PdfViewCtrlTabHostFragment$TabHostListener", typeof (ITabHostListenerInvoker));

			/// <summary>
			/// Handle of the interface class, resolved through _listener_members. It is not the
			/// concrete class of a wrapped object; that is class_ref.
			/// </summary>
			static nint java_class_ref {
				get { return _listener_members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the per-instance class reference, so method lookups go against the wrapped
			/// object's actual class rather than the interface.
			/// </summary>
			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Resolves a handle to an ITabHostListener through the standard Java.Lang.Object
			/// lookup, honouring the given ownership transfer.
			/// </summary>
			public static new ITabHostListener GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ITabHostListener> (handle, transfer);
			}

			/// <summary>
			/// Runs as the argument to the base constructor, so a handle whose object does not
			/// implement the listener interface throws InvalidCastException before any peer is
			/// built. The message names both the actual class and the expected interface.
			/// </summary>
			static nint Validate (nint handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.PdfViewCtrlTabHostFragment.TabHostListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference only if one is held, then zeroes the field. A
			/// second Dispose therefore skips the delete instead of freeing the same reference
			/// twice. The base disposal runs last.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != global::System.IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = global::System.IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// By the time this body runs, Validate has passed and the base has taken the handle.
			/// </summary>
			public ITabHostListenerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only within the current
				// JNI frame.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// Promoting it to a global reference lets class_ref stay valid across later calls
				// from any frame.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists. Deleting it
				// keeps it from occupying a slot in the frame's local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache for the native-to-managed delegate, shared by every invoker instance
			/// and created on first request.
			/// </summary>
			static Delegate cb_canRecreateActivity;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate on first call through JNINativeWrapper.CreateDelegate and
			/// returns the cached one afterwards.
			/// </summary>
			static Delegate GetCanRecreateActivityHandler ()
			{
				if (cb_canRecreateActivity == null)
					cb_canRecreateActivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanRecreateActivity);
				return cb_canRecreateActivity;
			}

			/// <summary>
			/// Entry point for Java calls into managed code. It resolves native__this to its
			/// managed ITabHostListener without taking ownership of the handle, then forwards the
			/// call.
			/// </summary>
			static bool n_CanRecreateActivity (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.CanRecreateActivity ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID. It stays zero until the first call, then holds the ID looked
			/// up on this object's class_ref.
			/// </summary>
			IntPtr id_canRecreateActivity;
			public bool CanRecreateActivity ()
			{
				// Descriptor ()Z means no parameters and a boolean result. The lookup happens once
				// per invoker and later calls reuse the ID.
				if (id_canRecreateActivity == IntPtr.Zero)
					id_canRecreateActivity = JNIEnv.GetMethodID (class_ref, "canRecreateActivity", "()Z");
				// Invokes the Java method on the wrapped object and returns its boolean directly.
				return JNIEnv.CallBooleanMethod (Handle, id_canRecreateActivity);
			}

			/// <summary>
			/// Static delegate cache for the canShowFileInFolder callback, filled lazily like
			/// cb_canRecreateActivity.
			/// </summary>
			static Delegate cb_canShowFileInFolder;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy creation as GetCanRecreateActivityHandler, wrapping n_CanShowFileInFolder
			/// instead.
			/// </summary>
			static Delegate GetCanShowFileInFolderHandler ()
			{
				if (cb_canShowFileInFolder == null)
					cb_canShowFileInFolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanShowFileInFolder);
				return cb_canShowFileInFolder;
			}

			/// <summary>
			/// Resolves the managed listener from the native handle without ownership transfer and
			/// returns its CanShowFileInFolder result to Java.
			/// </summary>
			static bool n_CanShowFileInFolder (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.PdfViewCtrlTabHostFragment.ITabHostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.CanShowFileInFolder ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance slot for the canShowFileInFolder method ID. It is zero until a lookup
			/// stores a value.
			/// </summary>
			IntPtr id_canShowFileInFolder;

			/// <summary>
			/// From here, each pair is a static delegate cache and a per-instance method-ID slot
			/// for one listener method. Both start out null or zero.
			/// </summary>
			static Delegate cb_onExitSearchMode;
			IntPtr id_onExitSearchMode;

			/// <summary>
			/// Cache pair for onLastTabClosed, which has no parameters and so has no type suffix in
			/// its names.
			/// </summary>
			static Delegate cb_onLastTabClosed;
			IntPtr id_onLastTabClosed;

			/// <summary>
			/// Cache pair for onNavButtonPressed, another parameterless callback.
			/// </summary>
			static Delegate cb_onNavButtonPressed;
			IntPtr id_onNavButtonPressed;

			/// <summary>
			/// Cache pair for onOpenDocError, with no parameters.
			/// </summary>
			static Delegate cb_onOpenDocError;
			IntPtr id_onOpenDocError;

			/// <summary>
			/// The suffix encodes the JNI parameter list: Ljava_lang_String_ twice, then I, which
			/// reads as (String, String, int).
			/// </summary>
			static Delegate cb_onShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I;
			IntPtr id_onShowFileInFolder_Ljava_lang_String_Ljava_lang_String_I;

			/// <summary>
			/// Cache pair for onStartSearchMode, with no parameters.
			/// </summary>
			static Delegate cb_onStartSearchMode;
			IntPtr id_onStartSearchMode;

			/// <summary>
			/// A single Ljava_lang_String_ in the suffix means the callback takes one String.
			/// </summary>
			static Delegate cb_onTabChanged_Ljava_lang_String_;
			IntPtr id_onTabChanged_Ljava_lang_String_;

			/// <summary>
			/// Cache pair for onTabHostHidden, with no parameters.
			/// </summary>
			static Delegate cb_onTabHostHidden;
			IntPtr id_onTabHostHidden;

			/// <summary>
			/// Cache pair for onTabHostShown, with no parameters.
			/// </summary>
			static Delegate cb_onTabHostShown;
			IntPtr id_onTabHostShown;

			/// <summary>
			/// The suffix reads as (FileInfo, boolean): a com.pdftron.pdf.model.FileInfo object
			/// followed by Z.
			/// </summary>
			static Delegate cb_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z;
			IntPtr id_onTabPaused_Lcom_pdftron_pdf_model_FileInfo_Z;

			/// <summary>
			/// The suffix reads as (Menu, MenuInflater), both from android.view.
			/// </summary>
			static Delegate cb_onToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_;
			IntPtr id_onToolbarCreateOptionsMenu_Landroid_view_Menu_Landroid_view_MenuInflater_;

			/// <summary>
			/// The suffix reads as a single android.view.MenuItem parameter.
			/// </summary>
			static Delegate cb_onToolbarOptionsItemSelected_Landroid_view_MenuItem_;
			IntPtr id_onToolbarOptionsItemSelected_Landroid_view_MenuItem_;

			/// <summary>
			/// The suffix reads as a single android.view.Menu parameter.
			/// </summary>
			static Delegate cb_onToolbarPrepareOptionsMenu_Landroid_view_Menu_;
			IntPtr id_onToolbarPrepareOptionsMenu_Landroid_view_Menu_;
		}
	}
}
