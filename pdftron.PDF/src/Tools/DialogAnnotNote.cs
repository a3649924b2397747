/*
 * Wraps a Java alert dialog that shows an annotation's note text and can switch to view mode, so
 * that managed code can build it, call its methods and override them. Each managed method forwards
 * through the shared _members table to the Java method named by its JNI signature. Each static n_
 * method runs the other way, turning a call from Java into a call on the managed object, and its
 * Get...Handler builds that delegate once and caches it. The AnnotNote event sits on top of
 * setAnnotNoteListener: one implementor object carries every handler and is registered with the
 * Java dialog. MyGestureDetector is only a thin peer for a nested Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace pdftron.PDF.Tools {
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/DialogAnnotNote", DoNotGenerateAcw=true)]
	public class DialogAnnotNote : global::Android.App.AlertDialog {
		/// <summary>
		/// Cached callback delegates, created lazily by the matching Get...Handler methods; they
		/// are static, so one delegate per callback serves every instance.
		/// </summary>
		static Delegate cb_isEditEnabled;
		static Delegate cb_getNote;
		static Delegate cb_initTextBox_Ljava_lang_String_;
		static Delegate cb_setAnnotNoteListener_Lcom_pdftron_pdf_tools_DialogAnnotNote_DialogAnnotNoteListener_;
		static Delegate cb_setButtonPressed_I;
		static Delegate cb_switchToViewMode;
		/// <summary>
		/// Weak reference to the implementor that AnnotNote registered, so add and remove find the
		/// same Java listener without this field alone keeping it alive.
		/// </summary>
		WeakReference weak_implementor_SetAnnotNoteListener;

		/// <summary>
		/// Reads and writes the Java field directly by its name and type signature rather than
		/// through a Java getter; the getter takes ownership of the local reference the field read
		/// returns.
		/// </summary>
		[global::Android.Runtime.Register ("mPdfViewCtrl")]
		protected global::ixratra.PDF.PDFViewCtrl MPdfViewCtrl {
			get {
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl> (_members.InstanceFields.GetObjectValue ("mPdfViewCtrl.Lcom/pdftron/pdf/PDFViewCtrl;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter makes a new local reference for the value and deletes it in finally,
				// so a failing SetValue still frees it; without the delete, every assignment would
				// use up a slot in the local reference table.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mPdfViewCtrl.Lcom/pdftron/pdf/PDFViewCtrl;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same direct field access as MPdfViewCtrl, for the dialog's text watcher field.
		/// </summary>
		[global::Android.Runtime.Register ("textWatcher")]
		public global::Android.Text.ITextWatcher TextWatcher {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Text.ITextWatcher> (_members.InstanceFields.GetObjectValue ("textWatcher.Landroid/text/TextWatcher;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("textWatcher.Landroid/text/TextWatcher;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell an instance of exactly this type
		/// from a managed subclass, so the Invoke calls can decide between a plain and a virtual
		/// Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected DialogAnnotNote (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/lang/String;)V", "")]
		public unsafe DialogAnnotNote (global::ixratra.PDF.PDFViewCtrl p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a subclass's construction already created and bound the Java object, Handle is
			// set, and making a second Java instance here must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a Java string local reference, which is deleted in
			// finally once the constructor call is done.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// StartCreateInstance allocates the Java object for the runtime type, SetHandle
				// binds it to this wrapper, and FinishCreateInstance then runs the Java
				// constructor; binding comes first so that overridden methods called during
				// construction find this managed object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p0 reachable until here, so its handle is not released while the Java
				// constructor is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}


		/// <summary>
		/// Supplies the delegate registered for Java's isEditEnabled, which is how Java reaches a
		/// managed override.
		/// </summary>
		static Delegate GetIsEditEnabledHandler ()
		{
			if (cb_isEditEnabled == null)
				cb_isEditEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEditEnabled);
			return cb_isEditEnabled;
		}

		/// <summary>
		/// Entry point from Java: it looks up the managed wrapper for the Java object without
		/// taking ownership of the reference, then reads IsEditEnabled, which reaches a subclass
		/// override if one exists.
		/// </summary>
		static bool n_IsEditEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.DialogAnnotNote __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogAnnotNote> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEditEnabled;
		}

		public virtual unsafe bool IsEditEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogAnnotNote']/method[@name='isEditEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isEditEnabled", "()Z", "GetIsEditEnabledHandler")]
			get {
				const string __id = "isEditEnabled.()Z";
				
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetGetNoteHandler ()
		{
			if (cb_getNote == null)
				cb_getNote = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNote);
			return cb_getNote;
		}

		/// <summary>
		/// The managed Note is returned to Java as a new Java string reference.
		/// </summary>
		static IntPtr n_GetNote (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.DialogAnnotNote __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogAnnotNote> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Note);
		}

		public virtual unsafe string Note {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogAnnotNote']/method[@name='getNote' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getNote", "()Ljava/lang/String;", "GetGetNoteHandler")]
			get {
				const string __id = "getNote.()Ljava/lang/String;";
				
				// GetString turns the returned local reference into a managed string and, through
				// TransferLocalRef, deletes that reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetInitTextBox_Ljava_lang_String_Handler ()
		{
			if (cb_initTextBox_Ljava_lang_String_ == null)
				cb_initTextBox_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InitTextBox_Ljava_lang_String_);
			return cb_initTextBox_Ljava_lang_String_;
		}

		static void n_InitTextBox_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.DialogAnnotNote __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogAnnotNote> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is read with DoNotTransfer because Java still owns the reference it
			// passed.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InitTextBox (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogAnnotNote']/method[@name='initTextBox' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("initTextBox", "(Ljava/lang/String;)V", "GetInitTextBox_Ljava_lang_String_Handler")]
		public virtual unsafe void InitTextBox (string p0)
		{
			const string __id = "initTextBox.(Ljava/lang/String;)V";
			// A local reference for the argument, deleted in finally whether or not the Java call
			// throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetSetAnnotNoteListener_Lcom_pdftron_pdf_tools_DialogAnnotNote_DialogAnnotNoteListener_Handler ()
		{
			if (cb_setAnnotNoteListener_Lcom_pdftron_pdf_tools_DialogAnnotNote_DialogAnnotNoteListener_ == null)
				cb_setAnnotNoteListener_Lcom_pdftron_pdf_tools_DialogAnnotNote_DialogAnnotNoteListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAnnotNoteListener_Lcom_pdftron_pdf_tools_DialogAnnotNote_DialogAnnotNoteListener_);
			return cb_setAnnotNoteListener_Lcom_pdftron_pdf_tools_DialogAnnotNote_DialogAnnotNoteListener_;
		}

		static void n_SetAnnotNoteListener_Lcom_pdftron_pdf_tools_DialogAnnotNote_DialogAnnotNoteListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.DialogAnnotNote __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogAnnotNote> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the listener argument to a managed object; a plain Java listener gets
			// wrapped by IDialogAnnotNoteListenerInvoker, which the interface's Register attribute
			// names.
			global::pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAnnotNoteListener (p0);
		}

		[global::Android.Runtime.Register ("setAnnotNoteListener", "(Lcom/pdftron/pdf/tools/DialogAnnotNote$DialogAnnotNoteListener;)V", "GetSetAnnotNoteListener_Lcom_pdftron_pdf_tools_DialogAnnotNote_DialogAnnotNoteListener_Handler")]
		public unsafe virtual void SetAnnotNoteListener (global::pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListener p0)
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogAnnotNote']/method[@name='setAnnotNoteListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.DialogAnnotNote.DialogAnnotNoteListener']]"
			const string __id = "setAnnotNoteListener.(Lcom/pdftron/pdf/tools/DialogAnnotNote$DialogAnnotNoteListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener goes to Java as a null reference, which is how AnnotNote's remove
			// clears the listener.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener wrapper alive until the Java call has taken the handle.
			global::System.GC.KeepAlive (p0);
		}

		static Delegate GetSetButtonPressed_IHandler ()
		{
			if (cb_setButtonPressed_I == null)
				cb_setButtonPressed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetButtonPressed_I);
			return cb_setButtonPressed_I;
		}

		static void n_SetButtonPressed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.DialogAnnotNote __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogAnnotNote> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetButtonPressed (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogAnnotNote']/method[@name='setButtonPressed' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setButtonPressed", "(I)V", "GetSetButtonPressed_IHandler")]
		public virtual unsafe void SetButtonPressed (int p0)
		{
			const string __id = "setButtonPressed.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A primitive int goes by value, so there is no reference to free afterwards.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSwitchToViewModeHandler ()
		{
			if (cb_switchToViewMode == null)
				cb_switchToViewMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SwitchToViewMode);
			return cb_switchToViewMode;
		}

		static void n_SwitchToViewMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.DialogAnnotNote __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogAnnotNote> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwitchToViewMode ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogAnnotNote']/method[@name='switchToViewMode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("switchToViewMode", "()V", "GetSwitchToViewModeHandler")]
		public virtual unsafe void SwitchToViewMode ()
		{
			const string __id = "switchToViewMode.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Managed event over the Java listener; handlers receive the dialog as sender and the int
		/// that Java passed to onAnnotButtonPressed.
		/// </summary>
		public event EventHandler<DialogAnnotNoteEventArgs> AnnotNote {
			add {
				// If the weak reference holds no live implementor, this creates one through
				// __CreateIDialogAnnotNoteListenerImplementor and passes it to
				// SetAnnotNoteListener, then adds the handler to it; later subscriptions reuse
				// that implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListener, global::pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListenerImplementor>(
						ref weak_implementor_SetAnnotNoteListener,
						__CreateIDialogAnnotNoteListenerImplementor,
						SetAnnotNoteListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removes the handler; when __IsEmpty reports that none are left, the Java
				// listener is cleared by calling SetAnnotNoteListener with null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListener, global::pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListenerImplementor>(
						ref weak_implementor_SetAnnotNoteListener,
						global::pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListenerImplementor.__IsEmpty,
						__v => SetAnnotNoteListener (null),
						__h => __h.Handler -= value);
			}
		}
		/// <summary>
		/// Passes this dialog as the sender that every AnnotNote handler receives.
		/// </summary>
		IDialogAnnotNoteListenerImplementor __CreateIDialogAnnotNoteListenerImplementor ()
		{
			return new IDialogAnnotNoteListenerImplementor (this);
		}

		/// <summary>
		/// Peer table tying the Java class name to this managed type; every method lookup and field
		/// access in this class goes through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/DialogAnnotNote", typeof (DialogAnnotNote));
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogAnnotNote']/interface[@name='DialogAnnotNoteListener']"
		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/DialogAnnotNote$DialogAnnotNoteListener", DoNotGenerateAcw=true)]
		internal class IDialogAnnotNoteListenerInvoker :
		global::Java.Lang.Object, IDialogAnnotNoteListener {

			/// <summary>
			/// Global reference to the real Java class of the wrapped listener, used to look up
			/// method ids; Dispose frees it.
			/// </summary>
			IntPtr class_ref;

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public static new IDialogAnnotNoteListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle of the wrong Java type throws
			/// InvalidCastException naming both classes instead of being wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.DialogAnnotNote.DialogAnnotNoteListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference and sets it to zero, so a second Dispose skips the
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/DialogAnnotNote$DialogAnnotNoteListener", typeof (IDialogAnnotNoteListenerInvoker));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which is turned into a global one so it
			/// stays valid after this call; the local reference is then freed.
			/// </summary>
			public IDialogAnnotNoteListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onAnnotButtonPressed_I;
#pragma warning disable 0169
			/// <summary>
			/// Found by name through the interface's Register attribute rather than called from C#,
			/// hence the unused-member warning is turned off around it.
			/// </summary>
			static Delegate GetOnAnnotButtonPressed_IHandler ()
			{
				if (cb_onAnnotButtonPressed_I == null)
					cb_onAnnotButtonPressed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnAnnotButtonPressed_I);
				return cb_onAnnotButtonPressed_I;
			}

			/// <summary>
			/// Path from Java into a managed listener implementation: the listener is looked up
			/// from the Java reference and its OnAnnotButtonPressed is called with the int.
			/// </summary>
			static void n_OnAnnotButtonPressed_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnAnnotButtonPressed (p0);
			}
#pragma warning restore 0169

			IntPtr id_onAnnotButtonPressed_I;
			public unsafe void OnAnnotButtonPressed (int p0)
			{
				// The method id is looked up on the first call and cached in this invoker; JNI
				// method ids stay valid while the class is loaded.
				if (id_onAnnotButtonPressed_I == IntPtr.Zero)
					id_onAnnotButtonPressed_I = JNIEnv.GetMethodID (class_ref, "onAnnotButtonPressed", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Calls the Java listener's onAnnotButtonPressed with the int packed into a
				// one-element JValue array.
				JNIEnv.CallVoidMethod (Handle, id_onAnnotButtonPressed_I, __args);
			}

		}

		/// <summary>
		/// Java object of a generated class whose onAnnotButtonPressed calls into this managed
		/// Handler; AnnotNote uses it as the dialog's listener.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/tools/DialogAnnotNote_DialogAnnotNoteListenerImplementor")]
		internal sealed class IDialogAnnotNoteListenerImplementor : global::Java.Lang.Object, IDialogAnnotNoteListener {
			object sender;

			/// <summary>
			/// The Java side is created through its no-argument constructor before the sender is
			/// stored.
			/// </summary>
			public IDialogAnnotNoteListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/tools/DialogAnnotNote_DialogAnnotNoteListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Multicast delegate that AnnotNote's add and remove combine and split.
			/// </summary>
			public global::System.EventHandler<DialogAnnotNoteEventArgs> Handler;

			public void OnAnnotButtonPressed (int p0)
			{
				// Copied to a local, so a handler removed between the null check and the call
				// cannot cause a null invocation.
				global::System.EventHandler<DialogAnnotNoteEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new DialogAnnotNoteEventArgs (p0));
			}

			/// <summary>
			/// AnnotNote's remove uses this to decide when the Java listener should be cleared.
			/// </summary>
			internal static bool __IsEmpty (IDialogAnnotNoteListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='DialogAnnotNote']/interface[@name='DialogAnnotNoteListener']"
		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/DialogAnnotNote$DialogAnnotNoteListener", "", "pdftron.PDF.Tools.DialogAnnotNote/IDialogAnnotNoteListenerInvoker")]
		public interface IDialogAnnotNoteListener : IJavaObject, IDisposable {
			/// <summary>
			/// Tells the runtime that Java calls to onAnnotButtonPressed on a managed
			/// implementation go through the handler in IDialogAnnotNoteListenerInvoker, found by
			/// type and assembly name.
			/// </summary>
			[global::Android.Runtime.Register ("onAnnotButtonPressed", "(I)V", "GetOnAnnotButtonPressed_IHandler:pdftron.PDF.Tools.DialogAnnotNote/IDialogAnnotNoteListenerInvoker, Tools")]

			void OnAnnotButtonPressed (int p0);
		}

		/// <summary>
		/// Carries the int from onAnnotButtonPressed to AnnotNote handlers unchanged.
		/// </summary>
		public class DialogAnnotNoteEventArgs : global::System.EventArgs {
			public DialogAnnotNoteEventArgs (int p0)
			{
				this.p0 = p0;
			}

			int p0;
			public int P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Has only the wrapping constructor, so managed code can wrap an instance that Java
		/// created but cannot create one itself.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/DialogAnnotNote$MyGestureDetector", DoNotGenerateAcw=true)]
		public class MyGestureDetector : global::Android.Views.GestureDetector.SimpleOnGestureListener {

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected MyGestureDetector (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Peer table for the nested Java class, used by ThresholdClass and ThresholdType
			/// above.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/DialogAnnotNote$MyGestureDetector", typeof (MyGestureDetector));
		}
	}
}
#pragma warning restore 1591
