/*
 * Exposes the Java class com/pdftron/pdf/model/FileInfo to .NET as a peer object. Managed code
 * creates the Java object through JNI constructors, then reads or changes its state through
 * properties whose accessors call the Java methods of matching names. Calls go both ways. Outward,
 * each accessor passes a "name.signature" id and its arguments to the shared static _members,
 * which resolves the Java member and invokes it. Inward, every bound Java method other than the
 * constructors has a Get...Handler that builds and caches a cb_ delegate to an n_ function, which
 * finds the managed peer for the Java this handle and forwards to the virtual C# member. The
 * protected M properties skip the Java methods and read or write Java instance fields directly by
 * name and JNI type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Model
{
    /// <summary>
    /// Binds this managed type to the existing Java class by its JNI name. DoNotGenerateAcw=true
    /// tells the build not to generate a Java callable wrapper for it, because the Java class
    /// already exists in the bound library. A managed subclass without this flag gets its own
    /// generated Java class, and that generated class is what lets the n_ callbacks below reach the
    /// subclass's overrides.
    /// </summary>
    [Android.Runtime.Register("com/pdftron/pdf/model/FileInfo", DoNotGenerateAcw=true)]
    public class FileInfo : global::Java.Lang.Object, IBaseFileInfo
    {
        /// <summary>
        /// The VAR_ constants mirror Java static string constants. Their values are the names of
        /// the Java instance fields that the M properties below access; those lookups add a JNI
        /// type suffix such as .I or .Z. Because these are C# const, the values are compiled into
        /// any subclass that reads them.
        /// </summary>
        [Register ("VAR_BOOKMARK_DIALOG_CURRENT_TAB")]
        protected const string VarBookmarkDialogCurrentTab = "mBookmarkDialogCurrentTab";
        [Register ("VAR_FILE")]
        protected const string VarFile = "mFile";
        [Register ("VAR_FILE_NAME")]
        protected const string VarFileName = "mFileName";
        [Register ("VAR_FILE_URI")]
        protected const string VarFileUri = "mFileUri";
        [Register ("VAR_H_SCROLL_POS")]
        protected const string VarHScrollPos = "mHScrollPos";
        [Register ("VAR_IS_HEADER")]
        protected const string VarIsHeader = "mIsHeader";
        [Register ("VAR_IS_HIDDEN")]
        protected const string VarIsHidden = "mIsHidden";
        [Register ("VAR_IS_PACKAGE")]
        protected const string VarIsPackage = "mIsPackage";
        [Register ("VAR_IS_REFLOW_MODE")]
        protected const string VarIsReflowMode = "mIsReflowMode";
        [Register ("VAR_IS_RTL_MODE")]
        protected const string VarIsRtlMode = "mIsRtlMode";
        [Register ("VAR_IS_SECURED")]
        protected const string VarIsSecured = "mIsSecured";
        [Register ("VAR_LAST_PAGE")]
        protected const string VarLastPage = "mLastPage";
        /// <summary>
        /// Names the field mPagePresentationMode, which MPagePresentationMode below reads as an
        /// int, not as the object type the public property uses.
        /// </summary>
        [Register ("VAR_PAGE_PRESENTATION_MODE")]
        protected const string VarPagePresentationMode = "mPagePresentationMode";
        [Register ("VAR_PAGE_ROTATION")]
        protected const string VarPageRotation = "mPageRotation";
        [Register ("VAR_REFLOW_TEXT_SIZE")]
        protected const string VarReflowTextSize = "mReflowTextSize";
        [Register ("VAR_SECTION_FIRST_POS")]
        protected const string VarSectionFirstPos = "mSectionFirstPos";
        [Register ("VAR_TYPE")]
        protected const string VarType = "mType";
        [Register ("VAR_V_SCROLL_POS")]
        protected const string VarVScrollPos = "mVScrollPos";
        /// <summary>
        /// Names the double field mZoom, read and written by MZoom with the D descriptor.
        /// </summary>
        [Register ("VAR_ZOOM")]
        protected const string VarZoom = "mZoom";

        /// <summary>
        /// Cached marshaling delegates, one for each Java method that Java can call back into
        /// managed code. Each stays null until its Get...Handler runs; that handler builds the
        /// delegate once and keeps it in this static field for later registrations. A suffix such
        /// as _I, _Z or _D repeats the JNI descriptor of the setter's parameter.
        /// </summary>
        static Delegate cb_getAbsolutePath;
        static Delegate cb_getBookmarkDialogCurrentTab;
        static Delegate cb_setBookmarkDialogCurrentTab_I;
        static Delegate cb_getBytes;
        static Delegate cb_getExtension;
        static Delegate cb_getFile;
        static Delegate cb_getFileName;
        static Delegate cb_getFileType;
        static Delegate cb_getHScrollPos;
        static Delegate cb_setHScrollPos_I;
        static Delegate cb_isHeader;
        static Delegate cb_setHeader_Z;
        static Delegate cb_isHidden;
        static Delegate cb_setHidden_Z;
        static Delegate cb_getIdentifier;
        static Delegate cb_isDirectory;
        static Delegate cb_isPackage;
        static Delegate cb_setIsPackage_Z;
        static Delegate cb_isSecured;
        static Delegate cb_setIsSecured_Z;
        static Delegate cb_getLastPage;
        static Delegate cb_setLastPage_I;
        static Delegate cb_getModifiedDate;
        static Delegate cb_getName;
        static Delegate cb_getPagePresentationMode;
        static Delegate cb_setPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_;
        static Delegate cb_getPageRotation;
        static Delegate cb_setPageRotation_I;
        static Delegate cb_getParentDirectoryPath;
        static Delegate cb_getRawModifiedDate;
        static Delegate cb_isReflowMode;
        static Delegate cb_setReflowMode_Z;
        static Delegate cb_getReflowTextSize;
        static Delegate cb_setReflowTextSize_I;
        static Delegate cb_isRtlMode;
        static Delegate cb_setRtlMode_Z;
        static Delegate cb_getSectionFirstPos;
        static Delegate cb_setSectionFirstPos_I;
        static Delegate cb_getSize;
        static Delegate cb_getSizeInfo;
        static Delegate cb_getType;
        static Delegate cb_getVScrollPos;
        static Delegate cb_setVScrollPos_I;
        static Delegate cb_getZoom;
        static Delegate cb_setZoom_D;
        static Delegate cb_exists;
        static Delegate cb_getFileCount;
        /// <summary>
        /// Reads and writes the Java field mBookmarkDialogCurrentTab directly, without calling
        /// getBookmarkDialogCurrentTab or setBookmarkDialogCurrentTab. Any code in those Java
        /// methods therefore does not run when this property is used.
        /// </summary>
        [Android.Runtime.Register ("mBookmarkDialogCurrentTab")]
        protected int MBookmarkDialogCurrentTab {
            get { return _members.InstanceFields.GetInt32Value ("mBookmarkDialogCurrentTab.I", this); }
            set { _members.InstanceFields.SetValue ("mBookmarkDialogCurrentTab.I", this, value); }
        }
        /// <summary>
        /// Object-typed field. The descriptor Ljava/io/File; names the Java class, so the value
        /// crosses JNI as a reference rather than as a primitive, and the accessors must manage
        /// that reference.
        /// </summary>
        [Android.Runtime.Register ("mFile")]
        protected global::Java.IO.File MFile {
            // GetObjectValue yields a new local reference. GetObject with TransferLocalRef takes
            // it over and releases it, so a read leaves no extra reference behind. A Java null
            // gives a zero handle and a null result.
            get { return global::Java.Lang.Object.GetObject<global::Java.IO.File> (_members.InstanceFields.GetObjectValue ("mFile.Ljava/io/File;", this).Handle, JniHandleOwnership.TransferLocalRef);}
            set {
                // ToLocalJniHandle makes a fresh local reference to the value's Java object, or
                // zero for null, which stores Java null in the field.
                IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("mFile.Ljava/io/File;", this, new JniObjectReference (local_value));
                } finally {
                    // Deleted in finally because the Java field now holds its own reference.
                    // Without this, the temporary local reference would stay in the thread's local
                    // reference table until the JNI frame ends.
                    JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }
        /// <summary>
        /// String fields are java.lang.String objects on the Java side. Each read converts a Java
        /// string into a new .NET string, and each write creates a new Java string, so no string
        /// instance is shared between the two sides.
        /// </summary>
        [Android.Runtime.Register ("mFileName")]
        protected string MFileName {
            get {
                // GetString copies the characters into a .NET string and, because of
                // TransferLocalRef, deletes the local reference afterwards. A Java null field
                // reads as null.
                return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mFileName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // NewString creates a Java string from value; a null value yields a zero handle,
                // so the field becomes Java null. Example: setting MFileName to "x" creates one
                // Java string, stores it in mFileName, then the finally drops the temporary
                // reference.
                IntPtr local_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue ("mFileName.Ljava/lang/String;", this, new JniObjectReference (local_value));
                } finally {
                    JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }
        /// <summary>
        /// Same conversion as MFileName. The field is held as plain Java text, so this property
        /// does not parse or check the URI it stores.
        /// </summary>
        [Android.Runtime.Register ("mFileUri")]
        protected string MFileUri {
            get {
                return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mFileUri.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                IntPtr local_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue ("mFileUri.Ljava/lang/String;", this, new JniObjectReference (local_value));
                } finally {
                    JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }
        [Android.Runtime.Register ("mHScrollPos")]
        protected int MHScrollPos {
            get { return _members.InstanceFields.GetInt32Value ("mHScrollPos.I", this); }
            set { _members.InstanceFields.SetValue ("mHScrollPos.I", this, value); }
        }
        /// <summary>
        /// Boolean fields use the Z descriptor. The value crosses JNI as a jboolean and comes back
        /// as a C# bool.
        /// </summary>
        [Android.Runtime.Register ("mIsHeader")]
        protected bool MIsHeader {
            get { return _members.InstanceFields.GetBooleanValue ("mIsHeader.Z", this); }
            set { _members.InstanceFields.SetValue ("mIsHeader.Z", this, value); }
        }
        [Android.Runtime.Register ("mIsHidden")]
        protected bool MIsHidden {
            get { return _members.InstanceFields.GetBooleanValue ("mIsHidden.Z", this); }
            set { _members.InstanceFields.SetValue ("mIsHidden.Z", this, value); }
        }
        [Android.Runtime.Register ("mIsPackage")]
        protected bool MIsPackage {
            get { return _members.InstanceFields.GetBooleanValue ("mIsPackage.Z", this); }
            set { _members.InstanceFields.SetValue ("mIsPackage.Z", this, value); }
        }
        [Android.Runtime.Register ("mIsReflowMode")]
        protected bool MIsReflowMode {
            get { return _members.InstanceFields.GetBooleanValue ("mIsReflowMode.Z", this); }
            set { _members.InstanceFields.SetValue ("mIsReflowMode.Z", this, value); }
        }
        [Android.Runtime.Register ("mIsRtlMode")]
        protected bool MIsRtlMode {
            get { return _members.InstanceFields.GetBooleanValue ("mIsRtlMode.Z", this); }
            set { _members.InstanceFields.SetValue ("mIsRtlMode.Z", this, value); }
        }
        [Android.Runtime.Register ("mIsSecured")]
        protected bool MIsSecured {
            get { return _members.InstanceFields.GetBooleanValue ("mIsSecured.Z", this); }
            set { _members.InstanceFields.SetValue ("mIsSecured.Z", this, value); }
        }
        [Android.Runtime.Register ("mLastPage")]
        protected int MLastPage {
            get { return _members.InstanceFields.GetInt32Value ("mLastPage.I", this); }
            set { _members.InstanceFields.SetValue ("mLastPage.I", this, value); }
        }
        /// <summary>
        /// This field is declared as int (descriptor I), while the public PagePresentationMode
        /// property exchanges a PagePresentationModes object through the Java getter and setter.
        /// They are separate members, and nothing in this class converts between them.
        /// </summary>
        [Android.Runtime.Register ("mPagePresentationMode")]
        protected int MPagePresentationMode {
            get { return _members.InstanceFields.GetInt32Value ("mPagePresentationMode.I", this); }
            set { _members.InstanceFields.SetValue ("mPagePresentationMode.I", this, value); }
        }
        [Android.Runtime.Register ("mPageRotation")]
        protected int MPageRotation {
            get { return _members.InstanceFields.GetInt32Value ("mPageRotation.I", this); }
            set { _members.InstanceFields.SetValue ("mPageRotation.I", this, value); }
        }
        [Android.Runtime.Register ("mReflowTextSize")]
        protected int MReflowTextSize {
            get { return _members.InstanceFields.GetInt32Value ("mReflowTextSize.I", this); }
            set { _members.InstanceFields.SetValue ("mReflowTextSize.I", this, value); }
        }
        [Android.Runtime.Register ("mSectionFirstPos")]
        protected int MSectionFirstPos {
            get { return _members.InstanceFields.GetInt32Value ("mSectionFirstPos.I", this); }
            set { _members.InstanceFields.SetValue ("mSectionFirstPos.I", this, value); }
        }
        [Android.Runtime.Register ("mType")]
        protected int MType {
            get { return _members.InstanceFields.GetInt32Value ("mType.I", this); }
            set { _members.InstanceFields.SetValue ("mType.I", this, value); }
        }
        [Android.Runtime.Register ("mVScrollPos")]
        protected int MVScrollPos {
            get { return _members.InstanceFields.GetInt32Value ("mVScrollPos.I", this); }
            set { _members.InstanceFields.SetValue ("mVScrollPos.I", this, value); }
        }
        /// <summary>
        /// Double fields use the D descriptor. Reads go through GetDoubleValue, and writes go
        /// through the double overload of SetValue, so the value keeps full double precision.
        /// </summary>
        [Android.Runtime.Register ("mZoom")]
        protected double MZoom {
            get { return _members.InstanceFields.GetDoubleValue ("mZoom.D", this); }
            set { _members.InstanceFields.SetValue ("mZoom.D", this, value); }
        }

        /// <summary>
        /// Single lookup table for the class, built from the Java class name and the managed type.
        /// It resolves the Java class and caches method and field IDs by the id strings passed to
        /// it, so repeated calls with the same id reuse the cached member. Every accessor and
        /// constructor in this class goes through it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/model/FileInfo", typeof (FileInfo));

        /// <summary>
        /// Raw JNI handle of the Java class, owned by _members; code using it must not delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning this class's _members makes the Java.Lang.Object base route member access for
        /// FileInfo through the FileInfo lookup table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// managed type this binding layer stands for.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Written as global::System.Type because, inside this class, the bare name Type refers to
        /// the int Type property declared further down.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one. The runtime can use it when
        /// GetObject&lt;FileInfo&gt; meets a Java object that has no managed peer yet. transfer
        /// states whether this wrapper takes over javaReference, and so must release it, or only
        /// borrows it.
        /// </summary>
        protected FileInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Each public constructor starts the base with a zero handle and DoNotTransfer, so nothing
        /// is wrapped yet. It then creates the Java object itself through _members.
        /// </summary>
        [Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
        public unsafe FileInfo (global::Org.Json.JSONObject p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI constructor signature: one JSONObject argument, void return. It must match a
            // Java constructor exactly, or creation fails at lookup.
            const string __id = "(Lorg/json/JSONObject;)V";
            // A nonzero handle here means a Java object is already attached to this peer, for
            // example when Java created the object and the runtime is now building its managed
            // side. Creating another object would give the peer a second, different Java object,
            // so the constructor stops.
            if (Handle != IntPtr.Zero)
                return;
            // The argument block lives on the stack for this call only. p0 is passed as its raw
            // handle, with zero meaning Java null.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // GetType() is used instead of typeof(FileInfo) so that a managed subclass is created
            // as its own Java class, which keeps its overrides reachable from Java.
            // StartCreateInstance returns the reference to the new object.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            // SetHandle takes over the returned reference before FinishCreateInstance runs, so the
            // peer is bound to its Java object while construction is completed.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction with the same signature and arguments that
            // StartCreateInstance received; the two calls must agree on both.
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            // Keeps the p0 wrapper reachable until after the JNI calls. Only its raw handle was
            // copied into __args, and if the wrapper were finalized earlier its Java reference
            // could be released while still in use.
            GC.KeepAlive (p0);
        }

        /// <summary>
        /// Constructor taking an int, two strings, a boolean and an int, in the order given by
        /// __id. The managed arguments are passed straight through with no checks.
        /// </summary>
        [Register (".ctor", "(ILjava/lang/String;Ljava/lang/String;ZI)V", "")]
        public unsafe FileInfo (int p0, string p1, string p2, bool p3, int p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(ILjava/lang/String;Ljava/lang/String;ZI)V";
            if (Handle != IntPtr.Zero)
                return;
            // Both strings become Java local references before the try, so the finally can delete
            // them whether construction succeeds or throws. A null string becomes a zero handle,
            // which Java receives as null.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                // Slots must follow the signature order I, L, L, Z, I. JniArgumentValue has
                // overloads for int, bool and handles, so a slot in the wrong position would hand
                // Java a value of the wrong kind.
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (native_p2);
                __args [3] = new JniArgumentValue (p3);
                __args [4] = new JniArgumentValue (p4);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Deleting these temporary references after construction is enough, because the
                // new Java object holds its own references to any strings it keeps.
                JNIEnv.DeleteLocalRef (native_p1);
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        /// <summary>
        /// Constructor taking an int, a File, a boolean and an int. The File goes in by its
        /// existing handle, so no reference is created or deleted here; GC.KeepAlive protects the
        /// wrapper instead.
        /// </summary>
        [Register (".ctor", "(ILjava/io/File;ZI)V", "")]
        public unsafe FileInfo (int p0, global::Java.IO.File p1, bool p2, int p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(ILjava/io/File;ZI)V";
            if (Handle != IntPtr.Zero)
                return;
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            __args [2] = new JniArgumentValue (p2);
            __args [3] = new JniArgumentValue (p3);
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            GC.KeepAlive (p1);
        }

        /// <summary>
        /// Passes another FileInfo to the Java constructor with the FileInfo signature. p0.Handle
        /// needs no cast because FileInfo already derives from Java.Lang.Object, and null becomes a
        /// zero handle.
        /// </summary>
        [Register (".ctor", "(Lcom/pdftron/pdf/model/FileInfo;)V", "")]
        public unsafe FileInfo (global::pdftron.PDF.Model.FileInfo p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/pdftron/pdf/model/FileInfo;)V";
            if (Handle != IntPtr.Zero)
                return;
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            GC.KeepAlive (p0);
        }

        /// <summary>
        /// Int-and-File constructor following the same pattern; only the signature and the two
        /// argument slots differ.
        /// </summary>
        [Register (".ctor", "(ILjava/io/File;)V", "")]
        public unsafe FileInfo (int p0, global::Java.IO.File p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(ILjava/io/File;)V";
            if (Handle != IntPtr.Zero)
                return;
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            GC.KeepAlive (p1);
        }

        /// <summary>
        /// Argument order in __args must match I, then Ljava/io/File;, then I. Swapping slots would
        /// pass a handle where Java expects an int.
        /// </summary>
        [Register (".ctor", "(ILjava/io/File;I)V", "")]
        public unsafe FileInfo (int p0, global::Java.IO.File p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(ILjava/io/File;I)V";
            if (Handle != IntPtr.Zero)
                return;
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            __args [2] = new JniArgumentValue (p2);
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            GC.KeepAlive (p1);
        }

        /// <summary>
        /// Connector named in the Register attribute on AbsolutePath. The runtime calls it when
        /// registering native methods for a managed subclass's Java class, and the delegate it
        /// returns becomes the native implementation of getAbsolutePath.
        /// </summary>
        static Delegate GetGetAbsolutePathHandler ()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetAbsolutePath so that a managed exception
            // is passed to the Java side instead of unwinding through native frames. The Func type
            // fixes the native shape: JNIEnv pointer, this handle, returned handle.
            if (cb_getAbsolutePath == null)
                cb_getAbsolutePath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAbsolutePath);
            return cb_getAbsolutePath;
        }

        /// <summary>
        /// Runs when Java calls getAbsolutePath on an object whose Java class was generated for a
        /// managed subclass. native__this is borrowed from the JNI call, so DoNotTransfer leaves
        /// its ownership with Java.
        /// </summary>
        static IntPtr n_GetAbsolutePath (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the virtual property, so a C# override supplies the value. The result goes
            // back as a new Java string local reference, which JNI hands to the Java caller; a
            // null string becomes Java null.
            return JNIEnv.NewString (__this.AbsolutePath);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getAbsolutePath' and count(parameter)=0]"
        public virtual unsafe string AbsolutePath {
            // The third Register argument names the connector above; this is how the runtime links
            // the Java getter to n_GetAbsolutePath.
            [Register ("getAbsolutePath", "()Ljava/lang/String;", "GetGetAbsolutePathHandler")]
            get {
                const string __id = "getAbsolutePath.()Ljava/lang/String;";
                // InvokeVirtualObjectMethod chooses the dispatch. For a plain FileInfo it makes a
                // virtual Java call; for a managed subclass it calls the Java FileInfo method
                // non-virtually, so base.AbsolutePath inside an override does not loop back
                // through n_GetAbsolutePath. GetString then converts and releases the result.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetBookmarkDialogCurrentTabHandler ()
        {
            if (cb_getBookmarkDialogCurrentTab == null)
                cb_getBookmarkDialogCurrentTab = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBookmarkDialogCurrentTab);
            return cb_getBookmarkDialogCurrentTab;
        }

        /// <summary>
        /// No conversion is needed on return; the jint is passed straight back to Java.
        /// </summary>
        static int n_GetBookmarkDialogCurrentTab (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.BookmarkDialogCurrentTab;
        }

        /// <summary>
        /// Setter connector. It uses Action instead of Func because setBookmarkDialogCurrentTab
        /// returns void.
        /// </summary>
        static Delegate GetSetBookmarkDialogCurrentTab_IHandler ()
        {
            if (cb_setBookmarkDialogCurrentTab_I == null)
                cb_setBookmarkDialogCurrentTab_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBookmarkDialogCurrentTab_I);
            return cb_setBookmarkDialogCurrentTab_I;
        }

        /// <summary>
        /// p0 is the jint argument Java passed. It is forwarded unchanged to the virtual setter, so
        /// a managed override decides what happens to it.
        /// </summary>
        static void n_SetBookmarkDialogCurrentTab_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BookmarkDialogCurrentTab = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getBookmarkDialogCurrentTab' and count(parameter)=0]"
        public virtual unsafe int BookmarkDialogCurrentTab {
            [Register ("getBookmarkDialogCurrentTab", "()I", "GetGetBookmarkDialogCurrentTabHandler")]
            get {
                const string __id = "getBookmarkDialogCurrentTab.()I";
                // Passes null for the arguments because the getter has none; the int result needs
                // no cleanup.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            [Register ("setBookmarkDialogCurrentTab", "(I)V", "GetSetBookmarkDialogCurrentTab_IHandler")]
            set {
                const string __id = "setBookmarkDialogCurrentTab.(I)V";
                // One-slot argument block matching (I)V. The int is copied into it by value, so
                // nothing needs freeing after the call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        static Delegate GetGetBytesHandler ()
        {
            if (cb_getBytes == null)
                cb_getBytes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBytes);
            return cb_getBytes;
        }

        static IntPtr n_GetBytes (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Bytes is a string in this binding (signature ()Ljava/lang/String;), not a number or
            // byte array, so the callback returns a Java string reference.
            return JNIEnv.NewString (__this.Bytes);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getBytes' and count(parameter)=0]"
        public virtual unsafe string Bytes {
            [Register ("getBytes", "()Ljava/lang/String;", "GetGetBytesHandler")]
            get {
                const string __id = "getBytes.()Ljava/lang/String;";
                // Each read makes a new JNI call and builds a new .NET string; nothing is cached
                // in this class.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetExtensionHandler ()
        {
            if (cb_getExtension == null)
                cb_getExtension = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExtension);
            return cb_getExtension;
        }

        static IntPtr n_GetExtension (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Extension from an override becomes a zero handle, which Java receives as
            // null.
            return JNIEnv.NewString (__this.Extension);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getExtension' and count(parameter)=0]"
        public virtual unsafe string Extension {
            [Register ("getExtension", "()Ljava/lang/String;", "GetGetExtensionHandler")]
            get {
                const string __id = "getExtension.()Ljava/lang/String;";
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetFileHandler ()
        {
            if (cb_getFile == null)
                cb_getFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFile);
            return cb_getFile;
        }

        /// <summary>
        /// Connector and callback for an object result; the Func returns an IntPtr that must be a
        /// JNI reference Java can use.
        /// </summary>
        static IntPtr n_GetFile (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the File's Java object. If the
            // override returns null, zero goes back and Java sees null.
            return JNIEnv.ToLocalJniHandle (__this.File);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getFile' and count(parameter)=0]"
        public virtual unsafe global::Java.IO.File File {
            [Register ("getFile", "()Ljava/io/File;", "GetGetFileHandler")]
            get {
                const string __id = "getFile.()Ljava/io/File;";
                // GetObject finds or creates the File wrapper for the returned reference, and
                // TransferLocalRef lets it release that reference. A null Java result gives a null
                // File.
                return global::Java.Lang.Object.GetObject<global::Java.IO.File> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetFileNameHandler ()
        {
            if (cb_getFileName == null)
                cb_getFileName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFileName);
            return cb_getFileName;
        }

        static IntPtr n_GetFileName (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Example: an override returning "doc" makes this callback create a new Java string
            // "doc" and return its local reference to Java.
            return JNIEnv.NewString (__this.FileName);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getFileName' and count(parameter)=0]"
        public virtual unsafe string FileName {
            [Register ("getFileName", "()Ljava/lang/String;", "GetGetFileNameHandler")]
            get {
                const string __id = "getFileName.()Ljava/lang/String;";
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetFileTypeHandler ()
        {
            if (cb_getFileType == null)
                cb_getFileType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFileType);
            return cb_getFileType;
        }

        /// <summary>
        /// FileType and Type are bound from two different Java methods, getFileType and getType.
        /// Each has its own int property and callback, and neither is derived from the other here.
        /// </summary>
        static int n_GetFileType (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FileType;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getFileType' and count(parameter)=0]"
        public virtual unsafe int FileType {
            [Register ("getFileType", "()I", "GetGetFileTypeHandler")]
            get {
                const string __id = "getFileType.()I";
                // Returns whatever int Java reports. The named values in InterfaceConsts are plain
                // ints as well, so nothing here restricts the result to that set.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        static Delegate GetGetHScrollPosHandler ()
        {
            if (cb_getHScrollPos == null)
                cb_getHScrollPos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHScrollPos);
            return cb_getHScrollPos;
        }

        static int n_GetHScrollPos (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Getter callback reading the virtual HScrollPos. Java receives the override's value
            // if a managed subclass provides one.
            return __this.HScrollPos;
        }

        static Delegate GetSetHScrollPos_IHandler ()
        {
            if (cb_setHScrollPos_I == null)
                cb_setHScrollPos_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHScrollPos_I);
            return cb_setHScrollPos_I;
        }

        /// <summary>
        /// Example: Java calls setHScrollPos(40) on a managed subclass. p0 arrives as 40, the peer
        /// is looked up from native__this, and the C# setter runs with value 40.
        /// </summary>
        static void n_SetHScrollPos_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.HScrollPos = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getHScrollPos' and count(parameter)=0]"
        public virtual unsafe int HScrollPos {
            [Register ("getHScrollPos", "()I", "GetGetHScrollPosHandler")]
            get {
                const string __id = "getHScrollPos.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            // The setter's Register names GetSetHScrollPos_IHandler, whose _I suffix matches the
            // (I)V signature.
            [Register ("setHScrollPos", "(I)V", "GetSetHScrollPos_IHandler")]
            set {
                const string __id = "setHScrollPos.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // InvokeVirtualVoidMethod follows the same dispatch choice as the getters; there
                // is no result to convert.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Java boolean methods named isX are bound as a property without the is prefix, here
        /// Header. The connector names keep the Java spelling, as in GetIsHeaderHandler and
        /// n_IsHeader.
        /// </summary>
        static Delegate GetIsHeaderHandler ()
        {
            if (cb_isHeader == null)
                cb_isHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHeader);
            return cb_isHeader;
        }

        static bool n_IsHeader (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The bool from the managed property is returned as the JNI boolean result.
            return __this.Header;
        }

        static Delegate GetSetHeader_ZHandler ()
        {
            if (cb_setHeader_Z == null)
                cb_setHeader_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHeader_Z);
            return cb_setHeader_Z;
        }

        static void n_SetHeader_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Header = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='isHeader' and count(parameter)=0]"
        public virtual unsafe bool Header {
            [Register ("isHeader", "()Z", "GetIsHeaderHandler")]
            get {
                const string __id = "isHeader.()Z";
                // InvokeVirtualBooleanMethod converts the jboolean result to a C# bool.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
            [Register ("setHeader", "(Z)V", "GetSetHeader_ZHandler")]
            set {
                const string __id = "setHeader.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // JniArgumentValue stores the bool as a JNI boolean, matching the Z in the (Z)V
                // signature.
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        static Delegate GetIsHiddenHandler ()
        {
            if (cb_isHidden == null)
                cb_isHidden = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHidden);
            return cb_isHidden;
        }

        static bool n_IsHidden (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same boolean getter callback as n_IsHeader, here for isHidden.
            return __this.Hidden;
        }

        static Delegate GetSetHidden_ZHandler ()
        {
            if (cb_setHidden_Z == null)
                cb_setHidden_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHidden_Z);
            return cb_setHidden_Z;
        }

        static void n_SetHidden_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards the incoming boolean to the virtual Hidden setter.
            __this.Hidden = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='isHidden' and count(parameter)=0]"
        public virtual unsafe bool Hidden {
            [Register ("isHidden", "()Z", "GetIsHiddenHandler")]
            get {
                const string __id = "isHidden.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
            [Register ("setHidden", "(Z)V", "GetSetHidden_ZHandler")]
            set {
                const string __id = "setHidden.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Identifier has only a getter, so only one handler and one callback are bound for it.
        /// </summary>
        static Delegate GetGetIdentifierHandler ()
        {
            if (cb_getIdentifier == null)
                cb_getIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentifier);
            return cb_getIdentifier;
        }

        static IntPtr n_GetIdentifier (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Identifier);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getIdentifier' and count(parameter)=0]"
        public virtual unsafe string Identifier {
            [Register ("getIdentifier", "()Ljava/lang/String;", "GetGetIdentifierHandler")]
            get {
                const string __id = "getIdentifier.()Ljava/lang/String;";
                // A null identifier from Java comes back as null after GetString.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// IsDirectory keeps its Is prefix, unlike Header and Hidden, and has no setter. Its value
        /// comes from Java's isDirectory on each read, with no caching in this class.
        /// </summary>
        static Delegate GetIsDirectoryHandler ()
        {
            if (cb_isDirectory == null)
                cb_isDirectory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDirectory);
            return cb_isDirectory;
        }

        static bool n_IsDirectory (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsDirectory;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='isDirectory' and count(parameter)=0]"
        public virtual unsafe bool IsDirectory {
            [Register ("isDirectory", "()Z", "GetIsDirectoryHandler")]
            get {
                const string __id = "isDirectory.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
        }

        /// <summary>
        /// The Java setter is named setIsPackage, so the property keeps the Is prefix and carries
        /// both accessors.
        /// </summary>
        static Delegate GetIsPackageHandler ()
        {
            if (cb_isPackage == null)
                cb_isPackage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPackage);
            return cb_isPackage;
        }

        static bool n_IsPackage (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsPackage;
        }

        static Delegate GetSetIsPackage_ZHandler ()
        {
            if (cb_setIsPackage_Z == null)
                cb_setIsPackage_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsPackage_Z);
            return cb_setIsPackage_Z;
        }

        static void n_SetIsPackage_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Example: Java calls setIsPackage(true) on a managed subclass. p0 is true, and the C#
            // setter receives true.
            __this.IsPackage = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='isPackage' and count(parameter)=0]"
        public virtual unsafe bool IsPackage {
            [Register ("isPackage", "()Z", "GetIsPackageHandler")]
            get {
                const string __id = "isPackage.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
            [Register ("setIsPackage", "(Z)V", "GetSetIsPackage_ZHandler")]
            set {
                const string __id = "setIsPackage.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Same boolean getter and setter pattern as IsPackage, bound to isSecured and
        /// setIsSecured.
        /// </summary>
        static Delegate GetIsSecuredHandler ()
        {
            if (cb_isSecured == null)
                cb_isSecured = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSecured);
            return cb_isSecured;
        }

        static bool n_IsSecured (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsSecured;
        }

        static Delegate GetSetIsSecured_ZHandler ()
        {
            if (cb_setIsSecured_Z == null)
                cb_setIsSecured_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsSecured_Z);
            return cb_setIsSecured_Z;
        }

        static void n_SetIsSecured_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.IsSecured = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='isSecured' and count(parameter)=0]"
        public virtual unsafe bool IsSecured {
            [Register ("isSecured", "()Z", "GetIsSecuredHandler")]
            get {
                const string __id = "isSecured.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
            [Register ("setIsSecured", "(Z)V", "GetSetIsSecured_ZHandler")]
            set {
                const string __id = "setIsSecured.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// LastPage and the later int properties follow the same get/set pattern as HScrollPos;
        /// only the Java names and handler fields differ.
        /// </summary>
        static Delegate GetGetLastPageHandler ()
        {
            if (cb_getLastPage == null)
                cb_getLastPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLastPage);
            return cb_getLastPage;
        }

        static int n_GetLastPage (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.LastPage;
        }

        static Delegate GetSetLastPage_IHandler ()
        {
            if (cb_setLastPage_I == null)
                cb_setLastPage_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLastPage_I);
            return cb_setLastPage_I;
        }

        static void n_SetLastPage_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Example: Java calls setLastPage(12) on a managed subclass. p0 is 12, and the C#
            // LastPage setter runs with value 12.
            __this.LastPage = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getLastPage' and count(parameter)=0]"
        public virtual unsafe int LastPage {
            [Register ("getLastPage", "()I", "GetGetLastPageHandler")]
            get {
                const string __id = "getLastPage.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            [Register ("setLastPage", "(I)V", "GetSetLastPage_IHandler")]
            set {
                const string __id = "setLastPage.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // Passes value to setLastPage through a one-slot block. The binding does not check
                // it for range, so 0 or a negative value reaches Java unchanged.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// ModifiedDate returns a string, while RawModifiedDate below returns a java.lang.Long.
        /// Each comes from its own Java method, and this class does not derive one from the other.
        /// </summary>
        static Delegate GetGetModifiedDateHandler ()
        {
            if (cb_getModifiedDate == null)
                cb_getModifiedDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModifiedDate);
            return cb_getModifiedDate;
        }

        static IntPtr n_GetModifiedDate (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ModifiedDate);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getModifiedDate' and count(parameter)=0]"
        public virtual unsafe string ModifiedDate {
            [Register ("getModifiedDate", "()Ljava/lang/String;", "GetGetModifiedDateHandler")]
            get {
                const string __id = "getModifiedDate.()Ljava/lang/String;";
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetNameHandler ()
        {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
            return cb_getName;
        }

        static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Name and FileName are separate Java getters (getName and getFileName), each with its
            // own callback.
            return JNIEnv.NewString (__this.Name);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getName' and count(parameter)=0]"
        public virtual unsafe string Name {
            [Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get {
                const string __id = "getName.()Ljava/lang/String;";
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Getter connector whose delegate returns an IntPtr, because the Java result is an object
        /// reference rather than a primitive.
        /// </summary>
        static Delegate GetGetPagePresentationModeHandler ()
        {
            if (cb_getPagePresentationMode == null)
                cb_getPagePresentationMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPagePresentationMode);
            return cb_getPagePresentationMode;
        }

        /// <summary>
        /// The enum value is a Java object, so the callback returns a new local reference to it
        /// through ToLocalJniHandle. A null from the override reaches Java as null.
        /// </summary>
        static IntPtr n_GetPagePresentationMode (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.PagePresentationMode);
        }

        /// <summary>
        /// Setter connector. The long names spell out the parameter type, with the JNI separators
        /// replaced by underscores.
        /// </summary>
        static Delegate GetSetPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_Handler ()
        {
            if (cb_setPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_ == null)
                cb_setPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_);
            return cb_setPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_;
        }

        /// <summary>
        /// Setter callback that turns the incoming Java object into its managed wrapper before
        /// forwarding it.
        /// </summary>
        static void n_SetPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer because native_p0 belongs to the Java caller. GetObject reuses or
            // creates the wrapper, and a Java null becomes null.
            global::ixratra.PDF.PDFViewCtrl.PagePresentationModes p0 = global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PagePresentationModes> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.PagePresentationMode = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getPagePresentationMode' and count(parameter)=0]"
        public virtual unsafe global::ixratra.PDF.PDFViewCtrl.PagePresentationModes PagePresentationMode {
            // The $ in the signature names the nested Java type PagePresentationMode inside
            // PDFViewCtrl. Only this JNI signature has to match Java; the managed type name can
            // differ.
            [Register ("getPagePresentationMode", "()Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;", "GetGetPagePresentationModeHandler")]
            get {
                const string __id = "getPagePresentationMode.()Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;";
                // The returned reference is wrapped with TransferLocalRef, so the wrapper owns it
                // and releases it later.
                return global::Java.Lang.Object.GetObject<global::ixratra.PDF.PDFViewCtrl.PagePresentationModes> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setPagePresentationMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;)V", "GetSetPagePresentationMode_Lcom_pdftron_pdf_PDFViewCtrl_PagePresentationMode_Handler")]
            set {
                const string __id = "setPagePresentationMode.(Lcom/pdftron/pdf/PDFViewCtrl$PagePresentationMode;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null value is passed as a zero handle, which Java receives as null.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                // Keeps the value wrapper alive until the call returns, since only its raw handle
                // was placed in __args.
                GC.KeepAlive (value);
            }
        }

        /// <summary>
        /// PageRotation is an int passed through unchanged. The binding does not limit it to any
        /// set of angles.
        /// </summary>
        static Delegate GetGetPageRotationHandler ()
        {
            if (cb_getPageRotation == null)
                cb_getPageRotation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageRotation);
            return cb_getPageRotation;
        }

        static int n_GetPageRotation (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PageRotation;
        }

        static Delegate GetSetPageRotation_IHandler ()
        {
            if (cb_setPageRotation_I == null)
                cb_setPageRotation_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPageRotation_I);
            return cb_setPageRotation_I;
        }

        static void n_SetPageRotation_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards the incoming int to the virtual setter, so a managed override decides how
            // it is stored.
            __this.PageRotation = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getPageRotation' and count(parameter)=0]"
        public virtual unsafe int PageRotation {
            [Register ("getPageRotation", "()I", "GetGetPageRotationHandler")]
            get {
                const string __id = "getPageRotation.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            [Register ("setPageRotation", "(I)V", "GetSetPageRotation_IHandler")]
            set {
                const string __id = "setPageRotation.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Read-only string. Each read makes a new JNI call and a new .NET string, so a caller
        /// reading it in a loop pays for the conversion every time.
        /// </summary>
        static Delegate GetGetParentDirectoryPathHandler ()
        {
            if (cb_getParentDirectoryPath == null)
                cb_getParentDirectoryPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParentDirectoryPath);
            return cb_getParentDirectoryPath;
        }

        static IntPtr n_GetParentDirectoryPath (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ParentDirectoryPath);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getParentDirectoryPath' and count(parameter)=0]"
        public virtual unsafe string ParentDirectoryPath {
            [Register ("getParentDirectoryPath", "()Ljava/lang/String;", "GetGetParentDirectoryPathHandler")]
            get {
                const string __id = "getParentDirectoryPath.()Ljava/lang/String;";
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The delegate returns an IntPtr because java.lang.Long is an object, not the primitive J
        /// type.
        /// </summary>
        static Delegate GetGetRawModifiedDateHandler ()
        {
            if (cb_getRawModifiedDate == null)
                cb_getRawModifiedDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRawModifiedDate);
            return cb_getRawModifiedDate;
        }

        /// <summary>
        /// Returns a reference to a boxed Long. If the override returns null, Java receives null.
        /// </summary>
        static IntPtr n_GetRawModifiedDate (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle creates the local reference handed back to Java.
            return JNIEnv.ToLocalJniHandle (__this.RawModifiedDate);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getRawModifiedDate' and count(parameter)=0]"
        public virtual unsafe global::Java.Lang.Long RawModifiedDate {
            // Signature ()Ljava/lang/Long; means Java can return null here, which a primitive long
            // could not; the property is then null.
            [Register ("getRawModifiedDate", "()Ljava/lang/Long;", "GetGetRawModifiedDateHandler")]
            get {
                const string __id = "getRawModifiedDate.()Ljava/lang/Long;";
                // GetObject wraps the returned Long and takes over its reference through
                // TransferLocalRef.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// ReflowMode and RtlMode, with their setters, follow the boolean pattern of Header.
        /// </summary>
        static Delegate GetIsReflowModeHandler ()
        {
            if (cb_isReflowMode == null)
                cb_isReflowMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReflowMode);
            return cb_isReflowMode;
        }

        static bool n_IsReflowMode (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ReflowMode;
        }

        static Delegate GetSetReflowMode_ZHandler ()
        {
            if (cb_setReflowMode_Z == null)
                cb_setReflowMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetReflowMode_Z);
            return cb_setReflowMode_Z;
        }

        static void n_SetReflowMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Example: Java calls setReflowMode(false). p0 is false, and the C# ReflowMode setter
            // receives false.
            __this.ReflowMode = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='isReflowMode' and count(parameter)=0]"
        public virtual unsafe bool ReflowMode {
            [Register ("isReflowMode", "()Z", "GetIsReflowModeHandler")]
            get {
                const string __id = "isReflowMode.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
            [Register ("setReflowMode", "(Z)V", "GetSetReflowMode_ZHandler")]
            set {
                const string __id = "setReflowMode.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// ReflowTextSize is an int passed unchanged in both directions; no scaling happens in this
        /// layer.
        /// </summary>
        static Delegate GetGetReflowTextSizeHandler ()
        {
            if (cb_getReflowTextSize == null)
                cb_getReflowTextSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReflowTextSize);
            return cb_getReflowTextSize;
        }

        static int n_GetReflowTextSize (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ReflowTextSize;
        }

        static Delegate GetSetReflowTextSize_IHandler ()
        {
            if (cb_setReflowTextSize_I == null)
                cb_setReflowTextSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReflowTextSize_I);
            return cb_setReflowTextSize_I;
        }

        static void n_SetReflowTextSize_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ReflowTextSize = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getReflowTextSize' and count(parameter)=0]"
        public virtual unsafe int ReflowTextSize {
            [Register ("getReflowTextSize", "()I", "GetGetReflowTextSizeHandler")]
            get {
                const string __id = "getReflowTextSize.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            [Register ("setReflowTextSize", "(I)V", "GetSetReflowTextSize_IHandler")]
            set {
                const string __id = "setReflowTextSize.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // The setter passes the int in a one-slot block, with no clamping in this binding.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        static Delegate GetIsRtlModeHandler ()
        {
            if (cb_isRtlMode == null)
                cb_isRtlMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRtlMode);
            return cb_isRtlMode;
        }

        static bool n_IsRtlMode (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RtlMode;
        }

        static Delegate GetSetRtlMode_ZHandler ()
        {
            if (cb_setRtlMode_Z == null)
                cb_setRtlMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRtlMode_Z);
            return cb_setRtlMode_Z;
        }

        static void n_SetRtlMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RtlMode = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='isRtlMode' and count(parameter)=0]"
        public virtual unsafe bool RtlMode {
            [Register ("isRtlMode", "()Z", "GetIsRtlModeHandler")]
            get {
                const string __id = "isRtlMode.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
            [Register ("setRtlMode", "(Z)V", "GetSetRtlMode_ZHandler")]
            set {
                const string __id = "setRtlMode.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// SectionFirstPos follows the same int get/set pattern as LastPage.
        /// </summary>
        static Delegate GetGetSectionFirstPosHandler ()
        {
            if (cb_getSectionFirstPos == null)
                cb_getSectionFirstPos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSectionFirstPos);
            return cb_getSectionFirstPos;
        }

        static int n_GetSectionFirstPos (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SectionFirstPos;
        }

        static Delegate GetSetSectionFirstPos_IHandler ()
        {
            if (cb_setSectionFirstPos_I == null)
                cb_setSectionFirstPos_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSectionFirstPos_I);
            return cb_setSectionFirstPos_I;
        }

        static void n_SetSectionFirstPos_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SectionFirstPos = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getSectionFirstPos' and count(parameter)=0]"
        public virtual unsafe int SectionFirstPos {
            [Register ("getSectionFirstPos", "()I", "GetGetSectionFirstPosHandler")]
            get {
                const string __id = "getSectionFirstPos.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            [Register ("setSectionFirstPos", "(I)V", "GetSetSectionFirstPos_IHandler")]
            set {
                const string __id = "setSectionFirstPos.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// The delegate type returns long because the Java getter is ()J.
        /// </summary>
        static Delegate GetGetSizeHandler ()
        {
            if (cb_getSize == null)
                cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSize);
            return cb_getSize;
        }

        /// <summary>
        /// Size is 64-bit. The J descriptor maps to C# long, and the callback returns it directly
        /// with no conversion.
        /// </summary>
        static long n_GetSize (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Size;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getSize' and count(parameter)=0]"
        public virtual unsafe long Size {
            [Register ("getSize", "()J", "GetGetSizeHandler")]
            get {
                const string __id = "getSize.()J";
                // InvokeVirtualInt64Method keeps all 64 bits, so a value above int range, such as
                // 5000000000, passes through intact.
                return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
            }
        }

        /// <summary>
        /// SizeInfo is a string getter separate from Size; this class does not compute one from the
        /// other.
        /// </summary>
        static Delegate GetGetSizeInfoHandler ()
        {
            if (cb_getSizeInfo == null)
                cb_getSizeInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSizeInfo);
            return cb_getSizeInfo;
        }

        static IntPtr n_GetSizeInfo (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SizeInfo);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getSizeInfo' and count(parameter)=0]"
        public virtual unsafe string SizeInfo {
            [Register ("getSizeInfo", "()Ljava/lang/String;", "GetGetSizeInfoHandler")]
            get {
                const string __id = "getSizeInfo.()Ljava/lang/String;";
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// These connectors belong to the Java getType method. They are static and take different
        /// parameters from object.GetType, which the constructors call, so the two do not clash.
        /// </summary>
        static Delegate GetGetTypeHandler ()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetType);
            return cb_getType;
        }

        static int n_GetType (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Type;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getType' and count(parameter)=0]"
        public virtual unsafe int Type {
            // The property named Type is why ThresholdType above has to spell out
            // global::System.Type.
            [Register ("getType", "()I", "GetGetTypeHandler")]
            get {
                const string __id = "getType.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        static Delegate GetGetVScrollPosHandler ()
        {
            if (cb_getVScrollPos == null)
                cb_getVScrollPos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVScrollPos);
            return cb_getVScrollPos;
        }

        static int n_GetVScrollPos (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Getter callback returning the virtual VScrollPos value to Java.
            return __this.VScrollPos;
        }

        static Delegate GetSetVScrollPos_IHandler ()
        {
            if (cb_setVScrollPos_I == null)
                cb_setVScrollPos_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVScrollPos_I);
            return cb_setVScrollPos_I;
        }

        static void n_SetVScrollPos_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards p0 to the virtual setter, mirroring n_SetHScrollPos_I for the other axis.
            __this.VScrollPos = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getVScrollPos' and count(parameter)=0]"
        public virtual unsafe int VScrollPos {
            [Register ("getVScrollPos", "()I", "GetGetVScrollPosHandler")]
            get {
                const string __id = "getVScrollPos.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            [Register ("setVScrollPos", "(I)V", "GetSetVScrollPos_IHandler")]
            set {
                const string __id = "setVScrollPos.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// The delegate types carry a double, matching the D descriptor of getZoom and setZoom.
        /// </summary>
        static Delegate GetGetZoomHandler ()
        {
            if (cb_getZoom == null)
                cb_getZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetZoom);
            return cb_getZoom;
        }

        static double n_GetZoom (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The double is returned as a jdouble with no conversion in this layer.
            return __this.Zoom;
        }

        static Delegate GetSetZoom_DHandler ()
        {
            if (cb_setZoom_D == null)
                cb_setZoom_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetZoom_D);
            return cb_setZoom_D;
        }

        static void n_SetZoom_D (IntPtr jnienv, IntPtr native__this, double p0)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Example: Java calls setZoom(1.5). p0 is 1.5, and the C# Zoom setter receives 1.5
            // exactly.
            __this.Zoom = p0;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getZoom' and count(parameter)=0]"
        public virtual unsafe double Zoom {
            [Register ("getZoom", "()D", "GetGetZoomHandler")]
            get {
                const string __id = "getZoom.()D";
                // InvokeVirtualDoubleMethod returns the jdouble unchanged.
                return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
            }
            [Register ("setZoom", "(D)V", "GetSetZoom_DHandler")]
            set {
                const string __id = "setZoom.(D)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // The one-slot block holds the double, matching (D)V.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// exists is bound as a method rather than a property, but it uses the same connector and
        /// callback pattern as the getters.
        /// </summary>
        static Delegate GetExistsHandler ()
        {
            if (cb_exists == null)
                cb_exists = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Exists);
            return cb_exists;
        }

        static bool n_Exists (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual Exists, so a C# override decides the answer Java receives.
            return __this.Exists ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='exists' and count(parameter)=0]"
        [Register ("exists", "()Z", "GetExistsHandler")]
        public virtual unsafe bool Exists ()
        {
            const string __id = "exists.()Z";
            // Each call asks Java again; nothing is cached here.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        }

        /// <summary>
        /// The delegate returns an IntPtr because the Java result is an int array reference.
        /// </summary>
        static Delegate GetGetFileCountHandler ()
        {
            if (cb_getFileCount == null)
                cb_getFileCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFileCount);
            return cb_getFileCount;
        }

        static IntPtr n_GetFileCount (IntPtr jnienv, IntPtr native__this)
        {
            global::pdftron.PDF.Model.FileInfo __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Model.FileInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.NewArray copies the managed int[] into a new Java int array and returns its
            // local reference. Java sees a copy, so later changes to the managed array do not
            // reach Java.
            return JNIEnv.NewArray (__this.GetFileCount ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf.model']/class[@name='FileInfo']/method[@name='getFileCount' and count(parameter)=0]"
        [Register ("getFileCount", "()[I", "GetGetFileCountHandler")]
        public virtual unsafe int[] GetFileCount ()
        {
            const string __id = "getFileCount.()[I";
            // GetArray copies the Java int[] into a new managed int[], with the element type given
            // by typeof(int), and releases the Java reference because of TransferLocalRef. Writing
            // to the returned array does not change Java data. The cast is needed because GetArray
            // returns Array.
            return (int[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
        }

        /// <summary>
        /// Java static int constants exposed as C# const, so their values are compiled into every
        /// caller and change there only on rebuild. The values are not contiguous (1, 2, 5, 6, 7,
        /// 9, 13, 15 and -1), so code must compare against the named constants rather than loop
        /// over a range.
        /// </summary>
        public static class InterfaceConsts
        {
            [Register ("FILE_TYPE_EDIT_URI")]
            public const int FileTypeEditUri = 13;
            [Register ("FILE_TYPE_EXTERNAL")]
            public const int FileTypeExternal = 6;
            [Register ("FILE_TYPE_EXTERNAL_FOLDER")]
            public const int FileTypeExternalFolder = 9;
            [Register ("FILE_TYPE_EXTERNAL_ROOT")]
            public const int FileTypeExternalRoot = 7;
            [Register ("FILE_TYPE_FILE")]
            public const int FileTypeFile = 2;
            [Register ("FILE_TYPE_FOLDER")]
            public const int FileTypeFolder = 1;
            [Register ("FILE_TYPE_OFFICE_URI")]
            public const int FileTypeOfficeUri = 15;
            [Register ("FILE_TYPE_OPEN_URL")]
            public const int FileTypeOpenUrl = 5;
            /// <summary>
            /// -1 is the only negative value here; every other constant in this set is positive.
            /// </summary>
            [Register ("FILE_TYPE_UNKNOWN")]
            public const int FileTypeUnknown = -1;
        }
    }
}
