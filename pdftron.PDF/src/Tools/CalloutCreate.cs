/*
 * Exposes a Java callout-creation tool, a subclass of the free-text creation tool, to C#. It adds
 * no members of its own, so all behavior comes from FreeTextCreate and the Java object it wraps.
 * An instance comes either from the runtime wrapping an existing Java object or from the public
 * constructor, which creates the Java object for a view control.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	/// <summary>
	///  <para>Callout creation</para>
	/// </summary>
	/// <remarks>
	///  <para>Callout creation</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/pdftron/pdf/tools/CalloutCreate", DoNotGenerateAcw=true)]
	public class CalloutCreate : global::pdftron.PDF.Tools.FreeTextCreate {
		/// <summary>
		/// Resolves names against this Java class rather than the base class's, so lookups reach
		/// the right Java type.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/CalloutCreate", typeof (CalloutCreate));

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
		/// Runtime wrapping path for a Java object that already exists.
		/// </summary>
		protected CalloutCreate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/pdftron/pdf/PDFViewCtrl;)V", "")]
		public unsafe CalloutCreate (global::ixratra.PDF.PDFViewCtrl p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object already exists, so only one is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Creates the Java object for the actual managed type and binds it before the
			// constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/pdf/PDFViewCtrl;)V", this, __args);
			// Keeps the view control wrapper alive until the Java constructor has returned.
			GC.KeepAlive (p0);
		}

	}
}
