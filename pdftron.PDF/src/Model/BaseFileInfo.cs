/*
 * Exposes the Java type com.pdftron.pdf.model.BaseFileInfo to .NET in two ways: an abstract class
 * that carries its integer file-type constants, and an internal invoker that implements
 * IBaseFileInfo over an existing Java object. When the invoker is built, it checks that the
 * wrapped handle is an instance of that Java type and then keeps a global reference to the
 * object's runtime class. Each property or method resolves its JNI method ID against that class
 * the first time it is used, caches the ID in an instance field, and forwards the call over JNI.
 * The static n_ callbacks run the other way, letting Java reach the managed implementation of each
 * member, and each handler method builds its callback delegate once and caches it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='BaseFileInfo']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/model/BaseFileInfo", DoNotGenerateAcw=true)]
	public abstract class BaseFileInfo : global::Java.Lang.Object {

		/// <java-name>
		/// FILE_TYPE_EDIT_URI
		/// </java-name>
		[Register ("FILE_TYPE_EDIT_URI")]
		public const int FileTypeEditUri = (int) 13;

		/// <java-name>
		/// FILE_TYPE_EXTERNAL
		/// </java-name>
		[Register ("FILE_TYPE_EXTERNAL")]
		public const int FileTypeExternal = (int) 6;

		/// <java-name>
		/// FILE_TYPE_EXTERNAL_FOLDER
		/// </java-name>
		[Register ("FILE_TYPE_EXTERNAL_FOLDER")]
		public const int FileTypeExternalFolder = (int) 9;

		/// <java-name>
		/// FILE_TYPE_EXTERNAL_ROOT
		/// </java-name>
		[Register ("FILE_TYPE_EXTERNAL_ROOT")]
		public const int FileTypeExternalRoot = (int) 7;

		/// <java-name>
		/// FILE_TYPE_FILE
		/// </java-name>
		[Register ("FILE_TYPE_FILE")]
		public const int FileTypeFile = (int) 2;

		/// <java-name>
		/// FILE_TYPE_FOLDER
		/// </java-name>
		[Register ("FILE_TYPE_FOLDER")]
		public const int FileTypeFolder = (int) 1;

		/// <java-name>
		/// FILE_TYPE_OFFICE_URI
		/// </java-name>
		[Register ("FILE_TYPE_OFFICE_URI")]
		public const int FileTypeOfficeUri = (int) 15;

		/// <java-name>
		/// FILE_TYPE_OPEN_URL
		/// </java-name>
		[Register ("FILE_TYPE_OPEN_URL")]
		public const int FileTypeOpenUrl = (int) 5;

		/// <java-name>
		/// FILE_TYPE_UNKNOWN
		/// </java-name>
		[Register ("FILE_TYPE_UNKNOWN")]
		public const int FileTypeUnknown = (int) -1;
		
		/// <summary>
		/// Internal, so code outside this assembly cannot derive from the class; the class is only
		/// a holder for the constants above, each tied by its Register attribute to the Java field
		/// of the given name.
		/// </summary>
		internal BaseFileInfo ()
		{
		}
	}

	/// <summary>
	/// Obsolete alias registered to the same Java type; since it derives from BaseFileInfo, the
	/// constants can also be reached through it, and the Obsolete message points callers to
	/// BaseFileInfo.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/model/BaseFileInfo", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'BaseFileInfo' type. This type will be removed in a future release.")]
	public abstract class BaseFileInfoConsts : BaseFileInfo {

		/// <summary>
		/// Private, so nothing outside this class body can construct the alias or derive from it;
		/// it exists only for the constants it inherits.
		/// </summary>
		BaseFileInfoConsts ()
		{
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pdftron.pdf.model']/interface[@name='BaseFileInfo']"
	[global::Android.Runtime.Register ("com/pdftron/pdf/model/BaseFileInfo", DoNotGenerateAcw=true)]
	internal class IBaseFileInfoInvoker : global::Java.Lang.Object, IBaseFileInfo {

		/// <summary>
		/// Peer-member table for the Java type; it supplies the declared class reference that
		/// Validate uses and is also the value returned as JniPeerMembers.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pdftron/pdf/model/BaseFileInfo", typeof (IBaseFileInfoInvoker));

		/// <summary>
		/// Handle to the declared Java class; it is used only by the instance-of check in Validate
		/// and, unlike class_ref, is static and taken from _members rather than from the wrapped
		/// object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold class is the runtime-class global reference made in the constructor, not
		/// the declared type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's actual class, created in the constructor and
		/// released in Dispose; every GetMethodID call below resolves against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Wraps a raw JNI handle as IBaseFileInfo through the runtime's peer lookup; transfer
		/// decides whether the reference is taken over or left with the caller, and the new
		/// modifier hides the inherited GetObject.
		/// </summary>
		public static new IBaseFileInfo? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBaseFileInfo> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base initializer before the handle is stored, so a handle whose Java
		/// object is not a BaseFileInfo is rejected with an InvalidCastException naming its real
		/// class, and no wrapper is bound to it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pdftron.pdf.model.BaseFileInfo"));
			return handle;
		}
		
		/// <summary>
		/// The class reference is deleted only when one is held and is then zeroed, so a second
		/// Dispose does not delete it again; the base call afterwards releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs in the base initializer, so Handle is already set when the body asks for
		/// its class.
		/// </summary>
		public IBaseFileInfoInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one so it
			// stays valid after this call; the local reference is then deleted at once so it does
			// not use up a local reference slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate cache for the getAbsolutePath callback from Java; it stays null until a handler
		/// is first requested.
		/// </summary>
		static Delegate? cb_getAbsolutePath;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate through JNINativeWrapper.CreateDelegate on the first
		/// request and returns the cached instance after that.
		/// </summary>
		static Delegate GetGetAbsolutePathHandler ()
		{
			if (cb_getAbsolutePath == null)
				cb_getAbsolutePath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAbsolutePath);
			return cb_getAbsolutePath;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java this pointer. It finds the
		/// managed peer without taking ownership of that reference, reads AbsolutePath, and hands
		/// the value back as a new Java string handle.
		/// </summary>
		static IntPtr n_GetAbsolutePath (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AbsolutePath);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache that stays zero until AbsolutePath is first read; each wrapper instance
		/// looks up its own ID.
		/// </summary>
		IntPtr id_getAbsolutePath;
		/// <summary>
		/// On first use it resolves getAbsolutePath with signature ()Ljava/lang/String;, then calls
		/// it on the wrapped object. TransferLocalRef lets GetString free the local reference the
		/// call returned while converting it to a managed string.
		/// </summary>
		public unsafe string? AbsolutePath {
			get {
				if (id_getAbsolutePath == IntPtr.Zero)
					id_getAbsolutePath = JNIEnv.GetMethodID (class_ref, "getAbsolutePath", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAbsolutePath), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getFileName;
#pragma warning disable 0169
		static Delegate GetGetFileNameHandler ()
		{
			if (cb_getFileName == null)
				cb_getFileName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFileName);
			return cb_getFileName;
		}

		static IntPtr n_GetFileName (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.FileName);
		}
#pragma warning restore 0169

		IntPtr id_getFileName;
		/// <summary>
		/// Works the same way as AbsolutePath, with the lookup and call bound to getFileName.
		/// </summary>
		public unsafe string? FileName {
			get {
				if (id_getFileName == IntPtr.Zero)
					id_getFileName = JNIEnv.GetMethodID (class_ref, "getFileName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getFileName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getFileType;
#pragma warning disable 0169
		static Delegate GetGetFileTypeHandler ()
		{
			if (cb_getFileType == null)
				cb_getFileType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFileType);
			return cb_getFileType;
		}

		/// <summary>
		/// Returns the Java int unchanged, since a JNI jint and a C# int are both 32 bits wide.
		/// </summary>
		static int n_GetFileType (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FileType;
		}
#pragma warning restore 0169

		IntPtr id_getFileType;
		public unsafe int FileType {
			get {
				if (id_getFileType == IntPtr.Zero)
					id_getFileType = JNIEnv.GetMethodID (class_ref, "getFileType", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getFileType);
			}
		}

		static Delegate? cb_isHidden;
#pragma warning disable 0169
		static Delegate GetIsHiddenHandler ()
		{
			if (cb_isHidden == null)
				cb_isHidden = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHidden);
			return cb_isHidden;
		}

		/// <summary>
		/// Java calls this for isHidden; it returns the peer's Hidden value as the JNI boolean
		/// result.
		/// </summary>
		static bool n_IsHidden (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Hidden;
		}
#pragma warning restore 0169

		static Delegate? cb_setHidden_Z;
#pragma warning disable 0169
		static Delegate GetSetHidden_ZHandler ()
		{
			if (cb_setHidden_Z == null)
				cb_setHidden_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHidden_Z);
			return cb_setHidden_Z;
		}

		/// <summary>
		/// Java passes the new flag as p0, and the callback assigns it to Hidden on the managed
		/// peer.
		/// </summary>
		static void n_SetHidden_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Hidden = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and the setter keep separate method ID caches, because isHidden and setHidden
		/// are distinct Java methods, each looked up only when its side is first used.
		/// </summary>
		IntPtr id_isHidden;
		IntPtr id_setHidden_Z;
		public unsafe bool Hidden {
			get {
				if (id_isHidden == IntPtr.Zero)
					id_isHidden = JNIEnv.GetMethodID (class_ref, "isHidden", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isHidden);
			}
			set {
				if (id_setHidden_Z == IntPtr.Zero)
					id_setHidden_Z = JNIEnv.GetMethodID (class_ref, "setHidden", "(Z)V");
				// The boolean is packed into one stack-allocated JValue that lives only for this
				// call and is passed to setHidden, whose signature (Z)V takes one boolean and
				// returns nothing.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setHidden_Z, __args);
			}
		}

		static Delegate? cb_getIdentifier;
#pragma warning disable 0169
		static Delegate GetGetIdentifierHandler ()
		{
			if (cb_getIdentifier == null)
				cb_getIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentifier);
			return cb_getIdentifier;
		}

		static IntPtr n_GetIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Identifier);
		}
#pragma warning restore 0169

		IntPtr id_getIdentifier;
		/// <summary>
		/// Works the same way as FileName, bound to getIdentifier.
		/// </summary>
		public unsafe string? Identifier {
			get {
				if (id_getIdentifier == IntPtr.Zero)
					id_getIdentifier = JNIEnv.GetMethodID (class_ref, "getIdentifier", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getIdentifier), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_isDirectory;
#pragma warning disable 0169
		static Delegate GetIsDirectoryHandler ()
		{
			if (cb_isDirectory == null)
				cb_isDirectory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDirectory);
			return cb_isDirectory;
		}

		static bool n_IsDirectory (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDirectory;
		}
#pragma warning restore 0169

		IntPtr id_isDirectory;
		/// <summary>
		/// Reads isDirectory with signature ()Z on every access; only the method ID is cached,
		/// never the result.
		/// </summary>
		public unsafe bool IsDirectory {
			get {
				if (id_isDirectory == IntPtr.Zero)
					id_isDirectory = JNIEnv.GetMethodID (class_ref, "isDirectory", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isDirectory);
			}
		}

		static Delegate? cb_isPackage;
#pragma warning disable 0169
		static Delegate GetIsPackageHandler ()
		{
			if (cb_isPackage == null)
				cb_isPackage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPackage);
			return cb_isPackage;
		}

		static bool n_IsPackage (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsPackage;
		}
#pragma warning restore 0169

		static Delegate? cb_setIsPackage_Z;
#pragma warning disable 0169
		static Delegate GetSetIsPackage_ZHandler ()
		{
			if (cb_setIsPackage_Z == null)
				cb_setIsPackage_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsPackage_Z);
			return cb_setIsPackage_Z;
		}

		static void n_SetIsPackage_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IsPackage = p0;
		}
#pragma warning restore 0169

		IntPtr id_isPackage;
		IntPtr id_setIsPackage_Z;
		/// <summary>
		/// Uses the same split getter and setter caching as Hidden, bound to isPackage and
		/// setIsPackage.
		/// </summary>
		public unsafe bool IsPackage {
			get {
				if (id_isPackage == IntPtr.Zero)
					id_isPackage = JNIEnv.GetMethodID (class_ref, "isPackage", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isPackage);
			}
			set {
				if (id_setIsPackage_Z == IntPtr.Zero)
					id_setIsPackage_Z = JNIEnv.GetMethodID (class_ref, "setIsPackage", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setIsPackage_Z, __args);
			}
		}

		static Delegate? cb_isSecured;
#pragma warning disable 0169
		static Delegate GetIsSecuredHandler ()
		{
			if (cb_isSecured == null)
				cb_isSecured = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSecured);
			return cb_isSecured;
		}

		static bool n_IsSecured (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSecured;
		}
#pragma warning restore 0169

		static Delegate? cb_setIsSecured_Z;
#pragma warning disable 0169
		static Delegate GetSetIsSecured_ZHandler ()
		{
			if (cb_setIsSecured_Z == null)
				cb_setIsSecured_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsSecured_Z);
			return cb_setIsSecured_Z;
		}

		static void n_SetIsSecured_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IsSecured = p0;
		}
#pragma warning restore 0169

		IntPtr id_isSecured;
		IntPtr id_setIsSecured_Z;
		/// <summary>
		/// Uses the same split getter and setter caching as Hidden, bound to isSecured and
		/// setIsSecured.
		/// </summary>
		public unsafe bool IsSecured {
			get {
				if (id_isSecured == IntPtr.Zero)
					id_isSecured = JNIEnv.GetMethodID (class_ref, "isSecured", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isSecured);
			}
			set {
				if (id_setIsSecured_Z == IntPtr.Zero)
					id_setIsSecured_Z = JNIEnv.GetMethodID (class_ref, "setIsSecured", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setIsSecured_Z, __args);
			}
		}

		static Delegate? cb_getModifiedDate;
#pragma warning disable 0169
		static Delegate GetGetModifiedDateHandler ()
		{
			if (cb_getModifiedDate == null)
				cb_getModifiedDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModifiedDate);
			return cb_getModifiedDate;
		}

		static IntPtr n_GetModifiedDate (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ModifiedDate);
		}
#pragma warning restore 0169

		IntPtr id_getModifiedDate;
		/// <summary>
		/// The date comes back from Java as a string, not a date type, and is returned as the
		/// converted managed string without any parsing.
		/// </summary>
		public unsafe string? ModifiedDate {
			get {
				if (id_getModifiedDate == IntPtr.Zero)
					id_getModifiedDate = JNIEnv.GetMethodID (class_ref, "getModifiedDate", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getModifiedDate), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getSize;
#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSize);
			return cb_getSize;
		}

		/// <summary>
		/// The long result passes through unchanged, because a JNI jlong and a C# long are both 64
		/// bits wide.
		/// </summary>
		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Size;
		}
#pragma warning restore 0169

		IntPtr id_getSize;
		/// <summary>
		/// The ()J signature marks a 64-bit return, which is read with CallLongMethod.
		/// </summary>
		public unsafe long Size {
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
				return JNIEnv.CallLongMethod  (Handle, id_getSize);
			}
		}

		static Delegate? cb_getSizeInfo;
#pragma warning disable 0169
		static Delegate GetGetSizeInfoHandler ()
		{
			if (cb_getSizeInfo == null)
				cb_getSizeInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSizeInfo);
			return cb_getSizeInfo;
		}

		static IntPtr n_GetSizeInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SizeInfo);
		}
#pragma warning restore 0169

		IntPtr id_getSizeInfo;
		/// <summary>
		/// Separate from Size: this property reads getSizeInfo, which returns a string rather than
		/// a number.
		/// </summary>
		public unsafe string? SizeInfo {
			get {
				if (id_getSizeInfo == IntPtr.Zero)
					id_getSizeInfo = JNIEnv.GetMethodID (class_ref, "getSizeInfo", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSizeInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_exists;
#pragma warning disable 0169
		static Delegate GetExistsHandler ()
		{
			if (cb_exists == null)
				cb_exists = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Exists);
			return cb_exists;
		}

		/// <summary>
		/// Exists is a method on the interface, not a property, so the callback calls Exists() on
		/// the peer.
		/// </summary>
		static bool n_Exists (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.Model.IBaseFileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.IBaseFileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Exists ();
		}
#pragma warning restore 0169

		IntPtr id_exists;
		/// <summary>
		/// Calls exists with signature ()Z each time, so the answer reflects the Java object at the
		/// moment of the call; only the method ID is cached.
		/// </summary>
		public unsafe bool Exists ()
		{
			if (id_exists == IntPtr.Zero)
				id_exists = JNIEnv.GetMethodID (class_ref, "exists", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_exists);
		}

	}
}
