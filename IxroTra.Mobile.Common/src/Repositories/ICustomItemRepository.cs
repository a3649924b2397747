/*
 * Declares the storage contract for CustomItem records, combining IRepository and
 * ISyncableModelRepository with reads and counts by work order, sync-error recording, discarding
 * local changes and bulk creation. Every member is asynchronous and takes a CancellationToken.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;

namespace IxroTra.Mobile.Common.Repositories
{
	public interface ICustomItemRepository : IRepository<CustomItem>, ISyncableModelRepository<CustomItem>
	{
        /// <summary>
        /// The many-ids overload has no default token, so callers must pass one, unlike the
        /// single-id overload below.
        /// </summary>
        Task<List<CustomItem>> GetWorkOrderCustomItems(IEnumerable<System.Guid> workOrderIds, CancellationToken token);
        Task<List<CustomItem>> GetWorkOrderCustomItems(System.Guid workOrderId, CancellationToken token = default(CancellationToken));
        Task<int> GetWorkOrderCustomItemsCount(System.Guid workOrderId, CancellationToken token = default(CancellationToken));
        /// <summary>
        /// Takes the item together with a numeric error code and a message string in one call.
        /// </summary>
        Task UpdateFailedToSend(CustomItem customItem, int syncErrorCode, string syncErrorMessage, CancellationToken token = default(CancellationToken));
        Task DiscardLocalChanges(CustomItem customItem, CancellationToken token = default(CancellationToken));
        /// <summary>
        /// The only member here with a bool result; it also needs an explicit token.
        /// </summary>
        Task<bool> CreateAllCustomItems(List<CustomItem> items, CancellationToken token);
    }
}
