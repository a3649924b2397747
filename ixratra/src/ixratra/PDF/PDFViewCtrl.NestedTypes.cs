/*
 * Exposes nested Java types of the PDF view control to C# as managed peers: two enum wrappers,
 * three plain class wrappers, and two listener interfaces. Each listener interface has an invoker,
 * which forwards managed calls into a Java listener object, and an implementor, which is a Java
 * object that turns Java callbacks into C# events. Every wrapper keeps a static JniPeerMembers
 * table keyed by its Java class name, and property and method calls go through that table by JNI
 * name and signature. Callbacks from Java enter through the static n_ methods, which look up the
 * managed peer for the Java handle and call the matching interface member on it.
 */
using System;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using Java.Lang;

namespace ixratra.PDF {
	public partial class PDFViewCtrl : global::Android.Views.ViewGroup {


		// This member hiding members from the base type. We expect that it will introduce a number of compile warnings.
		// This compiler warning suppression is only added into manually created bindings.
		#pragma warning disable 0108

		public sealed partial class PriorEventType : global::Java.Lang.Enum {

			/// <summary>
			/// Member table for this enum wrapper, bound to the nested Java enum class named in the
			/// string; the enum constants, Value, ValueOf and Values below all resolve through it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFViewCtrl$PriorEventMode", typeof (global::ixratra.PDF.PDFViewCtrl.PriorEventType));

			/// <summary>
			/// Each constant getter reads the Java static field with its type signature and wraps
			/// the returned local reference, so every access makes a fresh JNI field read instead
			/// of returning a cached managed value.
			/// </summary>
			[Register ("OTHER")]
			public static global::ixratra.PDF.PDFViewCtrl.PriorEventType Other {
				get { return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PriorEventType> (_members.StaticFields.GetObjectValue ("OTHER.Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("PAGE_SLIDING")]
			public static global::ixratra.PDF.PDFViewCtrl.PriorEventType PageSliding {
				get { return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PriorEventType> (_members.StaticFields.GetObjectValue ("PAGE_SLIDING.Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("PINCH")]
			public static global::ixratra.PDF.PDFViewCtrl.PriorEventType Pinch {
				get { return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PriorEventType> (_members.StaticFields.GetObjectValue ("PINCH.Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("SCROLLING")]
			public static global::ixratra.PDF.PDFViewCtrl.PriorEventType Scrolling {
				get { return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PriorEventType> (_members.StaticFields.GetObjectValue ("SCROLLING.Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			/// <summary>
			/// Handle of the Java class this wrapper is bound to, taken from the member table
			/// rather than looked up again.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java.Lang.Object compares ThresholdClass and ThresholdType with the actual object to
			/// decide whether a call can skip virtual dispatch, so both must describe this binding
			/// type itself.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal constructor used when wrapping an existing Java enum constant; managed code
			/// does not create new constants.
			/// </summary>
			internal PriorEventType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			public int Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl.PriorEventMode']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					// The nonvirtual call is enough here because the wrapper class is sealed and
					// no managed subclass can override getValue.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getValue.()I", this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl.PriorEventMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;", "")]
			public static unsafe global::ixratra.PDF.PDFViewCtrl.PriorEventType ValueOf (string p0)
			{
				// The C# string becomes a new Java string local reference that the call below can
				// pass as its only argument.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The try/finally makes sure the Java string is released even when the static
				// valueOf call throws, for example when no constant has the given name.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;", __args);
					// The returned local reference is handed over to the managed peer, so it does
					// not have to be deleted here.
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PriorEventType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes only the argument string; the result reference was already passed to
					// the wrapper above.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl.PriorEventMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;", "")]
			public static unsafe global::ixratra.PDF.PDFViewCtrl.PriorEventType[] Values ()
			{
				// Calls the static values() method and copies the returned Java array into a
				// managed array of wrappers, one per constant, in the order Java returns them.
				return (global::ixratra.PDF.PDFViewCtrl.PriorEventType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/pdftron/pdf/PDFViewCtrl$PriorEventMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::ixratra.PDF.PDFViewCtrl.PriorEventType));
			}

		}

		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFViewCtrl$PrivateDownloader", DoNotGenerateAcw=true)]
		public partial class PrivateDownloader : global::Java.Lang.Object {


			/// <summary>
			/// Member table for the downloader wrapper; the constructor and the static
			/// partDownloadRequested call both use it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFViewCtrl$PrivateDownloader", typeof (global::ixratra.PDF.PDFViewCtrl.PrivateDownloader));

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
			/// Wraps an existing Java downloader handle; the transfer flag decides whether this
			/// wrapper takes ownership of that reference.
			/// </summary>
			protected PrivateDownloader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl.PrivateDownloader']/constructor[@name='PDFViewCtrl.PrivateDownloader' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			protected unsafe PrivateDownloader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle can already be set when the Java side created the object first and this
				// constructor runs for its managed peer; in that case no second Java instance may
				// be created.
				if (Handle != IntPtr.Zero)
					return;

				// Creates the Java object in two steps using the runtime type from GetType(), so a
				// managed subclass gets an instance of its own Java class rather than the base
				// one.
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java no-argument constructor only after SetHandle
				// has tied the handle to this peer, so callbacks made during construction can find
				// it.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl.PrivateDownloader']/method[@name='partDownloadRequested' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
			[Register ("partDownloadRequested", "(JJ)V", "")]
			protected static unsafe void PartDownloadRequested (long p0, long p1)
			{
				// Stack-allocated argument block holding the two long values in the order of the
				// (JJ)V signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Static call with no receiver object, so it does not depend on any downloader
				// instance.
				_members.StaticMethods.InvokeVoidMethod ("partDownloadRequested.(JJ)V", __args);
			}

		}

		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFViewCtrl$RenderCallback", DoNotGenerateAcw=true)]
		public partial class RenderCallback : global::Java.Lang.Object {


			/// <summary>
			/// Member table for the render callback wrapper; the class exposes no Java members of
			/// its own beyond peer plumbing.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFViewCtrl$RenderCallback", typeof (global::ixratra.PDF.PDFViewCtrl.RenderCallback));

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
			/// Only a wrapping constructor exists, so managed code can receive render callback
			/// objects from Java but cannot create them through this type.
			/// </summary>
			protected RenderCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}

		/// <summary>
		/// Wraps a Java object that implements the rendering listener interface so managed code can
		/// call it through IRenderingListener.
		/// </summary>
		[Register ("com/pdftron/pdf/PDFViewCtrl$RenderingListener", DoNotGenerateAcw=true)]
		internal class IRenderingListenerInvoker : global::Java.Lang.Object, IRenderingListener {

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, used for method ID
			/// lookups and as ThresholdClass; it is released in Dispose.
			/// </summary>
			IntPtr class_ref;

			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/PDFViewCtrl$RenderingListener", typeof (IRenderingListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the existing managed peer for the handle when there is one, otherwise lets
			/// the runtime create a wrapper for it.
			/// </summary>
			public static global::ixratra.PDF.PDFViewCtrl.IRenderingListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.IRenderingListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs before the base constructor stores the handle, so an object that does not
				// implement the listener interface is rejected with an InvalidCastException
				// instead of being wrapped.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.PDFViewCtrl.RenderingListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference once and zeroes the field, so a repeated Dispose
			/// does not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IRenderingListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns the runtime class of the wrapped object, which can be a
				// subclass, as a local reference.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// The local reference is promoted to a global one because it must outlive this
				// constructor for later method ID lookups.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global reference exists.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onRenderingFinished;
#pragma warning disable 0169
			/// <summary>
			/// Creates the JNI-callable delegate on first use and keeps it in a static field, so
			/// every registration after that reuses the same delegate.
			/// </summary>
			static Delegate GetOnRenderingFinishedHandler ()
			{
				if (cb_onRenderingFinished == null)
					cb_onRenderingFinished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRenderingFinished);
				return cb_onRenderingFinished;
			}

			static void n_OnRenderingFinished (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer is used because the Java caller still owns native__this; the
				// managed peer only borrows it for this call.
				global::ixratra.PDF.PDFViewCtrl.IRenderingListener __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.IRenderingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnRenderingFinished ();
			}
#pragma warning restore 0169

			IntPtr id_onRenderingFinished;
			public unsafe void OnRenderingFinished ()
			{
				// The method ID is looked up once per invoker against the wrapped object's class
				// and then cached in the instance field.
				if (id_onRenderingFinished == IntPtr.Zero)
					id_onRenderingFinished = JNIEnv.GetMethodID (class_ref, "onRenderingFinished", "()V");
				// Calls the Java method through the cached ID with no arguments.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onRenderingFinished);
			}

			static Delegate cb_onRenderingStarted;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy caching of the JNI-callable delegate as for the finished callback.
			/// </summary>
			static Delegate GetOnRenderingStartedHandler ()
			{
				if (cb_onRenderingStarted == null)
					cb_onRenderingStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRenderingStarted);
				return cb_onRenderingStarted;
			}

			static void n_OnRenderingStarted (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the managed peer for the Java listener and forwards the started
				// callback to it.
				global::ixratra.PDF.PDFViewCtrl.IRenderingListener __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.IRenderingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnRenderingStarted ();
			}
#pragma warning restore 0169

			IntPtr id_onRenderingStarted;
			public unsafe void OnRenderingStarted ()
			{
				// Lazily resolves the method ID for onRenderingStarted, as OnRenderingFinished
				// does.
				if (id_onRenderingStarted == IntPtr.Zero)
					id_onRenderingStarted = JNIEnv.GetMethodID (class_ref, "onRenderingStarted", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onRenderingStarted);
			}

		}

		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/PDFViewCtrl_RenderingListenerImplementor")]
		internal sealed partial class IRenderingListenerImplementor : global::Java.Lang.Object, IRenderingListener {
			/// <summary>
			/// Object passed as the sender argument to every raised event.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates a Java instance of the implementor class first and hands its local reference
			/// to the base constructor, which takes ownership.
			/// </summary>
			public IRenderingListenerImplementor (object sender) : 
					base (
						global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/PDFViewCtrl_RenderingListenerImplementor", "()V"),
						JniHandleOwnership.TransferLocalRef)
			{
				// The Java constructor runs only after the handle is bound to this managed object.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public global::System.EventHandler OnRenderingFinishedHandler;
			public void OnRenderingFinished ()
			{
				// The handler field is copied to a local first, so a concurrent change that sets
				// it to null between the null check and the call cannot cause a
				// NullReferenceException.
				var __h = OnRenderingFinishedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public global::System.EventHandler OnRenderingStartedHandler;
			/// <summary>
			/// Raises the started event with empty EventArgs when a handler is attached; nothing
			/// happens when none is.
			/// </summary>
			public void OnRenderingStarted ()
			{
				var __h = OnRenderingStartedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			internal static bool __IsEmpty (IRenderingListenerImplementor value)
			{
				// True only when both handler fields are null, so callers can tell when this
				// implementor no longer serves any handler.
				return value.OnRenderingFinishedHandler == null && value.OnRenderingStartedHandler == null;
			}
		}

		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFViewCtrl$Selection", DoNotGenerateAcw=true)]
		public partial class Selection : global::Java.Lang.Object {


			/// <summary>
			/// Member table for the text selection wrapper; every property below resolves its Java
			/// getter through it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFViewCtrl$Selection", typeof (global::ixratra.PDF.PDFViewCtrl.Selection));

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

			protected Selection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_getAsHtml;
			public virtual unsafe string AsHtml {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl.Selection']/method[@name='getAsHtml' and count(parameter)=0]"
				[Register ("getAsHtml", "()Ljava/lang/String;", "GetGetAsHtmlHandler")]
				get {
					// A virtual Java call lets an override in a Java subclass run; the returned
					// Java string is converted to a C# string and its local reference released.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAsHtml.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute of the AsHtml getter, so the runtime can find it
			/// when a managed subclass overrides the property and Java needs to call that override.
			/// </summary>
			static Delegate GetGetAsHtmlHandler ()
			{
				if (cb_getAsHtml == null)
					cb_getAsHtml = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAsHtml);
				return cb_getAsHtml;
			}

			static IntPtr n_GetAsHtml (IntPtr jnienv, IntPtr native__this)
			{
				global::ixratra.PDF.PDFViewCtrl.Selection __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.Selection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls the managed AsHtml, which may be overridden, and returns a new Java string
				// local reference to the Java caller.
				return JNIEnv.NewString (__this.AsHtml);
			}
#pragma warning restore 0169

			static Delegate cb_getAsUnicode;
			public virtual unsafe string AsUnicode {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl.Selection']/method[@name='getAsUnicode' and count(parameter)=0]"
				[Register ("getAsUnicode", "()Ljava/lang/String;", "GetGetAsUnicodeHandler")]
				get {
					// Same virtual call and string conversion as AsHtml, for the getAsUnicode
					// method.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAsUnicode.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
#pragma warning disable 0169
			static Delegate GetGetAsUnicodeHandler ()
			{
				// Lazily creates and caches the delegate that lets Java call a managed override of
				// AsUnicode.
				if (cb_getAsUnicode == null)
					cb_getAsUnicode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAsUnicode);
				return cb_getAsUnicode;
			}

			static IntPtr n_GetAsUnicode (IntPtr jnienv, IntPtr native__this)
			{
				global::ixratra.PDF.PDFViewCtrl.Selection __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.Selection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.AsUnicode);
			}
#pragma warning restore 0169

			static Delegate cb_getPageNum;
			public virtual unsafe int PageNum {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl.Selection']/method[@name='getPageNum' and count(parameter)=0]"
				[Register ("getPageNum", "()I", "GetGetPageNumHandler")]
				get {
					// The int result of getPageNum is returned as is, with no conversion or range
					// check on the managed side.
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageNum.()I", this, null);
				}
			}
#pragma warning disable 0169
			static Delegate GetGetPageNumHandler ()
			{
				if (cb_getPageNum == null)
					cb_getPageNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageNum);
				return cb_getPageNum;
			}

			static int n_GetPageNum (IntPtr jnienv, IntPtr native__this)
			{
				// Forwards a Java call of getPageNum to the managed peer, which can run a managed
				// override.
				global::ixratra.PDF.PDFViewCtrl.Selection __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.Selection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.PageNum;
			}
#pragma warning restore 0169

			static Delegate cb_getQuads;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl.Selection']/method[@name='getQuads' and count(parameter)=0]"
			[Register ("getQuads", "()[D", "GetGetQuadsHandler")]
			public virtual unsafe double[] GetQuads ()
			{
				// Copies the Java double array into a new managed double[]; changing the returned
				// array does not write back to Java.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getQuads.()[D", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			}
#pragma warning disable 0169
			static Delegate GetGetQuadsHandler ()
			{
				if (cb_getQuads == null)
					cb_getQuads = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQuads);
				return cb_getQuads;
			}

			static IntPtr n_GetQuads (IntPtr jnienv, IntPtr native__this)
			{
				global::ixratra.PDF.PDFViewCtrl.Selection __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.Selection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the managed result back into a new Java double array for the Java
				// caller.
				return JNIEnv.NewArray (__this.GetQuads ());
			}
#pragma warning restore 0169

		}

		/// <summary>
		/// Wraps a Java text search listener so managed code can call its start, progress and end
		/// methods; it follows the same validation, class reference and disposal rules as the
		/// rendering listener invoker.
		/// </summary>
		[Register ("com/pdftron/pdf/PDFViewCtrl$TextSearchListener", DoNotGenerateAcw=true)]
		internal class ITextSearchListenerInvoker : global::Java.Lang.Object, ITextSearchListener {

			IntPtr class_ref;

			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/PDFViewCtrl$TextSearchListener", typeof (ITextSearchListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static global::ixratra.PDF.PDFViewCtrl.ITextSearchListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.ITextSearchListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects handles whose object does not implement the Java text search listener,
				// before the base constructor stores them.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.PDFViewCtrl.TextSearchListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Holds a global reference to the wrapped object's runtime class for method lookups
			/// until Dispose deletes it.
			/// </summary>
			public ITextSearchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_;
#pragma warning disable 0169
			static Delegate GetOnTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_Handler ()
			{
				if (cb_onTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_ == null)
					cb_onTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_);
				return cb_onTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_;
			}

			static void n_OnTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				global::ixratra.PDF.PDFViewCtrl.ITextSearchListener __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.ITextSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java result value is wrapped without taking ownership, because the reference
				// belongs to the Java caller.
				global::ixratra.PDF.PDFViewCtrl.TextSearchResults result = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.TextSearchResults> (native_result, JniHandleOwnership.DoNotTransfer);
				__this.OnTextSearchEnd (result);
			}
#pragma warning restore 0169

			IntPtr id_onTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_;
			public unsafe void OnTextSearchEnd (global::ixratra.PDF.PDFViewCtrl.TextSearchResults result)
			{
				// The cached method ID uses the Java signature that takes the nested search result
				// enum and returns void.
				if (id_onTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_ == IntPtr.Zero)
					id_onTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_ = JNIEnv.GetMethodID (class_ref, "onTextSearchEnd", "(Lcom/pdftron/pdf/PDFViewCtrl$TextSearchResult;)V");
				JValue* __args = stackalloc JValue [1];
				// A null managed result is passed to Java as a null reference (IntPtr.Zero)
				// instead of dereferencing it.
				__args [0] = new JValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onTextSearchEnd_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchResult_, __args);
			}

			static Delegate cb_onTextSearchProgress_I;
#pragma warning disable 0169
			static Delegate GetOnTextSearchProgress_IHandler ()
			{
				if (cb_onTextSearchProgress_I == null)
					cb_onTextSearchProgress_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnTextSearchProgress_I);
				return cb_onTextSearchProgress_I;
			}

			static void n_OnTextSearchProgress_I (IntPtr jnienv, IntPtr native__this, int progress)
			{
				global::ixratra.PDF.PDFViewCtrl.ITextSearchListener __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.ITextSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The progress int is forwarded exactly as Java passed it.
				__this.OnTextSearchProgress (progress);
			}
#pragma warning restore 0169

			IntPtr id_onTextSearchProgress_I;
			public unsafe void OnTextSearchProgress (int progress)
			{
				if (id_onTextSearchProgress_I == IntPtr.Zero)
					id_onTextSearchProgress_I = JNIEnv.GetMethodID (class_ref, "onTextSearchProgress", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// Wraps the progress value in the single JValue argument matching the (I)V
				// signature.
				__args [0] = new JValue (progress);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onTextSearchProgress_I, __args);
			}

			static Delegate cb_onTextSearchStart;
#pragma warning disable 0169
			static Delegate GetOnTextSearchStartHandler ()
			{
				if (cb_onTextSearchStart == null)
					cb_onTextSearchStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTextSearchStart);
				return cb_onTextSearchStart;
			}

			static void n_OnTextSearchStart (IntPtr jnienv, IntPtr native__this)
			{
				global::ixratra.PDF.PDFViewCtrl.ITextSearchListener __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.ITextSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnTextSearchStart ();
			}
#pragma warning restore 0169

			IntPtr id_onTextSearchStart;
			public unsafe void OnTextSearchStart ()
			{
				// Lazily resolves the no-argument onTextSearchStart method ID and then calls it on
				// the wrapped Java object.
				if (id_onTextSearchStart == IntPtr.Zero)
					id_onTextSearchStart = JNIEnv.GetMethodID (class_ref, "onTextSearchStart", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onTextSearchStart);
			}

		}

		public partial class TextSearchEndEventArgs : global::System.EventArgs {

			/// <summary>
			/// Carries the search result enum to OnTextSearchEnd event handlers; the value is set
			/// once here and is read-only after that.
			/// </summary>
			public TextSearchEndEventArgs (global::ixratra.PDF.PDFViewCtrl.TextSearchResults result)
			{
				this.result = result;
			}

			global::ixratra.PDF.PDFViewCtrl.TextSearchResults result;
			public global::ixratra.PDF.PDFViewCtrl.TextSearchResults Result {
				get { return result; }
			}
		}

		public partial class TextSearchProgressEventArgs : global::System.EventArgs {

			/// <summary>
			/// Carries the progress int to OnTextSearchProgress event handlers exactly as Java
			/// reported it.
			/// </summary>
			public TextSearchProgressEventArgs (int progress)
			{
				this.progress = progress;
			}

			int progress;
			public int Progress {
				get { return progress; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/PDFViewCtrl_TextSearchListenerImplementor")]
		internal sealed partial class ITextSearchListenerImplementor : global::Java.Lang.Object, ITextSearchListener {
			/// <summary>
			/// Object passed as the sender argument to every search event this implementor raises.
			/// </summary>
			object sender;

			public ITextSearchListenerImplementor (object sender) : 
					base (
						global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/PDFViewCtrl_TextSearchListenerImplementor", "()V"),
						JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor after the handle is bound, as the rendering listener
				// implementor does.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public global::System.EventHandler<global::ixratra.PDF.PDFViewCtrl.TextSearchEndEventArgs> OnTextSearchEndHandler;
			public void OnTextSearchEnd (global::ixratra.PDF.PDFViewCtrl.TextSearchResults result)
			{
				// Snapshots the handler before the null check and then wraps the result in new
				// event arguments for each call.
				var __h = OnTextSearchEndHandler;
				if (__h != null)
					__h (sender, new global::ixratra.PDF.PDFViewCtrl.TextSearchEndEventArgs (result));
			}

			public global::System.EventHandler<global::ixratra.PDF.PDFViewCtrl.TextSearchProgressEventArgs> OnTextSearchProgressHandler;
			public void OnTextSearchProgress (int progress)
			{
				// Each progress callback allocates a fresh TextSearchProgressEventArgs for the
				// current handler snapshot.
				var __h = OnTextSearchProgressHandler;
				if (__h != null)
					__h (sender, new global::ixratra.PDF.PDFViewCtrl.TextSearchProgressEventArgs (progress));
			}

			public global::System.EventHandler OnTextSearchStartHandler;
			public void OnTextSearchStart ()
			{
				// The start event carries no data, so plain EventArgs are used.
				var __h = OnTextSearchStartHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			internal static bool __IsEmpty (ITextSearchListenerImplementor value)
			{
				// True only when all three handler fields are null.
				return value.OnTextSearchEndHandler == null && value.OnTextSearchProgressHandler == null && value.OnTextSearchStartHandler == null;
			}
		}

		[Register ("com/pdftron/pdf/PDFViewCtrl$TextSearchResult", DoNotGenerateAcw=true)]
		public sealed partial class TextSearchResults : global::Java.Lang.Enum {

			[Register ("CANCELED")]
			public static global::ixratra.PDF.PDFViewCtrl.TextSearchResults Canceled {
				// Reads the Java static field each time and returns its managed wrapper, as the
				// other enum constants do.
				get { return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.TextSearchResults> (_members.StaticFields.GetObjectValue ("CANCELED.Lcom/pdftron/pdf/PDFViewCtrl$TextSearchResult;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("FOUND")]
			public static global::ixratra.PDF.PDFViewCtrl.TextSearchResults Found {
				get { return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.TextSearchResults> (_members.StaticFields.GetObjectValue ("FOUND.Lcom/pdftron/pdf/PDFViewCtrl$TextSearchResult;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("INVALID_INPUT")]
			public static global::ixratra.PDF.PDFViewCtrl.TextSearchResults InvalidInput {
				get { return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.TextSearchResults> (_members.StaticFields.GetObjectValue ("INVALID_INPUT.Lcom/pdftron/pdf/PDFViewCtrl$TextSearchResult;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("NOT_FOUND")]
			public static global::ixratra.PDF.PDFViewCtrl.TextSearchResults NotFound {
				get { return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.TextSearchResults> (_members.StaticFields.GetObjectValue ("NOT_FOUND.Lcom/pdftron/pdf/PDFViewCtrl$TextSearchResult;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			/// <summary>
			/// Handle of the Java search result enum class, taken from the member table.
			/// </summary>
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
			/// Wraps a Java enum constant that already exists; the callbacks above use it to turn
			/// search results into managed values.
			/// </summary>
			internal TextSearchResults (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}
	}
}
