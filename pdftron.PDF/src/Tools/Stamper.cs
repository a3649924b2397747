/*
 * Exposes a Java stamping tool class to managed code over JNI and lets Java call back into managed
 * overrides. Each Java method has three parts here: a lazily cached static delegate, a static n_
 * callback that finds the managed peer for a JNI handle and calls the virtual member, and the
 * member itself, which calls the Java method through the shared _members table. When a managed
 * subclass overrides a virtual member, Java reaches that override through the handler method named
 * in its Register attribute. The protected MTargetPoint property reads and writes the Java field
 * directly instead of keeping its own state.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	[global::Android.Runtime.RegisterAttribute ("com/pdftron/pdf/tools/Stamper", DoNotGenerateAcw=true)]
	public class Stamper : pdftron.PDF.Tools.Tool {

		[global::Android.Runtime.RegisterAttribute ("STAMPER_ROTATION_ID")]
		public const string StamperRotationId = (string) "pdftronImageStampRotation";

		[global::Android.Runtime.RegisterAttribute ("mTargetPoint")]
		protected  global::Android.Graphics.PointF MTargetPoint {
			// Reads the field's object reference and wraps it as a PointF. TransferLocalRef gives
			// the local reference to the wrapper so it is released with it.
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (_members.InstanceFields.GetObjectValue ("mTargetPoint.Landroid/graphics/PointF;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// A local handle is created for the new value and deleted in the finally block, so
				// it does not leak even if SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mTargetPoint.Landroid/graphics/PointF;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// The new modifier hides the base class member. It returns this class's JNI class handle,
		/// taken from its own peer table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the binding runtime this class's JNI class handle, paired with ThresholdType
		/// below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object. The transfer value tells whether
		/// this wrapper takes ownership of javaReference.
		/// </summary>
		protected Stamper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The single peer table for the Java class. Every field access, method call and
		/// constructor call in this class goes through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/Stamper", typeof (Stamper));


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Stamper']/constructor[@name='Stamper' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe Stamper (ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already bound to this object, so building
			// another one here would create a second, unrelated Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The one constructor argument is placed on the stack; a null view is passed to Java
			// as a null reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// GetType() is passed so that a managed subclass gets a Java object of its matching
			// registered type, not only the base type.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
			// The handle is bound before FinishCreateInstance runs the Java constructor, so
			// callbacks from that constructor into overridden methods can find this managed peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			// Keeps p0 reachable until the Java call that used its handle has finished.
			GC.KeepAlive (p0);
		}

		static Delegate cb_getCreateAnnotType;
#pragma warning disable 0169
		static Delegate GetGetCreateAnnotTypeHandler ()
		{
			if (cb_getCreateAnnotType == null)
				cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
			return cb_getCreateAnnotType;
		}

		/// <summary>
		/// DoNotTransfer leaves the handle owned by the JNI caller. Reading CreateAnnotType here
		/// runs any managed override.
		/// </summary>
		static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Stamper __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Stamper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateAnnotType;
		}
#pragma warning restore 0169

		public override unsafe int CreateAnnotType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Stamper']/method[@name='getCreateAnnotType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				// A virtual Java call, so a Java subclass's override also takes effect.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCreateAnnotType.()I", this, null);
			}
		}

		static Delegate cb_getToolMode;
#pragma warning disable 0169
		static Delegate GetGetToolModeHandler ()
		{
			if (cb_getToolMode == null)
				cb_getToolMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToolMode);
			return cb_getToolMode;
		}

		static IntPtr n_GetToolMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Stamper __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Stamper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is converted to a new local reference, which is handed back to the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.ToolMode);
		}
#pragma warning restore 0169

		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Stamper']/method[@name='getToolMode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				// The returned local reference is wrapped as the IToolModeBase interface, and the
				// wrapper takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_addStamp;
#pragma warning disable 0169
		static Delegate GetAddStampHandler ()
		{
			if (cb_addStamp == null)
				cb_addStamp = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddStamp);
			return cb_addStamp;
		}

		/// <summary>
		/// Entry point Java uses for addStamp, so that a protected managed override can run.
		/// </summary>
		static void n_AddStamp (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Stamper __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Stamper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddStamp ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Stamper']/method[@name='addStamp' and count(parameter)=0]"
		[global::Android.Runtime.Register ("addStamp", "()V", "GetAddStampHandler")]
		protected virtual unsafe void AddStamp ()
		{
			// Takes no arguments, so null is passed as the argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("addStamp.()V", this, null);
		}

		static Delegate cb_addStampFromClipboard_Landroid_graphics_PointF_;
#pragma warning disable 0169
		static Delegate GetAddStampFromClipboard_Landroid_graphics_PointF_Handler ()
		{
			if (cb_addStampFromClipboard_Landroid_graphics_PointF_ == null)
				cb_addStampFromClipboard_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddStampFromClipboard_Landroid_graphics_PointF_);
			return cb_addStampFromClipboard_Landroid_graphics_PointF_;
		}

		static void n_AddStampFromClipboard_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Stamper __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Stamper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The point is wrapped without taking ownership, because Java still owns that
			// reference during the callback.
			global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddStampFromClipboard (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Stamper']/method[@name='addStampFromClipboard' and count(parameter)=1 and parameter[1][@type='android.graphics.PointF']]"
		[global::Android.Runtime.Register ("addStampFromClipboard", "(Landroid/graphics/PointF;)V", "GetAddStampFromClipboard_Landroid_graphics_PointF_Handler")]
		public virtual unsafe void AddStampFromClipboard (global::Android.Graphics.PointF p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null point becomes a null Java reference; the Java method decides how to handle
			// it.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("addStampFromClipboard.(Landroid/graphics/PointF;)V", this, __args);
			GC.KeepAlive (p0);
		}

		static Delegate cb_createImageStamp_Landroid_net_Uri_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateImageStamp_Landroid_net_Uri_ILjava_lang_String_Handler ()
		{
			if (cb_createImageStamp_Landroid_net_Uri_ILjava_lang_String_ == null)
				cb_createImageStamp_Landroid_net_Uri_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, bool>) n_CreateImageStamp_Landroid_net_Uri_ILjava_lang_String_);
			return cb_createImageStamp_Landroid_net_Uri_ILjava_lang_String_;
		}

		static bool n_CreateImageStamp_Landroid_net_Uri_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::pdftron.PDF.Tools.Stamper __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Stamper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. The JNI reference stays with the
			// caller.
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Whatever the managed method returns, including the result of an override, is passed
			// back to Java as the boolean result.
			bool __ret = __this.CreateImageStamp (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Stamper']/method[@name='createImageStamp' and count(parameter)=3 and parameter[1][@type='android.net.Uri'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("createImageStamp", "(Landroid/net/Uri;ILjava/lang/String;)Z", "GetCreateImageStamp_Landroid_net_Uri_ILjava_lang_String_Handler")]
		public virtual unsafe bool CreateImageStamp (global::Android.Net.Uri p0, int p1, string p2)
		{
			// The Java string is created before the try block and deleted in the finally block.
			// This keeps unreleased local references from piling up when a call throws.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			bool __rm;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int argument is passed to Java unchanged, with no range check here.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The boolean comes straight from the Java method's return value.
				__rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("createImageStamp.(Landroid/net/Uri;ILjava/lang/String;)Z", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
			// Runs after the finally block so the Uri wrapper stays reachable until the call has
			// returned.
			GC.KeepAlive (p0);
			return __rm;
		}

		static Delegate cb_safeSetNextToolMode;
#pragma warning disable 0169
		static Delegate GetSafeSetNextToolModeHandler ()
		{
			if (cb_safeSetNextToolMode == null)
				cb_safeSetNextToolMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SafeSetNextToolMode);
			return cb_safeSetNextToolMode;
		}

		/// <summary>
		/// Callback for safeSetNextToolMode. It runs a managed override when one exists and
		/// otherwise reaches the Java code through the base member.
		/// </summary>
		static void n_SafeSetNextToolMode (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Stamper __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Stamper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SafeSetNextToolMode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Stamper']/method[@name='safeSetNextToolMode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("safeSetNextToolMode", "()V", "GetSafeSetNextToolModeHandler")]
		protected virtual unsafe void SafeSetNextToolMode ()
		{
			// Takes no arguments; Java performs the work in its own implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("safeSetNextToolMode.()V", this, null);
		}

		static Delegate cb_setTargetPoint_Landroid_graphics_PointF_Z;
#pragma warning disable 0169
		static Delegate GetSetTargetPoint_Landroid_graphics_PointF_ZHandler ()
		{
			if (cb_setTargetPoint_Landroid_graphics_PointF_Z == null)
				cb_setTargetPoint_Landroid_graphics_PointF_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SetTargetPoint_Landroid_graphics_PointF_Z);
			return cb_setTargetPoint_Landroid_graphics_PointF_Z;
		}

		/// <summary>
		/// The boolean arrives already converted by the marshalling delegate, so only the point
		/// needs to be wrapped.
		/// </summary>
		static void n_SetTargetPoint_Landroid_graphics_PointF_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::pdftron.PDF.Tools.Stamper __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Stamper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTargetPoint (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Stamper']/method[@name='setTargetPoint' and count(parameter)=2 and parameter[1][@type='android.graphics.PointF'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("setTargetPoint", "(Landroid/graphics/PointF;Z)V", "GetSetTargetPoint_Landroid_graphics_PointF_ZHandler")]
		public virtual unsafe void SetTargetPoint (global::Android.Graphics.PointF p0, bool p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null point is sent as a null reference; the boolean follows in the second slot.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTargetPoint.(Landroid/graphics/PointF;Z)V", this, __args);
			// Keeps p0 reachable until Java has finished using its handle.
			GC.KeepAlive (p0);
		}

	}
}
