/*
 * Wraps a Java annotation class that has an open flag and a link to another annotation, plus a
 * static Create that makes one in a document rectangle. Property reads and writes call the
 * matching Java getters and setters through the name-and-signature ids in _members, turning Annot
 * objects into handles and back. Lazily built delegates let Java reach managed overrides of Open
 * and Parent. The two public constructors use the same already-bound guard and the same two-step
 * Java creation.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.OS;
using Java.Interop;
using ixratra.SDF;

namespace ixratra.PDF.Annots {
	[global::Android.Runtime.Register ("com/pdftron/pdf/annots/Popup", DoNotGenerateAcw=true)]
	public partial class Popup : global::ixratra.PDF.Annot {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Popup']"
		internal static new IntPtr class_ref {
			// Returns the JNI class handle for this class, hiding the one inherited from Annot.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes this class's member table so base wrapper code resolves against this Java class.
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
		/// Lets the runtime wrap an existing Java reference; transfer says whether this wrapper
		/// owns that reference.
		/// </summary>
		protected Popup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Popup']/constructor[@name='Popup' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe Popup (global::ixratra.PDF.Annot p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when Java built the object first and the handle is already
			// bound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

				// SetHandle must take the local reference before FinishCreateInstance runs the
				// Java constructor on this object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", this, __args);
			} finally {
				// Keeps p0 alive until the Java constructor has finished with its handle.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Popup']/constructor[@name='Popup' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Popup ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard and creation order, with no arguments to pass or keep alive.
			if (Handle != IntPtr.Zero)
				return;

			try {

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_isOpen;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for Java's isOpen callback; the method name must match the Register
		/// attribute on the Open getter.
		/// </summary>
		static Delegate GetIsOpenHandler ()
		{
			if (cb_isOpen == null)
				cb_isOpen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOpen);
			return cb_isOpen;
		}

		static bool n_IsOpen (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Popup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Popup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Open value to Java as a JNI boolean.
			return __this.Open;
		}
#pragma warning restore 0169

		static Delegate cb_setOpen_Z;
#pragma warning disable 0169
		static Delegate GetSetOpen_ZHandler ()
		{
			if (cb_setOpen_Z == null)
				cb_setOpen_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetOpen_Z);
			return cb_setOpen_Z;
		}

		static void n_SetOpen_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ixratra.PDF.Annots.Popup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Popup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Open = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Popup']/method[@name='isOpen' and count(parameter)=0]"
		public virtual unsafe bool Open {
			[Register ("isOpen", "()Z", "GetIsOpenHandler")]
			get {
				const string __id = "isOpen.()Z";
				// Read from the Java object on every access, not cached on the managed side.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setOpen", "(Z)V", "GetSetOpen_ZHandler")]
			set {
				// The new flag is passed by value in a one-element argument array.
				const string __id = "setOpen.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getParent;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for Java's getParent callback; it is found by the name in the
		/// Register attribute on the Parent getter.
		/// </summary>
		static Delegate GetGetParentHandler ()
		{
			if (cb_getParent == null)
				cb_getParent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParent);
			return cb_getParent;
		}

		static IntPtr n_GetParent (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.Annots.Popup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Popup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Parent becomes a null handle; otherwise Java receives a new local reference
			// to the annotation.
			return JNIEnv.ToLocalJniHandle (__this.Parent);
		}
#pragma warning restore 0169

		static Delegate cb_setParent_Lcom_pdftron_pdf_Annot_;
#pragma warning disable 0169
		static Delegate GetSetParent_Lcom_pdftron_pdf_Annot_Handler ()
		{
			if (cb_setParent_Lcom_pdftron_pdf_Annot_ == null)
				cb_setParent_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetParent_Lcom_pdftron_pdf_Annot_);
			return cb_setParent_Lcom_pdftron_pdf_Annot_;
		}

		static void n_SetParent_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.Annots.Popup __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Popup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming annotation is wrapped without taking ownership, because the reference
			// belongs to the JNI call; a null handle gives a null p0.
			global::ixratra.PDF.Annot p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Parent = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Popup']/method[@name='getParent' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Popup']/method[@name='setParent' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		public virtual unsafe global::ixratra.PDF.Annot Parent {
			[Register ("getParent", "()Lcom/pdftron/pdf/Annot;", "GetGetParentHandler")]
			get {
				const string __id = "getParent.()Lcom/pdftron/pdf/Annot;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the local reference and returns an Annot-typed wrapper, or
				// null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setParent", "(Lcom/pdftron/pdf/Annot;)V", "GetSetParent_Lcom_pdftron_pdf_Annot_Handler")]
			set {
				const string __id = "setParent.(Lcom/pdftron/pdf/Annot;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a null Java reference rather than rejected here.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps value alive until the Java setter has finished with its handle.
				GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Popup']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Popup;", "")]
		public static unsafe global::ixratra.PDF.Annots.Popup Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1)
		{
			// Static factory: calls the Java create method with a document and a rectangle.
			const string __id = "create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Popup;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject reuses an existing managed peer or makes a Popup wrapper, and takes over
			// the local reference.
			var __r = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Popup> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Both arguments stay alive until the static call has returned.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __r;
		}

		/// <summary>
		/// Hides Annot's table, so every id in this class is resolved on this Java class.
		/// </summary>
		internal static readonly new JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/Popup", typeof (Popup));
	}
}
