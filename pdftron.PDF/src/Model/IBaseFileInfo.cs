/*
 * Binds a Java file-description type as a C# interface, turning Java getters and setters into
 * properties. The Register attribute on every accessor names its Java method, its JNI signature
 * and a connector on the invoker type in the Tools assembly. Most properties are read-only;
 * Hidden, IsPackage and IsSecured also bind setters. Exists stays a method because it maps to
 * exists().
 */
using Android.Runtime;

namespace pdftron.PDF.Model
{

	[Register ("com/pdftron/pdf/model/BaseFileInfo", "", "pdftron.PDF.Model.IBaseFileInfoInvoker")]
	public interface IBaseFileInfo : Android.Runtime.IJavaObject, System.IDisposable
	{

		string AbsolutePath {
			[Register ("getAbsolutePath", "()Ljava/lang/String;", "GetGetAbsolutePathHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] get;
		}

		string FileName {
			[Register ("getFileName", "()Ljava/lang/String;", "GetGetFileNameHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] get;
		}

		/// <summary>
		/// FileType returns a raw Java int (JNI I), not an enum, so callers work with integer
		/// codes.
		/// </summary>
		int FileType {
			[Register ("getFileType", "()I", "GetGetFileTypeHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] get;
		}

		bool Hidden {
			[Register ("isHidden", "()Z", "GetIsHiddenHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] get;
			[Register ("setHidden", "(Z)V", "GetSetHidden_ZHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] set;
		}

		string Identifier {
			[Register ("getIdentifier", "()Ljava/lang/String;", "GetGetIdentifierHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] get;
		}

		bool IsDirectory {
			[Register ("isDirectory", "()Z", "GetIsDirectoryHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] get;
		}

		bool IsPackage {
			[Register ("isPackage", "()Z", "GetIsPackageHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] get;
			[Register ("setIsPackage", "(Z)V", "GetSetIsPackage_ZHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] set;
		}

		bool IsSecured {
			[Register ("isSecured", "()Z", "GetIsSecuredHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] get;
			[Register ("setIsSecured", "(Z)V", "GetSetIsSecured_ZHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] set;
		}

		/// <summary>
		/// ModifiedDate comes back as a java.lang.String rather than a date type, so any parsing is
		/// left to the caller.
		/// </summary>
		string ModifiedDate {
			[Register ("getModifiedDate", "()Ljava/lang/String;", "GetGetModifiedDateHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] get;
		}

		/// <summary>
		/// Size uses JNI J, a 64-bit Java long matching the C# long; SizeInfo below is a separate
		/// string getter, not derived here.
		/// </summary>
		long Size {
			[Register ("getSize", "()J", "GetGetSizeHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] get;
		}

		string SizeInfo {
			[Register ("getSizeInfo", "()Ljava/lang/String;", "GetGetSizeInfoHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")] get;
		}

		[Register ("exists", "()Z", "GetExistsHandler:pdftron.PDF.Model.IBaseFileInfoInvoker, Tools")]
		bool Exists ();
	}
}
