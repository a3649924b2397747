/*
 * Lets managed code call the onItemClear and onItemSelected methods of a Java object that
 * implements ItemTouchHelperViewHolder, through JNI. The constructor first checks that the handle
 * is an instance of that Java interface. It then keeps a global reference to the object's runtime
 * class, and the instance methods use that reference to look up and cache their method IDs on
 * first call. The static n_ methods take a JNI environment and an object handle, find the managed
 * peer for that handle and forward the call to it; the Get...Handler methods build those delegates
 * once and cache them. Dispose releases the global class reference before base disposal.
 */
using System;
using Android.Runtime;

namespace CO.Cyredex.Android.Itemtouchhelperdemo.Helper {
	/// <java-name>co/cyredex/android/itemtouchhelperdemo/helper/ItemTouchHelperViewHolder</java-name>
	[global::Android.Runtime.Register ("co/cyredex/android/itemtouchhelperdemo/helper/ItemTouchHelperViewHolder", DoNotGenerateAcw=true)]
	internal class IItemTouchHelperViewHolderInvoker : global::Java.Lang.Object, IItemTouchHelperViewHolder {
		
		/// <summary>
		/// Handle of the Java interface type itself, which Validate uses; this differs from
		/// class_ref, which holds the runtime class of the wrapped object.
		/// </summary>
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

		public static IItemTouchHelperViewHolder? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IItemTouchHelperViewHolder> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so an object that does not implement the
		/// interface is rejected with InvalidCastException before any peer is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "co.cyredex.android.itemtouchhelperdemo.helper.ItemTouchHelperViewHolder"));
			}
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion stops a second Dispose call from deleting the same
			// global reference again.
			if (this.class_ref != IntPtr.Zero) {
				JNIEnv.DeleteGlobalRef (this.class_ref);
			}
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		IntPtr class_ref;
		public IItemTouchHelperViewHolderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only in the current JNI frame, so it
			// is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("co/cyredex/android/itemtouchhelperdemo/helper/ItemTouchHelperViewHolder", typeof (IItemTouchHelperViewHolderInvoker));
		static Delegate? cb_onItemClear;
		IntPtr id_onItemClear;
		static Delegate? cb_onItemSelected;
		IntPtr id_onItemSelected;
		
		#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on first request and reused afterwards; GetOnItemSelectedHandler
		/// follows the same pattern.
		/// </summary>
		static Delegate GetOnItemClearHandler ()
		{
			if (cb_onItemClear == null)
				cb_onItemClear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnItemClear);
			return cb_onItemClear;
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:RUC_METHOD_PUBLICLY_EXPOSE_TO_JAVA_LAME_CALLBACK", Justification="Follows Mono for Android method lookup. ðŸ¤ž")]
		static void n_OnItemClear (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the caller, so looking up the
			// peer does not release that reference.
			global::Java.Lang.Object.GetObject<IItemTouchHelperViewHolder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnItemClear ();
		}
		
		public unsafe void OnItemClear ()
		{
			// A zero ID means the method has not been resolved yet; it is looked up once against
			// the object's own class and then cached per instance.
			if (id_onItemClear == IntPtr.Zero)
				id_onItemClear = JNIEnv.GetMethodID (class_ref, "onItemClear", "()V");
			try {
				
				JNIEnv.CallVoidMethod  (Handle, id_onItemClear);
			} finally {
			}
		}
		
		static Delegate GetOnItemSelectedHandler ()
		{
			if (cb_onItemSelected == null)
				cb_onItemSelected = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnItemSelected);
			return cb_onItemSelected;
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:RUC_METHOD_PUBLICLY_EXPOSE_TO_JAVA_LAME_CALLBACK", Justification="Follows Mono for Android method lookup. ðŸ¤ž")]
		static void n_OnItemSelected (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<IItemTouchHelperViewHolder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnItemSelected ();
		}
		
		public unsafe void OnItemSelected ()
		{
			if (id_onItemSelected == IntPtr.Zero)
				id_onItemSelected = JNIEnv.GetMethodID (class_ref, "onItemSelected", "()V");
			try {
				
				JNIEnv.CallVoidMethod  (Handle, id_onItemSelected);
			} finally {
			}
		}
		
	}
}
