using IxroTra.Interfaces;

namespace IxroTra.Services.PlatformServices;

/// <summary>
/// Writes a filled form PDF to the app's cache folder, named by document id, and returns its path.
/// </summary>
public class FormSaveService : IFormSaveService
{
    public string SaveForm(MemoryStream fileStream, Guid documentId)
    {
        var folder = Path.Combine(FileSystem.CacheDirectory, "Forms");
        Directory.CreateDirectory(folder);
        var path = Path.Combine(folder, $"{documentId}.pdf");
        fileStream.Position = 0;
        using (var file = File.Create(path))
        {
            fileStream.CopyTo(file);
        }
        return path;
    }
}
