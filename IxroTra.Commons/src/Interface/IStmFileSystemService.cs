namespace IxroTra.Commons.Interface;

/// <summary>
/// Service to handle common filesystem actions
/// </summary>
public interface IStmFileSystemService
{
    /// <summary>
    /// The path to the application data directory of the platform
    /// </summary>
    string AppDataDirectory { get; }

    /// <summary>
    /// The path to the cache directory of the application
    /// </summary>
    string CacheDirectory { get; }

    /// <summary>
    /// Returns a value indicating whether the folder exist
    /// </summary>
    /// <param name="folderPath">The folder path to check if it exist</param>
    /// <returns>Returns a bool value indicating whether the path exist</returns>
    bool FolderExists(string folderPath);
}
