/*
 * Lets managed code drive a Java filter object backed by a file descriptor, and lets that Java
 * object call back into managed overrides. Calls from managed code pack their arguments into
 * JniArgumentValue arrays and invoke the Java member through the shared _members table, keyed by
 * "name.signature" strings. Calls from Java arrive at static n_* callbacks, which look up the
 * managed peer and call its virtual member so that a subclass override runs. The protected
 * properties read and write the Java object's fields on every access and keep no managed copy.
 * Byte buffers are copied across the boundary in both directions so each side sees what the other
 * filled in.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using System.Runtime.ExceptionServices;
using Java.Lang;

namespace ixratra.Filters {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']"
	[global::Android.Runtime.Register ("com/pdftron/filters/FileDescriptorFilter", DoNotGenerateAcw=true)]
	public class FileDescriptorFilter : CustomFilter {


		/// <summary>
		/// Holds the delegate that Java's getThreadId is bound to once a managed subclass overrides
		/// ThreadId. Keeping it in a static field stops the garbage collector from reclaiming a
		/// delegate that native code may still call.
		/// </summary>
		static Delegate cb_getThreadId;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in the third argument of the Register
		/// attribute on ThreadId, so renaming it breaks the binding. The delegate is built on the
		/// first request and reused after that.
		/// </summary>
		static Delegate GetGetThreadIdHandler ()
		{
			if (cb_getThreadId == null)
				cb_getThreadId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetThreadId);
			return cb_getThreadId;
		}

		/// <summary>
		/// Runs when Java calls getThreadId. It resolves the managed peer and reads the virtual
		/// ThreadId property, so an override in a managed subclass supplies the value.
		/// </summary>
		static int n_GetThreadId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI reference belongs to the calling native frame;
			// taking ownership would free a reference the caller still uses.
			var __this = global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ThreadId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = (string) "SaveFilter";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/field[@name='mFileChannel']"
		[Register ("mFileChannel")]
		protected global::Java.Nio.Channels.FileChannel MFileChannel {
			get {
				// GetObjectValue returns a new local reference. TransferLocalRef hands that
				// reference to the wrapper, which releases it, so repeated reads do not pile up
				// local references. A null Java field gives a null result.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.FileChannel> (_members.InstanceFields.GetObjectValue ("mFileChannel.Ljava/nio/channels/FileChannel;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Creates a temporary local reference to the Java object behind the value. A null
				// value becomes a zero handle, which stores null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mFileChannel.Ljava/nio/channels/FileChannel;", this, new JniObjectReference (native_value));
				} finally {
					// Frees the temporary reference even if SetValue throws. Without this, a long
					// run of assignments on one thread could exhaust the JNI local reference
					// table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/field[@name='mFilterManager']"
		[Register ("mFilterManager")]
		protected ixratra.Filters.FileDescriptorFilterManager MFilterManager {
			get {
				return global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilterManager> (_members.InstanceFields.GetObjectValue ("mFilterManager.Lcom/pdftron/filters/FileDescriptorFilterManager;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mFilterManager.Lcom/pdftron/filters/FileDescriptorFilterManager;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/field[@name='mIsInputChannel']"
		[Register ("mIsInputChannel")]
		protected bool MIsInputChannel {
			get {
				// The ".Z" suffix is the JNI encoding for a Java boolean field. The name and the
				// type code must both match the Java declaration, or the field lookup fails at run
				// time.
				return _members.InstanceFields.GetBooleanValue ("mIsInputChannel.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mIsInputChannel.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/field[@name='mLock']"
		[Register ("mLock")]
		protected global::Java.Nio.Channels.FileLock MLock {
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.FileLock> (_members.InstanceFields.GetObjectValue ("mLock.Ljava/nio/channels/FileLock;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mLock.Ljava/nio/channels/FileLock;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/field[@name='mMode']"
		[Register ("mMode")]
		protected int MMode {
			get {
				// ".I" marks a 32-bit Java int field. Each read goes to the Java object, so a
				// value changed on the Java side shows here immediately.
				return _members.InstanceFields.GetInt32Value ("mMode.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mMode.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/field[@name='mMySequenceNumber']"
		[Register ("mMySequenceNumber")]
		protected int MMySequenceNumber {
			get {
				return _members.InstanceFields.GetInt32Value ("mMySequenceNumber.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mMySequenceNumber.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/field[@name='mPfd']"
		[Register ("mPfd")]
		protected global::Android.OS.ParcelFileDescriptor MPfd {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (_members.InstanceFields.GetObjectValue ("mPfd.Landroid/os/ParcelFileDescriptor;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mPfd.Landroid/os/ParcelFileDescriptor;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/field[@name='mPosition']"
		[Register ("mPosition")]
		protected long MPosition {
			get {
				// ".J" marks a 64-bit Java long field, matching the C# long type of this property.
				return _members.InstanceFields.GetInt64Value ("mPosition.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("mPosition.J", this, value);
			}
		}

		/// <summary>
		/// One shared table for every JNI lookup in this class. It resolves and caches field and
		/// method IDs by their "name.signature" keys, so each key string must match the Java class
		/// exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/filters/FileDescriptorFilter", typeof (FileDescriptorFilter));

		internal static IntPtr class_ref {
			get {
				// The JNI class reference that this class's member lookups are resolved against.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which Java class and managed type
		/// this wrapper was bound to, so it can tell a plain instance from one of a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example one returned
		/// from a Java call or one that calls back into managed code. No new Java object is created
		/// here.
		/// </summary>
		protected FileDescriptorFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/constructor[@name='FileDescriptorFilter' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.os.ParcelFileDescriptor']]"
		[Register (".ctor", "(ILandroid/os/ParcelFileDescriptor;)V", "")]
		public unsafe FileDescriptorFilter (int p0, global::Android.OS.ParcelFileDescriptor p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java side is already constructing this object and only
			// needs the managed peer, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(ILandroid/os/ParcelFileDescriptor;)V";
			try {
				// The arguments live on the stack only for this call. JNI copies the primitive
				// values and takes the object handles as they are.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null descriptor is passed to Java as a null reference rather than failing
				// here.
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Asks for a Java object matching the runtime type of this, which can be a managed
				// subclass rather than this class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is bound before the Java constructor runs. A virtual call that the
				// Java constructor makes back into managed code can then find this instance
				// instead of creating a second peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor chosen by the same signature key, with the same
				// arguments, on the object obtained above.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			// Only the raw handle of p1 went into the argument array, so p1 is kept reachable
			// until the native call has finished with it.
			global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/constructor[@name='FileDescriptorFilter' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.pdftron.filters.FileDescriptorFilter']]"
		[Register (".ctor", "(ILcom/pdftron/filters/FileDescriptorFilter;)V", "")]
		public unsafe FileDescriptorFilter (int p0, ixratra.Filters.FileDescriptorFilter p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the other constructors: it applies when Java created the object
			// first and the runtime is only attaching this managed peer.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(ILcom/pdftron/filters/FileDescriptorFilter;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The source filter is passed by its Java handle. A null filter arrives on the
				// Java side as null.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/constructor[@name='FileDescriptorFilter' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.pdftron.filters.FileDescriptorFilter']]"
		[Register (".ctor", "(JLcom/pdftron/filters/FileDescriptorFilter;)V", "")]
		protected unsafe FileDescriptorFilter (long p0, ixratra.Filters.FileDescriptorFilter p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This constructor is protected and takes a 64-bit first argument, encoded as J in the
			// signature key below. Apart from that, it follows the same create, bind, then
			// construct order as the public constructors.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(JLcom/pdftron/filters/FileDescriptorFilter;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='getThreadId' and count(parameter)=0]"
		public virtual unsafe int ThreadId {
			[Register ("getThreadId", "()I", "GetGetThreadIdHandler")]
			get {
				// Each read calls the Java method. The value is not cached, so it can differ from
				// one read to the next.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getThreadId.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='__Create' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.pdftron.filters.FileDescriptorFilter']]"
		[Register ("__Create", "(JLcom/pdftron/filters/FileDescriptorFilter;)Lcom/pdftron/filters/FileDescriptorFilter;", "")]
		public static unsafe ixratra.Filters.FileDescriptorFilter __Create (long p0, ixratra.Filters.FileDescriptorFilter p1)
		{
			// The static method's key includes its return type. GetObject below needs that return
			// type to wrap the resulting reference.
			const string __id = "__Create.(JLcom/pdftron/filters/FileDescriptorFilter;)Lcom/pdftron/filters/FileDescriptorFilter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Called through StaticMethods, so no instance is involved and virtual dispatch
				// does not apply.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference is handed to the wrapper. If Java returns null, the
				// handle is zero and the result is null.
				return global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Holds the delegate for canWriteOnInputFilter. It lives in a static field for the same
		/// reason as the other callback fields.
		/// </summary>
		static Delegate cb_canWriteOnInputFilter;
#pragma warning disable 0169
		static Delegate GetCanWriteOnInputFilterHandler ()
		{
			if (cb_canWriteOnInputFilter == null)
				cb_canWriteOnInputFilter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanWriteOnInputFilter);
			return cb_canWriteOnInputFilter;
		}

		static bool n_CanWriteOnInputFilter (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the peer without taking ownership of the caller's reference, then calls the
			// virtual method so a managed override decides the answer.
			var __this = global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanWriteOnInputFilter ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='canWriteOnInputFilter' and count(parameter)=0]"
		[Register ("canWriteOnInputFilter", "()Z", "GetCanWriteOnInputFilterHandler")]
		public virtual unsafe bool CanWriteOnInputFilter ()
		{
			// InvokeVirtual compares the runtime type with this declaring type. For a managed
			// subclass it calls the Java implementation non-virtually, so calling
			// base.CanWriteOnInputFilter from an override does not loop back into the override.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canWriteOnInputFilter.()Z", this, null);
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			// Close overrides the base filter's Close, and the call is forwarded to the Java close
			// method. A managed override reached from Java goes through n_Close above.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		static Delegate cb_createOutputIterator;
#pragma warning disable 0169
		static Delegate GetCreateOutputIteratorHandler ()
		{
			if (cb_createOutputIterator == null)
				cb_createOutputIterator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateOutputIterator);
			return cb_createOutputIterator;
		}

		static IntPtr n_CreateOutputIterator (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The filter returned by the managed method is turned into a new local reference. The
			// JNI call frame frees it once Java receives the result.
			return JNIEnv.ToLocalJniHandle (__this.CreateOutputIterator ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='createOutputIterator' and count(parameter)=0]"
		[Register ("createOutputIterator", "()Lcom/pdftron/filters/FileDescriptorFilter;", "GetCreateOutputIteratorHandler")]
		public virtual unsafe ixratra.Filters.FileDescriptorFilter CreateOutputIterator ()
		{
			// Wraps the returned Java filter, taking ownership of the local reference. A null
			// result from Java gives null here.
			return global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (_members.InstanceMethods.InvokeVirtualObjectMethod ("createOutputIterator.()Lcom/pdftron/filters/FileDescriptorFilter;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_onCreateInputIterator_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnCreateInputIterator_Ljava_lang_Object_Handler ()
		{
			if (cb_onCreateInputIterator_Ljava_lang_Object_ == null)
				cb_onCreateInputIterator_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_OnCreateInputIterator_Ljava_lang_Object_);
			return cb_onCreateInputIterator_Ljava_lang_Object_;
		}

		static long n_OnCreateInputIterator_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The opaque argument is wrapped without taking ownership. It is passed through as a
			// plain Java object, and this class does not inspect it.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnCreateInputIterator (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='onCreateInputIterator' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onCreateInputIterator", "(Ljava/lang/Object;)J", "GetOnCreateInputIterator_Ljava_lang_Object_Handler")]
		public override unsafe long OnCreateInputIterator (global::Java.Lang.Object p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument becomes a zero handle, so Java receives null.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The 64-bit result from Java is returned unchanged. This class gives it no
				// meaning of its own.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("onCreateInputIterator.(Ljava/lang/Object;)J", this, __args);
				return __rm;
			} finally {
			// Keeps p0 reachable until Java returns, because only its handle was passed.
			global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_onDestroy_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnDestroy_Ljava_lang_Object_Handler ()
		{
			if (cb_onDestroy_Ljava_lang_Object_ == null)
				cb_onDestroy_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDestroy_Ljava_lang_Object_);
			return cb_onDestroy_Ljava_lang_Object_;
		}

		static void n_OnDestroy_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java passes the argument to be destroyed. It is wrapped without taking ownership
			// because the Java caller still holds the reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDestroy (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='onDestroy' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onDestroy", "(Ljava/lang/Object;)V", "GetOnDestroy_Ljava_lang_Object_Handler")]
		public override unsafe void OnDestroy (global::Java.Lang.Object p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Void forward. Any exception raised on the Java side surfaces from this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDestroy.(Ljava/lang/Object;)V", this, __args);
			} finally {
			global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_onFlush_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnFlush_Ljava_lang_Object_Handler ()
		{
			if (cb_onFlush_Ljava_lang_Object_ == null)
				cb_onFlush_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_OnFlush_Ljava_lang_Object_);
			return cb_onFlush_Ljava_lang_Object_;
		}

		static long n_OnFlush_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnFlush (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='onFlush' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onFlush", "(Ljava/lang/Object;)J", "GetOnFlush_Ljava_lang_Object_Handler")]
		public override unsafe long OnFlush (global::Java.Lang.Object p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Returns Java's 64-bit flush result unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("onFlush.(Ljava/lang/Object;)J", this, __args);
				return __rm;
			} finally {
			global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_onRead_arrayBLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnRead_arrayBLjava_lang_Object_Handler ()
		{
			if (cb_onRead_arrayBLjava_lang_Object_ == null)
				cb_onRead_arrayBLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, long>) n_OnRead_arrayBLjava_lang_Object_);
			return cb_onRead_arrayBLjava_lang_Object_;
		}

		static long n_OnRead_arrayBLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array into a new managed array. The override works on that
			// copy, not on Java's memory.
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The override fills the managed copy. Nothing reaches Java until the copy-back below.
			long __ret = __this.OnRead (p0, p1);
			// Copies the managed buffer back into the Java array so the bytes the override read
			// become visible to the Java caller. This step is skipped when Java passed a null
			// array.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='onRead' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.Object']]"
		[Register ("onRead", "([BLjava/lang/Object;)J", "GetOnRead_arrayBLjava_lang_Object_Handler")]
		public override unsafe long OnRead (byte[] p0, global::Java.Lang.Object p1)
		{
			// Makes a Java copy of the caller's buffer, because Java cannot write into managed
			// memory directly.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("onRead.([BLjava/lang/Object;)J", this, __args);
				return __rm;
			} finally {
				// After the Java read returns or throws, the Java array is copied back into p0 so
				// the caller sees the bytes Java filled in. Then the temporary array reference is
				// freed.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			// Both arguments stay reachable until the native call and the copy-back are done.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate cb_onSeek_JILjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnSeek_JILjava_lang_Object_Handler ()
		{
			if (cb_onSeek_JILjava_lang_Object_ == null)
				cb_onSeek_JILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int, IntPtr, long>) n_OnSeek_JILjava_lang_Object_);
			return cb_onSeek_JILjava_lang_Object_;
		}

		static long n_OnSeek_JILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, long p0, int p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The first two arguments are primitives and arrive by value. Only the third needs
			// wrapping.
			var p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
			return __this.OnSeek (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='onSeek' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Object']]"
		[Register ("onSeek", "(JILjava/lang/Object;)J", "GetOnSeek_JILjava_lang_Object_Handler")]
		public override unsafe long OnSeek (long p0, int p1, global::Java.Lang.Object p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The 64-bit offset and the 32-bit int are copied by value, so they need no
				// KeepAlive.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (((object) p2) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("onSeek.(JILjava/lang/Object;)J", this, __args);
				return __rm;
			} finally {
			// Only p2 is a Java object, so it is the only argument that must be kept alive.
			global::System.GC.KeepAlive (p2);
			}
		}

		static Delegate cb_onTell_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnTell_Ljava_lang_Object_Handler ()
		{
			if (cb_onTell_Ljava_lang_Object_ == null)
				cb_onTell_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_OnTell_Ljava_lang_Object_);
			return cb_onTell_Ljava_lang_Object_;
		}

		static long n_OnTell_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OnTell (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='onTell' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onTell", "(Ljava/lang/Object;)J", "GetOnTell_Ljava_lang_Object_Handler")]
		public override unsafe long OnTell (global::Java.Lang.Object p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Returns whatever 64-bit position the Java implementation reports.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("onTell.(Ljava/lang/Object;)J", this, __args);
				return __rm;
			} finally {
			global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_onWrite_arrayBLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnWrite_arrayBLjava_lang_Object_Handler ()
		{
			if (cb_onWrite_arrayBLjava_lang_Object_ == null)
				cb_onWrite_arrayBLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, long>) n_OnWrite_arrayBLjava_lang_Object_);
			return cb_onWrite_arrayBLjava_lang_Object_;
		}

		static long n_OnWrite_arrayBLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies Java's source bytes into a managed array for the override. The array length
			// is the number of bytes Java passed.
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Runs the managed write override on the copied bytes and keeps its result for Java.
			long __ret = __this.OnWrite (p0, p1);
			// The buffer is copied back even for a write, so any changes the override makes to it
			// reach the Java array.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='onWrite' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.Object']]"
		[Register ("onWrite", "([BLjava/lang/Object;)J", "GetOnWrite_arrayBLjava_lang_Object_Handler")]
		public override unsafe long OnWrite (byte[] p0, global::Java.Lang.Object p1)
		{
			// Java receives a copy of the bytes to write, not a view of the managed array.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("onWrite.([BLjava/lang/Object;)J", this, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					// Copies the Java array back into p0 and frees the temporary reference. This
					// keeps any change Java made to the buffer and stops local references from
					// building up.
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Holds the delegate for switchToWriteMode. Without it, a managed override would have
		/// nothing for Java to call.
		/// </summary>
		static Delegate cb_switchToWriteMode;
#pragma warning disable 0169
		static Delegate GetSwitchToWriteModeHandler ()
		{
			if (cb_switchToWriteMode == null)
				cb_switchToWriteMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SwitchToWriteMode);
			return cb_switchToWriteMode;
		}

		static bool n_SwitchToWriteMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ixratra.Filters.FileDescriptorFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a managed override decide whether the switch succeeded. Its bool result goes
			// straight back to the Java caller.
			return __this.SwitchToWriteMode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.filters']/class[@name='FileDescriptorFilter']/method[@name='switchToWriteMode' and count(parameter)=0]"
		[Register ("switchToWriteMode", "()Z", "GetSwitchToWriteModeHandler")]
		public virtual unsafe bool SwitchToWriteMode ()
		{
			// Returns the Java result unchanged. For a managed subclass the call goes
			// non-virtually to the Java implementation, as with the other InvokeVirtual calls.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("switchToWriteMode.()Z", this, null);
		}

	}
}
