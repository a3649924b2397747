/*
 * Exposes a Java class's integer request codes to C# as compile-time constants and binds that Java
 * class so .NET can create or wrap instances of it. The constants are literal values, each number
 * from 10001 to 10015 used once, so reading them from C# never crosses JNI. The Register attribute
 * on each constant ties it to its Java field name. A single static descriptor locates the Java
 * class by its JNI name, and the class handle, threshold members and the parameterless constructor
 * all read from it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF.Tools.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']"
    [Register("com/pdftron/pdf/utils/RequestCode", DoNotGenerateAcw=true)]
    public class RequestCode : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='DOCUMENT_TREE']"
        [Register ("DOCUMENT_TREE")]
        public const int DocumentTree = (int) 10006;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='MERGE_FILE_LIST']"
        [Register ("MERGE_FILE_LIST")]
        public const int MergeFileList = (int) 10012;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='MOVE_FILE_LIST']"
        [Register ("MOVE_FILE_LIST")]
        public const int MoveFileList = (int) 10008;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='MOVE_FILE']"
        [Register ("MOVE_FILE")]
        public const int MoveFile = (int) 10007;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='PICK_PDF_FILE']"
        [Register ("PICK_PDF_FILE")]
        public const int PickPdfFile = (int) 10004;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='PICK_PHOTO_CAM']"
        [Register ("PICK_PHOTO_CAM")]
        public const int PickPhotoCam = (int) 10003;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='PRINT']"
        [Register ("PRINT")]
        public const int Print = (int) 10005;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='RECORD_AUDIO']"
        [Register ("RECORD_AUDIO")]
        public const int RecordAudio = (int) 10015;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='SELECT_BLANK_DOC_FOLDER']"
        [Register ("SELECT_BLANK_DOC_FOLDER")]
        public const int SelectBlankDocFolder = (int) 10009;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='SELECT_FILE']"
        [Register ("SELECT_FILE")]
        public const int SelectFile = (int) 10011;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='SELECT_PHOTO_DOC_FOLDER']"
        [Register ("SELECT_PHOTO_DOC_FOLDER")]
        public const int SelectPhotoDocFolder = (int) 10010;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='SETTINGS']"
        [Register ("SETTINGS")]
        public const int Settings = (int) 10013;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='STORAGE_1']"
        [Register ("STORAGE_1")]
        public const int Storage1 = (int) 10001;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='STORAGE_2']"
        [Register ("STORAGE_2")]
        public const int Storage2 = (int) 10002;
        // Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/field[@name='USER_VOICE']"
        [Register ("USER_VOICE")]
        public const int UserVoice = (int) 10014;
        /// <summary>
        /// Static, so the Java class is looked up by its JNI name once per type and shared by every
        /// member below; the typeof argument pairs it with this managed type.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/utils/RequestCode", typeof (RequestCode));
        /// <summary>
        /// Hides the inherited class_ref with this type's own Java class handle, so code reaching
        /// it through RequestCode gets this class and not the base Java object class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Returning this type's descriptor makes inherited JNI dispatch resolve methods on this
        /// Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        /// <summary>
        /// Together with ThresholdType, names the Java class and managed type of this binding for
        /// the base class to compare against.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
        /// <summary>
        /// Wraps a Java object that already exists; transfer tells the base whether the wrapper
        /// takes ownership of that reference or leaves it with the caller.
        /// </summary>
        protected RequestCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.pdftron.pdf.utils']/class[@name='RequestCode']/constructor[@name='RequestCode' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe RequestCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java object already exists for this wrapper, so
            // creating a second one is skipped.
            if (Handle != IntPtr.Zero)
                return;
            // Starts creation with the no-argument constructor signature, passing the runtime
            // type, which may be a managed subclass.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The wrapper takes over the local reference returned by the start step, so it is not
            // released separately.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction with the same signature; it needs the handle set just above,
            // so these three steps must stay in this order.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }
    }
}
