/*
 * Wraps the Java drawable com/pdftron/pdf/widget/TransparentDrawable as a managed Drawable peer.
 * The constructor creates the Java object from a Context through the static _members table, and
 * every other public member forwards to the Java method of the same name. Each forwarded member
 * also has a cached callback delegate and a static n_ handler. When Java calls the method on a
 * managed subclass, the handler maps the call back to the peer and runs the C# member, override
 * included. Reference arguments travel as raw handles and are kept alive until the call returns.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Widget {
	[global::Android.Runtime.Register ("com/pdftron/pdf/widget/TransparentDrawable", DoNotGenerateAcw=true)]
	public class TransparentDrawable : global::Android.Graphics.Drawables.Drawable {
		internal static new IntPtr class_ref {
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

		protected TransparentDrawable (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='TransparentDrawable']/constructor[@name='TransparentDrawable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe TransparentDrawable (global::Android.Content.Context p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and is bound, so no second
			// instance is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The Context goes in as its raw handle, or as a null reference when p0 is null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			// Keeps the Context wrapper reachable until the Java constructor has finished with its
			// handle.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Lazily built delegate for Java's getOpacity callback. It stays null until the runtime
		/// first asks for the handler.
		/// </summary>
		static Delegate cb_getOpacity;
#pragma warning disable 0169
		static Delegate GetGetOpacityHandler ()
		{
			if (cb_getOpacity == null)
				cb_getOpacity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOpacity);
			return cb_getOpacity;
		}

		static int n_GetOpacity (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Widget.TransparentDrawable __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.TransparentDrawable> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Returns the managed Opacity property, so a subclass override of Opacity answers
			// Java's getOpacity.
			return __this.Opacity;
		}
#pragma warning restore 0169

		public override unsafe int Opacity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='TransparentDrawable']/method[@name='getOpacity' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOpacity", "()I", "GetGetOpacityHandler")]
			get {
				const string __id = "getOpacity.()I";
				try {
					// The Java int is returned as is; nothing on the managed side translates it.
					// For a managed subclass the call is made non-virtually, so it reaches the
					// Java getOpacity rather than looping back through the callback.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_draw_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		static Delegate GetDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_draw_Landroid_graphics_Canvas_ == null)
				cb_draw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Draw_Landroid_graphics_Canvas_);
			return cb_draw_Landroid_graphics_Canvas_;
		}

		static void n_Draw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Widget.TransparentDrawable __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.TransparentDrawable> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The canvas handle is also borrowed from the callback frame, so it is wrapped with
			// DoNotTransfer and not deleted here.
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Draw (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='TransparentDrawable']/method[@name='draw' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		[global::Android.Runtime.Register ("draw", "(Landroid/graphics/Canvas;)V", "GetDraw_Landroid_graphics_Canvas_Handler")]
		public override unsafe void Draw (global::Android.Graphics.Canvas p0)
		{
			const string __id = "draw.(Landroid/graphics/Canvas;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null canvas reaches Java as a null reference instead of failing on the managed
				// side.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive in finally holds the canvas wrapper until the Java call has finished,
				// even if the call throws.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_setAlpha_I;
#pragma warning disable 0169
		static Delegate GetSetAlpha_IHandler ()
		{
			if (cb_setAlpha_I == null)
				cb_setAlpha_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAlpha_I);
			return cb_setAlpha_I;
		}

		/// <summary>
		/// Value types cross JNI unchanged, so the int is forwarded without any conversion.
		/// </summary>
		static void n_SetAlpha_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Widget.TransparentDrawable __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.TransparentDrawable> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetAlpha (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='TransparentDrawable']/method[@name='setAlpha' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setAlpha", "(I)V", "GetSetAlpha_IHandler")]
		public override unsafe void SetAlpha (int p0)
		{
			const string __id = "setAlpha.(I)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The alpha int is passed straight through, with no range check or clamping on the
				// managed side.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// SetBorderColor is virtual rather than override because the Java class declares it, not
		/// Drawable. Its callback chain works the same way as the overridden members.
		/// </summary>
		static Delegate cb_setBorderColor_I;
#pragma warning disable 0169
		static Delegate GetSetBorderColor_IHandler ()
		{
			if (cb_setBorderColor_I == null)
				cb_setBorderColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBorderColor_I);
			return cb_setBorderColor_I;
		}

		static void n_SetBorderColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Widget.TransparentDrawable __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.TransparentDrawable> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetBorderColor (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='TransparentDrawable']/method[@name='setBorderColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setBorderColor", "(I)V", "GetSetBorderColor_IHandler")]
		public virtual unsafe void SetBorderColor (int p0)
		{
			const string __id = "setBorderColor.(I)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// The color travels as a plain int that the managed side does not interpret.
				// Non-virtual dispatch for subclasses keeps a base call from re-entering the
				// managed override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_setColorFilter_Landroid_graphics_ColorFilter_;
#pragma warning disable 0169
		static Delegate GetSetColorFilter_Landroid_graphics_ColorFilter_Handler ()
		{
			if (cb_setColorFilter_Landroid_graphics_ColorFilter_ == null)
				cb_setColorFilter_Landroid_graphics_ColorFilter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetColorFilter_Landroid_graphics_ColorFilter_);
			return cb_setColorFilter_Landroid_graphics_ColorFilter_;
		}

		static void n_SetColorFilter_Landroid_graphics_ColorFilter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Widget.TransparentDrawable __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.TransparentDrawable> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The filter reference belongs to the callback frame, so it is wrapped with
			// DoNotTransfer and left for JNI to release.
			global::Android.Graphics.ColorFilter p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.ColorFilter> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetColorFilter (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='TransparentDrawable']/method[@name='setColorFilter' and count(parameter)=1 and parameter[1][@type='android.graphics.ColorFilter']]"
		[global::Android.Runtime.Register ("setColorFilter", "(Landroid/graphics/ColorFilter;)V", "GetSetColorFilter_Landroid_graphics_ColorFilter_Handler")]
		public override unsafe void SetColorFilter (global::Android.Graphics.ColorFilter p0)
		{
			const string __id = "setColorFilter.(Landroid/graphics/ColorFilter;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null filter is sent as a null JNI reference rather than rejected here.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Callback cache for setRoundedConer. The float in the (F) signature must match the
		/// Action&lt;IntPtr, IntPtr, float&gt; delegate shape used below.
		/// </summary>
		static Delegate cb_setRoundedConer_F;
#pragma warning disable 0169
		static Delegate GetSetRoundedConer_FHandler ()
		{
			if (cb_setRoundedConer_F == null)
				cb_setRoundedConer_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetRoundedConer_F);
			return cb_setRoundedConer_F;
		}

		static void n_SetRoundedConer_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::pdftron.PDF.Widget.TransparentDrawable __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Widget.TransparentDrawable> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetRoundedConer (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.widget']/class[@name='TransparentDrawable']/method[@name='setRoundedConer' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("setRoundedConer", "(F)V", "GetSetRoundedConer_FHandler")]
		public virtual unsafe void SetRoundedConer (float p0)
		{
			const string __id = "setRoundedConer.(F)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The float is passed as a JNI float and is not validated here.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Member table for the Java TransparentDrawable class. Its method IDs are looked up by the
		/// name-and-signature strings above.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/pdftron/pdf/widget/TransparentDrawable", typeof (TransparentDrawable));
	}
}
