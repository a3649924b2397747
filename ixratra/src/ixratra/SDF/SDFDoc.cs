/*
 * Wraps a Java document class and its nested SaveMode enum so .NET code on Android can use them.
 * Each managed member turns its arguments into JNI values, calls the Java method through the
 * class's _members table by a "name.descriptor" key, and converts the result back to a managed
 * value or wrapper. Constructors create the Java object and bind its handle to the managed
 * instance before any other member can use it. For each virtual member, a lazily cached static
 * delegate and an n_ callback let Java reach a managed subclass override by resolving the managed
 * peer from the raw handle. Local references made for arguments are freed in finally blocks, and
 * GC.KeepAlive holds managed arguments reachable until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.SDF
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']"
	[global::Android.Runtime.Register ("com/pdftron/sdf/SDFDoc", DoNotGenerateAcw=true)]
	public class SDFDoc : ixratra.SDF.Doc {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/enum[@name='SaveMode']"
		[global::Android.Runtime.Register ("com/pdftron/sdf/SDFDoc$SaveMode", DoNotGenerateAcw=true)]
		public sealed class SaveMode : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/enum[@name='SaveMode']/field[@name='Compatibility']"
			[Register ("COMPATIBILITY")]
			public static global::ixratra.SDF.SDFDoc.SaveMode Compatibility {
				get {
					// Reads the Java static field COMPATIBILITY, using a key of field name plus
					// type descriptor, and wraps the reference it gets back. TransferLocalRef
					// gives that local reference to the wrapper, so the getter leaves no local
					// reference behind.
					return global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (_members.StaticFields.GetObjectValue ("COMPATIBILITY.Lcom/pdftron/sdf/SDFDoc$SaveMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/enum[@name='SaveMode']/field[@name='HexStrings']"
			[Register ("HEX_STRINGS")]
			public static global::ixratra.SDF.SDFDoc.SaveMode HexStrings {
				get {
					// Same lookup as Compatibility, but keyed on HEX_STRINGS. The descriptor after
					// the dot must match the Java field's type exactly, or the lookup fails at run
					// time.
					return global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (_members.StaticFields.GetObjectValue ("HEX_STRINGS.Lcom/pdftron/sdf/SDFDoc$SaveMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/enum[@name='SaveMode']/field[@name='Incremental']"
			[Register ("INCREMENTAL")]
			public static global::ixratra.SDF.SDFDoc.SaveMode Incremental {
				get {
					// Reads INCREMENTAL from Java on every access. Nothing is cached in managed
					// code, so each call makes a fresh JNI field read.
					return global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (_members.StaticFields.GetObjectValue ("INCREMENTAL.Lcom/pdftron/sdf/SDFDoc$SaveMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/enum[@name='SaveMode']/field[@name='Linearized']"
			[Register ("LINEARIZED")]
			public static global::ixratra.SDF.SDFDoc.SaveMode Linearized {
				get {
					// Same pattern for LINEARIZED. The enum constant keeps the Java-side value;
					// the managed object is only a handle to it.
					return global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (_members.StaticFields.GetObjectValue ("LINEARIZED.Lcom/pdftron/sdf/SDFDoc$SaveMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/enum[@name='SaveMode']/field[@name='NoFlags']"
			[Register ("NO_FLAGS")]
			public static global::ixratra.SDF.SDFDoc.SaveMode NoFlags {
				get {
					// Reads NO_FLAGS. Like the other constants, its numeric value is only
					// reachable through the Value property, which asks Java.
					return global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (_members.StaticFields.GetObjectValue ("NO_FLAGS.Lcom/pdftron/sdf/SDFDoc$SaveMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/enum[@name='SaveMode']/field[@name='OmitXref']"
			[Register ("OMIT_XREF")]
			public static global::ixratra.SDF.SDFDoc.SaveMode OmitXref {
				get {
					// Reads OMIT_XREF. The field name inside the key is the Java name, not the
					// managed property name.
					return global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (_members.StaticFields.GetObjectValue ("OMIT_XREF.Lcom/pdftron/sdf/SDFDoc$SaveMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/enum[@name='SaveMode']/field[@name='RemoveUnused']"
			[Register ("REMOVE_UNUSED")]
			public static global::ixratra.SDF.SDFDoc.SaveMode RemoveUnused {
				get {
					// Reads REMOVE_UNUSED, the last of the seven constants exposed here.
					return global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (_members.StaticFields.GetObjectValue ("REMOVE_UNUSED.Lcom/pdftron/sdf/SDFDoc$SaveMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Raw handle of the Java class SDFDoc$SaveMode, taken from this enum's own member
			/// table rather than the outer class's.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns this enum's member table, so the base class's invocation helpers resolve
			/// names against SDFDoc$SaveMode and not java.lang.Enum.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the Java class this wrapper binds. The runtime compares it with the object's
			/// actual class when it decides how to dispatch calls.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type paired with ThresholdClass, taken from the same member table so the two
			/// always describe the same binding.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Java SaveMode reference it already holds. The transfer
			/// argument says whether this wrapper now owns that reference.
			/// </summary>
			internal SaveMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/enum[@name='SaveMode']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// Calls getValue without virtual dispatch. SaveMode is sealed, so no managed
				// override can exist. The Java int is returned unchanged.
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get { return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getValue.()I", this, null); }
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/enum[@name='SaveMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/sdf/SDFDoc$SaveMode;", "")]
			public static unsafe global::ixratra.SDF.SDFDoc.SaveMode ValueOf (string p0)
			{
				// Turns the managed string into a Java string local reference. The finally block
				// below frees it whether or not valueOf throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// One stack slot holds the single argument. The stackalloc memory lives only
					// for this method call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Calls the static valueOf with the Java string. An exception raised by Java
					// surfaces here, and the finally block still runs.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pdftron/sdf/SDFDoc$SaveMode;", __args);
					// Wraps the returned reference and takes ownership of its local reference.
					return global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary Java string. Skipping this would leak one local
					// reference per call.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/enum[@name='SaveMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/pdftron/sdf/SDFDoc$SaveMode;", "")]
			public static unsafe global::ixratra.SDF.SDFDoc.SaveMode[] Values ()
			{
				// Calls the static values method, which returns a Java array of every constant.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/pdftron/sdf/SDFDoc$SaveMode;", null);
				// Copies the Java array into a managed SaveMode[], wrapping each element.
				// TransferLocalRef lets the helper free the array reference after copying.
				return (global::ixratra.SDF.SDFDoc.SaveMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::ixratra.SDF.SDFDoc.SaveMode));
			}

			/// <summary>
			/// Member table keyed to "com/pdftron/sdf/SDFDoc$SaveMode". The new modifier hides the
			/// inherited field of the same name, so every lookup in this nested class uses the
			/// enum's own Java class.
			/// </summary>
			internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/sdf/SDFDoc$SaveMode", typeof (SaveMode));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/field[@name='e_compatibility']"
		[Register ("e_compatibility")]
		public const int ECompatibility = (int) 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/field[@name='e_hex_strings']"
		[Register ("e_hex_strings")]
		public const int EHexStrings = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/field[@name='e_incremental']"
		[Register ("e_incremental")]
		public const int EIncremental = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/field[@name='e_linearized']"
		[Register ("e_linearized")]
		public const int ELinearized = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/field[@name='e_omit_xref']"
		[Register ("e_omit_xref")]
		public const int EOmitXref = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/field[@name='e_remove_unused']"
		[Register ("e_remove_unused")]
		public const int ERemoveUnused = (int) 2;
		/// <summary>
		/// Raw handle of the Java SDFDoc class, read from this class's member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the SDFDoc table, so base-class helpers invoked on this instance look methods up
		/// on com/pdftron/sdf/SDFDoc and not on the parent Doc class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class covered by this wrapper. The runtime compares it with the instance's real
		/// class to choose how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type matching ThresholdClass. Both come from _members, so they stay consistent.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java SDFDoc reference without creating a new Java object. The runtime
		/// uses it when a Java reference must be surfaced as this type.
		/// </summary>
		protected SDFDoc (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/constructor[@name='SDFDoc' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe SDFDoc (byte[] p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object exists before this constructor body
			// runs. In that case the body stops, so no second Java object is made and the first is
			// not overwritten.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed byte array into a new Java byte[] local reference. The Java
			// constructor reads this copy, not the managed array.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// Single-slot argument block holding the Java array reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Obtains the Java instance for GetType(), so a managed subclass is created as its
				// own Java type. The descriptor must match the Java constructor's signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				// Binds the new Java object to this managed instance before the constructor call
				// completes. If Java calls back during construction, it can then find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same descriptor and arguments as
				// StartCreateInstance. The two calls must use one signature string and stay in
				// this order.
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// This copy-back runs even when construction throws. It writes any changes the
				// Java side made to the array back into p0.
				if (p0 != null) {
					// Element-wise copy from the Java array into p0. The two arrays have the same
					// length because p0 was the source.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					// Keeps p0 reachable until the copy-back finishes, since until then only its
					// Java copy was in use.
					GC.KeepAlive (p0);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/constructor[@name='SDFDoc' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe SDFDoc (global::System.IO.Stream p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the other constructors: an instance already bound to a Java
			// object is left as it is.
			if (Handle != IntPtr.Zero)
				return;

			// Wraps the .NET Stream as a Java InputStream and returns a local reference to that
			// wrapper. The Java constructor reads the document through it.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The descriptor names java.io.InputStream, matching the adapter type made above.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				// Frees only the local reference to the adapter. This does not close or dispose
				// the managed Stream.
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the Stream reachable until construction returns, because Java held only
				// the adapter's handle during the call.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/constructor[@name='SDFDoc' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/io/InputStream;I)V", "")]
		public unsafe SDFDoc (global::System.IO.Stream p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Exits early when a Java object is already attached, as the other constructors do.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				// Two argument slots: the stream adapter first, then the int, matching the order
				// in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// p1 is passed unchanged as a Java int. This code applies no range check to it.
				__args [1] = new JniArgumentValue (p1);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the Java constructor with both arguments, using the same descriptor as
				// the start call.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed Stream alive through the call, as in the single-argument
				// Stream constructor.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/constructor[@name='SDFDoc' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SDFDoc () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Exits early if a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// No-argument form of the same create, bind, finish sequence, so no argument block is
			// needed and null is passed.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/constructor[@name='SDFDoc' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe SDFDoc (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Exits early if a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// Turns the managed string into a Java string local reference for the constructor
			// argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the Java constructor that takes a single String.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the Java string after construction, including when construction throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/constructor[@name='SDFDoc' and count(parameter)=1 and parameter[1][@type='com.pdftron.filters.Filter']]"
		[Register (".ctor", "(Lcom/pdftron/filters/Filter;)V", "")]
		public unsafe SDFDoc (global::ixratra.Filters.Filter p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Exits early if a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Filter is sent as a zero handle, which Java receives as null. Otherwise the
			// wrapper's existing handle is passed, with no new reference made.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/filters/Filter;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/filters/Filter;)V", this, __args);
			// Keeps the Filter wrapper alive until here, because only its raw handle was given to
			// Java.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cached delegate for the getFileName callback. It is null until first requested, then
		/// reused.
		/// </summary>
		static Delegate cb_getFileName;
		/// <summary>
		/// Named in the FileName registration below, so the runtime can find it when a managed
		/// subclass overrides FileName and Java calls getFileName.
		/// </summary>
		static Delegate GetGetFileNameHandler ()
		{
			// Builds the delegate on first use only. JNINativeWrapper wraps n_GetFileName so
			// managed exceptions are handled at the JNI boundary.
			if (cb_getFileName == null)
				cb_getFileName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFileName);
			return cb_getFileName;
		}

		/// <summary>
		/// Entry point when Java calls getFileName on an object backed by a managed subclass.
		/// </summary>
		static IntPtr n_GetFileName (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without taking ownership of Java's reference, reads the
			// virtual FileName, and returns it as a new Java string local reference.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FileName);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='getFileName' and count(parameter)=0]"
		public virtual unsafe string FileName {
			// Registration names the Java method, its descriptor and the handler getter, which
			// ties this property to the callback above.
			[Register ("getFileName", "()Ljava/lang/String;", "GetGetFileNameHandler")]
			get {
				// Calls getFileName with virtual dispatch, then turns the returned Java string
				// into a managed string and frees the local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFileName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the hasRepairedXRef callback, created once on demand.
		/// </summary>
		static Delegate cb_hasRepairedXRef;
		static Delegate GetHasRepairedXRefHandler ()
		{
			// Lazy creation. Two threads racing here may each build a delegate, and either result
			// works the same.
			if (cb_hasRepairedXRef == null)
				cb_hasRepairedXRef = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasRepairedXRef);
			return cb_hasRepairedXRef;
		}

		/// <summary>
		/// Java-to-managed path for hasRepairedXRef. The boolean passes straight through.
		/// </summary>
		static bool n_HasRepairedXRef (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: during a callback Java owns native__this, so the managed side must
			// not free it.
			return global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasRepairedXRef;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='hasRepairedXRef' and count(parameter)=0]"
		public virtual unsafe bool HasRepairedXRef {
			// Virtual getter bound to Java hasRepairedXRef()Z. Its result comes only from the Java
			// object.
			[Register ("hasRepairedXRef", "()Z", "GetHasRepairedXRefHandler")]
			get {
				// Virtual dispatch means a Java subclass's override is honoured.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasRepairedXRef.()Z", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the getHeader callback.
		/// </summary>
		static Delegate cb_getHeader;
		static Delegate GetGetHeaderHandler ()
		{
			// Creates and stores the getHeader delegate on first request.
			if (cb_getHeader == null)
				cb_getHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeader);
			return cb_getHeader;
		}

		/// <summary>
		/// Callback for getHeader on a managed subclass instance.
		/// </summary>
		static IntPtr n_GetHeader (IntPtr jnienv, IntPtr native__this)
		{
			// Reads the managed Header and hands Java a fresh string local reference, which Java
			// then owns.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Header);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='getHeader' and count(parameter)=0]"
		public virtual unsafe string Header {
			// Registration binds Header to Java getHeader()Ljava/lang/String;.
			[Register ("getHeader", "()Ljava/lang/String;", "GetGetHeaderHandler")]
			get {
				// Turns the Java string into a managed string and frees its local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHeader.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the isEncrypted callback.
		/// </summary>
		static Delegate cb_isEncrypted;
		static Delegate GetIsEncryptedHandler ()
		{
			// Builds the isEncrypted callback delegate once.
			if (cb_isEncrypted == null)
				cb_isEncrypted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEncrypted);
			return cb_isEncrypted;
		}

		/// <summary>
		/// Callback that forwards Java isEncrypted to the managed property.
		/// </summary>
		static bool n_IsEncrypted (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the peer and returns the managed IsEncrypted value to Java.
			return global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsEncrypted;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='isEncrypted' and count(parameter)=0]"
		public virtual unsafe bool IsEncrypted {
			// Registration ties IsEncrypted to Java isEncrypted()Z and its handler getter.
			[Register ("isEncrypted", "()Z", "GetIsEncryptedHandler")]
			get {
				// Asks the Java object each time. No value is cached in managed code.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEncrypted.()Z", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the isFullSaveRequired callback.
		/// </summary>
		static Delegate cb_isFullSaveRequired;
		static Delegate GetIsFullSaveRequiredHandler ()
		{
			// Builds the isFullSaveRequired delegate lazily.
			if (cb_isFullSaveRequired == null)
				cb_isFullSaveRequired = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFullSaveRequired);
			return cb_isFullSaveRequired;
		}

		/// <summary>
		/// Callback entry for Java isFullSaveRequired.
		/// </summary>
		static bool n_IsFullSaveRequired (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed override's value to Java unchanged.
			return global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsFullSaveRequired;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='isFullSaveRequired' and count(parameter)=0]"
		public virtual unsafe bool IsFullSaveRequired {
			// Binds IsFullSaveRequired to Java isFullSaveRequired()Z.
			[Register ("isFullSaveRequired", "()Z", "GetIsFullSaveRequiredHandler")]
			get {
				// Virtual boolean call on the Java object, whose answer may change as the document
				// changes.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isFullSaveRequired.()Z", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the isLinearized callback.
		/// </summary>
		static Delegate cb_isLinearized;
		static Delegate GetIsLinearizedHandler ()
		{
			// Builds the isLinearized delegate once.
			if (cb_isLinearized == null)
				cb_isLinearized = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLinearized);
			return cb_isLinearized;
		}

		/// <summary>
		/// Callback entry for Java isLinearized.
		/// </summary>
		static bool n_IsLinearized (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer and returns its IsLinearized value.
			return global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsLinearized;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='isLinearized' and count(parameter)=0]"
		public virtual unsafe bool IsLinearized {
			// Binds IsLinearized to Java isLinearized()Z.
			[Register ("isLinearized", "()Z", "GetIsLinearizedHandler")]
			get {
				// Read from Java on every access.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLinearized.()Z", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the isModified callback.
		/// </summary>
		static Delegate cb_isModified;
		static Delegate GetIsModifiedHandler ()
		{
			// Builds the isModified delegate lazily.
			if (cb_isModified == null)
				cb_isModified = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsModified);
			return cb_isModified;
		}

		/// <summary>
		/// Callback entry for Java isModified.
		/// </summary>
		static bool n_IsModified (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed IsModified to Java.
			return global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsModified;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='isModified' and count(parameter)=0]"
		public virtual unsafe bool IsModified {
			// Binds IsModified to Java isModified()Z.
			[Register ("isModified", "()Z", "GetIsModifiedHandler")]
			get {
				// Virtual boolean call with no arguments.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isModified.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='__Create' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.lang.Object']]"
		[Register ("__Create", "(JLjava/lang/Object;)Lcom/pdftron/sdf/SDFDoc;", "")]
		public static unsafe global::ixratra.SDF.SDFDoc __Create (long p0, global::Java.Lang.Object p1)
		{
			// Two slots: a Java long first, then an object reference, matching
			// (JLjava/lang/Object;).
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null p1 becomes a Java null. Otherwise its existing handle is passed without a new
			// reference.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Static call, so no instance is needed. The result is an SDFDoc reference or null.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("__Create.(JLjava/lang/Object;)Lcom/pdftron/sdf/SDFDoc;", __args);
			// Wraps the result and takes ownership of its local reference.
			var __r = global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p1 reachable until after the Java call, because Java only saw its handle.
			GC.KeepAlive (p1);
			return __r;
		}

		/// <summary>
		/// Cached delegate for the __GetRefHandle callback.
		/// </summary>
		static Delegate cb___GetRefHandle;
		static Delegate Get__GetRefHandleHandler ()
		{
			// Builds the __GetRefHandle delegate on first request.
			if (cb___GetRefHandle == null)
				cb___GetRefHandle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n___GetRefHandle);
			return cb___GetRefHandle;
		}

		/// <summary>
		/// Callback entry for Java __GetRefHandle on a managed subclass.
		/// </summary>
		static IntPtr n___GetRefHandle (IntPtr jnienv, IntPtr native__this)
		{
			// Calls the managed override and returns its result as a new local JNI handle owned by
			// Java.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).__GetRefHandle ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='__GetRefHandle' and count(parameter)=0]"
		[Register ("__GetRefHandle", "()Ljava/lang/Object;", "Get__GetRefHandleHandler")]
		public virtual unsafe global::Java.Lang.Object __GetRefHandle ()
		{
			// Virtual call whose returned object reference is wrapped as a plain Java.Lang.Object,
			// taking over the local reference.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("__GetRefHandle.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the __SetRef callback.
		/// </summary>
		static Delegate cb___SetRef_Ljava_lang_Object_;
		static Delegate Get__SetRef_Ljava_lang_Object_Handler ()
		{
			// Builds the __SetRef delegate once. Its Action shape matches the void Java return.
			if (cb___SetRef_Ljava_lang_Object_ == null)
				cb___SetRef_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n___SetRef_Ljava_lang_Object_);
			return cb___SetRef_Ljava_lang_Object_;
		}

		/// <summary>
		/// Callback entry for Java __SetRef.
		/// </summary>
		static void n___SetRef_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves the receiver without taking ownership, as all callbacks here do.
			global::ixratra.SDF.SDFDoc __this = global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without taking ownership, because Java still owns native_p0 for
			// the callback's duration.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the managed __SetRef, which may be an override.
			__this.__SetRef (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='__SetRef' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("__SetRef", "(Ljava/lang/Object;)V", "Get__SetRef_Ljava_lang_Object_Handler")]
		public virtual unsafe void __SetRef (global::Java.Lang.Object p0)
		{
			// One slot for the object argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null p0 becomes Java null. Otherwise its handle is passed as is.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("__SetRef.(Ljava/lang/Object;)V", this, __args);
			// Keeps p0 alive until the Java call has returned.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Cached delegate for the canSaveToPath(String, SaveMode) overload. The long name tells it
		/// apart from the long overload.
		/// </summary>
		static Delegate cb_canSaveToPath_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_;
		static Delegate GetCanSaveToPath_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_Handler ()
		{
			// Builds the delegate for the SaveMode overload on first use.
			if (cb_canSaveToPath_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_ == null)
				cb_canSaveToPath_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CanSaveToPath_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_);
			return cb_canSaveToPath_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_;
		}

		/// <summary>
		/// Callback for the SaveMode overload. It turns both Java arguments into managed values
		/// before dispatching.
		/// </summary>
		static bool n_CanSaveToPath_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::ixratra.SDF.SDFDoc __this = global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string and leaves Java's reference alone.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java SaveMode without taking ownership of it.
			global::ixratra.SDF.SDFDoc.SaveMode p1 = global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual overload, so a managed override decides the result.
			bool __ret = __this.CanSaveToPath (p0, p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='canSaveToPath' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.pdftron.sdf.SDFDoc.SaveMode']]"
		[Register ("canSaveToPath", "(Ljava/lang/String;Lcom/pdftron/sdf/SDFDoc$SaveMode;)Z", "GetCanSaveToPath_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_Handler")]
		public virtual unsafe bool CanSaveToPath (string p0, global::ixratra.SDF.SDFDoc.SaveMode p1)
		{
			// Java string for the path argument, freed in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Two slots, string then SaveMode, in descriptor order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null SaveMode is passed as Java null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Virtual boolean call keyed on the full descriptor, which picks the SaveMode
				// overload and not the long one.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("canSaveToPath.(Ljava/lang/String;Lcom/pdftron/sdf/SDFDoc$SaveMode;)Z", this, __args);
				return __rm;
			} finally {
				// Frees the path string whether or not the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the SaveMode wrapper alive through the call.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for canSaveToPath(String, long).
		/// </summary>
		static Delegate cb_canSaveToPath_Ljava_lang_String_J;
		static Delegate GetCanSaveToPath_Ljava_lang_String_JHandler ()
		{
			// Builds the long-overload delegate once. The callback gets the long directly as a
			// value.
			if (cb_canSaveToPath_Ljava_lang_String_J == null)
				cb_canSaveToPath_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, bool>) n_CanSaveToPath_Ljava_lang_String_J);
			return cb_canSaveToPath_Ljava_lang_String_J;
		}

		/// <summary>
		/// Callback for the long overload. Only the string needs converting.
		/// </summary>
		static bool n_CanSaveToPath_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::ixratra.SDF.SDFDoc __this = global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the managed long overload.
			bool __ret = __this.CanSaveToPath (p0, p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='canSaveToPath' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
		[Register ("canSaveToPath", "(Ljava/lang/String;J)Z", "GetCanSaveToPath_Ljava_lang_String_JHandler")]
		public virtual unsafe bool CanSaveToPath (string p0, long p1)
		{
			// Java string for the path argument of the long overload.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// p1 is sent as a Java long. It is a value type, so it needs no keep-alive.
				__args [1] = new JniArgumentValue (p1);
				// The "(Ljava/lang/String;J)Z" key picks the long overload.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("canSaveToPath.(Ljava/lang/String;J)Z", this, __args);
				return __rm;
			} finally {
				// Frees the path string after the call.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the clearMarks callback.
		/// </summary>
		static Delegate cb_clearMarks;
		static Delegate GetClearMarksHandler ()
		{
			// Builds the clearMarks delegate lazily.
			if (cb_clearMarks == null)
				cb_clearMarks = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearMarks);
			return cb_clearMarks;
		}

		/// <summary>
		/// Callback entry for Java clearMarks.
		/// </summary>
		static void n_ClearMarks (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the peer and calls the managed ClearMarks.
			global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ClearMarks ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='clearMarks' and count(parameter)=0]"
		[Register ("clearMarks", "()V", "GetClearMarksHandler")]
		public virtual unsafe void ClearMarks ()
		{
			// Void virtual call with no arguments. Any effect happens on the Java object.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("clearMarks.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the close callback.
		/// </summary>
		static Delegate cb_close;
		static Delegate GetCloseHandler ()
		{
			// Builds the close delegate on first request.
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Callback entry for Java close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed Close, which may be overridden.
			global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Forwards to Java close(). This managed wrapper keeps its handle, and releasing that
			// handle is a separate matter from this call.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for enableDiskCaching(boolean).
		/// </summary>
		static Delegate cb_enableDiskCaching_Z;
		static Delegate GetEnableDiskCaching_ZHandler ()
		{
			// Builds the enableDiskCaching delegate once.
			if (cb_enableDiskCaching_Z == null)
				cb_enableDiskCaching_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableDiskCaching_Z);
			return cb_enableDiskCaching_Z;
		}

		/// <summary>
		/// Callback entry. The Java boolean arrives already turned into a managed bool.
		/// </summary>
		static void n_EnableDiskCaching_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Calls the managed EnableDiskCaching with the flag.
			global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnableDiskCaching (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='enableDiskCaching' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableDiskCaching", "(Z)V", "GetEnableDiskCaching_ZHandler")]
		public virtual unsafe void EnableDiskCaching (bool p0)
		{
			// One slot for the boolean flag.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes the flag to Java enableDiskCaching(Z)V.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("enableDiskCaching.(Z)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the no-argument initSecurityHandler callback.
		/// </summary>
		static Delegate cb_initSecurityHandler;
		static Delegate GetInitSecurityHandlerHandler ()
		{
			// Builds the delegate for the no-argument overload.
			if (cb_initSecurityHandler == null)
				cb_initSecurityHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_InitSecurityHandler);
			return cb_initSecurityHandler;
		}

		/// <summary>
		/// Callback entry for the no-argument initSecurityHandler.
		/// </summary>
		static bool n_InitSecurityHandler (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed overload's boolean to Java.
			return global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InitSecurityHandler ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='initSecurityHandler' and count(parameter)=0]"
		[Register ("initSecurityHandler", "()Z", "GetInitSecurityHandlerHandler")]
		public virtual unsafe bool InitSecurityHandler ()
		{
			// Virtual boolean call with no arguments. The Java side decides the result.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("initSecurityHandler.()Z", this, null);
		}

		/// <summary>
		/// Cached delegate for initSecurityHandler(Object).
		/// </summary>
		static Delegate cb_initSecurityHandler_Ljava_lang_Object_;
		static Delegate GetInitSecurityHandler_Ljava_lang_Object_Handler ()
		{
			// Builds the delegate for the Object overload once.
			if (cb_initSecurityHandler_Ljava_lang_Object_ == null)
				cb_initSecurityHandler_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_InitSecurityHandler_Ljava_lang_Object_);
			return cb_initSecurityHandler_Ljava_lang_Object_;
		}

		/// <summary>
		/// Callback entry for the Object overload.
		/// </summary>
		static bool n_InitSecurityHandler_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.SDF.SDFDoc __this = global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without taking ownership of it.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the managed Object overload.
			bool __ret = __this.InitSecurityHandler (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='initSecurityHandler' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("initSecurityHandler", "(Ljava/lang/Object;)Z", "GetInitSecurityHandler_Ljava_lang_Object_Handler")]
		public virtual unsafe bool InitSecurityHandler (global::Java.Lang.Object p0)
		{
			// One slot for the object argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null p0 is passed as Java null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("initSecurityHandler.(Ljava/lang/Object;)Z", this, __args);
			// Keeps p0 alive until Java returns, before the result is handed back.
			GC.KeepAlive (p0);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for initStdSecurityHandler(byte[]).
		/// </summary>
		static Delegate cb_initStdSecurityHandler_arrayB;
		static Delegate GetInitStdSecurityHandler_arrayBHandler ()
		{
			// Builds the byte-array overload delegate once.
			if (cb_initStdSecurityHandler_arrayB == null)
				cb_initStdSecurityHandler_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_InitStdSecurityHandler_arrayB);
			return cb_initStdSecurityHandler_arrayB;
		}

		/// <summary>
		/// Callback entry for the byte[] overload. Java's array is copied into a managed one before
		/// dispatch.
		/// </summary>
		static bool n_InitStdSecurityHandler_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.SDF.SDFDoc __this = global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte[] into a new managed array and leaves Java's reference alone.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.InitStdSecurityHandler (p0);
			// Writes the managed override's changes back into Java's array, so Java sees them. A
			// null array skips the copy-back.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='initStdSecurityHandler' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("initStdSecurityHandler", "([B)Z", "GetInitStdSecurityHandler_arrayBHandler")]
		public virtual unsafe bool InitStdSecurityHandler (byte[] p0)
		{
			// Copies p0 into a new Java byte[] for the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Virtual boolean call with the Java copy of the array.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("initStdSecurityHandler.([B)Z", this, __args);
				return __rm;
			} finally {
				// After the call, any changes made on the Java side are copied back into p0, and
				// the temporary Java array is freed.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 alive until the copy-back is done.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for initStdSecurityHandler(String).
		/// </summary>
		static Delegate cb_initStdSecurityHandler_Ljava_lang_String_;
		static Delegate GetInitStdSecurityHandler_Ljava_lang_String_Handler ()
		{
			// Builds the String overload delegate once.
			if (cb_initStdSecurityHandler_Ljava_lang_String_ == null)
				cb_initStdSecurityHandler_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_InitStdSecurityHandler_Ljava_lang_String_);
			return cb_initStdSecurityHandler_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback entry for the String overload.
		/// </summary>
		static bool n_InitStdSecurityHandler_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.SDF.SDFDoc __this = global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string before dispatch.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.InitStdSecurityHandler (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='initStdSecurityHandler' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("initStdSecurityHandler", "(Ljava/lang/String;)Z", "GetInitStdSecurityHandler_Ljava_lang_String_Handler")]
		public virtual unsafe bool InitStdSecurityHandler (string p0)
		{
			// Java string for the argument, freed in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The String descriptor picks this overload over the byte[] one.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("initStdSecurityHandler.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				// Frees the temporary Java string.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the lock callback.
		/// </summary>
		static Delegate cb_lock;
		static Delegate GetLockHandler ()
		{
			// Builds the lock delegate lazily.
			if (cb_lock == null)
				cb_lock = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Lock);
			return cb_lock;
		}

		/// <summary>
		/// Callback entry for Java lock.
		/// </summary>
		static void n_Lock (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed Lock.
			global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Lock ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='lock' and count(parameter)=0]"
		[Register ("lock", "()V", "GetLockHandler")]
		public virtual unsafe void Lock ()
		{
			// Forwards to Java lock() with no managed bookkeeping. Pairing each Lock with Unlock
			// is left to callers.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("lock.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the lockRead callback.
		/// </summary>
		static Delegate cb_lockRead;
		static Delegate GetLockReadHandler ()
		{
			// Builds the lockRead delegate lazily.
			if (cb_lockRead == null)
				cb_lockRead = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LockRead);
			return cb_lockRead;
		}

		/// <summary>
		/// Callback entry for Java lockRead.
		/// </summary>
		static void n_LockRead (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed LockRead.
			global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LockRead ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='lockRead' and count(parameter)=0]"
		[Register ("lockRead", "()V", "GetLockReadHandler")]
		public virtual unsafe void LockRead ()
		{
			// Forwards to Java lockRead(). As with Lock, no managed state records that it was
			// taken.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("lockRead.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the removeSecurity callback.
		/// </summary>
		static Delegate cb_removeSecurity;
		static Delegate GetRemoveSecurityHandler ()
		{
			// Builds the removeSecurity delegate lazily.
			if (cb_removeSecurity == null)
				cb_removeSecurity = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveSecurity);
			return cb_removeSecurity;
		}

		/// <summary>
		/// Callback entry for Java removeSecurity.
		/// </summary>
		static void n_RemoveSecurity (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed RemoveSecurity.
			global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoveSecurity ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='removeSecurity' and count(parameter)=0]"
		[Register ("removeSecurity", "()V", "GetRemoveSecurityHandler")]
		public virtual unsafe void RemoveSecurity ()
		{
			// Void virtual call with no arguments on the Java object.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeSecurity.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for swap(long, long).
		/// </summary>
		static Delegate cb_swap_JJ;
		static Delegate GetSwap_JJHandler ()
		{
			// Builds the swap delegate once. Both longs arrive as values.
			if (cb_swap_JJ == null)
				cb_swap_JJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, long>) n_Swap_JJ);
			return cb_swap_JJ;
		}

		/// <summary>
		/// Callback entry. Both longs pass through unchanged.
		/// </summary>
		static void n_Swap_JJ (IntPtr jnienv, IntPtr native__this, long p0, long p1)
		{
			// Forwards both values, in order, to the managed Swap.
			global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Swap (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='swap' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("swap", "(JJ)V", "GetSwap_JJHandler")]
		public virtual unsafe void Swap (long p0, long p1)
		{
			// Two slots, p0 then p1, in the order of the (JJ) descriptor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Void call. Swapping the argument order here would change which value Java gets
			// first.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("swap.(JJ)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for timedLock(int).
		/// </summary>
		static Delegate cb_timedLock_I;
		static Delegate GetTimedLock_IHandler ()
		{
			// Builds the timedLock delegate lazily.
			if (cb_timedLock_I == null)
				cb_timedLock_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_TimedLock_I);
			return cb_timedLock_I;
		}

		/// <summary>
		/// Callback entry. The int arrives as a value.
		/// </summary>
		static bool n_TimedLock_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Returns the managed TimedLock result to Java.
			return global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TimedLock (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='timedLock' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("timedLock", "(I)Z", "GetTimedLock_IHandler")]
		public virtual unsafe bool TimedLock (int p0)
		{
			// One slot for the int argument, which is passed on unchecked.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The boolean result comes straight from Java.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("timedLock.(I)Z", this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for timedLockRead(int).
		/// </summary>
		static Delegate cb_timedLockRead_I;
		static Delegate GetTimedLockRead_IHandler ()
		{
			// Builds the timedLockRead delegate lazily.
			if (cb_timedLockRead_I == null)
				cb_timedLockRead_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_TimedLockRead_I);
			return cb_timedLockRead_I;
		}

		/// <summary>
		/// Callback entry for Java timedLockRead.
		/// </summary>
		static bool n_TimedLockRead_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Returns the managed TimedLockRead result.
			return global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TimedLockRead (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='timedLockRead' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("timedLockRead", "(I)Z", "GetTimedLockRead_IHandler")]
		public virtual unsafe bool TimedLockRead (int p0)
		{
			// One slot for the int argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Boolean result from Java, returned unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("timedLockRead.(I)Z", this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for the tryLockRead callback.
		/// </summary>
		static Delegate cb_tryLockRead;
		static Delegate GetTryLockReadHandler ()
		{
			// Builds the tryLockRead delegate lazily.
			if (cb_tryLockRead == null)
				cb_tryLockRead = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TryLockRead);
			return cb_tryLockRead;
		}

		/// <summary>
		/// Callback entry for Java tryLockRead.
		/// </summary>
		static bool n_TryLockRead (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed TryLockRead result.
			return global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TryLockRead ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='tryLockRead' and count(parameter)=0]"
		[Register ("tryLockRead", "()Z", "GetTryLockReadHandler")]
		public virtual unsafe bool TryLockRead ()
		{
			// Virtual boolean call with no arguments.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("tryLockRead.()Z", this, null);
		}

		/// <summary>
		/// Cached delegate for the unlock callback.
		/// </summary>
		static Delegate cb_unlock;
		static Delegate GetUnlockHandler ()
		{
			// Builds the unlock delegate lazily.
			if (cb_unlock == null)
				cb_unlock = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Unlock);
			return cb_unlock;
		}

		/// <summary>
		/// Callback entry for Java unlock.
		/// </summary>
		static void n_Unlock (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed Unlock.
			global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Unlock ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='unlock' and count(parameter)=0]"
		[Register ("unlock", "()V", "GetUnlockHandler")]
		public virtual unsafe void Unlock ()
		{
			// Forwards to Java unlock() with no managed state check.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("unlock.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the unlockRead callback.
		/// </summary>
		static Delegate cb_unlockRead;
		static Delegate GetUnlockReadHandler ()
		{
			// Builds the unlockRead delegate lazily.
			if (cb_unlockRead == null)
				cb_unlockRead = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnlockRead);
			return cb_unlockRead;
		}

		/// <summary>
		/// Callback entry for Java unlockRead.
		/// </summary>
		static void n_UnlockRead (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards to the managed UnlockRead.
			global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UnlockRead ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='unlockRead' and count(parameter)=0]"
		[Register ("unlockRead", "()V", "GetUnlockReadHandler")]
		public virtual unsafe void UnlockRead ()
		{
			// Forwards to Java unlockRead().
			_members.InstanceMethods.InvokeVirtualVoidMethod ("unlockRead.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the xRefSize callback.
		/// </summary>
		static Delegate cb_xRefSize;
		static Delegate GetXRefSizeHandler ()
		{
			// Builds the xRefSize delegate once. Its return type is a long, matching the Java J
			// result.
			if (cb_xRefSize == null)
				cb_xRefSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_XRefSize);
			return cb_xRefSize;
		}

		/// <summary>
		/// Callback entry. It returns the managed long to Java.
		/// </summary>
		static long n_XRefSize (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the peer and calls the managed XRefSize.
			return global::Java.Lang.Object.GetObject<ixratra.SDF.SDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).XRefSize ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.sdf']/class[@name='SDFDoc']/method[@name='xRefSize' and count(parameter)=0]"
		[Register ("xRefSize", "()J", "GetXRefSizeHandler")]
		public virtual unsafe long XRefSize ()
		{
			// Returns the Java long unchanged, so values above the int range are kept in full.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("xRefSize.()J", this, null);
		}

		/// <summary>
		/// Member table keyed to "com/pdftron/sdf/SDFDoc". The new modifier hides the base class's
		/// table, so every lookup in this class resolves on SDFDoc. As a static readonly field it
		/// is set before any member here runs.
		/// </summary>
		internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/sdf/SDFDoc", typeof (SDFDoc));
	}
}
