/*
 * Exposes a Java object from the com.pdftron.pdf.controls package to managed code. Each public
 * method packs its arguments into a JNI argument array and forwards the call through the shared
 * peer-member table to the Java method with the same signature. Calls also run the other way: for
 * each overridable method the runtime can register an n_ callback, reached through a cached
 * delegate. That callback finds the managed wrapper for the Java object and calls the virtual
 * method, so an override in a managed subclass receives calls made from Java. The peer-member
 * table is static and shared by all instances, while each instance holds the JNI handle it created
 * or wrapped. A nested peer type mirrors the Java inner class AnnotIndicator.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Controls
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/controls/AnnotIndicatorManger", DoNotGenerateAcw=true)]
	public partial class AnnotIndicatorManger : global::Java.Lang.Object {
		/// <summary>
		/// Reads the JNI class reference from the static peer-member table, so it is available
		/// without any instance.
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
		/// ThresholdClass and ThresholdType let the runtime map this managed type to its Java
		/// class; both read from the same table as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The ownership flag decides
		/// whether the wrapper takes over the passed JNI reference or leaves it with the caller.
		/// </summary>
		protected AnnotIndicatorManger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds this managed type to its Java class path; every method call, the class handle and
		/// the threshold properties read from this one table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/AnnotIndicatorManger", typeof (AnnotIndicatorManger));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger']/field[@name='STATE_IS_FLUNG']"
		[Register ("STATE_IS_FLUNG")]
		public const int StateIsFlung = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger']/field[@name='STATE_IS_NORMAL']"
		[Register ("STATE_IS_NORMAL")]
		public const int StateIsNormal = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger']/field[@name='STATE_IS_ZOOMING']"
		[Register ("STATE_IS_ZOOMING")]
		public const int StateIsZooming = (int) 1;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger']/constructor[@name='AnnotIndicatorManger' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.ToolManager']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/tools/ToolManager;)V", "")]
		public unsafe AnnotIndicatorManger (global::pdftron.PDF.Tools.ToolManager p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be present when this managed instance is being attached to a
			// Java object that exists; in that case no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature that selects the Java constructor taking a single ToolManager
			// argument.
			const string __id = "(Lcom/pdftron/pdf/tools/ToolManager;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null ToolManager reaches Java as a null reference (IntPtr.Zero) rather than
			// failing here.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Passing the runtime type instead of AnnotIndicatorManger lets a managed subclass be
			// created as its own Java class rather than as the base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// Takes ownership of the local reference returned by creation, so that local reference
			// must not be used again after this call.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature and arguments; it comes after
			// SetHandle because it works on this instance's handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the argument's wrapper reachable until the JNI call has returned, so a
			// collection cannot release its handle while Java is still using it.
			GC.KeepAlive (p0);
		}
		/// <summary>
		/// Cached delegate for the cleanup callback, created on the first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_cleanup;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Cleanup, so the runtime can bind Java's cleanup to
		/// n_Cleanup when a managed subclass overrides it. Warning 0169 is disabled because these
		/// members are reached only through that attribute.
		/// </summary>
		static Delegate GetCleanupHandler ()
		{
			if (cb_cleanup == null)
				cb_cleanup = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cleanup);
			return cb_cleanup;
		}

		static void n_Cleanup (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference is borrowed from the Java caller. The
			// runtime returns the managed wrapper for that object, and the virtual call then runs
			// any override.
			global::pdftron.PDF.Controls.AnnotIndicatorManger __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AnnotIndicatorManger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Cleanup ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger']/method[@name='cleanup' and count(parameter)=0]"
		[Register ("cleanup", "()V", "GetCleanupHandler")]
		public virtual unsafe void Cleanup ()
		{
			// The method has no arguments, so null stands in for the argument array.
			// InvokeVirtualVoidMethod dispatches virtually when the instance's type is this class.
			// Otherwise it calls this class's Java method non-virtually, so an override that calls
			// base does not recurse into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("cleanup.()V", this, null);
		}

		static Delegate cb_drawAnnotIndicators_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		static Delegate GetDrawAnnotIndicators_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_drawAnnotIndicators_Landroid_graphics_Canvas_ == null)
				cb_drawAnnotIndicators_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DrawAnnotIndicators_Landroid_graphics_Canvas_);
			return cb_drawAnnotIndicators_Landroid_graphics_Canvas_;
		}

		static void n_DrawAnnotIndicators_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.AnnotIndicatorManger __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AnnotIndicatorManger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// When Java passes a null canvas, p0 is null, and it is forwarded unchanged to the
			// nullable parameter.
			global::Android.Graphics.Canvas? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DrawAnnotIndicators (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger']/method[@name='drawAnnotIndicators' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		[Register ("drawAnnotIndicators", "(Landroid/graphics/Canvas;)V", "GetDrawAnnotIndicators_Landroid_graphics_Canvas_Handler")]
		public virtual unsafe void DrawAnnotIndicators (global::Android.Graphics.Canvas? p0)
		{
			// The id joins the Java method name with its JNI signature; the peer-member table
			// resolves and caches the method from it.
			const string __id = "drawAnnotIndicators.(Landroid/graphics/Canvas;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// The canvas wrapper must stay reachable until the Java draw call returns, for the
			// same reason as in the constructor.
			GC.KeepAlive (p0);
		}

		static Delegate cb_reset_Z;
#pragma warning disable 0169
		static Delegate GetReset_ZHandler ()
		{
			if (cb_reset_Z == null)
				cb_reset_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Reset_Z);
			return cb_reset_Z;
		}

		/// <summary>
		/// Java's jboolean arrives already converted to a managed bool.
		/// </summary>
		static void n_Reset_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Controls.AnnotIndicatorManger __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AnnotIndicatorManger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Reset (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger']/method[@name='reset' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("reset", "(Z)V", "GetReset_ZHandler")]
		public virtual unsafe void Reset (bool p0)
		{
			const string __id = "reset.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A primitive bool is passed by value, so unlike the object-taking methods there is
			// nothing to keep alive after the call.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setCustomIndicatorBitmap_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetSetCustomIndicatorBitmap_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_setCustomIndicatorBitmap_Landroid_graphics_Bitmap_ == null)
				cb_setCustomIndicatorBitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCustomIndicatorBitmap_Landroid_graphics_Bitmap_);
			return cb_setCustomIndicatorBitmap_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// SetCustomIndicatorBitmap has two Java overloads, told apart only by their JNI signatures
		/// (Bitmap versus int). Each overload has its own delegate and callback, so the right one
		/// is bound.
		/// </summary>
		static void n_SetCustomIndicatorBitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Controls.AnnotIndicatorManger __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AnnotIndicatorManger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Bitmap? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomIndicatorBitmap (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger']/method[@name='setCustomIndicatorBitmap' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("setCustomIndicatorBitmap", "(Landroid/graphics/Bitmap;)V", "GetSetCustomIndicatorBitmap_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe void SetCustomIndicatorBitmap (global::Android.Graphics.Bitmap? p0)
		{
			// In C#, a call with a null literal, SetCustomIndicatorBitmap(null), picks this
			// overload over the int one. It reaches Java as a null Bitmap reference.
			const string __id = "setCustomIndicatorBitmap.(Landroid/graphics/Bitmap;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		static Delegate cb_setCustomIndicatorBitmap_I;
#pragma warning disable 0169
		static Delegate GetSetCustomIndicatorBitmap_IHandler ()
		{
			if (cb_setCustomIndicatorBitmap_I == null)
				cb_setCustomIndicatorBitmap_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCustomIndicatorBitmap_I);
			return cb_setCustomIndicatorBitmap_I;
		}

		/// <summary>
		/// Callback for the int overload; it forwards the raw int to the managed int overload and
		/// never to the Bitmap one.
		/// </summary>
		static void n_SetCustomIndicatorBitmap_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.AnnotIndicatorManger __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AnnotIndicatorManger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCustomIndicatorBitmap (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger']/method[@name='setCustomIndicatorBitmap' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCustomIndicatorBitmap", "(I)V", "GetSetCustomIndicatorBitmap_IHandler")]
		public virtual unsafe void SetCustomIndicatorBitmap (int p0)
		{
			// The int is sent unchanged: SetCustomIndicatorBitmap(5) calls
			// setCustomIndicatorBitmap(I)V with 5, and the Java side decides what the value means.
			const string __id = "setCustomIndicatorBitmap.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setIndicatorIconSize_I;
#pragma warning disable 0169
		static Delegate GetSetIndicatorIconSize_IHandler ()
		{
			if (cb_setIndicatorIconSize_I == null)
				cb_setIndicatorIconSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIndicatorIconSize_I);
			return cb_setIndicatorIconSize_I;
		}

		static void n_SetIndicatorIconSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.AnnotIndicatorManger __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AnnotIndicatorManger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetIndicatorIconSize (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger']/method[@name='setIndicatorIconSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setIndicatorIconSize", "(I)V", "GetSetIndicatorIconSize_IHandler")]
		public virtual unsafe void SetIndicatorIconSize (int p0)
		{
			// No range check is done here, so zero or negative sizes go to Java as they are.
			const string __id = "setIndicatorIconSize.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_updateState_I;
#pragma warning disable 0169
		static Delegate GetUpdateState_IHandler ()
		{
			if (cb_updateState_I == null)
				cb_updateState_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateState_I);
			return cb_updateState_I;
		}

		/// <summary>
		/// Callback through which Java's updateState reaches a managed override with the same int.
		/// </summary>
		static void n_UpdateState_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Controls.AnnotIndicatorManger __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Controls.AnnotIndicatorManger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateState (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger']/method[@name='updateState' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateState", "(I)V", "GetUpdateState_IHandler")]
		public virtual unsafe void UpdateState (int p0)
		{
			// Any int is accepted. The StateIs constants mirror Java fields as C# const values
			// (StateIsNormal 0, StateIsZooming 1, StateIsFlung 2), so they are compiled into
			// callers. For example, UpdateState(StateIsZooming) sends 1.
			const string __id = "updateState.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.controls']/class[@name='AnnotIndicatorManger.AnnotIndicator']"
		[global::Android.Runtime.Register ("com/pdftron/pdf/controls/AnnotIndicatorManger$AnnotIndicator", DoNotGenerateAcw=true)]
		public partial class AnnotIndicator : global::Java.Lang.Object {
			/// <summary>
			/// new hides the inherited static of the same name, so this type resolves to its own
			/// Java class and not to the outer or base class.
			/// </summary>
			internal new static IntPtr class_ref {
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

			/// <summary>
			/// This is the only constructor, so managed code cannot create an AnnotIndicator; it
			/// can only wrap instances that come from Java.
			/// </summary>
			protected AnnotIndicator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The $ in the class path is the JNI form of the Java nested class AnnotIndicator
			/// inside AnnotIndicatorManger.
			/// </summary>
			internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/controls/AnnotIndicatorManger$AnnotIndicator", typeof (AnnotIndicator));
		}
	}
}
