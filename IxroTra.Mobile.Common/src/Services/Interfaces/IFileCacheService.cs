namespace IxroTra.Mobile.Common.Services.Interfaces
{
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using IxroTra.Mobile.Common.Models;
    using IxroTra.Mobile.Common.Services.DocumentCache;

    /// <summary>
    /// Defines the interface for IxroTra file cache service to be implemented.
    /// </summary>
    public interface IFileCacheService
    {
        /// <summary>
        /// Gets Cached file path result by urn.
        /// </summary>
        /// <param name="cacheFile">Selected CacheFile that contains urn and funcHashUrl.</param>
        /// <param name="cancellationToken">Injected cancellation token.</param>
        /// <returns>Returns PathResult container with result of Task and path.</returns>
        Task<PathResult> GetFilePathResultAsync(CacheFile cacheFile, CancellationToken? cancellationToken = null);

        /// <summary>
        /// Add file to Cache.
        /// </summary>
        /// <param name="cacheFile">Selected CacheFile that contains urn and funcHashUrl.</param>
        /// <param name="cacheData">Stream data with bytes of caching file.</param>
        /// <param name="cancellationToken">Injected cancellation token.</param>
        /// <returns>void.</returns>
        Task Add(CacheFile cacheFile, Stream cacheData, CancellationToken? cancellationToken = null);

        /// <summary>
        /// Gets Cached file path (Stream) result by urn.
        /// </summary>
        /// <param name="cacheFile">Selected cache file instance that contains urn and funcHashUrl.</param>
        /// <param name="cancellationToken">Injected cancellation token.</param>
        /// <returns>Returns StreamResult container with result of Task and data.</returns>
        Task<StreamResult> GetFileStreamResultAsync(CacheFile cacheFile, CancellationToken? cancellationToken = null);
    }
}
