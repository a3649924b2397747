/*
 * Maps the Java listener interface Eraser$EraserListener, whose one callback strokeErased takes no
 * arguments, onto IEraserListener. When Java hands back a listener object, IEraserListenerInvoker
 * wraps it. Its constructor checks that the object implements the interface and keeps a global
 * reference to the object's runtime class, and StrokeErased looks up the method ID on that class
 * once and then calls it through JNI. In the other direction, Java calls to a managed
 * implementation reach n_StrokeErased through the delegate cached by GetStrokeErasedHandler;
 * n_StrokeErased finds the managed object and runs its StrokeErased.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Tools {
	public partial class Eraser {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.tools']/interface[@name='Eraser.EraserListener']"
		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/Eraser$EraserListener", "", "pdftron.PDF.Tools.Eraser/IEraserListenerInvoker")]
		public partial interface IEraserListener : IJavaObject, IDisposable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/interface[@name='Eraser.EraserListener']/method[@name='strokeErased' and count(parameter)=0]"
			[global::Android.Runtime.Register ("strokeErased", "()V", "GetStrokeErasedHandler:pdftron.PDF.Tools.Eraser/IEraserListenerInvoker, Tools")]
			void StrokeErased ();
		}

		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/Eraser$EraserListener", DoNotGenerateAcw=true)]
		internal partial class IEraserListenerInvoker : global::Java.Lang.Object, IEraserListener {

			internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/pdftron/pdf/tools/Eraser$EraserListener", typeof (IEraserListenerInvoker));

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

			IntPtr class_ref;

			public static IEraserListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEraserListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so an object that does not
			/// implement the Java interface is rejected with InvalidCastException instead of being
			/// wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.Eraser.EraserListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IEraserListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// A global reference is needed because local references die when the current JNI
				// frame returns, while class_ref serves method lookups for the life of this
				// wrapper; Dispose releases it.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_strokeErased;
#pragma warning disable 0169
			static Delegate GetStrokeErasedHandler ()
			{
				if (cb_strokeErased == null)
					cb_strokeErased = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StrokeErased);
				return cb_strokeErased;
			}

			static void n_StrokeErased (IntPtr jnienv, IntPtr native__this)
			{
				IEraserListener __this = global::Java.Lang.Object.GetObject<IEraserListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.StrokeErased ();
			}
#pragma warning restore 0169

			IntPtr id_strokeErased;
			public void StrokeErased ()
			{
				// The method ID is looked up on the object's own class at the first call and
				// cached in this instance, so later calls skip the lookup.
				if (id_strokeErased == IntPtr.Zero)
					id_strokeErased = JNIEnv.GetMethodID (class_ref, "strokeErased", "()V");
				JNIEnv.CallVoidMethod (Handle, id_strokeErased);
			}
		}
	}
}
