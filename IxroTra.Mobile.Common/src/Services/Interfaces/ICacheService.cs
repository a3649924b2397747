/*
 * Declares a generic cache contract over ModelBase types. Add stores a Stream for an item, and two
 * reads return a PathResult or a StreamResult for that item, each with a forHistory flag that
 * defaults to false.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Models;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Services.Interfaces
{

	/// <summary>
	/// Generic interface for Cache services 
	/// </summary>
    public interface ICacheService<T> where T : ModelBase
    {
        Task<PathResult> GetFilePathResultAsync(T cacheItem, bool forHistory = false, CancellationToken cancellationToken = default(CancellationToken));
        Task Add(T cacheItem, Stream cacheData, CancellationToken cancellationToken = default(CancellationToken));
        Task<StreamResult> GetFileStreamResultAsync(T cacheItem, bool forHistory = false, CancellationToken cancellationToken = default(CancellationToken));
    }
}
