namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Threading.Tasks;
    using IxroTra.Mobile.Common.Models;
    using Viewpoint.Mobile.Storage;

    /// <summary>
    /// Defines the interface for demo mode services to be implemented.
    /// </summary>
    public interface IDemoModeService
    {
        /// <summary>
        /// Gets the name of the demo image file.
        /// </summary>
        string DemoImageFileName { get; }

        /// <summary>
        /// Signals that we are entering demo mode.
        /// </summary>
        /// <returns>Awaitable task.</returns>
        Task EnterDemoMode();

        /// <summary>
        /// Resumate a 'saved' demo mode state.
        /// </summary>
        void ResumeDemoMode();

        /// <summary>
        /// Resumes the login state that we were in.
        /// </summary>
        void ResumeLoginMode();

        /// <summary>
        /// Opposite of enable demo mode. Resets the demo mode state to mirror normal mode.
        /// </summary>
        void ExitDemoMode();

        /// <summary>
        /// Saves an image to temp folder to use as a demo image attachment.
        /// </summary>
        /// <param name="destinationFolder">Where to save demo image to.</param>
        /// <returns>A <see cref="Task{IFile}"/> object.</returns>
        Task<IFile> SaveDemoImageAttachment(IFolder destinationFolder);

        /// <summary>
        /// Gets whether or not we are currently in demo mode.
        /// </summary>
        /// <returns>A boolean indicating whether or not we are currently in demo mode.</returns>
        bool IsInDemoMode();

        /// <summary>
        /// Saves an pdf to temp folder to use as a demo pdf attachment.
        /// </summary>
        /// <param name="destinationFolder">Where to save demo pdf to.</param>
        /// <returns>A <see cref="Task{IFile}"/> object.</returns>
        Task<IFile> SaveDemoPdfAttachment(IFolder destinationFolder);
    }
}
