/*
 * Exposes four Java annotation-editing tool classes to .NET as managed peers, each deriving from
 * AnnotEdit or TextSelect and forwarding its work across JNI. Each class keeps a static _members
 * table bound to its Java class name, and its constructors, field accessors and method calls all
 * resolve Java IDs through that table using keys such as "updateAnnotView.()V". Calls from managed
 * code into Java go through the InvokeVirtual* helpers. Calls from Java come in through the static
 * n_ methods, which the Register attributes reach via handler getters; each finds the managed peer
 * and calls its virtual method, so a managed override can run.
 */
using System;
using System.Text;
using Java.Interop;
using Android.Runtime;

namespace pdftron.PDF.Tools {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditAdvancedShape']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/AnnotEditAdvancedShape", DoNotGenerateAcw=true)]
	public class AnnotEditAdvancedShape : global::pdftron.PDF.Tools.AnnotEdit {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditAdvancedShape']/field[@name='CALLOUT_END_POINT_INDEX']"
		[Register ("CALLOUT_END_POINT_INDEX")]
		public const int CalloutEndPointIndex = (int) (10);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditAdvancedShape']/field[@name='CALLOUT_KNEE_POINT_INDEX']"
		[Register ("CALLOUT_KNEE_POINT_INDEX")]
		public const int CalloutKneePointIndex = (int) (9);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditAdvancedShape']/field[@name='CALLOUT_START_POINT_INDEX']"
		[Register ("CALLOUT_START_POINT_INDEX")]
		public const int CalloutStartPointIndex = (int) (8);

		/// <summary>
		/// Raw JNI handle of the Java class that _members holds; the reference belongs to _members,
		/// so callers use it without deleting it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's own member table, so inherited helpers resolve IDs
		/// against AnnotEditAdvancedShape's Java class rather than the base class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, names the Java class and managed type that the runtime
		/// compares against when it decides how to dispatch calls on this peer.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this peer takes over the given JNI reference.
		/// </summary>
		protected AnnotEditAdvancedShape (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditAdvancedShape']/constructor[@name='AnnotEditAdvancedShape' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe AnnotEditAdvancedShape (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// created it and the runtime attached this peer, so creating it again would make a
			// second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// The JNI constructor signature is one PDFViewCtrl argument with a void return, and it
			// must match the Java constructor or the lookup fails.
			const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";
			// One argument slot allocated on the stack, which lives only until the constructor
			// returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null view is passed to Java as a null reference instead of failing on the managed
			// side.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Passing the runtime type lets a managed subclass get an instance of its own Java
			// class. SetHandle takes ownership of the returned local reference.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle,
				JniHandleOwnership.TransferLocalRef);
			// Completes construction after the handle is attached, so this peer is already linked
			// to its Java object when the Java constructor runs.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps p0 reachable until Java is done with its handle, so collection cannot release
			// that reference in the middle of the call.
			global::System.GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cached delegate for calls of updateAnnotView that come from Java; it is built on first
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_updateAnnotView;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on UpdateAnnotView; the runtime calls this getter when
		/// it binds the Java method to managed code.
		/// </summary>
		static Delegate GetUpdateAnnotViewHandler ()
		{
			if (cb_updateAnnotView == null)
				cb_updateAnnotView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateAnnotView);
			return cb_updateAnnotView;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for native__this without taking
		/// ownership of the reference, then calls the virtual method so a managed override, if any,
		/// runs.
		/// </summary>
		static void n_UpdateAnnotView (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.AnnotEditAdvancedShape __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEditAdvancedShape> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateAnnotView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditAdvancedShape']/method[@name='updateAnnotView' and count(parameter)=0]"
		[Register ("updateAnnotView", "()V", "GetUpdateAnnotViewHandler")]
		protected virtual unsafe void UpdateAnnotView ()
		{
			// The method key is the Java name, a dot, then the JNI signature (here no arguments
			// and a void return).
			const string __id = "updateAnnotView.()V";
			// The method takes no arguments, so null stands in for the argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Per-class cache of the Java class and its member IDs, read by every accessor above; the
		/// class name must match the Register attribute on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/AnnotEditAdvancedShape", typeof (AnnotEditAdvancedShape));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditLine']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/AnnotEditLine", DoNotGenerateAcw=true)]
	public class AnnotEditLine : global::pdftron.PDF.Tools.AnnotEdit {
		/// <summary>
		/// Same pattern as AnnotEditAdvancedShape, but bound to AnnotEditLine's Java class through
		/// this class's own _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table keeps inherited helpers from resolving against AnnotEdit's
		/// Java class.
		/// </summary>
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
		/// Wraps an existing Java AnnotEditLine; transfer decides ownership of javaReference.
		/// </summary>
		protected AnnotEditLine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditLine']/constructor[@name='AnnotEditLine' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe AnnotEditLine (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null view becomes a null Java reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			SetHandle (
					_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle,
				JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the view's managed wrapper alive until the Java constructor has used its
			// handle.
			global::System.GC.KeepAlive (p0);
		}

		static Delegate cb_updateAnnotView;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed delegate once and caches it in cb_updateAnnotView.
		/// </summary>
		static Delegate GetUpdateAnnotViewHandler ()
		{
			if (cb_updateAnnotView == null)
				cb_updateAnnotView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateAnnotView);
			return cb_updateAnnotView;
		}

		/// <summary>
		/// Looks up the managed peer without taking ownership of native__this, then dispatches
		/// virtually so subclasses can override.
		/// </summary>
		static void n_UpdateAnnotView (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.AnnotEditLine __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEditLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateAnnotView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditLine']/method[@name='updateAnnotView' and count(parameter)=0]"
		[Register ("updateAnnotView", "()V", "GetUpdateAnnotViewHandler")]
		protected virtual unsafe void UpdateAnnotView ()
		{
			const string __id = "updateAnnotView.()V";
			// Invokes Java updateAnnotView with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// The Java class name here must match the Register attribute on AnnotEditLine.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/AnnotEditLine", typeof (AnnotEditLine));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditRectGroup']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/AnnotEditRectGroup", DoNotGenerateAcw=true)]
	public class AnnotEditRectGroup : global::pdftron.PDF.Tools.AnnotEdit {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditRectGroup']/field[@name='mPt1']"
		[Register ("mPt1")]
		protected global::Android.Graphics.PointF MPt1 {
			// Each read fetches the current Java field value, so a change Java makes to mPt1 shows
			// on the next read.
			get {
				const string __id = "mPt1.Landroid/graphics/PointF;";
				// GetObjectValue returns a local reference that the next line takes over.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference to the returned wrapper, so it is not
				// leaked.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mPt1.Landroid/graphics/PointF;";
				// Creates a local JNI reference for the new point; it lives only for this setter
				// call.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					// The Java field now refers to the same Java PointF object as value.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleted in finally so the local reference is freed even if SetValue throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditRectGroup']/field[@name='mPt2']"
		[Register ("mPt2")]
		protected global::Android.Graphics.PointF MPt2 {
			// Same read path as MPt1, for the Java field mPt2.
			get {
				const string __id = "mPt2.Landroid/graphics/PointF;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Same write path as MPt1: a temporary local reference, the field write, then cleanup
			// in finally.
			set {
				const string __id = "mPt2.Landroid/graphics/PointF;";
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Freed after the write, because the field keeps its own reference to the Java
					// object.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// JNI class handle for AnnotEditRectGroup, owned by _members.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java AnnotEditRectGroup; transfer sets who owns javaReference.
		/// </summary>
		protected AnnotEditRectGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditRectGroup']/constructor[@name='AnnotEditRectGroup' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe AnnotEditRectGroup (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the Java object already exists and this peer is only being
			// attached to it.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Creates the Java object for the runtime type, so a managed subclass gets its own
			// Java class.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle,
				JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps p0 reachable until construction has finished using its handle.
			global::System.GC.KeepAlive (p0);
		}

		/// <summary>
		/// Field keys such as "mPt1.Landroid/graphics/PointF;" are resolved against the Java class
		/// named here.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/AnnotEditRectGroup", typeof (AnnotEditRectGroup));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditTextMarkup']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/AnnotEditTextMarkup", DoNotGenerateAcw=true)]
	public class AnnotEditTextMarkup : global::pdftron.PDF.Tools.TextSelect, global::pdftron.PDF.Tools.DialogAnnotNote.IDialogAnnotNoteListener {
		/// <summary>
		/// JNI class handle for AnnotEditTextMarkup, which derives from TextSelect rather than
		/// AnnotEdit.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java AnnotEditTextMarkup; transfer sets who owns javaReference.
		/// </summary>
		protected AnnotEditTextMarkup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditTextMarkup']/constructor[@name='AnnotEditTextMarkup' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe AnnotEditTextMarkup (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java object already exists.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			SetHandle (
					_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle,
				JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the view's wrapper alive through the Java constructor call.
			global::System.GC.KeepAlive (p0);
		}

		static Delegate cb_changeAnnotType_Lcom_pdftron_pdf_tools_QuickMenuItem_;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate that Java uses to call changeAnnotType with a QuickMenuItem.
		/// </summary>
		static Delegate GetChangeAnnotType_Lcom_pdftron_pdf_tools_QuickMenuItem_Handler ()
		{
			if (cb_changeAnnotType_Lcom_pdftron_pdf_tools_QuickMenuItem_ == null)
				cb_changeAnnotType_Lcom_pdftron_pdf_tools_QuickMenuItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ChangeAnnotType_Lcom_pdftron_pdf_tools_QuickMenuItem_);
			return cb_changeAnnotType_Lcom_pdftron_pdf_tools_QuickMenuItem_;
		}

		static void n_ChangeAnnotType_Lcom_pdftron_pdf_tools_QuickMenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.AnnotEditTextMarkup __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEditTextMarkup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java menu item without taking ownership; a null native_p0 is expected to
			// give a null p0.
			global::pdftron.PDF.Tools.QuickMenuItem p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.QuickMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ChangeAnnotType (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditTextMarkup']/method[@name='changeAnnotType' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.tools.QuickMenuItem']]"
		[Register ("changeAnnotType", "(Lcom/pdftron/pdf/tools/QuickMenuItem;)V", "GetChangeAnnotType_Lcom_pdftron_pdf_tools_QuickMenuItem_Handler")]
		protected virtual unsafe void ChangeAnnotType (global::pdftron.PDF.Tools.QuickMenuItem p0)
		{
			// The signature takes one QuickMenuItem and returns void.
			const string __id = "changeAnnotType.(Lcom/pdftron/pdf/tools/QuickMenuItem;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps p0 alive until Java has finished with its handle.
			GC.KeepAlive (p0);
		}

		static Delegate cb_getHighlightedText_I;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for getHighlightedText; Func is used because the Java method returns
		/// a value.
		/// </summary>
		static Delegate GetGetHighlightedText_IHandler ()
		{
			if (cb_getHighlightedText_I == null)
				cb_getHighlightedText_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetHighlightedText_I);
			return cb_getHighlightedText_I;
		}

		static IntPtr n_GetHighlightedText_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.AnnotEditTextMarkup __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEditTextMarkup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a new Java string reference that is handed back to
			// the Java caller.
			return JNIEnv.NewString (__this.GetHighlightedText (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditTextMarkup']/method[@name='getHighlightedText' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getHighlightedText", "(I)Ljava/lang/String;", "GetGetHighlightedText_IHandler")]
		public virtual unsafe string GetHighlightedText (int p0)
		{
			// The signature takes an int and returns java.lang.String.
			const string __id = "getHighlightedText.(I)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// An int is passed by value, so there is no handle to keep alive afterwards.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Converts the returned Java string to a .NET string and releases its local reference
			// through TransferLocalRef.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_onAnnotButtonPressed_I;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for onAnnotButtonPressed calls that come from Java.
		/// </summary>
		static Delegate GetOnAnnotButtonPressed_IHandler ()
		{
			if (cb_onAnnotButtonPressed_I == null)
				cb_onAnnotButtonPressed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnAnnotButtonPressed_I);
			return cb_onAnnotButtonPressed_I;
		}

		static void n_OnAnnotButtonPressed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.AnnotEditTextMarkup __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.AnnotEditTextMarkup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch lets a managed subclass handle the button press.
			__this.OnAnnotButtonPressed (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='AnnotEditTextMarkup']/method[@name='onAnnotButtonPressed' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onAnnotButtonPressed", "(I)V", "GetOnAnnotButtonPressed_IHandler")]
		public virtual unsafe void OnAnnotButtonPressed (int p0)
		{
			const string __id = "onAnnotButtonPressed.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Invokes Java onAnnotButtonPressed with the int argument unchanged.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Per-class cache for AnnotEditTextMarkup; its name must match the class's Register
		/// attribute.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/AnnotEditTextMarkup", typeof (AnnotEditTextMarkup));
	}
}
