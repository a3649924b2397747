/*
 * Lets callers pick images asynchronously and receive a list of file results.
 */
namespace IxroTra.Commons.Interface
{
    public interface IImagePickerService
    {
        Task<List<FileResult>> PickImagesAsync();
    }
}
