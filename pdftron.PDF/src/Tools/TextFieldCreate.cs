/*
 * Wraps the Java tool that creates text field widget annotations, a subclass of the
 * rectangle-creation tool, exposing only its constructors and the per-class plumbing that points
 * base invocations at this Java class. Both public constructors create the Java object through
 * _members with the constructor signature matching their parameters, and skip creation when a
 * handle is already attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	/// <summary>
	/// Class used for creating text field widget annotations. It extends from basic rect widget annotation.
	/// 
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/TextFieldCreate", DoNotGenerateAcw=true)]
	public class TextFieldCreate : global::pdftron.PDF.Tools.RectCreate {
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
		/// Adopts an existing Java handle instead of creating a new object; transfer decides
		/// whether the reference is taken over.
		/// </summary>
		protected TextFieldCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe TextFieldCreate (global::ixratra.PDF.PDFViewCtrl p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Three-argument constructor: the view, a boolean and an int are forwarded to the Java
		/// constructor with signature (PDFViewCtrl, boolean, int). Only the view needs a
		/// keep-alive, because the primitives carry no handle.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;ZI)V", "")]
		public unsafe TextFieldCreate (global::ixratra.PDF.PDFViewCtrl p0, bool p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;ZI)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;ZI)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Per-class member table that binds this wrapper to its Java class, so both constructors
		/// resolve their signatures on it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/TextFieldCreate", typeof (TextFieldCreate));
	}
}
