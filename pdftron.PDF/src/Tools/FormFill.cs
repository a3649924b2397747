/*
 * Binds a managed class to a Java form-filling tool class through JNI, so managed code can call
 * the Java methods and Java can call back into managed overrides. Managed calls go through the
 * shared _members table, which looks up each Java method by name and JNI signature and invokes it
 * virtually on this object's handle. In the other direction, each Register attribute names a
 * static handler factory that returns a cached delegate. That delegate's n_ method finds the
 * managed wrapper for the Java object and forwards to the matching property or virtual method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='FormFill']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/FormFill", DoNotGenerateAcw=true)]
	public partial class FormFill : global::pdftron.PDF.Tools.Tool {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='FormFill']/method[@name='getCreateAnnotType' and count(parameter)=0]"
		public override unsafe int CreateAnnotType {
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				// A virtual invoke runs whatever override the Java object's class has; the method
				// takes no arguments, so null is passed.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getCreateAnnotType.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='FormFill']/method[@name='getToolMode' and count(parameter)=0]"
		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				// TransferLocalRef lets the wrapper take ownership of the local reference returned
				// by the call.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				// The JNI class handle held by the shared member table, reused by ThresholdClass.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Reports this binding's Java class and managed type to the base binding machinery.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer states who owns the passed
		/// reference.
		/// </summary>
		protected FormFill (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='FormFill']/constructor[@name='FormFill' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe FormFill (global::ixratra.PDF.PDFViewCtrl p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when the object is being wrapped rather than created, so no
			// new Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// A null view is passed to Java as a null reference.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// GetType() is passed so a managed subclass is created as its own peer type rather
			// than as this class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs only after SetHandle, because it works on the handle now stored in this object.
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			// Keeps p0 alive until the Java constructor has used its handle.
			GC.KeepAlive (p0);
		}

		static Delegate cb_getCreateAnnotType;
#pragma warning disable 0169
		static Delegate GetGetCreateAnnotTypeHandler ()
		{
			// The delegate is built on first use and reused for later registrations.
			if (cb_getCreateAnnotType == null)
				cb_getCreateAnnotType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCreateAnnotType);
			return cb_getCreateAnnotType;
		}

		static int n_GetCreateAnnotType (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the calling Java frame.
			global::pdftron.PDF.Tools.FormFill __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.FormFill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateAnnotType;
		}
#pragma warning restore 0169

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
			global::pdftron.PDF.Tools.FormFill __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.FormFill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToolMode);
		}
#pragma warning restore 0169

		static Delegate cb_tabToNextField_I;
#pragma warning disable 0169
		static Delegate GetTabToNextField_IHandler ()
		{
			if (cb_tabToNextField_I == null)
				cb_tabToNextField_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_TabToNextField_I);
			return cb_tabToNextField_I;
		}

		static bool n_TabToNextField_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.FormFill __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.FormFill> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Because TabToNextField is virtual, a Java call reaches a managed override.
			return __this.TabToNextField (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='FormFill']/method[@name='tabToNextField' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("tabToNextField", "(I)Z", "GetTabToNextField_IHandler")]
		protected virtual unsafe bool TabToNextField (int p0)
		{
			// The key pairs the Java method name with its signature: one int argument, boolean
			// result.
			const string __id = "tabToNextField.(I)Z";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// One member table per class caches the JNI method lookups used above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/FormFill", typeof (FormFill));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}
