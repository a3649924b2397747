/*
 * Exposes a Java custom stamp picker fragment to managed code. Calls go both ways through JNI.
 * Managed calls pack their arguments into JniArgumentValue buffers and invoke the Java method
 * through the shared _members table. Java calls into managed overrides through the static n_
 * trampolines, whose delegates are built lazily by the Get...Handler methods named in each
 * Register attribute. Object references crossing the boundary are wrapped with ownership flags
 * that decide which side frees the JNI reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Dialog {
	[global::Android.Runtime.Register ("com/pdftron/pdf/dialog/CustomStampPickerFragment", DoNotGenerateAcw=true)]
	public class CustomStampPickerFragment : global::AndroidX.Fragment.App.Fragment, global::pdftron.PDF.Interfaces.IOnCustomStampChangedListener {
		/// <summary>
		/// Single peer-members table for the Java class. Every handle lookup, constructor call and
		/// method invocation in this class goes through it, so the class name string must match the
		/// Java class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/dialog/CustomStampPickerFragment", typeof (CustomStampPickerFragment));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java handle and managed type to the base peer machinery, which uses
		/// them when dispatching virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object instead of creating a new one; the ownership flag
		/// says whether this wrapper takes over the JNI reference.
		/// </summary>
		protected CustomStampPickerFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CustomStampPickerFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java instance already exists for this object, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed so that a managed subclass gets its own Java type. The new local
			// reference is handed to this wrapper, and FinishCreateInstance then runs the Java
			// no-argument constructor.
			var __v = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("newInstance", "([Lcom/pdftron/pdf/model/CustomStampPreviewAppearance;)Lcom/pdftron/pdf/dialog/CustomStampPickerFragment;", "")]
		public static unsafe global::pdftron.PDF.Dialog.CustomStampPickerFragment NewInstance (global::pdftron.PDF.Model.CustomStampPreviewAppearance[] p0)
		{
			// Copies the managed array into a new Java array so the static Java factory can
			// receive it.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			global::pdftron.PDF.Dialog.CustomStampPickerFragment __ret;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.([Lcom/pdftron/pdf/model/CustomStampPreviewAppearance;)Lcom/pdftron/pdf/dialog/CustomStampPickerFragment;", __args);
				// Takes ownership of the local reference returned by Java and wraps it as a
				// managed fragment.
				__ret = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.CustomStampPickerFragment>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The Java array is copied back into p0 and its local reference freed only when p0
				// is non-null. This keeps p0 in step with any writes made on the Java side.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			// Keeps p0 reachable until the native call has finished with its contents.
			GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate, built on first request and then reused for every later registration
		/// lookup.
		/// </summary>
		static Delegate cb_onCustomStampCreated_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetOnCustomStampCreated_Landroid_graphics_Bitmap_Handler ()
		{
			// Wraps the static trampoline so that Java can bind it as the native implementation of
			// onCustomStampCreated.
			if (cb_onCustomStampCreated_Landroid_graphics_Bitmap_ == null)
				cb_onCustomStampCreated_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCustomStampCreated_Landroid_graphics_Bitmap_);
			return cb_onCustomStampCreated_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Entry point from Java. It wraps the receiver and the bitmap without taking ownership,
		/// because Java still owns those references, then calls the virtual method so that a
		/// managed override runs.
		/// </summary>
		static void n_OnCustomStampCreated_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Dialog.CustomStampPickerFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.CustomStampPickerFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCustomStampCreated (p0);
		}
#pragma warning restore 0169

		[Register ("onCustomStampCreated", "(Landroid/graphics/Bitmap;)V", "GetOnCustomStampCreated_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe void OnCustomStampCreated (global::Android.Graphics.Bitmap p0)
		{
			const string __id = "onCustomStampCreated.(Landroid/graphics/Bitmap;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null bitmap is sent to Java as a null reference instead of failing.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Calls the Java onCustomStampCreated on this object's Java peer with the prepared
			// argument buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		static Delegate cb_onCustomStampUpdated_Landroid_graphics_Bitmap_I;
#pragma warning disable 0169
		static Delegate GetOnCustomStampUpdated_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_onCustomStampUpdated_Landroid_graphics_Bitmap_I == null)
				cb_onCustomStampUpdated_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnCustomStampUpdated_Landroid_graphics_Bitmap_I);
			return cb_onCustomStampUpdated_Landroid_graphics_Bitmap_I;
		}

		/// <summary>
		/// Same pattern as the created callback, plus an int passed through unchanged as the second
		/// argument.
		/// </summary>
		static void n_OnCustomStampUpdated_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::pdftron.PDF.Dialog.CustomStampPickerFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.CustomStampPickerFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCustomStampUpdated (p0, p1);
		}
#pragma warning restore 0169

		[Register ("onCustomStampUpdated", "(Landroid/graphics/Bitmap;I)V", "GetOnCustomStampUpdated_Landroid_graphics_Bitmap_IHandler")]
		public virtual unsafe void OnCustomStampUpdated (global::Android.Graphics.Bitmap p0, int p1)
		{
			const string __id = "onCustomStampUpdated.(Landroid/graphics/Bitmap;I)V";
			// Two-slot buffer: the bitmap handle, or zero for null, followed by the int value.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		static Delegate cb_setToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_;
#pragma warning disable 0169
		static Delegate GetSetToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_Handler ()
		{
			if (cb_setToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_ == null)
				cb_setToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_);
			return cb_setToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_;
		}

		/// <summary>
		/// Wraps both incoming Toolbar references without ownership before handing them to
		/// SetToolbars.
		/// </summary>
		static void n_SetToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Dialog.CustomStampPickerFragment __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Dialog.CustomStampPickerFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.AppCompat.Widget.Toolbar p0 = global::Java.Lang.Object.GetObject<global::AndroidX.AppCompat.Widget.Toolbar> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::AndroidX.AppCompat.Widget.Toolbar p1 = global::Java.Lang.Object.GetObject<global::AndroidX.AppCompat.Widget.Toolbar> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetToolbars (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The third Register argument names the handler used to hook a managed override into the
		/// Java method.
		/// </summary>
		[Register ("setToolbars", "(Landroidx/appcompat/widget/Toolbar;Landroidx/appcompat/widget/Toolbar;)V", "GetSetToolbars_Landroid_support_v7_widget_Toolbar_Landroid_support_v7_widget_Toolbar_Handler")]
		public virtual unsafe void SetToolbars (global::AndroidX.AppCompat.Widget.Toolbar p0, global::AndroidX.AppCompat.Widget.Toolbar p1)
		{
			const string __id = "setToolbars.(Landroidx/appcompat/widget/Toolbar;Landroidx/appcompat/widget/Toolbar;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Each toolbar is passed independently, so either one may be null and is sent as a
			// null reference.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps both toolbars alive until the Java call returns, so their handles stay valid
			// for its duration.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}
	}
}
