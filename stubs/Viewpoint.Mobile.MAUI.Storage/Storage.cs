// Stand-in for the Viewpoint.Mobile.MAUI.Storage package (not served): IFileSystem, IFolder, IFile and
// CreationCollisionOption over System.IO; LocalStorage is the app's data folder (MAUI's
// FileSystem.AppDataDirectory).
namespace Viewpoint.Mobile.MAUI.Storage;

/// <summary>What to do when a file or folder of the same name already exists.</summary>
public enum CreationCollisionOption
{
    GenerateUniqueName = 0,
    ReplaceExisting = 1,
    FailIfExists = 2,
    OpenIfExists = 3,
}

/// <summary>What a name stands for in a folder.</summary>
public enum ExistenceCheckResult
{
    NotFound = 0,
    FileExists = 1,
    FolderExists = 2,
}

public partial interface IFileSystem
{
    /// <summary>The app's own data folder.</summary>
    IFolder LocalStorage { get; }

    /// <summary>The folder at an absolute path, or null when it does not exist.</summary>
    Task<IFolder> GetFolderFromPathAsync(string path, CancellationToken cancellationToken = default);
}

public partial interface IFolder
{
    string Name { get; }
    string Path { get; }
    Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default);
    Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default);
    Task<IFile> GetFileAsync(string name, CancellationToken cancellationToken = default);
    Task<ExistenceCheckResult> CheckExistsAsync(string name, CancellationToken cancellationToken = default);
}

public partial interface IFile
{
    string Name { get; }
    string Path { get; }
    Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default);
    Task<string> ReadAllTextAsync(CancellationToken cancellationToken = default);
    Task DeleteAsync(CancellationToken cancellationToken = default);
}

/// <summary>The file system of this device, rooted at MAUI's app data folder.</summary>
public partial class FileSystem : IFileSystem
{
    private readonly Microsoft.Maui.Storage.IFileSystem _mauiFileSystem;

    /// <summary>Takes MAUI's file system service (the app registers FileSystem.Current); null means FileSystem.Current.</summary>
    public FileSystem(Microsoft.Maui.Storage.IFileSystem mauiFileSystem)
    {
        _mauiFileSystem = mauiFileSystem;
    }

    public IFolder LocalStorage
    {
        get
        {
            var path = (_mauiFileSystem ?? Microsoft.Maui.Storage.FileSystem.Current).AppDataDirectory;
            Directory.CreateDirectory(path);
            return new FileSystemFolder(path);
        }
    }

    public Task<IFolder> GetFolderFromPathAsync(string path, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        IFolder folder = Directory.Exists(path) ? new FileSystemFolder(path) : null;
        return Task.FromResult(folder);
    }
}

/// <summary>A folder on disk.</summary>
public partial class FileSystemFolder : IFolder
{
    public FileSystemFolder(string path)
    {
        Path = System.IO.Path.GetFullPath(path);
    }

    public string Name => System.IO.Path.GetFileName(Path.TrimEnd(System.IO.Path.DirectorySeparatorChar));
    public string Path { get; }

    public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        var path = System.IO.Path.Combine(Path, desiredName);
        if (File.Exists(path))
        {
            switch (option)
            {
                case CreationCollisionOption.FailIfExists:
                    throw new IOException($"File already exists: {path}");
                case CreationCollisionOption.OpenIfExists:
                    return Task.FromResult<IFile>(new FileSystemFile(path));
                case CreationCollisionOption.GenerateUniqueName:
                    path = UniquePath(desiredName, File.Exists);
                    break;
            }
        }
        Directory.CreateDirectory(Path);
        File.WriteAllBytes(path, Array.Empty<byte>());
        return Task.FromResult<IFile>(new FileSystemFile(path));
    }

    public Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        var path = System.IO.Path.Combine(Path, desiredName);
        if (Directory.Exists(path))
        {
            switch (option)
            {
                case CreationCollisionOption.FailIfExists:
                    throw new IOException($"Folder already exists: {path}");
                case CreationCollisionOption.ReplaceExisting:
                    Directory.Delete(path, true);
                    break;
                case CreationCollisionOption.GenerateUniqueName:
                    path = UniquePath(desiredName, Directory.Exists);
                    break;
            }
        }
        Directory.CreateDirectory(path);
        return Task.FromResult<IFolder>(new FileSystemFolder(path));
    }

    public Task<IFile> GetFileAsync(string name, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        var path = System.IO.Path.Combine(Path, name);
        if (!File.Exists(path))
            throw new FileNotFoundException($"File not found: {path}", path);
        return Task.FromResult<IFile>(new FileSystemFile(path));
    }

    public Task<ExistenceCheckResult> CheckExistsAsync(string name, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        var path = System.IO.Path.Combine(Path, name);
        var result = File.Exists(path) ? ExistenceCheckResult.FileExists
            : Directory.Exists(path) ? ExistenceCheckResult.FolderExists
            : ExistenceCheckResult.NotFound;
        return Task.FromResult(result);
    }

    private string UniquePath(string desiredName, Func<string, bool> exists)
    {
        var stem = System.IO.Path.GetFileNameWithoutExtension(desiredName);
        var extension = System.IO.Path.GetExtension(desiredName);
        for (var i = 2; ; i++)
        {
            var candidate = System.IO.Path.Combine(Path, $"{stem} ({i}){extension}");
            if (!exists(candidate))
                return candidate;
        }
    }
}

/// <summary>A file on disk.</summary>
public partial class FileSystemFile : IFile
{
    public FileSystemFile(string path)
    {
        Path = System.IO.Path.GetFullPath(path);
    }

    public string Name => System.IO.Path.GetFileName(Path);
    public string Path { get; }

    public Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        var mode = fileAccess == FileAccess.Read ? FileMode.Open : FileMode.OpenOrCreate;
        var share = fileAccess == FileAccess.Read ? FileShare.Read : FileShare.None;
        return Task.FromResult<Stream>(new FileStream(Path, mode, fileAccess, share));
    }

    public Task<string> ReadAllTextAsync(CancellationToken cancellationToken = default)
    {
        return File.ReadAllTextAsync(Path, cancellationToken);
    }

    public Task DeleteAsync(CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        if (!File.Exists(Path))
            throw new FileNotFoundException($"File not found: {Path}", Path);
        File.Delete(Path);
        return Task.CompletedTask;
    }
}
