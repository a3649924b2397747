/*
 * Exposes a Java object on Android to managed code through JNI, one managed member for each Java
 * method of the registered class. Each Java method has three managed parts. A public virtual
 * method packs its arguments into a JNI argument array and calls into Java through the shared
 * static _members table. A static n_ callback lets Java reach a managed override in a subclass. A
 * handler, named in the Register attribute, creates that callback's delegate on its first request
 * and then reuses it. Instance returns the object from the Java static getInstance, while the
 * public constructor creates a new Java object. String arguments become JNI local references that
 * each method frees in its finally block, and Context or AnnotStyle arguments are kept reachable
 * until the Java call returns.
 */
using Android.Content;
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using pdftron.PDF.Model;

namespace pdftron.PDF.Config
{
	[Register ("com/pdftron/pdf/config/ToolStyleConfig", DoNotGenerateAcw=true)]
	public class ToolStyleConfig : Java.Lang.Object
	{
		/// <summary>
		/// Per-class JNI lookup table tied to the Java class name and to this managed type; every
		/// call below goes through it, passing an __id string of method name plus JNI signature
		/// from which the method ID is resolved.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/config/ToolStyleConfig", typeof (ToolStyleConfig));

		/// <summary>
		/// Raw handle of the Java class as held by _members, for other code in this assembly that
		/// needs the class reference itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the same shared lookup table, so calls made through the
		/// base class resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Java class handle the base class compares against when it has to tell whether the
		/// runtime object is exactly this type or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; a subclass instance reports a different
		/// GetType(), and that difference is what the base class checks.
		/// </summary>
		protected override Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// the wrapper takes over the given reference, e.g. TransferLocalRef to take a fresh local
		/// reference and DoNotTransfer to leave it with the caller.
		/// </summary>
		protected ToolStyleConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor. The base is given
		/// IntPtr.Zero, so no Java object exists until the steps below run.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ToolStyleConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of a constructor with no parameters and a void result; the same string
			// is given to both the start and finish calls so they refer to one constructor.
			const string __id = "()V";

			// A handle can already be set when the runtime builds this object in answer to a
			// Java-side construction; returning here stops a second Java object from being created
			// for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than the fixed class lets a managed subclass get an
				// instance of its own Java counterpart class; the null argument list matches the
				// empty signature.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// TransferLocalRef hands the local reference from the start call to this wrapper,
				// which then owns it; the Handle check above depends on this being set.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated by the start call; the two
				// calls must stay in this order, with SetHandle between them.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.config']/class[@name='ToolStyleConfig']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe ToolStyleConfig Instance {
			// Calls the Java static getInstance, which takes no arguments, and returns the Java
			// object wrapped as a ToolStyleConfig.
			[Register ("getInstance", "()Lcom/pdftron/pdf/config/ToolStyleConfig;", "GetGetInstanceHandler")]
			get {
				// Name plus JNI signature is the key _members uses to find and cache the static
				// method ID.
				const string __id = "getInstance.()Lcom/pdftron/pdf/config/ToolStyleConfig;";
				try {
					// Static call, so there is no target object, and null stands for the empty
					// argument list.
					var __retVal = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetObject adopts the returned local reference (TransferLocalRef), so no
					// separate delete is needed; repeated reads may hand back an existing wrapper
					// for the same Java object.
					return GetObject<ToolStyleConfig> (__retVal.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of addAnnotPresetMap; being held in a
		/// static field, it stays reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_addAnnotPresetMap_II;
		/// <summary>
		/// Handler named in the Register attribute of AddAnnotPresetMap; it is used when native
		/// methods are registered for a managed subclass. It builds the delegate on its first
		/// request and returns the same one afterwards, and the Action shape (env, this, int, int)
		/// matches the JNI signature (II)V.
		/// </summary>
		static Delegate GetAddAnnotPresetMap_IIHandler ()
		{
			if (cb_addAnnotPresetMap_II == null)
				cb_addAnnotPresetMap_II = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, int> (n_AddAnnotPresetMap_II));
			return cb_addAnnotPresetMap_II;
		}

		/// <summary>
		/// Entry point when Java calls addAnnotPresetMap on an object backed by a managed subclass.
		/// native__this belongs to the JNI caller, so it is wrapped with DoNotTransfer, and the
		/// call goes through the virtual method so that any override runs.
		/// </summary>
		static void n_AddAnnotPresetMap_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddAnnotPresetMap (p0, p1);
		}

		/// <summary>
		/// Forwards two ints to the Java addAnnotPresetMap, which returns nothing. Ints are passed
		/// by value, so there is no JNI reference to release afterwards.
		/// </summary>
		[Register ("addAnnotPresetMap", "(II)V", "GetAddAnnotPresetMap_IIHandler")]
		public virtual unsafe void AddAnnotPresetMap (int p0, int p1)
		{
			const string __id = "addAnnotPresetMap.(II)V";
			try {
				// One slot for each parameter of (II)V, on the stack, so nothing needs freeing;
				// slot order must follow the signature's parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// A void invocation on this object's Java handle; the __id names the method and
				// its signature, and _members resolves the method ID from it.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for addDefaultStyleMap callbacks, kept separate from the other methods
		/// because each JNI name and signature pair is registered on its own.
		/// </summary>
		static Delegate cb_addDefaultStyleMap_II;
		/// <summary>
		/// Creates the (env, this, int, int) delegate once, on first request, and then keeps
		/// returning it.
		/// </summary>
		static Delegate GetAddDefaultStyleMap_IIHandler ()
		{
			if (cb_addDefaultStyleMap_II == null)
				cb_addDefaultStyleMap_II = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, int> (n_AddDefaultStyleMap_II));
			return cb_addDefaultStyleMap_II;
		}

		/// <summary>
		/// Java-side call into a managed override; both ints arrive as plain values and need no
		/// conversion.
		/// </summary>
		static void n_AddDefaultStyleMap_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddDefaultStyleMap (p0, p1);
		}

		/// <summary>
		/// Same shape as AddAnnotPresetMap: two ints go to the Java addDefaultStyleMap and no
		/// result comes back.
		/// </summary>
		[Register ("addDefaultStyleMap", "(II)V", "GetAddDefaultStyleMap_IIHandler")]
		public virtual unsafe void AddDefaultStyleMap (int p0, int p1)
		{
			const string __id = "addDefaultStyleMap.(II)V";
			try {
				// Two value slots matching (II)V; p0 goes into slot 0 and p1 into slot 1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Void call made virtually on this object; nothing is returned, and there is no
				// reference to clean up.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate for getAnnotPresetStyle, whose return value is an object handle
		/// rather than a primitive.
		/// </summary>
		static Delegate cb_getAnnotPresetStyle_Landroid_content_Context_II;
		/// <summary>
		/// The Func returns IntPtr because the Java method returns an AnnotStyle object, which has
		/// to travel back to Java as a JNI reference.
		/// </summary>
		static Delegate GetGetAnnotPresetStyle_Landroid_content_Context_IIHandler ()
		{
			if (cb_getAnnotPresetStyle_Landroid_content_Context_II == null)
				cb_getAnnotPresetStyle_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr> (n_GetAnnotPresetStyle_Landroid_content_Context_II));
			return cb_getAnnotPresetStyle_Landroid_content_Context_II;
		}

		/// <summary>
		/// Wraps both the target object and the Context without taking ownership; each reference
		/// stays the caller's to free.
		/// </summary>
		static IntPtr n_GetAnnotPresetStyle_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's AnnotStyle result is turned into a new local reference, which is the
			// form a JNI native method returns an object in.
			return JNIEnv.ToLocalJniHandle (__this.GetAnnotPresetStyle (p0, p1, p2));
		}

		/// <summary>
		/// Calls getAnnotPresetStyle with a Context and two ints and wraps the AnnotStyle that Java
		/// returns. Example: GetAnnotPresetStyle(ctx, 3, 1) fills slots 0 to 2 with ctx's handle, 3
		/// and 1.
		/// </summary>
		[Register ("getAnnotPresetStyle", "(Landroid/content/Context;II)Lcom/pdftron/pdf/model/AnnotStyle;", "GetGetAnnotPresetStyle_Landroid_content_Context_IIHandler")]
		public virtual unsafe AnnotStyle GetAnnotPresetStyle (Context p0, int p1, int p2)
		{
			const string __id = "getAnnotPresetStyle.(Landroid/content/Context;II)Lcom/pdftron/pdf/model/AnnotStyle;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Context is passed as a zero handle, which reaches Java as a null
				// reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is adopted by the AnnotStyle wrapper, so it is not
				// deleted separately.
				return GetObject<AnnotStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context wrapper reachable until the Java call has returned, so that
				// collecting it cannot release the handle Java is still using.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getAnnotationPropertySettingsKey, whose parameters are an int and two
		/// strings and whose result is a string.
		/// </summary>
		static Delegate cb_getAnnotationPropertySettingsKey_ILjava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Builds the (env, this, int, string, string) delegate once, with strings carried as
		/// IntPtr handles, and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetAnnotationPropertySettingsKey_ILjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getAnnotationPropertySettingsKey_ILjava_lang_String_Ljava_lang_String_ == null)
				cb_getAnnotationPropertySettingsKey_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr> (n_GetAnnotationPropertySettingsKey_ILjava_lang_String_Ljava_lang_String_));
			return cb_getAnnotationPropertySettingsKey_ILjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java strings arrive as handles, are read into managed strings and are passed to the
		/// override, and the returned string goes back to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetAnnotationPropertySettingsKey_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the argument references belong to the JNI frame that made the
			// call.
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The Java string made here is what the native method returns to its Java caller.
			return JNIEnv.NewString (__this.GetAnnotationPropertySettingsKey (p0, p1, p2));
		}

		/// <summary>
		/// Calls Java getAnnotationPropertySettingsKey with an int and two strings and returns its
		/// string result converted to a managed string.
		/// </summary>
		[Register ("getAnnotationPropertySettingsKey", "(ILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetAnnotationPropertySettingsKey_ILjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string GetAnnotationPropertySettingsKey (int p0, string p1, string p2)
		{
			const string __id = "getAnnotationPropertySettingsKey.(ILjava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			// Both Java strings are created before the try block so that its finally can delete
			// them, whether the call returns or throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Three slots: the int, then the two string handles, in the order of
				// (ILjava/lang/String;Ljava/lang/String;).
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Reads the returned Java string and frees its local reference in the same step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the two argument strings; JNI local references pile up until the native
				// frame ends, so releasing them here keeps repeated calls from filling the
				// reference table.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for getColorKey, an (int, string) to string method.
		/// </summary>
		static Delegate cb_getColorKey_ILjava_lang_String_;
		/// <summary>
		/// Returns the cached (env, this, int, string) delegate, creating it on the first request.
		/// </summary>
		static Delegate GetGetColorKey_ILjava_lang_String_Handler ()
		{
			if (cb_getColorKey_ILjava_lang_String_ == null)
				cb_getColorKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetColorKey_ILjava_lang_String_));
			return cb_getColorKey_ILjava_lang_String_;
		}

		/// <summary>
		/// Reads the Java string argument without freeing it, runs the override and returns its
		/// result as a new Java string.
		/// </summary>
		static IntPtr n_GetColorKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetColorKey (p0, p1));
		}

		/// <summary>
		/// Calls Java getColorKey with an int and one string and converts the string that comes
		/// back.
		/// </summary>
		[Register ("getColorKey", "(ILjava/lang/String;)Ljava/lang/String;", "GetGetColorKey_ILjava_lang_String_Handler")]
		public virtual unsafe string GetColorKey (int p0, string p1)
		{
			const string __id = "getColorKey.(ILjava/lang/String;)Ljava/lang/String;";
			// The one argument string is made before the try block so that the finally can always
			// release it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The result comes back as an object reference, because a Java string is an object
				// in JNI.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the argument string's local reference after the call, on success or
				// failure.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomAnnotStyle, which takes a Context, an int and a string and
		/// returns an AnnotStyle.
		/// </summary>
		static Delegate cb_getCustomAnnotStyle_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// Creates the five-argument delegate once; its final IntPtr result carries the AnnotStyle
		/// reference.
		/// </summary>
		static Delegate GetGetCustomAnnotStyle_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomAnnotStyle_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomAnnotStyle_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetCustomAnnotStyle_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomAnnotStyle_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the Context and the string without taking ownership, then returns the
		/// override's AnnotStyle as a local reference.
		/// </summary>
		static IntPtr n_GetCustomAnnotStyle_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCustomAnnotStyle (p0, p1, p2));
		}

		/// <summary>
		/// Calls getCustomAnnotStyle and wraps the AnnotStyle it returns. Two kinds of cleanup run
		/// afterwards: the string reference is deleted, and the Context is kept alive through the
		/// call.
		/// </summary>
		[Register ("getCustomAnnotStyle", "(Landroid/content/Context;ILjava/lang/String;)Lcom/pdftron/pdf/model/AnnotStyle;", "GetGetCustomAnnotStyle_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe AnnotStyle GetCustomAnnotStyle (Context p0, int p1, string p2)
		{
			const string __id = "getCustomAnnotStyle.(Landroid/content/Context;ILjava/lang/String;)Lcom/pdftron/pdf/model/AnnotStyle;";
			// Only the string needs a JNI reference of its own; the Context already has a handle.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper adopts the returned reference, as in GetAnnotPresetStyle.
				return GetObject<AnnotStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The string reference is deleted first, then the Context is kept alive up to this
				// point; the order does not matter, but both must run even when the call throws.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomColor, which returns a Java int.
		/// </summary>
		static Delegate cb_getCustomColor_Landroid_content_Context_ILjava_lang_String_;
		static Delegate GetGetCustomColor_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomColor_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomColor_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, int> (n_GetCustomColor_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomColor_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// The int result of the override goes back to Java unchanged; only the Context and string
		/// arguments are converted.
		/// </summary>
		static int n_GetCustomColor_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return __this.GetCustomColor (p0, p1, p2);
		}

		/// <summary>
		/// Calls getCustomColor with a Context, an int and a string and returns the Java int as is.
		/// </summary>
		[Register ("getCustomColor", "(Landroid/content/Context;ILjava/lang/String;)I", "GetGetCustomColor_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe int GetCustomColor (Context p0, int p1, string p2)
		{
			const string __id = "getCustomColor.(Landroid/content/Context;ILjava/lang/String;)I";
			// The string argument becomes a local reference that the finally block deletes.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// An int-returning call; there is no result reference, so the only cleanup is in
				// the finally.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Frees the string argument and keeps the Context reachable until the call is
				// over.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomFillColor, of the same shape as getCustomColor.
		/// </summary>
		static Delegate cb_getCustomFillColor_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// Creates the (env, this, Context, int, string) to int delegate on its first request.
		/// </summary>
		static Delegate GetGetCustomFillColor_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomFillColor_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomFillColor_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, int> (n_GetCustomFillColor_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomFillColor_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// Passes the converted arguments to the override and returns its int unchanged.
		/// </summary>
		static int n_GetCustomFillColor_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return __this.GetCustomFillColor (p0, p1, p2);
		}

		/// <summary>
		/// Calls Java getCustomFillColor; it is marshalled exactly as GetCustomColor, and only the
		/// method name in __id differs.
		/// </summary>
		[Register ("getCustomFillColor", "(Landroid/content/Context;ILjava/lang/String;)I", "GetGetCustomFillColor_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe int GetCustomFillColor (Context p0, int p1, string p2)
		{
			const string __id = "getCustomFillColor.(Landroid/content/Context;ILjava/lang/String;)I";
			// A Java copy of p2, freed in the finally block.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Int result read straight from the JNI call.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// The same two cleanup steps as the other Context-and-string methods.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomFontName, which returns a string.
		/// </summary>
		static Delegate cb_getCustomFontName_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// The result type is IntPtr here because the Java method returns a String reference.
		/// </summary>
		static Delegate GetGetCustomFontName_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomFontName_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomFontName_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetCustomFontName_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomFontName_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// The override's managed string result is turned into a new Java string for the caller.
		/// </summary>
		static IntPtr n_GetCustomFontName_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetCustomFontName (p0, p1, p2));
		}

		/// <summary>
		/// Calls getCustomFontName with a Context, an int and a string and returns the Java string
		/// converted to a managed string.
		/// </summary>
		[Register ("getCustomFontName", "(Landroid/content/Context;ILjava/lang/String;)Ljava/lang/String;", "GetGetCustomFontName_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe string GetCustomFontName (Context p0, int p1, string p2)
		{
			const string __id = "getCustomFontName.(Landroid/content/Context;ILjava/lang/String;)Ljava/lang/String;";
			// The argument string is made before the try block so that it is always deleted.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the result and frees its local reference in the same step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the argument string and keeps the Context reachable until the Java call
				// has finished.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomIconName; it has the same shape as getCustomFontName.
		/// </summary>
		static Delegate cb_getCustomIconName_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// Creates the delegate that returns a string reference on its first request.
		/// </summary>
		static Delegate GetGetCustomIconName_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomIconName_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomIconName_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetCustomIconName_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomIconName_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the arguments without taking ownership and returns the override's string as a
		/// new Java string.
		/// </summary>
		static IntPtr n_GetCustomIconName_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetCustomIconName (p0, p1, p2));
		}

		/// <summary>
		/// Calls Java getCustomIconName and returns its string; the marshalling matches
		/// GetCustomFontName.
		/// </summary>
		[Register ("getCustomIconName", "(Landroid/content/Context;ILjava/lang/String;)Ljava/lang/String;", "GetGetCustomIconName_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe string GetCustomIconName (Context p0, int p1, string p2)
		{
			const string __id = "getCustomIconName.(Landroid/content/Context;ILjava/lang/String;)Ljava/lang/String;";
			// A local reference for p2, released in the finally block.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned string's local reference is consumed by GetString.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Cleanup runs whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomOpacity, which returns a Java float.
		/// </summary>
		static Delegate cb_getCustomOpacity_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// The Func ends in float because the F return value is passed back by value.
		/// </summary>
		static Delegate GetGetCustomOpacity_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomOpacity_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomOpacity_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, float> (n_GetCustomOpacity_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomOpacity_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// Returns the override's float to Java as it is; only the arguments are converted.
		/// </summary>
		static float n_GetCustomOpacity_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return __this.GetCustomOpacity (p0, p1, p2);
		}

		/// <summary>
		/// Calls getCustomOpacity with a Context, an int and a string and returns the float from
		/// Java.
		/// </summary>
		[Register ("getCustomOpacity", "(Landroid/content/Context;ILjava/lang/String;)F", "GetGetCustomOpacity_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe float GetCustomOpacity (Context p0, int p1, string p2)
		{
			const string __id = "getCustomOpacity.(Landroid/content/Context;ILjava/lang/String;)F";
			// Java string for p2, deleted in the finally block.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// InvokeVirtualSingleMethod matches the F return type in the signature; an int or
				// object invoke would not match this method.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Frees the string argument and keeps the Context in use until the call is over.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomRulerBaseUnit, a string-returning method.
		/// </summary>
		static Delegate cb_getCustomRulerBaseUnit_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// Created on its first request, with the same parameter shape as the other Context, int
		/// and string callbacks.
		/// </summary>
		static Delegate GetGetCustomRulerBaseUnit_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomRulerBaseUnit_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomRulerBaseUnit_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetCustomRulerBaseUnit_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomRulerBaseUnit_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// The override's string result crosses back to Java as a freshly created Java string.
		/// </summary>
		static IntPtr n_GetCustomRulerBaseUnit_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetCustomRulerBaseUnit (p0, p1, p2));
		}

		/// <summary>
		/// Calls Java getCustomRulerBaseUnit and converts the string it returns.
		/// </summary>
		[Register ("getCustomRulerBaseUnit", "(Landroid/content/Context;ILjava/lang/String;)Ljava/lang/String;", "GetGetCustomRulerBaseUnit_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe string GetCustomRulerBaseUnit (Context p0, int p1, string p2)
		{
			const string __id = "getCustomRulerBaseUnit.(Landroid/content/Context;ILjava/lang/String;)Ljava/lang/String;";
			// Argument string created before the try block so that the finally can free it.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Reads the result string and frees its reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The usual release of the argument string and keep-alive of the Context.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomRulerBaseValue, which returns a float.
		/// </summary>
		static Delegate cb_getCustomRulerBaseValue_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// Builds the float-returning delegate once and then reuses it.
		/// </summary>
		static Delegate GetGetCustomRulerBaseValue_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomRulerBaseValue_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomRulerBaseValue_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, float> (n_GetCustomRulerBaseValue_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomRulerBaseValue_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// Passes the float from the override straight back to Java.
		/// </summary>
		static float n_GetCustomRulerBaseValue_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return __this.GetCustomRulerBaseValue (p0, p1, p2);
		}

		/// <summary>
		/// Calls getCustomRulerBaseValue with a Context, an int and a string; the float result
		/// needs no conversion.
		/// </summary>
		[Register ("getCustomRulerBaseValue", "(Landroid/content/Context;ILjava/lang/String;)F", "GetGetCustomRulerBaseValue_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe float GetCustomRulerBaseValue (Context p0, int p1, string p2)
		{
			const string __id = "getCustomRulerBaseValue.(Landroid/content/Context;ILjava/lang/String;)F";
			// Local reference for p2, always released below.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Float invocation matching the F signature.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Cleanup mirrors the other float-returning custom getters.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomRulerTranslateUnit, which returns a string.
		/// </summary>
		static Delegate cb_getCustomRulerTranslateUnit_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// Lazily creates the callback delegate for this JNI signature.
		/// </summary>
		static Delegate GetGetCustomRulerTranslateUnit_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomRulerTranslateUnit_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomRulerTranslateUnit_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetCustomRulerTranslateUnit_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomRulerTranslateUnit_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the arguments, runs the override and returns a new Java string.
		/// </summary>
		static IntPtr n_GetCustomRulerTranslateUnit_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetCustomRulerTranslateUnit (p0, p1, p2));
		}

		/// <summary>
		/// Calls Java getCustomRulerTranslateUnit; it is marshalled like GetCustomRulerBaseUnit,
		/// with only the method name changed.
		/// </summary>
		[Register ("getCustomRulerTranslateUnit", "(Landroid/content/Context;ILjava/lang/String;)Ljava/lang/String;", "GetGetCustomRulerTranslateUnit_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe string GetCustomRulerTranslateUnit (Context p0, int p1, string p2)
		{
			const string __id = "getCustomRulerTranslateUnit.(Landroid/content/Context;ILjava/lang/String;)Ljava/lang/String;";
			// p2 copied into a Java string that the finally block frees.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Result string converted and its reference released.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument and keeps the Context reachable through the call.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomRulerTranslateValue, which returns a float.
		/// </summary>
		static Delegate cb_getCustomRulerTranslateValue_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// Created once per process on its first request, then returned from the static field.
		/// </summary>
		static Delegate GetGetCustomRulerTranslateValue_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomRulerTranslateValue_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomRulerTranslateValue_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, float> (n_GetCustomRulerTranslateValue_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomRulerTranslateValue_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// The float result goes back unchanged; the Context and string are wrapped without taking
		/// ownership.
		/// </summary>
		static float n_GetCustomRulerTranslateValue_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return __this.GetCustomRulerTranslateValue (p0, p1, p2);
		}

		/// <summary>
		/// Calls Java getCustomRulerTranslateValue and returns its float.
		/// </summary>
		[Register ("getCustomRulerTranslateValue", "(Landroid/content/Context;ILjava/lang/String;)F", "GetGetCustomRulerTranslateValue_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe float GetCustomRulerTranslateValue (Context p0, int p1, string p2)
		{
			const string __id = "getCustomRulerTranslateValue.(Landroid/content/Context;ILjava/lang/String;)F";
			// Java string for p2, paired with the DeleteLocalRef in the finally block.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Single-precision invoke, matching F.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Releases the string and keeps the Context alive until this point.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomTextColor, which returns an int.
		/// </summary>
		static Delegate cb_getCustomTextColor_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// Returns the cached int-returning delegate, creating it on first use.
		/// </summary>
		static Delegate GetGetCustomTextColor_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomTextColor_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomTextColor_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, int> (n_GetCustomTextColor_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomTextColor_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// Returns the override's int directly; no JNI reference is created for the result.
		/// </summary>
		static int n_GetCustomTextColor_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return __this.GetCustomTextColor (p0, p1, p2);
		}

		/// <summary>
		/// Calls getCustomTextColor with a Context, an int and a string; the int result is returned
		/// as is.
		/// </summary>
		[Register ("getCustomTextColor", "(Landroid/content/Context;ILjava/lang/String;)I", "GetGetCustomTextColor_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe int GetCustomTextColor (Context p0, int p1, string p2)
		{
			const string __id = "getCustomTextColor.(Landroid/content/Context;ILjava/lang/String;)I";
			// p2 needs its own local reference, which the finally block removes.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Cleanup of the string argument and keep-alive of the Context.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomTextSize, which returns a float.
		/// </summary>
		static Delegate cb_getCustomTextSize_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// Built on its first request with the (env, this, Context, int, string) to float shape.
		/// </summary>
		static Delegate GetGetCustomTextSize_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomTextSize_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomTextSize_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, float> (n_GetCustomTextSize_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomTextSize_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// The float from the override is handed back to Java by value.
		/// </summary>
		static float n_GetCustomTextSize_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return __this.GetCustomTextSize (p0, p1, p2);
		}

		/// <summary>
		/// Calls Java getCustomTextSize and returns its float.
		/// </summary>
		[Register ("getCustomTextSize", "(Landroid/content/Context;ILjava/lang/String;)F", "GetGetCustomTextSize_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe float GetCustomTextSize (Context p0, int p1, string p2)
		{
			const string __id = "getCustomTextSize.(Landroid/content/Context;ILjava/lang/String;)F";
			// Argument string reference, always deleted in the finally block.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Float-returning invoke.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// The two cleanup steps run even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getCustomThickness, which returns a float.
		/// </summary>
		static Delegate cb_getCustomThickness_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// Creates the delegate once, for subclass registration of this method.
		/// </summary>
		static Delegate GetGetCustomThickness_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getCustomThickness_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getCustomThickness_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, float> (n_GetCustomThickness_Landroid_content_Context_ILjava_lang_String_));
			return cb_getCustomThickness_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// Forwards the converted arguments to the override and returns its float.
		/// </summary>
		static float n_GetCustomThickness_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return __this.GetCustomThickness (p0, p1, p2);
		}

		/// <summary>
		/// Calls Java getCustomThickness; the marshalling is the same as the other float-returning
		/// custom getters.
		/// </summary>
		[Register ("getCustomThickness", "(Landroid/content/Context;ILjava/lang/String;)F", "GetGetCustomThickness_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe float GetCustomThickness (Context p0, int p1, string p2)
		{
			const string __id = "getCustomThickness.(Landroid/content/Context;ILjava/lang/String;)F";
			// Java copy of p2 for the call.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Float result read directly from JNI.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Frees p2's reference and keeps p0 reachable.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getDefaultAnnotPresetStyle, the one method here with a Context and
		/// four ints that returns an AnnotStyle.
		/// </summary>
		static Delegate cb_getDefaultAnnotPresetStyle_Landroid_content_Context_IIII;
		/// <summary>
		/// The Func lists the four int parameters in signature order, then an IntPtr result for the
		/// AnnotStyle reference.
		/// </summary>
		static Delegate GetGetDefaultAnnotPresetStyle_Landroid_content_Context_IIIIHandler ()
		{
			if (cb_getDefaultAnnotPresetStyle_Landroid_content_Context_IIII == null)
				cb_getDefaultAnnotPresetStyle_Landroid_content_Context_IIII = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, int, int, IntPtr> (n_GetDefaultAnnotPresetStyle_Landroid_content_Context_IIII));
			return cb_getDefaultAnnotPresetStyle_Landroid_content_Context_IIII;
		}

		/// <summary>
		/// Passes all four ints to the override unchanged and returns its AnnotStyle as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetDefaultAnnotPresetStyle_Landroid_content_Context_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDefaultAnnotPresetStyle (p0, p1, p2, p3, p4));
		}

		/// <summary>
		/// Calls getDefaultAnnotPresetStyle. Example: GetDefaultAnnotPresetStyle(ctx, 1, 2, 3, 4)
		/// fills five slots in order: ctx's handle, 1, 2, 3, 4. The AnnotStyle result is wrapped.
		/// </summary>
		[Register ("getDefaultAnnotPresetStyle", "(Landroid/content/Context;IIII)Lcom/pdftron/pdf/model/AnnotStyle;", "GetGetDefaultAnnotPresetStyle_Landroid_content_Context_IIIIHandler")]
		public virtual unsafe AnnotStyle GetDefaultAnnotPresetStyle (Context p0, int p1, int p2, int p3, int p4)
		{
			const string __id = "getDefaultAnnotPresetStyle.(Landroid/content/Context;IIII)Lcom/pdftron/pdf/model/AnnotStyle;";
			try {
				// Five slots, one for each parameter of (Landroid/content/Context;IIII).
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The AnnotStyle wrapper adopts the returned reference.
				return GetObject<AnnotStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the Context needs keeping alive, because there is no string argument to
				// free.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getDefaultAnnotStyle, which takes a Context and an int.
		/// </summary>
		static Delegate cb_getDefaultAnnotStyle_Landroid_content_Context_I;
		/// <summary>
		/// Creates the (env, this, Context, int) to AnnotStyle-reference delegate on its first
		/// request.
		/// </summary>
		static Delegate GetGetDefaultAnnotStyle_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultAnnotStyle_Landroid_content_Context_I == null)
				cb_getDefaultAnnotStyle_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr> (n_GetDefaultAnnotStyle_Landroid_content_Context_I));
			return cb_getDefaultAnnotStyle_Landroid_content_Context_I;
		}

		/// <summary>
		/// Returns the override's AnnotStyle to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetDefaultAnnotStyle_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDefaultAnnotStyle (p0, p1));
		}

		/// <summary>
		/// Calls Java getDefaultAnnotStyle with a Context and one int and wraps the AnnotStyle it
		/// returns.
		/// </summary>
		[Register ("getDefaultAnnotStyle", "(Landroid/content/Context;I)Lcom/pdftron/pdf/model/AnnotStyle;", "GetGetDefaultAnnotStyle_Landroid_content_Context_IHandler")]
		public virtual unsafe AnnotStyle GetDefaultAnnotStyle (Context p0, int p1)
		{
			const string __id = "getDefaultAnnotStyle.(Landroid/content/Context;I)Lcom/pdftron/pdf/model/AnnotStyle;";
			try {
				// Two slots: the Context handle, then the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned reference is adopted by the wrapper.
				return GetObject<AnnotStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 alive until Java has finished with its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getDefaultAttr, which takes an int and returns an int.
		/// </summary>
		static Delegate cb_getDefaultAttr_I;
		/// <summary>
		/// The Func takes only (env, this, int), since there is neither a Context nor a string to
		/// convert.
		/// </summary>
		static Delegate GetGetDefaultAttr_IHandler ()
		{
			if (cb_getDefaultAttr_I == null)
				cb_getDefaultAttr_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, int> (n_GetDefaultAttr_I));
			return cb_getDefaultAttr_I;
		}

		/// <summary>
		/// The simplest callback shape: the int goes in and the int comes out, with no conversions.
		/// </summary>
		static int n_GetDefaultAttr_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultAttr (p0);
		}

		/// <summary>
		/// Calls Java getDefaultAttr with one int and returns its int. Nothing is allocated or kept
		/// alive, so the finally does nothing.
		/// </summary>
		[Register ("getDefaultAttr", "(I)I", "GetGetDefaultAttr_IHandler")]
		public virtual unsafe int GetDefaultAttr (int p0)
		{
			const string __id = "getDefaultAttr.(I)I";
			try {
				// A single slot for the one int parameter of (I)I.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultColor; each Java overload
		/// gets its own field, because registration is by name and signature together.
		/// </summary>
		static Delegate cb_getDefaultColor_Landroid_content_Context_I;
		/// <summary>
		/// Builds the delegate for the two-parameter signature only, since the other
		/// getDefaultColor overloads have their own handlers.
		/// </summary>
		static Delegate GetGetDefaultColor_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultColor_Landroid_content_Context_I == null)
				cb_getDefaultColor_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int> (n_GetDefaultColor_Landroid_content_Context_I));
			return cb_getDefaultColor_Landroid_content_Context_I;
		}

		static int n_GetDefaultColor_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultColor (p0, p1);
		}

		/// <summary>
		/// Calls the two-parameter Java getDefaultColor; the signature in __id selects that
		/// overload on the Java side.
		/// </summary>
		[Register ("getDefaultColor", "(Landroid/content/Context;I)I", "GetGetDefaultColor_Landroid_content_Context_IHandler")]
		public virtual unsafe int GetDefaultColor (Context p0, int p1)
		{
			const string __id = "getDefaultColor.(Landroid/content/Context;I)I";
			try {
				// Two slots, which is fewer than the other overloads use; the slot count must
				// equal the signature's parameter count.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// The Context is kept reachable through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultColor.
		/// </summary>
		static Delegate cb_getDefaultColor_Landroid_content_Context_II;
		/// <summary>
		/// Built on first request, with a Func that takes two ints after the Context.
		/// </summary>
		static Delegate GetGetDefaultColor_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultColor_Landroid_content_Context_II == null)
				cb_getDefaultColor_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, int> (n_GetDefaultColor_Landroid_content_Context_II));
			return cb_getDefaultColor_Landroid_content_Context_II;
		}

		/// <summary>
		/// Dispatches to the three-parameter managed overload, so an override of that overload
		/// alone is the one that runs.
		/// </summary>
		static int n_GetDefaultColor_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultColor (p0, p1, p2);
		}

		[Register ("getDefaultColor", "(Landroid/content/Context;II)I", "GetGetDefaultColor_Landroid_content_Context_IIHandler")]
		public virtual unsafe int GetDefaultColor (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultColor.(Landroid/content/Context;II)I";
			try {
				// Three slots: the Context handle and two ints.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Keeps the Context alive until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, String) overload of getDefaultColor.
		/// </summary>
		static Delegate cb_getDefaultColor_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// This overload's delegate takes a string handle as its last parameter.
		/// </summary>
		static Delegate GetGetDefaultColor_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_getDefaultColor_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_getDefaultColor_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr, int> (n_GetDefaultColor_Landroid_content_Context_ILjava_lang_String_));
			return cb_getDefaultColor_Landroid_content_Context_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the string argument without freeing it, then calls the three-parameter managed
		/// overload that ends with a string.
		/// </summary>
		static int n_GetDefaultColor_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultColor (p0, p1, p2);
		}

		/// <summary>
		/// Calls the string-taking Java getDefaultColor; unlike the other two overloads, it has to
		/// create and free a Java string.
		/// </summary>
		[Register ("getDefaultColor", "(Landroid/content/Context;ILjava/lang/String;)I", "GetGetDefaultColor_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe int GetDefaultColor (Context p0, int p1, string p2)
		{
			const string __id = "getDefaultColor.(Landroid/content/Context;ILjava/lang/String;)I";
			// The extra cleanup is what sets this overload apart from the int-only ones.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Int result returned directly.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Frees p2's reference and keeps p0 reachable.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultFillColor.
		/// </summary>
		static Delegate cb_getDefaultFillColor_Landroid_content_Context_I;
		/// <summary>
		/// Created once, on the first request for this signature.
		/// </summary>
		static Delegate GetGetDefaultFillColor_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultFillColor_Landroid_content_Context_I == null)
				cb_getDefaultFillColor_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int> (n_GetDefaultFillColor_Landroid_content_Context_I));
			return cb_getDefaultFillColor_Landroid_content_Context_I;
		}

		/// <summary>
		/// Runs the two-parameter override and returns its int.
		/// </summary>
		static int n_GetDefaultFillColor_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultFillColor (p0, p1);
		}

		/// <summary>
		/// Calls Java getDefaultFillColor with a Context and an int; the int result needs no
		/// cleanup.
		/// </summary>
		[Register ("getDefaultFillColor", "(Landroid/content/Context;I)I", "GetGetDefaultFillColor_Landroid_content_Context_IHandler")]
		public virtual unsafe int GetDefaultFillColor (Context p0, int p1)
		{
			const string __id = "getDefaultFillColor.(Landroid/content/Context;I)I";
			try {
				// Two slots, for the Context and the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Context kept alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultFillColor.
		/// </summary>
		static Delegate cb_getDefaultFillColor_Landroid_content_Context_II;
		/// <summary>
		/// Builds the three-parameter delegate on its first request.
		/// </summary>
		static Delegate GetGetDefaultFillColor_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultFillColor_Landroid_content_Context_II == null)
				cb_getDefaultFillColor_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, int> (n_GetDefaultFillColor_Landroid_content_Context_II));
			return cb_getDefaultFillColor_Landroid_content_Context_II;
		}

		/// <summary>
		/// Calls the managed overload with two ints.
		/// </summary>
		static int n_GetDefaultFillColor_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultFillColor (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultFillColor and returns its int.
		/// </summary>
		[Register ("getDefaultFillColor", "(Landroid/content/Context;II)I", "GetGetDefaultFillColor_Landroid_content_Context_IIHandler")]
		public virtual unsafe int GetDefaultFillColor (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultFillColor.(Landroid/content/Context;II)I";
			try {
				// Three slots, matching (Landroid/content/Context;II)I.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the call is over.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultFont, which returns a
		/// string.
		/// </summary>
		static Delegate cb_getDefaultFont_Landroid_content_Context_I;
		/// <summary>
		/// The Func returns IntPtr, carrying the Java string result.
		/// </summary>
		static Delegate GetGetDefaultFont_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultFont_Landroid_content_Context_I == null)
				cb_getDefaultFont_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr> (n_GetDefaultFont_Landroid_content_Context_I));
			return cb_getDefaultFont_Landroid_content_Context_I;
		}

		/// <summary>
		/// The override's string result goes back to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetDefaultFont_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetDefaultFont (p0, p1));
		}

		/// <summary>
		/// Calls Java getDefaultFont with a Context and an int and converts the string that comes
		/// back.
		/// </summary>
		[Register ("getDefaultFont", "(Landroid/content/Context;I)Ljava/lang/String;", "GetGetDefaultFont_Landroid_content_Context_IHandler")]
		public virtual unsafe string GetDefaultFont (Context p0, int p1)
		{
			const string __id = "getDefaultFont.(Landroid/content/Context;I)Ljava/lang/String;";
			try {
				// There is no string argument here, so there is no argument reference to delete
				// later.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetString takes over the returned reference and frees it.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the Context needs care once the call is done.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultFont.
		/// </summary>
		static Delegate cb_getDefaultFont_Landroid_content_Context_II;
		/// <summary>
		/// Delegate built once, for the three-parameter signature.
		/// </summary>
		static Delegate GetGetDefaultFont_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultFont_Landroid_content_Context_II == null)
				cb_getDefaultFont_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr> (n_GetDefaultFont_Landroid_content_Context_II));
			return cb_getDefaultFont_Landroid_content_Context_II;
		}

		/// <summary>
		/// Dispatches to the two-int managed overload and wraps its string result in a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetDefaultFont_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetDefaultFont (p0, p1, p2));
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultFont and returns the managed string.
		/// </summary>
		[Register ("getDefaultFont", "(Landroid/content/Context;II)Ljava/lang/String;", "GetGetDefaultFont_Landroid_content_Context_IIHandler")]
		public virtual unsafe string GetDefaultFont (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultFont.(Landroid/content/Context;II)Ljava/lang/String;";
			try {
				// Three slots: the Context handle, then two ints.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned string reference is consumed during conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context reachable until this point.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getDefaultFontSize with only a Context; the trailing underscore in
		/// the name marks a signature whose last parameter is that object type.
		/// </summary>
		static Delegate cb_getDefaultFontSize_Landroid_content_Context_;
		/// <summary>
		/// The Func has a single Context parameter and a float result.
		/// </summary>
		static Delegate GetGetDefaultFontSize_Landroid_content_Context_Handler ()
		{
			if (cb_getDefaultFontSize_Landroid_content_Context_ == null)
				cb_getDefaultFontSize_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, float> (n_GetDefaultFontSize_Landroid_content_Context_));
			return cb_getDefaultFontSize_Landroid_content_Context_;
		}

		/// <summary>
		/// Converts the one Context and returns the override's float.
		/// </summary>
		static float n_GetDefaultFontSize_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultFontSize (p0);
		}

		/// <summary>
		/// Calls Java getDefaultFontSize with just a Context and returns its float.
		/// </summary>
		[Register ("getDefaultFontSize", "(Landroid/content/Context;)F", "GetGetDefaultFontSize_Landroid_content_Context_Handler")]
		public virtual unsafe float GetDefaultFontSize (Context p0)
		{
			const string __id = "getDefaultFontSize.(Landroid/content/Context;)F";
			try {
				// A single slot, holding the Context handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// The Context stays reachable through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultFontSize.
		/// </summary>
		static Delegate cb_getDefaultFontSize_Landroid_content_Context_II;
		/// <summary>
		/// Created on its first request for this signature.
		/// </summary>
		static Delegate GetGetDefaultFontSize_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultFontSize_Landroid_content_Context_II == null)
				cb_getDefaultFontSize_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, float> (n_GetDefaultFontSize_Landroid_content_Context_II));
			return cb_getDefaultFontSize_Landroid_content_Context_II;
		}

		/// <summary>
		/// Runs the three-parameter override and returns its float unchanged.
		/// </summary>
		static float n_GetDefaultFontSize_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultFontSize (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultFontSize.
		/// </summary>
		[Register ("getDefaultFontSize", "(Landroid/content/Context;II)F", "GetGetDefaultFontSize_Landroid_content_Context_IIHandler")]
		public virtual unsafe float GetDefaultFontSize (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultFontSize.(Landroid/content/Context;II)F";
			try {
				// Three slots in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Context kept alive until Java has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultIcon, which returns a
		/// string.
		/// </summary>
		static Delegate cb_getDefaultIcon_Landroid_content_Context_I;
		/// <summary>
		/// Builds the string-returning delegate once.
		/// </summary>
		static Delegate GetGetDefaultIcon_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultIcon_Landroid_content_Context_I == null)
				cb_getDefaultIcon_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr> (n_GetDefaultIcon_Landroid_content_Context_I));
			return cb_getDefaultIcon_Landroid_content_Context_I;
		}

		/// <summary>
		/// Returns the override's string to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetDefaultIcon_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetDefaultIcon (p0, p1));
		}

		/// <summary>
		/// Calls Java getDefaultIcon with a Context and an int and converts the string result.
		/// </summary>
		[Register ("getDefaultIcon", "(Landroid/content/Context;I)Ljava/lang/String;", "GetGetDefaultIcon_Landroid_content_Context_IHandler")]
		public virtual unsafe string GetDefaultIcon (Context p0, int p1)
		{
			const string __id = "getDefaultIcon.(Landroid/content/Context;I)Ljava/lang/String;";
			try {
				// Two slots; there is no string argument, so the finally only keeps the Context
				// alive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result reference is freed as it is converted.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the call is over.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultIcon.
		/// </summary>
		static Delegate cb_getDefaultIcon_Landroid_content_Context_II;
		/// <summary>
		/// Created on first request and stored for reuse.
		/// </summary>
		static Delegate GetGetDefaultIcon_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultIcon_Landroid_content_Context_II == null)
				cb_getDefaultIcon_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr> (n_GetDefaultIcon_Landroid_content_Context_II));
			return cb_getDefaultIcon_Landroid_content_Context_II;
		}

		/// <summary>
		/// Calls the two-int override and wraps its string for Java.
		/// </summary>
		static IntPtr n_GetDefaultIcon_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetDefaultIcon (p0, p1, p2));
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultIcon and returns the managed string.
		/// </summary>
		[Register ("getDefaultIcon", "(Landroid/content/Context;II)Ljava/lang/String;", "GetGetDefaultIcon_Landroid_content_Context_IIHandler")]
		public virtual unsafe string GetDefaultIcon (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultIcon.(Landroid/content/Context;II)Ljava/lang/String;";
			try {
				// Slots 0 to 2 hold the Context handle, p1 and p2.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java string is converted and its reference released.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Context kept alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getDefaultMaxTextSize with a Context only.
		/// </summary>
		static Delegate cb_getDefaultMaxTextSize_Landroid_content_Context_;
		/// <summary>
		/// Builds the (env, this, Context) to float delegate once.
		/// </summary>
		static Delegate GetGetDefaultMaxTextSize_Landroid_content_Context_Handler ()
		{
			if (cb_getDefaultMaxTextSize_Landroid_content_Context_ == null)
				cb_getDefaultMaxTextSize_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, float> (n_GetDefaultMaxTextSize_Landroid_content_Context_));
			return cb_getDefaultMaxTextSize_Landroid_content_Context_;
		}

		/// <summary>
		/// Passes the converted Context to the override and returns its float.
		/// </summary>
		static float n_GetDefaultMaxTextSize_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultMaxTextSize (p0);
		}

		/// <summary>
		/// Calls Java getDefaultMaxTextSize with a Context and returns its float.
		/// </summary>
		[Register ("getDefaultMaxTextSize", "(Landroid/content/Context;)F", "GetGetDefaultMaxTextSize_Landroid_content_Context_Handler")]
		public virtual unsafe float GetDefaultMaxTextSize (Context p0)
		{
			const string __id = "getDefaultMaxTextSize.(Landroid/content/Context;)F";
			try {
				// A single Context slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Keeps the Context reachable until the call has finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultMaxTextSize.
		/// </summary>
		static Delegate cb_getDefaultMaxTextSize_Landroid_content_Context_II;
		/// <summary>
		/// Created on its first request for this signature.
		/// </summary>
		static Delegate GetGetDefaultMaxTextSize_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultMaxTextSize_Landroid_content_Context_II == null)
				cb_getDefaultMaxTextSize_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, float> (n_GetDefaultMaxTextSize_Landroid_content_Context_II));
			return cb_getDefaultMaxTextSize_Landroid_content_Context_II;
		}

		/// <summary>
		/// Runs the three-parameter override; the float is returned by value.
		/// </summary>
		static float n_GetDefaultMaxTextSize_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultMaxTextSize (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultMaxTextSize.
		/// </summary>
		[Register ("getDefaultMaxTextSize", "(Landroid/content/Context;II)F", "GetGetDefaultMaxTextSize_Landroid_content_Context_IIHandler")]
		public virtual unsafe float GetDefaultMaxTextSize (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultMaxTextSize.(Landroid/content/Context;II)F";
			try {
				// Three slots matching (Landroid/content/Context;II)F.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Context kept alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultMaxThickness.
		/// </summary>
		static Delegate cb_getDefaultMaxThickness_Landroid_content_Context_I;
		/// <summary>
		/// The delegate's parameters are a Context handle and one int, and its result is a float.
		/// </summary>
		static Delegate GetGetDefaultMaxThickness_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultMaxThickness_Landroid_content_Context_I == null)
				cb_getDefaultMaxThickness_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, float> (n_GetDefaultMaxThickness_Landroid_content_Context_I));
			return cb_getDefaultMaxThickness_Landroid_content_Context_I;
		}

		/// <summary>
		/// Converts the Context and returns the override's float.
		/// </summary>
		static float n_GetDefaultMaxThickness_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultMaxThickness (p0, p1);
		}

		/// <summary>
		/// Calls Java getDefaultMaxThickness with a Context and an int.
		/// </summary>
		[Register ("getDefaultMaxThickness", "(Landroid/content/Context;I)F", "GetGetDefaultMaxThickness_Landroid_content_Context_IHandler")]
		public virtual unsafe float GetDefaultMaxThickness (Context p0, int p1)
		{
			const string __id = "getDefaultMaxThickness.(Landroid/content/Context;I)F";
			try {
				// Two slots, Context first.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Keeps p0 alive until Java returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultMaxThickness.
		/// </summary>
		static Delegate cb_getDefaultMaxThickness_Landroid_content_Context_II;
		/// <summary>
		/// Built once, for the three-parameter signature.
		/// </summary>
		static Delegate GetGetDefaultMaxThickness_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultMaxThickness_Landroid_content_Context_II == null)
				cb_getDefaultMaxThickness_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, float> (n_GetDefaultMaxThickness_Landroid_content_Context_II));
			return cb_getDefaultMaxThickness_Landroid_content_Context_II;
		}

		/// <summary>
		/// Calls the two-int managed overload and returns its float.
		/// </summary>
		static float n_GetDefaultMaxThickness_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultMaxThickness (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultMaxThickness and returns its float.
		/// </summary>
		[Register ("getDefaultMaxThickness", "(Landroid/content/Context;II)F", "GetGetDefaultMaxThickness_Landroid_content_Context_IIHandler")]
		public virtual unsafe float GetDefaultMaxThickness (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultMaxThickness.(Landroid/content/Context;II)F";
			try {
				// Three slots in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// The Context stays reachable until this point.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getDefaultMinTextSize with a Context only.
		/// </summary>
		static Delegate cb_getDefaultMinTextSize_Landroid_content_Context_;
		/// <summary>
		/// Creates the single-Context, float-returning delegate on its first request.
		/// </summary>
		static Delegate GetGetDefaultMinTextSize_Landroid_content_Context_Handler ()
		{
			if (cb_getDefaultMinTextSize_Landroid_content_Context_ == null)
				cb_getDefaultMinTextSize_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, float> (n_GetDefaultMinTextSize_Landroid_content_Context_));
			return cb_getDefaultMinTextSize_Landroid_content_Context_;
		}

		/// <summary>
		/// Returns the override's float for the given Context.
		/// </summary>
		static float n_GetDefaultMinTextSize_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultMinTextSize (p0);
		}

		/// <summary>
		/// Calls Java getDefaultMinTextSize and returns its float.
		/// </summary>
		[Register ("getDefaultMinTextSize", "(Landroid/content/Context;)F", "GetGetDefaultMinTextSize_Landroid_content_Context_Handler")]
		public virtual unsafe float GetDefaultMinTextSize (Context p0)
		{
			const string __id = "getDefaultMinTextSize.(Landroid/content/Context;)F";
			try {
				// A single slot for the Context.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Keeps the Context alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultMinTextSize.
		/// </summary>
		static Delegate cb_getDefaultMinTextSize_Landroid_content_Context_II;
		/// <summary>
		/// Built on its first request.
		/// </summary>
		static Delegate GetGetDefaultMinTextSize_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultMinTextSize_Landroid_content_Context_II == null)
				cb_getDefaultMinTextSize_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, float> (n_GetDefaultMinTextSize_Landroid_content_Context_II));
			return cb_getDefaultMinTextSize_Landroid_content_Context_II;
		}

		/// <summary>
		/// Runs the three-parameter override and returns its float.
		/// </summary>
		static float n_GetDefaultMinTextSize_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultMinTextSize (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultMinTextSize.
		/// </summary>
		[Register ("getDefaultMinTextSize", "(Landroid/content/Context;II)F", "GetGetDefaultMinTextSize_Landroid_content_Context_IIHandler")]
		public virtual unsafe float GetDefaultMinTextSize (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultMinTextSize.(Landroid/content/Context;II)F";
			try {
				// Context handle, then the two ints.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Context kept reachable until the call is done.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultMinThickness.
		/// </summary>
		static Delegate cb_getDefaultMinThickness_Landroid_content_Context_I;
		/// <summary>
		/// Created once and then reused.
		/// </summary>
		static Delegate GetGetDefaultMinThickness_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultMinThickness_Landroid_content_Context_I == null)
				cb_getDefaultMinThickness_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, float> (n_GetDefaultMinThickness_Landroid_content_Context_I));
			return cb_getDefaultMinThickness_Landroid_content_Context_I;
		}

		/// <summary>
		/// Converts the Context and returns the override's float.
		/// </summary>
		static float n_GetDefaultMinThickness_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultMinThickness (p0, p1);
		}

		/// <summary>
		/// Calls Java getDefaultMinThickness with a Context and an int.
		/// </summary>
		[Register ("getDefaultMinThickness", "(Landroid/content/Context;I)F", "GetGetDefaultMinThickness_Landroid_content_Context_IHandler")]
		public virtual unsafe float GetDefaultMinThickness (Context p0, int p1)
		{
			const string __id = "getDefaultMinThickness.(Landroid/content/Context;I)F";
			try {
				// Two slots matching (Landroid/content/Context;I)F.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Keeps p0 alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultMinThickness.
		/// </summary>
		static Delegate cb_getDefaultMinThickness_Landroid_content_Context_II;
		/// <summary>
		/// Builds the three-parameter delegate once.
		/// </summary>
		static Delegate GetGetDefaultMinThickness_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultMinThickness_Landroid_content_Context_II == null)
				cb_getDefaultMinThickness_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, float> (n_GetDefaultMinThickness_Landroid_content_Context_II));
			return cb_getDefaultMinThickness_Landroid_content_Context_II;
		}

		/// <summary>
		/// Calls the two-int override and returns its float.
		/// </summary>
		static float n_GetDefaultMinThickness_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultMinThickness (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultMinThickness.
		/// </summary>
		[Register ("getDefaultMinThickness", "(Landroid/content/Context;II)F", "GetGetDefaultMinThickness_Landroid_content_Context_IIHandler")]
		public virtual unsafe float GetDefaultMinThickness (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultMinThickness.(Landroid/content/Context;II)F";
			try {
				// Three slots, in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Context kept alive until Java returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultOpacity.
		/// </summary>
		static Delegate cb_getDefaultOpacity_Landroid_content_Context_I;
		/// <summary>
		/// Created on first request, with a float result.
		/// </summary>
		static Delegate GetGetDefaultOpacity_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultOpacity_Landroid_content_Context_I == null)
				cb_getDefaultOpacity_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, float> (n_GetDefaultOpacity_Landroid_content_Context_I));
			return cb_getDefaultOpacity_Landroid_content_Context_I;
		}

		/// <summary>
		/// Returns the override's float by value.
		/// </summary>
		static float n_GetDefaultOpacity_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultOpacity (p0, p1);
		}

		/// <summary>
		/// Calls Java getDefaultOpacity with a Context and an int and returns its float.
		/// </summary>
		[Register ("getDefaultOpacity", "(Landroid/content/Context;I)F", "GetGetDefaultOpacity_Landroid_content_Context_IHandler")]
		public virtual unsafe float GetDefaultOpacity (Context p0, int p1)
		{
			const string __id = "getDefaultOpacity.(Landroid/content/Context;I)F";
			try {
				// Context handle in slot 0 and the int in slot 1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Keeps the Context reachable until the call is over.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultOpacity.
		/// </summary>
		static Delegate cb_getDefaultOpacity_Landroid_content_Context_II;
		/// <summary>
		/// Built once, for the three-parameter signature.
		/// </summary>
		static Delegate GetGetDefaultOpacity_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultOpacity_Landroid_content_Context_II == null)
				cb_getDefaultOpacity_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, float> (n_GetDefaultOpacity_Landroid_content_Context_II));
			return cb_getDefaultOpacity_Landroid_content_Context_II;
		}

		/// <summary>
		/// Dispatches to the two-int override.
		/// </summary>
		static float n_GetDefaultOpacity_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultOpacity (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultOpacity.
		/// </summary>
		[Register ("getDefaultOpacity", "(Landroid/content/Context;II)F", "GetGetDefaultOpacity_Landroid_content_Context_IIHandler")]
		public virtual unsafe float GetDefaultOpacity (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultOpacity.(Landroid/content/Context;II)F";
			try {
				// Three slots matching (Landroid/content/Context;II)F.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Context kept alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getDefaultPresetsArrayRes, an int-to-int method.
		/// </summary>
		static Delegate cb_getDefaultPresetsArrayRes_I;
		/// <summary>
		/// Builds the (env, this, int) to int delegate on its first request.
		/// </summary>
		static Delegate GetGetDefaultPresetsArrayRes_IHandler ()
		{
			if (cb_getDefaultPresetsArrayRes_I == null)
				cb_getDefaultPresetsArrayRes_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, int> (n_GetDefaultPresetsArrayRes_I));
			return cb_getDefaultPresetsArrayRes_I;
		}

		/// <summary>
		/// The int goes straight to the override, and its int goes straight back.
		/// </summary>
		static int n_GetDefaultPresetsArrayRes_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultPresetsArrayRes (p0);
		}

		/// <summary>
		/// Calls Java getDefaultPresetsArrayRes with one int and returns its int; there are no
		/// references to manage.
		/// </summary>
		[Register ("getDefaultPresetsArrayRes", "(I)I", "GetGetDefaultPresetsArrayRes_IHandler")]
		public virtual unsafe int GetDefaultPresetsArrayRes (int p0)
		{
			const string __id = "getDefaultPresetsArrayRes.(I)I";
			try {
				// One slot for the single int parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultRulerBaseUnit, which returns
		/// a string.
		/// </summary>
		static Delegate cb_getDefaultRulerBaseUnit_Landroid_content_Context_I;
		/// <summary>
		/// Created once, returning an IntPtr for the Java string.
		/// </summary>
		static Delegate GetGetDefaultRulerBaseUnit_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultRulerBaseUnit_Landroid_content_Context_I == null)
				cb_getDefaultRulerBaseUnit_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr> (n_GetDefaultRulerBaseUnit_Landroid_content_Context_I));
			return cb_getDefaultRulerBaseUnit_Landroid_content_Context_I;
		}

		/// <summary>
		/// Wraps the override's string result in a new Java string.
		/// </summary>
		static IntPtr n_GetDefaultRulerBaseUnit_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetDefaultRulerBaseUnit (p0, p1));
		}

		/// <summary>
		/// Calls Java getDefaultRulerBaseUnit with a Context and an int and converts the string it
		/// returns.
		/// </summary>
		[Register ("getDefaultRulerBaseUnit", "(Landroid/content/Context;I)Ljava/lang/String;", "GetGetDefaultRulerBaseUnit_Landroid_content_Context_IHandler")]
		public virtual unsafe string GetDefaultRulerBaseUnit (Context p0, int p1)
		{
			const string __id = "getDefaultRulerBaseUnit.(Landroid/content/Context;I)Ljava/lang/String;";
			try {
				// Two slots; there is no string argument to free later.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result reference is released during conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context alive until Java has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultRulerBaseUnit.
		/// </summary>
		static Delegate cb_getDefaultRulerBaseUnit_Landroid_content_Context_II;
		/// <summary>
		/// Built on its first request.
		/// </summary>
		static Delegate GetGetDefaultRulerBaseUnit_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultRulerBaseUnit_Landroid_content_Context_II == null)
				cb_getDefaultRulerBaseUnit_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr> (n_GetDefaultRulerBaseUnit_Landroid_content_Context_II));
			return cb_getDefaultRulerBaseUnit_Landroid_content_Context_II;
		}

		/// <summary>
		/// Calls the two-int override and returns its string as a Java string.
		/// </summary>
		static IntPtr n_GetDefaultRulerBaseUnit_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetDefaultRulerBaseUnit (p0, p1, p2));
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultRulerBaseUnit.
		/// </summary>
		[Register ("getDefaultRulerBaseUnit", "(Landroid/content/Context;II)Ljava/lang/String;", "GetGetDefaultRulerBaseUnit_Landroid_content_Context_IIHandler")]
		public virtual unsafe string GetDefaultRulerBaseUnit (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultRulerBaseUnit.(Landroid/content/Context;II)Ljava/lang/String;";
			try {
				// Three slots: the Context handle, p1 and p2.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned string is converted and its reference freed.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Context kept reachable through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultRulerBaseValue.
		/// </summary>
		static Delegate cb_getDefaultRulerBaseValue_Landroid_content_Context_I;
		/// <summary>
		/// Creates the float-returning delegate once.
		/// </summary>
		static Delegate GetGetDefaultRulerBaseValue_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultRulerBaseValue_Landroid_content_Context_I == null)
				cb_getDefaultRulerBaseValue_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, float> (n_GetDefaultRulerBaseValue_Landroid_content_Context_I));
			return cb_getDefaultRulerBaseValue_Landroid_content_Context_I;
		}

		/// <summary>
		/// Returns the override's float for the converted Context.
		/// </summary>
		static float n_GetDefaultRulerBaseValue_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultRulerBaseValue (p0, p1);
		}

		/// <summary>
		/// Calls Java getDefaultRulerBaseValue with a Context and an int.
		/// </summary>
		[Register ("getDefaultRulerBaseValue", "(Landroid/content/Context;I)F", "GetGetDefaultRulerBaseValue_Landroid_content_Context_IHandler")]
		public virtual unsafe float GetDefaultRulerBaseValue (Context p0, int p1)
		{
			const string __id = "getDefaultRulerBaseValue.(Landroid/content/Context;I)F";
			try {
				// Two slots in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Keeps p0 alive until the call is over.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultRulerBaseValue.
		/// </summary>
		static Delegate cb_getDefaultRulerBaseValue_Landroid_content_Context_II;
		/// <summary>
		/// Built on its first request for this signature.
		/// </summary>
		static Delegate GetGetDefaultRulerBaseValue_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultRulerBaseValue_Landroid_content_Context_II == null)
				cb_getDefaultRulerBaseValue_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, float> (n_GetDefaultRulerBaseValue_Landroid_content_Context_II));
			return cb_getDefaultRulerBaseValue_Landroid_content_Context_II;
		}

		/// <summary>
		/// Runs the three-parameter override and returns its float.
		/// </summary>
		static float n_GetDefaultRulerBaseValue_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultRulerBaseValue (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultRulerBaseValue.
		/// </summary>
		[Register ("getDefaultRulerBaseValue", "(Landroid/content/Context;II)F", "GetGetDefaultRulerBaseValue_Landroid_content_Context_IIHandler")]
		public virtual unsafe float GetDefaultRulerBaseValue (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultRulerBaseValue.(Landroid/content/Context;II)F";
			try {
				// Three slots: the Context handle and two ints.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Context stays reachable until this point.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultRulerTranslateUnit, which
		/// returns a string.
		/// </summary>
		static Delegate cb_getDefaultRulerTranslateUnit_Landroid_content_Context_I;
		/// <summary>
		/// Created once and then reused.
		/// </summary>
		static Delegate GetGetDefaultRulerTranslateUnit_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultRulerTranslateUnit_Landroid_content_Context_I == null)
				cb_getDefaultRulerTranslateUnit_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, IntPtr> (n_GetDefaultRulerTranslateUnit_Landroid_content_Context_I));
			return cb_getDefaultRulerTranslateUnit_Landroid_content_Context_I;
		}

		/// <summary>
		/// Returns the override's string to Java as a new Java string.
		/// </summary>
		static IntPtr n_GetDefaultRulerTranslateUnit_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetDefaultRulerTranslateUnit (p0, p1));
		}

		/// <summary>
		/// Calls Java getDefaultRulerTranslateUnit with a Context and an int and converts the
		/// string result.
		/// </summary>
		[Register ("getDefaultRulerTranslateUnit", "(Landroid/content/Context;I)Ljava/lang/String;", "GetGetDefaultRulerTranslateUnit_Landroid_content_Context_IHandler")]
		public virtual unsafe string GetDefaultRulerTranslateUnit (Context p0, int p1)
		{
			const string __id = "getDefaultRulerTranslateUnit.(Landroid/content/Context;I)Ljava/lang/String;";
			try {
				// Two slots, with no argument string to delete.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the result and frees its reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultRulerTranslateUnit.
		/// </summary>
		static Delegate cb_getDefaultRulerTranslateUnit_Landroid_content_Context_II;
		/// <summary>
		/// Built on its first request.
		/// </summary>
		static Delegate GetGetDefaultRulerTranslateUnit_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultRulerTranslateUnit_Landroid_content_Context_II == null)
				cb_getDefaultRulerTranslateUnit_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr> (n_GetDefaultRulerTranslateUnit_Landroid_content_Context_II));
			return cb_getDefaultRulerTranslateUnit_Landroid_content_Context_II;
		}

		/// <summary>
		/// Calls the two-int override and wraps its string for Java.
		/// </summary>
		static IntPtr n_GetDefaultRulerTranslateUnit_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetDefaultRulerTranslateUnit (p0, p1, p2));
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultRulerTranslateUnit.
		/// </summary>
		[Register ("getDefaultRulerTranslateUnit", "(Landroid/content/Context;II)Ljava/lang/String;", "GetGetDefaultRulerTranslateUnit_Landroid_content_Context_IIHandler")]
		public virtual unsafe string GetDefaultRulerTranslateUnit (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultRulerTranslateUnit.(Landroid/content/Context;II)Ljava/lang/String;";
			try {
				// Three slots in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned string's reference is consumed as it is converted.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Context kept alive until Java returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultRulerTranslateValue.
		/// </summary>
		static Delegate cb_getDefaultRulerTranslateValue_Landroid_content_Context_I;
		/// <summary>
		/// Creates the float-returning delegate once.
		/// </summary>
		static Delegate GetGetDefaultRulerTranslateValue_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultRulerTranslateValue_Landroid_content_Context_I == null)
				cb_getDefaultRulerTranslateValue_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, float> (n_GetDefaultRulerTranslateValue_Landroid_content_Context_I));
			return cb_getDefaultRulerTranslateValue_Landroid_content_Context_I;
		}

		/// <summary>
		/// Returns the override's float by value.
		/// </summary>
		static float n_GetDefaultRulerTranslateValue_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultRulerTranslateValue (p0, p1);
		}

		/// <summary>
		/// Calls Java getDefaultRulerTranslateValue with a Context and an int.
		/// </summary>
		[Register ("getDefaultRulerTranslateValue", "(Landroid/content/Context;I)F", "GetGetDefaultRulerTranslateValue_Landroid_content_Context_IHandler")]
		public virtual unsafe float GetDefaultRulerTranslateValue (Context p0, int p1)
		{
			const string __id = "getDefaultRulerTranslateValue.(Landroid/content/Context;I)F";
			try {
				// Context handle in slot 0 and the int in slot 1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Keeps the Context reachable until the call has finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultRulerTranslateValue.
		/// </summary>
		static Delegate cb_getDefaultRulerTranslateValue_Landroid_content_Context_II;
		/// <summary>
		/// Built on its first request.
		/// </summary>
		static Delegate GetGetDefaultRulerTranslateValue_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultRulerTranslateValue_Landroid_content_Context_II == null)
				cb_getDefaultRulerTranslateValue_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, float> (n_GetDefaultRulerTranslateValue_Landroid_content_Context_II));
			return cb_getDefaultRulerTranslateValue_Landroid_content_Context_II;
		}

		/// <summary>
		/// Dispatches to the two-int override and returns its float.
		/// </summary>
		static float n_GetDefaultRulerTranslateValue_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultRulerTranslateValue (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultRulerTranslateValue.
		/// </summary>
		[Register ("getDefaultRulerTranslateValue", "(Landroid/content/Context;II)F", "GetGetDefaultRulerTranslateValue_Landroid_content_Context_IIHandler")]
		public virtual unsafe float GetDefaultRulerTranslateValue (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultRulerTranslateValue.(Landroid/content/Context;II)F";
			try {
				// Three slots matching (Landroid/content/Context;II)F.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Context kept alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getDefaultStyle, an int-to-int method.
		/// </summary>
		static Delegate cb_getDefaultStyle_I;
		/// <summary>
		/// Creates the (env, this, int) to int delegate once.
		/// </summary>
		static Delegate GetGetDefaultStyle_IHandler ()
		{
			if (cb_getDefaultStyle_I == null)
				cb_getDefaultStyle_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, int> (n_GetDefaultStyle_I));
			return cb_getDefaultStyle_I;
		}

		/// <summary>
		/// Passes the int through to the override and returns its int.
		/// </summary>
		static int n_GetDefaultStyle_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultStyle (p0);
		}

		/// <summary>
		/// Calls Java getDefaultStyle with one int and returns its int; nothing is allocated or
		/// kept alive.
		/// </summary>
		[Register ("getDefaultStyle", "(I)I", "GetGetDefaultStyle_IHandler")]
		public virtual unsafe int GetDefaultStyle (int p0)
		{
			const string __id = "getDefaultStyle.(I)I";
			try {
				// A single slot for the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for getDefaultTextColor with a Context only, returning an int.
		/// </summary>
		static Delegate cb_getDefaultTextColor_Landroid_content_Context_;
		/// <summary>
		/// The delegate's parameters are (env, this, Context) and its result is an int.
		/// </summary>
		static Delegate GetGetDefaultTextColor_Landroid_content_Context_Handler ()
		{
			if (cb_getDefaultTextColor_Landroid_content_Context_ == null)
				cb_getDefaultTextColor_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int> (n_GetDefaultTextColor_Landroid_content_Context_));
			return cb_getDefaultTextColor_Landroid_content_Context_;
		}

		/// <summary>
		/// Converts the Context and returns the override's int.
		/// </summary>
		static int n_GetDefaultTextColor_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultTextColor (p0);
		}

		/// <summary>
		/// Calls Java getDefaultTextColor with just a Context.
		/// </summary>
		[Register ("getDefaultTextColor", "(Landroid/content/Context;)I", "GetGetDefaultTextColor_Landroid_content_Context_Handler")]
		public virtual unsafe int GetDefaultTextColor (Context p0)
		{
			const string __id = "getDefaultTextColor.(Landroid/content/Context;)I";
			try {
				// One slot, for the Context handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Keeps the Context reachable until Java returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultTextColor.
		/// </summary>
		static Delegate cb_getDefaultTextColor_Landroid_content_Context_II;
		/// <summary>
		/// Built on its first request.
		/// </summary>
		static Delegate GetGetDefaultTextColor_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultTextColor_Landroid_content_Context_II == null)
				cb_getDefaultTextColor_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, int> (n_GetDefaultTextColor_Landroid_content_Context_II));
			return cb_getDefaultTextColor_Landroid_content_Context_II;
		}

		/// <summary>
		/// Runs the three-parameter override and returns its int.
		/// </summary>
		static int n_GetDefaultTextColor_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultTextColor (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultTextColor and returns its int.
		/// </summary>
		[Register ("getDefaultTextColor", "(Landroid/content/Context;II)I", "GetGetDefaultTextColor_Landroid_content_Context_IIHandler")]
		public virtual unsafe int GetDefaultTextColor (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultTextColor.(Landroid/content/Context;II)I";
			try {
				// Three slots, in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Context kept alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getDefaultTextSize with a Context only.
		/// </summary>
		static Delegate cb_getDefaultTextSize_Landroid_content_Context_;
		/// <summary>
		/// Creates the single-Context, float-returning delegate once.
		/// </summary>
		static Delegate GetGetDefaultTextSize_Landroid_content_Context_Handler ()
		{
			if (cb_getDefaultTextSize_Landroid_content_Context_ == null)
				cb_getDefaultTextSize_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, float> (n_GetDefaultTextSize_Landroid_content_Context_));
			return cb_getDefaultTextSize_Landroid_content_Context_;
		}

		/// <summary>
		/// Returns the override's float for the given Context.
		/// </summary>
		static float n_GetDefaultTextSize_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultTextSize (p0);
		}

		/// <summary>
		/// Calls Java getDefaultTextSize with a Context and returns its float.
		/// </summary>
		[Register ("getDefaultTextSize", "(Landroid/content/Context;)F", "GetGetDefaultTextSize_Landroid_content_Context_Handler")]
		public virtual unsafe float GetDefaultTextSize (Context p0)
		{
			const string __id = "getDefaultTextSize.(Landroid/content/Context;)F";
			try {
				// A single slot for the Context.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Keeps p0 alive until the call is over.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultTextSize.
		/// </summary>
		static Delegate cb_getDefaultTextSize_Landroid_content_Context_II;
		/// <summary>
		/// Built on its first request for this signature.
		/// </summary>
		static Delegate GetGetDefaultTextSize_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultTextSize_Landroid_content_Context_II == null)
				cb_getDefaultTextSize_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, float> (n_GetDefaultTextSize_Landroid_content_Context_II));
			return cb_getDefaultTextSize_Landroid_content_Context_II;
		}

		/// <summary>
		/// Calls the two-int override and returns its float.
		/// </summary>
		static float n_GetDefaultTextSize_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultTextSize (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultTextSize.
		/// </summary>
		[Register ("getDefaultTextSize", "(Landroid/content/Context;II)F", "GetGetDefaultTextSize_Landroid_content_Context_IIHandler")]
		public virtual unsafe float GetDefaultTextSize (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultTextSize.(Landroid/content/Context;II)F";
			try {
				// The Context handle, then the two ints.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Context kept reachable until this point.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultThickness.
		/// </summary>
		static Delegate cb_getDefaultThickness_Landroid_content_Context_I;
		/// <summary>
		/// Creates the float-returning delegate once.
		/// </summary>
		static Delegate GetGetDefaultThickness_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultThickness_Landroid_content_Context_I == null)
				cb_getDefaultThickness_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, float> (n_GetDefaultThickness_Landroid_content_Context_I));
			return cb_getDefaultThickness_Landroid_content_Context_I;
		}

		/// <summary>
		/// Returns the override's float for the converted arguments.
		/// </summary>
		static float n_GetDefaultThickness_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultThickness (p0, p1);
		}

		/// <summary>
		/// Calls Java getDefaultThickness with a Context and an int.
		/// </summary>
		[Register ("getDefaultThickness", "(Landroid/content/Context;I)F", "GetGetDefaultThickness_Landroid_content_Context_IHandler")]
		public virtual unsafe float GetDefaultThickness (Context p0, int p1)
		{
			const string __id = "getDefaultThickness.(Landroid/content/Context;I)F";
			try {
				// Two slots in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Keeps the Context alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultThickness.
		/// </summary>
		static Delegate cb_getDefaultThickness_Landroid_content_Context_II;
		/// <summary>
		/// Built on its first request.
		/// </summary>
		static Delegate GetGetDefaultThickness_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultThickness_Landroid_content_Context_II == null)
				cb_getDefaultThickness_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, float> (n_GetDefaultThickness_Landroid_content_Context_II));
			return cb_getDefaultThickness_Landroid_content_Context_II;
		}

		/// <summary>
		/// Dispatches to the two-int override.
		/// </summary>
		static float n_GetDefaultThickness_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultThickness (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultThickness and returns its float.
		/// </summary>
		[Register ("getDefaultThickness", "(Landroid/content/Context;II)F", "GetGetDefaultThickness_Landroid_content_Context_IIHandler")]
		public virtual unsafe float GetDefaultThickness (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultThickness.(Landroid/content/Context;II)F";
			try {
				// Three slots matching (Landroid/content/Context;II)F.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Context kept alive until Java returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int) overload of getDefaultThicknessRange.
		/// </summary>
		static Delegate cb_getDefaultThicknessRange_Landroid_content_Context_I;
		/// <summary>
		/// Created once, with a float result.
		/// </summary>
		static Delegate GetGetDefaultThicknessRange_Landroid_content_Context_IHandler ()
		{
			if (cb_getDefaultThicknessRange_Landroid_content_Context_I == null)
				cb_getDefaultThicknessRange_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, float> (n_GetDefaultThicknessRange_Landroid_content_Context_I));
			return cb_getDefaultThicknessRange_Landroid_content_Context_I;
		}

		/// <summary>
		/// Returns the override's float by value.
		/// </summary>
		static float n_GetDefaultThicknessRange_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultThicknessRange (p0, p1);
		}

		/// <summary>
		/// Calls Java getDefaultThicknessRange with a Context and an int.
		/// </summary>
		[Register ("getDefaultThicknessRange", "(Landroid/content/Context;I)F", "GetGetDefaultThicknessRange_Landroid_content_Context_IHandler")]
		public virtual unsafe float GetDefaultThicknessRange (Context p0, int p1)
		{
			const string __id = "getDefaultThicknessRange.(Landroid/content/Context;I)F";
			try {
				// Context handle in slot 0 and the int in slot 1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Keeps the Context reachable until the call is over.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getDefaultThicknessRange.
		/// </summary>
		static Delegate cb_getDefaultThicknessRange_Landroid_content_Context_II;
		/// <summary>
		/// Built on its first request.
		/// </summary>
		static Delegate GetGetDefaultThicknessRange_Landroid_content_Context_IIHandler ()
		{
			if (cb_getDefaultThicknessRange_Landroid_content_Context_II == null)
				cb_getDefaultThicknessRange_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, float> (n_GetDefaultThicknessRange_Landroid_content_Context_II));
			return cb_getDefaultThicknessRange_Landroid_content_Context_II;
		}

		/// <summary>
		/// Runs the three-parameter override and returns its float.
		/// </summary>
		static float n_GetDefaultThicknessRange_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetDefaultThicknessRange (p0, p1, p2);
		}

		/// <summary>
		/// Calls the (II) overload of Java getDefaultThicknessRange.
		/// </summary>
		[Register ("getDefaultThicknessRange", "(Landroid/content/Context;II)F", "GetGetDefaultThicknessRange_Landroid_content_Context_IIHandler")]
		public virtual unsafe float GetDefaultThicknessRange (Context p0, int p1, int p2)
		{
			const string __id = "getDefaultThicknessRange.(Landroid/content/Context;II)F";
			try {
				// Three slots in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
				// Context kept alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getFillColorKey, an (int, string) to string method.
		/// </summary>
		static Delegate cb_getFillColorKey_ILjava_lang_String_;
		/// <summary>
		/// Creates the (env, this, int, string) delegate once.
		/// </summary>
		static Delegate GetGetFillColorKey_ILjava_lang_String_Handler ()
		{
			if (cb_getFillColorKey_ILjava_lang_String_ == null)
				cb_getFillColorKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetFillColorKey_ILjava_lang_String_));
			return cb_getFillColorKey_ILjava_lang_String_;
		}

		/// <summary>
		/// Reads the Java string without freeing it and returns the override's string as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetFillColorKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetFillColorKey (p0, p1));
		}

		/// <summary>
		/// Calls Java getFillColorKey with an int and a string and converts the string result.
		/// </summary>
		[Register ("getFillColorKey", "(ILjava/lang/String;)Ljava/lang/String;", "GetGetFillColorKey_ILjava_lang_String_Handler")]
		public virtual unsafe string GetFillColorKey (int p0, string p1)
		{
			const string __id = "getFillColorKey.(ILjava/lang/String;)Ljava/lang/String;";
			// The argument string is made before the try block so that the finally can always free
			// it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result reference is released during conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument string; there is no object argument here to keep alive.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for getFontKey, an (int, string) to string method.
		/// </summary>
		static Delegate cb_getFontKey_ILjava_lang_String_;
		/// <summary>
		/// Built on its first request.
		/// </summary>
		static Delegate GetGetFontKey_ILjava_lang_String_Handler ()
		{
			if (cb_getFontKey_ILjava_lang_String_ == null)
				cb_getFontKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetFontKey_ILjava_lang_String_));
			return cb_getFontKey_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the string argument, calls the override and returns its string to Java.
		/// </summary>
		static IntPtr n_GetFontKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetFontKey (p0, p1));
		}

		/// <summary>
		/// Calls Java getFontKey; it is marshalled like GetColorKey, with only the method name
		/// changed.
		/// </summary>
		[Register ("getFontKey", "(ILjava/lang/String;)Ljava/lang/String;", "GetGetFontKey_ILjava_lang_String_Handler")]
		public virtual unsafe string GetFontKey (int p0, string p1)
		{
			const string __id = "getFontKey.(ILjava/lang/String;)Ljava/lang/String;";
			// A Java copy of p1 for the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned string is converted and its reference freed.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases p1's reference even if the call throws.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for getIconKey, an (int, string) to string method.
		/// </summary>
		static Delegate cb_getIconKey_ILjava_lang_String_;
		/// <summary>
		/// Creates the delegate once and reuses it.
		/// </summary>
		static Delegate GetGetIconKey_ILjava_lang_String_Handler ()
		{
			if (cb_getIconKey_ILjava_lang_String_ == null)
				cb_getIconKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetIconKey_ILjava_lang_String_));
			return cb_getIconKey_ILjava_lang_String_;
		}

		/// <summary>
		/// Passes the int and the converted string to the override, then returns its string as a
		/// new Java string.
		/// </summary>
		static IntPtr n_GetIconKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetIconKey (p0, p1));
		}

		/// <summary>
		/// Calls Java getIconKey and returns the managed string.
		/// </summary>
		[Register ("getIconKey", "(ILjava/lang/String;)Ljava/lang/String;", "GetGetIconKey_ILjava_lang_String_Handler")]
		public virtual unsafe string GetIconKey (int p0, string p1)
		{
			const string __id = "getIconKey.(ILjava/lang/String;)Ljava/lang/String;";
			// Argument string created before the try block so that the finally deletes it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Result reference consumed by GetString.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument string's local reference.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the Context-only overload of getIconsList, which returns a Java
		/// ArrayList.
		/// </summary>
		static Delegate cb_getIconsList_Landroid_content_Context_;
		/// <summary>
		/// The Func returns an IntPtr, carrying the list reference.
		/// </summary>
		static Delegate GetGetIconsList_Landroid_content_Context_Handler ()
		{
			if (cb_getIconsList_Landroid_content_Context_ == null)
				cb_getIconsList_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_GetIconsList_Landroid_content_Context_));
			return cb_getIconsList_Landroid_content_Context_;
		}

		/// <summary>
		/// Turns the override's IList&lt;string&gt; into a Java list reference for the caller.
		/// </summary>
		static IntPtr n_GetIconsList_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JavaList<string>.ToLocalJniHandle (__this.GetIconsList (p0));
		}

		/// <summary>
		/// Calls Java getIconsList with a Context and wraps the returned ArrayList as an
		/// IList&lt;string&gt;.
		/// </summary>
		[Register ("getIconsList", "(Landroid/content/Context;)Ljava/util/ArrayList;", "GetGetIconsList_Landroid_content_Context_Handler")]
		public virtual unsafe IList<string> GetIconsList (Context p0)
		{
			const string __id = "getIconsList.(Landroid/content/Context;)Ljava/util/ArrayList;";
			try {
				// A single slot for the Context handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The list wrapper adopts the returned local reference.
				return JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context reachable until Java has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the (Context, int, int) overload of getIconsList.
		/// </summary>
		static Delegate cb_getIconsList_Landroid_content_Context_II;
		/// <summary>
		/// Built on its first request for this signature.
		/// </summary>
		static Delegate GetGetIconsList_Landroid_content_Context_IIHandler ()
		{
			if (cb_getIconsList_Landroid_content_Context_II == null)
				cb_getIconsList_Landroid_content_Context_II = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr> (n_GetIconsList_Landroid_content_Context_II));
			return cb_getIconsList_Landroid_content_Context_II;
		}

		/// <summary>
		/// Calls the two-int override and converts its list into a Java list reference.
		/// </summary>
		static IntPtr n_GetIconsList_Landroid_content_Context_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JavaList<string>.ToLocalJniHandle (__this.GetIconsList (p0, p1, p2));
		}

		/// <summary>
		/// Calls the (II) overload of Java getIconsList and wraps the returned ArrayList.
		/// </summary>
		[Register ("getIconsList", "(Landroid/content/Context;II)Ljava/util/ArrayList;", "GetGetIconsList_Landroid_content_Context_IIHandler")]
		public virtual unsafe IList<string> GetIconsList (Context p0, int p1, int p2)
		{
			const string __id = "getIconsList.(Landroid/content/Context;II)Ljava/util/ArrayList;";
			try {
				// Three slots: the Context handle, p1 and p2.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned list reference is taken over by the JavaList wrapper.
				return JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Context kept alive through the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getOpacityKey, an (int, string) to string method.
		/// </summary>
		static Delegate cb_getOpacityKey_ILjava_lang_String_;
		/// <summary>
		/// Creates the delegate on its first request.
		/// </summary>
		static Delegate GetGetOpacityKey_ILjava_lang_String_Handler ()
		{
			if (cb_getOpacityKey_ILjava_lang_String_ == null)
				cb_getOpacityKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetOpacityKey_ILjava_lang_String_));
			return cb_getOpacityKey_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the string, calls the override and returns its string as a new Java string.
		/// </summary>
		static IntPtr n_GetOpacityKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetOpacityKey (p0, p1));
		}

		/// <summary>
		/// Calls Java getOpacityKey with an int and a string.
		/// </summary>
		[Register ("getOpacityKey", "(ILjava/lang/String;)Ljava/lang/String;", "GetGetOpacityKey_ILjava_lang_String_Handler")]
		public virtual unsafe string GetOpacityKey (int p0, string p1)
		{
			const string __id = "getOpacityKey.(ILjava/lang/String;)Ljava/lang/String;";
			// Java string for p1, freed in the finally block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the result and releases its reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument string after the call.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for getPresetColor, which takes a Context and four ints and returns an
		/// int.
		/// </summary>
		static Delegate cb_getPresetColor_Landroid_content_Context_IIII;
		/// <summary>
		/// The Func lists four int parameters in signature order and then an int result.
		/// </summary>
		static Delegate GetGetPresetColor_Landroid_content_Context_IIIIHandler ()
		{
			if (cb_getPresetColor_Landroid_content_Context_IIII == null)
				cb_getPresetColor_Landroid_content_Context_IIII = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, int, int, int, int, int> (n_GetPresetColor_Landroid_content_Context_IIII));
			return cb_getPresetColor_Landroid_content_Context_IIII;
		}

		/// <summary>
		/// Passes all four ints to the override unchanged and returns its int.
		/// </summary>
		static int n_GetPresetColor_Landroid_content_Context_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetPresetColor (p0, p1, p2, p3, p4);
		}

		/// <summary>
		/// Calls Java getPresetColor. Example: GetPresetColor(ctx, 5, 6, 7, 8) fills slots 0 to 4
		/// with ctx's handle, 5, 6, 7 and 8, and the int comes back as is.
		/// </summary>
		[Register ("getPresetColor", "(Landroid/content/Context;IIII)I", "GetGetPresetColor_Landroid_content_Context_IIIIHandler")]
		public virtual unsafe int GetPresetColor (Context p0, int p1, int p2, int p3, int p4)
		{
			const string __id = "getPresetColor.(Landroid/content/Context;IIII)I";
			try {
				// Five slots matching (Landroid/content/Context;IIII)I.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// Int result, with no reference to free.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Keeps the Context alive until the call is over.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getPresetsAttr, an int-to-int method.
		/// </summary>
		static Delegate cb_getPresetsAttr_I;
		/// <summary>
		/// Creates the (env, this, int) to int delegate once.
		/// </summary>
		static Delegate GetGetPresetsAttr_IHandler ()
		{
			if (cb_getPresetsAttr_I == null)
				cb_getPresetsAttr_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, int> (n_GetPresetsAttr_I));
			return cb_getPresetsAttr_I;
		}

		/// <summary>
		/// The int passes straight through to the override and back.
		/// </summary>
		static int n_GetPresetsAttr_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetPresetsAttr (p0);
		}

		/// <summary>
		/// Calls Java getPresetsAttr with one int and returns its int; there is no cleanup.
		/// </summary>
		[Register ("getPresetsAttr", "(I)I", "GetGetPresetsAttr_IHandler")]
		public virtual unsafe int GetPresetsAttr (int p0)
		{
			const string __id = "getPresetsAttr.(I)I";
			try {
				// A single int slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for getRulerBaseUnitKey, an (int, string) to string method.
		/// </summary>
		static Delegate cb_getRulerBaseUnitKey_ILjava_lang_String_;
		/// <summary>
		/// Built on its first request.
		/// </summary>
		static Delegate GetGetRulerBaseUnitKey_ILjava_lang_String_Handler ()
		{
			if (cb_getRulerBaseUnitKey_ILjava_lang_String_ == null)
				cb_getRulerBaseUnitKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetRulerBaseUnitKey_ILjava_lang_String_));
			return cb_getRulerBaseUnitKey_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the string argument and returns the override's string as a new Java string.
		/// </summary>
		static IntPtr n_GetRulerBaseUnitKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetRulerBaseUnitKey (p0, p1));
		}

		/// <summary>
		/// Calls Java getRulerBaseUnitKey and converts the string result.
		/// </summary>
		[Register ("getRulerBaseUnitKey", "(ILjava/lang/String;)Ljava/lang/String;", "GetGetRulerBaseUnitKey_ILjava_lang_String_Handler")]
		public virtual unsafe string GetRulerBaseUnitKey (int p0, string p1)
		{
			const string __id = "getRulerBaseUnitKey.(ILjava/lang/String;)Ljava/lang/String;";
			// Argument string created before the try block so that it is always released.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result reference is freed during conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes p1's local reference.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for getRulerBaseValueKey, an (int, string) to string method.
		/// </summary>
		static Delegate cb_getRulerBaseValueKey_ILjava_lang_String_;
		/// <summary>
		/// Creates the delegate once.
		/// </summary>
		static Delegate GetGetRulerBaseValueKey_ILjava_lang_String_Handler ()
		{
			if (cb_getRulerBaseValueKey_ILjava_lang_String_ == null)
				cb_getRulerBaseValueKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetRulerBaseValueKey_ILjava_lang_String_));
			return cb_getRulerBaseValueKey_ILjava_lang_String_;
		}

		/// <summary>
		/// Passes the converted string to the override and returns its string.
		/// </summary>
		static IntPtr n_GetRulerBaseValueKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetRulerBaseValueKey (p0, p1));
		}

		/// <summary>
		/// Calls Java getRulerBaseValueKey with an int and a string.
		/// </summary>
		[Register ("getRulerBaseValueKey", "(ILjava/lang/String;)Ljava/lang/String;", "GetGetRulerBaseValueKey_ILjava_lang_String_Handler")]
		public virtual unsafe string GetRulerBaseValueKey (int p0, string p1)
		{
			const string __id = "getRulerBaseValueKey.(ILjava/lang/String;)Ljava/lang/String;";
			// Java copy of p1, freed in the finally block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the result and releases its reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument string, whether or not the call threw.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for getRulerTranslateUnitKey, an (int, string) to string method.
		/// </summary>
		static Delegate cb_getRulerTranslateUnitKey_ILjava_lang_String_;
		/// <summary>
		/// Built on its first request and then reused.
		/// </summary>
		static Delegate GetGetRulerTranslateUnitKey_ILjava_lang_String_Handler ()
		{
			if (cb_getRulerTranslateUnitKey_ILjava_lang_String_ == null)
				cb_getRulerTranslateUnitKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetRulerTranslateUnitKey_ILjava_lang_String_));
			return cb_getRulerTranslateUnitKey_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the argument, runs the override and returns a new Java string.
		/// </summary>
		static IntPtr n_GetRulerTranslateUnitKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetRulerTranslateUnitKey (p0, p1));
		}

		/// <summary>
		/// Calls Java getRulerTranslateUnitKey and returns the managed string.
		/// </summary>
		[Register ("getRulerTranslateUnitKey", "(ILjava/lang/String;)Ljava/lang/String;", "GetGetRulerTranslateUnitKey_ILjava_lang_String_Handler")]
		public virtual unsafe string GetRulerTranslateUnitKey (int p0, string p1)
		{
			const string __id = "getRulerTranslateUnitKey.(ILjava/lang/String;)Ljava/lang/String;";
			// Argument string made before the try block so that the finally can free it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result's local reference is consumed here.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases p1's reference.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for getRulerTranslateValueKey, an (int, string) to string method.
		/// </summary>
		static Delegate cb_getRulerTranslateValueKey_ILjava_lang_String_;
		/// <summary>
		/// Creates the delegate once.
		/// </summary>
		static Delegate GetGetRulerTranslateValueKey_ILjava_lang_String_Handler ()
		{
			if (cb_getRulerTranslateValueKey_ILjava_lang_String_ == null)
				cb_getRulerTranslateValueKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetRulerTranslateValueKey_ILjava_lang_String_));
			return cb_getRulerTranslateValueKey_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the string and returns the override's result as a Java string.
		/// </summary>
		static IntPtr n_GetRulerTranslateValueKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetRulerTranslateValueKey (p0, p1));
		}

		/// <summary>
		/// Calls Java getRulerTranslateValueKey with an int and a string.
		/// </summary>
		[Register ("getRulerTranslateValueKey", "(ILjava/lang/String;)Ljava/lang/String;", "GetGetRulerTranslateValueKey_ILjava_lang_String_Handler")]
		public virtual unsafe string GetRulerTranslateValueKey (int p0, string p1)
		{
			const string __id = "getRulerTranslateValueKey.(ILjava/lang/String;)Ljava/lang/String;";
			// Java string for p1, always deleted afterwards.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the result and frees its reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument string.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for getTextColorKey, an (int, string) to string method.
		/// </summary>
		static Delegate cb_getTextColorKey_ILjava_lang_String_;
		/// <summary>
		/// Built on its first request.
		/// </summary>
		static Delegate GetGetTextColorKey_ILjava_lang_String_Handler ()
		{
			if (cb_getTextColorKey_ILjava_lang_String_ == null)
				cb_getTextColorKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetTextColorKey_ILjava_lang_String_));
			return cb_getTextColorKey_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the string argument and returns the override's string.
		/// </summary>
		static IntPtr n_GetTextColorKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetTextColorKey (p0, p1));
		}

		/// <summary>
		/// Calls Java getTextColorKey and converts the string that comes back.
		/// </summary>
		[Register ("getTextColorKey", "(ILjava/lang/String;)Ljava/lang/String;", "GetGetTextColorKey_ILjava_lang_String_Handler")]
		public virtual unsafe string GetTextColorKey (int p0, string p1)
		{
			const string __id = "getTextColorKey.(ILjava/lang/String;)Ljava/lang/String;";
			// The argument string is created before the try block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result reference is released during conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument string's local reference.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for getTextSizeKey, an (int, string) to string method.
		/// </summary>
		static Delegate cb_getTextSizeKey_ILjava_lang_String_;
		/// <summary>
		/// Creates the delegate once and reuses it.
		/// </summary>
		static Delegate GetGetTextSizeKey_ILjava_lang_String_Handler ()
		{
			if (cb_getTextSizeKey_ILjava_lang_String_ == null)
				cb_getTextSizeKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetTextSizeKey_ILjava_lang_String_));
			return cb_getTextSizeKey_ILjava_lang_String_;
		}

		/// <summary>
		/// Passes the converted string to the override and returns its string as a Java string.
		/// </summary>
		static IntPtr n_GetTextSizeKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetTextSizeKey (p0, p1));
		}

		/// <summary>
		/// Calls Java getTextSizeKey with an int and a string.
		/// </summary>
		[Register ("getTextSizeKey", "(ILjava/lang/String;)Ljava/lang/String;", "GetGetTextSizeKey_ILjava_lang_String_Handler")]
		public virtual unsafe string GetTextSizeKey (int p0, string p1)
		{
			const string __id = "getTextSizeKey.(ILjava/lang/String;)Ljava/lang/String;";
			// Java copy of p1, freed in the finally block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the result and frees its reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases p1's reference.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for getThicknessKey, an (int, string) to string method.
		/// </summary>
		static Delegate cb_getThicknessKey_ILjava_lang_String_;
		/// <summary>
		/// Built on its first request.
		/// </summary>
		static Delegate GetGetThicknessKey_ILjava_lang_String_Handler ()
		{
			if (cb_getThicknessKey_ILjava_lang_String_ == null)
				cb_getThicknessKey_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_GetThicknessKey_ILjava_lang_String_));
			return cb_getThicknessKey_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the argument and returns the override's string as a new Java string.
		/// </summary>
		static IntPtr n_GetThicknessKey_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetThicknessKey (p0, p1));
		}

		/// <summary>
		/// Calls Java getThicknessKey and returns the managed string.
		/// </summary>
		[Register ("getThicknessKey", "(ILjava/lang/String;)Ljava/lang/String;", "GetGetThicknessKey_ILjava_lang_String_Handler")]
		public virtual unsafe string GetThicknessKey (int p0, string p1)
		{
			const string __id = "getThicknessKey.(ILjava/lang/String;)Ljava/lang/String;";
			// Argument string made before the try block so that the finally always frees it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result's local reference is consumed by GetString.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument string.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for saveAnnotStyle, which takes a Context, an AnnotStyle and a string and
		/// returns nothing.
		/// </summary>
		static Delegate cb_saveAnnotStyle_Landroid_content_Context_Lcom_pdftron_pdf_model_AnnotStyle_Ljava_lang_String_;
		/// <summary>
		/// An Action rather than a Func, because the V signature has no return value; the three
		/// object arguments all arrive as IntPtr handles.
		/// </summary>
		static Delegate GetSaveAnnotStyle_Landroid_content_Context_Lcom_pdftron_pdf_model_AnnotStyle_Ljava_lang_String_Handler ()
		{
			if (cb_saveAnnotStyle_Landroid_content_Context_Lcom_pdftron_pdf_model_AnnotStyle_Ljava_lang_String_ == null)
				cb_saveAnnotStyle_Landroid_content_Context_Lcom_pdftron_pdf_model_AnnotStyle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_SaveAnnotStyle_Landroid_content_Context_Lcom_pdftron_pdf_model_AnnotStyle_Ljava_lang_String_));
			return cb_saveAnnotStyle_Landroid_content_Context_Lcom_pdftron_pdf_model_AnnotStyle_Ljava_lang_String_;
		}

		/// <summary>
		/// Wraps the Context and the AnnotStyle without taking ownership and reads the string, then
		/// calls the override; there is no result to convert.
		/// </summary>
		static void n_SaveAnnotStyle_Landroid_content_Context_Lcom_pdftron_pdf_model_AnnotStyle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = GetObject<ToolStyleConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = GetObject<Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = GetObject<AnnotStyle> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SaveAnnotStyle (p0, p1, p2);
		}

		/// <summary>
		/// Calls Java saveAnnotStyle with a Context, an AnnotStyle and a string. This is the only
		/// method here that passes an AnnotStyle into Java, so two wrappers have to stay alive.
		/// </summary>
		[Register ("saveAnnotStyle", "(Landroid/content/Context;Lcom/pdftron/pdf/model/AnnotStyle;Ljava/lang/String;)V", "GetSaveAnnotStyle_Landroid_content_Context_Lcom_pdftron_pdf_model_AnnotStyle_Ljava_lang_String_Handler")]
		public virtual unsafe void SaveAnnotStyle (Context p0, AnnotStyle p1, string p2)
		{
			const string __id = "saveAnnotStyle.(Landroid/content/Context;Lcom/pdftron/pdf/model/AnnotStyle;Ljava/lang/String;)V";
			// The string gets its own local reference, while the Context and the AnnotStyle use
			// their existing handles.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// A null AnnotStyle is passed as a zero handle, just like a null Context.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// Void invocation, so the only work left is cleanup.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the argument string's local reference.
				JNIEnv.DeleteLocalRef (native_p2);
				// Keeps the Context wrapper reachable until the call has returned.
				GC.KeepAlive (p0);
				// Likewise keeps the AnnotStyle wrapper alive, so that its handle stays valid
				// while Java reads it.
				GC.KeepAlive (p1);
			}
		}
	}
}
