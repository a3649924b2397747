/*
 * Declares image preview helpers: a loadability check on a path, resizing of an in-memory image,
 * and HEIC decoding to given dimensions.
 */
namespace IxroTra.Commons.Interface
{
    public interface IImagePreviewService
    {
        bool IsLoadable(string filepath);
        MemoryStream ResizeImage(MemoryStream imageData, int width, int height, string imageFilePath);
        MemoryStream DecodeHeicImage(string filePath, int width, int height);
    }
}
