/*
 * Exposes a Java object that holds two Edge references, primary and secondary, so .NET code can
 * create it and read or replace either reference through JNI. The Java class reference, the
 * constructor's method ID and both field IDs are each looked up on first use and cached in static
 * fields. Every later call reuses them with this instance's Handle.
 */
using System;
using Android.Runtime;

namespace Com.Torrezo.Cropper.Cropwindow.Edge {
	[global::Android.Runtime.Register ("com/torrezo/cropper/cropwindow/edge/EdgePair", DoNotGenerateAcw=true)]
	public class EdgePair : global::Java.Lang.Object {
		/// <summary>
		/// Filled by FindClass on the first read of class_ref, so the class lookup happens only
		/// once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("com/torrezo/cropper/cropwindow/edge/EdgePair", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EdgePair); }
		}

		/// <summary>
		/// Used when an existing Java reference must be wrapped rather than a new Java object
		/// created.
		/// </summary>
		protected EdgePair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_torrezo_cropper_cropwindow_edge_Edge_Lcom_torrezo_cropper_cropwindow_edge_Edge_;
		[global::Android.Runtime.Register (".ctor", "(Lcom/torrezo/cropper/cropwindow/edge/Edge;Lcom/torrezo/cropper/cropwindow/edge/Edge;)V", "")]
		public unsafe EdgePair (global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge p0, global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object already backs this wrapper, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// For a managed subclass, the constructor is found by signature on the subclass's own
			// Java type instead of through the cached EdgePair method ID.
			if (GetType () != typeof (EdgePair)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/torrezo/cropper/cropwindow/edge/Edge;Lcom/torrezo/cropper/cropwindow/edge/Edge;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/torrezo/cropper/cropwindow/edge/Edge;Lcom/torrezo/cropper/cropwindow/edge/Edge;)V", __args);
				return;
			}

			// The constructor ID is looked up once and then kept for every later construction.
			if (id_ctor_Lcom_torrezo_cropper_cropwindow_edge_Edge_Lcom_torrezo_cropper_cropwindow_edge_Edge_ == IntPtr.Zero)
				id_ctor_Lcom_torrezo_cropper_cropwindow_edge_Edge_Lcom_torrezo_cropper_cropwindow_edge_Edge_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/torrezo/cropper/cropwindow/edge/Edge;Lcom/torrezo/cropper/cropwindow/edge/Edge;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_torrezo_cropper_cropwindow_edge_Edge_Lcom_torrezo_cropper_cropwindow_edge_Edge_, __args),
					JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_torrezo_cropper_cropwindow_edge_Edge_Lcom_torrezo_cropper_cropwindow_edge_Edge_, __args);
			// Keeps both arguments reachable until the Java constructor has returned, since __args
			// holds only their raw handles.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		static IntPtr primary_jfieldId;
		[global::Android.Runtime.Register ("primary")]
		public global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge Primary {
			get {
				// The field ID is resolved lazily and shared by the getter and setter.
				if (primary_jfieldId == IntPtr.Zero)
					primary_jfieldId = JNIEnv.GetFieldID (class_ref, "primary", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
				// The local reference returned by GetObjectField passes to the wrapper, which then
				// owns its release.
				return global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge> (JNIEnv.GetObjectField (Handle, primary_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (primary_jfieldId == IntPtr.Zero)
					primary_jfieldId = JNIEnv.GetFieldID (class_ref, "primary", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
			// The local reference made for value is deleted in the finally block, even when
			// SetField throws.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, primary_jfieldId, native_value);
				} finally {
				JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr secondary_jfieldId;
		[global::Android.Runtime.Register ("secondary")]
		public global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge Secondary {
			// Works like Primary, but against the secondary field and its own cached ID.
			get {
				if (secondary_jfieldId == IntPtr.Zero)
					secondary_jfieldId = JNIEnv.GetFieldID (class_ref, "secondary", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
				return global::Java.Lang.Object.GetObject<global::Com.Torrezo.Cropper.Cropwindow.Edge.Edge> (JNIEnv.GetObjectField (Handle, secondary_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (secondary_jfieldId == IntPtr.Zero)
					secondary_jfieldId = JNIEnv.GetFieldID (class_ref, "secondary", "Lcom/torrezo/cropper/cropwindow/edge/Edge;");
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, secondary_jfieldId, native_value);
				} finally {
				JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
