/*
 * Gives C# code a managed peer for a Java document class. Each property, method and constructor
 * turns its arguments into JNI values, calls the Java member by its "name.signature" key through
 * the shared _members table, turns the result back into managed objects, and releases any local
 * references it made. Overridable members also have a cached delegate and a static n_ callback,
 * which the runtime registers when a managed subclass overrides that member, so Java calls to it
 * reach the override. Object arguments are kept alive with GC.KeepAlive until the Java call
 * returns, and array arguments are copied to Java and copied back afterward. Three sealed nested
 * classes wrap Java enums and expose their constants, numeric values and name lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ixratra.PDF {

	/// <summary>
	/// Ties this type to the Java class named in the attribute, so the runtime maps Java objects of
	/// that class to PDFDoc peers. DoNotGenerateAcw means no Java wrapper class is built for PDFDoc
	/// itself, because the Java class already exists and is used directly.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/PDFDoc", DoNotGenerateAcw=true)]
	public class PDFDoc : global::ixratra.SDF.Doc {

		/// <summary>
		/// JNI handle of the Java class, taken from _members so it is resolved once and shared by
		/// every instance. ThresholdClass returns it to the runtime. Being internal lets other
		/// wrappers in this assembly reach the class handle without needing an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's member table. Without this override, lookups made through
		/// base-class code would search the parent Java class and miss members that only this class
		/// declares.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType describe this binding level to the runtime. The runtime
		/// compares them with an object's actual type when it decides whether a call may need to
		/// reach a managed override or can go straight to Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A managed subclass of PDFDoc still reports typeof(PDFDoc) here, while its GetType()
		/// differs; that mismatch is what tells the runtime the object is a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PDFDoc); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the runtime uses this constructor when it needs
		/// a managed peer for a handle that came from Java. transfer says whether the peer takes
		/// over the given reference (TransferLocalRef, TransferGlobalRef) or leaves it to the
		/// caller (DoNotTransfer).
		/// </summary>
		protected PDFDoc (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getFileName. It is held in a static field
		/// so the delegate stays reachable for as long as the native registration can call it.
		/// Every cb_ field below starts null and is filled only by its own Get...Handler method.
		/// </summary>
		static Delegate cb_getFileName;

		static Delegate cb_getFirstBookmark;

		static Delegate cb_hasChangesSinceSnapshot;

		static Delegate cb_hasOC;

		static Delegate cb_hasRepairedXRef;

		static Delegate cb_hasSignatures;

		static Delegate cb_isEncrypted;

		static Delegate cb_isLinearized;

		static Delegate cb_isModified;

		static Delegate cb_isTagged;

		static Delegate cb_getOpenAction;

		/// <summary>
		/// The setter has its own delegate, separate from cb_getOpenAction, because Java sees
		/// getOpenAction and setOpenAction as two separate methods, each with its own native
		/// registration.
		/// </summary>
		static Delegate cb_setOpenAction_Lcom_pdftron_pdf_Action_;

		static Delegate cb_getPageCount;

		static Delegate cb_getSDFDoc;

		/// <summary>
		/// Maps the Java instance field mCustomFilter straight onto a property. Reads and writes go
		/// to the field itself and bypass any Java getter or setter.
		/// </summary>
		[Register("mCustomFilter")]
		public global::ixratra.Filters.Filter MCustomFilter {
			get {
				// A field key is the name, a dot, then the JNI type descriptor. The descriptor
				// must match the Java field's declared type exactly, or the field lookup fails.
				const string __id = "mCustomFilter.Lcom/pdftron/filters/Filter;";
				// GetObjectValue returns a fresh local reference to whatever the field holds, or a
				// null reference when the field is null.
				IntPtr __v = _members.InstanceFields.GetObjectValue (__id, this).Handle;
				// TransferLocalRef lets GetObject take ownership of that local reference and
				// release it. A zero handle gives null rather than a wrapper.
				return global::Java.Lang.Object.GetObject<global::ixratra.Filters.Filter> (__v, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mCustomFilter.Lcom/pdftron/filters/Filter;";
				// A null value gives IntPtr.Zero, which stores Java null in the field. Any other
				// value gets a new local reference made just for this call.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Once the value is stored, the Java field holds its own reference to the
					// object, so the local reference made above is no longer needed afterward.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting in finally frees the local reference even when SetValue throws, so
					// repeated sets made within one native frame do not fill the JNI local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// From here on, the fields serve ordinary methods. Each suffix copies the JNI parameter
		/// types so that overloads stay apart, for example _Z for boolean, _J for long, _I for int,
		/// _arrayB for byte[] and _Ljava_lang_String_ for String.
		/// </summary>
		static Delegate cb_addHighlights_Ljava_lang_String_;

		static Delegate cb_addRootBookmark_Lcom_pdftron_pdf_Bookmark_;

		static Delegate cb_addStdSignatureHandler_arrayBLjava_lang_String_;

		static Delegate cb_addStdSignatureHandler_Ljava_lang_String_Ljava_lang_String_;

		static Delegate cb_close;

		static Delegate cb_flattenAnnotations;

		static Delegate cb_flattenAnnotations_Z;

		static Delegate cb_flattenAnnotationsAdvanced_arrayLcom_pdftron_pdf_PDFDoc_FlattenMode_;

		static Delegate cb_flattenAnnotationsAdvanced_J;

		static Delegate cb_generateThumbnails_J;

		static Delegate cb_getPage_I;

		static Delegate cb_importPages_arrayLcom_pdftron_pdf_Page_;

		static Delegate cb_importPages_arrayLcom_pdftron_pdf_Page_Z;

		static Delegate cb_initSecurityHandler;

		static Delegate cb_initSecurityHandler_Ljava_lang_Object_;

		static Delegate cb_initStdSecurityHandler_arrayB;

		static Delegate cb_initStdSecurityHandler_Ljava_lang_String_;

		/// <summary>
		/// The two insertPages overloads differ only in their fifth parameter, an enum object here
		/// and an int in the next field. The suffix spells this out (II followed by an enum type,
		/// versus III), so each overload keeps its own delegate.
		/// </summary>
		static Delegate cb_insertPages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_insertPages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_lock;

		static Delegate cb_lockRead;

		static Delegate cb_mergeXFDF_Lcom_pdftron_filters_Filter_Ljava_lang_String_;

		static Delegate cb_mergeXFDFString_Ljava_lang_String_Ljava_lang_String_;

		static Delegate cb_movePages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_movePages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_pageCreate;

		static Delegate cb_pageCreate_Lcom_pdftron_pdf_Rect_;

		static Delegate cb_pagePushBack_Lcom_pdftron_pdf_Page_;

		static Delegate cb_pagePushFront_Lcom_pdftron_pdf_Page_;

		static Delegate cb_refreshFieldAppearances;

		static Delegate cb_removePageLabel_I;

		static Delegate cb_removeSecurity;

		static Delegate cb_removeSignatureHandler_J;

		/// <summary>
		/// Each save overload has its own delegate. Several differ only in their descriptor, such
		/// as an OutputStream target with or without a trailing int (the _I suffix), or one
		/// SaveMode versus an array of them.
		/// </summary>
		static Delegate cb_save;

		static Delegate cb_save_Lcom_pdftron_filters_Filter_Lcom_pdftron_sdf_SDFDoc_SaveMode_;

		static Delegate cb_save_Lcom_pdftron_filters_Filter_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_;

		static Delegate cb_save_Lcom_pdftron_filters_Filter_J;

		static Delegate cb_save_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_save_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_save_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_save_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_I;

		static Delegate cb_save_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_save_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_I;

		static Delegate cb_save_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_save_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_I;

		static Delegate cb_save_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_save_Ljava_lang_String_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_save_Ljava_lang_String_JLcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_save_J;

		static Delegate cb_save_JLcom_pdftron_pdf_ProgressMonitor_;

		static Delegate cb_saveIncrementalData_Ljava_lang_String_;

		static Delegate cb_timedLock_I;

		static Delegate cb_timedLockRead_I;

		static Delegate cb_tryLock;

		static Delegate cb_tryLockRead;

		static Delegate cb_unlock;

		static Delegate cb_unlockRead;

		/// <summary>
		/// Member table for the Java class. It caches the class handle and the method and field IDs
		/// looked up by each "name.signature" key, so each ID is resolved once rather than on every
		/// call. Static field initializers run before any static member is first used, so members
		/// declared above this line can rely on it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFDoc", typeof (PDFDoc));

		/// <summary>
		/// Named in the Register attribute on FileName. When a managed subclass overrides FileName,
		/// the runtime calls this method while registering natives, and the delegate it returns
		/// becomes the native body of getFileName on that subclass's Java wrapper.
		/// </summary>
		static Delegate GetGetFileNameHandler ()
		{
			// Lazy creation with no lock. If two threads race here, both build a delegate, and
			// whichever one is stored wraps the same static method.
			if (cb_getFileName == null)
				cb_getFileName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFileName);
			return cb_getFileName;
		}

		/// <summary>
		/// Runs when Java calls getFileName on an object whose class overrides it in managed code.
		/// The handle is mapped back to its managed peer with DoNotTransfer, because JNI frees the
		/// caller's reference when this native call returns. The property is then read through
		/// normal virtual dispatch, so the override runs.
		/// </summary>
		static IntPtr n_GetFileName (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a Java string and returns its local reference to Java as the method
			// result. A null file name becomes a zero handle, which Java sees as null.
			return JNIEnv.NewString (__this.FileName);
		}

		/// <summary>
		/// Reads getFileName() from Java on every access. Nothing is cached on the managed side, so
		/// each read crosses JNI and allocates a new .NET string.
		/// </summary>
		public virtual unsafe string FileName {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='getFileName' and count(parameter)=0]"
			[Register ("getFileName", "()Ljava/lang/String;", "GetGetFileNameHandler")]
			get {
				// Key for the method lookup: the Java name, a dot, then the descriptor. Here
				// ()Ljava/lang/String; means no arguments and a String result.
				const string __id = "getFileName.()Ljava/lang/String;";
				try {
					// Looks up the method ID by __id and calls it. When this object's runtime type
					// is a managed subclass, the call goes nonvirtually to this class's Java
					// method, so an override that calls base.FileName does not loop back into
					// itself through Java dispatch.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a .NET string, and TransferLocalRef
					// deletes the returned local reference. A null Java result gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy pattern as GetGetFileNameHandler, here for getFirstBookmark. In
		/// Func&lt;IntPtr, IntPtr, IntPtr&gt;, the first two types are the JNIEnv and receiver
		/// handles, and the last is the object handle returned to Java.
		/// </summary>
		static Delegate GetGetFirstBookmarkHandler ()
		{
			if (cb_getFirstBookmark == null)
				cb_getFirstBookmark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFirstBookmark);
			return cb_getFirstBookmark;
		}

		static IntPtr n_GetFirstBookmark (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Bookmark the override
			// returned, or IntPtr.Zero for null. The managed wrapper keeps its own reference,
			// which is separate from the one handed out.
			return JNIEnv.ToLocalJniHandle (__this.FirstBookmark);
		}

		/// <summary>
		/// Asks Java for a bookmark object on each access. Two reads can return two distinct
		/// wrappers around whatever Java returns each time.
		/// </summary>
		public virtual unsafe global::ixratra.PDF.Bookmark FirstBookmark {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='getFirstBookmark' and count(parameter)=0]"
			[Register ("getFirstBookmark", "()Lcom/pdftron/pdf/Bookmark;", "GetGetFirstBookmarkHandler")]
			get {
				const string __id = "getFirstBookmark.()Lcom/pdftron/pdf/Bookmark;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject gives back the managed peer for the handle, creating a Bookmark
					// wrapper if needed, and takes ownership of the local reference. A zero handle
					// yields null.
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// In Func&lt;IntPtr, IntPtr, bool&gt;, the last type argument is the return value, a
		/// jboolean mapped to bool, so the callback has no reference to manage on the way out.
		/// </summary>
		static Delegate GetHasChangesSinceSnapshotHandler ()
		{
			if (cb_hasChangesSinceSnapshot == null)
				cb_hasChangesSinceSnapshot = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasChangesSinceSnapshot);
			return cb_hasChangesSinceSnapshot;
		}

		static bool n_HasChangesSinceSnapshot (IntPtr jnienv, IntPtr native__this)
		{
			// Recovers the managed peer for the Java receiver. DoNotTransfer leaves the caller's
			// reference alone, because JNI frees it when the native call returns.
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasChangesSinceSnapshot;
		}

		/// <summary>
		/// Read fresh from Java on each access with the ()Z descriptor, meaning no arguments and a
		/// boolean result. Nothing is cached, so two reads can differ if Java state changes between
		/// them.
		/// </summary>
		public virtual unsafe bool HasChangesSinceSnapshot {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='hasChangesSinceSnapshot' and count(parameter)=0]"
			[Register ("hasChangesSinceSnapshot", "()Z", "GetHasChangesSinceSnapshotHandler")]
			get {
				const string __id = "hasChangesSinceSnapshot.()Z";
				try {
					// A primitive result needs no conversion or release. Passing null for the
					// argument pointer is how a no-argument call is made.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate GetHasOCHandler ()
		{
			if (cb_hasOC == null)
				cb_hasOC = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasOC);
			return cb_hasOC;
		}

		static bool n_HasOC (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasOC;
		}

		/// <summary>
		/// Same ()Z shape as the other flags. The property name copies the Java method hasOC as it
		/// stands.
		/// </summary>
		public virtual unsafe bool HasOC {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='hasOC' and count(parameter)=0]"
			[Register ("hasOC", "()Z", "GetHasOCHandler")]
			get {
				const string __id = "hasOC.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate GetHasRepairedXRefHandler ()
		{
			if (cb_hasRepairedXRef == null)
				cb_hasRepairedXRef = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasRepairedXRef);
			return cb_hasRepairedXRef;
		}

		static bool n_HasRepairedXRef (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasRepairedXRef;
		}

		/// <summary>
		/// Forwards to hasRepairedXRef() and adds no logic, so whatever Java reports is returned
		/// unchanged.
		/// </summary>
		public virtual unsafe bool HasRepairedXRef {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='hasRepairedXRef' and count(parameter)=0]"
			[Register ("hasRepairedXRef", "()Z", "GetHasRepairedXRefHandler")]
			get {
				const string __id = "hasRepairedXRef.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate GetHasSignaturesHandler ()
		{
			if (cb_hasSignatures == null)
				cb_hasSignatures = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasSignatures);
			return cb_hasSignatures;
		}

		static bool n_HasSignatures (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasSignatures;
		}

		/// <summary>
		/// A boolean query with no arguments. No stackalloc is needed because null stands in for
		/// the empty argument list.
		/// </summary>
		public virtual unsafe bool HasSignatures {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='hasSignatures' and count(parameter)=0]"
			[Register ("hasSignatures", "()Z", "GetHasSignaturesHandler")]
			get {
				const string __id = "hasSignatures.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate GetIsEncryptedHandler ()
		{
			if (cb_isEncrypted == null)
				cb_isEncrypted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEncrypted);
			return cb_isEncrypted;
		}

		static bool n_IsEncrypted (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEncrypted;
		}

		/// <summary>
		/// Virtual, so a managed subclass can override it. n_IsEncrypted then calls that override
		/// whenever Java code asks the object for isEncrypted.
		/// </summary>
		public virtual unsafe bool IsEncrypted {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='isEncrypted' and count(parameter)=0]"
			[Register ("isEncrypted", "()Z", "GetIsEncryptedHandler")]
			get {
				const string __id = "isEncrypted.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate GetIsLinearizedHandler ()
		{
			if (cb_isLinearized == null)
				cb_isLinearized = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLinearized);
			return cb_isLinearized;
		}

		static bool n_IsLinearized (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLinearized;
		}

		/// <summary>
		/// Forwards to isLinearized() with no managed state involved; each read is an independent
		/// JNI call.
		/// </summary>
		public virtual unsafe bool IsLinearized {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='isLinearized' and count(parameter)=0]"
			[Register ("isLinearized", "()Z", "GetIsLinearizedHandler")]
			get {
				const string __id = "isLinearized.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate GetIsModifiedHandler ()
		{
			if (cb_isModified == null)
				cb_isModified = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsModified);
			return cb_isModified;
		}

		static bool n_IsModified (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsModified;
		}

		/// <summary>
		/// Forwards to isModified(). As with the other flags, the managed side neither tracks nor
		/// caches modification state.
		/// </summary>
		public virtual unsafe bool IsModified {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='isModified' and count(parameter)=0]"
			[Register ("isModified", "()Z", "GetIsModifiedHandler")]
			get {
				const string __id = "isModified.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate GetIsTaggedHandler ()
		{
			if (cb_isTagged == null)
				cb_isTagged = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTagged);
			return cb_isTagged;
		}

		static bool n_IsTagged (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTagged;
		}

		/// <summary>
		/// Forwards to isTagged(). This is the last of the read-only boolean flags, all built on
		/// the same InvokeVirtualBooleanMethod path.
		/// </summary>
		public virtual unsafe bool IsTagged {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='isTagged' and count(parameter)=0]"
			[Register ("isTagged", "()Z", "GetIsTaggedHandler")]
			get {
				const string __id = "isTagged.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for the getter half of OpenAction. It is registered under getOpenAction,
		/// separately from the setter's handler below.
		/// </summary>
		static Delegate GetGetOpenActionHandler ()
		{
			if (cb_getOpenAction == null)
				cb_getOpenAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOpenAction);
			return cb_getOpenAction;
		}

		static IntPtr n_GetOpenAction (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OpenAction);
		}

		/// <summary>
		/// In Action&lt;IntPtr, IntPtr, IntPtr&gt;, the three handles are JNIEnv, receiver and
		/// argument, with no return value. This matches the V (void) result of setOpenAction.
		/// </summary>
		static Delegate GetSetOpenAction_Lcom_pdftron_pdf_Action_Handler ()
		{
			if (cb_setOpenAction_Lcom_pdftron_pdf_Action_ == null)
				cb_setOpenAction_Lcom_pdftron_pdf_Action_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOpenAction_Lcom_pdftron_pdf_Action_);
			return cb_setOpenAction_Lcom_pdftron_pdf_Action_;
		}

		/// <summary>
		/// Runs when Java calls setOpenAction on a managed subclass. The receiver and the argument
		/// are both mapped to managed peers before the property setter is invoked.
		/// </summary>
		static void n_SetOpenAction_Lcom_pdftron_pdf_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Action arrives as a borrowed reference (DoNotTransfer). A Java null gives a null
			// value, which the setter receives as is.
			global::ixratra.PDF.Action value = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Action> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.OpenAction = value;
		}

		/// <summary>
		/// Get and set both cross JNI. Setting a value and then reading it back goes through Java
		/// twice and can return a different wrapper object for the same Java Action.
		/// </summary>
		public virtual unsafe global::ixratra.PDF.Action OpenAction {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='getOpenAction' and count(parameter)=0]"
			[Register ("getOpenAction", "()Lcom/pdftron/pdf/Action;", "GetGetOpenActionHandler")]
			get {
				const string __id = "getOpenAction.()Lcom/pdftron/pdf/Action;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes ownership of the returned local reference. A null result gives null
					// instead of an empty wrapper.
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='setOpenAction' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Action']]"
			[Register ("setOpenAction", "(Lcom/pdftron/pdf/Action;)V", "GetSetOpenAction_Lcom_pdftron_pdf_Action_Handler")]
			set {
				const string __id = "setOpenAction.(Lcom/pdftron/pdf/Action;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes IntPtr.Zero, which Java sees as null. The cast to
					// Java.Lang.Object only reads the wrapper's existing handle and makes no new
					// reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive holds the Action wrapper until the Java call returns. Without it,
					// the wrapper could be finalized during the call and its handle released while
					// Java is still using it.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate GetGetPageCountHandler ()
		{
			if (cb_getPageCount == null)
				cb_getPageCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageCount);
			return cb_getPageCount;
		}

		/// <summary>
		/// A jint crosses JNI as a 32-bit C# int, so the override's value goes back to Java
		/// unchanged.
		/// </summary>
		static int n_GetPageCount (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PageCount;
		}

		public virtual unsafe int PageCount {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='getPageCount' and count(parameter)=0]"
			[Register ("getPageCount", "()I", "GetGetPageCountHandler")]
			get {
				const string __id = "getPageCount.()I";
				try {
					// Returns the Java int directly, with nothing to release afterward.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate GetGetSDFDocHandler ()
		{
			if (cb_getSDFDoc == null)
				cb_getSDFDoc = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSDFDoc);
			return cb_getSDFDoc;
		}

		/// <summary>
		/// Returns a new local reference to the SDFDoc the override gives back, or zero for null,
		/// as the Java method result.
		/// </summary>
		static IntPtr n_GetSDFDoc (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SDFDoc);
		}

		/// <summary>
		/// Fetches a related SDFDoc object from Java on each read. The returned wrapper is separate
		/// from this PDFDoc peer, even though both are Java objects.
		/// </summary>
		public virtual unsafe global::ixratra.SDF.SDFDoc SDFDoc {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='getSDFDoc' and count(parameter)=0]"
			[Register ("getSDFDoc", "()Lcom/pdftron/sdf/SDFDoc;", "GetGetSDFDocHandler")]
			get {
				const string __id = "getSDFDoc.()Lcom/pdftron/sdf/SDFDoc;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the result as an SDFDoc peer that owns the returned local reference. A
					// null result gives null.
					return global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/constructor[@name='PDFDoc' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe PDFDoc (byte[] p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created the object first and the runtime is
			// running this constructor to activate the managed peer. Returning early keeps that
			// Java object instead of making a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte[]. A null p0 gives IntPtr.Zero, and
			// the Java constructor receives null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// StartCreateInstance and FinishCreateInstance together create and construct the
				// Java object for the ([B)V constructor. Passing this.GetType() instead of
				// typeof(PDFDoc) means a managed subclass gets an instance of its own Java wrapper
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				// SetHandle binds the new Java object to this peer and converts the local
				// reference into the peer's own. It sits between the two creation steps, so
				// FinishCreateInstance receives a peer with a valid handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Only a non-null array has a Java copy. Its elements are copied back into p0 so
				// any change Java made shows up on the managed side; for example, if Java set
				// element 0 of a four-byte array to 7, p0[0] reads 7 afterward.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					// Keeps the managed array reachable until the copy-back is done. The local
					// reference is deleted just before this, so the Java copy can be collected.
					GC.KeepAlive (p0);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/constructor[@name='PDFDoc' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe PDFDoc (global::System.IO.Stream p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the other constructors when activation has already attached a
			// Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// InputStreamAdapter presents the .NET stream to Java as an InputStream, so Java reads
			// go through the adapter into p0.
			IntPtr native_p0 = InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				// Deletes only the local reference to the adapter. The managed stream is not
				// closed or disposed here, so it stays with the caller.
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p0 reachable until the constructor has returned, because Java may read
				// from it during construction.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/constructor[@name='PDFDoc' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/io/InputStream;I)V", "")]
		public unsafe PDFDoc (global::System.IO.Stream p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same adapter as the single-argument stream constructor. The extra int p1 is passed
			// as a primitive and needs no cleanup.
			IntPtr native_p0 = InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The int goes to Java unchanged; this wrapper does no range check, so any
				// validation happens on the Java side.
				__args [1] = new JniArgumentValue (p1);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/constructor[@name='PDFDoc' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PDFDoc () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The no-argument constructor follows the same guard as the others, so activation from
			// Java does not create a second object.
			if (Handle != IntPtr.Zero)
				return;

			// Passing null for the arguments matches the ()V descriptor, and there is no local
			// reference to free afterward.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/constructor[@name='PDFDoc' and count(parameter)=1 and parameter[1][@type='com.pdftron.sdf.SDFDoc']]"
		[Register (".ctor", "(Lcom/pdftron/sdf/SDFDoc;)V", "")]
		public unsafe PDFDoc (global::ixratra.SDF.SDFDoc p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the SDFDoc's existing handle directly and makes no new reference. A null p0
			// becomes Java null.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/sdf/SDFDoc;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/sdf/SDFDoc;)V", this, __args);
			// KeepAlive after FinishCreateInstance holds the SDFDoc wrapper, and with it the
			// handle Java was given, valid through both creation steps.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/constructor[@name='PDFDoc' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe PDFDoc (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Converts the path-like string into a Java string local reference. A null string
			// arrives in Java as null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Only the local string reference is freed. The Java string is a copy, so there is
				// no managed object to keep alive.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/constructor[@name='PDFDoc' and count(parameter)=1 and parameter[1][@type='com.pdftron.filters.Filter']]"
		[Register (".ctor", "(Lcom/pdftron/filters/Filter;)V", "")]
		public unsafe PDFDoc (global::ixratra.Filters.Filter p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The Filter is passed by its existing handle, like the SDFDoc constructor. Null
			// becomes Java null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/filters/Filter;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/filters/Filter;)V", this, __args);
			// Keeps the Filter wrapper alive until construction has finished with its handle.
			GC.KeepAlive (p0);
		}

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EActionTriggerDocDidPrint']"
		[Register ("e_action_trigger_doc_did_print")]
		public const int EActionTriggerDocDidPrint = (int) 21;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EActionTriggerDocDidSave']"
		[Register ("e_action_trigger_doc_did_save")]
		public const int EActionTriggerDocDidSave = (int) 19;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EActionTriggerDocWillClose']"
		[Register ("e_action_trigger_doc_will_close")]
		public const int EActionTriggerDocWillClose = (int) 17;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EActionTriggerDocWillPrint']"
		[Register ("e_action_trigger_doc_will_print")]
		public const int EActionTriggerDocWillPrint = (int) 20;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EActionTriggerDocWillSave']"
		[Register ("e_action_trigger_doc_will_save")]
		public const int EActionTriggerDocWillSave = (int) 18;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EAnnotsOnly']"
		[Register ("e_annots_only")]
		public const int EAnnotsOnly = (int) 1;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EBoth']"
		[Register ("e_both")]
		public const int EBoth = (int) 2;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EFlattenAll']"
		[Register ("e_flatten_all")]
		public const int EFlattenAll = (int) 8;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EFlattenAnnotsOnly']"
		[Register ("e_flatten_annots_only")]
		public const int EFlattenAnnotsOnly = (int) 2;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EFlattenFormsOnly']"
		[Register ("e_flatten_forms_only")]
		public const int EFlattenFormsOnly = (int) 1;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EFlattenLinkOnly']"
		[Register ("e_flatten_link_only")]
		public const int EFlattenLinkOnly = (int) 4;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EFormsOnly']"
		[Register ("e_forms_only")]
		public const int EFormsOnly = (int) 0;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='EInsertBookmark']"
		[Register ("e_insert_bookmark")]
		public const int EInsertBookmark = (int) 1;

		// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/field[@name='ENone']"
		[Register ("e_none")]
		public const int ENone = (int) 0;

		// Metadata.xml XPath class reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.ActionTriggerMode']"
		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFDoc$ActionTriggerMode", DoNotGenerateAcw=true)]
		public sealed class ActionTriggerMode : global::Java.Lang.Enum {

			/// <summary>
			/// Resolved from the nested class's own _members table, not the outer class's, because
			/// the Java enum is a separate class (PDFDoc$ActionTriggerMode).
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Internal, so C# code cannot make new constants. Instances come only from Java,
			/// through the static properties, ValueOf and Values.
			/// </summary>
			internal ActionTriggerMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.ActionTriggerMode']/field[@name='DOC_DID_PRINT']"
			[Register ("DOC_DID_PRINT")]
			public static global::ixratra.PDF.PDFDoc.ActionTriggerMode DocDidPrint {
				// Field key: the Java constant's name, a dot, then the enum's own type descriptor.
				get {
					const string __id = "DOC_DID_PRINT.Lcom/pdftron/pdf/PDFDoc$ActionTriggerMode;";
			
					// Reads the static Java field on every access; nothing is cached on the
					// managed side. GetObject takes ownership of the local reference that
					// GetObjectValue returns.
					IntPtr __ret = _members.StaticFields.GetObjectValue (__id).Handle;
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.ActionTriggerMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.ActionTriggerMode']/field[@name='DOC_DID_SAVE']"
			[Register ("DOC_DID_SAVE")]
			public static global::ixratra.PDF.PDFDoc.ActionTriggerMode DocDidSave {
				get {
					const string __id = "DOC_DID_SAVE.Lcom/pdftron/pdf/PDFDoc$ActionTriggerMode;";
			
					IntPtr __ret = _members.StaticFields.GetObjectValue (__id).Handle;
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.ActionTriggerMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.ActionTriggerMode']/field[@name='DOC_WILL_CLOSE']"
			[Register ("DOC_WILL_CLOSE")]
			public static global::ixratra.PDF.PDFDoc.ActionTriggerMode DocWillClose {
				get {
					const string __id = "DOC_WILL_CLOSE.Lcom/pdftron/pdf/PDFDoc$ActionTriggerMode;";
			
					// Same static-field read as DocDidPrint, with a different constant name in the
					// key; the C# property name maps one-to-one to the Java constant.
					IntPtr __ret = _members.StaticFields.GetObjectValue (__id).Handle;
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.ActionTriggerMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.ActionTriggerMode']/field[@name='DOC_WILL_PRINT']"
			[Register ("DOC_WILL_PRINT")]
			public static global::ixratra.PDF.PDFDoc.ActionTriggerMode DocWillPrint {
				get {
					const string __id = "DOC_WILL_PRINT.Lcom/pdftron/pdf/PDFDoc$ActionTriggerMode;";
			
					IntPtr __ret = _members.StaticFields.GetObjectValue (__id).Handle;
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.ActionTriggerMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.ActionTriggerMode']/field[@name='DOC_WILL_SAVE']"
			[Register ("DOC_WILL_SAVE")]
			public static global::ixratra.PDF.PDFDoc.ActionTriggerMode DocWillSave {
				get {
					const string __id = "DOC_WILL_SAVE.Lcom/pdftron/pdf/PDFDoc$ActionTriggerMode;";
			
					IntPtr __ret = _members.StaticFields.GetObjectValue (__id).Handle;
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.ActionTriggerMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Declared after the properties that use it. C# runs static field initializers before
			/// any static field is first read, so declaration order in the file does not matter.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFDoc$ActionTriggerMode", typeof (global::ixratra.PDF.PDFDoc.ActionTriggerMode));

			/// <summary>
			/// Returns the enum's own member table, so the runtime resolves members on the enum
			/// class and not on PDFDoc.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (global::ixratra.PDF.PDFDoc.ActionTriggerMode); }
			}
			
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.ActionTriggerMode']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				// Value reads the Java getValue() result as an int on every access.
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					const string __id = "getValue.()I";
					try {
						// A nonvirtual call suffices because the class is sealed, so no managed
						// subclass can override getValue.
						return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.ActionTriggerMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/pdf/PDFDoc$ActionTriggerMode;", "")]
			public static unsafe global::ixratra.PDF.PDFDoc.ActionTriggerMode ValueOf (string p0)
			{
				// The name is passed to Java's generated enum valueOf, which matches constant
				// names exactly and case-sensitively. An unknown name makes Java throw
				// IllegalArgumentException, and a null name makes it throw NullPointerException.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// A static call, so there is no receiver and only the argument list is passed.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pdftron/pdf/PDFDoc$ActionTriggerMode;", __args);
					// A match on "DOC_DID_PRINT" yields the same Java constant that the
					// DocDidPrint property reads.
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.ActionTriggerMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the name's local reference whether valueOf returned or threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.ActionTriggerMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/pdftron/pdf/PDFDoc$ActionTriggerMode;", "")]
			public static unsafe global::ixratra.PDF.PDFDoc.ActionTriggerMode[] Values ()
			{
				// Java's values() returns a new array on each call, with the constants in
				// declaration order.
				const string __id = "values.()[Lcom/pdftron/pdf/PDFDoc$ActionTriggerMode;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray copies the Java array's elements into a new managed array of
					// wrappers and releases the array's local reference. Changing the returned C#
					// array has no effect on Java.
					return (global::ixratra.PDF.PDFDoc.ActionTriggerMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::ixratra.PDF.PDFDoc.ActionTriggerMode));
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.FlattenMode']"
		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFDoc$FlattenMode", DoNotGenerateAcw=true)]
		public sealed class FlattenMode : global::Java.Lang.Enum {

			/// <summary>
			/// Class handle for the Java FlattenMode enum, from its own member table, separate from
			/// PDFDoc and ActionTriggerMode.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// As with ActionTriggerMode, only Java supplies instances; the constructor exists so
			/// the runtime can wrap handles.
			/// </summary>
			internal FlattenMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.FlattenMode']/field[@name='ALL']"
			[Register ("ALL")]
			public static global::ixratra.PDF.PDFDoc.FlattenMode All {
				get {
					const string __id = "ALL.Lcom/pdftron/pdf/PDFDoc$FlattenMode;";
			
					// Static field read of the ALL constant. Each access makes a fresh JNI call
					// and a wrapper that owns the returned reference.
					IntPtr __ret = _members.StaticFields.GetObjectValue (__id).Handle;
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.FlattenMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.FlattenMode']/field[@name='ANNOTS']"
			[Register ("ANNOTS")]
			public static global::ixratra.PDF.PDFDoc.FlattenMode Annots {
				get {
					const string __id = "ANNOTS.Lcom/pdftron/pdf/PDFDoc$FlattenMode;";
			
					// Reads ANNOTS the same way as ALL. FORMS and LINK below follow the same
					// pattern.
					IntPtr __ret = _members.StaticFields.GetObjectValue (__id).Handle;
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.FlattenMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.FlattenMode']/field[@name='FORMS']"
			[Register ("FORMS")]
			public static global::ixratra.PDF.PDFDoc.FlattenMode Forms {
				get {
					const string __id = "FORMS.Lcom/pdftron/pdf/PDFDoc$FlattenMode;";
			
					IntPtr __ret = _members.StaticFields.GetObjectValue (__id).Handle;
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.FlattenMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.FlattenMode']/field[@name='LINK']"
			[Register ("LINK")]
			public static global::ixratra.PDF.PDFDoc.FlattenMode Link {
				get {
					const string __id = "LINK.Lcom/pdftron/pdf/PDFDoc$FlattenMode;";
			
					IntPtr __ret = _members.StaticFields.GetObjectValue (__id).Handle;
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.FlattenMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Member table for FlattenMode. Its initializer runs before the first static field
			/// access, even though it appears after the properties.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFDoc$FlattenMode", typeof (global::ixratra.PDF.PDFDoc.FlattenMode));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (global::ixratra.PDF.PDFDoc.FlattenMode); }
			}
			
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.FlattenMode']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					const string __id = "getValue.()I";
					try {
						// Sealed class, so getValue is called nonvirtually on this enum's Java
						// class.
						return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.FlattenMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/pdf/PDFDoc$FlattenMode;", "")]
			public static unsafe global::ixratra.PDF.PDFDoc.FlattenMode ValueOf (string p0)
			{
				// Converted to a Java string. Java's valueOf then matches it against ALL, ANNOTS,
				// FORMS and LINK, throwing IllegalArgumentException for anything else.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The lookup key carries the full descriptor, so valueOf resolves on this
					// enum's class and not on another enum with the same method name.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pdftron/pdf/PDFDoc$FlattenMode;", __args);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.FlattenMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.FlattenMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/pdftron/pdf/PDFDoc$FlattenMode;", "")]
			public static unsafe global::ixratra.PDF.PDFDoc.FlattenMode[] Values ()
			{
				const string __id = "values.()[Lcom/pdftron/pdf/PDFDoc$FlattenMode;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// The managed array is a copy; its length equals the number of constants the
					// Java enum declares.
					return (global::ixratra.PDF.PDFDoc.FlattenMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::ixratra.PDF.PDFDoc.FlattenMode));
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.InsertBookmarkMode']"
		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFDoc$InsertBookmarkMode", DoNotGenerateAcw=true)]
		public sealed class InsertBookmarkMode : global::Java.Lang.Enum {

			/// <summary>
			/// Class handle for the Java InsertBookmarkMode enum, from its own _members table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Internal constructor used only by the runtime when it wraps handles returned from
			/// Java.
			/// </summary>
			internal InsertBookmarkMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.InsertBookmarkMode']/field[@name='INSERT']"
			[Register ("INSERT")]
			public static global::ixratra.PDF.PDFDoc.InsertBookmarkMode Insert {
				get {
					const string __id = "INSERT.Lcom/pdftron/pdf/PDFDoc$InsertBookmarkMode;";
			
					IntPtr __ret = _members.StaticFields.GetObjectValue (__id).Handle;
					// Reads the INSERT constant's static field. A fresh wrapper owns the returned
					// local reference.
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.InsertBookmarkMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.InsertBookmarkMode']/field[@name='NONE']"
			[Register ("NONE")]
			public static global::ixratra.PDF.PDFDoc.InsertBookmarkMode None {
				get {
					const string __id = "NONE.Lcom/pdftron/pdf/PDFDoc$InsertBookmarkMode;";
			
					IntPtr __ret = _members.StaticFields.GetObjectValue (__id).Handle;
					// Reads NONE in the same way. Equality between constants read at different
					// times is settled by the Java objects, not by the C# references.
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.InsertBookmarkMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Member table for this third enum; the same initialization-order rule as the other
			/// two applies.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFDoc$InsertBookmarkMode", typeof (global::ixratra.PDF.PDFDoc.InsertBookmarkMode));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (global::ixratra.PDF.PDFDoc.InsertBookmarkMode); }
			}
			
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.InsertBookmarkMode']/method[@name='getValue' and count(parameter)=0]"
			public unsafe int Value {
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					const string __id = "getValue.()I";
					try {
						// Nonvirtual int call, as in the other two sealed enum wrappers.
						return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.InsertBookmarkMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/pdf/PDFDoc$InsertBookmarkMode;", "")]
			public static unsafe global::ixratra.PDF.PDFDoc.InsertBookmarkMode ValueOf (string p0)
			{
				// A null or unknown name makes Java's valueOf throw, and that exception reaches
				// the C# caller.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pdftron/pdf/PDFDoc$InsertBookmarkMode;", __args);
					return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.InsertBookmarkMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc.InsertBookmarkMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/pdftron/pdf/PDFDoc$InsertBookmarkMode;", "")]
			public static unsafe global::ixratra.PDF.PDFDoc.InsertBookmarkMode[] Values ()
			{
				const string __id = "values.()[Lcom/pdftron/pdf/PDFDoc$InsertBookmarkMode;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Values() always returns a new managed array, so callers can sort or change
					// it without affecting later calls.
					return (global::ixratra.PDF.PDFDoc.InsertBookmarkMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::ixratra.PDF.PDFDoc.InsertBookmarkMode));
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='__create' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("__Create", "(J)Lcom/pdftron/pdf/PDFDoc;", "")]
		public static unsafe global::ixratra.PDF.PDFDoc __Create (long p0)
		{
			// A static call with no receiver; the long is placed in one argument slot and passed
			// to Java unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// This overload uses the StaticMethods table because there is no instance. The key's
			// name and (J) descriptor must match a static Java method.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("__Create.(J)Lcom/pdftron/pdf/PDFDoc;", __args);
			// Wraps the returned object as a PDFDoc peer that owns the local reference. A null
			// result gives null.
			return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Handler for addHighlights, in the same lazy, lock-free form as the property handlers.
		/// </summary>
		static Delegate GetAddHighlights_Ljava_lang_String_Handler ()
		{
			if (cb_addHighlights_Ljava_lang_String_ == null)
				cb_addHighlights_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddHighlights_Ljava_lang_String_);
			return cb_addHighlights_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for addHighlights when a managed subclass overrides AddHighlights.
		/// </summary>
		static void n_AddHighlights_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the text and leaves the Java caller's reference alone. A null Java
			// string gives null.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddHighlights (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='addHighlights' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("addHighlights", "(Ljava/lang/String;)V", "GetAddHighlights_Ljava_lang_String_Handler")]
		public virtual unsafe void AddHighlights (string p0)
		{
			// The (Ljava/lang/String;)V descriptor means one String argument and no result.
			const string __id = "addHighlights.(Ljava/lang/String;)V";
		
			// Made before the try block, so if NewString throws there is no reference yet for the
			// finally to free.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Void calls return nothing to convert. The finally runs after the Java method
				// completes or throws.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the string's local reference in every case. The managed string needs no
				// KeepAlive.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetAddRootBookmark_Lcom_pdftron_pdf_Bookmark_Handler ()
		{
			if (cb_addRootBookmark_Lcom_pdftron_pdf_Bookmark_ == null)
				cb_addRootBookmark_Lcom_pdftron_pdf_Bookmark_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddRootBookmark_Lcom_pdftron_pdf_Bookmark_);
			return cb_addRootBookmark_Lcom_pdftron_pdf_Bookmark_;
		}

		static void n_AddRootBookmark_Lcom_pdftron_pdf_Bookmark_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument arrives as a borrowed reference. GetObject returns a managed Bookmark
			// peer, or null for a Java null.
			global::ixratra.PDF.Bookmark p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Bookmark> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddRootBookmark (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='addRootBookmark' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Bookmark']]"
		[Register ("addRootBookmark", "(Lcom/pdftron/pdf/Bookmark;)V", "GetAddRootBookmark_Lcom_pdftron_pdf_Bookmark_Handler")]
		public virtual unsafe void AddRootBookmark (global::ixratra.PDF.Bookmark p0)
		{
			const string __id = "addRootBookmark.(Lcom/pdftron/pdf/Bookmark;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Bookmark's existing handle is passed through; no reference is created, so
				// none is deleted afterward.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Bookmark wrapper alive until Java has finished using its handle.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetAddStdSignatureHandler_arrayBLjava_lang_String_Handler ()
		{
			if (cb_addStdSignatureHandler_arrayBLjava_lang_String_ == null)
				cb_addStdSignatureHandler_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, long>) n_AddStdSignatureHandler_arrayBLjava_lang_String_);
			return cb_addStdSignatureHandler_arrayBLjava_lang_String_;
		}

		static long n_AddStdSignatureHandler_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte[] into a new managed array, so the override works on a
			// copy and not on the Java array itself.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.AddStdSignatureHandler (p0, p1);
			// After the override returns, its copy is written back into the Java array, so changes
			// the override made to p0 are visible to the Java caller. A null array skips this.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='addStdSignatureHandler' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
		[Register ("addStdSignatureHandler", "([BLjava/lang/String;)J", "GetAddStdSignatureHandler_arrayBLjava_lang_String_Handler")]
		public virtual unsafe long AddStdSignatureHandler (byte[] p0, string p1)
		{
			// Descriptor ([BLjava/lang/String;)J: a byte[] and a String in, a long out.
			const string __id = "addStdSignatureHandler.([BLjava/lang/String;)J";
		
			// Both arguments are converted up front. A null array or string becomes IntPtr.Zero
			// and reaches Java as null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The long comes back from Java unchanged; this wrapper does not interpret it.
				long __ret = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __ret;
			} finally {
				// A non-null array is copied back into p0 and its local reference deleted. The
				// string's reference is freed separately below, on every path.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the managed array reachable until the copy-back and cleanup are done.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetAddStdSignatureHandler_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addStdSignatureHandler_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addStdSignatureHandler_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, long>) n_AddStdSignatureHandler_Ljava_lang_String_Ljava_lang_String_);
			return cb_addStdSignatureHandler_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// String-pair overload of the callback. Both strings are copied out of Java, and the
		/// override's long result is returned unchanged.
		/// </summary>
		static long n_AddStdSignatureHandler_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.AddStdSignatureHandler (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='addStdSignatureHandler' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addStdSignatureHandler", "(Ljava/lang/String;Ljava/lang/String;)J", "GetAddStdSignatureHandler_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe long AddStdSignatureHandler (string p0, string p1)
		{
			const string __id = "addStdSignatureHandler.(Ljava/lang/String;Ljava/lang/String;)J";
		
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Two local references are made, one per string, and both are freed in the finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				long __ret = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __ret;
			} finally {
				// Strings are copies on the Java side, so deleting the local references cannot
				// affect the values Java received.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java-to-managed entry for close; it simply calls the virtual Close so a managed override
		/// runs.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Descriptor ()V: no arguments and no result.
			const string __id = "close.()V";
		
			try {
				// The managed wrapper is not disposed by this call and still holds its handle
				// afterward. Disposing the peer is a separate step.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetFlattenAnnotationsHandler ()
		{
			if (cb_flattenAnnotations == null)
				cb_flattenAnnotations = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FlattenAnnotations);
			return cb_flattenAnnotations;
		}

		/// <summary>
		/// Callback for the no-argument flattenAnnotations; overloads with different descriptors
		/// get separate callbacks.
		/// </summary>
		static void n_FlattenAnnotations (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FlattenAnnotations ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='flattenAnnotations' and count(parameter)=0]"
		[Register ("flattenAnnotations", "()V", "GetFlattenAnnotationsHandler")]
		public virtual unsafe void FlattenAnnotations ()
		{
			const string __id = "flattenAnnotations.()V";
		
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetFlattenAnnotations_ZHandler ()
		{
			if (cb_flattenAnnotations_Z == null)
				cb_flattenAnnotations_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_FlattenAnnotations_Z);
			return cb_flattenAnnotations_Z;
		}

		/// <summary>
		/// The bool arrives as a jboolean and is passed straight to the managed overload.
		/// </summary>
		static void n_FlattenAnnotations_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FlattenAnnotations (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='flattenAnnotations' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("flattenAnnotations", "(Z)V", "GetFlattenAnnotations_ZHandler")]
		public virtual unsafe void FlattenAnnotations (bool p0)
		{
			const string __id = "flattenAnnotations.(Z)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A bool is stored in the argument slot as a jboolean, with no reference to free
				// afterward.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetFlattenAnnotationsAdvanced_arrayLcom_pdftron_pdf_PDFDoc_FlattenMode_Handler ()
		{
			if (cb_flattenAnnotationsAdvanced_arrayLcom_pdftron_pdf_PDFDoc_FlattenMode_ == null)
				cb_flattenAnnotationsAdvanced_arrayLcom_pdftron_pdf_PDFDoc_FlattenMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FlattenAnnotationsAdvanced_arrayLcom_pdftron_pdf_PDFDoc_FlattenMode_);
			return cb_flattenAnnotationsAdvanced_arrayLcom_pdftron_pdf_PDFDoc_FlattenMode_;
		}

		static void n_FlattenAnnotationsAdvanced_arrayLcom_pdftron_pdf_PDFDoc_FlattenMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a managed FlattenMode[] from the Java array; each element becomes a wrapper,
			// or null where Java holds null.
			global::ixratra.PDF.PDFDoc.FlattenMode[] p0 = (global::ixratra.PDF.PDFDoc.FlattenMode[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::ixratra.PDF.PDFDoc.FlattenMode));
			__this.FlattenAnnotationsAdvanced (p0);
			// Writes the elements back into the Java array after the override runs, so
			// replacements the override made show up on the Java side.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='flattenAnnotationsAdvanced' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFDoc.FlattenMode[]']]"
		[Register ("flattenAnnotationsAdvanced", "([Lcom/pdftron/pdf/PDFDoc$FlattenMode;)V", "GetFlattenAnnotationsAdvanced_arrayLcom_pdftron_pdf_PDFDoc_FlattenMode_Handler")]
		public virtual unsafe void FlattenAnnotationsAdvanced (global::ixratra.PDF.PDFDoc.FlattenMode[] p0)
		{
			const string __id = "flattenAnnotationsAdvanced.([Lcom/pdftron/pdf/PDFDoc$FlattenMode;)V";
		
			// Creates a Java object array holding the elements' handles. A null p0 gives
			// IntPtr.Zero.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only a non-null array was converted, so only then is there a copy-back and a
				// local reference to delete.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		static Delegate GetFlattenAnnotationsAdvanced_JHandler ()
		{
			if (cb_flattenAnnotationsAdvanced_J == null)
				cb_flattenAnnotationsAdvanced_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_FlattenAnnotationsAdvanced_J);
			return cb_flattenAnnotationsAdvanced_J;
		}

		/// <summary>
		/// Callback for the long overload of flattenAnnotationsAdvanced. The value is passed
		/// through untouched.
		/// </summary>
		static void n_FlattenAnnotationsAdvanced_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FlattenAnnotationsAdvanced (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='flattenAnnotationsAdvanced' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("flattenAnnotationsAdvanced", "(J)V", "GetFlattenAnnotationsAdvanced_JHandler")]
		public virtual unsafe void FlattenAnnotationsAdvanced (long p0)
		{
			const string __id = "flattenAnnotationsAdvanced.(J)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long occupies one argument slot; no conversion or cleanup is needed.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetGenerateThumbnails_JHandler ()
		{
			if (cb_generateThumbnails_J == null)
				cb_generateThumbnails_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_GenerateThumbnails_J);
			return cb_generateThumbnails_J;
		}

		/// <summary>
		/// Java-to-managed entry for generateThumbnails(long); the argument is forwarded to the
		/// virtual method unchanged.
		/// </summary>
		static void n_GenerateThumbnails_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GenerateThumbnails (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='generateThumbnails' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("generateThumbnails", "(J)V", "GetGenerateThumbnails_JHandler")]
		public virtual unsafe void GenerateThumbnails (long p0)
		{
			const string __id = "generateThumbnails.(J)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the long unchanged. What the value means is decided by the Java method.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetGetPage_IHandler ()
		{
			if (cb_getPage_I == null)
				cb_getPage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPage_I);
			return cb_getPage_I;
		}

		static IntPtr n_GetPage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Page the override produced, or zero for null.
			return JNIEnv.ToLocalJniHandle (__this.GetPage (p0));
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='getPage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPage", "(I)Lcom/pdftron/pdf/Page;", "GetGetPage_IHandler")]
		public virtual unsafe global::ixratra.PDF.Page GetPage (int p0)
		{
			const string __id = "getPage.(I)Lcom/pdftron/pdf/Page;";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed unchanged; this wrapper does no range check, so any bounds
				// handling happens in Java.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned object as a Page that owns the local reference. A null result
				// gives null.
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetImportPages_arrayLcom_pdftron_pdf_Page_Handler ()
		{
			if (cb_importPages_arrayLcom_pdftron_pdf_Page_ == null)
				cb_importPages_arrayLcom_pdftron_pdf_Page_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ImportPages_arrayLcom_pdftron_pdf_Page_);
			return cb_importPages_arrayLcom_pdftron_pdf_Page_;
		}

		static IntPtr n_ImportPages_arrayLcom_pdftron_pdf_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Page[] argument becomes a managed array of wrappers before the override runs.
			global::ixratra.PDF.Page[] p0 = (global::ixratra.PDF.Page[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::ixratra.PDF.Page));

			// NewArray builds a new Java Page[] from the override's result, and that local
			// reference is what Java receives.
			IntPtr __ret = JNIEnv.NewArray(__this.ImportPages (p0));
			// The argument array is written back after the result is built, so edits the override
			// made to p0 reach the Java caller.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='importPages' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Page[]']]"
		[Register ("importPages", "([Lcom/pdftron/pdf/Page;)[Lcom/pdftron/pdf/Page;", "GetImportPages_arrayLcom_pdftron_pdf_Page_Handler")]
		public virtual unsafe global::ixratra.PDF.Page[] ImportPages (global::ixratra.PDF.Page[] p0)
		{
			const string __id = "importPages.([Lcom/pdftron/pdf/Page;)[Lcom/pdftron/pdf/Page;";
		
			// Converts the managed Page[] into a Java object array of the pages' handles.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the returned Java array into a new managed Page[] and releases its
				// local reference.
				global::ixratra.PDF.Page[] __ret = (global::ixratra.PDF.Page[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::ixratra.PDF.Page));
				return __ret;
			} finally {
				// With a non-null p0, Java's version of the array is copied back into it before
				// the local reference is deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		static Delegate GetImportPages_arrayLcom_pdftron_pdf_Page_ZHandler ()
		{
			if (cb_importPages_arrayLcom_pdftron_pdf_Page_Z == null)
				cb_importPages_arrayLcom_pdftron_pdf_Page_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_ImportPages_arrayLcom_pdftron_pdf_Page_Z);
			return cb_importPages_arrayLcom_pdftron_pdf_Page_Z;
		}

		static IntPtr n_ImportPages_arrayLcom_pdftron_pdf_Page_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Page[] p0 = (global::ixratra.PDF.Page[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::ixratra.PDF.Page));

			// Same as the one-argument callback, except the extra bool from Java is passed through
			// to the override.
			IntPtr __ret = JNIEnv.NewArray(__this.ImportPages (p0, p1));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='importPages' and count(parameter)=2 and parameter[1][@type='com.pdftron.pdf.Page[]'] and parameter[2][@type='boolean']]"
		[Register ("importPages", "([Lcom/pdftron/pdf/Page;Z)[Lcom/pdftron/pdf/Page;", "GetImportPages_arrayLcom_pdftron_pdf_Page_ZHandler")]
		public virtual unsafe global::ixratra.PDF.Page[] ImportPages (global::ixratra.PDF.Page[] p0, bool p1)
		{
			const string __id = "importPages.([Lcom/pdftron/pdf/Page;Z)[Lcom/pdftron/pdf/Page;";
		
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The bool goes in the second slot, matching the Z in the ([Lcom/...;Z) descriptor
				// order.
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				global::ixratra.PDF.Page[] __ret = (global::ixratra.PDF.Page[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::ixratra.PDF.Page));
				return __ret;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		static Delegate GetInitSecurityHandlerHandler ()
		{
			if (cb_initSecurityHandler == null)
				cb_initSecurityHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_InitSecurityHandler);
			return cb_initSecurityHandler;
		}

		static bool n_InitSecurityHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's bool result is returned to Java as a jboolean.
			return __this.InitSecurityHandler ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='initSecurityHandler' and count(parameter)=0]"
		[Register ("initSecurityHandler", "()Z", "GetInitSecurityHandlerHandler")]
		public virtual unsafe bool InitSecurityHandler ()
		{
			const string __id = "initSecurityHandler.()Z";
		
			try {
				// The boolean result is stored in __rm and returned; nothing else happens in this
				// wrapper.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate GetInitSecurityHandler_Ljava_lang_Object_Handler ()
		{
			if (cb_initSecurityHandler_Ljava_lang_Object_ == null)
				cb_initSecurityHandler_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_InitSecurityHandler_Ljava_lang_Object_);
			return cb_initSecurityHandler_Ljava_lang_Object_;
		}

		static bool n_InitSecurityHandler_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is typed as a plain Java.Lang.Object, so any Java object, or null, can
			// arrive here.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.InitSecurityHandler (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='initSecurityHandler' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("initSecurityHandler", "(Ljava/lang/Object;)Z", "GetInitSecurityHandler_Ljava_lang_Object_Handler")]
		public virtual unsafe bool InitSecurityHandler (global::Java.Lang.Object p0)
		{
			const string __id = "initSecurityHandler.(Ljava/lang/Object;)Z";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Any Java-backed object's handle is passed through. Null becomes Java null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the argument's wrapper alive until the call returns, since only its raw
				// handle was passed.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetInitStdSecurityHandler_arrayBHandler ()
		{
			if (cb_initStdSecurityHandler_arrayB == null)
				cb_initStdSecurityHandler_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_InitStdSecurityHandler_arrayB);
			return cb_initStdSecurityHandler_arrayB;
		}

		static bool n_InitStdSecurityHandler_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte[] into a managed array for the override.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.InitStdSecurityHandler (p0);
			// Writes the override's copy back into the Java array before returning the result. A
			// null array skips the copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='initStdSecurityHandler' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("initStdSecurityHandler", "([B)Z", "GetInitStdSecurityHandler_arrayBHandler")]
		public virtual unsafe bool InitStdSecurityHandler (byte[] p0)
		{
			const string __id = "initStdSecurityHandler.([B)Z";
		
			// A new Java byte[] is filled from p0. Null passes Java null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __ret;
			} finally {
				// Copy-back runs before deleting the local reference, so p0 holds Java's final
				// contents when this method returns.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		static Delegate GetInitStdSecurityHandler_Ljava_lang_String_Handler ()
		{
			if (cb_initStdSecurityHandler_Ljava_lang_String_ == null)
				cb_initStdSecurityHandler_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_InitStdSecurityHandler_Ljava_lang_String_);
			return cb_initStdSecurityHandler_Ljava_lang_String_;
		}

		/// <summary>
		/// String overload of the callback. The string is copied out of Java before the override is
		/// called.
		/// </summary>
		static bool n_InitStdSecurityHandler_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.InitStdSecurityHandler (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='initStdSecurityHandler' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("initStdSecurityHandler", "(Ljava/lang/String;)Z", "GetInitStdSecurityHandler_Ljava_lang_String_Handler")]
		public virtual unsafe bool InitStdSecurityHandler (string p0)
		{
			const string __id = "initStdSecurityHandler.(Ljava/lang/String;)Z";
		
			// The string becomes a Java local reference for the duration of the call only.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetInsertPages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_insertPages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_insertPages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, int, IntPtr, IntPtr>) n_InsertPages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_);
			return cb_insertPages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_;
		}

		static void n_InsertPages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc.InsertBookmarkMode p4 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.InsertBookmarkMode> (native_p4, JniHandleOwnership.DoNotTransfer);
			// The monitor argument is an interface. GetObject yields a managed IProgressMonitor
			// that forwards to the Java object, or null.
			global::ixratra.PDF.IProgressMonitor p5 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.InsertPages (p0, p1, p2, p3, p4, p5);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='insertPages' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='com.pdftron.pdf.PDFDoc'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='com.pdftron.pdf.PDFDoc.InsertBookmarkMode'] and parameter[6][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("insertPages", "(ILcom/pdftron/pdf/PDFDoc;IILcom/pdftron/pdf/PDFDoc$InsertBookmarkMode;Lcom/pdftron/pdf/ProgressMonitor;)V", "GetInsertPages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe void InsertPages (int p0, global::ixratra.PDF.PDFDoc p1, int p2, int p3, global::ixratra.PDF.PDFDoc.InsertBookmarkMode p4, global::ixratra.PDF.IProgressMonitor p5)
		{
			const string __id = "insertPages.(ILcom/pdftron/pdf/PDFDoc;IILcom/pdftron/pdf/PDFDoc$InsertBookmarkMode;Lcom/pdftron/pdf/ProgressMonitor;)V";
		
			try {
				// Six slots filled in Java parameter order: int, document, int, int, enum,
				// monitor. The order must match the descriptor exactly, because JNI reads
				// arguments by position.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				// Interface arguments are cast to Java.Lang.Object to reach the handle, so an
				// implementation that is not a Java.Lang.Object throws InvalidCastException here.
				__args [5] = new JniArgumentValue ((p5 != null) ? ((global::Java.Lang.Object) p5).Handle : IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The three object arguments are kept alive until the call returns. The int
				// arguments need no such care.
				GC.KeepAlive (p1);
				GC.KeepAlive (p4);
				GC.KeepAlive (p5);
			}
		}

		static Delegate GetInsertPages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_insertPages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_insertPages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, int, int, IntPtr>) n_InsertPages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_);
			return cb_insertPages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_;
		}

		/// <summary>
		/// Callback for the all-int variant. The fifth parameter arrives as a plain int rather than
		/// an enum handle.
		/// </summary>
		static void n_InsertPages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, int p4, IntPtr native_p5)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.IProgressMonitor p5 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.InsertPages (p0, p1, p2, p3, p4, p5);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='insertPages' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='com.pdftron.pdf.PDFDoc'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("insertPages", "(ILcom/pdftron/pdf/PDFDoc;IIILcom/pdftron/pdf/ProgressMonitor;)V", "GetInsertPages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe void InsertPages (int p0, global::ixratra.PDF.PDFDoc p1, int p2, int p3, int p4, global::ixratra.PDF.IProgressMonitor p5)
		{
			const string __id = "insertPages.(ILcom/pdftron/pdf/PDFDoc;IIILcom/pdftron/pdf/ProgressMonitor;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// Here the fifth argument is a plain int, unlike the InsertBookmarkMode object in
				// the previous overload.
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue ((p5 != null) ? ((global::Java.Lang.Object) p5).Handle : IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only p1 and p5 are objects in this overload, so only they need KeepAlive.
				GC.KeepAlive (p1);
				GC.KeepAlive (p5);
			}
		}

		static Delegate GetLockHandler ()
		{
			if (cb_lock == null)
				cb_lock = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Lock);
			return cb_lock;
		}

		/// <summary>
		/// Java-to-managed entry for lock(). It runs a managed override, if one exists, on the Java
		/// caller's thread.
		/// </summary>
		static void n_Lock (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Lock ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='lock' and count(parameter)=0]"
		[Register ("lock", "()V", "GetLockHandler")]
		public virtual unsafe void Lock ()
		{
			const string __id = "lock.()V";
		
			try {
				// No managed state records this call. Lock, LockRead, TryLock, TimedLock and their
				// unlock counterparts are each a separate, stateless JNI call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetLockReadHandler ()
		{
			if (cb_lockRead == null)
				cb_lockRead = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LockRead);
			return cb_lockRead;
		}

		/// <summary>
		/// Callback for lockRead(), forwarding with no arguments.
		/// </summary>
		static void n_LockRead (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LockRead ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='lockRead' and count(parameter)=0]"
		[Register ("lockRead", "()V", "GetLockReadHandler")]
		public virtual unsafe void LockRead ()
		{
			const string __id = "lockRead.()V";
		
			try {
				// A plain void call; whether it blocks is entirely up to the Java method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetMergeXFDF_Lcom_pdftron_filters_Filter_Ljava_lang_String_Handler ()
		{
			if (cb_mergeXFDF_Lcom_pdftron_filters_Filter_Ljava_lang_String_ == null)
				cb_mergeXFDF_Lcom_pdftron_filters_Filter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_MergeXFDF_Lcom_pdftron_filters_Filter_Ljava_lang_String_);
			return cb_mergeXFDF_Lcom_pdftron_filters_Filter_Ljava_lang_String_;
		}

		static void n_MergeXFDF_Lcom_pdftron_filters_Filter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Filter is mapped to a managed peer and the string is copied out, both as
			// borrowed references.
			global::ixratra.Filters.Filter p0 = global::Java.Lang.Object.GetObject<global::ixratra.Filters.Filter> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.MergeXFDF (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='mergeXFDF' and count(parameter)=2 and parameter[1][@type='com.pdftron.filters.Filter'] and parameter[2][@type='java.lang.String']]"
		[Register ("mergeXFDF", "(Lcom/pdftron/filters/Filter;Ljava/lang/String;)V", "GetMergeXFDF_Lcom_pdftron_filters_Filter_Ljava_lang_String_Handler")]
		public virtual unsafe void MergeXFDF (global::ixratra.Filters.Filter p0, string p1)
		{
			const string __id = "mergeXFDF.(Lcom/pdftron/filters/Filter;Ljava/lang/String;)V";
		
			// Only the string needs a new local reference; the Filter already has a handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Filter becomes Java null. No new reference is made for it.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the string's reference and then keeps the Filter alive until the call is
				// fully over.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetMergeXFDFString_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_mergeXFDFString_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_mergeXFDFString_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_MergeXFDFString_Ljava_lang_String_Ljava_lang_String_);
			return cb_mergeXFDFString_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for the two-string overload. Both values are copied before the override runs.
		/// </summary>
		static void n_MergeXFDFString_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.MergeXFDFString (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='mergeXFDFString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("mergeXFDFString", "(Ljava/lang/String;Ljava/lang/String;)V", "GetMergeXFDFString_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void MergeXFDFString (string p0, string p1)
		{
			const string __id = "mergeXFDFString.(Ljava/lang/String;Ljava/lang/String;)V";
		
			// Two strings become two local references. A null string gives IntPtr.Zero, which Java
			// sees as null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both references are freed whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate GetMovePages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_movePages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_movePages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, int, IntPtr, IntPtr>) n_MovePages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_);
			return cb_movePages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_;
		}

		/// <summary>
		/// Mirrors the insertPages callback: the receiver, the source document, the enum and the
		/// monitor are each mapped to managed peers.
		/// </summary>
		static void n_MovePages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc.InsertBookmarkMode p4 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc.InsertBookmarkMode> (native_p4, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.IProgressMonitor p5 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.MovePages (p0, p1, p2, p3, p4, p5);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='movePages' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='com.pdftron.pdf.PDFDoc'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='com.pdftron.pdf.PDFDoc.InsertBookmarkMode'] and parameter[6][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("movePages", "(ILcom/pdftron/pdf/PDFDoc;IILcom/pdftron/pdf/PDFDoc$InsertBookmarkMode;Lcom/pdftron/pdf/ProgressMonitor;)V", "GetMovePages_ILcom_pdftron_pdf_PDFDoc_IILcom_pdftron_pdf_PDFDoc_InsertBookmarkMode_Lcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe void MovePages (int p0, global::ixratra.PDF.PDFDoc p1, int p2, int p3, global::ixratra.PDF.PDFDoc.InsertBookmarkMode p4, global::ixratra.PDF.IProgressMonitor p5)
		{
			const string __id = "movePages.(ILcom/pdftron/pdf/PDFDoc;IILcom/pdftron/pdf/PDFDoc$InsertBookmarkMode;Lcom/pdftron/pdf/ProgressMonitor;)V";
		
			try {
				// Same six-slot layout as InsertPages, in the same order, so the descriptor and
				// the argument array stay aligned.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue ((p5 != null) ? ((global::Java.Lang.Object) p5).Handle : IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the three object arguments reachable until the Java call has finished.
				GC.KeepAlive (p1);
				GC.KeepAlive (p4);
				GC.KeepAlive (p5);
			}
		}

		static Delegate GetMovePages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_movePages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_movePages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, int, int, IntPtr>) n_MovePages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_);
			return cb_movePages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_;
		}

		/// <summary>
		/// All-int variant of the movePages callback. Only the document and the monitor need peer
		/// lookups.
		/// </summary>
		static void n_MovePages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, int p4, IntPtr native_p5)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.PDFDoc p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.IProgressMonitor p5 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.MovePages (p0, p1, p2, p3, p4, p5);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='movePages' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='com.pdftron.pdf.PDFDoc'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("movePages", "(ILcom/pdftron/pdf/PDFDoc;IIILcom/pdftron/pdf/ProgressMonitor;)V", "GetMovePages_ILcom_pdftron_pdf_PDFDoc_IIILcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe void MovePages (int p0, global::ixratra.PDF.PDFDoc p1, int p2, int p3, int p4, global::ixratra.PDF.IProgressMonitor p5)
		{
			const string __id = "movePages.(ILcom/pdftron/pdf/PDFDoc;IIILcom/pdftron/pdf/ProgressMonitor;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// The fifth argument here is a plain int where the other overload takes an enum
				// object.
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue ((p5 != null) ? ((global::Java.Lang.Object) p5).Handle : IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Two object arguments, so two KeepAlive calls.
				GC.KeepAlive (p1);
				GC.KeepAlive (p5);
			}
		}

		static Delegate GetPageCreateHandler ()
		{
			if (cb_pageCreate == null)
				cb_pageCreate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PageCreate);
			return cb_pageCreate;
		}

		/// <summary>
		/// Returns a local reference to the override's new Page, or zero for null.
		/// </summary>
		static IntPtr n_PageCreate (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PageCreate ());
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='pageCreate' and count(parameter)=0]"
		[Register ("pageCreate", "()Lcom/pdftron/pdf/Page;", "GetPageCreateHandler")]
		public virtual unsafe global::ixratra.PDF.Page PageCreate ()
		{
			const string __id = "pageCreate.()Lcom/pdftron/pdf/Page;";
		
			try {
				// No arguments; the returned local reference is taken over by the Page wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetPageCreate_Lcom_pdftron_pdf_Rect_Handler ()
		{
			if (cb_pageCreate_Lcom_pdftron_pdf_Rect_ == null)
				cb_pageCreate_Lcom_pdftron_pdf_Rect_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_PageCreate_Lcom_pdftron_pdf_Rect_);
			return cb_pageCreate_Lcom_pdftron_pdf_Rect_;
		}

		static IntPtr n_PageCreate_Lcom_pdftron_pdf_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Rect p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Rect> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's Page is returned to Java as a new local reference made by
			// ToLocalJniHandle.
			global::ixratra.PDF.Page __ret = __this.PageCreate (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='pageCreate' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Rect']]"
		[Register ("pageCreate", "(Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Page;", "GetPageCreate_Lcom_pdftron_pdf_Rect_Handler")]
		public virtual unsafe global::ixratra.PDF.Page PageCreate (global::ixratra.PDF.Rect p0)
		{
			const string __id = "pageCreate.(Lcom/pdftron/pdf/Rect;)Lcom/pdftron/pdf/Page;";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Rect's existing handle is passed through. A null Rect becomes Java null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Rect wrapper alive until Java has returned.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetPagePushBack_Lcom_pdftron_pdf_Page_Handler ()
		{
			if (cb_pagePushBack_Lcom_pdftron_pdf_Page_ == null)
				cb_pagePushBack_Lcom_pdftron_pdf_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PagePushBack_Lcom_pdftron_pdf_Page_);
			return cb_pagePushBack_Lcom_pdftron_pdf_Page_;
		}

		/// <summary>
		/// Maps the Page argument to its managed peer before calling the override.
		/// </summary>
		static void n_PagePushBack_Lcom_pdftron_pdf_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Page p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PagePushBack (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='pagePushBack' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Page']]"
		[Register ("pagePushBack", "(Lcom/pdftron/pdf/Page;)V", "GetPagePushBack_Lcom_pdftron_pdf_Page_Handler")]
		public virtual unsafe void PagePushBack (global::ixratra.PDF.Page p0)
		{
			const string __id = "pagePushBack.(Lcom/pdftron/pdf/Page;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The page's handle is passed without making a new reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetPagePushFront_Lcom_pdftron_pdf_Page_Handler ()
		{
			if (cb_pagePushFront_Lcom_pdftron_pdf_Page_ == null)
				cb_pagePushFront_Lcom_pdftron_pdf_Page_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PagePushFront_Lcom_pdftron_pdf_Page_);
			return cb_pagePushFront_Lcom_pdftron_pdf_Page_;
		}

		/// <summary>
		/// Same shape as the PagePushBack callback, registered for pagePushFront.
		/// </summary>
		static void n_PagePushFront_Lcom_pdftron_pdf_Page_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.Page p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.Page> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PagePushFront (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='pagePushFront' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.Page']]"
		[Register ("pagePushFront", "(Lcom/pdftron/pdf/Page;)V", "GetPagePushFront_Lcom_pdftron_pdf_Page_Handler")]
		public virtual unsafe void PagePushFront (global::ixratra.PDF.Page p0)
		{
			const string __id = "pagePushFront.(Lcom/pdftron/pdf/Page;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same argument handling as PagePushBack; only the method key differs.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetRefreshFieldAppearancesHandler ()
		{
			if (cb_refreshFieldAppearances == null)
				cb_refreshFieldAppearances = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RefreshFieldAppearances);
			return cb_refreshFieldAppearances;
		}

		/// <summary>
		/// Callback for refreshFieldAppearances(), with no arguments or result.
		/// </summary>
		static void n_RefreshFieldAppearances (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RefreshFieldAppearances ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='refreshFieldAppearances' and count(parameter)=0]"
		[Register ("refreshFieldAppearances", "()V", "GetRefreshFieldAppearancesHandler")]
		public virtual unsafe void RefreshFieldAppearances ()
		{
			const string __id = "refreshFieldAppearances.()V";
		
			try {
				// A void call with no arguments and nothing to release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetRemovePageLabel_IHandler ()
		{
			if (cb_removePageLabel_I == null)
				cb_removePageLabel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemovePageLabel_I);
			return cb_removePageLabel_I;
		}

		/// <summary>
		/// The int arrives from Java unchanged and is passed to the override.
		/// </summary>
		static void n_RemovePageLabel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemovePageLabel (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='removePageLabel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("removePageLabel", "(I)V", "GetRemovePageLabel_IHandler")]
		public virtual unsafe void RemovePageLabel (int p0)
		{
			const string __id = "removePageLabel.(I)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the int unchanged; this wrapper does not check its range.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetRemoveSecurityHandler ()
		{
			if (cb_removeSecurity == null)
				cb_removeSecurity = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveSecurity);
			return cb_removeSecurity;
		}

		/// <summary>
		/// Callback for removeSecurity(); it forwards to the virtual method so an override runs.
		/// </summary>
		static void n_RemoveSecurity (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveSecurity ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='removeSecurity' and count(parameter)=0]"
		[Register ("removeSecurity", "()V", "GetRemoveSecurityHandler")]
		public virtual unsafe void RemoveSecurity ()
		{
			const string __id = "removeSecurity.()V";
		
			try {
				// No arguments. The managed peer keeps no state that this call would change.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetRemoveSignatureHandler_JHandler ()
		{
			if (cb_removeSignatureHandler_J == null)
				cb_removeSignatureHandler_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_RemoveSignatureHandler_J);
			return cb_removeSignatureHandler_J;
		}

		/// <summary>
		/// The long arrives from Java unchanged and goes to the override.
		/// </summary>
		static void n_RemoveSignatureHandler_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveSignatureHandler (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='removeSignatureHandler' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("removeSignatureHandler", "(J)V", "GetRemoveSignatureHandler_JHandler")]
		public virtual unsafe void RemoveSignatureHandler (long p0)
		{
			const string __id = "removeSignatureHandler.(J)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long is passed through; its meaning belongs to the Java method.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetSaveHandler ()
		{
			if (cb_save == null)
				cb_save = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Save);
			return cb_save;
		}

		/// <summary>
		/// Callback for the no-argument save().
		/// </summary>
		static void n_Save (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Save ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=0]"
		[Register ("save", "()V", "GetSaveHandler")]
		public virtual unsafe void Save ()
		{
			const string __id = "save.()V";
		
			try {
				// The no-argument save uses the ()V descriptor. The overloads below differ only in
				// their descriptors.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetSave_Lcom_pdftron_filters_Filter_Lcom_pdftron_sdf_SDFDoc_SaveMode_Handler ()
		{
			if (cb_save_Lcom_pdftron_filters_Filter_Lcom_pdftron_sdf_SDFDoc_SaveMode_ == null)
				cb_save_Lcom_pdftron_filters_Filter_Lcom_pdftron_sdf_SDFDoc_SaveMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Save_Lcom_pdftron_filters_Filter_Lcom_pdftron_sdf_SDFDoc_SaveMode_);
			return cb_save_Lcom_pdftron_filters_Filter_Lcom_pdftron_sdf_SDFDoc_SaveMode_;
		}

		static void n_Save_Lcom_pdftron_filters_Filter_Lcom_pdftron_sdf_SDFDoc_SaveMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.Filters.Filter p0 = global::Java.Lang.Object.GetObject<global::ixratra.Filters.Filter> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The SaveMode enum arrives as a handle and is wrapped as a borrowed peer.
			global::ixratra.SDF.SDFDoc.SaveMode p1 = global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=2 and parameter[1][@type='com.pdftron.filters.Filter'] and parameter[2][@type='com.pdftron.sdf.SDFDoc.SaveMode']]"
		[Register ("save", "(Lcom/pdftron/filters/Filter;Lcom/pdftron/sdf/SDFDoc$SaveMode;)V", "GetSave_Lcom_pdftron_filters_Filter_Lcom_pdftron_sdf_SDFDoc_SaveMode_Handler")]
		public virtual unsafe void Save (global::ixratra.Filters.Filter p0, global::ixratra.SDF.SDFDoc.SaveMode p1)
		{
			const string __id = "save.(Lcom/pdftron/filters/Filter;Lcom/pdftron/sdf/SDFDoc$SaveMode;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Both object handles are passed directly. Either one may be null, which Java sees
				// as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive until the call ends.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetSave_Lcom_pdftron_filters_Filter_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Handler ()
		{
			if (cb_save_Lcom_pdftron_filters_Filter_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_ == null)
				cb_save_Lcom_pdftron_filters_Filter_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Save_Lcom_pdftron_filters_Filter_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_);
			return cb_save_Lcom_pdftron_filters_Filter_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_;
		}

		static void n_Save_Lcom_pdftron_filters_Filter_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.Filters.Filter p0 = global::Java.Lang.Object.GetObject<global::ixratra.Filters.Filter> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The SaveMode array is copied into a managed array of enum wrappers for the override.
			global::ixratra.SDF.SDFDoc.SaveMode[] p1 = (global::ixratra.SDF.SDFDoc.SaveMode[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::ixratra.SDF.SDFDoc.SaveMode));
			__this.Save (p0, p1);
			// The array is written back after the override, so element changes reach the Java
			// caller.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=2 and parameter[1][@type='com.pdftron.filters.Filter'] and parameter[2][@type='com.pdftron.sdf.SDFDoc.SaveMode[]']]"
		[Register ("save", "(Lcom/pdftron/filters/Filter;[Lcom/pdftron/sdf/SDFDoc$SaveMode;)V", "GetSave_Lcom_pdftron_filters_Filter_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Handler")]
		public virtual unsafe void Save (global::ixratra.Filters.Filter p0, global::ixratra.SDF.SDFDoc.SaveMode[] p1)
		{
			const string __id = "save.(Lcom/pdftron/filters/Filter;[Lcom/pdftron/sdf/SDFDoc$SaveMode;)V";
		
			// Builds a Java SaveMode[] from p1. A null array gives IntPtr.Zero.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// With a non-null p1, Java's contents are copied back and the local reference
				// deleted.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p0);
					GC.KeepAlive (p1);
				}
			}
		}

		static Delegate GetSave_Lcom_pdftron_filters_Filter_JHandler ()
		{
			if (cb_save_Lcom_pdftron_filters_Filter_J == null)
				cb_save_Lcom_pdftron_filters_Filter_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long>) n_Save_Lcom_pdftron_filters_Filter_J);
			return cb_save_Lcom_pdftron_filters_Filter_J;
		}

		/// <summary>
		/// Callback for the Filter-plus-long overload. Only the Filter needs a peer lookup.
		/// </summary>
		static void n_Save_Lcom_pdftron_filters_Filter_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.Filters.Filter p0 = global::Java.Lang.Object.GetObject<global::ixratra.Filters.Filter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=2 and parameter[1][@type='com.pdftron.filters.Filter'] and parameter[2][@type='long']]"
		[Register ("save", "(Lcom/pdftron/filters/Filter;J)V", "GetSave_Lcom_pdftron_filters_Filter_JHandler")]
		public virtual unsafe void Save (global::ixratra.Filters.Filter p0, long p1)
		{
			const string __id = "save.(Lcom/pdftron/filters/Filter;J)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The long sits in the second slot, matching the J in the descriptor.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetSave_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_save_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_save_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Save_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_);
			return cb_save_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_;
		}

		static IntPtr n_Save_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.SDF.SDFDoc.SaveMode p0 = global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.IProgressMonitor p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p1, JniHandleOwnership.DoNotTransfer);

			// NewArray turns the override's byte[] into a new Java byte[], and that local
			// reference becomes the result Java receives.
			IntPtr __ret = JNIEnv.NewArray(__this.Save (p0, p1));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.SDFDoc.SaveMode'] and parameter[2][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("save", "(Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;)[B", "GetSave_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe byte[] Save (global::ixratra.SDF.SDFDoc.SaveMode p0, global::ixratra.PDF.IProgressMonitor p1)
		{
			const string __id = "save.(Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;)[B";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 != null) ? ((global::Java.Lang.Object) p1).Handle : IntPtr.Zero);
				// The result arrives as a Java byte[]. GetArray copies it into a new managed array
				// and releases the Java reference, so for a moment both copies exist in memory.
				byte[] __rm = (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
				return __rm;
			} finally {
				// Keeps both object arguments alive until the Java call and the result conversion
				// are finished.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetSave_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_save_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_save_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Save_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_);
			return cb_save_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_;
		}

		static IntPtr n_Save_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.SDF.SDFDoc.SaveMode[] p0 = (global::ixratra.SDF.SDFDoc.SaveMode[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::ixratra.SDF.SDFDoc.SaveMode));
			global::ixratra.PDF.IProgressMonitor p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p1, JniHandleOwnership.DoNotTransfer);

			// The override's byte[] result is converted into a Java array before the argument
			// array is written back.
			IntPtr __ret = JNIEnv.NewArray(__this.Save (p0, p1));
			// With a non-null mode array, the override's version of it is copied back into the
			// Java array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=2 and parameter[1][@type='com.pdftron.sdf.SDFDoc.SaveMode[]'] and parameter[2][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("save", "([Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;)[B", "GetSave_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe byte[] Save (global::ixratra.SDF.SDFDoc.SaveMode[] p0, global::ixratra.PDF.IProgressMonitor p1)
		{
			const string __id = "save.([Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;)[B";
		
			// A Java SaveMode[] is built from p0. A null p0 passes Java null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 != null) ? ((global::Java.Lang.Object) p1).Handle : IntPtr.Zero);
				// The returned Java byte[] is copied into a new managed byte[] and its local
				// reference released.
				byte[] __rm = (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
				return __rm;
			} finally {
				// Java's version of the mode array is copied back into p0 before the reference is
				// deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
					GC.KeepAlive (p1);
				}
			}
		}

		static Delegate GetSave_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_save_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_save_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Save_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_);
			return cb_save_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_;
		}

		static void n_Save_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// OutputStreamInvoker wraps the Java OutputStream as a .NET Stream, so the override
			// writes through to Java.
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.SDF.SDFDoc.SaveMode p1 = global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.IProgressMonitor p2 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=3 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='com.pdftron.sdf.SDFDoc.SaveMode'] and parameter[3][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("save", "(Ljava/io/OutputStream;Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;)V", "GetSave_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe void Save (global::System.IO.Stream p0, global::ixratra.SDF.SDFDoc.SaveMode p1, global::ixratra.PDF.IProgressMonitor p2)
		{
			const string __id = "save.(Ljava/io/OutputStream;Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;)V";
		
			// OutputStreamAdapter presents the .NET stream to Java as an OutputStream, so Java's
			// writes go into p0.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 != null) ? ((global::Java.Lang.Object) p2).Handle : IntPtr.Zero);
				// The stream, the mode and the monitor occupy the three slots in descriptor order.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the adapter's local reference. The managed stream is neither flushed nor
				// closed here.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		static Delegate GetSave_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_IHandler ()
		{
			if (cb_save_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_I == null)
				cb_save_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Save_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_I);
			return cb_save_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_I;
		}

		/// <summary>
		/// Same as the three-argument stream callback, plus a trailing int passed through
		/// unchanged.
		/// </summary>
		static void n_Save_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.SDF.SDFDoc.SaveMode p1 = global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.IProgressMonitor p2 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1, p2, p3);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=4 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='com.pdftron.sdf.SDFDoc.SaveMode'] and parameter[3][@type='com.pdftron.pdf.ProgressMonitor'] and parameter[4][@type='int']]"
		[Register ("save", "(Ljava/io/OutputStream;Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;I)V", "GetSave_Ljava_io_OutputStream_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_IHandler")]
		public virtual unsafe void Save (global::System.IO.Stream p0, global::ixratra.SDF.SDFDoc.SaveMode p1, global::ixratra.PDF.IProgressMonitor p2, int p3)
		{
			const string __id = "save.(Ljava/io/OutputStream;Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;I)V";
		
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 != null) ? ((global::Java.Lang.Object) p2).Handle : IntPtr.Zero);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		static Delegate GetSave_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_save_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_save_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Save_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_);
			return cb_save_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_;
		}

		static void n_Save_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The mode array is copied out of Java for the override, alongside the stream wrapper.
			global::ixratra.SDF.SDFDoc.SaveMode[] p1 = (global::ixratra.SDF.SDFDoc.SaveMode[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::ixratra.SDF.SDFDoc.SaveMode));
			global::ixratra.PDF.IProgressMonitor p2 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1, p2);
			// After the override, the mode array is copied back into the Java array.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=3 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='com.pdftron.sdf.SDFDoc.SaveMode[]'] and parameter[3][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("save", "(Ljava/io/OutputStream;[Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;)V", "GetSave_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe void Save (global::System.IO.Stream p0, global::ixratra.SDF.SDFDoc.SaveMode[] p1, global::ixratra.PDF.IProgressMonitor p2)
		{
			const string __id = "save.(Ljava/io/OutputStream;[Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;)V";
		
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			// Two local references are made here: the stream adapter and the Java SaveMode array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 != null) ? ((global::Java.Lang.Object) p2).Handle : IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The adapter's reference is freed on every path. The array's cleanup and
				// copy-back depend on p1 being non-null.
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p0);
					GC.KeepAlive (p1);
					GC.KeepAlive (p2);
				}
			}
		}

		static Delegate GetSave_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_IHandler ()
		{
			if (cb_save_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_I == null)
				cb_save_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Save_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_I);
			return cb_save_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_I;
		}

		/// <summary>
		/// Four-argument stream callback taking an array of modes and a trailing int.
		/// </summary>
		static void n_Save_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.SDF.SDFDoc.SaveMode[] p1 = (global::ixratra.SDF.SDFDoc.SaveMode[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::ixratra.SDF.SDFDoc.SaveMode));
			global::ixratra.PDF.IProgressMonitor p2 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1, p2, p3);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=4 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='com.pdftron.sdf.SDFDoc.SaveMode[]'] and parameter[3][@type='com.pdftron.pdf.ProgressMonitor'] and parameter[4][@type='int']]"
		[Register ("save", "(Ljava/io/OutputStream;[Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;I)V", "GetSave_Ljava_io_OutputStream_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_IHandler")]
		public virtual unsafe void Save (global::System.IO.Stream p0, global::ixratra.SDF.SDFDoc.SaveMode[] p1, global::ixratra.PDF.IProgressMonitor p2, int p3)
		{
			const string __id = "save.(Ljava/io/OutputStream;[Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;I)V";
		
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			// Like the three-argument form, with the int added in the last slot.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 != null) ? ((global::Java.Lang.Object) p2).Handle : IntPtr.Zero);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The adapter's reference is freed first, then the array is copied back if
				// present.
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p0);
					GC.KeepAlive (p1);
					GC.KeepAlive (p2);
				}
			}
		}

		static Delegate GetSave_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_save_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_save_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Save_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_);
			return cb_save_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_;
		}

		/// <summary>
		/// Stream-plus-long callback. The long is passed through between the stream and the
		/// monitor.
		/// </summary>
		static void n_Save_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.IProgressMonitor p2 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=3 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='long'] and parameter[3][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("save", "(Ljava/io/OutputStream;JLcom/pdftron/pdf/ProgressMonitor;)V", "GetSave_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe void Save (global::System.IO.Stream p0, long p1, global::ixratra.PDF.IProgressMonitor p2)
		{
			const string __id = "save.(Ljava/io/OutputStream;JLcom/pdftron/pdf/ProgressMonitor;)V";
		
			// The stream is adapted for Java, and the long goes in the middle slot unchanged.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				// The J in the descriptor sits second, so the long goes into slot 1.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 != null) ? ((global::Java.Lang.Object) p2).Handle : IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		static Delegate GetSave_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_IHandler ()
		{
			if (cb_save_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_I == null)
				cb_save_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, int>) n_Save_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_I);
			return cb_save_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_I;
		}

		/// <summary>
		/// Adds a trailing int to the stream-plus-long callback.
		/// </summary>
		static void n_Save_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, int p3)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.IProgressMonitor p2 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1, p2, p3);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=4 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='long'] and parameter[3][@type='com.pdftron.pdf.ProgressMonitor'] and parameter[4][@type='int']]"
		[Register ("save", "(Ljava/io/OutputStream;JLcom/pdftron/pdf/ProgressMonitor;I)V", "GetSave_Ljava_io_OutputStream_JLcom_pdftron_pdf_ProgressMonitor_IHandler")]
		public virtual unsafe void Save (global::System.IO.Stream p0, long p1, global::ixratra.PDF.IProgressMonitor p2, int p3)
		{
			const string __id = "save.(Ljava/io/OutputStream;JLcom/pdftron/pdf/ProgressMonitor;I)V";
		
			// Same layout as the previous overload, with the int in slot 3.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 != null) ? ((global::Java.Lang.Object) p2).Handle : IntPtr.Zero);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		static Delegate GetSave_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_save_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_save_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Save_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_);
			return cb_save_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_;
		}

		/// <summary>
		/// The target is a string here; it is copied out of Java along with the mode and the
		/// monitor.
		/// </summary>
		static void n_Save_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.SDF.SDFDoc.SaveMode p1 = global::Java.Lang.Object.GetObject<global::ixratra.SDF.SDFDoc.SaveMode> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.IProgressMonitor p2 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.pdftron.sdf.SDFDoc.SaveMode'] and parameter[3][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("save", "(Ljava/lang/String;Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;)V", "GetSave_Ljava_lang_String_Lcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe void Save (string p0, global::ixratra.SDF.SDFDoc.SaveMode p1, global::ixratra.PDF.IProgressMonitor p2)
		{
			const string __id = "save.(Ljava/lang/String;Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;)V";
		
			// The string target becomes a Java local reference, freed in the finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 != null) ? ((global::Java.Lang.Object) p2).Handle : IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the string's reference. The two object arguments are kept alive until this
				// point.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		static Delegate GetSave_Ljava_lang_String_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_save_Ljava_lang_String_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_save_Ljava_lang_String_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Save_Ljava_lang_String_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_);
			return cb_save_Ljava_lang_String_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_;
		}

		/// <summary>
		/// String target with an array of modes; the array is copied out for the override and
		/// written back after it.
		/// </summary>
		static void n_Save_Ljava_lang_String_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.SDF.SDFDoc.SaveMode[] p1 = (global::ixratra.SDF.SDFDoc.SaveMode[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::ixratra.SDF.SDFDoc.SaveMode));
			global::ixratra.PDF.IProgressMonitor p2 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1, p2);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.pdftron.sdf.SDFDoc.SaveMode[]'] and parameter[3][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("save", "(Ljava/lang/String;[Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;)V", "GetSave_Ljava_lang_String_arrayLcom_pdftron_sdf_SDFDoc_SaveMode_Lcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe void Save (string p0, global::ixratra.SDF.SDFDoc.SaveMode[] p1, global::ixratra.PDF.IProgressMonitor p2)
		{
			const string __id = "save.(Ljava/lang/String;[Lcom/pdftron/sdf/SDFDoc$SaveMode;Lcom/pdftron/pdf/ProgressMonitor;)V";
		
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Two local references: the string and the Java SaveMode array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 != null) ? ((global::Java.Lang.Object) p2).Handle : IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The string's reference is freed on every path; the array's copy-back needs a
				// non-null p1.
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p1);
					GC.KeepAlive (p2);
				}
			}
		}

		static Delegate GetSave_Ljava_lang_String_JLcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_save_Ljava_lang_String_JLcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_save_Ljava_lang_String_JLcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Save_Ljava_lang_String_JLcom_pdftron_pdf_ProgressMonitor_);
			return cb_save_Ljava_lang_String_JLcom_pdftron_pdf_ProgressMonitor_;
		}

		/// <summary>
		/// String target with a long in the middle, passed through unchanged.
		/// </summary>
		static void n_Save_Ljava_lang_String_JLcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.IProgressMonitor p2 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("save", "(Ljava/lang/String;JLcom/pdftron/pdf/ProgressMonitor;)V", "GetSave_Ljava_lang_String_JLcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe void Save (string p0, long p1, global::ixratra.PDF.IProgressMonitor p2)
		{
			const string __id = "save.(Ljava/lang/String;JLcom/pdftron/pdf/ProgressMonitor;)V";
		
			// The string is converted; the long and the monitor handle are passed directly.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue ((p2 != null) ? ((global::Java.Lang.Object) p2).Handle : IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the monitor is a wrapper whose handle was borrowed, so only it needs
				// KeepAlive.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Handler for the single-long save overload.
		/// </summary>
		static Delegate GetSave_JHandler ()
		{
			if (cb_save_J == null)
				cb_save_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Save_J);
			return cb_save_J;
		}

		static void n_Save_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("save", "(J)V", "GetSave_JHandler")]
		public virtual unsafe void Save (long p0)
		{
			const string __id = "save.(J)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long is placed in the only slot. There is nothing to release after the void
				// call.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Returns a Java byte[] built from the override's result, hence the IntPtr return type.
		/// </summary>
		static Delegate GetSave_JLcom_pdftron_pdf_ProgressMonitor_Handler ()
		{
			if (cb_save_JLcom_pdftron_pdf_ProgressMonitor_ == null)
				cb_save_JLcom_pdftron_pdf_ProgressMonitor_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, IntPtr>) n_Save_JLcom_pdftron_pdf_ProgressMonitor_);
			return cb_save_JLcom_pdftron_pdf_ProgressMonitor_;
		}

		static IntPtr n_Save_JLcom_pdftron_pdf_ProgressMonitor_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ixratra.PDF.IProgressMonitor p1 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.IProgressMonitor> (native_p1, JniHandleOwnership.DoNotTransfer);

			// Converts the override's managed byte[] into a new Java array for the caller.
			IntPtr __ret = JNIEnv.NewArray(__this.Save (p0, p1));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='save' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.pdftron.pdf.ProgressMonitor']]"
		[Register ("save", "(JLcom/pdftron/pdf/ProgressMonitor;)[B", "GetSave_JLcom_pdftron_pdf_ProgressMonitor_Handler")]
		public virtual unsafe byte[] Save (long p0, global::ixratra.PDF.IProgressMonitor p1)
		{
			const string __id = "save.(JLcom/pdftron/pdf/ProgressMonitor;)[B";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 != null) ? ((global::Java.Lang.Object) p1).Handle : IntPtr.Zero);
				// The returned Java byte[] is copied into a fresh managed array, and its local
				// reference is released.
				byte[] __rm = (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
				return __rm;
			} finally {
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetSaveIncrementalData_Ljava_lang_String_Handler ()
		{
			if (cb_saveIncrementalData_Ljava_lang_String_ == null)
				cb_saveIncrementalData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SaveIncrementalData_Ljava_lang_String_);
			return cb_saveIncrementalData_Ljava_lang_String_;
		}

		/// <summary>
		/// The string is copied out of Java and the override's bool result is returned.
		/// </summary>
		static bool n_SaveIncrementalData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SaveIncrementalData (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='saveIncrementalData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("saveIncrementalData", "(Ljava/lang/String;)Z", "GetSaveIncrementalData_Ljava_lang_String_Handler")]
		public virtual unsafe bool SaveIncrementalData (string p0)
		{
			const string __id = "saveIncrementalData.(Ljava/lang/String;)Z";
		
			// One string local reference, freed once the call ends.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The boolean result is returned directly, with nothing to convert.
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Handler for timedLock(int), which returns a bool, hence Func&lt;IntPtr, IntPtr, int,
		/// bool&gt;.
		/// </summary>
		static Delegate GetTimedLock_IHandler ()
		{
			if (cb_timedLock_I == null)
				cb_timedLock_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_TimedLock_I);
			return cb_timedLock_I;
		}

		static bool n_TimedLock_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimedLock (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='timedLock' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("timedLock", "(I)Z", "GetTimedLock_IHandler")]
		public virtual unsafe bool TimedLock (int p0)
		{
			const string __id = "timedLock.(I)Z";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed unchanged and the Java bool result is returned directly. Any
				// waiting happens inside Java.
				__args [0] = new JniArgumentValue (p0);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Handler for timedLockRead(int), shaped like the timedLock handler.
		/// </summary>
		static Delegate GetTimedLockRead_IHandler ()
		{
			if (cb_timedLockRead_I == null)
				cb_timedLockRead_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_TimedLockRead_I);
			return cb_timedLockRead_I;
		}

		static bool n_TimedLockRead_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimedLockRead (p0);
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='timedLockRead' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("timedLockRead", "(I)Z", "GetTimedLockRead_IHandler")]
		public virtual unsafe bool TimedLockRead (int p0)
		{
			const string __id = "timedLockRead.(I)Z";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same pattern as TimedLock, keyed to timedLockRead. The int argument is not
				// checked here.
				__args [0] = new JniArgumentValue (p0);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Handler for the no-argument tryLock, which returns a bool.
		/// </summary>
		static Delegate GetTryLockHandler ()
		{
			if (cb_tryLock == null)
				cb_tryLock = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TryLock);
			return cb_tryLock;
		}

		static bool n_TryLock (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TryLock ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='tryLock' and count(parameter)=0]"
		[Register ("tryLock", "()Z", "GetTryLockHandler")]
		public virtual unsafe bool TryLock ()
		{
			const string __id = "tryLock.()Z";
		
			try {
				// Returns Java's answer directly; no managed flag records the outcome.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Handler for tryLockRead, the read-side counterpart of tryLock.
		/// </summary>
		static Delegate GetTryLockReadHandler ()
		{
			if (cb_tryLockRead == null)
				cb_tryLockRead = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TryLockRead);
			return cb_tryLockRead;
		}

		static bool n_TryLockRead (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TryLockRead ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='tryLockRead' and count(parameter)=0]"
		[Register ("tryLockRead", "()Z", "GetTryLockReadHandler")]
		public virtual unsafe bool TryLockRead ()
		{
			const string __id = "tryLockRead.()Z";
		
			try {
				// Returns the Java bool unchanged; nothing on the managed side records the
				// outcome.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Handler for unlock(). Like the lock handlers, it is built lazily on first registration.
		/// </summary>
		static Delegate GetUnlockHandler ()
		{
			if (cb_unlock == null)
				cb_unlock = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Unlock);
			return cb_unlock;
		}

		static void n_Unlock (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unlock ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='unlock' and count(parameter)=0]"
		[Register ("unlock", "()V", "GetUnlockHandler")]
		public virtual unsafe void Unlock ()
		{
			const string __id = "unlock.()V";
		
			try {
				// A void call with no arguments. This wrapper does not check whether a lock was
				// taken first.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Handler for unlockRead(), the last overridable member in the class.
		/// </summary>
		static Delegate GetUnlockReadHandler ()
		{
			if (cb_unlockRead == null)
				cb_unlockRead = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnlockRead);
			return cb_unlockRead;
		}

		static void n_UnlockRead (IntPtr jnienv, IntPtr native__this)
		{
			global::ixratra.PDF.PDFDoc __this = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFDoc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnlockRead ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.pdf']/class[@name='PDFDoc']/method[@name='unlockRead' and count(parameter)=0]"
		[Register ("unlockRead", "()V", "GetUnlockReadHandler")]
		public virtual unsafe void UnlockRead ()
		{
			const string __id = "unlockRead.()V";
		
			try {
				// Forwards to unlockRead() with no arguments. As with Unlock, any checks on prior
				// locking are left to Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
