/*
 * Gives .NET code a managed peer for the Java class
 * com.pdftron.pdf.controls.NavigationListDialogFragment, an AndroidX DialogFragment. Calls from
 * .NET go through the shared static _members table, which finds Java fields and methods by name
 * and JNI signature. Calls from Java into overridable methods come back through the static n_
 * callbacks, whose delegates are built once and cached. The nested listener interface has two
 * sides: an invoker that wraps a Java listener object, and an implementor, a Java object that
 * raises a .NET EventHandler. The AnalyticsEvent event installs one implementor through
 * SetAnalyticsEventListener and holds it only by a weak reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls {
	[global::Android.Runtime.Register ("com/pdftron/pdf/controls/NavigationListDialogFragment", DoNotGenerateAcw=true)]
	public class NavigationListDialogFragment : global::AndroidX.Fragment.App.DialogFragment
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='NavigationListDialogFragment']/field[@name='mAnalyticsEventListener']"
		[Register ("mAnalyticsEventListener")]
		protected pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener MAnalyticsEventListener {
			// Each read fetches the Java field again through JNI, so no value is cached here.
			// TransferLocalRef hands the returned local reference to the wrapper, which then owns
			// and releases it.
			get {
				return global::Java.Lang.Object.GetObject<pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener> (_members.InstanceFields.GetObjectValue ("mAnalyticsEventListener.Lcom/pdftron/pdf/controls/NavigationListDialogFragment$AnalyticsEventListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The value becomes a short-lived local JNI reference that is used only for the
				// SetValue call.
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mAnalyticsEventListener.Lcom/pdftron/pdf/controls/NavigationListDialogFragment$AnalyticsEventListener;", this, new global::Java.Interop.JniObjectReference (__v));
				} finally {
					// The local reference is freed in finally so that it is released even if
					// SetValue throws; the Java field holds its own reference to the listener.
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Returns the JNI class handle of the Java type that _members describes.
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
		/// Together with ThresholdType, gives the runtime this class's Java class and managed type,
		/// so it can tell a plain instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer states who owns
		/// javaReference.
		/// </summary>
		protected NavigationListDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='NavigationListDialogFragment']/constructor[@name='NavigationListDialogFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NavigationListDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so creating a second one
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for GetType(), so a subclass gets its own Java class. The
			// handle is bound before FinishCreateInstance runs the Java constructor, so callbacks
			// made during that constructor can find this peer.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Built on first request and then reused; the Register attribute on OnEventAction names
		/// GetOnEventActionHandler as the source of this delegate.
		/// </summary>
		static Delegate cb_onEventAction;
#pragma warning disable 0169
		static Delegate GetOnEventActionHandler ()
		{
			if (cb_onEventAction == null)
				cb_onEventAction = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnEventAction);
			return cb_onEventAction;
		}

		/// <summary>
		/// Java calls in here. The peer is looked up without taking ownership of native__this, and
		/// the virtual call lets a managed override run.
		/// </summary>
		static void n_OnEventAction (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Controls.NavigationListDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NavigationListDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnEventAction ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='NavigationListDialogFragment']/method[@name='onEventAction' and count(parameter)=0]"
		[Register ("onEventAction", "()V", "GetOnEventActionHandler")]
		protected virtual unsafe void OnEventAction ()
		{
			// The key "name.signature" is how _members finds and caches the Java method ID.
			const string __id = "onEventAction.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached in the same way as cb_onEventAction, for the setter callback.
		/// </summary>
		static Delegate cb_setAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_;
#pragma warning disable 0169
		static Delegate GetSetAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_Handler ()
		{
			if (cb_setAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_ == null)
				cb_setAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_);
			return cb_setAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_;
		}

		static void n_SetAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.NavigationListDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NavigationListDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java listener is wrapped without taking ownership of native_p0, because the Java
			// caller still owns that reference.
			global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAnalyticsEventListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='NavigationListDialogFragment']/method[@name='setAnalyticsEventListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.NavigationListDialogFragment.AnalyticsEventListener']]"
		[Register ("setAnalyticsEventListener", "(Lcom/pdftron/pdf/controls/NavigationListDialogFragment$AnalyticsEventListener;)V", "GetSetAnalyticsEventListener_Lcom_pdftron_pdf_controls_NavigationListDialogFragment_AnalyticsEventListener_Handler")]
		public virtual unsafe void SetAnalyticsEventListener (pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener p0)
		{
			const string __id = "setAnalyticsEventListener.(Lcom/pdftron/pdf/controls/NavigationListDialogFragment$AnalyticsEventListener;)V";
			// One JNI argument slot on the stack; a null listener is passed as a zero handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps p0 alive until the Java call returns, so its handle cannot be collected while
			// in use.
			global::System.GC.KeepAlive (p0);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='NavigationListDialogFragment']/method[@name='setAnalyticsEventListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.controls.NavigationListDialogFragment.AnalyticsEventListener']]/parameter[1]"
		[Register ("com/pdftron/pdf/controls/NavigationListDialogFragment$AnalyticsEventListener", "", "pdftron.PDF.Controls.NavigationListDialogFragment/IAnalyticsEventListenerInvoker")]
		public interface IAnalyticsEventListener :  IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='NavigationListDialogFragment.AnalyticsEventListener']/method[@name='onEventAction' and count(parameter)=0]"
			[Register ("onEventAction", "()V", "GetOnEventActionHandler:pdftron.PDF.Controls.NavigationListDialogFragment/IAnalyticsEventListenerInvoker, Tools")]
			void OnEventAction ();
		}

		/// <summary>
		/// Wraps a Java object that implements AnalyticsEventListener so that .NET can call it
		/// through IAnalyticsEventListener.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/NavigationListDialogFragment$AnalyticsEventListener", DoNotGenerateAcw=true)]
		internal class IAnalyticsEventListenerInvoker : global::Java.Lang.Object, IAnalyticsEventListener {

			/// <summary>
			/// This lookup table is separate from the outer class's table and is keyed to the
			/// listener interface.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/pdftron/pdf/controls/NavigationListDialogFragment$AnalyticsEventListener", typeof (IAnalyticsEventListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the object's own Java class, which the constructor resolves, rather than the
			/// interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// A JNI global reference, created in the constructor and freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static new IAnalyticsEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IAnalyticsEventListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs before the base constructor, so a handle whose object does not implement
				// the interface throws InvalidCastException instead of being wrapped.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.NavigationListDialogFragment.AnalyticsEventListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The reference is zeroed after it is deleted, so a repeated Dispose does not free
				// it twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IAnalyticsEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global one so that
				// it outlives the current JNI frame, and the local one is then freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onEventAction;
#pragma warning disable 0169
			static Delegate GetOnEventActionHandler ()
			{
				if (cb_onEventAction == null)
					cb_onEventAction = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnEventAction);
				return cb_onEventAction;
			}

			static void n_OnEventAction (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnEventAction ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Resolved against class_ref on the first call and reused after that.
			/// </summary>
			IntPtr id_onEventAction;
			public unsafe void OnEventAction ()
			{
				if (id_onEventAction == IntPtr.Zero)
					id_onEventAction = JNIEnv.GetMethodID (class_ref, "onEventAction", "()V");

				JNIEnv.CallVoidMethod  (Handle, id_onEventAction);
			}

		}
		/// <summary>
		/// A Java-side listener object; when Java calls its onEventAction, it raises Handler with
		/// the stored sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/NavigationListDialogFragment_AnalyticsEventListenerImplementor")]
		internal sealed class IAnalyticsEventListenerImplementor : global::Java.Lang.Object, IAnalyticsEventListener {
			object sender;
			
			public IAnalyticsEventListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/NavigationListDialogFragment_AnalyticsEventListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor after the base constructor has stored the handle
				// allocated by StartCreateInstance.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnEventAction ()
			{
				// Copies the handler to a local first, so a removal between the null check and the
				// call cannot leave a null delegate to invoke.
				var h = Handler;
				if (h != null)
					h (sender, new EventArgs ());
			}
			
			/// <summary>
			/// Lets the event's remove accessor tell whether any handlers are left on the
			/// implementor.
			/// </summary>
			internal static bool __IsEmpty (IAnalyticsEventListenerImplementor value)
			{
				return value.Handler == null;
			}
			
			public EventHandler Handler;
		}

		public event EventHandler AnalyticsEvent {
			// The helper gets the weak slot, a factory for a new implementor, the setter that
			// hands the implementor to Java, and an action that adds this handler to the
			// implementor's Handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener, pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListenerImplementor>(
						ref weak_implementor_SetAnalyticsEventListener,
						__CreateIAnalyticsEventListenerImplementor,
						SetAnalyticsEventListener,
						(__h) => __h.Handler += value);
			}
			// When __IsEmpty reports no handlers left after the removal, the Java listener is
			// cleared by passing null to SetAnalyticsEventListener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListener, pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListenerImplementor>(
						ref weak_implementor_SetAnalyticsEventListener,
						pdftron.PDF.Controls.NavigationListDialogFragment.IAnalyticsEventListenerImplementor.__IsEmpty,
						(__v) => SetAnalyticsEventListener (null),
						(__h) => __h.Handler -= value);
			}
		}
		
		/// <summary>
		/// Passes this fragment as sender, so AnalyticsEvent handlers receive the fragment.
		/// </summary>
		private IAnalyticsEventListenerImplementor __CreateIAnalyticsEventListenerImplementor ()
		{
			return new IAnalyticsEventListenerImplementor (this);
		}

		/// <summary>
		/// The weak reference does not keep the implementor alive by itself; the slot is shared by
		/// the add and remove accessors.
		/// </summary>
		System.WeakReference weak_implementor_SetAnalyticsEventListener;

		/// <summary>
		/// Binds the Java class name to this managed type. The new modifier hides the base class's
		/// table, so every field and method lookup in this class uses this one.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/pdf/controls/NavigationListDialogFragment", typeof (NavigationListDialogFragment));
	}
}
