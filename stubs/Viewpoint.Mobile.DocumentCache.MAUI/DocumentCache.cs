// Stand-in for the Viewpoint.Mobile.DocumentCache.MAUI package (not served): a document cache that keeps
// downloaded documents as files under the app's data folder (LocalStorage/DocumentCache/RecentlyUsed,
// named "<FileId>.<Extension>", where the app also looks for them), fetches missing ones through its
// delegate, and deletes the least recently used files when the cache grows past its size limit.
using Viewpoint.Mobile.MAUI.Storage;

namespace Viewpoint.Mobile.DocumentCache.MAUI;

/// <summary>A document the cache can hold, known by its file id.</summary>
public abstract partial class Document
{
    public Guid FileId { get; set; }
}

/// <summary>Where the cache lives and how large it may grow.</summary>
public partial class DocumentCacheOptions
{
    /// <param name="rootFolderPath">The folder that holds the cache; empty means the app's data folder.</param>
    /// <param name="maxCacheSizeInBytes">The size past which the least recently used files are deleted.</param>
    public DocumentCacheOptions(string rootFolderPath, long maxCacheSizeInBytes)
    {
        RootFolderPath = rootFolderPath;
        MaxCacheSizeInBytes = maxCacheSizeInBytes;
    }

    public string RootFolderPath { get; }
    public long MaxCacheSizeInBytes { get; }
}

/// <summary>What the cache asks of the app: fetching data, metadata, and hearing of adds and deletes.</summary>
public partial interface IDocumentCacheDelegate<T> where T : Document
{
    Task<IEnumerable<T>> DocumentsToDeleteAfterUpdating(T document);
    Task<Stream> FetchDocumentDataAsync(T document);
    bool IsOffline();
    Task OnDocumentAdded(T document);
    Task OnDocumentDeleted(T document);
    Task OnDocumentDeletedForSpace(Guid fileID);
    Task<T> UpdateDocumentMetadata(T requestedDocument);
}

public partial interface IDocumentCache<T> where T : Document
{
    /// <summary>The local path of the document, fetched first when it is not cached; null when it cannot be had.</summary>
    Task<string> GetFilePathAsync(T document);

    /// <summary>A read stream over the document, fetched first when it is not cached; null when it cannot be had.</summary>
    Task<Stream> GetFileStreamAsync(T document);
}

public partial interface IDocumentCacheWriter<T> where T : Document
{
    Task Add(T document, Stream data);
    Task Delete(T document);
}

public partial class DocumentCache<T> : IDocumentCache<T>, IDocumentCacheWriter<T> where T : Document
{
    private readonly IDocumentCacheDelegate<T> _delegate;
    private readonly DocumentCacheOptions _options;
    private readonly SemaphoreSlim _lock = new(1, 1);
    private string _folder;

    public DocumentCache(IDocumentCacheDelegate<T> cacheDelegate, DocumentCacheOptions options)
    {
        _delegate = cacheDelegate ?? throw new ArgumentNullException(nameof(cacheDelegate));
        _options = options ?? throw new ArgumentNullException(nameof(options));
    }

    private string Folder
    {
        get
        {
            if (_folder == null)
            {
                var root = string.IsNullOrEmpty(_options.RootFolderPath)
                    ? new Viewpoint.Mobile.MAUI.Storage.FileSystem(null).LocalStorage.Path
                    : _options.RootFolderPath;
                _folder = Path.Combine(root, "DocumentCache", "RecentlyUsed");
            }
            Directory.CreateDirectory(_folder);
            return _folder;
        }
    }

    public async Task<string> GetFilePathAsync(T document)
    {
        var path = FindCachedFile(document);
        if (path != null)
        {
            File.SetLastAccessTimeUtc(path, DateTime.UtcNow);
            return path;
        }
        if (_delegate.IsOffline())
            return null;

        var updated = await _delegate.UpdateDocumentMetadata(document) ?? document;
        using (var data = await _delegate.FetchDocumentDataAsync(updated))
        {
            if (data == null)
                return null;
            path = await StoreAsync(updated, data);
        }
        await _delegate.OnDocumentAdded(updated);

        var stale = await _delegate.DocumentsToDeleteAfterUpdating(updated);
        foreach (var old in stale ?? Enumerable.Empty<T>())
        {
            if (old.FileId != updated.FileId)
                await Delete(old);
        }
        return path;
    }

    public async Task<Stream> GetFileStreamAsync(T document)
    {
        var path = await GetFilePathAsync(document);
        return path == null ? null : File.OpenRead(path);
    }

    public async Task Add(T document, Stream data)
    {
        if (data == null)
            throw new ArgumentNullException(nameof(data));
        await StoreAsync(document, data);
        await _delegate.OnDocumentAdded(document);
    }

    public async Task Delete(T document)
    {
        var path = FindCachedFile(document);
        if (path == null)
            return;
        File.Delete(path);
        await _delegate.OnDocumentDeleted(document);
    }

    /// <summary>Writes the data under the document's name, then trims the cache to its size limit.</summary>
    private async Task<string> StoreAsync(T document, Stream data)
    {
        var path = Path.Combine(Folder, FileName(document));
        var temp = path + ".part";
        await _lock.WaitAsync();
        try
        {
            using (var file = File.Create(temp))
            {
                await data.CopyToAsync(file);
            }
            var size = new FileInfo(temp).Length;
            if (size > _options.MaxCacheSizeInBytes)
            {
                File.Delete(temp);
                throw new OverflowException($"Document {document.FileId} ({size} bytes) is larger than the cache ({_options.MaxCacheSizeInBytes} bytes).");
            }
            foreach (var other in Directory.GetFiles(Folder, document.FileId + ".*"))
            {
                if (other != temp)
                    File.Delete(other);
            }
            File.Move(temp, path, true);
            await TrimAsync(path);
        }
        finally
        {
            _lock.Release();
        }
        return path;
    }

    /// <summary>Deletes the least recently used files (never the one just stored) while the cache is over its limit.</summary>
    private async Task TrimAsync(string keep)
    {
        var files = new DirectoryInfo(Folder).GetFiles()
            .Where(f => f.FullName != keep && !f.Name.EndsWith(".part"))
            .OrderBy(f => f.LastAccessTimeUtc)
            .ToList();
        var total = files.Sum(f => f.Length) + new FileInfo(keep).Length;
        foreach (var file in files)
        {
            if (total <= _options.MaxCacheSizeInBytes)
                break;
            total -= file.Length;
            file.Delete();
            if (Guid.TryParse(Path.GetFileNameWithoutExtension(file.Name), out var fileId))
                await _delegate.OnDocumentDeletedForSpace(fileId);
        }
    }

    private string FindCachedFile(T document)
    {
        var path = Path.Combine(Folder, FileName(document));
        return File.Exists(path) ? path : null;
    }

    /// <summary>
    /// "<FileId>.<Extension>": the extension comes from the document's own Extension property when its
    /// type has one (the app's cache files do), as the app reads cached files by that name.
    /// </summary>
    private static string FileName(T document)
    {
        var extension = document.GetType().GetProperty("Extension", typeof(string))?.GetValue(document) as string;
        return string.IsNullOrEmpty(extension) ? document.FileId.ToString() : $"{document.FileId}.{extension.TrimStart('.')}";
    }
}
