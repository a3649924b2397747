namespace IxroTra.Mobile.Common.Services.Interfaces
{
    /// <summary>
    /// Defines a service to handle image preview nuances.
    /// </summary>
    public interface IImagePreviewService
    {
        /// <summary>
        /// Gets a value indicating whether or not the requested file is loadable.
        /// </summary>
        /// <param name="filepath">A file path for an image.</param>
        /// <returns>A <see cref="bool"/> indicating whether or not the supplied image should load.</returns>
        bool IsLoadable(string filepath);
    }
}
