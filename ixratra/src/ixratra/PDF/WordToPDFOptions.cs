/*
 * Exposes a Java options object holding three string paths to managed code. Construction creates
 * the Java object either with no argument or with one string. Each path is read through a get-only
 * property and changed through a matching Set method. That method calls the Java setter and wraps
 * the returned object, so calls can be chained. For every getter and setter, a lazily cached
 * delegate and a static n_ callback let Java calls reach a managed override. Each string argument
 * becomes a local reference that is deleted in a finally block.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace ixratra.PDF {
	[global::Android.Runtime.Register ("com/pdftron/pdf/WordToPDFOptions", DoNotGenerateAcw=true)]
	public class WordToPDFOptions : global::Java.Lang.Object {
		/// <summary>
		/// Every JNI lookup in this class goes through this table, keyed by the member name plus
		/// signature string in each __id.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/WordToPDFOptions", typeof (WordToPDFOptions));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this table makes inherited calls resolve against the WordToPDFOptions class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify the declared type so the base class can tell
		/// this type from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, as GetObject does for the values the Set methods return.
		/// </summary>
		protected WordToPDFOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WordToPDFOptions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the Java peer already exists, so construction started from Java
			// does not create a second object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The wrapper takes over the new local reference before the Java constructor runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe WordToPDFOptions (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is made before the call and released in finally, whether
			// construction succeeds or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "(Ljava/lang/String;)V";
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// SetHandle precedes FinishCreateInstance so the constructor runs on the object
				// this wrapper owns.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Each cb_ field caches the delegate that its handler method builds on first request, so
		/// the JNI registration named in the Register attribute reuses one delegate.
		/// </summary>
		static Delegate cb_getLayoutResourcesPluginPath;
#pragma warning disable 0169
		static Delegate GetGetLayoutResourcesPluginPathHandler ()
		{
			if (cb_getLayoutResourcesPluginPath == null)
				cb_getLayoutResourcesPluginPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLayoutResourcesPluginPath);
			return cb_getLayoutResourcesPluginPath;
		}

		static IntPtr n_GetLayoutResourcesPluginPath (IntPtr jnienv, IntPtr native__this)
		{
			// A borrowed reference from Java, not owned by the wrapper.
			global::ixratra.PDF.WordToPDFOptions __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.WordToPDFOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed, possibly overridden, property and returns a new Java string to
			// the caller.
			return JNIEnv.NewString (__this.LayoutResourcesPluginPath);
		}
#pragma warning restore 0169

		/// <summary>
		/// Get-only: the value is changed through SetLayoutResourcesPluginPath, which returns an
		/// object, so it cannot be a property setter.
		/// </summary>
		public virtual unsafe string LayoutResourcesPluginPath {
			[global::Android.Runtime.Register ("getLayoutResourcesPluginPath", "()Ljava/lang/String;", "GetGetLayoutResourcesPluginPathHandler")]
			get {
				const string __id = "getLayoutResourcesPluginPath.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// With TransferLocalRef, GetString reads the Java string and then releases the
				// local reference the call returned.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getResourceDocPath;
#pragma warning disable 0169
		static Delegate GetGetResourceDocPathHandler ()
		{
			if (cb_getResourceDocPath == null)
				cb_getResourceDocPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResourceDocPath);
			return cb_getResourceDocPath;
		}

		/// <summary>
		/// Same callback shape as the layout path: borrow the peer, call the managed getter, and
		/// return a new Java string.
		/// </summary>
		static IntPtr n_GetResourceDocPath (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.WordToPDFOptions __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.WordToPDFOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ResourceDocPath);
		}
#pragma warning restore 0169

		public virtual unsafe string ResourceDocPath {
			[global::Android.Runtime.Register ("getResourceDocPath", "()Ljava/lang/String;", "GetGetResourceDocPathHandler")]
			get {
				const string __id = "getResourceDocPath.()Ljava/lang/String;";
				// Virtual invocation with no arguments, so null is passed for the argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSmartSubstitutionPluginPath;
#pragma warning disable 0169
		static Delegate GetGetSmartSubstitutionPluginPathHandler ()
		{
			if (cb_getSmartSubstitutionPluginPath == null)
				cb_getSmartSubstitutionPluginPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSmartSubstitutionPluginPath);
			return cb_getSmartSubstitutionPluginPath;
		}

		static IntPtr n_GetSmartSubstitutionPluginPath (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.WordToPDFOptions __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.WordToPDFOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SmartSubstitutionPluginPath);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here, with SetSmartSubstitutionPluginPath as its writer.
		/// </summary>
		public virtual unsafe string SmartSubstitutionPluginPath {
			[global::Android.Runtime.Register ("getSmartSubstitutionPluginPath", "()Ljava/lang/String;", "GetGetSmartSubstitutionPluginPathHandler")]
			get {
				const string __id = "getSmartSubstitutionPluginPath.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is released once the managed string is read.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_setLayoutResourcesPluginPath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLayoutResourcesPluginPath_Ljava_lang_String_Handler ()
		{
			// The delegate type is Func with an IntPtr result, because the Java setter returns an
			// object and not void.
			if (cb_setLayoutResourcesPluginPath_Ljava_lang_String_ == null)
				cb_setLayoutResourcesPluginPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetLayoutResourcesPluginPath_Ljava_lang_String_);
			return cb_setLayoutResourcesPluginPath_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java setter returns an object, so this callback must hand back a handle.
		/// ToLocalJniHandle makes a local reference to the wrapper the managed method returned.
		/// </summary>
		static IntPtr n_SetLayoutResourcesPluginPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.WordToPDFOptions __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.WordToPDFOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calling the managed method lets a subclass override decide the value and the
			// returned object.
			return JNIEnv.ToLocalJniHandle (__this.SetLayoutResourcesPluginPath (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setLayoutResourcesPluginPath", "(Ljava/lang/String;)Lcom/pdftron/pdf/WordToPDFOptions;", "GetSetLayoutResourcesPluginPath_Ljava_lang_String_Handler")]
		public virtual unsafe global::ixratra.PDF.WordToPDFOptions SetLayoutResourcesPluginPath (string p0)
		{
			// Converts p0 to a Java string, and the finally block always deletes that reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "setLayoutResourcesPluginPath.(Ljava/lang/String;)Lcom/pdftron/pdf/WordToPDFOptions;";
				// Object-returning virtual call, so its result must be wrapped.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper owns the returned local reference. Returning it lets calls be
				// chained, each Set applied to what the previous one returned.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.WordToPDFOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setResourceDocPath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetResourceDocPath_Ljava_lang_String_Handler ()
		{
			if (cb_setResourceDocPath_Ljava_lang_String_ == null)
				cb_setResourceDocPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetResourceDocPath_Ljava_lang_String_);
			return cb_setResourceDocPath_Ljava_lang_String_;
		}

		static IntPtr n_SetResourceDocPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.WordToPDFOptions __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.WordToPDFOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The returned wrapper goes back to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetResourceDocPath (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setResourceDocPath", "(Ljava/lang/String;)Lcom/pdftron/pdf/WordToPDFOptions;", "GetSetResourceDocPath_Ljava_lang_String_Handler")]
		public virtual unsafe global::ixratra.PDF.WordToPDFOptions SetResourceDocPath (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "setResourceDocPath.(Ljava/lang/String;)Lcom/pdftron/pdf/WordToPDFOptions;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the Java return value, taking ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.WordToPDFOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java setter throws, so the string reference is not kept.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setSmartSubstitutionPluginPath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSmartSubstitutionPluginPath_Ljava_lang_String_Handler ()
		{
			if (cb_setSmartSubstitutionPluginPath_Ljava_lang_String_ == null)
				cb_setSmartSubstitutionPluginPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSmartSubstitutionPluginPath_Ljava_lang_String_);
			return cb_setSmartSubstitutionPluginPath_Ljava_lang_String_;
		}

		static IntPtr n_SetSmartSubstitutionPluginPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.WordToPDFOptions __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.WordToPDFOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Mirrors the other two setter callbacks: read the string without owning it, then
			// return a local reference to the result.
			return JNIEnv.ToLocalJniHandle (__this.SetSmartSubstitutionPluginPath (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setSmartSubstitutionPluginPath", "(Ljava/lang/String;)Lcom/pdftron/pdf/WordToPDFOptions;", "GetSetSmartSubstitutionPluginPath_Ljava_lang_String_Handler")]
		public virtual unsafe global::ixratra.PDF.WordToPDFOptions SetSmartSubstitutionPluginPath (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "setSmartSubstitutionPluginPath.(Ljava/lang/String;)Lcom/pdftron/pdf/WordToPDFOptions;";
				// The call goes through this wrapper's own table, using the full name and
				// signature in __id.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.WordToPDFOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument string's local reference after the call, on success or
				// failure.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
