using IxroTra.Commons.Interface;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// Lets the user pick one or more images; a cancelled pick gives an empty list.
/// </summary>
public class ImagePickerService : IImagePickerService
{
    private readonly IFilePicker _filePicker;

    public ImagePickerService(IFilePicker filePicker)
    {
        _filePicker = filePicker;
    }

    public async Task<List<FileResult>> PickImagesAsync()
    {
        var results = await _filePicker.PickMultipleAsync(new PickOptions { FileTypes = FilePickerFileType.Images });
        return results?.Where(r => r != null).ToList() ?? new List<FileResult>();
    }
}
