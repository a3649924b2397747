/*
 * Declares Warehouse storage that extends ISyncableModelRepository alone, with warehouse and item
 * reads by company code, a bulk upsert, a merge of item sets and a description lookup.
 */
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace IxroTra.Mobile.Common.Repositories
{
  public interface IWarehouseRepository : ISyncableModelRepository<Warehouse>
  {
    Task<IEnumerable<Warehouse>> GetWarehouses(string companyCode, CancellationToken token = default(CancellationToken));
    Task<IEnumerable<Item>> GetWarehouseItems(string companyCode, string warehouseCode, CancellationToken token = default(CancellationToken));
    /// <summary>
    /// Takes the remote and local Item sets together and returns a MergeResult of Item, so callers
    /// hand over both sets in one call instead of comparing them themselves.
    /// </summary>
    Task<MergeResult<Item>> MergeWarehouseItems(IEnumerable<Item> remoteWarehouseItems, IEnumerable<Item> localWarehouseItems, CancellationToken token = default(CancellationToken));
    Task UpsertWarehouses(IEnumerable<Warehouse> warehouses, CancellationToken token = default(CancellationToken));
    Task<string> GetWarehouseDescription(string warehouseCode, CancellationToken token = default(CancellationToken));
  }
}
