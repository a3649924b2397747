/*
 * Service for custom items: a list lookup by one id and an update.
 */
using IxroTra.Models;
using System.Threading.Tasks;

namespace IxroTra.Commons.Interface;

public interface ICustomItemService
{
    Task<List<CustomItem>> GetCustomItemsAsync(Guid customItemId, CancellationToken cancellationToken = default);
    Task UpdateCustomItem(CustomItem customItem, CancellationToken token = default);
}
