/*
 * Bridges several Java listener interfaces nested in the Java ToolManager class to .NET, in two
 * directions. The Implementor classes are managed objects with their own Java peers: when the Java
 * side calls one of their interface methods, they raise the matching .NET delegate, passing a
 * stored sender and an EventArgs object built from the callback's arguments. The Invoker classes
 * wrap an existing Java object handle and run each managed interface call on it through JNI, using
 * method IDs that are looked up once per instance against a class reference kept for the wrapper's
 * lifetime. Their static n_ methods handle the reverse direction: they map a raw JNI call back to
 * the managed interface implementation. The small EventArgs classes carry the callback arguments
 * from the Implementors to the handlers.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF.Tools
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.tools']/class[@name='ToolManager']"
	public partial class ToolManager : global::Java.Lang.Object, global::ixratra.PDF.PDFViewCtrl.IActionCompletedListener, global::ixratra.PDF.PDFViewCtrl.IToolManager
	{
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.tools']/interface[@name='ToolManager.AnnotationModificationListener']"
		[global::Android.Runtime.Register("mono/com/pdftron/pdf/tools/ToolManager_AnnotationModificationListenerImplementor")]
		internal sealed class IAnnotationModificationListenerImplementor : global::Java.Lang.Object, IAnnotationModificationListener
		{
			/// <summary>
			/// Passed unchanged as the first argument to every handler; it is set once in the
			/// constructor and never checked for null.
			/// </summary>
			object sender;

			/// <summary>
			/// Each handler field is public and may be null; a null field means the matching Java
			/// callback is silently ignored.
			/// </summary>
			public global::System.EventHandler<AnnotationsCouldNotBeAddedEventArgs> AnnotationsCouldNotBeAddedHandler;
			public global::System.EventHandler<AnnotationsAddedEventArgs> OnAnnotationsAddedHandler;
			public global::System.EventHandler<AnnotationsModifiedEventArgs> OnAnnotationsModifiedHandler;
			public global::System.EventHandler<AnnotationsPreModifyEventArgs> OnAnnotationsPreModifyHandler;
			public global::System.EventHandler<AnnotationsPreRemoveEventArgs> OnAnnotationsPreRemoveHandler;
			public global::System.EventHandler<AnnotationsRemovedEventArgs> OnAnnotationsRemovedHandler;
			public global::System.EventHandler<AnnotationsRemovedOnPageEventArgs> OnAnnotationsRemovedOnPageHandler;

			/// <summary>
			/// The Java peer is created in two steps: StartCreateInstance allocates an instance of
			/// the registered Java type using the no-argument signature "()V", and the base class
			/// takes over that local reference (TransferLocalRef) as this object's handle.
			/// </summary>
			public IAnnotationModificationListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/tools/ToolManager_AnnotationModificationListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor only after the managed object owns its handle, so the
				// Java object and this wrapper are linked before Java code runs.
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void AnnotationsCouldNotBeAdded (string errorMessage)
			{
				// Copying the delegate to a local first means an unsubscribe on another thread
				// between the null check and the call cannot cause a NullReferenceException.
				var __h = AnnotationsCouldNotBeAddedHandler;
				if (__h != null)
					__h (sender, new AnnotationsCouldNotBeAddedEventArgs (errorMessage));
			}
			/// <summary>
			/// The dictionary from the Java side is handed to the event args without copying or
			/// filtering, so handlers see exactly what Java sent.
			/// </summary>
			public void OnAnnotationsAdded (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> annots)
			{
				var __h = OnAnnotationsAddedHandler;
				if (__h != null)
					__h (sender, new AnnotationsAddedEventArgs (annots));
			}
			/// <summary>
			/// Same pattern as OnAnnotationsAdded, except that the Bundle argument is passed along
			/// as well.
			/// </summary>
			public void OnAnnotationsModified (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> annots, global::Android.OS.Bundle extra)
			{
				var __h = OnAnnotationsModifiedHandler;
				if (__h != null)
					__h (sender, new AnnotationsModifiedEventArgs (annots, extra));
			}
			public void OnAnnotationsPreModify (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> annots)
			{
				var __h = OnAnnotationsPreModifyHandler;
				if (__h != null)
					__h (sender, new AnnotationsPreModifyEventArgs (annots));
			}
			public void OnAnnotationsPreRemove (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> annots)
			{
				var __h = OnAnnotationsPreRemoveHandler;
				if (__h != null)
					__h (sender, new AnnotationsPreRemoveEventArgs (annots));
			}
			public void OnAnnotationsRemoved (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> annots)
			{
				var __h = OnAnnotationsRemovedHandler;
				if (__h != null)
					__h (sender, new AnnotationsRemovedEventArgs (annots));
			}
			/// <summary>
			/// Only the page number crosses the boundary here; no annotation objects are passed.
			/// </summary>
			public void OnAnnotationsRemovedOnPage (int pageNum)
			{
				var __h = OnAnnotationsRemovedOnPageHandler;
				if (__h != null)
					__h (sender, new AnnotationsRemovedOnPageEventArgs (pageNum));
			}

			/// <summary>
			/// Returns true only when all seven handler fields are null, so a caller can tell that
			/// this listener no longer forwards anything.
			/// </summary>
			internal static bool __IsEmpty (IAnnotationModificationListenerImplementor value)
			{
				return value.AnnotationsCouldNotBeAddedHandler == null && value.OnAnnotationsAddedHandler == null && value.OnAnnotationsModifiedHandler == null && value.OnAnnotationsPreModifyHandler == null && value.OnAnnotationsPreRemoveHandler == null && value.OnAnnotationsRemovedHandler == null && value.OnAnnotationsRemovedOnPageHandler == null;
			}
		}

		/// <summary>
		/// Read-only carrier for the single annotation argument of OnInkEditSelected; the value
		/// cannot change after construction.
		/// </summary>
		public class InkEditSelectedEventArgs : global::System.EventArgs {
			public InkEditSelectedEventArgs (global::ixratra.PDF.Annot annot)
			{
				this.annot = annot;
			}

			global::ixratra.PDF.Annot annot;
			public global::ixratra.PDF.Annot Annot {
				get { return annot; }
			}
		}

		/// <summary>
		/// Carries the ToolMode argument of OnOpenAnnotationToolbar, exposed read-only as P0.
		/// </summary>
		public class OpenAnnotationToolbarEventArgs : global::System.EventArgs {
			public OpenAnnotationToolbarEventArgs (global::pdftron.PDF.Tools.ToolManager.ToolMode p0)
			{
				this.p0 = p0;
			}

			global::pdftron.PDF.Tools.ToolManager.ToolMode p0;
			public global::pdftron.PDF.Tools.ToolManager.ToolMode P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the ToolMode argument of OnOpenEditToolbar; it has the same shape as
		/// OpenAnnotationToolbarEventArgs but is a separate type, so the two events can't be mixed
		/// up.
		/// </summary>
		public class OpenEditToolbarEventArgs : global::System.EventArgs {
			public OpenEditToolbarEventArgs (global::pdftron.PDF.Tools.ToolManager.ToolMode p0)
			{
				this.p0 = p0;
			}

			global::pdftron.PDF.Tools.ToolManager.ToolMode p0;
			public global::pdftron.PDF.Tools.ToolManager.ToolMode P0 {
				get { return p0; }
			}
		}
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.tools']/interface[@name='ToolManager.AnnotationToolbarListener']"
		[global::Android.Runtime.Register("com/pdftron/pdf/tools/ToolManager$AnnotationToolbarListener", DoNotGenerateAcw=true)]
		internal class IAnnotationToolbarListenerInvoker : global::Java.Lang.Object, IAnnotationToolbarListener
		{
			/// <summary>
			/// Handle of the Java interface type itself, taken from the static _members. Validate
			/// uses it for the instance check. It is different from class_ref, which is the runtime
			/// class of the wrapped object.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// All instances share the single static _members, which ties this wrapper to the Java
			/// interface name.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Both threshold members come from data fixed at construction: the per-instance
			/// class_ref and the type recorded in _members.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get {
					return class_ref;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object. The constructor
			/// creates it, every GetMethodID lookup in this class uses it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the base GetObject so callers get the result typed as the listener interface;
			/// transfer states who owns the passed handle.
			/// </summary>
			public static new global::pdftron.PDF.Tools.ToolManager.IAnnotationToolbarListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IAnnotationToolbarListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException when the handle is not an instance of the Java
			/// interface. The message names the actual Java class. Because it runs as the
			/// base-constructor argument, no wrapper is ever built around an incompatible object.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.ToolManager.AnnotationToolbarListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once. Setting the field to zero afterwards means
			/// a second Dispose skips DeleteGlobalRef, and the base class still runs its own
			/// cleanup.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that is valid only in the current JNI
			/// frame. It is promoted to a global reference so it outlives this call, and the local
			/// reference is deleted straight away so local reference slots are not used up.
			/// </summary>
			public IAnnotationToolbarListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The delegate is built on the first request and reused after that; no lock guards it,
			/// so concurrent first calls may each build an equivalent delegate, with the last
			/// assignment kept.
			/// </summary>
			static Delegate? cb_annotationToolbarHeight;
#pragma warning disable 0169
			static Delegate GetAnnotationToolbarHeightHandler ()
			{
				if (cb_annotationToolbarHeight == null)
					cb_annotationToolbarHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_AnnotationToolbarHeight);
				return cb_annotationToolbarHeight;
			}

			/// <summary>
			/// Entry point for a call arriving from Java. It finds the managed object for
			/// native__this without taking ownership of the handle (DoNotTransfer) and returns its
			/// int result to the Java caller.
			/// </summary>
			static int n_AnnotationToolbarHeight (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IAnnotationToolbarListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.AnnotationToolbarHeight ();
			}
#pragma warning restore 0169

			/// <summary>
			/// The method ID is cached per instance rather than statically, because it is resolved
			/// against this instance's class_ref.
			/// </summary>
			IntPtr id_annotationToolbarHeight;
			/// <summary>
			/// The first call resolves "annotationToolbarHeight" with signature "()I" (no
			/// arguments, returns int), and later calls reuse the cached ID.
			/// </summary>
			public unsafe int AnnotationToolbarHeight ()
			{
				if (id_annotationToolbarHeight == IntPtr.Zero)
					id_annotationToolbarHeight = JNIEnv.GetMethodID (class_ref, "annotationToolbarHeight", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_annotationToolbarHeight);
			}

			static Delegate? cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_;
#pragma warning disable 0169
			static Delegate GetOnInkEditSelected_Lcom_pdftron_pdf_Annot_Handler ()
			{
				if (cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_ == null)
					cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnInkEditSelected_Lcom_pdftron_pdf_Annot_);
				return cb_onInkEditSelected_Lcom_pdftron_pdf_Annot_;
			}

			static void n_OnInkEditSelected_Lcom_pdftron_pdf_Annot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_annot)
			{
				// Both handles belong to the Java caller, so neither conversion takes ownership;
				// the null-forgiving operators assume both resolve to objects.
				var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IAnnotationToolbarListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var annot = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_annot, JniHandleOwnership.DoNotTransfer)!;
				__this.OnInkEditSelected (annot);
			}
#pragma warning restore 0169

			IntPtr id_onInkEditSelected_Lcom_pdftron_pdf_Annot_;
			public unsafe void OnInkEditSelected (global::ixratra.PDF.Annot annot)
			{
				if (id_onInkEditSelected_Lcom_pdftron_pdf_Annot_ == IntPtr.Zero)
					id_onInkEditSelected_Lcom_pdftron_pdf_Annot_ = JNIEnv.GetMethodID (class_ref, "onInkEditSelected", "(Lcom/pdftron/pdf/Annot;)V");
				// The argument array lives on the stack only for this call. GC.KeepAlive after the
				// call keeps the managed annot wrapper, and with it the handle copied into the
				// JValue, alive until Java returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (annot);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onInkEditSelected_Lcom_pdftron_pdf_Annot_, __args);
				GC.KeepAlive (annot);
			}

			static Delegate? cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
#pragma warning disable 0169
			static Delegate GetOnOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
			{
				if (cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
					cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_);
				return cb_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
			}

			/// <summary>
			/// ToolMode arrives as a Java object handle rather than a number, so it is converted
			/// with GetObject just like an annotation.
			/// </summary>
			static void n_OnOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IAnnotationToolbarListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnOpenAnnotationToolbar (p0);
			}
#pragma warning restore 0169

			IntPtr id_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
			/// <summary>
			/// The signature uses "$" because ToolMode is a nested Java class of ToolManager; the
			/// Java method gets the single ToolMode argument and returns nothing.
			/// </summary>
			public unsafe void OnOpenAnnotationToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0)
			{
				if (id_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == IntPtr.Zero)
					id_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNIEnv.GetMethodID (class_ref, "onOpenAnnotationToolbar", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onOpenAnnotationToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_, __args);
				// Keeps the ToolMode wrapper alive until the JNI call has returned, because only
				// its raw handle was copied into the argument array.
				GC.KeepAlive (p0);
			}

			static Delegate? cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
#pragma warning disable 0169
			static Delegate GetOnOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
			{
				if (cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
					cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_);
				return cb_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
			}

			static void n_OnOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IAnnotationToolbarListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnOpenEditToolbar (p0);
			}
#pragma warning restore 0169

			IntPtr id_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
			/// <summary>
			/// Same lookup, argument and KeepAlive steps as OnOpenAnnotationToolbar, but on the
			/// Java method "onOpenEditToolbar".
			/// </summary>
			public unsafe void OnOpenEditToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0)
			{
				if (id_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == IntPtr.Zero)
					id_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNIEnv.GetMethodID (class_ref, "onOpenEditToolbar", "(Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onOpenEditToolbar_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_, __args);
				GC.KeepAlive (p0);
			}

			static Delegate? cb_toolbarHeight;
#pragma warning disable 0169
			static Delegate GetToolbarHeightHandler ()
			{
				if (cb_toolbarHeight == null)
					cb_toolbarHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ToolbarHeight);
				return cb_toolbarHeight;
			}

			static int n_ToolbarHeight (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IAnnotationToolbarListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ToolbarHeight ();
			}
#pragma warning restore 0169

			IntPtr id_toolbarHeight;
			/// <summary>
			/// Same pattern as AnnotationToolbarHeight, resolving "toolbarHeight" with signature
			/// "()I".
			/// </summary>
			public unsafe int ToolbarHeight ()
			{
				if (id_toolbarHeight == IntPtr.Zero)
					id_toolbarHeight = JNIEnv.GetMethodID (class_ref, "toolbarHeight", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_toolbarHeight);
			}

			/// <summary>
			/// Static member data tying this wrapper to the Java name
			/// "com/pdftron/pdf/tools/ToolManager$AnnotationToolbarListener". java_class_ref,
			/// JniPeerMembers and ThresholdType all read from it.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/pdftron/pdf/tools/ToolManager$AnnotationToolbarListener", typeof (IAnnotationToolbarListenerInvoker));
		}
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.tools']/interface[@name='ToolManager.AnnotationToolbarListener']"
		[global::Android.Runtime.Register("mono/com/pdftron/pdf/tools/ToolManager_AnnotationToolbarListenerImplementor")]
		internal sealed class IAnnotationToolbarListenerImplementor : global::Java.Lang.Object, IAnnotationToolbarListener
		{
			/// <summary>
			/// Passed as the sender argument to every EventHandler field below; the two height
			/// delegates take no sender.
			/// </summary>
			object sender;

			/// <summary>
			/// Unlike the EventHandler fields, this delegate returns the int that goes back to
			/// Java. If several methods are combined into it, C# multicast rules make the last
			/// one's return value the result.
			/// </summary>
			public AnnotationToolbarAnnotationToolbarHeightHandler AnnotationToolbarHeightHandler;
			public global::System.EventHandler<InkEditSelectedEventArgs> OnInkEditSelectedHandler;
			public global::System.EventHandler<OpenAnnotationToolbarEventArgs> OnOpenAnnotationToolbarHandler;
			public global::System.EventHandler<OpenEditToolbarEventArgs> OnOpenEditToolbarHandler;
			public AnnotationToolbarToolbarHeightHandler ToolbarHeightHandler;

			/// <summary>
			/// Creates the Java peer in the same two steps as the annotation modification
			/// implementor, then stores sender.
			/// </summary>
			public IAnnotationToolbarListenerImplementor (object sender)
				: base (
					JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/tools/ToolManager_AnnotationToolbarListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Returns the handler's value, or default(int), which is 0, when no handler is set.
			/// For example, with no subscriber Java receives a toolbar height of 0.
			/// </summary>
			public int AnnotationToolbarHeight ()
			{
				var __h = AnnotationToolbarHeightHandler;
				return __h != null ? __h () : default (int);
			}
			public void OnInkEditSelected (global::ixratra.PDF.Annot annot)
			{
				var __h = OnInkEditSelectedHandler;
				if (__h != null)
					__h (sender, new InkEditSelectedEventArgs (annot));
			}
			public void OnOpenAnnotationToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0)
			{
				var __h = OnOpenAnnotationToolbarHandler;
				if (__h != null)
					__h (sender, new OpenAnnotationToolbarEventArgs (p0));
			}
			public void OnOpenEditToolbar (global::pdftron.PDF.Tools.ToolManager.ToolMode p0)
			{
				var __h = OnOpenEditToolbarHandler;
				if (__h != null)
					__h (sender, new OpenEditToolbarEventArgs (p0));
			}
			/// <summary>
			/// Same fallback as AnnotationToolbarHeight: 0 when ToolbarHeightHandler is null.
			/// </summary>
			public int ToolbarHeight ()
			{
				var __h = ToolbarHeightHandler;
				return __h != null ? __h () : default (int);
			}

			/// <summary>
			/// Returns true only when all five handler fields are null, including the two height
			/// delegates.
			/// </summary>
			internal static bool __IsEmpty (IAnnotationToolbarListenerImplementor value)
			{
				return value.AnnotationToolbarHeightHandler == null && value.OnInkEditSelectedHandler == null && value.OnOpenAnnotationToolbarHandler == null && value.OnOpenEditToolbarHandler == null && value.ToolbarHeightHandler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.tools']/interface[@name='ToolManager.BasicAnnotationListener']"
		[global::Android.Runtime.Register("com/pdftron/pdf/tools/ToolManager$BasicAnnotationListener", DoNotGenerateAcw=true)]
		internal partial class IBasicAnnotationListenerInvoker : global::Java.Lang.Object, IBasicAnnotationListener
		{
			/// <summary>
			/// The members through the constructor follow the same pattern as the
			/// AnnotationToolbarListener invoker, but are bound to the Java interface
			/// "BasicAnnotationListener".
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return class_ref;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			IntPtr class_ref;

			public static new global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects a handle whose object does not implement the Java BasicAnnotationListener
			/// interface, before the base constructor keeps it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.ToolManager.BasicAnnotationListener"));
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
			/// Holds its own global reference to the object's class, which Dispose releases, so
			/// method lookups stay valid for the wrapper's whole lifetime.
			/// </summary>
			public IBasicAnnotationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_onAnnotationSelected_Lcom_pdftron_pdf_Annot_I;
#pragma warning disable 0169
			/// <summary>
			/// The delegate that adapts n_OnAnnotationSelected is built lazily on the first request
			/// and then reused.
			/// </summary>
			static Delegate? GetOnAnnotationSelected_Lcom_pdftron_pdf_Annot_IHandler ()
			{
				if (cb_onAnnotationSelected_Lcom_pdftron_pdf_Annot_I == null)
					cb_onAnnotationSelected_Lcom_pdftron_pdf_Annot_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnAnnotationSelected_Lcom_pdftron_pdf_Annot_I);
				return cb_onAnnotationSelected_Lcom_pdftron_pdf_Annot_I;
			}

			/// <summary>
			/// The page number arrives as a plain JNI int and is passed through as is; only the
			/// annotation handle needs converting to a managed object.
			/// </summary>
			static void n_OnAnnotationSelected_Lcom_pdftron_pdf_Annot_I (IntPtr jnienv, IntPtr native__this, IntPtr native_annot, int pageNum)
			{
				var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var annot = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Annot> (native_annot, JniHandleOwnership.DoNotTransfer)!;
				__this.OnAnnotationSelected (annot, pageNum);
			}
#pragma warning restore 0169

			IntPtr id_onAnnotationSelected_Lcom_pdftron_pdf_Annot_I;
			/// <summary>
			/// Signature "(Lcom/pdftron/pdf/Annot;I)V" matches the two JValues in order: the
			/// annotation, then the int page number.
			/// </summary>
			public unsafe void OnAnnotationSelected (global::ixratra.PDF.Annot annot, int pageNum)
			{
				if (id_onAnnotationSelected_Lcom_pdftron_pdf_Annot_I == IntPtr.Zero)
					id_onAnnotationSelected_Lcom_pdftron_pdf_Annot_I = JNIEnv.GetMethodID (class_ref, "onAnnotationSelected", "(Lcom/pdftron/pdf/Annot;I)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (annot);
				__args [1] = new JValue (pageNum);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAnnotationSelected_Lcom_pdftron_pdf_Annot_I, __args);
				// Only annot is kept alive, because pageNum is a value type with no managed object
				// behind it.
				GC.KeepAlive (annot);
			}

			static Delegate? cb_onAnnotationUnselected;
#pragma warning disable 0169
			static Delegate? GetOnAnnotationUnselectedHandler ()
			{
				if (cb_onAnnotationUnselected == null)
					cb_onAnnotationUnselected = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnnotationUnselected);
				return cb_onAnnotationUnselected;
			}

			/// <summary>
			/// Takes no arguments besides the receiver, so it only resolves the managed object and
			/// forwards the call.
			/// </summary>
			static void n_OnAnnotationUnselected (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnAnnotationUnselected ();
			}
#pragma warning restore 0169

			IntPtr id_onAnnotationUnselected;
			/// <summary>
			/// With no arguments, the call needs no argument array and no KeepAlive.
			/// </summary>
			public unsafe void OnAnnotationUnselected ()
			{
				if (id_onAnnotationUnselected == IntPtr.Zero)
					id_onAnnotationUnselected = JNIEnv.GetMethodID (class_ref, "onAnnotationUnselected", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAnnotationUnselected);
			}

			static Delegate? cb_onInterceptAnnotationHandling_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
#pragma warning disable 0169
			static Delegate? GetOnInterceptAnnotationHandling_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_Handler ()
			{
				if (cb_onInterceptAnnotationHandling_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == null)
					cb_onInterceptAnnotationHandling_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnInterceptAnnotationHandling_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_);
				return cb_onInterceptAnnotationHandling_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
			}

			/// <summary>
			/// Converts all three handles without taking ownership. extra has no null-forgiving
			/// operator because the Bundle may be null.
			/// </summary>
			static bool n_OnInterceptAnnotationHandling_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_annot, IntPtr native_extra, IntPtr native_toolMode)
			{
				var __this = global::Java.Lang.Object.GetObject<pdftron.PDF.Tools.ToolManager.IBasicAnnotationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var annot = global::Java.Lang.Object.GetObject<ixratra.PDF.Annot> (native_annot, JniHandleOwnership.DoNotTransfer)!;
				var extra = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_extra, JniHandleOwnership.DoNotTransfer);
				var toolMode = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.ToolMode> (native_toolMode, JniHandleOwnership.DoNotTransfer)!;
				// The managed implementation's decision is returned to the Java caller as a JNI
				// boolean.
				bool __ret = __this.OnInterceptAnnotationHandling (annot, extra, toolMode);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_onInterceptAnnotationHandling_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_;
			/// <summary>
			/// The signature ends in "Z", so the Java method returns a boolean. The three arguments
			/// are packed in the order annotation, Bundle, ToolMode, and a null extra is passed as
			/// a null Java reference.
			/// </summary>
			public unsafe bool OnInterceptAnnotationHandling (global::ixratra.PDF.Annot annot, global::Android.OS.Bundle? extra, global::pdftron.PDF.Tools.ToolManager.ToolMode toolMode)
			{
				if (id_onInterceptAnnotationHandling_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ == IntPtr.Zero)
					id_onInterceptAnnotationHandling_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_ = JNIEnv.GetMethodID (class_ref, "onInterceptAnnotationHandling", "(Lcom/pdftron/pdf/Annot;Landroid/os/Bundle;Lcom/pdftron/pdf/tools/ToolManager$ToolMode;)Z");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (annot);
				__args [1] = new JValue (extra);
				__args [2] = new JValue (toolMode);
				bool __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onInterceptAnnotationHandling_Lcom_pdftron_pdf_Annot_Landroid_os_Bundle_Lcom_pdftron_pdf_tools_ToolManager_ToolMode_, __args);
				// All three wrappers are kept alive until the call returns, because only their raw
				// handles went into the argument array.
				GC.KeepAlive (annot);
				GC.KeepAlive (extra);
				GC.KeepAlive (toolMode);
				return __rm;
			}

			static Delegate? cb_onInterceptDialog_Landroid_app_AlertDialog_;
			IntPtr id_onInterceptDialog_Landroid_app_AlertDialog_;
		}
	}
}
