/*
 * Wraps the custom item repository for one work order, reading its custom items and saving edits
 * flagged with MarkForSending. Each call links the caller's token with the service's Token from
 * BaseService, so either can cancel. A cancellation becomes an empty list or a log entry instead
 * of an exception.
 */
using IxroTra.Commons.Interface;
using IxroTra.Models;

namespace IxroTra.Commons.Services;
public class CustomItemService(ICustomItemRepository customItemRepository, ISyncManager syncManager,
IAppSettingService appSettingService, Interface.Logger.ILogger _logger) : BaseService(syncManager, appSettingService, _logger), ICustomItemService
{
    public ICustomItemRepository CustomItemRepository { get; set; } = customItemRepository;

    /// <summary>
    /// This method gets all customItems
    /// </summary>
    /// <returns>List of CustomItem</returns>
    public async Task<List<CustomItem>> GetCustomItemsAsync(Guid workOrderId, CancellationToken cancellationToken = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, Token);

        try
        {
            List<CustomItem> response = await CustomItemRepository.GetWorkOrderCustomItems(workOrderId, linkedCts.Token).ConfigureAwait(false);

            return response;
        }
        catch (OperationCanceledException)
        {
            // On cancellation this returns an empty list, so callers cannot tell it apart from a
            // work order with no custom items. Other exceptions still propagate.
            return new List<CustomItem>();
        }
    }

    public async Task UpdateCustomItem(CustomItem customItem, CancellationToken token = default)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(token, Token);

        try
        {
            // A null item is skipped without logging.
            if (customItem != null)
            {
                customItem.MarkForSending();
                customItem.LastModified = DateTime.UtcNow;

                await CustomItemRepository.Update(customItem, linkedCts.Token).ConfigureAwait(false);
            }
       
        }
        catch (OperationCanceledException ex)
        {
            _logger.Log("Error in updating custom item " + ex.Message);
        }
    }
}
