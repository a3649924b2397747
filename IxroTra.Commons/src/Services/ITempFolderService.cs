using System.Threading.Tasks;

namespace IxroTra.Commons.Services
{
    /// <summary>
    /// Staging folder for picked photos and attachments until they are copied to the cache.
    /// </summary>
    public interface ITempFolderService
    {
        /// <summary>
        /// Full path to the temp folder
        /// </summary>
        string TempFolderPath { get; }
        /// <summary>
        /// Removes the files in the temp folder that have ben copied
        /// to the cache.
        /// </summary>
        Task RemoveSentAttachmentCopies();
        /// <summary>
        /// Moves a media picked photo to the Temp folder
        /// </summary>
        Task<string> MovePickedPhotoToTemp(string fileName);
    }
}
