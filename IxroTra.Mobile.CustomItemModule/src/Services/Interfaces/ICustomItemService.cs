using IxroTra.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.CustomItemModule.Services.Interfaces
{
    /// <summary>
    /// Reads and updates custom items for a work order.
    /// </summary>
    public interface ICustomItemService
    {
        /// <summary>
        /// Gets Custom Items associated to a specific work order.
        /// </summary>
        /// <param name="customItemId">Id of work order to retrieve custom items for</param>
        /// <param name="cancellationToken">Token to cancel the task</param>
        /// <returns>a list of custom items associated to the work order</returns>
        Task<List<CustomItem>> GetCustomItemsAsync(Guid customItemId, CancellationToken cancellationToken = default(CancellationToken));



        /// <summary>
        /// Updates the custom item
        /// </summary>
        Task UpdateCustomItem(CustomItem customItem, CancellationToken token = default(CancellationToken));
    }
}
