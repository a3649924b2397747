/*
 * Lets managed code call the doInBackground and onPostExecute methods of the Java nested task
 * class through JNI, and lets Java call managed overrides of them. Each Java method is handled by
 * two members. A managed virtual method copies its array argument into a JNI array, invokes the
 * Java method by signature through _members, and copies elements back afterwards. A static n_
 * callback is what Java reaches through the delegate returned by the Get…Handler method named in
 * the Register attribute; it finds the managed peer and calls the managed method.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JNI = Android.Runtime.JNIEnv;

namespace pdftron.PDF.Dialog {
	public partial class SavedSignaturePickerFragment {
		[global::Android.Runtime.Register ("com/pdftron/pdf/dialog/SavedSignaturePickerFragment$AttachSignatureTask", DoNotGenerateAcw=true)]
		public class AttachSignatureTask : global::pdftron.PDF.Tools.Utils.CustomAsyncTask {
			/// <summary>
			/// Connector delegates, each built on first request by the matching Get…Handler method
			/// and then reused.
			/// </summary>
			static Delegate? cb_doInBackground_arrayLjava_lang_Object_;
			static Delegate? cb_doInBackground_arrayLjava_lang_Void_;
			static Delegate? cb_onPostExecute_arrayLandroid_graphics_Bitmap_;

			/// <summary>
			/// Resolves the Java class by its JNI name and holds the method lookups used by every
			/// call below; new hides the base class member of the same name.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/SavedSignaturePickerFragment$AttachSignatureTask", typeof (AttachSignatureTask));

			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The binding runtime uses this class handle and ThresholdType to tell this bound type
			/// apart from managed subclasses of it.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java instance; transfer decides whether this peer takes ownership
			/// of the passed reference.
			/// </summary>
			protected AttachSignatureTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate GetDoInBackground_arrayLjava_lang_Object_Handler ()
			{
				// JNINativeWrapper.CreateDelegate wraps the callback so that managed exceptions
				// are handled before control returns to Java.
				if (cb_doInBackground_arrayLjava_lang_Object_ == null)
					cb_doInBackground_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoInBackground_arrayLjava_lang_Object_);
				return cb_doInBackground_arrayLjava_lang_Object_;
			}

			/// <summary>
			/// Java enters here when doInBackground(Object[]) runs on a managed subclass. The
			/// existing peer and the array are read without taking ownership. The override's result
			/// is returned as a new local reference, and elements the override replaced are copied
			/// back so the Java caller sees them.
			/// </summary>
			static IntPtr n_DoInBackground_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SavedSignaturePickerFragment.AttachSignatureTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DoInBackground (p0));
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}

			[Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "GetDoInBackground_arrayLjava_lang_Object_Handler")]
			protected override unsafe global::Java.Lang.Object DoInBackground (params global::Java.Lang.Object[] p0)
			{
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The dispatch is virtual by signature string, so a Java-side override runs,
					// and GetObject takes ownership of the returned local reference.
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Java may have written into the array, so its elements are copied back into
					// p0 before the local reference is freed.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
					// Keeps p0 reachable until the JNI call and the copy-back have finished.
					GC.KeepAlive (p0);
				}
			}

			static Delegate GetDoInBackground_arrayLjava_lang_Void_Handler ()
			{
				if (cb_doInBackground_arrayLjava_lang_Void_ == null)
					cb_doInBackground_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoInBackground_arrayLjava_lang_Void_);
				return cb_doInBackground_arrayLjava_lang_Void_;
			}

			static IntPtr n_DoInBackground_arrayLjava_lang_Void_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SavedSignaturePickerFragment.AttachSignatureTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = (global::Java.Lang.Void[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Void));
				// The managed result here is an array, so NewArray builds a fresh Java Bitmap
				// array to return rather than a single object handle.
				IntPtr __ret = JNIEnv.NewArray (__this.DoInBackground (p0));
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}

			/// <summary>
			/// The Java class exposes both this typed signature and the Object[] one, and each has
			/// its own binding and callback.
			/// </summary>
			[Register ("doInBackground", "([Ljava/lang/Void;)[Landroid/graphics/Bitmap;", "GetDoInBackground_arrayLjava_lang_Void_Handler")]
			protected virtual unsafe global::Android.Graphics.Bitmap[]? DoInBackground (params global::Java.Lang.Void[]? p0)
			{
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("doInBackground.([Ljava/lang/Void;)[Landroid/graphics/Bitmap;", this, __args);
					// Converts the Java result into a managed Bitmap array and takes ownership of
					// the local reference.
					return (global::Android.Graphics.Bitmap[]?) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.Graphics.Bitmap));
				} finally {
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
					GC.KeepAlive (p0);
				}
			}

			static Delegate GetOnPostExecute_arrayLandroid_graphics_Bitmap_Handler ()
			{
				if (cb_onPostExecute_arrayLandroid_graphics_Bitmap_ == null)
					cb_onPostExecute_arrayLandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPostExecute_arrayLandroid_graphics_Bitmap_);
				return cb_onPostExecute_arrayLandroid_graphics_Bitmap_;
			}

			/// <summary>
			/// Java enters here when onPostExecute runs on a managed subclass; it passes the
			/// converted Bitmap array to the override and copies any replaced elements back.
			/// </summary>
			static void n_OnPostExecute_arrayLandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.SavedSignaturePickerFragment.AttachSignatureTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = (global::Android.Graphics.Bitmap[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Android.Graphics.Bitmap));
				__this.OnPostExecute (p0);
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
			}

			[Register ("onPostExecute", "([Landroid/graphics/Bitmap;)V", "GetOnPostExecute_arrayLandroid_graphics_Bitmap_Handler")]
			protected virtual unsafe void OnPostExecute (global::Android.Graphics.Bitmap[]? p0)
			{
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Because the copy-back sits in the finally block, it runs even if the Java
					// method throws.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("onPostExecute.([Landroid/graphics/Bitmap;)V", this, __args);
				} finally {
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
					GC.KeepAlive (p0);
				}
			}

		}
	}
}
