using IxroTra.Commons.Helpers;

namespace IxroTra.Commons.Models;

/// <summary>
/// Wraps a picked file, keeping its path and the platform FileResult used to reopen it.
/// </summary>
public class DocsMediaFile
{
    public string FilePath { get; set; }
    public FileResult? FileResult { get; set; }

    public DocsMediaFile(FileResult fileResult)
    {
        // A null fileResult leaves both FilePath and FileResult null.
        FilePath = fileResult?.FullPath;
        FileResult = fileResult;
    }

    /// <summary>
    /// The pickers hand over a local copy at FilePath, which is read where it lies; the platform's
    /// stream is used when there is no such file.
    /// </summary>
    public async Task <Stream> GetFileStream()
    {
        return File.Exists(FilePath) ? File.OpenRead(FilePath) : await FileResult.OpenReadAsync();
    }

    /// <summary>
    /// Copies the file into the app's documents folder under its own file name and points FilePath
    /// at the copy, overwriting any file of that name.
    /// </summary>
    public async Task FilePathForiOSFiles()
    {
        var stream = await FileResult.OpenReadAsync();
        var doc = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        var newFilePath = Path.Combine(doc, FileResult.FileName);
        File.WriteAllBytes(newFilePath, FileHelper.ReadFully(stream));
        FilePath = newFilePath;
    }
}
