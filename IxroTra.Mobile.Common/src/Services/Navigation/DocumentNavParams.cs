using System;

namespace IxroTra.Mobile.Common.Services.Navigation
{
    /// <summary>
    /// Keys for passing document and media values between screens. Each value is a string used as a
    /// navigation parameter name, so the sending and receiving pages must use the same field.
    /// Changing a string breaks any page still reading the old key, and two fields must never share
    /// a value or one parameter would overwrite the other.
    /// </summary>
    public struct DocumentNavParams
    {
        /// <summary>
        /// Document
        /// </summary>
        public static readonly string Document = "Document";
        /// <summary>
        /// Properties
        /// </summary>
        public static readonly string Properties = "Properties";
        /// <summary>
        /// Native Viewer
        /// </summary>
        public static readonly string NativeViewer = "NativeViewer";
        /// <summary>
        /// WebViewer
        /// </summary>
        public static readonly string WebViewer = "WebViewer";
        /// <summary>
        /// IsPreviewable
        /// </summary>
        public static readonly string IsPreviewable = "IsPreviewable";

        /// <summary>
        /// The last visited folder
        /// </summary>
        public static readonly string LastVisitedFolder = "LastVisitedFolder";

        /// <summary>
        /// The last visited document
        /// </summary>
        public static readonly string LastVisitedDocument = "LastVisitedDocument";

        /// <summary>
        /// A list of documents
        /// </summary>
        public static readonly string NewDocuments = "NewDocuments";

        /// <summary>
        /// Media Files to be added
        /// </summary>
        public static readonly string MediaFiles = "MediaFiles";

        /// <summary>
        /// Single Media File to be added
        /// </summary>
        public static readonly string MediaFile = "MediaFile";
    }
}
