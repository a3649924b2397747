/*
 * Lets C# code use the Java class com/pdftron/pdf/tools/Tool and override parts of it. Calls go
 * both ways: a managed method such as ShowMenu looks up the Java method by its name and JNI
 * signature through the shared _members table and invokes it, while each static n_ callback takes
 * a call from Java into the managed override. The runtime reaches each callback through the
 * connector method named in the method's Register attribute, which builds the delegate once and
 * caches it. The nested types wrap Java's Tool$PageNumberRemovalHandler and
 * Tool$QuickMenuDismissListener in the same way, and ToolInvoker supplies the abstract members
 * when a Java Tool has no managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	public abstract partial class Tool : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.ITool
	{
		/// <summary>
		/// Peer table for the Java class, shared by every method below; each __id string is its
		/// key, split at the first dot into name and signature, so "showTransientPageNumber.()V"
		/// means method showTransientPageNumber, no arguments, void result.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/Tool", typeof (Tool));

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of ShowMenu; it builds the delegate for
		/// n_ShowMenu on first use and caches it in a static field, so later registrations reuse
		/// the same object.
		/// </summary>
		static Delegate GetShowMenu_Landroid_graphics_RectF_Lcom_pdftron_pdf_tools_QuickMenu_Handler ()
		{
			if (cb_showMenu_Landroid_graphics_RectF_Lcom_pdftron_pdf_tools_QuickMenu_ == null)
				cb_showMenu_Landroid_graphics_RectF_Lcom_pdftron_pdf_tools_QuickMenu_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_ShowMenu_Landroid_graphics_RectF_Lcom_pdftron_pdf_tools_QuickMenu_);
			return cb_showMenu_Landroid_graphics_RectF_Lcom_pdftron_pdf_tools_QuickMenu_;
		}

		/// <summary>
		/// Entry point when Java calls showMenu on an object with a managed peer; jnienv is the
		/// calling thread's JNI environment and native__this is the Java object.
		/// </summary>
		static bool n_ShowMenu_Landroid_graphics_RectF_Lcom_pdftron_pdf_tools_QuickMenu_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because these references belong to the Java caller, so the
			// wrapper must not release them.
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.RectF p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.Tools.QuickMenu p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.QuickMenu> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calls the managed virtual, so a C# override of ShowMenu runs here and its bool goes
			// back to Java as the JNI boolean.
			bool __ret = __this.ShowMenu (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='showMenu' and count(parameter)=2 and parameter[1][@type='android.graphics.RectF'] and parameter[2][@type='com.pdftron.pdf.tools.QuickMenu']]"
		[Register ("showMenu", "(Landroid/graphics/RectF;Lcom/pdftron/pdf/tools/QuickMenu;)Z", "GetShowMenu_Landroid_graphics_RectF_Lcom_pdftron_pdf_tools_QuickMenu_Handler")]
		public virtual unsafe bool ShowMenu (global::Android.Graphics.RectF p0, global::pdftron.PDF.Tools.QuickMenu p1)
		{
			// Z at the end of the signature marks a boolean result, which is why
			// InvokeVirtualBooleanMethod is used below.
			const string __id = "showMenu.(Landroid/graphics/RectF;Lcom/pdftron/pdf/tools/QuickMenu;)Z";
			try {
				// Two stack slots to match the two parameters in the signature; stackalloc needs
				// no heap allocation and is released on return.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The virtual invoke lets an override that calls base reach the Java
				// implementation instead of looping back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for showTransientPageNumber; same lazy, cached delegate pattern as above.
		/// </summary>
		static Delegate GetShowTransientPageNumberHandler ()
		{
			if (cb_showTransientPageNumber == null)
				cb_showTransientPageNumber = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowTransientPageNumber);
			return cb_showTransientPageNumber;
		}

		/// <summary>
		/// No arguments beyond the environment and the Java object, so it only finds the managed
		/// peer and forwards the call.
		/// </summary>
		static void n_ShowTransientPageNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowTransientPageNumber ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='showTransientPageNumber' and count(parameter)=0]"
		[Register ("showTransientPageNumber", "()V", "GetShowTransientPageNumberHandler")]
		protected virtual unsafe void ShowTransientPageNumber ()
		{
			// ()V means no parameters and void result, so null is passed for the argument array.
			const string __id = "showTransientPageNumber.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for skipOnUpPriorEvent, whose delegate takes one object reference and returns
		/// bool.
		/// </summary>
		static Delegate GetSkipOnUpPriorEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_Handler ()
		{
			if (cb_skipOnUpPriorEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ == null)
				cb_skipOnUpPriorEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SkipOnUpPriorEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_);
			return cb_skipOnUpPriorEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;
		}

		static bool n_SkipOnUpPriorEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java parameter type is PDFViewCtrl$PriorEventMode, as the JNI signature shows,
			// but it is surfaced here as PriorEventType from the ixratra namespace; the
			// signature string must keep the Java name for the lookup to succeed.
			global::ixratra.PDF.PDFViewCtrl.PriorEventType p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PriorEventType> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result of the managed override decides what Java receives as the method's
			// boolean result.
			bool __ret = __this.SkipOnUpPriorEvent (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='skipOnUpPriorEvent' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PriorEventMode']]"
		[Register ("skipOnUpPriorEvent", "(Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;)Z", "GetSkipOnUpPriorEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_Handler")]
		protected virtual unsafe bool SkipOnUpPriorEvent (global::ixratra.PDF.PDFViewCtrl.PriorEventType p0)
		{
			// The $ in the signature is JNI notation for the nested Java class
			// PDFViewCtrl.PriorEventMode.
			const string __id = "skipOnUpPriorEvent.(Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The managed parameter's handle is passed as the Java enum object; null becomes
				// Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for unsetAnnot, built and cached on first request.
		/// </summary>
		static Delegate GetUnsetAnnotHandler ()
		{
			if (cb_unsetAnnot == null)
				cb_unsetAnnot = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnsetAnnot);
			return cb_unsetAnnot;
		}

		/// <summary>
		/// Forwards Java's unsetAnnot to the managed UnsetAnnot, which may be overridden.
		/// </summary>
		static void n_UnsetAnnot (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnsetAnnot ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='unsetAnnot' and count(parameter)=0]"
		[Register ("unsetAnnot", "()V", "GetUnsetAnnotHandler")]
		protected virtual unsafe void UnsetAnnot ()
		{
			// Void call with no parameters.
			const string __id = "unsetAnnot.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for updateQuickMenuNoteText, whose delegate carries one Java string reference.
		/// </summary>
		static Delegate GetUpdateQuickMenuNoteText_Ljava_lang_String_Handler ()
		{
			if (cb_updateQuickMenuNoteText_Ljava_lang_String_ == null)
				cb_updateQuickMenuNoteText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateQuickMenuNoteText_Ljava_lang_String_);
			return cb_updateQuickMenuNoteText_Ljava_lang_String_;
		}

		static void n_UpdateQuickMenuNoteText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string; the Java reference stays owned by the
			// caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateQuickMenuNoteText (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='updateQuickMenuNoteText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateQuickMenuNoteText", "(Ljava/lang/String;)V", "GetUpdateQuickMenuNoteText_Ljava_lang_String_Handler")]
		public virtual unsafe void UpdateQuickMenuNoteText (string p0)
		{
			// The signature's Ljava/lang/String; means a single String parameter.
			const string __id = "updateQuickMenuNoteText.(Ljava/lang/String;)V";
			// NewString creates a JNI local reference to a new Java string holding p0.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference in finally frees it even if the Java call throws,
				// so repeated calls do not fill the thread's local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for updateQuickMenuStyleColor, whose delegate takes a plain int.
		/// </summary>
		static Delegate GetUpdateQuickMenuStyleColor_IHandler ()
		{
			if (cb_updateQuickMenuStyleColor_I == null)
				cb_updateQuickMenuStyleColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateQuickMenuStyleColor_I);
			return cb_updateQuickMenuStyleColor_I;
		}

		/// <summary>
		/// The int arrives by value, so there is no reference to convert or release.
		/// </summary>
		static void n_UpdateQuickMenuStyleColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateQuickMenuStyleColor (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='updateQuickMenuStyleColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateQuickMenuStyleColor", "(I)V", "GetUpdateQuickMenuStyleColor_IHandler")]
		public virtual unsafe void UpdateQuickMenuStyleColor (int p0)
		{
			const string __id = "updateQuickMenuStyleColor.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for updateQuickMenuStyleOpacity, whose delegate takes a float.
		/// </summary>
		static Delegate GetUpdateQuickMenuStyleOpacity_FHandler ()
		{
			if (cb_updateQuickMenuStyleOpacity_F == null)
				cb_updateQuickMenuStyleOpacity_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_UpdateQuickMenuStyleOpacity_F);
			return cb_updateQuickMenuStyleOpacity_F;
		}

		/// <summary>
		/// The float arrives by value and is passed straight to the managed method.
		/// </summary>
		static void n_UpdateQuickMenuStyleOpacity_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::pdftron.PDF.Tools.Tool __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateQuickMenuStyleOpacity (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='updateQuickMenuStyleOpacity' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("updateQuickMenuStyleOpacity", "(F)V", "GetUpdateQuickMenuStyleOpacity_FHandler")]
		public virtual unsafe void UpdateQuickMenuStyleOpacity (float p0)
		{
			// F in the signature is a 32-bit Java float.
			const string __id = "updateQuickMenuStyleOpacity.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool.PageNumberRemovalHandler']"
		[Register ("com/pdftron/pdf/tools/Tool$PageNumberRemovalHandler", DoNotGenerateAcw=true)]
		public class PageNumberRemovalHandler : global::Android.OS.Handler
		{
			/// <summary>
			/// Separate peer table for the nested Java class, named with $ as JNI requires.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/Tool$PageNumberRemovalHandler", typeof (PageNumberRemovalHandler));

			/// <summary>
			/// JNI class reference for this nested class, read from the peer table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns this class's own table, so its calls resolve against
			/// Tool$PageNumberRemovalHandler and not the Handler base class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class and managed type used to decide whether a call is on this exact binding
			/// class or on a subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Java object that already exists; transfer says who
			/// owns the reference.
			/// </summary>
			protected PageNumberRemovalHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool.PageNumberRemovalHandler']/constructor[@name='Tool.PageNumberRemovalHandler' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.Tool']]"
			[Register (".ctor", "(Lcom/pdftron/pdf/tools/Tool;)V", "")]
			public unsafe PageNumberRemovalHandler (global::pdftron.PDF.Tools.Tool p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Signature of the Java constructor that takes the outer Tool.
				const string __id = "(Lcom/pdftron/pdf/tools/Tool;)V";

				// A nonzero handle means the Java object already exists and this peer is being
				// attached to it, so no second Java instance may be created.
				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// First step of construction: allocates the Java object for the runtime type of
				// this instance.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Takes ownership of the new local reference; it must be set before
				// FinishCreateInstance, which runs the constructor on this handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				// Keeps p0 reachable until the Java constructor has used its handle.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool.QuickMenuDismissListener']"
		[Register ("com/pdftron/pdf/tools/Tool$QuickMenuDismissListener", DoNotGenerateAcw=true)]
		public class QuickMenuDismissListener : global::Java.Lang.Object, global::pdftron.PDF.Tools.QuickMenu.IOnDismissListener
		{
			/// <summary>
			/// Peer table for the listener class nested in Java's Tool.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/Tool$QuickMenuDismissListener", typeof (QuickMenuDismissListener));

			/// <summary>
			/// JNI class reference for the listener class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the listener's own table for method lookups.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class and managed type that mark a call as made on this exact binding class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java listener object.
			/// </summary>
			protected QuickMenuDismissListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached delegate for the onDismiss callback, filled on first use by the connector
			/// below.
			/// </summary>
			static Delegate cb_onDismiss;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in OnDismiss's Register attribute.
			/// </summary>
			static Delegate GetOnDismissHandler ()
			{
				if (cb_onDismiss == null)
					cb_onDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDismiss);
				return cb_onDismiss;
			}

			/// <summary>
			/// Called from Java when the quick menu is dismissed; forwards to the managed
			/// OnDismiss.
			/// </summary>
			static void n_OnDismiss (IntPtr jnienv, IntPtr native__this)
			{
				global::pdftron.PDF.Tools.Tool.QuickMenuDismissListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.Tool.QuickMenuDismissListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnDismiss ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool.QuickMenuDismissListener']/method[@name='onDismiss' and count(parameter)=0]"
			[Register ("onDismiss", "()V", "GetOnDismissHandler")]
			public virtual unsafe void OnDismiss ()
			{
				// No arguments and void result, so null is passed for the argument array.
				const string __id = "onDismiss.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

		}

	}

	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is produced, because the Java class already
	/// exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/Tool", DoNotGenerateAcw=true)]
	internal class ToolInvoker : Tool {

		/// <summary>
		/// Hides Tool's table with one keyed to this type, so its calls resolve against the Java
		/// Tool class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/tools/Tool", typeof (ToolInvoker));

		/// <summary>
		/// Used by the runtime when a Java Tool reference must become a managed object, since Tool
		/// itself is abstract.
		/// </summary>
		public ToolInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='getCreateAnnotType' and count(parameter)=0]"
		public override unsafe int CreateAnnotType {
			// Register links the getter to Java's getCreateAnnotType so Java callers reach it.
			[Register ("getCreateAnnotType", "()I", "GetGetCreateAnnotTypeHandler")]
			get {
				const string __id = "getCreateAnnotType.()I";
				try {
					// An abstract invoke always dispatches virtually, running the Java object's
					// own implementation.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='Tool']/method[@name='getToolMode' and count(parameter)=0]"
		public override unsafe global::pdftron.PDF.Tools.ToolManager.IToolModeBase ToolMode {
			// Maps the getter to Java's getToolMode, which returns a ToolManager$ToolModeBase.
			[Register ("getToolMode", "()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;", "GetGetToolModeHandler")]
			get {
				const string __id = "getToolMode.()Lcom/pdftron/pdf/tools/ToolManager$ToolModeBase;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over and release the local reference
					// returned by the call.
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IToolModeBase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
