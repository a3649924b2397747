/*
 * Wraps a Java annotation class whose managed surface is construction only: two constructors and a
 * static Create taking a Doc and a Rect. All calls resolve through _members by JNI name and
 * signature. No member is registered with a callback handler, so Java never calls back into this
 * type.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace ixratra.PDF.Annots {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Circle']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/annots/Circle", DoNotGenerateAcw=true)]
	public class Circle : global::ixratra.PDF.Annots.Markup {
		/// <summary>
		/// Per-class lookup table. Hiding the Markup table ties method lookups to this Java class.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/Circle", typeof (Circle));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets Java.Lang.Object tell instances of this exact type from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java reference is already in hand and only needs a managed wrapper.
		/// </summary>
		protected Circle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Circle']/constructor[@name='Circle' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe Circle (global::ixratra.PDF.Annot p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java peer already exists, which happens when construction
			// began on the Java side.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			const string __id = "(Lcom/pdftron/pdf/Annot;)V";
			// GetType() rather than typeof(Circle) keeps a managed subclass's own Java type.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// TransferLocalRef gives the new local reference to this wrapper, which then owns it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Holds p0 until the Java constructor has finished with its handle.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Circle']/constructor[@name='Circle' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Circle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// With no arguments, null is passed in place of an argument array.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Circle']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[global::Android.Runtime.Register ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Circle;", "")]
		public static unsafe global::ixratra.PDF.Annots.Circle Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The static create call is looked up by the full name-plus-signature string, with the
			// Doc first and the Rect second.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Circle;", __args);
			// The wrapper takes ownership of the returned local reference.
			global::ixratra.PDF.Annots.Circle __result = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Circle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			// The Rect stays reachable alongside the Doc until this point.
			GC.KeepAlive (p1);
			return __result;
		}
	}
}
