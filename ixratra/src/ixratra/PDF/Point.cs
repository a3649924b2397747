/*
 * Wraps a Java point object holding two doubles, so managed code can create one and read or write
 * its x and y fields through JNI. The static _members table resolves the Java class once and is
 * shared by the class-reference properties, the field accessors and both constructors. Each
 * constructor does nothing more when the object is already bound to a Java peer; otherwise it
 * creates the Java instance, adopts its reference and then completes construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Point']"
	[Register ("com/pdftron/pdf/Point", DoNotGenerateAcw=true)]
	public class Point : Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle held by the shared _members table; `new` hides the base
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Lets the runtime wrap an existing Java object; transfer says whether this wrapper takes
		/// over that reference.
		/// </summary>
		protected Point (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/Point", typeof (Point));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Point']/field[@name='x']"
		[Register ("x")]
		public double X {
			get {
				// The key joins the field name and its JNI type code, D for double; each read
				// crosses into Java, so nothing is cached on the managed side.
				return _members.InstanceFields.GetDoubleValue ("x.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("x.D", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Point']/field[@name='y']"
		[Register ("y")]
		public double Y {
			get {
				return _members.InstanceFields.GetDoubleValue ("y.D", this);
			}
			set {
				_members.InstanceFields.SetValue ("y.D", this, value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Point']/constructor[@name='Point' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Point () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this object is already bound to a Java peer, and creating
			// another instance would leave two.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle must be set before FinishCreateInstance, which works on this object's
				// Handle; TransferLocalRef makes the wrapper own the new local reference.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='Point']/constructor[@name='Point' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register (".ctor", "(DD)V", "")]
		public unsafe Point (double p0, double p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Arguments follow the (DD)V signature in order, so new Point(1.5, 2.0) passes 1.5
				// as the first double and 2.0 as the second.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(DD)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(DD)V", this, __args);
			} finally {
			}
		}

	}
}
