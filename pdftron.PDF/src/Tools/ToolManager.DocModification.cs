/*
 * Connects two Java listener interfaces of the tool manager with .NET code through JNI. Each
 * invoker class wraps a Java object handle so managed code can call the listener: a call looks up
 * the JNI method ID on the object's runtime class the first time, caches it, packs the arguments
 * into a stack-allocated JValue array and calls into Java. The static n_ methods go the other way:
 * they turn raw JNI handles back into managed objects and forward the call to the managed
 * implementation, and the Get…Handler methods wrap them as delegates that are created once and
 * kept in static fields. The implementor class is a Java-visible object whose
 * document-modification callbacks raise its EventHandler fields with a fixed sender. The EventArgs
 * classes carry the page numbers or page lists for those events.
 */
using System;
using System.Collections.Generic;
using Java.Interop;
using Android.Runtime;

namespace pdftron.PDF.Tools {
	public partial class ToolManager : global::Java.Lang.Object, IJavaObject, IDisposable, global::ixratra.PDF.PDFViewCtrl.IActionCompletedListener, global::ixratra.PDF.PDFViewCtrl.IToolManager {

		internal partial class IPdfDocModificationListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener {

			/// <summary>
			/// Runs inside the base(...) argument list, so the check happens before the base class
			/// stores the handle. If the Java object is not an instance of java_class_ref, it
			/// throws an InvalidCastException that names the object's actual Java class, and no
			/// wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.ToolManager.PdfDocModificationListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference taken in the constructor before the base class
			/// tears down the peer. Zeroing the field afterwards means a second Dispose call finds
			/// IntPtr.Zero and skips DeleteGlobalRef, so the same reference is not deleted twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The handle has already passed Validate by the time this body runs, and the base
			/// class owns it according to transfer.
			/// </summary>
			public IPdfDocModificationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference to the object's concrete runtime class,
				// and that reference lasts only for the current JNI frame. Promoting it to a
				// global reference lets later method-ID lookups use it from any call. The local
				// copy is then deleted so it does not keep a slot in the local reference table.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Builds the delegate around n_OnAllAnnotationsRemoved only on the first request and
			/// returns the cached instance afterwards. Holding it in a static field keeps the
			/// delegate reachable for the life of the type.
			/// </summary>
			static Delegate GetOnAllAnnotationsRemovedHandler ()
			{
				if (cb_onAllAnnotationsRemoved == null)
					cb_onAllAnnotationsRemoved = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAllAnnotationsRemoved);
				return cb_onAllAnnotationsRemoved;
			}

			/// <summary>
			/// Entry point from Java. It resolves the managed object behind native__this with
			/// DoNotTransfer, so the JNI caller keeps ownership of the reference, and forwards the
			/// call with no arguments.
			/// </summary>
			static void n_OnAllAnnotationsRemoved (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnAllAnnotationsRemoved ();
			}

			/// <summary>
			/// Calls the Java method on the wrapped object. The method ID is resolved by name and
			/// JNI signature "()V" (no parameters, void result) on class_ref on the first call, and
			/// the cached ID is reused after that.
			/// </summary>
			public void OnAllAnnotationsRemoved ()
			{
				if (id_onAllAnnotationsRemoved == IntPtr.Zero)
					id_onAllAnnotationsRemoved = JNIEnv.GetMethodID (class_ref, "onAllAnnotationsRemoved", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAllAnnotationsRemoved);
			}

			/// <summary>
			/// Same lazy create-once caching as the other handler getters, here for the
			/// annotation-action callback.
			/// </summary>
			static Delegate GetOnAnnotationActionHandler ()
			{
				if (cb_onAnnotationAction == null)
					cb_onAnnotationAction = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnnotationAction);
				return cb_onAnnotationAction;
			}

			/// <summary>
			/// Forwards a parameterless Java callback to the managed listener without taking
			/// ownership of native__this.
			/// </summary>
			static void n_OnAnnotationAction (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnAnnotationAction ();
			}

			/// <summary>
			/// Looks up the ID for "onAnnotationAction" with signature "()V" once, then invokes the
			/// method with no argument array.
			/// </summary>
			public void OnAnnotationAction ()
			{
				if (id_onAnnotationAction == IntPtr.Zero)
					id_onAnnotationAction = JNIEnv.GetMethodID (class_ref, "onAnnotationAction", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAnnotationAction);
			}

			/// <summary>
			/// Caches the wrapped delegate for the bookmark callback on the first request.
			/// </summary>
			static Delegate GetOnBookmarkModifiedHandler ()
			{
				if (cb_onBookmarkModified == null)
					cb_onBookmarkModified = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnBookmarkModified);
				return cb_onBookmarkModified;
			}

			/// <summary>
			/// Resolves the managed listener for the Java caller's object and forwards the call.
			/// </summary>
			static void n_OnBookmarkModified (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnBookmarkModified ();
			}

			/// <summary>
			/// Same lazy method-ID lookup and void call pattern, for "onBookmarkModified".
			/// </summary>
			public void OnBookmarkModified ()
			{
				if (id_onBookmarkModified == IntPtr.Zero)
					id_onBookmarkModified = JNIEnv.GetMethodID (class_ref, "onBookmarkModified", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBookmarkModified);
			}

			/// <summary>
			/// The delegate type Action&lt;IntPtr, IntPtr, int, int&gt; matches the JNI environment
			/// pointer, the object handle and the two int parameters of the Java method.
			/// </summary>
			static Delegate GetOnPageMoved_IIHandler ()
			{
				if (cb_onPageMoved_II == null)
					cb_onPageMoved_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnPageMoved_II);
				return cb_onPageMoved_II;
			}

			/// <summary>
			/// The two ints arrive as plain JNI values and reach the managed OnPageMoved unchanged,
			/// in the same order.
			/// </summary>
			static void n_OnPageMoved_II (IntPtr jnienv, IntPtr native__this, int from, int to)
			{
				global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnPageMoved (from, to);
			}

			/// <summary>
			/// The JNI signature "(II)V" declares two int parameters and a void result, and must
			/// match the Java method exactly or the lookup fails.
			/// </summary>
			public unsafe void OnPageMoved (int from, int to)
			{
				if (id_onPageMoved_II == IntPtr.Zero)
					id_onPageMoved_II = JNIEnv.GetMethodID (class_ref, "onPageMoved", "(II)V");
				// The argument array lives on this method's stack and is valid only until the
				// method returns, which is enough because CallVoidMethod is synchronous. For
				// example, OnPageMoved(3, 5) leaves 3 in __args[0] and 5 in __args[1], matching
				// the parameter order of "(II)V".
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (from);
				__args [1] = new JValue (to);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPageMoved_II, __args);
			}

			/// <summary>
			/// The delegate takes three IntPtrs: the environment, the object and the java.util.List
			/// handle.
			/// </summary>
			static Delegate GetOnPagesAdded_Ljava_util_List_Handler ()
			{
				if (cb_onPagesAdded_Ljava_util_List_ == null)
					cb_onPagesAdded_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPagesAdded_Ljava_util_List_);
				return cb_onPagesAdded_Ljava_util_List_;
			}

			/// <summary>
			/// Wraps the incoming list handle as an IList&lt;Integer&gt; with DoNotTransfer, so the
			/// reference stays owned by the Java caller, then hands it to the managed listener.
			/// </summary>
			static void n_OnPagesAdded_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pageList)
			{
				global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_pageList, JniHandleOwnership.DoNotTransfer);
				__this.OnPagesAdded (pageList);
			}

			/// <summary>
			/// Calls Java's onPagesAdded with signature "(Ljava/util/List;)V", a single List
			/// parameter.
			/// </summary>
			public unsafe void OnPagesAdded (global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList)
			{
				if (id_onPagesAdded_Ljava_util_List_ == IntPtr.Zero)
					id_onPagesAdded_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onPagesAdded", "(Ljava/util/List;)V");
				// ToLocalJniHandle produces a local JNI reference to a Java list for the managed
				// pageList, and that reference becomes the single object argument.
				IntPtr native_pageList = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (pageList);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_pageList);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPagesAdded_Ljava_util_List_, __args);
				// The local reference is deleted once the call returns, so repeated notifications
				// do not pile up local references in a long-lived JNI frame.
				JNIEnv.DeleteLocalRef (native_pageList);
			}

			/// <summary>
			/// Caches the delegate for the crop callback, which carries no arguments.
			/// </summary>
			static Delegate GetOnPagesCroppedHandler ()
			{
				if (cb_onPagesCropped == null)
					cb_onPagesCropped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPagesCropped);
				return cb_onPagesCropped;
			}

			/// <summary>
			/// Forwards the crop notification from Java to the managed listener.
			/// </summary>
			static void n_OnPagesCropped (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnPagesCropped ();
			}

			/// <summary>
			/// Resolves "onPagesCropped" with signature "()V" on first use.
			/// </summary>
			public void OnPagesCropped ()
			{
				if (id_onPagesCropped == IntPtr.Zero)
					id_onPagesCropped = JNIEnv.GetMethodID (class_ref, "onPagesCropped", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPagesCropped);
			}

			/// <summary>
			/// Same three-IntPtr delegate shape as the other list-carrying callbacks.
			/// </summary>
			static Delegate GetOnPagesDeleted_Ljava_util_List_Handler ()
			{
				if (cb_onPagesDeleted_Ljava_util_List_ == null)
					cb_onPagesDeleted_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPagesDeleted_Ljava_util_List_);
				return cb_onPagesDeleted_Ljava_util_List_;
			}

			/// <summary>
			/// Converts the list handle without taking ownership and forwards the call to
			/// OnPagesDeleted.
			/// </summary>
			static void n_OnPagesDeleted_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pageList)
			{
				global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_pageList, JniHandleOwnership.DoNotTransfer);
				__this.OnPagesDeleted (pageList);
			}

			/// <summary>
			/// Converts the managed list to a local reference, passes it as the only argument, and
			/// deletes that reference after the call.
			/// </summary>
			public unsafe void OnPagesDeleted (global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList)
			{
				if (id_onPagesDeleted_Ljava_util_List_ == IntPtr.Zero)
					id_onPagesDeleted_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onPagesDeleted", "(Ljava/util/List;)V");
				IntPtr native_pageList = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (pageList);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_pageList);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPagesDeleted_Ljava_util_List_, __args);
				JNIEnv.DeleteLocalRef (native_pageList);
			}

			/// <summary>
			/// Caches the delegate for the rotation callback.
			/// </summary>
			static Delegate GetOnPagesRotated_Ljava_util_List_Handler ()
			{
				if (cb_onPagesRotated_Ljava_util_List_ == null)
					cb_onPagesRotated_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPagesRotated_Ljava_util_List_);
				return cb_onPagesRotated_Ljava_util_List_;
			}

			/// <summary>
			/// Same list-handle conversion as the added and deleted callbacks, here for
			/// OnPagesRotated.
			/// </summary>
			static void n_OnPagesRotated_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pageList)
			{
				global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_pageList, JniHandleOwnership.DoNotTransfer);
				__this.OnPagesRotated (pageList);
			}

			/// <summary>
			/// Calls "onPagesRotated" with signature "(Ljava/util/List;)V" and frees the temporary
			/// local list reference afterwards.
			/// </summary>
			public unsafe void OnPagesRotated (global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList)
			{
				if (id_onPagesRotated_Ljava_util_List_ == IntPtr.Zero)
					id_onPagesRotated_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onPagesRotated", "(Ljava/util/List;)V");
				IntPtr native_pageList = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (pageList);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_pageList);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPagesRotated_Ljava_util_List_, __args);
				JNIEnv.DeleteLocalRef (native_pageList);
			}

			/// <summary>
			/// Binds this invoker type to the Java interface's JNI class name. The '$' marks a
			/// nested type, as JNI names require.
			/// </summary>
			internal static readonly JniPeerMembers _members =  new JniPeerMembers ("com/pdftron/pdf/tools/ToolManager$PdfDocModificationListener", typeof (IPdfDocModificationListenerInvoker));
		}

		/// <summary>
		/// Holds the two page numbers of a move. Both are set once in the constructor and exposed
		/// only through read-only properties, so handlers cannot change them.
		/// </summary>
		public class PageMovedEventArgs : EventArgs {
			public PageMovedEventArgs (int from, int to)
			{
				this.from = from;
				this.to = to;
			}

			int from;
			public int From {
				get { return from; }
			}

			int to;
			public int To {
				get { return to; }
			}
		}

		/// <summary>
		/// Stores the list given to the constructor by reference. PageList returns that same
		/// object, and a null list is stored and returned as is.
		/// </summary>
		public class PagesAddedEventArgs : EventArgs {
			public PagesAddedEventArgs (global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList)
			{
				this.pageList = pageList;
			}

			global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList;
			public global::System.Collections.Generic.IList<global::Java.Lang.Integer> PageList {
				get { return pageList; }
			}
		}

		/// <summary>
		/// Same shape as PagesAddedEventArgs; it carries the list reported by OnPagesDeleted.
		/// </summary>
		public class PagesDeletedEventArgs : EventArgs {
			public PagesDeletedEventArgs (global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList)
			{
				this.pageList = pageList;
			}

			global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList;
			public global::System.Collections.Generic.IList<global::Java.Lang.Integer> PageList {
				get { return pageList; }
			}
		}

		/// <summary>
		/// Same shape again; it carries the list reported by OnPagesRotated.
		/// </summary>
		public class PagesRotatedEventArgs : EventArgs {
			public PagesRotatedEventArgs (global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList)
			{
				this.pageList = pageList;
			}

			global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList;
			public global::System.Collections.Generic.IList<global::Java.Lang.Integer> PageList {
				get { return pageList; }
			}
		}

		/// <summary>
		/// Register gives the Java class name under which this type is visible to Java, so Java
		/// code sees an object of that class that implements the listener interface.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/pdftron/pdf/tools/ToolManager_PdfDocModificationListenerImplementor")]
		internal sealed class IPdfDocModificationListenerImplementor : global::Java.Lang.Object, IJavaObject, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener {
			/// <summary>
			/// Passed as the sender argument to every handler. It is set only in the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// StartCreateInstance creates the Java instance for the no-argument constructor "()V".
			/// TransferLocalRef hands the returned local reference to the base class, which takes
			/// ownership of it.
			/// </summary>
			public IPdfDocModificationListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pdftron/pdf/tools/ToolManager_PdfDocModificationListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				// Completes construction of the Java object on the handle the base class now
				// holds. The sender is stored only after this step.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Each callback copies its handler field into a local before testing it. A handler
			/// cleared between the null check and the call therefore cannot cause a
			/// NullReferenceException. With no handler attached, the callback does nothing.
			/// </summary>
			public EventHandler OnAllAnnotationsRemovedHandler;
			public void OnAllAnnotationsRemoved ()
			{
				var __h = OnAllAnnotationsRemovedHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Raises the handler with a fresh empty EventArgs, since the Java callback has no
			/// data.
			/// </summary>
			public EventHandler OnAnnotationActionHandler;
			public void OnAnnotationAction ()
			{
				var __h = OnAnnotationActionHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Same copy-then-check pattern for bookmark changes.
			/// </summary>
			public EventHandler OnBookmarkModifiedHandler;
			public void OnBookmarkModified ()
			{
				var __h = OnBookmarkModifiedHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// A new PageMovedEventArgs is built for each call. For example, OnPageMoved(2, 7)
			/// raises the handler with From equal to 2 and To equal to 7.
			/// </summary>
			public EventHandler<global::pdftron.PDF.Tools.ToolManager.PageMovedEventArgs> OnPageMovedHandler;
			public void OnPageMoved (int from, int to)
			{
				var __h = OnPageMovedHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Tools.ToolManager.PageMovedEventArgs (from, to));
			}

			/// <summary>
			/// The list from Java is placed in PagesAddedEventArgs as received.
			/// </summary>
			public EventHandler<global::pdftron.PDF.Tools.ToolManager.PagesAddedEventArgs> OnPagesAddedHandler;
			public void OnPagesAdded (global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList)
			{
				var __h = OnPagesAddedHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Tools.ToolManager.PagesAddedEventArgs (pageList));
			}

			/// <summary>
			/// Crop notifications raise a plain EventArgs because no page data is passed.
			/// </summary>
			public EventHandler OnPagesCroppedHandler;
			public void OnPagesCropped ()
			{
				var __h = OnPagesCroppedHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Wraps the deleted-pages list in PagesDeletedEventArgs before raising the handler.
			/// </summary>
			public EventHandler<global::pdftron.PDF.Tools.ToolManager.PagesDeletedEventArgs> OnPagesDeletedHandler;
			public void OnPagesDeleted (global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList)
			{
				var __h = OnPagesDeletedHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Tools.ToolManager.PagesDeletedEventArgs (pageList));
			}

			/// <summary>
			/// Wraps the rotated-pages list in PagesRotatedEventArgs before raising the handler.
			/// </summary>
			public EventHandler<global::pdftron.PDF.Tools.ToolManager.PagesRotatedEventArgs> OnPagesRotatedHandler;
			public void OnPagesRotated (global::System.Collections.Generic.IList<global::Java.Lang.Integer> pageList)
			{
				var __h = OnPagesRotatedHandler;
				if (__h != null)
					__h (sender, new global::pdftron.PDF.Tools.ToolManager.PagesRotatedEventArgs (pageList));
			}

			/// <summary>
			/// Returns true only when all eight handler fields are null, meaning no callback has a
			/// subscriber; any single non-null handler makes it false. The value must not be null,
			/// because its fields are read directly.
			/// </summary>
			internal static bool __IsEmpty (IPdfDocModificationListenerImplementor value)
			{
				return value.OnAllAnnotationsRemovedHandler == null && value.OnAnnotationActionHandler == null && value.OnBookmarkModifiedHandler == null && value.OnPageMovedHandler == null && value.OnPagesAddedHandler == null && value.OnPagesCroppedHandler == null && value.OnPagesDeletedHandler == null && value.OnPagesRotatedHandler == null;
			}
		}

		[global::Android.Runtime.Register ("com/pdftron/pdf/tools/ToolManager$PreToolManagerListener", DoNotGenerateAcw=true)]
		internal partial class IPreToolManagerListenerInvoker : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener {

			/// <summary>
			/// JNI handle of the Java interface class, taken from _members and used by Validate. By
			/// contrast, class_ref is the object's runtime class, which is used for the method
			/// lookups.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Exposes the shared _members to the Java.Lang.Object base class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the runtime class held in class_ref as this peer's class. After Dispose that
			/// value is IntPtr.Zero.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Reports the managed peer type registered in _members.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference created in the constructor and released in Dispose. Every method-ID
			/// lookup in this class depends on it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The new modifier hides the inherited GetObject, so callers get the result already
			/// typed as the listener interface. Ownership of the handle follows transfer.
			/// </summary>
			public static new global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener> (handle, transfer);
			}

			/// <summary>
			/// Same instance check as the other invoker, but against the pre-tool-manager listener
			/// interface. On failure the message names that interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.tools.ToolManager.PreToolManagerListener"));
				return handle;
			}

			/// <summary>
			/// Frees class_ref once and clears it before base disposal, so disposing twice does no
			/// second delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Takes a global reference to the runtime class and drops the local one, as in the
			/// other invoker.
			/// </summary>
			public IPreToolManagerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache for the double-tap callback delegate. It is filled by the getter below
			/// on first use.
			/// </summary>
			static Delegate cb_onDoubleTap_Landroid_view_MotionEvent_;
			static Delegate GetOnDoubleTap_Landroid_view_MotionEvent_Handler ()
			{
				if (cb_onDoubleTap_Landroid_view_MotionEvent_ == null)
					cb_onDoubleTap_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnDoubleTap_Landroid_view_MotionEvent_);
				return cb_onDoubleTap_Landroid_view_MotionEvent_;
			}

			/// <summary>
			/// Converts both the listener and the MotionEvent with DoNotTransfer. The bool returned
			/// by the managed OnDoubleTap goes back to Java unchanged.
			/// </summary>
			static bool n_OnDoubleTap_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
			{
				global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
				return __this.OnDoubleTap (e);
			}

			/// <summary>
			/// Per-instance method-ID cache. Zero means the ID has not been looked up yet for this
			/// object.
			/// </summary>
			IntPtr id_onDoubleTap_Landroid_view_MotionEvent_;
			/// <summary>
			/// The "Z" at the end of the signature marks a boolean result, which CallBooleanMethod
			/// returns.
			/// </summary>
			public unsafe bool OnDoubleTap (global::Android.Views.MotionEvent e)
			{
				if (id_onDoubleTap_Landroid_view_MotionEvent_ == IntPtr.Zero)
					id_onDoubleTap_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onDoubleTap", "(Landroid/view/MotionEvent;)Z");
				JValue* __args = stackalloc JValue [1];
				// A null MotionEvent is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				bool __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onDoubleTap_Landroid_view_MotionEvent_, __args);
				return __rm;
			}

			/// <summary>
			/// Delegate shape: environment, object, the int p0, the KeyEvent handle, and a bool
			/// result.
			/// </summary>
			static Delegate cb_onKeyUp_ILandroid_view_KeyEvent_;
			static Delegate GetOnKeyUp_ILandroid_view_KeyEvent_Handler ()
			{
				if (cb_onKeyUp_ILandroid_view_KeyEvent_ == null)
					cb_onKeyUp_ILandroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool>) n_OnKeyUp_ILandroid_view_KeyEvent_);
				return cb_onKeyUp_ILandroid_view_KeyEvent_;
			}

			/// <summary>
			/// p0 passes through as a plain int, while p1 is turned from a handle into a KeyEvent
			/// without taking ownership.
			/// </summary>
			static bool n_OnKeyUp_ILandroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.KeyEvent p1 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p1, JniHandleOwnership.DoNotTransfer);
				return __this.OnKeyUp (p0, p1);
			}

			IntPtr id_onKeyUp_ILandroid_view_KeyEvent_;
			/// <summary>
			/// The signature "(ILandroid/view/KeyEvent;)Z" puts the int first and the KeyEvent
			/// second, which is the order __args is filled in.
			/// </summary>
			public unsafe bool OnKeyUp (int p0, global::Android.Views.KeyEvent p1)
			{
				if (id_onKeyUp_ILandroid_view_KeyEvent_ == IntPtr.Zero)
					id_onKeyUp_ILandroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "onKeyUp", "(ILandroid/view/KeyEvent;)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// A null p1 becomes a Java null.
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				bool __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onKeyUp_ILandroid_view_KeyEvent_, __args);
				return __rm;
			}

			/// <summary>
			/// Caches the long-press delegate on the first request.
			/// </summary>
			static Delegate cb_onLongPress_Landroid_view_MotionEvent_;
			static Delegate GetOnLongPress_Landroid_view_MotionEvent_Handler ()
			{
				if (cb_onLongPress_Landroid_view_MotionEvent_ == null)
					cb_onLongPress_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnLongPress_Landroid_view_MotionEvent_);
				return cb_onLongPress_Landroid_view_MotionEvent_;
			}

			/// <summary>
			/// Same conversion as for double tap, forwarding to OnLongPress.
			/// </summary>
			static bool n_OnLongPress_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
			{
				global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
				return __this.OnLongPress (e);
			}

			IntPtr id_onLongPress_Landroid_view_MotionEvent_;
			/// <summary>
			/// Looks up "onLongPress" once per instance and returns Java's boolean result.
			/// </summary>
			public unsafe bool OnLongPress (global::Android.Views.MotionEvent e)
			{
				if (id_onLongPress_Landroid_view_MotionEvent_ == IntPtr.Zero)
					id_onLongPress_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onLongPress", "(Landroid/view/MotionEvent;)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				bool __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onLongPress_Landroid_view_MotionEvent_, __args);
				return __rm;
			}

			static Delegate cb_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
			/// <summary>
			/// The Func type lists environment, object, two MotionEvent handles, two floats and the
			/// bool result, in the Java parameter order.
			/// </summary>
			static Delegate GetOnMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FFHandler ()
			{
				if (cb_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF == null)
					cb_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, float, float, bool>) n_OnMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF);
				return cb_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
			}

			/// <summary>
			/// Both events are converted without taking ownership. xDist and yDist pass through as
			/// floats.
			/// </summary>
			static bool n_OnMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF (IntPtr jnienv, IntPtr native__this, IntPtr native_e1, IntPtr native_e2, float xDist, float yDist)
			{
				global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent e1 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e1, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent e2 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e2, JniHandleOwnership.DoNotTransfer);
				return __this.OnMove (e1, e2, xDist, yDist);
			}

			IntPtr id_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF;
			/// <summary>
			/// Signature "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z": two
			/// MotionEvents, then two floats, returning boolean.
			/// </summary>
			public unsafe bool OnMove (global::Android.Views.MotionEvent e1, global::Android.Views.MotionEvent e2, float xDist, float yDist)
			{
				if (id_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF == IntPtr.Zero)
					id_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF = JNIEnv.GetMethodID (class_ref, "onMove", "(Landroid/view/MotionEvent;Landroid/view/MotionEvent;FF)Z");
				// Four slots, one per parameter. For example, OnMove(a, null, 1.5f, -2f) puts a's
				// handle in slot 0, IntPtr.Zero in slot 1, 1.5f in slot 2 and -2f in slot 3.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (e1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) e1).Handle);
				__args [1] = new JValue (e2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) e2).Handle);
				__args [2] = new JValue (xDist);
				__args [3] = new JValue (yDist);
				bool __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onMove_Landroid_view_MotionEvent_Landroid_view_MotionEvent_FF, __args);
				return __rm;
			}

			/// <summary>
			/// Static cache for the scale callback delegate.
			/// </summary>
			static Delegate cb_onScale_FF;
			static Delegate GetOnScale_FFHandler ()
			{
				if (cb_onScale_FF == null)
					cb_onScale_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScale_FF);
				return cb_onScale_FF;
			}

			/// <summary>
			/// The two floats go straight to the managed OnScale, and its bool is returned to Java.
			/// </summary>
			static bool n_OnScale_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
			{
				global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.ToolManager.IPreToolManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnScale (x, y);
			}

			IntPtr id_onScale_FF;
			/// <summary>
			/// Signature "(FF)Z": two floats in x, y order, with a boolean result.
			/// </summary>
			public unsafe bool OnScale (float x, float y)
			{
				if (id_onScale_FF == IntPtr.Zero)
					id_onScale_FF = JNIEnv.GetMethodID (class_ref, "onScale", "(FF)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (x);
				__args [1] = new JValue (y);
				bool __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onScale_FF, __args);
				return __rm;
			}

			static Delegate cb_onScaleBegin_FF;
			/// <summary>
			/// Creates the scale-begin delegate on the first request and reuses it afterwards, like
			/// the other getters.
			/// </summary>
			static Delegate GetOnScaleBegin_FFHandler ()
			{
				if (cb_onScaleBegin_FF == null)
					cb_onScaleBegin_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, bool>) n_OnScaleBegin_FF);
				return cb_onScaleBegin_FF;
			}

			IntPtr id_onScaleBegin_FF;

			static Delegate cb_onScaleEnd_FF;
			IntPtr id_onScaleEnd_FF;

			static Delegate cb_onScrollChanged_IIII;
			IntPtr id_onScrollChanged_IIII;

			static Delegate cb_onSingleTapConfirmed_Landroid_view_MotionEvent_;
			IntPtr id_onSingleTapConfirmed_Landroid_view_MotionEvent_;

			static Delegate cb_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;
			IntPtr id_onUp_Landroid_view_MotionEvent_Lcom_pdftron_pdf_PDFViewCtrl_PriorEventMode_;
		}
	}
}
