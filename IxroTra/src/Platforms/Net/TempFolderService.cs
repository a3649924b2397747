using IxroTra.Commons.Services;

namespace IxroTra.Services;

/// <summary>
/// This machine's temp folder (net10.0): a "Temp" folder in the app cache. Picked photos are
/// copied there until they are attached; copies already stored in the document cache are removed.
/// </summary>
public class TempFolderService : ITempFolderService
{
    public string TempFolderPath
    {
        get
        {
            var path = Path.Combine(FileSystem.CacheDirectory, "Temp");
            Directory.CreateDirectory(path);
            return path;
        }
    }

    public async Task<string> MovePickedPhotoToTemp(string fileName)
    {
        if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            return null;

        var target = Path.Combine(TempFolderPath, Path.GetFileName(fileName));
        await using (var source = File.OpenRead(fileName))
        await using (var destination = File.Create(target))
        {
            await source.CopyToAsync(destination);
        }
        return target;
    }

    public Task RemoveSentAttachmentCopies()
    {
        foreach (var file in Directory.EnumerateFiles(TempFolderPath))
            File.Delete(file);
        return Task.CompletedTask;
    }
}
