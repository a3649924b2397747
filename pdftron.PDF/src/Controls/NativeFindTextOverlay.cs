/*
 * Managed wrapper for the Java FindTextOverlay view, a ConstraintLayout that also acts as the
 * viewer control's text-search listener. Each public virtual method forwards through _members to
 * the Java method with the same name and JNI signature. Each also has a static n_ entry point and
 * a cached delegate, so that when Java invokes the method, a C# subclass override is called. The
 * protected M properties read and write the Java instance fields directly by name and JNI type,
 * exposing the state the Java code keeps, such as the query, match options and running-search
 * count. The four events share one listener implementor held through a weak reference: the first
 * subscription creates it and installs it with SetFindTextOverlayListener, and the listener is
 * cleared once no handler remains.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='FindTextOverlay']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/controls/FindTextOverlay", DoNotGenerateAcw=true)]
	public partial class NativeFindTextOverlay : global::AndroidX.ConstraintLayout.Widget.ConstraintLayout, global::ixratra.PDF.PDFViewCtrl.ITextSearchListener {
		
		/// <summary>
		/// One callback delegate per overridable Java method. Each is built on first request by its
		/// Get...Handler method, then cached and shared by all instances.
		/// </summary>
		static Delegate cb_cancelFindText;
		static Delegate cb_exitSearchMode;
		static Delegate cb_findText;
		static Delegate cb_findText_I;
		static Delegate cb_gotoNextSearch;
		static Delegate cb_gotoPreviousSearch;
		static Delegate cb_highlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_;
		static Delegate cb_highlightSearchResults;
		static Delegate cb_onTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_;
		static Delegate cb_onTextSearchProgress_I;
		static Delegate cb_onTextSearchStart;
		static Delegate cb_queryTextSubmit_Ljava_lang_String_;
		static Delegate cb_resetFullTextResults;
		static Delegate cb_setFindTextOverlayListener_Lcom_pdftron_pdf_controls_FindTextOverlay_FindTextOverlayListener_;
		static Delegate cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
		static Delegate cb_setSearchMatchCase_Z;
		static Delegate cb_setSearchQuery_Ljava_lang_String_;
		static Delegate cb_setSearchSettings_ZZ;
		static Delegate cb_setSearchWholeWord_Z;
		/// <summary>
		/// Holds the listener implementor shared by the four events. Because the reference is weak,
		/// this field alone does not keep the implementor alive; EventHelper creates a fresh one
		/// when it finds none alive.
		/// </summary>
		WeakReference weak_implementor_SetFindTextOverlayListener;

		[Register ("mButtonSearchNext")]
		protected global::Android.Widget.ImageButton MButtonSearchNext {
			// GetObjectValue returns a local reference to the button currently stored in the Java
			// field. GetObject with TransferLocalRef makes the wrapper take over and free that
			// reference, so repeated reads do not pile up local references.
			get {
				const string __id = "mButtonSearchNext.Landroid/widget/ImageButton;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageButton> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Converts the managed button to a new local reference and writes it into the Java
			// field. The local reference is deleted in finally, whether or not SetValue throws.
			set {
				const string __id = "mButtonSearchNext.Landroid/widget/ImageButton;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same reference handling as MButtonSearchNext, applied to the field holding the
		/// previous-result button.
		/// </summary>
		[Register ("mButtonSearchPrev")]
		protected global::Android.Widget.ImageButton MButtonSearchPrev {
			get {
				const string __id = "mButtonSearchPrev.Landroid/widget/ImageButton;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageButton> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mButtonSearchPrev.Landroid/widget/ImageButton;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Primitive field: the int is copied in and out by value, so no reference handling is
		/// needed. The value is whatever the Java side last stored.
		/// </summary>
		[Register ("mNumSearchRunning")]
		protected int MNumSearchRunning {
			get {
				const string __id = "mNumSearchRunning.I";

				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "mNumSearchRunning.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Writing this property only stores the reference in the Java field and runs no Java
		/// method. SetPdfViewCtrl calls the Java method instead.
		/// </summary>
		[Register ("mPdfViewCtrl")]
		protected global::ixratra.PDF.PDFViewCtrl MPdfViewCtrl {
			get {
				const string __id = "mPdfViewCtrl.Lcom/pdftron/pdf/PDFViewCtrl;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mPdfViewCtrl.Lcom/pdftron/pdf/PDFViewCtrl;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The field is read and written directly. SetSearchMatchCase and SetSearchSettings reach
		/// the Java state through methods instead.
		/// </summary>
		[Register ("mSearchMatchCase")]
		protected bool MSearchMatchCase {
			get {
				const string __id = "mSearchMatchCase.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mSearchMatchCase.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Strings cross as Java string objects. The getter copies the field's string into a C#
		/// string and frees the local reference through TransferLocalRef. The setter builds a new
		/// Java string, stores it and deletes its local reference in finally.
		/// </summary>
		[Register ("mSearchQuery")]
		protected string MSearchQuery {
			get {
				const string __id = "mSearchQuery.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mSearchQuery.Ljava/lang/String;";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Each field id pairs the Java field name with its JNI type code, here Z for boolean.
		/// Renaming or retyping the Java field makes the lookup fail at run time, not at build
		/// time.
		/// </summary>
		[Register ("mSearchSettingsChanged")]
		protected bool MSearchSettingsChanged {
			get {
				const string __id = "mSearchSettingsChanged.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mSearchSettingsChanged.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Direct boolean field access with the same "name.Z" id scheme.
		/// </summary>
		[Register ("mSearchUp")]
		protected bool MSearchUp {
			get {
				const string __id = "mSearchUp.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mSearchUp.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Field read and written directly. SetSearchWholeWord changes the same setting through the
		/// Java method instead.
		/// </summary>
		[Register ("mSearchWholeWord")]
		protected bool MSearchWholeWord {
			get {
				const string __id = "mSearchWholeWord.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mSearchWholeWord.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[Register ("mShowSearchCancelMessage")]
		protected bool MShowSearchCancelMessage {
			get {
				const string __id = "mShowSearchCancelMessage.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mShowSearchCancelMessage.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Boolean field access like the others. A write here changes only the field and triggers
		/// no Java logic.
		/// </summary>
		[Register ("mUseFullTextResults")]
		protected bool MUseFullTextResults {
			get {
				const string __id = "mUseFullTextResults.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mUseFullTextResults.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Shared member table for the Java FindTextOverlay class. It resolves and caches the field
		/// and method IDs used by every property and method here, keyed by the id strings that
		/// combine a name and a JNI signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/FindTextOverlay", typeof (NativeFindTextOverlay));

		/// <summary>
		/// Class reference of FindTextOverlay itself, resolved through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the listener invoker, this returns the declared Java class from _members, not the
		/// runtime class of the instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java FindTextOverlay that already exists; no Java constructor runs. transfer
		/// says whether this wrapper takes over the given reference.
		/// </summary>
		protected NativeFindTextOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public event EventHandler<GotoNextSearchEventArgs> GotoNextSearchEvent {
			// EventHelper reuses the implementor in weak_implementor_SetFindTextOverlayListener
			// while it is alive. Otherwise it builds one with
			// __CreateIFindTextOverlayListenerImplementor and installs it through
			// SetFindTextOverlayListener. Either way, it then appends the handler to
			// OnGotoNextSearchHandler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<NativeFindTextOverlay.IFindTextOverlayListener, NativeFindTextOverlay.IFindTextOverlayListenerImplementor>(
						ref weak_implementor_SetFindTextOverlayListener,
						__CreateIFindTextOverlayListenerImplementor,
						SetFindTextOverlayListener,
						(__h) => __h.OnGotoNextSearchHandler += value);
			}
			// Takes the handler off the implementor's field. If __IsEmpty then reports no handlers
			// of any kind, it calls SetFindTextOverlayListener(null) to detach the listener from
			// the Java overlay.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<NativeFindTextOverlay.IFindTextOverlayListener, NativeFindTextOverlay.IFindTextOverlayListenerImplementor>(
						ref weak_implementor_SetFindTextOverlayListener,
						NativeFindTextOverlay.IFindTextOverlayListenerImplementor.__IsEmpty,
						__v => SetFindTextOverlayListener (null),
						(__h) => __h.OnGotoNextSearchHandler -= value);
			}
		}

		/// <summary>
		/// Carries the boolean from the Java onGotoNextSearch callback to handlers. It is set once
		/// in the constructor and read-only afterwards.
		/// </summary>
		public class GotoNextSearchEventArgs : EventArgs {
			bool useFullTextResults;

			public GotoNextSearchEventArgs (bool useFullTextResults)
			{
				this.useFullTextResults = useFullTextResults;
			}

			public bool UseFullTextResults {
				get { return useFullTextResults;}
			}
		}

		/// <summary>
		/// Same shared-implementor scheme as GotoNextSearchEvent. Subscribing here after another
		/// event adds to the existing implementor rather than installing a second listener.
		/// </summary>
		public event EventHandler<GotoPreviousSearchEventArgs> GotoPreviousSearchEvent {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<NativeFindTextOverlay.IFindTextOverlayListener, NativeFindTextOverlay.IFindTextOverlayListenerImplementor>(
						ref weak_implementor_SetFindTextOverlayListener,
						__CreateIFindTextOverlayListenerImplementor,
						SetFindTextOverlayListener,
						(__h) => __h.OnGotoPreviousSearchHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<NativeFindTextOverlay.IFindTextOverlayListener, NativeFindTextOverlay.IFindTextOverlayListenerImplementor>(
						ref weak_implementor_SetFindTextOverlayListener,
						NativeFindTextOverlay.IFindTextOverlayListenerImplementor.__IsEmpty,
						__v => SetFindTextOverlayListener (null),
						(__h) => __h.OnGotoPreviousSearchHandler -= value);
			}
		}

		/// <summary>
		/// Read-only carrier for the flag passed to onGotoPreviousSearch.
		/// </summary>
		public class GotoPreviousSearchEventArgs : EventArgs {
			bool useFullTextResults;

			public GotoPreviousSearchEventArgs (bool useFullTextResults)
			{
				this.useFullTextResults = useFullTextResults;
			}

			public bool UseFullTextResults {
				get { return useFullTextResults;}
			}
		}

		/// <summary>
		/// Progress-hide subscribers share the same implementor. Removing the last of them clears
		/// the listener only if the other three events also have no handlers.
		/// </summary>
		public event EventHandler SearchProgressHide {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<NativeFindTextOverlay.IFindTextOverlayListener, NativeFindTextOverlay.IFindTextOverlayListenerImplementor>(
						ref weak_implementor_SetFindTextOverlayListener,
						__CreateIFindTextOverlayListenerImplementor,
						SetFindTextOverlayListener,
						(__h) => __h.OnSearchProgressHideHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<NativeFindTextOverlay.IFindTextOverlayListener, NativeFindTextOverlay.IFindTextOverlayListenerImplementor>(
						ref weak_implementor_SetFindTextOverlayListener,
						NativeFindTextOverlay.IFindTextOverlayListenerImplementor.__IsEmpty,
						__v => SetFindTextOverlayListener (null),
						(__h) => __h.OnSearchProgressHideHandler -= value);
			}
		}

		/// <summary>
		/// Same scheme, for the progress-show callback.
		/// </summary>
		public event EventHandler SearchProgressShow {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<NativeFindTextOverlay.IFindTextOverlayListener, NativeFindTextOverlay.IFindTextOverlayListenerImplementor>(
						ref weak_implementor_SetFindTextOverlayListener,
						__CreateIFindTextOverlayListenerImplementor,
						SetFindTextOverlayListener,
						(__h) => __h.OnSearchProgressShowHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<NativeFindTextOverlay.IFindTextOverlayListener, NativeFindTextOverlay.IFindTextOverlayListenerImplementor>(
						ref weak_implementor_SetFindTextOverlayListener,
						NativeFindTextOverlay.IFindTextOverlayListenerImplementor.__IsEmpty,
						__v => SetFindTextOverlayListener (null),
						(__h) => __h.OnSearchProgressShowHandler -= value);
			}
		}

		/// <summary>
		/// Factory handed to EventHelper. It passes this overlay as the sender that every event
		/// handler receives.
		/// </summary>
		NativeFindTextOverlay.IFindTextOverlayListenerImplementor __CreateIFindTextOverlayListenerImplementor ()
		{
			return new NativeFindTextOverlay.IFindTextOverlayListenerImplementor (this);
		}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe NativeFindTextOverlay (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this wrapper, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null argument goes across as a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Creating through the runtime type rather than NativeFindTextOverlay lets a managed
			// subclass get a Java object of its own registered class. SetHandle takes over the
			// returned local reference before FinishCreateInstance runs the Java constructor with
			// the same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Only the raw handles were placed in __args, so the arguments are kept reachable
			// until the Java constructor has returned.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		/// <summary>
		/// One-argument variant of the same creation sequence; only the context handle is passed.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe NativeFindTextOverlay (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Three-argument variant. The int travels as a plain JNI value, so only p0 and p1 need
		/// GC.KeepAlive.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe NativeFindTextOverlay (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		/// <summary>
		/// Builds the delegate named in CancelFindText's Register attribute. The runtime asks for
		/// it when a managed subclass overrides the method, so that Java's cancelFindText call
		/// reaches the override.
		/// </summary>
		static Delegate GetCancelFindTextHandler ()
		{
			if (cb_cancelFindText == null)
				cb_cancelFindText = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelFindText);
			return cb_cancelFindText;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed object for native__this without owning the
		/// reference, then calls the virtual method so that an override runs.
		/// </summary>
		static void n_CancelFindText (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelFindText ();
		}

		/// <summary>
		/// Calls the Java cancelFindText. There are no arguments, so a null argument pointer is
		/// passed.
		/// </summary>
		[global::Android.Runtime.Register ("cancelFindText", "()V", "GetCancelFindTextHandler")]
		public virtual unsafe void CancelFindText ()
		{
			const string __id = "cancelFindText.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetExitSearchModeHandler ()
		{
			if (cb_exitSearchMode == null)
				cb_exitSearchMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ExitSearchMode);
			return cb_exitSearchMode;
		}

		static void n_ExitSearchMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ExitSearchMode ();
		}

		/// <summary>
		/// Calls the Java exitSearchMode through the same virtual-dispatch helper, with no
		/// arguments.
		/// </summary>
		[global::Android.Runtime.Register ("exitSearchMode", "()V", "GetExitSearchModeHandler")]
		public virtual unsafe void ExitSearchMode ()
		{
			const string __id = "exitSearchMode.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetFindTextHandler ()
		{
			if (cb_findText == null)
				cb_findText = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FindText);
			return cb_findText;
		}

		static void n_FindText (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FindText ();
		}

		/// <summary>
		/// The two findText overloads share a Java name and are told apart only by the JNI
		/// signature in the id string, "()V" here.
		/// </summary>
		[global::Android.Runtime.Register ("findText", "()V", "GetFindTextHandler")]
		public virtual unsafe void FindText ()
		{
			const string __id = "findText.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetFindText_IHandler ()
		{
			if (cb_findText_I == null)
				cb_findText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_FindText_I);
			return cb_findText_I;
		}

		static void n_FindText_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FindText (p0);
		}

		/// <summary>
		/// The int is passed as a plain JNI value. The "(I)V" id keeps this overload apart from the
		/// no-argument findText.
		/// </summary>
		[global::Android.Runtime.Register ("findText", "(I)V", "GetFindText_IHandler")]
		public virtual unsafe void FindText (int p0)
		{
			const string __id = "findText.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetGotoNextSearchHandler ()
		{
			if (cb_gotoNextSearch == null)
				cb_gotoNextSearch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_GotoNextSearch);
			return cb_gotoNextSearch;
		}

		static void n_GotoNextSearch (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GotoNextSearch ();
		}

		/// <summary>
		/// Calls the Java gotoNextSearch with no arguments. The listener callback OnGotoNextSearch
		/// is a separate method on the listener interface.
		/// </summary>
		[global::Android.Runtime.Register ("gotoNextSearch", "()V", "GetGotoNextSearchHandler")]
		public virtual unsafe void GotoNextSearch ()
		{
			const string __id = "gotoNextSearch.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetGotoPreviousSearchHandler ()
		{
			if (cb_gotoPreviousSearch == null)
				cb_gotoPreviousSearch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_GotoPreviousSearch);
			return cb_gotoPreviousSearch;
		}

		static void n_GotoPreviousSearch (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GotoPreviousSearch ();
		}

		/// <summary>
		/// Calls the Java gotoPreviousSearch with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("gotoPreviousSearch", "()V", "GetGotoPreviousSearchHandler")]
		public virtual unsafe void GotoPreviousSearch ()
		{
			const string __id = "gotoPreviousSearch.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetHighlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_Handler ()
		{
			if (cb_highlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_ == null)
				cb_highlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HighlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_);
			return cb_highlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_;
		}

		static void n_HighlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result object is wrapped without taking over its reference, which stays owned by
			// the Java caller for the duration of the callback.
			global::ixratra.PDF.TextSearchResult p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.TextSearchResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HighlightFullTextSearchResult (p0);
		}

		/// <summary>
		/// A null result becomes a zero handle. GC.KeepAlive in finally keeps p0 alive until the
		/// Java call has used its handle, even if the call throws.
		/// </summary>
		[global::Android.Runtime.Register ("highlightFullTextSearchResult", "(Lcom/pdftron/pdf/TextSearchResult;)V", "GetHighlightFullTextSearchResult_Lcom_pdftron_pdf_TextSearchResult_Handler")]
		public virtual unsafe void HighlightFullTextSearchResult (global::ixratra.PDF.TextSearchResult p0)
		{
			const string __id = "highlightFullTextSearchResult.(Lcom/pdftron/pdf/TextSearchResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetHighlightSearchResultsHandler ()
		{
			if (cb_highlightSearchResults == null)
				cb_highlightSearchResults = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HighlightSearchResults);
			return cb_highlightSearchResults;
		}

		static void n_HighlightSearchResults (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HighlightSearchResults ();
		}

		/// <summary>
		/// Calls the Java highlightSearchResults with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("highlightSearchResults", "()V", "GetHighlightSearchResultsHandler")]
		public virtual unsafe void HighlightSearchResults ()
		{
			const string __id = "highlightSearchResults.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetOnTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_Handler ()
		{
			if (cb_onTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_ == null)
				cb_onTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_);
			return cb_onTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_;
		}

		static void n_OnTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFViewCtrl.TextSearchResults p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.TextSearchResults> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTextSearchEnd (p0);
		}

		/// <summary>
		/// One of the viewer's text-search listener callbacks implemented by this class. An
		/// override sees the result object, and calling the base version passes it on to the Java
		/// implementation.
		/// </summary>
		[global::Android.Runtime.Register ("onTextSearchEnd", "(Lcom/pdftron/pdf/PDFViewCtrl$TextSearchResult;)V", "GetOnTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_Handler")]
		public virtual unsafe void OnTextSearchEnd (global::ixratra.PDF.PDFViewCtrl.TextSearchResults p0)
		{
			const string __id = "onTextSearchEnd.(Lcom/pdftron/pdf/PDFViewCtrl$TextSearchResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetOnTextSearchProgress_IHandler ()
		{
			if (cb_onTextSearchProgress_I == null)
				cb_onTextSearchProgress_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnTextSearchProgress_I);
			return cb_onTextSearchProgress_I;
		}

		static void n_OnTextSearchProgress_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTextSearchProgress (p0);
		}

		/// <summary>
		/// The progress value is passed through unchanged as a JNI int.
		/// </summary>
		[global::Android.Runtime.Register ("onTextSearchProgress", "(I)V", "GetOnTextSearchProgress_IHandler")]
		public virtual unsafe void OnTextSearchProgress (int p0)
		{
			const string __id = "onTextSearchProgress.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetOnTextSearchStartHandler ()
		{
			if (cb_onTextSearchStart == null)
				cb_onTextSearchStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTextSearchStart);
			return cb_onTextSearchStart;
		}

		static void n_OnTextSearchStart (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTextSearchStart ();
		}

		/// <summary>
		/// Text-search listener callback with no arguments. It is forwarded to the Java
		/// onTextSearchStart.
		/// </summary>
		[global::Android.Runtime.Register ("onTextSearchStart", "()V", "GetOnTextSearchStartHandler")]
		public virtual unsafe void OnTextSearchStart ()
		{
			const string __id = "onTextSearchStart.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetQueryTextSubmit_Ljava_lang_String_Handler ()
		{
			if (cb_queryTextSubmit_Ljava_lang_String_ == null)
				cb_queryTextSubmit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_QueryTextSubmit_Ljava_lang_String_);
			return cb_queryTextSubmit_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString with DoNotTransfer copies the Java string into a C# string and leaves the
		/// local reference to the JNI frame that supplied it.
		/// </summary>
		static void n_QueryTextSubmit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.QueryTextSubmit (p0);
		}

		/// <summary>
		/// The managed string is copied into a new Java string. Its local reference is deleted in
		/// finally, after the call, whether or not the call throws.
		/// </summary>
		[global::Android.Runtime.Register ("queryTextSubmit", "(Ljava/lang/String;)V", "GetQueryTextSubmit_Ljava_lang_String_Handler")]
		public virtual unsafe void QueryTextSubmit (string p0)
		{
			const string __id = "queryTextSubmit.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetResetFullTextResultsHandler ()
		{
			if (cb_resetFullTextResults == null)
				cb_resetFullTextResults = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetFullTextResults);
			return cb_resetFullTextResults;
		}

		static void n_ResetFullTextResults (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetFullTextResults ();
		}

		/// <summary>
		/// Calls the Java resetFullTextResults with no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("resetFullTextResults", "()V", "GetResetFullTextResultsHandler")]
		public virtual unsafe void ResetFullTextResults ()
		{
			const string __id = "resetFullTextResults.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetSetFindTextOverlayListener_Lcom_pdftron_pdf_controls_FindTextOverlay_FindTextOverlayListener_Handler ()
		{
			if (cb_setFindTextOverlayListener_Lcom_pdftron_pdf_controls_FindTextOverlay_FindTextOverlayListener_ == null)
				cb_setFindTextOverlayListener_Lcom_pdftron_pdf_controls_FindTextOverlay_FindTextOverlayListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFindTextOverlayListener_Lcom_pdftron_pdf_controls_FindTextOverlay_FindTextOverlayListener_);
			return cb_setFindTextOverlayListener_Lcom_pdftron_pdf_controls_FindTextOverlay_FindTextOverlayListener_;
		}

		static void n_SetFindTextOverlayListener_Lcom_pdftron_pdf_controls_FindTextOverlay_FindTextOverlayListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject returns the managed object behind the listener handle, typed as
			// IFindTextOverlayListener, without taking over the reference.
			global::pdftron.PDF.Controls.NativeFindTextOverlay.IFindTextOverlayListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay.IFindTextOverlayListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetFindTextOverlayListener (p0);
		}

		/// <summary>
		/// The four events also call this method: with their shared implementor on first
		/// subscription, and with null once no handler remains. A null listener is passed to Java
		/// as a zero handle.
		/// </summary>
		[global::Android.Runtime.Register ("setFindTextOverlayListener", "(Lcom/pdftron/pdf/controls/FindTextOverlay$FindTextOverlayListener;)V", "GetSetFindTextOverlayListener_Lcom_pdftron_pdf_controls_FindTextOverlay_FindTextOverlayListener_Handler")]
		public virtual unsafe void SetFindTextOverlayListener (global::pdftron.PDF.Controls.NativeFindTextOverlay.IFindTextOverlayListener p0)
		{
			const string __id = "setFindTextOverlayListener.(Lcom/pdftron/pdf/controls/FindTextOverlay$FindTextOverlayListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler ()
		{
			if (cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ == null)
				cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_);
			return cb_setPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_;
		}

		static void n_SetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFViewCtrl p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPdfViewCtrl (p0);
		}

		/// <summary>
		/// Runs the Java setPdfViewCtrl, unlike assigning MPdfViewCtrl, which writes only the
		/// field. A null control becomes a zero handle.
		/// </summary>
		[global::Android.Runtime.Register ("setPdfViewCtrl", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "GetSetPdfViewCtrl_Lcom_pdftron_pdf_PDFViewCtrl_Handler")]
		public virtual unsafe void SetPdfViewCtrl (global::ixratra.PDF.PDFViewCtrl p0)
		{
			const string __id = "setPdfViewCtrl.(Lcom/pdftron/pdf/PDFViewCtrl;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetSearchMatchCase_ZHandler ()
		{
			if (cb_setSearchMatchCase_Z == null)
				cb_setSearchMatchCase_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSearchMatchCase_Z);
			return cb_setSearchMatchCase_Z;
		}

		static void n_SetSearchMatchCase_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSearchMatchCase (p0);
		}

		/// <summary>
		/// Calls the Java setSearchMatchCase with the flag as a JNI boolean.
		/// </summary>
		[global::Android.Runtime.Register ("setSearchMatchCase", "(Z)V", "GetSetSearchMatchCase_ZHandler")]
		public virtual unsafe void SetSearchMatchCase (bool p0)
		{
			const string __id = "setSearchMatchCase.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetSetSearchQuery_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchQuery_Ljava_lang_String_ == null)
				cb_setSearchQuery_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSearchQuery_Ljava_lang_String_);
			return cb_setSearchQuery_Ljava_lang_String_;
		}

		static void n_SetSearchQuery_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSearchQuery (p0);
		}

		/// <summary>
		/// Same string conversion and cleanup as QueryTextSubmit: the local reference to the new
		/// Java string is deleted in finally.
		/// </summary>
		[global::Android.Runtime.Register ("setSearchQuery", "(Ljava/lang/String;)V", "GetSetSearchQuery_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSearchQuery (string p0)
		{
			const string __id = "setSearchQuery.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetSetSearchSettings_ZZHandler ()
		{
			if (cb_setSearchSettings_ZZ == null)
				cb_setSearchSettings_ZZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, bool>) n_SetSearchSettings_ZZ);
			return cb_setSearchSettings_ZZ;
		}

		static void n_SetSearchSettings_ZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSearchSettings (p0, p1);
		}

		/// <summary>
		/// Both booleans go in one call, in the order p0 then p1, matching the "(ZZ)V" signature.
		/// </summary>
		[global::Android.Runtime.Register ("setSearchSettings", "(ZZ)V", "GetSetSearchSettings_ZZHandler")]
		public virtual unsafe void SetSearchSettings (bool p0, bool p1)
		{
			const string __id = "setSearchSettings.(ZZ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetSetSearchWholeWord_ZHandler ()
		{
			if (cb_setSearchWholeWord_Z == null)
				cb_setSearchWholeWord_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSearchWholeWord_Z);
			return cb_setSearchWholeWord_Z;
		}

		static void n_SetSearchWholeWord_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.NativeFindTextOverlay __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSearchWholeWord (p0);
		}

		/// <summary>
		/// Calls the Java setSearchWholeWord with the flag as a JNI boolean.
		/// </summary>
		[global::Android.Runtime.Register ("setSearchWholeWord", "(Z)V", "GetSetSearchWholeWord_ZHandler")]
		public virtual unsafe void SetSearchWholeWord (bool p0)
		{
			const string __id = "setSearchWholeWord.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}
}
