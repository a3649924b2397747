/*
 * Wraps a Java tool that creates checkbox form fields and derives from the rectangle creation
 * tool. It defines no behavior of its own: all work comes from RectCreate and the underlying Java
 * object. This type supplies only its Java class identity and two ways to construct it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	/// <summary>
	///  <para>Tool class for creating checkbox form field. </para>
	/// </summary>
	/// <remarks>
	///  <para>Tool class for creating checkbox form field. </para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/CheckboxFieldCreate", DoNotGenerateAcw=true)]
	public class CheckboxFieldCreate : global::pdftron.PDF.Tools.RectCreate {
		/// <summary>
		/// new hides each base class's peer table, so member lookups made through this type resolve
		/// against its own Java class.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/CheckboxFieldCreate", typeof (CheckboxFieldCreate));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the runtime that this class is where lookups for managed subclasses stop.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists.
		/// </summary>
		protected CheckboxFieldCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe CheckboxFieldCreate (global::ixratra.PDF.PDFViewCtrl p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, as when Java constructs a
			// managed subclass.
			if (Handle != IntPtr.Zero)
				return;

			// One argument slot holds the view control handle, or a null reference when p0 is
			// null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
			// Binds the new Java object to this wrapper before FinishCreateInstance runs the Java
			// constructor.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			// Keeps p0 reachable until the Java constructor has finished.
			GC.KeepAlive (p0);
		}
	}
}
