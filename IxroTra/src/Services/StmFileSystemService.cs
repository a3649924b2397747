/*
 * Reports the MAUI app-data and cache directories from the FileSystem instance captured at
 * construction, and checks folder existence through System.IO.
 */
using IxroTra.Commons.Interface;

namespace IxroTra.Services;

public class StmFileSystemService : IStmFileSystemService
{
    public string AppDataDirectory => _fileSystem.AppDataDirectory;
    public string CacheDirectory => _fileSystem.CacheDirectory;

    private Microsoft.Maui.Storage.IFileSystem _fileSystem = Microsoft.Maui.Storage.FileSystem.Current;

    public bool FolderExists(string directoryPath)
    {
        return Directory.Exists(directoryPath);
    }
}
