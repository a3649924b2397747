/*
 * Wraps a Java Highlight annotation so managed code can build one empty, from an existing Annot,
 * or through the static Create on a Doc and a Rect. The managed object holds only a JNI handle to
 * its Java peer, and each call is resolved through _members by its JNI signature string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF.Annots
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Highlight']"
	[global::Android.Runtime.RegisterAttribute("com/pdftron/pdf/annots/Highlight", DoNotGenerateAcw=true)]
	public class Highlight : global::ixratra.PDF.Annots.TextMarkup
	{
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// JniPeerMembers, ThresholdClass and ThresholdType all report the same Java class and
		/// managed type from _members, which the base Java.Lang.Object uses when it dispatches
		/// calls for this peer.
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
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over javaReference.
		/// </summary>
		protected Highlight (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Highlight']/constructor[@name='Highlight' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Annot']]"
		[Android.Runtime.RegisterAttribute (".ctor", "(Lcom/pdftron/pdf/Annot;)V", "")]
		public unsafe Highlight (global::ixratra.PDF.Annot p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the Java side began this construction, as for a
			// managed subclass activated from Java; the existing peer is then kept and no second
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", ((object) this).GetType (), __args);
				// StartCreateInstance allocates the Java object and SetHandle takes over its local
				// reference before FinishCreateInstance runs the Java constructor with p0, so the
				// constructor runs on an object this wrapper already owns.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/Annot;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the JNI call is done, so its Java reference is not
				// released while Java is reading it.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Highlight']/constructor[@name='Highlight' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe Highlight ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.annots']/class[@name='Highlight']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.Doc'] and parameter[2][@type='com.pdftron.pdf.Rect']]"
		[Android.Runtime.RegisterAttribute ("create", "(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Highlight;", "")]
		public static unsafe global::ixratra.PDF.Annots.Highlight Create (global::ixratra.SDF.Doc p0, global::ixratra.PDF.Rect p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Lcom/pdftron/sdf/Doc;Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/annots/Highlight;", __args);
			// TransferLocalRef lets the wrapper take over the local reference that create
			// returned; a null Java result yields null.
			var __r = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annots.Highlight> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
			return __r;
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/annots/Highlight", typeof (Highlight));
	}
}
