/*
 * Wraps a Java link annotation class so managed code can read and replace its action, get and set
 * its highlighting mode, read its quad point count, remove its action, and create new instances.
 * Each managed member looks up a Java method by name and JNI signature through the shared static
 * _members table and invokes it on this object's handle, turning returned references into managed
 * wrappers. In the other direction, the static n_ methods are reached through lazily cached
 * delegates named in the Register attributes, so a Java call lands in the managed virtual member
 * and any subclass override runs. Constructors build the Java peer in two steps,
 * StartCreateInstance and then FinishCreateInstance, with SetHandle binding the new handle between
 * them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF.Annots {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/annots/Link", DoNotGenerateAcw=true)]
	public class Link : ixratra.PDF.Annots.Annot {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/field[@name='e_invert']"
		[Register ("e_invert")]
		public const int EInvert = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/field[@name='e_none']"
		[Register ("e_none")]
		public const int ENone = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/field[@name='e_outline']"
		[Register ("e_outline")]
		public const int EOutline = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/field[@name='e_push']"
		[Register ("e_push")]
		public const int EPush = (int) 3;

		/// <summary>
		/// One table for the class, keyed to the registered Java class name. Every instance, static
		/// and constructor call below resolves its Java method through it, so the name string must
		/// match the Java type. The new modifier hides the base class's table, so these calls
		/// resolve against Link.
		/// </summary>
		internal static new readonly JniPeerMembers _members;
		/// <summary>
		/// The static constructor runs before the class is first used, so _members is set before
		/// any member below reads it.
		/// </summary>
		static Link ()
		{
			_members = new XAPeerMembers ("com/pdftron/pdf/annots/Link", typeof (Link));
		}

		/// <summary>
		/// Raw JNI class handle taken from the peer type, for internal callers that need the class
		/// reference itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table lets base class code that invokes through JniPeerMembers
		/// resolve methods on Link rather than on the base Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, marks Link as the bound type, so the invocation layer can
		/// tell when the runtime object is a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over the JNI
		/// reference or only borrows it.
		/// </summary>
		protected Link (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached once created, so every request for the handler returns the same delegate.
		/// </summary>
		static Delegate cb_getAction;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; the runtime looks it up by that name when it
		/// routes the Java getAction method to managed code.
		/// </summary>
		static Delegate GetGetActionHandler ()
		{
			if (cb_getAction == null)
				cb_getAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAction);
			return cb_getAction;
		}

		/// <summary>
		/// Finds the managed wrapper for the borrowed Java reference without taking ownership of
		/// it, reads the virtual Action property, and hands Java a new local reference to the
		/// result.
		/// </summary>
		static IntPtr n_GetAction (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Link __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Action);
		}
#pragma warning restore 0169

		static Delegate cb_setAction_Lcom_pdftron_pdf_Action_;
#pragma warning disable 0169
		static Delegate GetSetAction_Lcom_pdftron_pdf_Action_Handler ()
		{
			if (cb_setAction_Lcom_pdftron_pdf_Action_ == null)
				cb_setAction_Lcom_pdftron_pdf_Action_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAction_Lcom_pdftron_pdf_Action_);
			return cb_setAction_Lcom_pdftron_pdf_Action_;
		}

		/// <summary>
		/// Both the target and the argument are borrowed from the Java caller, so DoNotTransfer
		/// leaves their references for the caller to release.
		/// </summary>
		static void n_SetAction_Lcom_pdftron_pdf_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Link __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Action p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Action> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Action = p0;
		}
#pragma warning restore 0169
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/method[@name='getAction' and count(parameter)=0]"
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/method[@name='setAction' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Action']]"
		public virtual unsafe global::ixratra.PDF.Action Action {
			[Register ("getAction", "()Lcom/pdftron/pdf/Action;", "GetGetActionHandler")]
			get {
				const string __id = "getAction.()Lcom/pdftron/pdf/Action;";

				try {
					// The call returns a local reference; TransferLocalRef makes the returned
					// wrapper take it over, so it is released once and by the wrapper.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setAction", "(Lcom/pdftron/pdf/Action;)V", "GetSetAction_Lcom_pdftron_pdf_Action_Handler")]
			set {
				const string __id = "setAction.(Lcom/pdftron/pdf/Action;)V";

				var __args = stackalloc JniArgumentValue [1];
				// A null value is passed as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps the argument's wrapper reachable until the Java call has returned, so its
				// handle cannot be released while Java still uses it.
				GC.KeepAlive (value);
			}
		}

		static Delegate cb_getHighlightingMode;
#pragma warning disable 0169
		static Delegate GetGetHighlightingModeHandler ()
		{
			if (cb_getHighlightingMode == null)
				cb_getHighlightingMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHighlightingMode);
			return cb_getHighlightingMode;
		}

		/// <summary>
		/// Same routing as n_GetAction, but the int result goes back to Java by value with no
		/// reference to create.
		/// </summary>
		static int n_GetHighlightingMode (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Link __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HighlightingMode;
		}
#pragma warning restore 0169

		static Delegate cb_setHighlightingMode_I;
#pragma warning disable 0169
		static Delegate GetSetHighlightingMode_IHandler ()
		{
			if (cb_setHighlightingMode_I == null)
				cb_setHighlightingMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHighlightingMode_I);
			return cb_setHighlightingMode_I;
		}

		/// <summary>
		/// Passes the Java int straight to the virtual setter, so a subclass override runs.
		/// </summary>
		static void n_SetHighlightingMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.Annots.Link __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HighlightingMode = p0;
		}
#pragma warning restore 0169
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/method[@name='getHighlightingMode' and count(parameter)=0]"
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/method[@name='setHighlightingMode' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int HighlightingMode {
			[Register ("getHighlightingMode", "()I", "GetGetHighlightingModeHandler")]
			get {
				const string __id = "getHighlightingMode.()I";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setHighlightingMode", "(I)V", "GetSetHighlightingMode_IHandler")]
			set {
				const string __id = "setHighlightingMode.(I)V";

				var __args = stackalloc JniArgumentValue [1];
				// The int goes over as a plain JNI value, so no object has to be kept alive for
				// the call.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getQuadPointCount;
#pragma warning disable 0169
		static Delegate GetGetQuadPointCountHandler ()
		{
			if (cb_getQuadPointCount == null)
				cb_getQuadPointCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetQuadPointCount);
			return cb_getQuadPointCount;
		}

		static int n_GetQuadPointCount (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Link __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.QuadPointCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only: only a getter is bound, so there is no set handler for this property.
		/// </summary>
		public virtual unsafe int QuadPointCount {
			[Register ("getQuadPointCount", "()I", "GetGetQuadPointCountHandler")]
			get {
				const string __id = "getQuadPointCount.()I";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/constructor[@name='Link' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe Link (ixratra.PDF.Annot p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java object exists before this wrapper does; creating
			// a second Java instance here would leave the wrapper bound to the wrong object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passing GetType() lets a managed subclass create an instance of its own Java
				// class rather than plain Link. SetHandle must come between the start and finish
				// steps, so the wrapper owns the new reference before the Java constructor step
				// completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java constructor has taken its handle.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/constructor[@name='Link' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.lang.Object']]"
		[Register (".ctor", "(JLjava/lang/Object;)V", "")]
		public unsafe Link (long p0, global::Java.Lang.Object p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [2];
				// The long goes over by value; only p1 is an object handle, and null becomes a
				// zero handle.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(JLjava/lang/Object;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JLjava/lang/Object;)V", this, __args);
			} finally {
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/constructor[@name='Link' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Link ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// No arguments, so null is passed where the other constructors pass an argument
				// array.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Link;", "")]
		public static unsafe global::ixratra.PDF.Annots.Link Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1)
		{
			// A static call with no instance; the result is wrapped as Link and takes over the
			// returned local reference.
			const string __id = "create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Link;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Each null argument becomes a zero handle; what the Java method does with a null
				// document or rectangle depends on the Java side.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				var __r = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Link> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			} finally {
				// Both arguments stay reachable until the static call has returned.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/method[@name='create' and count(parameter)=3 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect'] and parameter[3][@type='com.pdftron.pdf.Action']]"
		[Register ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;Lcom/pdftron/pdf/Action;)Lcom/pdftron/pdf/annots/Link;", "")]
		public static unsafe global::ixratra.PDF.Annots.Link Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1, global::ixratra.PDF.Action p2)
		{
			// Like the two-argument Create, with an action passed as a third handle.
			const string __id = "create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;Lcom/pdftron/pdf/Action;)Lcom/pdftron/pdf/annots/Link;";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				var __r = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Link> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __r;
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		static Delegate cb_removeAction;
#pragma warning disable 0169
		static Delegate GetRemoveActionHandler ()
		{
			if (cb_removeAction == null)
				cb_removeAction = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveAction);
			return cb_removeAction;
		}

		/// <summary>
		/// Routes the Java removeAction call to the virtual managed method, so a subclass override
		/// runs.
		/// </summary>
		static void n_RemoveAction (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Link __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAction ();
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Link']/method[@name='removeAction' and count(parameter)=0]"
		[Register ("removeAction", "()V", "GetRemoveActionHandler")]
		public virtual unsafe void RemoveAction ()
		{
			const string __id = "removeAction.()V";

			try {
				// No arguments and no return value, so only the method id and this object's handle
				// are passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
