/*
 * Gives .NET code access to the Java class registered as com/pdftron/pdf/tools/UndoRedoManager.
 * Each property and method packs its arguments into JNI values, calls the Java member of the same
 * name through the shared _members table, and converts the result back. Calls also run the other
 * way: when a managed subclass overrides a virtual member, Java calls the matching n_ static
 * method. That method is found through the connector name in its Register attribute and the
 * delegate cached by its Get...Handler method, and it looks up the managed peer and calls the
 * override. Static helpers take an action string, and the nested AnnotAction exposes three Java
 * enum constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools {
	
	/// <summary>
	/// DoNotGenerateAcw=true binds this type to the existing Java class instead of emitting a Java
	/// wrapper class for it. Managed subclasses still get Java classes of their own, and that is
	/// how their overrides become reachable from Java.
	/// </summary>
	[Register ("com/pdftron/pdf/tools/UndoRedoManager", DoNotGenerateAcw=true)]
	public class UndoRedoManager : global::Java.Lang.Object, global::pdftron.PDF.Tools.ToolManager.IAnnotationModificationListener, global::pdftron.PDF.Tools.ToolManager.IPdfDocModificationListener {
		
		/// <summary>
		/// The Register attribute sits on the getter because the Java side is a method,
		/// isNextRedoEditPageAction, with JNI descriptor ()Z: no arguments and a boolean result.
		/// The third argument names the connector that routes Java calls to a managed override.
		/// </summary>
		public virtual unsafe bool IsNextRedoEditPageAction {
			[Register ("isNextRedoEditPageAction", "()Z", "GetIsNextRedoEditPageActionHandler")]
			get {
				// __id joins the Java name and descriptor with a dot, and _members uses it as the
				// key to resolve and cache the JNI method ID. It must match the Java declaration
				// exactly, or the lookup throws when the member is first used.
				const string __id = "isNextRedoEditPageAction.()Z";
				// The null argument pointer matches the empty parameter list. The call is
				// dispatched on the Java object this peer wraps, so whatever implementation that
				// object has is the one that runs.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Undo-side counterpart of IsNextRedoEditPageAction, with the same descriptor shape and
		/// connector pattern.
		/// </summary>
		public virtual unsafe bool IsNextUndoEditPageAction {
			[Register ("isNextUndoEditPageAction", "()Z", "GetIsNextUndoEditPageActionHandler")]
			get {
				const string __id = "isNextUndoEditPageAction.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Maps the Java getter getNextRedoAction, whose descriptor returns java.lang.String, onto
		/// a read-only .NET string property.
		/// </summary>
		public virtual unsafe string NextRedoAction {
			[Register ("getNextRedoAction", "()Ljava/lang/String;", "GetGetNextRedoActionHandler")]
			get {
				const string __id = "getNextRedoAction.()Ljava/lang/String;";
				// InvokeVirtualObjectMethod hands back a JNI local reference. GetString with
				// TransferLocalRef copies its characters into a .NET string and then releases that
				// reference, so repeated reads do not pile up local references. A null Java result
				// yields a null string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same conversion as NextRedoAction, for the undo side. Each read crosses into Java again;
		/// nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe string NextUndoAction {
			[Register ("getNextUndoAction", "()Ljava/lang/String;", "GetGetNextUndoActionHandler")]
			get {
				const string __id = "getNextUndoAction.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The .NET type is ixratra.PDF.PDFViewCtrl, while the descriptor names
		/// com/pdftron/pdf/PDFViewCtrl. GetObject relies on the Register mapping of that .NET type
		/// to match the two.
		/// </summary>
		public virtual unsafe global::ixratra.PDF.PDFViewCtrl PdfViewCtrl {
			[Register ("getPdfViewCtrl", "()Lcom/pdftron/pdf/PDFViewCtrl;", "GetGetPdfViewCtrlHandler")]
			get {
				const string __id = "getPdfViewCtrl.()Lcom/pdftron/pdf/PDFViewCtrl;";
				// GetObject takes ownership of the returned local reference. It reuses the managed
				// peer already registered for that Java object if there is one, or else creates a
				// wrapper. A null Java result gives null.
				return GetObject<global::ixratra.PDF.PDFViewCtrl>(_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// One member table per Java class, shared by all instances. It holds the class reference
		/// and caches every method ID resolved through the __id strings below, so each lookup by
		/// name happens once per process.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/UndoRedoManager", typeof (UndoRedoManager));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from _members. No new reference is created here,
		/// so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes this class's member table to the Java.Lang.Object base, so base-class machinery
		/// resolves members against UndoRedoManager rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime where this binding's own class stops.
		/// When the runtime type of an instance differs from ThresholdType, it can make a
		/// non-virtual call on ThresholdClass instead of a virtual one.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor. The runtime uses it to wrap a Java object that already exists;
		/// transfer says whether the new wrapper takes over javaReference or leaves it with the
		/// caller. No Java object is created.
		/// </summary>
		protected UndoRedoManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The empty connector means this constructor cannot be overridden by Java. The descriptor
		/// states a single ToolManager argument and the void return that JNI uses for constructors.
		/// </summary>
		[Register (".ctor", "(Lcom/pdftron/pdf/tools/ToolManager;)V", "")]
		public unsafe UndoRedoManager (global::pdftron.PDF.Tools.ToolManager p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java-side construction is already under way for a managed subclass, the handle
			// is bound before this body runs. Returning here stops a second Java object from being
			// created for the same peer.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/pdftron/pdf/tools/ToolManager;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null ToolManager becomes a JNI null reference. Nothing rejects it here, so any
			// check happens in the Java constructor.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Passing this.GetType() lets a managed subclass allocate an instance of its own Java
			// class rather than the base class, so Java calls reach its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			// The handle is set before FinishCreateInstance runs the Java constructor. The peer is
			// then already registered, so an overridden method called from inside that constructor
			// finds this managed object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the allocated object with the same argument array,
			// which is still valid because it lives on this method's stack.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the ToolManager wrapper reachable until the Java constructor returns, so the
			// handle read from it earlier is not released mid-call.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// One cached delegate per overridable Java member. Each field starts null, is filled on
		/// the first request to its handler method, and stays referenced afterwards, so a delegate
		/// handed to native code is not collected.
		/// </summary>
		static Delegate cb_isNextRedoEditPageAction;
		static Delegate cb_isNextUndoEditPageAction;
		static Delegate cb_getNextRedoAction;
		static Delegate cb_getNextUndoAction;
		static Delegate cb_getPdfViewCtrl;
		static Delegate cb_annotationsCouldNotBeAdded_Ljava_lang_String_;
		static Delegate cb_canRedo;
		static Delegate cb_canUndo;
		static Delegate cb_onAllAnnotationsRemoved;
		static Delegate cb_onAnnotationAction;
		static Delegate cb_onAnnotationsAdded_Ljava_util_Map_;
		static Delegate cb_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_;
		static Delegate cb_onAnnotationsPreModify_Ljava_util_Map_;
		static Delegate cb_onAnnotationsPreRemove_Ljava_util_Map_;
		static Delegate cb_onAnnotationsRemoved_Ljava_util_Map_;
		static Delegate cb_onAnnotationsRemovedOnPage_I;
		static Delegate cb_onBookmarkModified;
		static Delegate cb_onPageMoved_II;
		static Delegate cb_onPagesAdded_Ljava_util_List_;
		static Delegate cb_onPagesCropped;
		static Delegate cb_onPagesDeleted_Ljava_util_List_;
		static Delegate cb_onPagesRotated_Ljava_util_List_;
		static Delegate cb_redo;
		static Delegate cb_redo_IZ;
		static Delegate cb_sendConsecutiveUndoRedoEvent;
		static Delegate cb_takeUndoSnapshotForSafety;
		static Delegate cb_undo;
		static Delegate cb_undo_IZ;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of IsNextRedoEditPageAction. The runtime calls
		/// it when it registers native methods for a managed subclass that overrides that property,
		/// and it returns the cached delegate.
		/// </summary>
		static Delegate GetIsNextRedoEditPageActionHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the static n_ method so that it can serve as
			// the body of a Java native method. The cast fixes the signature: JNI environment,
			// Java object, boolean result.
			if (cb_isNextRedoEditPageAction == null)
				cb_isNextRedoEditPageAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNextRedoEditPageAction);
			return cb_isNextRedoEditPageAction;
		}

		/// <summary>
		/// Entry point reached from Java. jnienv is the calling thread's JNI environment and
		/// native__this is the Java object the call was made on.
		/// </summary>
		static bool n_IsNextRedoEditPageAction (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JVM owns the reference to native__this for the length of
			// the call. GetObject finds, or else creates, the managed peer for that object.
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual property runs the managed subclass's override, which is why the
			// connector exists only for virtual members.
			return __this.IsNextRedoEditPageAction;
		}

		static Delegate GetIsNextUndoEditPageActionHandler ()
		{
			if (cb_isNextUndoEditPageAction == null)
				cb_isNextUndoEditPageAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNextUndoEditPageAction);
			return cb_isNextUndoEditPageAction;
		}

		static bool n_IsNextUndoEditPageAction (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNextUndoEditPageAction;
		}

		static Delegate GetGetNextRedoActionHandler ()
		{
			if (cb_getNextRedoAction == null)
				cb_getNextRedoAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNextRedoAction);
			return cb_getNextRedoAction;
		}

		static IntPtr n_GetNextRedoAction (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a fresh local reference that becomes the Java return value, and the
			// calling Java frame releases it. A null .NET string is returned as a Java null.
			return JNIEnv.NewString (__this.NextRedoAction);
		}

		static Delegate GetGetNextUndoActionHandler ()
		{
			if (cb_getNextUndoAction == null)
				cb_getNextUndoAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNextUndoAction);
			return cb_getNextUndoAction;
		}

		static IntPtr n_GetNextUndoAction (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.NextUndoAction);
		}

		static Delegate GetGetPdfViewCtrlHandler ()
		{
			if (cb_getPdfViewCtrl == null)
				cb_getPdfViewCtrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPdfViewCtrl);
			return cb_getPdfViewCtrl;
		}

		static IntPtr n_GetPdfViewCtrl (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives a new local reference to the peer's Java object, or zero for
			// null, which Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.PdfViewCtrl);
		}

		static Delegate GetAnnotationsCouldNotBeAdded_Ljava_lang_String_Handler ()
		{
			if (cb_annotationsCouldNotBeAdded_Ljava_lang_String_ == null)
				cb_annotationsCouldNotBeAdded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AnnotationsCouldNotBeAdded_Ljava_lang_String_);
			return cb_annotationsCouldNotBeAdded_Ljava_lang_String_;
		}

		static void n_AnnotationsCouldNotBeAdded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into .NET without taking over its reference, which belongs to
			// the calling frame.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AnnotationsCouldNotBeAdded (p0);
		}

		/// <summary>
		/// Same connector and delegate pattern for canRedo; the boolean result is returned to Java
		/// as a jboolean.
		/// </summary>
		static Delegate GetCanRedoHandler ()
		{
			if (cb_canRedo == null)
				cb_canRedo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanRedo);
			return cb_canRedo;
		}

		static bool n_CanRedo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanRedo ();
		}

		static Delegate GetCanUndoHandler ()
		{
			if (cb_canUndo == null)
				cb_canUndo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanUndo);
			return cb_canUndo;
		}

		static bool n_CanUndo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanUndo ();
		}

		static Delegate GetOnAllAnnotationsRemovedHandler ()
		{
			if (cb_onAllAnnotationsRemoved == null)
				cb_onAllAnnotationsRemoved = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAllAnnotationsRemoved);
			return cb_onAllAnnotationsRemoved;
		}

		static void n_OnAllAnnotationsRemoved (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAllAnnotationsRemoved ();
		}

		static Delegate GetOnAnnotationActionHandler ()
		{
			if (cb_onAnnotationAction == null)
				cb_onAnnotationAction = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnnotationAction);
			return cb_onAnnotationAction;
		}

		static void n_OnAnnotationAction (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationAction ();
		}

		static Delegate GetOnAnnotationsAdded_Ljava_util_Map_Handler ()
		{
			if (cb_onAnnotationsAdded_Ljava_util_Map_ == null)
				cb_onAnnotationsAdded_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnnotationsAdded_Ljava_util_Map_);
			return cb_onAnnotationsAdded_Ljava_util_Map_;
		}

		static void n_OnAnnotationsAdded_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the incoming java.util.Map without owning its reference. Values
			// stay boxed Java.Lang.Integer objects rather than int, matching the Java Map<Annot,
			// Integer>.
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationsAdded (p0);
		}

		static Delegate GetOnAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_Handler ()
		{
			if (cb_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_ == null)
				cb_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_);
			return cb_onAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_;
		}

		static void n_OnAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Bundle argument is wrapped the same way, without ownership, and may be null.
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationsModified (p0, p1);
		}

		static Delegate GetOnAnnotationsPreModify_Ljava_util_Map_Handler ()
		{
			if (cb_onAnnotationsPreModify_Ljava_util_Map_ == null)
				cb_onAnnotationsPreModify_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnnotationsPreModify_Ljava_util_Map_);
			return cb_onAnnotationsPreModify_Ljava_util_Map_;
		}

		static void n_OnAnnotationsPreModify_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationsPreModify (p0);
		}

		static Delegate GetOnAnnotationsPreRemove_Ljava_util_Map_Handler ()
		{
			if (cb_onAnnotationsPreRemove_Ljava_util_Map_ == null)
				cb_onAnnotationsPreRemove_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnnotationsPreRemove_Ljava_util_Map_);
			return cb_onAnnotationsPreRemove_Ljava_util_Map_;
		}

		static void n_OnAnnotationsPreRemove_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationsPreRemove (p0);
		}

		static Delegate GetOnAnnotationsRemoved_Ljava_util_Map_Handler ()
		{
			if (cb_onAnnotationsRemoved_Ljava_util_Map_ == null)
				cb_onAnnotationsRemoved_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAnnotationsRemoved_Ljava_util_Map_);
			return cb_onAnnotationsRemoved_Ljava_util_Map_;
		}

		static void n_OnAnnotationsRemoved_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationsRemoved (p0);
		}

		/// <summary>
		/// Connector for the (I)V callback. The Action type carries the page argument as a plain
		/// int, which needs no conversion or reference handling.
		/// </summary>
		static Delegate GetOnAnnotationsRemovedOnPage_IHandler ()
		{
			if (cb_onAnnotationsRemovedOnPage_I == null)
				cb_onAnnotationsRemovedOnPage_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnAnnotationsRemovedOnPage_I);
			return cb_onAnnotationsRemovedOnPage_I;
		}

		static void n_OnAnnotationsRemovedOnPage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAnnotationsRemovedOnPage (p0);
		}

		static Delegate GetOnBookmarkModifiedHandler ()
		{
			if (cb_onBookmarkModified == null)
				cb_onBookmarkModified = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnBookmarkModified);
			return cb_onBookmarkModified;
		}

		static void n_OnBookmarkModified (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnBookmarkModified ();
		}

		static Delegate GetOnPageMoved_IIHandler ()
		{
			if (cb_onPageMoved_II == null)
				cb_onPageMoved_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnPageMoved_II);
			return cb_onPageMoved_II;
		}

		/// <summary>
		/// Both ints arrive in the Java argument order and are passed to OnPageMoved unchanged.
		/// </summary>
		static void n_OnPageMoved_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPageMoved (p0, p1);
		}

		static Delegate GetOnPagesAdded_Ljava_util_List_Handler ()
		{
			if (cb_onPagesAdded_Ljava_util_List_ == null)
				cb_onPagesAdded_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPagesAdded_Ljava_util_List_);
			return cb_onPagesAdded_Ljava_util_List_;
		}

		static void n_OnPagesAdded_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The java.util.List of boxed integers is wrapped as an IList without taking over its
			// reference.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPagesAdded (p0);
		}

		static Delegate GetOnPagesCroppedHandler ()
		{
			if (cb_onPagesCropped == null)
				cb_onPagesCropped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPagesCropped);
			return cb_onPagesCropped;
		}

		static void n_OnPagesCropped (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPagesCropped ();
		}

		static Delegate GetOnPagesDeleted_Ljava_util_List_Handler ()
		{
			if (cb_onPagesDeleted_Ljava_util_List_ == null)
				cb_onPagesDeleted_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPagesDeleted_Ljava_util_List_);
			return cb_onPagesDeleted_Ljava_util_List_;
		}

		static void n_OnPagesDeleted_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPagesDeleted (p0);
		}

		static Delegate GetOnPagesRotated_Ljava_util_List_Handler ()
		{
			if (cb_onPagesRotated_Ljava_util_List_ == null)
				cb_onPagesRotated_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPagesRotated_Ljava_util_List_);
			return cb_onPagesRotated_Ljava_util_List_;
		}

		static void n_OnPagesRotated_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPagesRotated (p0);
		}

		/// <summary>
		/// The handler for redo with no arguments returns a string, so its delegate has an IntPtr
		/// result for the Java string reference.
		/// </summary>
		static Delegate GetRedoHandler ()
		{
			if (cb_redo == null)
				cb_redo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Redo);
			return cb_redo;
		}

		static IntPtr n_Redo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Redo ());
		}

		/// <summary>
		/// Separate cache field and handler for the redo(int, boolean) overload. Java overloads are
		/// told apart by descriptor, so each needs its own connector.
		/// </summary>
		static Delegate GetRedo_IZHandler ()
		{
			if (cb_redo_IZ == null)
				cb_redo_IZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, IntPtr>) n_Redo_IZ);
			return cb_redo_IZ;
		}

		/// <summary>
		/// p1 arrives as a .NET bool converted from the Java boolean, and the result string goes
		/// back through NewString.
		/// </summary>
		static IntPtr n_Redo_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Redo (p0, p1));
		}

		/// <summary>
		/// Connector for sendConsecutiveUndoRedoEvent, which takes and returns nothing; its
		/// delegate is a plain two-pointer Action.
		/// </summary>
		static Delegate GetSendConsecutiveUndoRedoEventHandler ()
		{
			if (cb_sendConsecutiveUndoRedoEvent == null)
				cb_sendConsecutiveUndoRedoEvent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SendConsecutiveUndoRedoEvent);
			return cb_sendConsecutiveUndoRedoEvent;
		}

		static void n_SendConsecutiveUndoRedoEvent (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendConsecutiveUndoRedoEvent ();
		}

		/// <summary>
		/// Connector for takeUndoSnapshotForSafety, with the same shape as
		/// sendConsecutiveUndoRedoEvent.
		/// </summary>
		static Delegate GetTakeUndoSnapshotForSafetyHandler ()
		{
			if (cb_takeUndoSnapshotForSafety == null)
				cb_takeUndoSnapshotForSafety = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TakeUndoSnapshotForSafety);
			return cb_takeUndoSnapshotForSafety;
		}

		static void n_TakeUndoSnapshotForSafety (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TakeUndoSnapshotForSafety ();
		}

		/// <summary>
		/// Undo-side twin of GetRedoHandler, caching a separate delegate for undo().
		/// </summary>
		static Delegate GetUndoHandler ()
		{
			if (cb_undo == null)
				cb_undo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Undo);
			return cb_undo;
		}

		static IntPtr n_Undo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Undo ());
		}

		/// <summary>
		/// Connector for the undo(int, boolean) overload, which mirrors the two-argument redo.
		/// </summary>
		static Delegate GetUndo_IZHandler ()
		{
			if (cb_undo_IZ == null)
				cb_undo_IZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, IntPtr>) n_Undo_IZ);
			return cb_undo_IZ;
		}

		static IntPtr n_Undo_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::pdftron.PDF.Tools.UndoRedoManager __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Undo (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the string to the Java annotationsCouldNotBeAdded. Managed subclasses can
		/// override it and will then be called by Java through
		/// GetAnnotationsCouldNotBeAdded_Ljava_lang_String_Handler.
		/// </summary>
		[Register ("annotationsCouldNotBeAdded", "(Ljava/lang/String;)V", "GetAnnotationsCouldNotBeAdded_Ljava_lang_String_Handler")]
		public virtual unsafe void AnnotationsCouldNotBeAdded (string p0)
		{
			const string __id = "annotationsCouldNotBeAdded.(Ljava/lang/String;)V";
			// NewString creates a local reference that this method owns; a null p0 becomes a Java
			// null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// stackalloc keeps the JNI argument array off the heap. It is valid only until
				// this method returns, which is long enough for the synchronous call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The reference is released in finally, so it is freed even when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Boolean query forwarded to Java. No arguments means a null argument pointer and nothing
		/// to release.
		/// </summary>
		[Register ("canRedo", "()Z", "GetCanRedoHandler")]
		public virtual unsafe bool CanRedo ()
		{
			const string __id = "canRedo.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		[Register ("canUndo", "()Z", "GetCanUndoHandler")]
		public virtual unsafe bool CanUndo ()
		{
			const string __id = "canUndo.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Static members have an empty connector: they cannot be overridden from managed code and
		/// are invoked through _members.StaticMethods on the class rather than on an instance.
		/// </summary>
		[Register ("getPageFrom", "(Ljava/lang/String;)I", "")]
		public static unsafe int GetPageFrom (string p0)
		{
			const string __id = "getPageFrom.(Ljava/lang/String;)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// An int result is a primitive, so it needs no reference management; only the
				// argument string must be freed.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("getPageList", "(Ljava/lang/String;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> GetPageList (string p0)
		{
			const string __id = "getPageList.(Ljava/lang/String;)Ljava/util/List;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned List reference to the JavaList wrapper,
				// which becomes responsible for it.
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same string-in, int-out shape as GetPageFrom; only the Java method name differs.
		/// </summary>
		[Register ("getPageTo", "(Ljava/lang/String;)I", "")]
		public static unsafe int GetPageTo (string p0)
		{
			const string __id = "getPageTo.(Ljava/lang/String;)I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Each Is...Action static takes an Android Context first and the action string second, in
		/// the argument order the descriptor fixes.
		/// </summary>
		[Register ("isAddAnnotationAction", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsAddAnnotationAction (global::Android.Content.Context p0, string p1)
		{
			const string __id = "isAddAnnotationAction.(Landroid/content/Context;Ljava/lang/String;)Z";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Context is sent as a JNI null reference instead of throwing on the
				// managed side.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the Context wrapper alive through the Java call, because only its raw
				// handle was stored in the argument array.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same two-argument boolean query pattern as IsAddAnnotationAction, bound to
		/// isAddPagesAction.
		/// </summary>
		[Register ("isAddPagesAction", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsAddPagesAction (global::Android.Content.Context p0, string p1)
		{
			const string __id = "isAddPagesAction.(Landroid/content/Context;Ljava/lang/String;)Z";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same pattern, bound to isDeletePagesAction.
		/// </summary>
		[Register ("isDeletePagesAction", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsDeletePagesAction (global::Android.Content.Context p0, string p1)
		{
			const string __id = "isDeletePagesAction.(Landroid/content/Context;Ljava/lang/String;)Z";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same pattern, bound to isEditPageAction.
		/// </summary>
		[Register ("isEditPageAction", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsEditPageAction (global::Android.Content.Context p0, string p1)
		{
			const string __id = "isEditPageAction.(Landroid/content/Context;Ljava/lang/String;)Z";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same pattern, bound to isModifyAnnotationAction.
		/// </summary>
		[Register ("isModifyAnnotationAction", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsModifyAnnotationAction (global::Android.Content.Context p0, string p1)
		{
			const string __id = "isModifyAnnotationAction.(Landroid/content/Context;Ljava/lang/String;)Z";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same pattern, bound to isMovePageAction.
		/// </summary>
		[Register ("isMovePageAction", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsMovePageAction (global::Android.Content.Context p0, string p1)
		{
			const string __id = "isMovePageAction.(Landroid/content/Context;Ljava/lang/String;)Z";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same pattern, bound to isRemoveAnnotationAction.
		/// </summary>
		[Register ("isRemoveAnnotationAction", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsRemoveAnnotationAction (global::Android.Content.Context p0, string p1)
		{
			const string __id = "isRemoveAnnotationAction.(Landroid/content/Context;Ljava/lang/String;)Z";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same pattern, bound to isRotatePagesAction.
		/// </summary>
		[Register ("isRotatePagesAction", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsRotatePagesAction (global::Android.Content.Context p0, string p1)
		{
			const string __id = "isRotatePagesAction.(Landroid/content/Context;Ljava/lang/String;)Z";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Static call with three arguments: the view control, an action string and a flag, in
		/// descriptor order. It returns nothing.
		/// </summary>
		[Register ("jumpToUndoRedo", "(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/lang/String;Z)V", "")]
		public static unsafe void JumpToUndoRedo (global::ixratra.PDF.PDFViewCtrl p0, string p1, bool p2)
		{
			const string __id = "jumpToUndoRedo.(Lcom/pdftron/pdf/PDFViewCtrl;Ljava/lang/String;Z)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The bool is stored as a JNI boolean directly; only the string needed a new
				// reference.
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Only the view control wrapper needs KeepAlive, since its handle was read without
				// creating a new reference.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Listener callback forwarded to Java; a managed subclass override receives Java's calls
		/// through GetOnAllAnnotationsRemovedHandler.
		/// </summary>
		[Register ("onAllAnnotationsRemoved", "()V", "GetOnAllAnnotationsRemovedHandler")]
		public virtual unsafe void OnAllAnnotationsRemoved ()
		{
			const string __id = "onAllAnnotationsRemoved.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("onAnnotationAction", "()V", "GetOnAnnotationActionHandler")]
		public virtual unsafe void OnAnnotationAction ()
		{
			const string __id = "onAnnotationAction.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Entry from managed code for the annotations-added callback; the Java side sees the
		/// dictionary as a java.util.Map.
		/// </summary>
		[Register ("onAnnotationsAdded", "(Ljava/util/Map;)V", "GetOnAnnotationsAdded_Ljava_util_Map_Handler")]
		public virtual unsafe void OnAnnotationsAdded (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			const string __id = "onAnnotationsAdded.(Ljava/util/Map;)V";
			// ToLocalJniHandle yields a local reference to a Java Map for the dictionary, which
			// this method must delete afterwards.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed dictionary reachable until the Java call has finished with the
				// Map.
				GC.KeepAlive (p0);
			}
		}

		[Register ("onAnnotationsModified", "(Ljava/util/Map;Landroid/os/Bundle;)V", "GetOnAnnotationsModified_Ljava_util_Map_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnAnnotationsModified (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0, global::Android.OS.Bundle p1)
		{
			const string __id = "onAnnotationsModified.(Ljava/util/Map;Landroid/os/Bundle;)V";
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The Bundle's existing handle is passed as is, so it needs only KeepAlive, not
				// DeleteLocalRef.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Pre-modify callback with the same one-Map shape as OnAnnotationsAdded.
		/// </summary>
		[Register ("onAnnotationsPreModify", "(Ljava/util/Map;)V", "GetOnAnnotationsPreModify_Ljava_util_Map_Handler")]
		public virtual unsafe void OnAnnotationsPreModify (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			const string __id = "onAnnotationsPreModify.(Ljava/util/Map;)V";
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Pre-remove callback with the same one-Map shape.
		/// </summary>
		[Register ("onAnnotationsPreRemove", "(Ljava/util/Map;)V", "GetOnAnnotationsPreRemove_Ljava_util_Map_Handler")]
		public virtual unsafe void OnAnnotationsPreRemove (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			const string __id = "onAnnotationsPreRemove.(Ljava/util/Map;)V";
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Post-remove callback with the same one-Map shape.
		/// </summary>
		[Register ("onAnnotationsRemoved", "(Ljava/util/Map;)V", "GetOnAnnotationsRemoved_Ljava_util_Map_Handler")]
		public virtual unsafe void OnAnnotationsRemoved (global::System.Collections.Generic.IDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer> p0)
		{
			const string __id = "onAnnotationsRemoved.(Ljava/util/Map;)V";
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::ixratra.PDF.Annot, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Takes one page number as a plain int.
		/// </summary>
		[Register ("onAnnotationsRemovedOnPage", "(I)V", "GetOnAnnotationsRemovedOnPage_IHandler")]
		public virtual unsafe void OnAnnotationsRemovedOnPage (int p0)
		{
			const string __id = "onAnnotationsRemovedOnPage.(I)V";
			// No try/finally here: an int argument creates no JNI reference that would need
			// releasing.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		[Register ("onBookmarkModified", "()V", "GetOnBookmarkModifiedHandler")]
		public virtual unsafe void OnBookmarkModified ()
		{
			const string __id = "onBookmarkModified.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// The two ints go in the order given, matching the (II)V descriptor.
		/// </summary>
		[Register ("onPageMoved", "(II)V", "GetOnPageMoved_IIHandler")]
		public virtual unsafe void OnPageMoved (int p0, int p1)
		{
			const string __id = "onPageMoved.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The list is converted to a Java List local reference and released in finally, like the
		/// Map callbacks.
		/// </summary>
		[Register ("onPagesAdded", "(Ljava/util/List;)V", "GetOnPagesAdded_Ljava_util_List_Handler")]
		public virtual unsafe void OnPagesAdded (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			const string __id = "onPagesAdded.(Ljava/util/List;)V";
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Parameterless callback; nothing to convert or release.
		/// </summary>
		[Register ("onPagesCropped", "()V", "GetOnPagesCroppedHandler")]
		public virtual unsafe void OnPagesCropped ()
		{
			const string __id = "onPagesCropped.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Same list handling as OnPagesAdded.
		/// </summary>
		[Register ("onPagesDeleted", "(Ljava/util/List;)V", "GetOnPagesDeleted_Ljava_util_List_Handler")]
		public virtual unsafe void OnPagesDeleted (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			const string __id = "onPagesDeleted.(Ljava/util/List;)V";
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same list handling as OnPagesAdded.
		/// </summary>
		[Register ("onPagesRotated", "(Ljava/util/List;)V", "GetOnPagesRotated_Ljava_util_List_Handler")]
		public virtual unsafe void OnPagesRotated (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			const string __id = "onPagesRotated.(Ljava/util/List;)V";
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Java redo is overloaded. This binding picks the no-argument one through the
		/// ()Ljava/lang/String; descriptor in its __id.
		/// </summary>
		[Register ("redo", "()Ljava/lang/String;", "GetRedoHandler")]
		public virtual unsafe string Redo ()
		{
			const string __id = "redo.()Ljava/lang/String;";
			// The result is converted and its local reference released by GetString; a null Java
			// string gives null.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Binds the (IZ) overload: an int and a boolean, returning a string.
		/// </summary>
		[Register ("redo", "(IZ)Ljava/lang/String;", "GetRedo_IZHandler")]
		public virtual unsafe string Redo (int p0, bool p1)
		{
			const string __id = "redo.(IZ)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Forwarded with no arguments and no result.
		/// </summary>
		[Register ("sendConsecutiveUndoRedoEvent", "()V", "GetSendConsecutiveUndoRedoEventHandler")]
		public virtual unsafe void SendConsecutiveUndoRedoEvent ()
		{
			const string __id = "sendConsecutiveUndoRedoEvent.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Static, non-overridable setter that passes one boolean to the Java class.
		/// </summary>
		[Register ("setDebug", "(Z)V", "")]
		public static unsafe void SetDebug (bool p0)
		{
			const string __id = "setDebug.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Forwarded with no arguments and no result; a managed override is reached through
		/// GetTakeUndoSnapshotForSafetyHandler.
		/// </summary>
		[Register ("takeUndoSnapshotForSafety", "()V", "GetTakeUndoSnapshotForSafetyHandler")]
		public virtual unsafe void TakeUndoSnapshotForSafety ()
		{
			const string __id = "takeUndoSnapshotForSafety.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Undo counterpart of Redo(), following the same string return handling.
		/// </summary>
		[Register ("undo", "()Ljava/lang/String;", "GetUndoHandler")]
		public virtual unsafe string Undo ()
		{
			const string __id = "undo.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Undo counterpart of Redo(int, bool), with the same (IZ) descriptor.
		/// </summary>
		[Register ("undo", "(IZ)Ljava/lang/String;", "GetUndo_IZHandler")]
		public virtual unsafe string Undo (int p0, bool p1)
		{
			const string __id = "undo.(IZ)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Binding for the Java enum nested in UndoRedoManager; the $ in the registered name is the
		/// JNI spelling of a nested class. Sealed because Java enums cannot be subclassed.
		/// </summary>
		[Register ("com/pdftron/pdf/tools/UndoRedoManager$AnnotAction", DoNotGenerateAcw=true)]
		public sealed class AnnotAction : global::Java.Lang.Enum {

			/// <summary>
			/// The Register value names the Java static field that holds this constant.
			/// </summary>
			[Register ("ADD")]
			public static global::pdftron.PDF.Tools.UndoRedoManager.AnnotAction Add {
				get {
					// A field __id joins the field name and its type descriptor, here the enum's
					// own type.
					const string __id = "ADD.Lcom/pdftron/pdf/tools/UndoRedoManager$AnnotAction;";
					// Reads the Java static field on every access, so the value always comes from
					// Java and nothing is cached here.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// GetObject owns the returned reference and reuses an existing peer for the
					// same Java constant when the runtime has one.
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager.AnnotAction> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same static field read, for the MODIFY constant.
			/// </summary>
			[Register ("MODIFY")]
			public static global::pdftron.PDF.Tools.UndoRedoManager.AnnotAction Modify {
				get {
					const string __id = "MODIFY.Lcom/pdftron/pdf/tools/UndoRedoManager$AnnotAction;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager.AnnotAction> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same static field read, for the REMOVE constant.
			/// </summary>
			[Register ("REMOVE")]
			public static global::pdftron.PDF.Tools.UndoRedoManager.AnnotAction Remove {
				get {
					const string __id = "REMOVE.Lcom/pdftron/pdf/tools/UndoRedoManager$AnnotAction;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Tools.UndoRedoManager.AnnotAction> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// A separate member table because the nested enum is a distinct Java class with its
			/// own field IDs.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/tools/UndoRedoManager$AnnotAction", typeof (AnnotAction));
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold members for the enum, reporting its own Java class and managed type as the
			/// binding boundary.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The internal activation constructor means instances come only from wrapping existing
			/// Java enum values, such as those returned by the three properties.
			/// </summary>
			internal AnnotAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}
	}
}
