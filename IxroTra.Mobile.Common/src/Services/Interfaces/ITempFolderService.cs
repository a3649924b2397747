namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Threading.Tasks;

    /// <summary>
    /// Defines the services that manage our TempFolder management
    /// </summary>
    public interface ITempFolderService
    {
        /// <summary>
        /// Gets the path of the temp folder of the current device.
        /// </summary>
        string TempFolderPath { get; }

        /// <summary>
        /// Removes attachment copies from the temp folder after they've been sent to the server.
        /// Only removes temp folder copies that are old or in the outbox if they have been copied over to SD card.
        /// </summary>
        /// <returns>An awaitable <see cref="Task"/>.</returns>
        Task RemoveSentAttachmentCopies();

        /// <summary>
        /// Clears all from temp folder for MediaPlugin after Platform picture is picked
        /// when user cancels, cleared temp folders from Media plugin avoid to keep stale temp files
        /// </summary>
        /// <param name="fileName">Export Mobile set file name</param>
        /// <returns>moved file path</returns>
        Task<string> MovePickedPhotoToTemp(string fileName);
    }
}
