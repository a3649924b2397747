using Viewpoint.Mobile.DocumentCache.MAUI;

namespace IxroTra.Commons.Services
{
    /// <summary>
    /// Abstract class representing a file that should be cached to avoid re-download.
    /// Note that we use the term "cache" in the conceptual sense, not the technical sense - these files
    /// are actually *storred* in a permanent location - it's just represented in the application as
    /// a "cache" to reduce bandwidth usage.
    /// </summary>
    public abstract class CacheFile : Document
    {
        /// <summary>
        /// Gets or sets a value indicating whether the CacheFile is a ForHistory file.
        /// </summary>
        public bool ForHistory { get; set; }

        /// <summary>
        /// Gets or sets the extension.
        /// </summary>
        /// <value>The extension.</value>
        public string Extension { get; set; }

        /// <summary>
        /// Gets the documents to delete after updating/pulling down this file.
        /// </summary>
        /// <returns>The documents to delete.</returns>
        public abstract Task<IEnumerable<CacheFile>> DocumentsToDeleteAfterUpdating();

        /// <summary>
        /// Updates the document metadata.
        /// </summary>
        /// <returns>The document metadata.</returns>
        public abstract Task<CacheFile> UpdateDocumentMetadata();

        /// <summary>
        /// Fetches the document data async.
        /// </summary>
        /// <returns>An asynchronous result that yields the file did.</returns>
        public abstract Task<Stream> FetchDocumentDataAsync();

        /// <summary>
        /// Gets called when the document gets added.
        /// You can override this method to further process the item
        /// after it has been added to the in memory or physical cache.
        /// </summary>
        /// <returns>The document added.</returns>
        public virtual Task OnDocumentAdded()
        {
            // This is a no-op by default, so subclasses that need no post-processing need not
            // override it. DocumentCacheDelegate awaits this hook after each add.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Gets called when the document gets deleted.
        /// You can override this method to further process the item
        /// after it has been deleted from the in memory or physical cache.
        /// </summary>
        /// <returns>The document deleted.</returns>
        public virtual Task OnDocumentDeleted()
        {
            // This is a no-op by default. Files removed to free space are reported through
            // DocumentCacheDelegate.OnDocumentDeletedForSpace by file id, which does not call this
            // hook.
            return Task.CompletedTask;
        }
    }

}
