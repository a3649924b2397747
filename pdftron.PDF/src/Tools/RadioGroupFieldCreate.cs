/*
 * Managed peer for the Java class com/pdftron/pdf/tools/RadioGroupFieldCreate, a subclass of
 * RectCreate that adds no members here. The static _members table binds this type to that Java
 * class, and the public constructor builds the Java object around a viewer control.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools
{
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/RadioGroupFieldCreate", DoNotGenerateAcw=true)]
	public class RadioGroupFieldCreate : global::pdftron.PDF.Tools.RectCreate {
		/// <summary>
		/// Hides the inherited class_ref so that code in this type resolves the JNI class of
		/// RadioGroupFieldCreate, not of RectCreate.
		/// </summary>
		internal new static nint class_ref {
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

		protected RadioGroupFieldCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/RadioGroupFieldCreate", typeof (RadioGroupFieldCreate));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='RadioGroupFieldCreate']/constructor[@name='RadioGroupFieldCreate' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe RadioGroupFieldCreate (ixratra.PDF.PDFViewCtrl p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so creating a second Java
			// object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/pdftron/pdf/PDFViewCtrl;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the viewer wrapper alive until the Java constructor returns, so its handle
			// stays valid during the call.
			GC.KeepAlive (p0);
		}

	}
}
