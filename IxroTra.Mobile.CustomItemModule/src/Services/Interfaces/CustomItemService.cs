using IxroTra.Mobile.Common.Repositories;
using IxroTra.Mobile.Common.Services;
using IxroTra.Mobile.WorkOrderModule.Models;
using System;
using System.Collections.Generic;
using Unity.Attributes;
using System.Threading.Tasks;
using System.Threading;
using IxroTra.Models;

namespace IxroTra.Mobile.CustomItemModule.Services.Interfaces
{
    /// <summary>
    /// Reads and updates a work order's custom items, linking each call's token with the
    /// service-wide BaseService.Token.
    /// </summary>
    public class CustomItemService : BaseService, ICustomItemService
    {
        [Dependency]
        public ICustomItemRepository CustomItemRepository { get; set; }

        /// <summary>
        /// Gets Custom Items associated to a specific work order.
        /// </summary>
        /// <param name="workOrderId">Id of work order to retrieve custom items for</param>
        /// <param name="cancellationToken">Token to cancel the task</param>
        /// <returns>a list of custom items associated to the work order</returns>
        public async Task<List<CustomItem>> GetCustomItemsAsync(Guid workOrderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The linked source cancels when either the caller's token or BaseService.Token is
            // cancelled, and is disposed when the call ends.
            using (CancellationTokenSource linkedCts =
                CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, BaseService.Token))
            {
                try
                {
                    var result = await CustomItemRepository.GetWorkOrderCustomItems(workOrderId, linkedCts.Token)
                        .ConfigureAwait(false);
                    return result;
                }
                catch (OperationCanceledException)
                {
                    // Cancellation from either token yields an empty list instead of throwing, so
                    // callers cannot tell a cancelled read from a work order with no items.
                    return new List<CustomItem>();
                }
            }
        }

        /// <summary>
        /// Updates the custom item
        /// </summary>
        /// <param name="customItem">the custom item to update</param>
        /// <param name="token">optional cancellation token</param>
        public async Task UpdateCustomItem(CustomItem customItem, CancellationToken token = default(CancellationToken))
        {
            using (CancellationTokenSource linkedCts =
                CancellationTokenSource.CreateLinkedTokenSource(token, BaseService.Token))
            {
                try
                {
                    // A null item is ignored silently, with nothing stamped, saved or logged.
                    if (customItem != null)
                    {
                        // The item is marked for sending and stamped with UTC time before the
                        // save, so a cancelled save still leaves these changes on the in-memory
                        // object.
                        customItem.MarkForSending();
                        customItem.LastModified = DateTime.UtcNow;
                        await CustomItemRepository.Update(customItem, linkedCts.Token).ConfigureAwait(false);
                    }

                }
                catch (OperationCanceledException crex)
                {
                    // Only cancellation is caught here; any other exception from the repository
                    // reaches the caller.
                    Logger.Log("Error in updating custom item " + crex.Message);
                }
            }
        }
    }
}
