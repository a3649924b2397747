/*
 * Custom item storage per work order. It covers lists and a count, recording a send failure with
 * its error code and message, dropping local changes, and bulk create.
 */
using IxroTra.Commons.Models;
using IxroTra.Models;

namespace IxroTra.Commons.Interface;

public interface ICustomItemRepository : IRepository<CustomItem>, ISyncableModelRepository<CustomItem>
{
    Task<List<CustomItem>> GetWorkOrderCustomItems(IEnumerable<Guid> workOrderIds, CancellationToken token);
    /// <summary>
    /// Unlike the overload for many work order ids, this single-id overload makes the token
    /// optional.
    /// </summary>
    Task<List<CustomItem>> GetWorkOrderCustomItems(Guid workOrderId, CancellationToken token = default);
    Task<int> GetWorkOrderCustomItemsCount(Guid workOrderId, CancellationToken token = default);
    Task UpdateFailedToSend(CustomItem customItem, int syncErrorCode, string? syncErrorMessage, CancellationToken token = default);
    Task DiscardLocalChanges(CustomItem customItem, CancellationToken token = default);
    Task<bool> CreateAllCustomItems(List<CustomItem> items, CancellationToken token);
}
