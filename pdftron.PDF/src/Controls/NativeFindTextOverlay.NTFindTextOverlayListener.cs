/*
 * Connects the Java FindTextOverlay listener interface with managed code in both directions.
 * IFindTextOverlayListener is the managed view of the four callbacks.
 * IFindTextOverlayListenerInvoker wraps a listener object that already lives in Java so that
 * managed code can call it through JNI, and its static n_ methods route calls made from Java into
 * a managed implementation. IFindTextOverlayListenerImplementor works the other way: it creates a
 * Java object of its own registered class and turns each callback into a call of one of its four
 * EventHandler fields, passing the sender it was built with. The events on NativeFindTextOverlay
 * add handlers to and remove them from those fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls {

	public partial class NativeFindTextOverlay {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='FindTextOverlay']/interface[@name='FindTextOverlayListener']"
		[Register ("com/pdftron/pdf/controls/FindTextOverlay$FindTextOverlayListener", "", "pdftron.PDF.Controls.NativeFindTextOverlay/IFindTextOverlayListenerInvoker")]
		public interface IFindTextOverlayListener : IJavaObject, IDisposable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='FindTextOverlay']/interface[@name='FindTextOverlayListener']/method[@name='onGotoNextSearch' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("onGotoNextSearch", "(Z)V", "GetOnGotoNextSearch_ZHandler:pdftron.PDF.Controls.NativeFindTextOverlay/IFindTextOverlayListenerInvoker, Tools")]
			void OnGotoNextSearch (bool useFullTextResults);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='FindTextOverlay']/interface[@name='FindTextOverlayListener']/method[@name='onGotoPreviousSearch' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("onGotoPreviousSearch", "(Z)V", "GetOnGotoPreviousSearch_ZHandler:pdftron.PDF.Controls.NativeFindTextOverlay/IFindTextOverlayListenerInvoker, Tools")]
			void OnGotoPreviousSearch (bool useFullTextResults);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='FindTextOverlay']/interface[@name='FindTextOverlayListener']/method[@name='onSearchProgressHide' and count(parameter)=0]"
			[Register ("onSearchProgressHide", "()V", "GetOnSearchProgressHideHandler:pdftron.PDF.Controls.NativeFindTextOverlay/IFindTextOverlayListenerInvoker, Tools")]
			void OnSearchProgressHide ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='FindTextOverlay']/interface[@name='FindTextOverlayListener']/method[@name='onSearchProgressShow' and count(parameter)=0]"
			[Register ("onSearchProgressShow", "()V", "GetOnSearchProgressShowHandler:pdftron.PDF.Controls.NativeFindTextOverlay/IFindTextOverlayListenerInvoker, Tools")]
			void OnSearchProgressShow ();

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='FindTextOverlay']/interface[@name='FindTextOverlayListener']"
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/FindTextOverlay$FindTextOverlayListener", DoNotGenerateAcw=true)]
		internal class IFindTextOverlayListenerInvoker : global::Java.Lang.Object, IFindTextOverlayListener {

			/// <summary>
			/// There is one member table per type, keyed by the Java interface name.
			/// java_class_ref, JniPeerMembers and ThresholdType all read from it, so every invoker
			/// shares the interface's class reference.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/controls/FindTextOverlay$FindTextOverlayListener", typeof (IFindTextOverlayListenerInvoker));

			/// <summary>
			/// This is the interface's own class reference. Validate uses it to check that an
			/// incoming handle implements the listener interface.
			/// </summary>
			static  IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns class_ref, the runtime class of the wrapped object set in the constructor,
			/// rather than the interface class held by _members.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, against which all four
			/// method IDs are looked up. Dispose resets it to zero, so the check there keeps a
			/// second Dispose from deleting it twice.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed object for a JNI handle typed as the listener interface.
			/// transfer says whether the caller's reference is handed over.
			/// </summary>
			public static IFindTextOverlayListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IFindTextOverlayListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument, before the handle is kept. It throws
			/// InvalidCastException naming the object's actual Java class when that object does not
			/// implement the listener interface; otherwise it returns the handle unchanged.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.controls.FindTextOverlay.FindTextOverlayListener"));
				return handle;
			}

			/// <summary>
			/// Drops the global class reference first, then lets base disposal release the object
			/// handle itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which lapses when the current JNI frame
			/// ends. It is promoted to a global one that lives as long as this invoker, and the
			/// local one is freed at once.
			/// </summary>
			public IFindTextOverlayListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of onGotoNextSearch. It is static, so it is built
			/// once on first request and shared by every instance.
			/// </summary>
			static Delegate cb_onGotoNextSearch_Z;
			
			/// <summary>
			/// Named in the Register attribute of IFindTextOverlayListener.OnGotoNextSearch, which
			/// is how the runtime finds it when a managed implementation is exposed to Java.
			/// JNINativeWrapper.CreateDelegate wraps the target for calls across the JNI boundary.
			/// </summary>
			static Delegate GetOnGotoNextSearch_ZHandler ()
			{
				if (cb_onGotoNextSearch_Z == null)
					cb_onGotoNextSearch_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnGotoNextSearch_Z);
				return cb_onGotoNextSearch_Z;
			}

			/// <summary>
			/// Entry point from Java. It finds the managed object behind native__this without
			/// taking over the reference, which the Java caller still owns, and passes the flag on
			/// unchanged.
			/// </summary>
			static void n_OnGotoNextSearch_Z (IntPtr jnienv, IntPtr native__this, bool useFullTextResults)
			{
				global::pdftron.PDF.Controls.NativeFindTextOverlay.IFindTextOverlayListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay.IFindTextOverlayListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnGotoNextSearch (useFullTextResults);
			}

			/// <summary>
			/// Method ID, looked up on first call and cached per invoker; zero means not yet looked
			/// up. The "(Z)V" signature (boolean parameter, void return) must match the Java method
			/// or the lookup fails.
			/// </summary>
			IntPtr id_onGotoNextSearch_Z;
			public unsafe void OnGotoNextSearch (bool useFullTextResults)
			{
				if (id_onGotoNextSearch_Z == IntPtr.Zero)
					id_onGotoNextSearch_Z = JNIEnv.GetMethodID (class_ref, "onGotoNextSearch", "(Z)V");
				// A one-slot stack array holds the boolean as a JNI jvalue, so no heap allocation
				// is made per call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (useFullTextResults);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onGotoNextSearch_Z, __args);
			}

			/// <summary>
			/// Same lazy, static delegate scheme as cb_onGotoNextSearch_Z, for
			/// onGotoPreviousSearch.
			/// </summary>
			static Delegate cb_onGotoPreviousSearch_Z;
			
			static Delegate GetOnGotoPreviousSearch_ZHandler ()
			{
				if (cb_onGotoPreviousSearch_Z == null)
					cb_onGotoPreviousSearch_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnGotoPreviousSearch_Z);
				return cb_onGotoPreviousSearch_Z;
			}

			static void n_OnGotoPreviousSearch_Z (IntPtr jnienv, IntPtr native__this, bool useFullTextResults)
			{
				global::pdftron.PDF.Controls.NativeFindTextOverlay.IFindTextOverlayListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay.IFindTextOverlayListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnGotoPreviousSearch (useFullTextResults);
			}

			/// <summary>
			/// Cached the same way as id_onGotoNextSearch_Z, with the same "(Z)V" signature.
			/// </summary>
			IntPtr id_onGotoPreviousSearch_Z;
			public unsafe void OnGotoPreviousSearch (bool useFullTextResults)
			{
				if (id_onGotoPreviousSearch_Z == IntPtr.Zero)
					id_onGotoPreviousSearch_Z = JNIEnv.GetMethodID (class_ref, "onGotoPreviousSearch", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (useFullTextResults);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onGotoPreviousSearch_Z, __args);
			}

			static Delegate cb_onSearchProgressHide;
			
			static Delegate GetOnSearchProgressHideHandler ()
			{
				if (cb_onSearchProgressHide == null)
					cb_onSearchProgressHide = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSearchProgressHide);
				return cb_onSearchProgressHide;
			}

			static void n_OnSearchProgressHide (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.NativeFindTextOverlay.IFindTextOverlayListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay.IFindTextOverlayListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSearchProgressHide ();
			}

			/// <summary>
			/// onSearchProgressHide takes no arguments, so the ID is looked up with "()V" and the
			/// call passes no argument array.
			/// </summary>
			IntPtr id_onSearchProgressHide;
			public unsafe void OnSearchProgressHide ()
			{
				if (id_onSearchProgressHide == IntPtr.Zero)
					id_onSearchProgressHide = JNIEnv.GetMethodID (class_ref, "onSearchProgressHide", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSearchProgressHide);
			}

			static Delegate cb_onSearchProgressShow;
			
			static Delegate GetOnSearchProgressShowHandler ()
			{
				if (cb_onSearchProgressShow == null)
					cb_onSearchProgressShow = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSearchProgressShow);
				return cb_onSearchProgressShow;
			}

			static void n_OnSearchProgressShow (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Controls.NativeFindTextOverlay.IFindTextOverlayListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.NativeFindTextOverlay.IFindTextOverlayListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSearchProgressShow ();
			}

			IntPtr id_onSearchProgressShow;
			public unsafe void OnSearchProgressShow ()
			{
				if (id_onSearchProgressShow == IntPtr.Zero)
					id_onSearchProgressShow = JNIEnv.GetMethodID (class_ref, "onSearchProgressShow", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSearchProgressShow);
			}

		}
		
		/// <summary>
		/// Java object created from managed code, so that the Java overlay can hold a listener
		/// whose callbacks end in C# handlers. Its registered Java class name must match the one
		/// passed to StartCreateInstance below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/controls/FindTextOverlay_FindTextOverlayListenerImplementor")]
		internal sealed class IFindTextOverlayListenerImplementor : global::Java.Lang.Object, IFindTextOverlayListener {
			/// <summary>
			/// Passed as the sender to every handler; NativeFindTextOverlay supplies itself here.
			/// </summary>
			object sender;

			/// <summary>
			/// StartCreateInstance allocates the Java object and gives this wrapper its local
			/// reference (TransferLocalRef). FinishCreateInstance then runs the Java no-argument
			/// constructor on that handle.
			/// </summary>
			public IFindTextOverlayListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/controls/FindTextOverlay_FindTextOverlayListenerImplementor", "()V"), 
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0169
			/// <summary>
			/// The GotoNextSearchEvent accessors on NativeFindTextOverlay combine delegates into,
			/// and remove them from, this field directly.
			/// </summary>
			public EventHandler<GotoNextSearchEventArgs> OnGotoNextSearchHandler;
#pragma warning restore 0169
			public void OnGotoNextSearch (bool useFullTextResults)
			{
				// Copying the field to a local before the null check means a handler removed on
				// another thread between the check and the call cannot turn the call into a null
				// invocation.
				var __h = OnGotoNextSearchHandler;
				// With no handler attached, the callback is dropped. Otherwise useFullTextResults
				// reaches handlers through GotoNextSearchEventArgs.
				if (__h != null)
					__h (sender, new GotoNextSearchEventArgs (useFullTextResults));
			}

#pragma warning disable 0169
			public EventHandler<GotoPreviousSearchEventArgs> OnGotoPreviousSearchHandler;
#pragma warning restore 0169
			public void OnGotoPreviousSearch (bool useFullTextResults)
			{
				var __h = OnGotoPreviousSearchHandler;
				if (__h != null)
					__h (sender, new GotoPreviousSearchEventArgs (useFullTextResults));
			}

#pragma warning disable 0169
			/// <summary>
			/// The progress callbacks carry no data, so handlers receive EventArgs.Empty.
			/// </summary>
			public EventHandler OnSearchProgressHideHandler;
#pragma warning restore 0169
			public void OnSearchProgressHide ()
			{
				var __h = OnSearchProgressHideHandler;
				if (__h != null)
					__h (sender, EventArgs.Empty);
			}

#pragma warning disable 0169
			public EventHandler OnSearchProgressShowHandler;
#pragma warning restore 0169
			public void OnSearchProgressShow ()
			{
				var __h = OnSearchProgressShowHandler;
				if (__h != null)
					__h (sender, EventArgs.Empty);
			}

			/// <summary>
			/// Returns true only when all four handler fields are null. Removing an event handler
			/// uses it to decide whether to clear the overlay's listener, so the listener stays
			/// while any single event still has a subscriber.
			/// </summary>
			internal static bool __IsEmpty (IFindTextOverlayListenerImplementor value)
			{
				return value.OnGotoNextSearchHandler == null && value.OnGotoPreviousSearchHandler == null && value.OnSearchProgressHideHandler == null && value.OnSearchProgressShowHandler == null;
			}
		}
		
	}
}
