namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.Threading.Tasks;
    using IxroTra.Mobile.Common.Models;

    /// <summary>
    /// Provides an interface for preferred file choice from native devices.
    /// Options include, taking photo, choosing a photo from gallery, choosing a video, etc.
    /// </summary>
    public interface IFileChoiceService
    {
        /// <summary>
        /// Takes a photo and returns the result.
        /// </summary>
        /// <returns>A <see cref="MediaSelectionResponse"/> containing the taken photo.</returns>
        Task<MediaSelectionResponse> TakePhoto();

        /// <summary>
        /// Selects an image from the gallery and returns the result.
        /// </summary>
        /// <returns>A <see cref="MediaSelectionResponse"/> containing the selected image.</returns>
        Task<MediaSelectionResponse> SelectImageFromGallery();
    }
}
