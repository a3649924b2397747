/*
 * Exposes a Java reflow processor class to .NET through JNI. Each static method looks up its Java
 * counterpart in the shared _members table by name plus signature, such as "clearCache.()V", and
 * invokes it. Each object argument is passed as its raw JNI handle. The public constructor only
 * creates a Java peer, and every working member is static, so any state lives on the Java side.
 * GetReflow takes a page, a RequestHandler from the sibling file and an arbitrary object in the
 * same call.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF
{
	[global::Android.Runtime.Register ("com/pdftron/pdf/ReflowProcessor", DoNotGenerateAcw=true)]
	public class ReflowProcessor : global::Java.Lang.Object {
		/// <summary>
		/// Caches the JNI class and method lookups for this type. class_ref, ThresholdClass and
		/// ThresholdType all read from it, so the runtime resolves this wrapper against that one
		/// Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/ReflowProcessor", typeof (ReflowProcessor));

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
		/// The runtime uses this to wrap a Java object that already exists. transfer says whether
		/// the wrapper takes over the JNI reference or leaves it to its current owner.
		/// </summary>
		protected ReflowProcessor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='ReflowProcessor']/constructor[@name='ReflowProcessor' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ReflowProcessor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already bound to this instance, so the
			// constructor returns rather than creating and binding a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Creation has two phases. StartCreateInstance creates the Java object for the runtime
			// type, and SetHandle adopts its local reference. FinishCreateInstance then completes
			// construction against the bound handle, so the handle must be set before it runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='ReflowProcessor']/method[@name='cancelAllRequests' and count(parameter)=0]"
		[Register ("cancelAllRequests", "()V", "")]
		public static unsafe void CancelAllRequests ()
		{
			const string __id = "cancelAllRequests.()V";

			_members.StaticMethods.InvokeVoidMethod (__id, null);

		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='ReflowProcessor']/method[@name='cancelRequest' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Page']]"
		[Register ("cancelRequest", "(Lcom/pdftron/pdf/Page;)V", "")]
		public static unsafe void CancelRequest (global::ixratra.PDF.Page p0)
		{
			const string __id = "cancelRequest.(Lcom/pdftron/pdf/Page;)V";

			var __args = stackalloc JniArgumentValue [1];
			// A null page reaches Java as a null reference (IntPtr.Zero); nothing is checked on
			// the managed side.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);

			// Keeps p0, and so its Java handle, from being collected or finalized before the Java
			// call has returned.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='ReflowProcessor']/method[@name='clearCache' and count(parameter)=0]"
		[Register ("clearCache", "()V", "")]
		public static unsafe void ClearCache ()
		{
			const string __id = "clearCache.()V";

			_members.StaticMethods.InvokeVoidMethod (__id, null);

		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='ReflowProcessor']/method[@name='getReflow' and count(parameter)=3 and parameter[1][@type='com.pdftron.pdf.Page'] and parameter[2][@type='com.pdftron.pdf.RequestHandler'] and parameter[3][@type='java.lang.Object']]"
		[Register ("getReflow", "(Lcom/pdftron/pdf/Page;Lcom/pdftron/pdf/RequestHandler;Ljava/lang/Object;)V", "")]
		public static unsafe void GetReflow (global::ixratra.PDF.Page p0, global::ixratra.PDF.RequestHandler p1, global::Java.Lang.Object p2)
		{
			const string __id = "getReflow.(Lcom/pdftron/pdf/Page;Lcom/pdftron/pdf/RequestHandler;Ljava/lang/Object;)V";

			var __args = stackalloc JniArgumentValue [3];
			// All three arguments map null to a Java null independently, so any of them may be
			// absent from the managed side's point of view.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);

			// Each argument is kept reachable until after the Java call completes, since only raw
			// handles were passed.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='ReflowProcessor']/method[@name='initialize' and count(parameter)=0]"
		[Register ("initialize", "()V", "")]
		public static unsafe void Initialize ()
		{
			const string __id = "initialize.()V";

			_members.StaticMethods.InvokeVoidMethod (__id, null);

		}

		public static unsafe bool IsInitialized {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='ReflowProcessor']/method[@name='isInitialized' and count(parameter)=0]"
			[Register ("isInitialized", "()Z", "GetIsInitializedHandler")]
			get {
				const string __id = "isInitialized.()Z";

				// Nothing is cached, so each read of IsInitialized makes a fresh JNI call and
				// reflects the Java side's current answer.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

	}
}
