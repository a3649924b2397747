/*
 * Managed peer of a Java DialogFragment subclass, whose constructor, factory and setter reach Java
 * through the shared _members table, looked up by name-and-signature strings. A listener is
 * attached either directly through SetUserCropSelectionDialogFragmentListener or through the two
 * C# events. The events lazily create one Implementor, itself a Java object, keep it in a shared
 * weak reference, and turn its Java callbacks into event calls. The nested Invoker works the other
 * way, wrapping a Java listener object so managed code can call it. The n_ methods and their
 * Get…Handler factories let Java calls reach overrides in managed subclasses.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls
{
	[global::Android.Runtime.Register ("com/pdftron/pdf/controls/UserCropSelectionDialogFragment", DoNotGenerateAcw=true)]
	public class UserCropSelectionDialogFragment : global::AndroidX.Fragment.App.DialogFragment {
		/// <summary>
		/// Cache for the native-callable delegate; it is built on the first request and the same
		/// instance is returned afterwards.
		/// </summary>
		static Delegate cb_setUserCropSelectionDialogFragmentListener_Lcom_pdftron_pdf_controls_UserCropSelectionDialogFragment_UserCropSelectionDialogFragmentListener_;
#pragma warning disable 0169
		/// <summary>
		/// The Register connector on SetUserCropSelectionDialogFragmentListener names this factory,
		/// so the runtime can use it to route the Java call into
		/// n_SetUserCropSelectionDialogFragmentListener… when a managed subclass overrides the
		/// setter.
		/// </summary>
		static Delegate GetSetUserCropSelectionDialogFragmentListener_Lcom_pdftron_pdf_controls_UserCropSelectionDialogFragment_UserCropSelectionDialogFragmentListener_Handler ()
		{
			if (cb_setUserCropSelectionDialogFragmentListener_Lcom_pdftron_pdf_controls_UserCropSelectionDialogFragment_UserCropSelectionDialogFragmentListener_ == null)
				cb_setUserCropSelectionDialogFragmentListener_Lcom_pdftron_pdf_controls_UserCropSelectionDialogFragment_UserCropSelectionDialogFragmentListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserCropSelectionDialogFragmentListener_Lcom_pdftron_pdf_controls_UserCropSelectionDialogFragment_UserCropSelectionDialogFragmentListener_);
			return cb_setUserCropSelectionDialogFragmentListener_Lcom_pdftron_pdf_controls_UserCropSelectionDialogFragment_UserCropSelectionDialogFragmentListener_;
		}

		/// <summary>
		/// Entry point for calls from Java: both handles are wrapped with DoNotTransfer because the
		/// JNI references still belong to the caller, then the call is dispatched virtually so a
		/// managed override runs.
		/// </summary>
		static void n_SetUserCropSelectionDialogFragmentListener_Lcom_pdftron_pdf_controls_UserCropSelectionDialogFragment_UserCropSelectionDialogFragmentListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.UserCropSelectionDialogFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropSelectionDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetUserCropSelectionDialogFragmentListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The three mode values 0, 1 and 2 mirror the Java static fields named in each Register
		/// attribute; as C# const values they are copied into callers at compile time, so a change
		/// here only reaches code that is rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("MODE_AUTO_CROP")]
		public const int ModeAutoCrop = (int) 0;

		[global::Android.Runtime.Register ("MODE_MANUAL_CROP")]
		public const int ModeManualCrop = (int) 1;

		[global::Android.Runtime.Register ("MODE_RESET_CROP")]
		public const int ModeResetCrop = (int) 2;

		/// <summary>
		/// Per-class JNI lookup table for the Java class path; every method call, constructor and
		/// field access in this class is resolved through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/UserCropSelectionDialogFragment", typeof (UserCropSelectionDialogFragment));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this exact Java class and managed type to the
		/// base, so the runtime can tell instances of this type from instances of subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over that
		/// reference or only borrows it.
		/// </summary>
		protected UserCropSelectionDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe UserCropSelectionDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java object exists first and this constructor
			// only attaches the managed peer; returning here keeps a second Java instance from
			// being made.
			if (Handle != IntPtr.Zero)
				return;

			// The runtime type is passed so a managed subclass gets its own Java class. SetHandle
			// must run before FinishCreateInstance invokes the Java ()V constructor, so any
			// callback made during construction finds this peer.
			var __rm = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("newInstance", "()Lcom/pdftron/pdf/controls/UserCropSelectionDialogFragment;", "")]
		public static unsafe global::pdftron.PDF.Controls.UserCropSelectionDialogFragment NewInstance ()
		{
			// Calls the static Java factory and wraps the result with TransferLocalRef, so the
			// wrapper takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropSelectionDialogFragment> (_members.StaticMethods.InvokeObjectMethod ("newInstance.()Lcom/pdftron/pdf/controls/UserCropSelectionDialogFragment;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("setUserCropSelectionDialogFragmentListener", "(Lcom/pdftron/pdf/controls/UserCropSelectionDialogFragment$UserCropSelectionDialogFragmentListener;)V", "GetSetUserCropSelectionDialogFragmentListener_Lcom_pdftron_pdf_controls_UserCropSelectionDialogFragment_UserCropSelectionDialogFragmentListener_Handler")]
		public virtual unsafe void SetUserCropSelectionDialogFragmentListener (global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener p0)
		{
			// Member ids use the form name.signature, matching the keys that _members resolves.
			const string __id = "setUserCropSelectionDialogFragmentListener.(Lcom/pdftron/pdf/controls/UserCropSelectionDialogFragment$UserCropSelectionDialogFragmentListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as IntPtr.Zero, which Java sees as null; the events'
				// remove path relies on this to unregister.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive keeps p0 from being collected before the Java call has finished with
				// its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The event accessors call this factory; passing this as sender makes every event handler
		/// receive the fragment as its sender.
		/// </summary>
		private global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListenerImplementor __CreateIUserCropSelectionDialogFragmentListenerImplementor ()
		{
			return new global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListenerImplementor (this);
		}

		/// <summary>
		/// Both events share this slot, so one Implementor carries the handlers of both; only a
		/// weak reference to it is held here.
		/// </summary>
		WeakReference weak_implementor_SetUserCropSelectionDialogFragmentListener;

		public event EventHandler<global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.UserCropMethodSelectedEventArgs> UserCropMethodSelected {
			add {
				// EventHelper reuses the Implementor if it is still alive; otherwise it creates
				// one through the factory and registers it with the setter. It then appends value
				// to the selected-method handler field.
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener, global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListenerImplementor> (
						ref weak_implementor_SetUserCropSelectionDialogFragmentListener,
						__CreateIUserCropSelectionDialogFragmentListenerImplementor,
						SetUserCropSelectionDialogFragmentListener,
						__h => __h.OnUserCropMethodSelectedHandler += value);
			}
			remove {
				// Removes value from its field; when __IsEmpty reports that both handler fields
				// are null, the setter is called with null so Java drops the listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener, global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListenerImplementor>(
						ref weak_implementor_SetUserCropSelectionDialogFragmentListener,
						global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListenerImplementor.__IsEmpty,
						__v => SetUserCropSelectionDialogFragmentListener(null),
						__h => __h.OnUserCropMethodSelectedHandler -= value);
			}
		}

		/// <summary>
		/// Same add and remove pattern as UserCropMethodSelected, but for the dismiss callback,
		/// which carries no data and so uses a plain EventHandler.
		/// </summary>
		public event EventHandler UserCropSelectionDialogFragmentDismiss {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener, global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListenerImplementor> (
						ref weak_implementor_SetUserCropSelectionDialogFragmentListener,
						__CreateIUserCropSelectionDialogFragmentListenerImplementor,
						SetUserCropSelectionDialogFragmentListener,
						__h => __h.OnUserCropSelectionDialogFragmentDismissHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener, global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListenerImplementor>(
						ref weak_implementor_SetUserCropSelectionDialogFragmentListener,
						global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListenerImplementor.__IsEmpty,
						__v => SetUserCropSelectionDialogFragmentListener(null),
						__h => __h.OnUserCropSelectionDialogFragmentDismissHandler -= value);
			}
		}

		/// <summary>
		/// Managed view of a Java ArrayAdapter nested in the fragment; its only constructor here is
		/// protected and wraps an existing Java reference, so managed code obtains instances from
		/// Java.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/UserCropSelectionDialogFragment$CropModeEntryAdapter", DoNotGenerateAcw=true)]
		public class CropModeEntryAdapter : global::Android.Widget.ArrayAdapter {
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/UserCropSelectionDialogFragment$CropModeEntryAdapter", typeof (CropModeEntryAdapter));

			internal static IntPtr class_ref {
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

			protected CropModeEntryAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Wrapper for a Java object holding four view fields, each read and written through
			/// JNI field access rather than through a managed field.
			/// </summary>
			[global::Android.Runtime.Register ("com/pdftron/pdf/controls/UserCropSelectionDialogFragment$CropModeEntryAdapter$ViewHolder", DoNotGenerateAcw=true)]
			public class ViewHolder : global::Java.Lang.Object {
				/// <summary>
				/// Inside ViewHolder, _members means ViewHolder's own table, so the "icon" field
				/// lookups resolve against the ViewHolder class and not the adapter's.
				/// </summary>
				[global::Android.Runtime.Register ("icon")]
				protected global::Android.Widget.ImageView Icon {
					get {
						// The field value comes back as a local reference, and TransferLocalRef
						// makes the returned wrapper its owner.
						return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceFields.GetObjectValue ("icon.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						// A local reference is made only to pass value into SetValue, and it is
						// deleted in finally even if the store throws; the Java field keeps its
						// own reference to the view.
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue ("icon.Landroid/widget/ImageView;", this, new JniObjectReference (native_value));
						} finally {
							JNIEnv.DeleteLocalRef (native_value);
						}}
				}

				/// <summary>
				/// Same get and set pattern as Icon, for the "radioButton" field of type
				/// android.widget.RadioButton.
				/// </summary>
				[global::Android.Runtime.Register ("radioButton")]
				protected global::Android.Widget.RadioButton RadioButton {
					get {
						return global::Java.Lang.Object.GetObject<global::Android.Widget.RadioButton> (_members.InstanceFields.GetObjectValue ("radioButton.Landroid/widget/RadioButton;", this).Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue ("radioButton.Landroid/widget/RadioButton;", this, new JniObjectReference (native_value));
						} finally {
							JNIEnv.DeleteLocalRef (native_value);
						}}
				}

				/// <summary>
				/// Same pattern for the "switchButton" field, typed as the library's InertSwitch
				/// widget.
				/// </summary>
				[global::Android.Runtime.Register ("switchButton")]
				protected global::pdftron.PDF.Widget.InertSwitch SwitchButton {
					get {
						return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.InertSwitch> (_members.InstanceFields.GetObjectValue ("switchButton.Lcom/pdftron/pdf/widget/InertSwitch;", this).Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue ("switchButton.Lcom/pdftron/pdf/widget/InertSwitch;", this, new JniObjectReference (native_value));
						} finally {
							JNIEnv.DeleteLocalRef (native_value);
						}}
				}

				/// <summary>
				/// Same pattern for the "text" field of type android.widget.TextView.
				/// </summary>
				[global::Android.Runtime.Register ("text")]
				protected global::Android.Widget.TextView Text {
					get {
						return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceFields.GetObjectValue ("text.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef);
					}
					set {
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						try {
							_members.InstanceFields.SetValue ("text.Landroid/widget/TextView;", this, new JniObjectReference (native_value));
						} finally {
							JNIEnv.DeleteLocalRef (native_value);
						}}
				}

				/// <summary>
				/// ViewHolder's own lookup table, keyed by the doubly nested Java class path.
				/// </summary>
				internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/UserCropSelectionDialogFragment$CropModeEntryAdapter$ViewHolder", typeof (ViewHolder));

				internal static IntPtr class_ref {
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

				protected ViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

			}

		}

		/// <summary>
		/// Wraps a Java object that implements the listener interface so managed code can call it;
		/// the interface's Register attribute names this type as its invoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/UserCropSelectionDialogFragment$UserCropSelectionDialogFragmentListener", DoNotGenerateAcw=true)]
		internal class IUserCropSelectionDialogFragmentListenerInvoker : global::Java.Lang.Object, IUserCropSelectionDialogFragmentListener {
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/UserCropSelectionDialogFragment$UserCropSelectionDialogFragmentListener", typeof (IUserCropSelectionDialogFragmentListenerInvoker));

			/// <summary>
			/// Global reference to the wrapped object's actual runtime class, not the interface, so
			/// method ids are looked up on the implementing class.
			/// </summary>
			IntPtr class_ref;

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
			/// The new modifier hides the base GetObject and returns the result typed as the
			/// listener interface.
			/// </summary>
			public static new IUserCropSelectionDialogFragmentListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener> (handle, transfer);
			}

			/// <summary>
			/// Validate runs as the base-constructor argument, so a handle whose object does not
			/// implement the Java interface throws InvalidCastException before any wrapper state is
			/// built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.UserCropSelectionDialogFragment.UserCropSelectionDialogFragmentListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The class reference is released at most once; zeroing it makes a second Dispose
				// call skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IUserCropSelectionDialogFragmentListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class is first obtained as a local reference, which is only valid in the
				// current JNI frame, so it is promoted to a global reference for the invoker's
				// lifetime and the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onUserCropMethodSelected_I;
#pragma warning disable 0169
			/// <summary>
			/// The Register connector on the interface method names this factory; the delegate it
			/// caches lets Java call into a managed class that implements the interface.
			/// </summary>
			static Delegate GetOnUserCropMethodSelected_IHandler ()
			{
				if (cb_onUserCropMethodSelected_I == null)
					cb_onUserCropMethodSelected_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnUserCropMethodSelected_I);
				return cb_onUserCropMethodSelected_I;
			}

			/// <summary>
			/// Resolves native__this to its managed implementation without taking ownership of the
			/// reference, then forwards the int unchanged.
			/// </summary>
			static void n_OnUserCropMethodSelected_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnUserCropMethodSelected (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// The method id is looked up once per invoker on class_ref and reused on later calls.
			/// </summary>
			IntPtr id_onUserCropMethodSelected_I;
			public unsafe void OnUserCropMethodSelected (int p0)
			{
				if (id_onUserCropMethodSelected_I == IntPtr.Zero)
					id_onUserCropMethodSelected_I = JNIEnv.GetMethodID (class_ref, "onUserCropMethodSelected", "(I)V");
				// The single int argument is packed into a stack-allocated JValue array for
				// CallVoidMethod.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUserCropMethodSelected_I, __args);
			}

			static Delegate cb_onUserCropSelectionDialogFragmentDismiss;
#pragma warning disable 0169
			/// <summary>
			/// Same cached-delegate pattern as GetOnUserCropMethodSelected_IHandler, for the
			/// callback that takes no arguments.
			/// </summary>
			static Delegate GetOnUserCropSelectionDialogFragmentDismissHandler ()
			{
				if (cb_onUserCropSelectionDialogFragmentDismiss == null)
					cb_onUserCropSelectionDialogFragmentDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnUserCropSelectionDialogFragmentDismiss);
				return cb_onUserCropSelectionDialogFragmentDismiss;
			}

			/// <summary>
			/// Wraps native__this without taking ownership of it and calls the managed dismiss
			/// method.
			/// </summary>
			static void n_OnUserCropSelectionDialogFragmentDismiss (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.IUserCropSelectionDialogFragmentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnUserCropSelectionDialogFragmentDismiss ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached lazily like id_onUserCropMethodSelected_I; the call needs no argument array
			/// because the signature is ()V.
			/// </summary>
			IntPtr id_onUserCropSelectionDialogFragmentDismiss;
			public void OnUserCropSelectionDialogFragmentDismiss ()
			{
				if (id_onUserCropSelectionDialogFragmentDismiss == IntPtr.Zero)
					id_onUserCropSelectionDialogFragmentDismiss = JNIEnv.GetMethodID (class_ref, "onUserCropSelectionDialogFragmentDismiss", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUserCropSelectionDialogFragmentDismiss);
			}

		}

		/// <summary>
		/// The third Register argument names the invoker with "/" separating it from its containing
		/// class, the form used for nested types.
		/// </summary>
		[Register ("com/pdftron/pdf/controls/UserCropSelectionDialogFragment$UserCropSelectionDialogFragmentListener", "", "pdftron.PDF.Controls.UserCropSelectionDialogFragment/IUserCropSelectionDialogFragmentListenerInvoker")]
		public interface IUserCropSelectionDialogFragmentListener : IJavaObject, IDisposable {
			[Register ("onUserCropMethodSelected", "(I)V", "GetOnUserCropMethodSelected_IHandler:pdftron.PDF.Controls.UserCropSelectionDialogFragment/IUserCropSelectionDialogFragmentListenerInvoker, Tools")]
			void OnUserCropMethodSelected (int p0);

			[Register ("onUserCropSelectionDialogFragmentDismiss", "()V", "GetOnUserCropSelectionDialogFragmentDismissHandler:pdftron.PDF.Controls.UserCropSelectionDialogFragment/IUserCropSelectionDialogFragmentListenerInvoker, Tools")]
			void OnUserCropSelectionDialogFragmentDismiss ();

		}

		/// <summary>
		/// Carries the int from OnUserCropMethodSelected to event handlers unchanged; for example,
		/// a Java call with 1 arrives as P0 == 1.
		/// </summary>
		public class UserCropMethodSelectedEventArgs : global::System.EventArgs
		{
			public UserCropMethodSelectedEventArgs (int p0)
			{
				this.p0 = p0;
			}
			int p0;
			public int P0 { get { return p0; } }
		}

		/// <summary>
		/// Managed class registered as a Java type under the mono/ path, so its instances can be
		/// handed to the Java setter; Java callbacks arrive as interface calls and are forwarded to
		/// the handler fields.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/UserCropSelectionDialogFragment_UserCropSelectionDialogFragmentListenerImplementor")]
		internal sealed class IUserCropSelectionDialogFragmentListenerImplementor : global::Java.Lang.Object, IUserCropSelectionDialogFragmentListener {
			object sender;

			/// <summary>
			/// StartCreateInstance builds the Java object before the constructor body runs;
			/// FinishCreateInstance then runs its Java ()V constructor, and only after that is
			/// sender stored.
			/// </summary>
			public IUserCropSelectionDialogFragmentListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/UserCropSelectionDialogFragment_UserCropSelectionDialogFragmentListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0169
			/// <summary>
			/// Public so the EventHelper lambdas in the fragment's event accessors can add and
			/// remove handlers directly.
			/// </summary>
			public EventHandler<global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.UserCropMethodSelectedEventArgs> OnUserCropMethodSelectedHandler;
#pragma warning restore 0169

			public void OnUserCropMethodSelected (int p0)
			{
				// The handler is copied to a local first, so a removal between the null check and
				// the call cannot leave a null delegate to invoke.
				var __h = OnUserCropMethodSelectedHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Controls.UserCropSelectionDialogFragment.UserCropMethodSelectedEventArgs (p0));
			}

#pragma warning disable 0169
			public EventHandler OnUserCropSelectionDialogFragmentDismissHandler;
#pragma warning restore 0169

			public void OnUserCropSelectionDialogFragmentDismiss ()
			{
				// Same local-copy pattern; the event carries a new empty EventArgs because the
				// Java callback has no data.
				var __h = OnUserCropSelectionDialogFragmentDismissHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// True only when both handler fields are null. With one handler on each event,
			/// removing the selected-method handler returns false and the listener stays
			/// registered; removing the dismiss handler as well returns true.
			/// </summary>
			internal static bool __IsEmpty (IUserCropSelectionDialogFragmentListenerImplementor value)
			{
				return value.OnUserCropMethodSelectedHandler == null && value.OnUserCropSelectionDialogFragmentDismissHandler == null;
			}
		}

	}
}
