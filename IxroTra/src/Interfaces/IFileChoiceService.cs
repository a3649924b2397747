/*
 * Contract for taking a photo or picking an image or file from the gallery, each returning a
 * MediaSelectionResponse asynchronously.
 */
using IxroTra.Commons.Models;

namespace IxroTra.Interfaces;

public interface IFileChoiceService
{
    Task<MediaSelectionResponse> TakePhoto();

    Task<MediaSelectionResponse> SelectImageFromGallery();

    Task<MediaSelectionResponse> SelectFileFromGallery();
}
