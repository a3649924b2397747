/*
 * Wraps a Java annotation class derived from the one behind PolyLine. It adds only its own
 * constructors and a static Create, and inherits vertex and intent access unchanged. Its _members
 * table hides PolyLine's, so construction and Create resolve against this class. The inherited
 * members still go through PolyLine's table and use virtual Java calls on this object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.OS;
using Java.Interop;
using ixratra.SDF;

namespace ixratra.PDF.Annots {
	[global::Android.Runtime.Register ("com/pdftron/pdf/annots/Polygon", DoNotGenerateAcw=true)]
	public partial class Polygon : global::ixratra.PDF.Annots.PolyLine {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Polygon']"
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes this class's member table in place of the one PolyLine reports.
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
		/// Lets the runtime wrap an existing Java reference, with ownership decided by transfer.
		/// </summary>
		protected Polygon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Polygon']/constructor[@name='Polygon' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Register (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe Polygon (global::ixratra.PDF.Annot p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when the handle is already bound, as when the Java side
			// constructed the object first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

				// The local reference becomes this object's handle before FinishCreateInstance
				// runs the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Polygon']/constructor[@name='Polygon' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Polygon ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as above for the parameterless constructor; nothing needs keeping alive,
			// so the finally is empty.
			if (Handle != IntPtr.Zero)
				return;

			try {

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Polygon']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Register ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Polygon;", "")]
		public static unsafe global::ixratra.PDF.Annots.Polygon Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1)
		{
			// Static factory that calls this class's own Java create method instead of the
			// inherited PolyLine one.
			const string __id = "create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Polygon;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject returns the existing managed peer if one exists, otherwise a new Polygon
			// wrapper, and frees the local reference.
			var __r = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Polygon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p0 and p1 alive until the Java call has finished with their handles.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			return __r;
		}

		/// <summary>
		/// Hides PolyLine's table so ids here resolve on this Java class.
		/// </summary>
		internal static readonly new JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/Polygon", typeof (Polygon));
	}
}
