/*
 * Wraps a Java dialog class as a managed subclass of Android's AlertDialog. Every JNI lookup goes
 * through the static _members table, which is keyed by the Java class name. The public constructor
 * builds the Java object through JNI and binds its handle to this managed instance. The protected
 * constructor instead wraps a Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/DialogFormFillText", DoNotGenerateAcw=true)]
	public class DialogFormFillText : global::Android.App.AlertDialog
	{
		/// <summary>
		/// Raw JNI class handle, read from the shared _members table; new hides the base class's
		/// own class_ref.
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
		/// Used by the runtime to wrap an existing Java reference; transfer says whether this peer
		/// takes ownership of it.
		/// </summary>
		protected DialogFormFillText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.pdf.tools']/class[@name='DialogFormFillText']/constructor[@name='DialogFormFillText' and count(parameter)=3 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl'] and parameter[2][@type='com.pdftron.pdf.Annot'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Annot;I)V", "")]
		public unsafe DialogFormFillText (ixratra.PDF.PDFViewCtrl p0, ixratra.PDF.Annot p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java instance is already bound to this peer, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Three argument slots in JNI signature order (view control handle, annotation handle,
			// int); a null managed object becomes a null Java reference.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new global::Java.Interop.JniArgumentValue (p2);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Annot;I)V", GetType (), __args);
			// The returned local reference becomes this peer's handle before FinishCreateInstance
			// runs the constructor.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;Lcom/pdftron/pdf/Annot;I)V", this, __args);
			// Keeps p0 and p1 from being collected while their raw handles in __args are still in
			// use by the calls above.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/DialogFormFillText", typeof (DialogFormFillText));
	}
}
