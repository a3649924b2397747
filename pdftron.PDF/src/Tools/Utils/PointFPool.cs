/*
 * Exposes a Java point-pool class to managed code by forwarding each call across JNI. Obtain
 * returns PointF objects from the Java side, while the Recycle overloads and Clear send a PointF,
 * an int or a list of PointFs back to it. Every wrapper looks up its Java method through the
 * shared static _members table using a "name.signature" key. Each n_* static method is the reverse
 * path: Java calls it, and it finds the managed peer and dispatches to the virtual method, so a
 * managed subclass override runs. Each Get*Handler hands out the delegate for that path, creating
 * it on first request and caching it in the matching cb_* field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools.Utils {


	/// <summary>
	/// Binds this type to an existing Java class; DoNotGenerateAcw means no Java wrapper class is
	/// emitted for it.
	/// </summary>
	[Register("com/pdftron/pdf/utils/PointFPool", DoNotGenerateAcw = true)]
	public class PointFPool : global::Java.Lang.Object {

		/// <summary>
		/// Mirrors the Java constant "length" as 4096; because it is a C# const it is copied into
		/// callers, so editing it here never changes the Java value.
		/// </summary>
		[Register("length")]
		public const int Length = 4096;
		/// <summary>
		/// JNI class handle, resolved through _members, so every caller shares one class reference.
		/// </summary>
		internal static new System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's own member table so the runtime resolves methods against
		/// PointFPool's Java class and not the base Object class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, lets the runtime tell whether an instance is exactly this
		/// type or a managed subclass.
		/// </summary>
		protected override System.IntPtr ThresholdClass {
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
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes ownership of the incoming reference.
		/// </summary>
		protected PointFPool (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe PointFPool () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java-side construction already attached this peer, so
			// creating a second Java object is skipped.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Passing GetType() makes the Java instance match the actual runtime type, which is a
			// subclass's own Java class when one is used.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle must be set before the Java constructor runs, so that any callback during
			// construction can find this managed peer.
			base.SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		/// <summary>
		/// Each read calls the static Java getInstance again and wraps the returned object,
		/// returning null if the Java side returns null.
		/// </summary>
		public static unsafe global::pdftron.PDF.Tools.Utils.PointFPool Instance {
			[global::Android.Runtime.RegisterAttribute ("getInstance", "()Lcom/pdftron/pdf/utils/PointFPool;", "GetGetInstanceHandler")]
			get { return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.PointFPool> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/pdftron/pdf/utils/PointFPool;", null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate cb_clear;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Clear, so the runtime can bind the Java method to
		/// n_Clear for managed subclasses that override it.
		/// </summary>
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI reference belongs to the Java caller and must
			// not be released here.
			global::pdftron.PDF.Tools.Utils.PointFPool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.PointFPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			// A virtual JNI call: when this is exactly PointFPool it dispatches normally, and for
			// a managed subclass it calls this class's Java implementation so the call does not
			// loop back into the override.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("clear.()V", this, null);
		}

		static Delegate cb_obtain;
#pragma warning disable 0169
		static Delegate GetObtainHandler ()
		{
			if (cb_obtain == null)
				cb_obtain = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Obtain);
			return cb_obtain;
		}

		static IntPtr n_Obtain (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Utils.PointFPool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.PointFPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned PointF is converted to a new local reference that Java takes ownership
			// of; a null result becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Obtain ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("obtain", "()Landroid/graphics/PointF;", "GetObtainHandler")]
		public virtual unsafe global::Android.Graphics.PointF Obtain ()
		{
			// TransferLocalRef lets the wrapper take over, and later release, the local reference
			// returned by the call.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (_members.InstanceMethods.InvokeVirtualObjectMethod ("obtain.()Landroid/graphics/PointF;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_obtain_FF;
#pragma warning disable 0169
		static Delegate GetObtain_FFHandler ()
		{
			if (cb_obtain_FF == null)
				cb_obtain_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, IntPtr>) n_Obtain_FF);
			return cb_obtain_FF;
		}

		static IntPtr n_Obtain_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::pdftron.PDF.Tools.Utils.PointFPool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.PointFPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Obtain (p0, p1));
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("obtain", "(FF)Landroid/graphics/PointF;", "GetObtain_FFHandler")]
		public virtual unsafe global::Android.Graphics.PointF Obtain (float p0, float p1)
		{
			const string __id = "obtain.(FF)Landroid/graphics/PointF;";
			try {
				// The two arguments are packed on the stack in Java parameter order: p0 first,
				// then p1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_recycle_Landroid_graphics_PointF_;
#pragma warning disable 0169
		static Delegate GetRecycle_Landroid_graphics_PointF_Handler ()
		{
			if (cb_recycle_Landroid_graphics_PointF_ == null)
				cb_recycle_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Recycle_Landroid_graphics_PointF_);
			return cb_recycle_Landroid_graphics_PointF_;
		}

		static void n_Recycle_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Utils.PointFPool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.PointFPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The PointF argument is wrapped without taking ownership, since the caller still owns
			// that reference.
			global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Recycle (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("recycle", "(Landroid/graphics/PointF;)V", "GetRecycle_Landroid_graphics_PointF_Handler")]
		public virtual unsafe void Recycle (global::Android.Graphics.PointF p0)
		{
			const string __id = "recycle.(Landroid/graphics/PointF;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent to Java as a null reference, not rejected here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle cannot be released
				// while Java is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_recycle_I;
#pragma warning disable 0169
		static Delegate GetRecycle_IHandler ()
		{
			if (cb_recycle_I == null)
				cb_recycle_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Recycle_I);
			return cb_recycle_I;
		}

		static void n_Recycle_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.Utils.PointFPool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.PointFPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Recycle (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("recycle", "(I)V", "GetRecycle_IHandler")]
		public virtual unsafe void Recycle (int p0)
		{
			const string __id = "recycle.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed as a single JNI int argument.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_recycle_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetRecycle_Ljava_util_List_Handler ()
		{
			if (cb_recycle_Ljava_util_List_ == null)
				cb_recycle_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Recycle_Ljava_util_List_);
			return cb_recycle_Ljava_util_List_;
		}

		static void n_Recycle_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Utils.PointFPool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Utils.PointFPool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list as an IList of PointF without taking ownership of the
			// caller's reference.
			global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p0 = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Recycle (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.RegisterAttribute ("recycle", "(Ljava/util/List;)V", "GetRecycle_Ljava_util_List_Handler")]
		public virtual unsafe void Recycle (global::System.Collections.Generic.IList<global::Android.Graphics.PointF> p0)
		{
			const string __id = "recycle.(Ljava/util/List;)V";
			// Converts p0 into a local Java list reference that this method owns; it is created
			// before the try so the finally block always has it to release.
			var native_p0 = global::Android.Runtime.JavaList<global::Android.Graphics.PointF>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference even if the Java call throws, so repeated calls do
				// not use up the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Static member table for the whole class: it holds the Java class name and caches method
		/// IDs for every wrapper and property above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/utils/PointFPool", typeof (PointFPool));
		/// <summary>
		/// <para>Android Java Class  <c>com.pdftron.pdf.utils.PointFPool.LazyHolder</c> </para>
		/// <para>com/pdftron/pdf/utils/PointFPool$LazyHolder </para>
		/// </summary>
		[Register("com/pdftron/pdf/utils/PointFPool$LazyHolder", DoNotGenerateAcw = true)]
		public class LazyHolder : global::Java.Lang.Object {
			internal static new System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override System.IntPtr ThresholdClass {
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
			/// The only constructor, which is protected, so managed code can only wrap Java
			/// instances of this class and never create one.
			/// </summary>
			protected LazyHolder (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			/// <summary>
			/// A separate member table so the nested type resolves against PointFPool$LazyHolder
			/// and not against its outer class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/utils/PointFPool$LazyHolder", typeof (global::pdftron.PDF.Tools.Utils.PointFPool.LazyHolder));
		}
	}
}
