/*
 * Bridges the custom-stamp callbacks between Java and managed code. The interface binds
 * onCustomStampCreated and onCustomStampUpdated to their JNI signatures. The invoker calls a Java
 * implementation through cached method IDs, the static handler delegates route Java calls to a
 * managed implementation, and the implementor raises managed events. A stamp change arrives as an
 * Android Bitmap, plus an int on update; neither value is interpreted here, only passed through.
 */
using System;
using Android.Runtime;

using Android.Graphics;

namespace pdftron.PDF.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.interfaces']/interface[@name='OnCustomStampChangedListener']"
	[Register ("com/pdftron/pdf/interfaces/OnCustomStampChangedListener", DoNotGenerateAcw=true)]
	public partial interface IOnCustomStampChangedListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.interfaces']/interface[@name='OnCustomStampChangedListener']/method[@name='onCustomStampCreated' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("onCustomStampCreated", "(Landroid/graphics/Bitmap;)V", "GetOnCustomStampCreated_Landroid_graphics_Bitmap_Handler:pdftron.PDF.Interfaces.IOnCustomStampChangedListenerInvoker, Tools")]
		 void OnCustomStampCreated (global::Android.Graphics.Bitmap p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.interfaces']/interface[@name='OnCustomStampChangedListener']/method[@name='onCustomStampUpdated' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("onCustomStampUpdated", "(Landroid/graphics/Bitmap;I)V", "GetOnCustomStampUpdated_Landroid_graphics_Bitmap_IHandler:pdftron.PDF.Interfaces.IOnCustomStampChangedListenerInvoker, Tools")]
		 void OnCustomStampUpdated (global::Android.Graphics.Bitmap p0, int p1);

	}

	/// <summary>
	/// Wraps a Java listener object so managed calls reach it through JNI; its static handlers also
	/// serve calls from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/interfaces/OnCustomStampChangedListener", DoNotGenerateAcw=true)]
	internal class IOnCustomStampChangedListenerInvoker : global::Java.Lang.Object, IOnCustomStampChangedListener {

		/// <summary>
		/// Shared JNI lookup state for the interface's Java type.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/pdftron/pdf/interfaces/OnCustomStampChangedListener", typeof (IOnCustomStampChangedListenerInvoker));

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
		/// Global reference to the wrapped object's class, taken in the constructor; method IDs are
		/// looked up against it.
		/// </summary>
		IntPtr class_ref;

		public static IOnCustomStampChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnCustomStampChangedListener> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before the base constructor runs if the handle's object does
		/// not implement the interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.interfaces.OnCustomStampChangedListener"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference exactly once by zeroing it after deletion, then lets
		/// the base release the object.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference is promoted to a global one so it stays valid after this JNI
		/// frame, then freed.
		/// </summary>
		public IOnCustomStampChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built on the first request and reused for every later request.
		/// </summary>
		static Delegate cb_onCustomStampCreated_Landroid_graphics_Bitmap_;

		/// <summary>
		/// The runtime calls this, as named in the Register attribute, to get the native entry
		/// point for onCustomStampCreated.
		/// </summary>
		static Delegate GetOnCustomStampCreated_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_onCustomStampCreated_Landroid_graphics_Bitmap_ == null)
				cb_onCustomStampCreated_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCustomStampCreated_Landroid_graphics_Bitmap_);
			return cb_onCustomStampCreated_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// The bitmap reference stays owned by the Java caller, hence DoNotTransfer.
		/// </summary>
		static void n_OnCustomStampCreated_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Interfaces.IOnCustomStampChangedListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Interfaces.IOnCustomStampChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCustomStampCreated (p0);
		}
		/// <summary>
		/// Zero until the first call resolves the method ID against class_ref.
		/// </summary>
		IntPtr id_onCustomStampCreated_Landroid_graphics_Bitmap_;
		public unsafe void OnCustomStampCreated (global::Android.Graphics.Bitmap p0)
		{
			if (id_onCustomStampCreated_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_onCustomStampCreated_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "onCustomStampCreated", "(Landroid/graphics/Bitmap;)V");
			JValue* __args = stackalloc JValue [1];
			// A null bitmap is sent as IntPtr.Zero, which Java receives as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onCustomStampCreated_Landroid_graphics_Bitmap_, __args);
		}

		static Delegate cb_onCustomStampUpdated_Landroid_graphics_Bitmap_I;

		/// <summary>
		/// Supplies the delegate for onCustomStampUpdated, whose Action type adds the int argument.
		/// </summary>
		static Delegate GetOnCustomStampUpdated_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_onCustomStampUpdated_Landroid_graphics_Bitmap_I == null)
				cb_onCustomStampUpdated_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnCustomStampUpdated_Landroid_graphics_Bitmap_I);
			return cb_onCustomStampUpdated_Landroid_graphics_Bitmap_I;
		}

		/// <summary>
		/// The int arrives unconverted and is passed on as is, alongside the borrowed bitmap.
		/// </summary>
		static void n_OnCustomStampUpdated_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Interfaces.IOnCustomStampChangedListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Interfaces.IOnCustomStampChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCustomStampUpdated (p0, p1);
		}
		/// <summary>
		/// Method ID for onCustomStampUpdated, resolved on the first call and then reused.
		/// </summary>
		IntPtr id_onCustomStampUpdated_Landroid_graphics_Bitmap_I;
		public unsafe void OnCustomStampUpdated (global::Android.Graphics.Bitmap p0, int p1)
		{
			if (id_onCustomStampUpdated_Landroid_graphics_Bitmap_I == IntPtr.Zero)
				id_onCustomStampUpdated_Landroid_graphics_Bitmap_I = JNIEnv.GetMethodID (class_ref, "onCustomStampUpdated", "(Landroid/graphics/Bitmap;I)V");
			// Two slots in signature order; for example a bitmap with 5 becomes {bitmap handle,
			// 5}.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_onCustomStampUpdated_Landroid_graphics_Bitmap_I, __args);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.interfaces']/interface[@name='OnCustomStampChangedListener']"
	[Register ("mono/com/pdftron/pdf/interfaces/OnCustomStampChangedListenerImplementor")]
	internal sealed class IOnCustomStampChangedListenerImplementor : global::Java.Lang.Object, IOnCustomStampChangedListener {
		/// <summary>
		/// Passed as the sender of each event this Java-visible forwarder raises.
		/// </summary>
		object sender;

		/// <summary>
		/// Creates the Java peer through its no-argument constructor, with the base taking the
		/// local reference, before sender is stored.
		/// </summary>
		public IOnCustomStampChangedListenerImplementor (object sender) :
			base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/interfaces/OnCustomStampChangedListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// True only when both handlers are null.
		/// </summary>
		internal static bool __IsEmpty (IOnCustomStampChangedListenerImplementor value)
		{
			return value.OnCustomStampCreatedHandler == null && value.OnCustomStampUpdatedHandler == null;
		}

		public EventHandler<CustomStampCreatedEventArgs> OnCustomStampCreatedHandler;
		public void OnCustomStampCreated (global::Android.Graphics.Bitmap p0)
		{
			// The handler is read once into a local, so one removed between the check and the call
			// is not invoked as null.
			var __h = OnCustomStampCreatedHandler;
			if (__h != null)
				__h (sender, new CustomStampCreatedEventArgs (p0));
		}

		public EventHandler<CustomStampUpdatedEventArgs> OnCustomStampUpdatedHandler;
		public void OnCustomStampUpdated (global::Android.Graphics.Bitmap p0, int p1)
		{
			var __h = OnCustomStampUpdatedHandler;
			if (__h != null)
				__h (sender, new CustomStampUpdatedEventArgs (p0, p1));
		}
	}

	/// <summary>
	/// Carries the bitmap from onCustomStampCreated, stored as given.
	/// </summary>
	public class CustomStampCreatedEventArgs : global::System.EventArgs {

		public CustomStampCreatedEventArgs (global::Android.Graphics.Bitmap p0)
		{
			this.p0 = p0;
		}
		global::Android.Graphics.Bitmap p0;
		public global::Android.Graphics.Bitmap P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Carries the bitmap and int from onCustomStampUpdated in the same order.
	/// </summary>
	public class CustomStampUpdatedEventArgs : global::System.EventArgs {

		public CustomStampUpdatedEventArgs (global::Android.Graphics.Bitmap p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		global::Android.Graphics.Bitmap p0;
		public global::Android.Graphics.Bitmap P0 {
			get { return p0; }
		}

		int p1;
		public int P1 {
			get { return p1; }
		}
	}
}
